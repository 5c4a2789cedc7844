/*
 * Runs the main menu scene through scripted steps and checks what its manager does. The tests
 * cover first-launch defaults and the settings applied on later launches, opening and closing
 * panels, season cups won from scores and restored from saved keys, and rewarded-ad payouts. They
 * also cover the rate and consent prompts, outbound links, sign-in and the timed showcase cameras.
 * Menu and Later are script prefixes; Later keeps the scene object inactive while prefs and child
 * states are set, so the menu under it wakes only when a test activates the scene. Most tests end
 * with Clean so that any logged exception also fails them.
 */
using System.Linq;
using Xunit;

namespace Game.Tests
{
    public class MainMenuTests
    {
        /// <summary>The main menu on a fresh save, as the scene starts it.</summary>
        private const string Menu = @"
new cam Camera
tag cam MainCamera
new menu MENU_MANAGER AudioSource
";

        /// <summary>A later launch: the scene holds the cup popup, welcome and history closed, the blur off.</summary>
        private const string Later = @"
new cam Camera
tag cam MainCamera
set prefs.FIRST_LAUNCH 1
new scene
active scene false
new scene/menu MENU_MANAGER AudioSource
active menu.KUBOK_UI false
active menu.WELCOME_ false
active menu.HISTORY_UI false
set menu.BLUR.BlurOptimized.enabled false
set menu.BLUR2.BlurOptimized.enabled false
";

        private static void Clean(Scene s)
        {
            // Fails the test if any output line starts with "[exception]", which catches errors
            // the other assertions would not see.
            Assert.DoesNotContain(s.Lines, l => l.StartsWith("[exception]"));
        }

        [Fact]
        public void FirstLaunchWritesTheDefaultsAndShowsTheWelcome()
        {
            // Two frames let the first-launch path write its defaults. With no FIRST_LAUNCH key,
            // money defaults to 2500 and the welcome panel replaces the main menu.
            var s = Scene.Run(Menu + "frames 2");
            Assert.Equal("2500", s.Print("prefs.PLAYER_MONEY"));
            Assert.Equal("1", s.Print("prefs.FIRST_LAUNCH"));
            Assert.Equal("1", s.Print("prefs.PARKING21"));
            Assert.Equal("4", s.Print("prefs.RACING_MEDAL63"));
            Assert.Equal("\"ENGLISH\"", s.Print("GAME.LANGUAGE"));
            Assert.Equal("menu.WELCOME_ (active)", s.Print("menu.WELCOME_"));
            Assert.Equal("menu.MAIN_MENU_UI (inactive)", s.Print("menu.MAIN_MENU_UI"));
            Assert.Equal("1536", s.Print("Screen.width"));
            Clean(s);
        }

        [Fact]
        public void LaterLaunchShowsTheMenuAndAppliesTheSettings()
        {
            // The settings are stored before the scene is activated, so the menu reads them as it
            // starts. The 900 money survives because FIRST_LAUNCH is already 1.
            var s = Scene.Run(Later + @"
set prefs.PLAYER_MONEY 900
set prefs.SCREEN 1
set prefs.SCR_WIDTH 1000
set prefs.SCR_HEIGHT 500
set prefs.RESOLUTION 50
set prefs.TEXTURE 1
set prefs.GRAPHICS_PROFILE 1
set prefs.FILTER 2
set prefs.MASTER_VOLUME 0.05
set prefs.SHADOW 1
set prefs.NOISE 1
active scene true");
            Assert.Equal("900", s.Print("prefs.PLAYER_MONEY"));
            Assert.Equal("menu.MAIN_MENU_UI (active)", s.Print("menu.MAIN_MENU_UI"));
            Assert.Equal("menu.PRIZES (active)", s.Print("menu.PRIZES"));
            Assert.Equal("menu.SHADOW2 (active)", s.Print("menu.SHADOW2"));
            Assert.Equal("true", s.Print("menu.CAMERA_3.UBSimplesNoisePE.enabled"));
            // A stored 1000 by 500 with RESOLUTION 50 gives 500 by 250, so RESOLUTION acts as a
            // percentage of the stored size.
            Assert.Equal("500", s.Print("Screen.width"));
            Assert.Equal("250", s.Print("Screen.height"));
            Assert.Equal("1", s.Print("QualitySettings.level"));
            Assert.Equal("45", s.Print("Application.targetFrameRate"));
            Assert.Equal("ForceEnable", s.Print("QualitySettings.anisotropicFiltering"));
            // A MASTER_VOLUME of 0.05 is expected as listener volume 0.5, ten times the stored
            // value.
            Assert.Equal("0.5", s.Print("AudioListener.volume"));
            Clean(s);
        }

        [Fact]
        public void ClosingTheWelcomeShowsTheMenuAndReportsOnlyWhenSignedIn()
        {
            var s = Scene.Run(Menu + "call menu.MENU_MANAGER.CLOSE_WELCOME");
            Assert.Equal("menu.MAIN_MENU_UI (active)", s.Print("menu.MAIN_MENU_UI"));
            Assert.Equal("menu.WELCOME_ (inactive)", s.Print("menu.WELCOME_"));
            Assert.Equal("false", s.Print("menu.BLUR.BlurOptimized.enabled"));
            Assert.True(s.Printed("[achievement] ACHIEVEMENT_ID_1 100"));
            // Sign-in was already tried in this process: not signed in, nothing reported.
            s = Scene.Run("set MENU_MANAGER.GPG_CONNECT 1" + Menu + "call menu.MENU_MANAGER.CLOSE_WELCOME");
            Assert.Equal("menu.MAIN_MENU_UI (active)", s.Print("menu.MAIN_MENU_UI"));
            Assert.DoesNotContain(s.Lines, l => l.StartsWith("[achievement]"));
        }

        [Fact]
        public void ModePanelsOpenAndCloseAndLockedModesShowTheirNotice()
        {
            var s = Scene.Run(Menu + @"
call menu.MENU_MANAGER.CLOSE_WELCOME
call menu.MENU_MANAGER.OPEN_TRAFFIC");
            Assert.Equal("menu.TRAFFIC_UI (active)", s.Print("menu.TRAFFIC_UI"));
            // Opening a mode panel disables the menu's AudioSource, and closing it turns the
            // AudioSource back on.
            Assert.Equal("false", s.Print("menu.AudioSource.enabled"));
            s.Do("call menu.MENU_MANAGER.CLOSE_TRAFFIC");
            Assert.Equal("menu.MAIN_MENU_UI (active)", s.Print("menu.MAIN_MENU_UI"));
            Assert.Equal("true", s.Print("menu.AudioSource.enabled"));
            // Both racing objects are switched off first, so the assertions show that OPEN_RACING
            // turned on only the closed notice.
            s.Do("active menu.CLOSED_RACING false\nactive menu.RACING_UI false\ncall menu.MENU_MANAGER.OPEN_RACING");
            Assert.Equal("menu.CLOSED_RACING (active)", s.Print("menu.CLOSED_RACING"));
            Assert.Equal("menu.RACING_UI (inactive)", s.Print("menu.RACING_UI"));
            // With TRAFFIC20 at 2, OPEN_RALLY shows RALLY_UI and leaves the closed rally notice
            // off.
            s.Do("call menu.MENU_MANAGER.CLOSE_CLOSE_RACING\nset prefs.TRAFFIC20 2\nactive menu.CLOSED_RALLY false\ncall menu.MENU_MANAGER.OPEN_RALLY");
            Assert.Equal("menu.RALLY_UI (active)", s.Print("menu.RALLY_UI"));
            Assert.Equal("menu.CLOSED_RALLY (inactive)", s.Print("menu.CLOSED_RALLY"));
            Clean(s);
        }

        /// <summary>Cup prefabs are assets: kept out of the scene under an inactive holder, tagged KUBOK.</summary>
        private const string Cups = @"
new prefabs
active prefabs false
new prefabs/bronze
tag prefabs/bronze KUBOK
new prefabs/gold
tag prefabs/gold KUBOK
set menu.MENU_MANAGER.BRONZE_KUBOK_PREFAB prefabs/bronze
set menu.MENU_MANAGER.GOLD_KUBOK_PREFAB prefabs/gold
";

        [Fact]
        public void ASeasonScorePastItsMarkWinsACupOnTheShelf()
        {
            // Later ends with a line break and Cups starts with one, so plain concatenation keeps
            // each command on its own line. Here the prefab fields are set after the scene is
            // already active.
            var s = Scene.Run(Later + "active scene true" + Cups + @"
call menu.MENU_MANAGER.OPEN_PARKING
set PARKING_MANAGER.SCORES_SEASON_1 120
seconds 1.1");
            // With 120 points for parking season 1, PARKING_SEASON_1 becomes 3, which goes with
            // the bronze sprite and a bronze prefab clone. The shelf slot PARKING_KUBOK[0] for
            // season 1 is hidden.
            Assert.Equal("menu.KUBOK_UI (active)", s.Print("menu.KUBOK_UI"));
            Assert.Equal("3", s.Print("prefs.PARKING_SEASON_1"));
            Assert.Equal("menu.BRONZE_KUB", s.Print("menu.KUBOK_MEDAL_2.Image.sprite"));
            Assert.Contains("season 1 PARKING MODE and won the BRONZE CUP", s.Print("menu.KUBOK_TEXT.Text.text"));
            Assert.Equal("menu.PARKING_KUBOK[0] (inactive)", s.Print("menu.PARKING_KUBOK[0]"));
            Assert.Equal("bronze(Clone) (active)", s.Print("bronze(Clone)"));
            Assert.True(s.Printed("[achievement] ACHIEVEMENT_ID_3 100"));
            s.Do("call menu.MENU_MANAGER.CLOSE_KUBOK");
            Assert.Equal("menu.KUBOK_UI (inactive)", s.Print("menu.KUBOK_UI"));
            Assert.Equal("menu.MAIN_MENU_UI (active)", s.Print("menu.MAIN_MENU_UI"));
            Clean(s);
        }

        [Fact]
        public void CupsStepOneTierACheckAndEachModeHasItsOwnMarks()
        {
            // 250 points earns only bronze; the score is spent, so the next check gives no silver.
            var s = Scene.Run(Menu + "active menu.KUBOK_UI false" + Cups + @"
call menu.MENU_MANAGER.OPEN_TRAFFIC
set TRAFFIC_MANAGER.SCORES_SEASON_3 250
seconds 1.1
call menu.MENU_MANAGER.OPEN_PARKING
seconds 1.1");
            Assert.Equal("3", s.Print("prefs.TRAFFIC_SEASON_3"));
            Assert.True(s.Printed("[achievement] ACHIEVEMENT_ID_18 100"));
            s.Do("call menu.MENU_MANAGER.CLOSE_KUBOK");
            // Hill needs more than 109 for bronze: 105 earns nothing, 110 earns it.
            s.Do("set HILL_MANAGER.SCORES_SEASON_2 105\ncall menu.MENU_MANAGER.OPEN_VOSXOD\nseconds 1.1");
            // A score of 105 leaves HILL_SEASON_2 at 0, so nothing is stored below the hill mark.
            Assert.Equal("0", s.Print("prefs.HILL_SEASON_2"));
            s.Do("set HILL_MANAGER.SCORES_SEASON_2 110\ncall menu.MENU_MANAGER.OPEN_VOSXOD\nseconds 1.1");
            Assert.Equal("3", s.Print("prefs.HILL_SEASON_2"));
            // Season 2 maps to shelf index 1, just as season 1 maps to PARKING_KUBOK[0] and season
            // 3 to RALLY_KUBOK[2].
            Assert.Equal("menu.VOSXOD_KUBOK[1] (inactive)", s.Print("menu.VOSXOD_KUBOK[1]"));
            Assert.True(s.Printed("[achievement] ACHIEVEMENT_ID_42 100"));
            Clean(s);
        }

        [Fact]
        public void ASavedCupIsOnTheShelfAtStart()
        {
            // RALLY_SEASON_3 and the cup prefabs are set before the scene wakes, so the start-up
            // pass puts a gold clone on the shelf and hides RALLY_KUBOK[2]. A stored 1 goes with
            // gold, where 3 went with bronze.
            var s = Scene.Run(Later + Cups + "set prefs.RALLY_SEASON_3 1\nactive scene true");
            Assert.Equal("menu.RALLY_KUBOK[2] (inactive)", s.Print("menu.RALLY_KUBOK[2]"));
            Assert.Equal("gold(Clone) (active)", s.Print("gold(Clone)"));
            Clean(s);
        }

        [Fact]
        public void PrizeCameraStepsThroughThreeViewsAndWraps()
        {
            var s = Scene.Run(Menu + "call menu.MENU_MANAGER.OPEN_PRIZES");
            Assert.Equal("menu.PRIZES_UI (active)", s.Print("menu.PRIZES_UI"));
            Assert.Equal("menu.CAMERA_1 (inactive)", s.Print("menu.CAMERA_1"));
            // Opening the prizes hides CAMERA_1 and places CAMERA_3 at the first of three views.
            Assert.Equal("(4.11, 2.65, 2.70)", s.Print("menu.CAMERA_3.transform.position"));
            s.Do("call menu.MENU_MANAGER.PREV_PRIZE");
            Assert.Equal("(-3.85, 2.65, -3.29)", s.Print("menu.CAMERA_3.transform.position"));
            s.Do("call menu.MENU_MANAGER.NEXT_PRIZE\ncall menu.MENU_MANAGER.NEXT_PRIZE");
            // PREV from the first view wraps to the third. Two NEXT calls then go back through the
            // first view to the second, which is this position.
            Assert.Equal("(4.11, 2.65, -3.54)", s.Print("menu.CAMERA_3.transform.position"));
            s.Do("call menu.MENU_MANAGER.CLOSE_PRIZES");
            // Closing hands the view to CAMERA_2 and returns to the add-on menu, not the main
            // menu.
            Assert.Equal("menu.CAMERA_3 (inactive)", s.Print("menu.CAMERA_3"));
            Assert.Equal("menu.CAMERA_2 (active)", s.Print("menu.CAMERA_2"));
            Assert.Equal("menu.ADDON_MENU_UI (active)", s.Print("menu.ADDON_MENU_UI"));
            Clean(s);
        }

        [Fact]
        public void RewardedAdsPayMoneyFuelAndRepairsButNothingWithoutAnAd()
        {
            var s = Scene.Run(Menu + @"
set GAME.PLAYER_MONEY 2500
set prefs.BENZIN_CURRENT 20
call menu.MENU_MANAGER.PLAY_BONUS
call menu.MENU_MANAGER.PLAY_FUEL
call menu.MENU_MANAGER.PLAY_REMONT");
            // BONUS adds 5000 to the 2500 set on GAME, and the total is saved to prefs. REMONT
            // sets GEAR_LEVEL_ to 1, hides its offer and shows the career panel.
            Assert.Equal("7500", s.Print("prefs.PLAYER_MONEY"));
            Assert.Equal("175", s.Print("prefs.BENZIN_CURRENT"));
            Assert.Equal("1", s.Print("prefs.GEAR_LEVEL_"));
            Assert.Equal("menu.GET_REMONT (inactive)", s.Print("menu.GET_REMONT"));
            Assert.Equal("menu.CARRER_UI (active)", s.Print("menu.CARRER_UI"));
            // Marking the rewardedVideo placement unready makes the next BONUS and FUEL calls pay
            // nothing, so money and fuel stay as they were, and the bonus offer is hidden.
            s.Do("call Monetization.Unready.Add \"rewardedVideo\"\nset prefs.BENZIN_DOUBLEBAK 1\ncall menu.MENU_MANAGER.PLAY_BONUS\ncall menu.MENU_MANAGER.PLAY_FUEL");
            Assert.Equal("7500", s.Print("prefs.PLAYER_MONEY"));
            Assert.Equal("175", s.Print("prefs.BENZIN_CURRENT"));
            Assert.Equal("menu.GET_BONUS (inactive)", s.Print("menu.GET_BONUS"));
            Clean(s);
        }

        [Fact]
        public void ARewardPaysOnlyTheBonusThatWasAskedFor()
        {
            var s = Scene.Run(Menu + @"
set GAME.PLAYER_MONEY 2500
set prefs.BENZIN_DOUBLEBAK 1
set CARRER_MANAGER.BONUS_TYPE 2
call menu.MENU_MANAGER.ADD_MONEY
call menu.MENU_MANAGER.ADD_REMONT
call menu.MENU_MANAGER.ADD_BENZ");
            // With BONUS_TYPE 2, ADD_MONEY pays nothing but raises MONEYS. ADD_REMONT leaves
            // ENGINE_LEVEL_ at 0.7, and ADD_BENZ brings fuel to 300 with BENZIN_DOUBLEBAK set.
            Assert.Equal("2500", s.Print("prefs.PLAYER_MONEY"));
            Assert.Equal("true", s.Print("MENU_MANAGER.MONEYS"));
            Assert.Equal("0.7", s.Print("prefs.ENGINE_LEVEL_"));
            Assert.Equal("300", s.Print("prefs.BENZIN_CURRENT"));
            Clean(s);
        }

        [Fact]
        public void RatePromptShowsAfterAGameUntilClosedOrRated()
        {
            var s = Scene.Run(Later + "set prefs.RATE_AFTER_GAME 1\nactive menu.RATE_AFTER_GAME false\nactive scene true");
            // A stored RATE_AFTER_GAME of 1 shows the rate prompt at start in place of the main
            // menu.
            Assert.Equal("menu.RATE_AFTER_GAME (active)", s.Print("menu.RATE_AFTER_GAME"));
            Assert.Equal("menu.MAIN_MENU_UI (inactive)", s.Print("menu.MAIN_MENU_UI"));
            s.Do("call menu.MENU_MANAGER.CLOSE_SELNETO");
            Assert.Equal("2", s.Print("prefs.RATE_AFTER_GAME"));
            Assert.Equal("menu.MAIN_MENU_UI (active)", s.Print("menu.MAIN_MENU_UI"));
            // After the key is reset to 1, OPEN_RATE_URL opens exactly one URL and stores 2, so
            // switching the menu object off and on does not bring the prompt back.
            s.Do("set prefs.RATE_AFTER_GAME 1\ncall menu.MENU_MANAGER.OPEN_RATE_URL\nactive scene/menu false\nactive scene/menu true");
            Assert.Equal("2", s.Print("prefs.RATE_AFTER_GAME"));
            Assert.Equal(1, s.Lines.Count(l => l.StartsWith("[url] ")));
            Assert.Equal("menu.RATE_AFTER_GAME (inactive)", s.Print("menu.RATE_AFTER_GAME"));
            Clean(s);
        }

        [Fact]
        public void ConsentIsStoredAndTheMenuStartsAgain()
        {
            var s = Scene.Run(Later + "active scene true\ncall menu.MENU_MANAGER._ACCEPT");
            // _ACCEPT stores both consent keys as 1 and starts the menu again with the consent
            // panel hidden; _DECILE later sets only GDPR_RESULT to 0.
            Assert.Equal("1", s.Print("prefs.GDPR"));
            Assert.Equal("1", s.Print("prefs.GDPR_RESULT"));
            Assert.Equal("menu.GDPR_UI (inactive)", s.Print("menu.GDPR_UI"));
            Assert.Equal("menu.MAIN_MENU_UI (active)", s.Print("menu.MAIN_MENU_UI"));
            s.Do("call menu.MENU_MANAGER._DECILE");
            Assert.Equal("0", s.Print("prefs.GDPR_RESULT"));
            Clean(s);
        }

        [Fact]
        public void LinksOpenTheirAddressesAndTheGalleryCallsAndroid()
        {
            var s = Scene.Run(Menu + @"
call menu.MENU_MANAGER.OPEN_PRIVACY
call menu.MENU_MANAGER.OPEN_FB_URL
call menu.MENU_MANAGER.OPEN_VK_URL
call menu.MENU_MANAGER.OPEN_NO_ADS_URL
call menu.MENU_MANAGER.OPEN_SELNETO_URL
call menu.MENU_MANAGER.OPEN_VAZ
call menu.MENU_MANAGER.OPEN_CARTOON_URL
call menu.MENU_MANAGER.OPEN_RALLY_URL
set GAME.LANGUAGE ""RUSSIAN""
call menu.MENU_MANAGER.OPEN_FB_URL
call menu.MENU_MANAGER.OPEN_GALLERY_");
            var urls = s.Lines.Where(l => l.StartsWith("[url] ")).ToList();
            // Nine URL calls give nine distinct lines, because the second share link differs by
            // language.
            Assert.Equal(9, urls.Distinct().Count());
            Assert.Equal("[url] https://privacy.example/index", urls[0]);
            Assert.StartsWith("[url] http://twitter.com/intent/tweet?text=Join+me", urls[1]);
            Assert.EndsWith("&lang=en", urls[1]);
            // urls[8] comes from the second OPEN_FB_URL call, made after GAME.LANGUAGE became
            // RUSSIAN, so its lang parameter switches from en to ru.
            Assert.EndsWith("&lang=ru", urls[8]);
            Assert.StartsWith("[url] http://m.vk.com/share.php?url=", urls[2]);
            Assert.True(s.Printed("[achievement] ACHIEVEMENT_ID_2 100"));
            // OPEN_GALLERY_ calls openCameraGallery through the Android bridge with the current
            // activity and False, and hides the gallery panel.
            Assert.Contains(s.Lines, l => l.StartsWith("[android] ") && l.Contains(".openCameraGallery(") && l.EndsWith("currentActivity, False)"));
            Assert.Equal("menu.GALLERY (inactive)", s.Print("menu.GALLERY"));
            Clean(s);
        }

        [Fact]
        public void SignInButtonSignsInAndShowsAchievements()
        {
            var s = Scene.Run("set MENU_MANAGER.GPG_CONNECT 1" + Menu);
            // With GPG_CONNECT set before the manager wakes, no sign-in happens at start, so the
            // user begins unauthenticated.
            Assert.Equal("false", s.Print("Social.localUser.authenticated"));
            s.Do("call menu.MENU_MANAGER.LOGIN_GPG\ncall menu.MENU_MANAGER.OPEN_ACHIV");
            Assert.Equal("true", s.Print("Social.localUser.authenticated"));
            Assert.True(s.Printed("[achievements] shown"));
        }

        [Fact]
        public void LoadButtonFollowsTheMapAndTheGarageTheDesign()
        {
            var s = Scene.Run(Menu + "set prefs.CURRENT_MAP 1\nset prefs.GARAGE_DESIGN 3\ncall menu.MENU_MANAGER.CHGA\ncall menu.MENU_MANAGER.CHECK_DESIGN");
            // CURRENT_MAP 1 shows the winter load option and disables the summer button.
            // GARAGE_DESIGN 3 puts GARAGE_TEXTURE[3] on the garage material.
            Assert.Equal("menu.WINTER_LOAD (active)", s.Print("menu.WINTER_LOAD"));
            Assert.Equal("menu.SUMMER_LOAD (inactive)", s.Print("menu.SUMMER_LOAD"));
            Assert.Equal("false", s.Print("menu.SUMMER_LOAD_BUT.Button.interactable"));
            Assert.Equal("menu.GARAGE_TEXTURE[3]", s.Print("menu.GARAGE_MATERIAL.mainTexture"));
            // CHGA is called again after the map changes, so the refresh checked here happens on
            // that call.
            s.Do("set prefs.CURRENT_MAP 0\ncall menu.MENU_MANAGER.CHGA");
            Assert.Equal("menu.WINTER_LOAD_BUT (inactive)", s.Print("menu.WINTER_LOAD_BUT"));
            Assert.Equal("menu.SUMMER_LOAD (active)", s.Print("menu.SUMMER_LOAD"));
        }

        [Fact]
        public void ShowcaseCamerasSwapEvery14SecondsOnlyWhileNoDialogIsOpen()
        {
            var s = Scene.Run(Later + "active scene true\nseconds 13.9");
            // At 13.9 seconds the first camera is still showing. Another 0.2 seconds passes the
            // 14-second mark and swaps to camera 2 with its fader and effect.
            Assert.Equal("menu.CAMERA_2_EFFECT (inactive)", s.Print("menu.CAMERA_2_EFFECT"));
            s.Do("seconds 0.2");
            Assert.Equal("false", s.Print("menu.CAMERA_1.Camera.enabled"));
            Assert.Equal("true", s.Print("menu.CAMERA_2.ScreenFader2.enabled"));
            Assert.Equal("menu.CAMERA_2_EFFECT (active)", s.Print("menu.CAMERA_2_EFFECT"));
            // With the options open the timer waits; back on the menu it goes on from where it was.
            s.Do("seconds 10\ncall menu.MENU_MANAGER.OPEN_OPTIONS\nseconds 20\ncall menu.MENU_MANAGER.CLOSE_OPTIONS\nseconds 3.9");
            // Ten seconds before OPEN_OPTIONS plus 3.9 after closing it make 13.9 seconds of menu
            // time, so there is no swap yet even though 33.9 seconds have passed in all. The next
            // 0.2 seconds switch back to camera 1.
            Assert.Equal("false", s.Print("menu.CAMERA_1.Camera.enabled"));
            s.Do("seconds 0.2");
            Assert.Equal("true", s.Print("menu.CAMERA_1.Camera.enabled"));
            Assert.Equal("menu.CAMERA_1_EFFECT (active)", s.Print("menu.CAMERA_1_EFFECT"));
            Clean(s);
        }

        [Fact]
        public void PanelsOpenAndCloseAndQuitAsksFirst()
        {
            var s = Scene.Run(Menu + @"
call menu.MENU_MANAGER.CLOSE_WELCOME
call menu.MENU_MANAGER.OPEN_ADDON_MENU
call menu.MENU_MANAGER.OPEN_HISTORY");
            // OPEN_HISTORY is reached from the add-on menu, which was opened after the welcome was
            // closed.
            Assert.Equal("menu.HISTORY_UI (active)", s.Print("menu.HISTORY_UI"));
            s.Do("call menu.MENU_MANAGER.CLOSE_HISTORY\ncall menu.MENU_MANAGER.OPEN_GALLERY");
            Assert.Equal("menu.GALLERY (active)", s.Print("menu.GALLERY"));
            Assert.Equal("menu.HISTORY_UI (inactive)", s.Print("menu.HISTORY_UI"));
            s.Do("call menu.MENU_MANAGER.CLOSE_GALLERY_\ncall menu.MENU_MANAGER.CLOSE_ADDON_MENU\ncall menu.MENU_MANAGER.OPEN_OPTIONS");
            Assert.Equal("menu.OPTIONS (active)", s.Print("menu.OPTIONS"));
            Assert.Equal("menu.ADDON_MENU_UI (inactive)", s.Print("menu.ADDON_MENU_UI"));
            s.Do("call menu.MENU_MANAGER.CLOSE_OPTIONS\ncall menu.MENU_MANAGER.QUIT\ncall menu.MENU_MANAGER.QUIT_NO");
            Assert.Equal("menu.QUIT_GAME (inactive)", s.Print("menu.QUIT_GAME"));
            Assert.Equal("menu.MAIN_MENU_UI (active)", s.Print("menu.MAIN_MENU_UI"));
            // QUIT only opens the QUIT_GAME dialog. QUIT_NO closes it and returns to the main menu
            // without logging any [quit] line.
            Assert.False(s.Printed("[quit]"));
            s.Do("call menu.MENU_MANAGER.QUIT\ncall menu.MENU_MANAGER.QUIT_YES");
            // Only QUIT_YES logs [quit].
            Assert.True(s.Printed("[quit]"));
            Clean(s);
        }
    }
}
