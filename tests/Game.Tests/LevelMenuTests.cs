/*
 * Drives the parking, hill and rally level-select pages and the climb triggers through scripted
 * scenes. When a page starts, it recomputes the current season's score from stored per-level keys
 * and sets each level button's state from them. NEXT and PREV step through three season panels and
 * show a closed notice for a locked season. A level's LOAD_LEVEL copies its settings into its
 * mode's manager statics and then requests that mode's scene.
 */
using Xunit;

namespace Game.Tests
{
    public class LevelMenuTests
    {
        private const string Cam = "new cam Camera\ntag cam MainCamera\n";

        // A level button under a season panel, its ID set (the panels are hidden first where ID 0 is a real level).
        private static string Level(string path, string type, string id, string more = "")
        {
            // Builds two script lines. For example, Level("SEASON1/level1", "PARKING_LEVELS", "ID
            // 1") creates page.SEASON1/level1 with PARKING_LEVELS and Button components, then sets
            // that component's ID to 1. Any extra component in more goes after Button, as "Image"
            // does for the hill levels.
            return "new page." + path + " " + type + " Button " + more + "\nset page." + path + "." + type + "." + id + "\n";
        }

        [Fact]
        public void ParkingSeasonPageSumsMedalsAndLocksTheNextSeason()
        {
            // A total left from an earlier visit to the menu counts for nothing.
            var s = Scene.Run(@"
set prefs.PARKING1 1
set prefs.PARKING_MEDAL1 1
set prefs.PARKING_MEDAL2 3
set prefs.PARKING_MEDAL20 4
set PARKING_MANAGER.SCORES_SEASON_1 25
new cam Camera
tag cam MainCamera
new page PARKING_MANAGER
new page.SEASON1/level1 PARKING_LEVELS Button
set page.SEASON1/level1.PARKING_LEVELS.ID 1
new page.SEASON1/level2 PARKING_LEVELS Button
set page.SEASON1/level2.PARKING_LEVELS.ID 2
frames 1");
            // The expected 15 differs from the 25 preset on SCORES_SEASON_1, so the page replaces
            // the old total instead of adding to it.
            Assert.Equal("\" 15 scores\"", s.Print("page.PARKING_MANAGER.SCORES_SEASON1.text"));
            Assert.Equal("true", s.Print("page.SEASON1/level1.Button.interactable"));
            // Level 1 is enabled but level 2 is not, even though PARKING_MEDAL2 is set; no
            // PARKING2 key is stored.
            Assert.Equal("false", s.Print("page.SEASON1/level2.Button.interactable"));
            s.Do("call page.PARKING_MANAGER.NEXT");
            Assert.Equal("false", s.Print("page.SEASON2.activeSelf"));
            Assert.Equal("true", s.Print("page.CLOSED_SEASON_ADD_2.activeSelf"));
            // PREV wraps from 1 to 3, and back on 1 the closed panel goes
            s.Do("call page.PARKING_MANAGER.PREV\ncall page.PARKING_MANAGER.PREV");
            Assert.Equal("true", s.Print("page.SEASON3.activeSelf"));
            s.Do("call page.PARKING_MANAGER.NEXT");
            Assert.Equal("false", s.Print("page.CLOSED_SEASON.activeSelf"));
            // Coming back to season 1 leaves the total at 15, so revisiting the panel does not
            // count the medals a second time.
            Assert.Equal("\" 15 scores\"", s.Print("page.PARKING_MANAGER.SCORES_SEASON1.text"));
        }

        [Fact]
        public void ParkingLevelHandsItsSettingsToTheParkingScene()
        {
            var s = Scene.Run(Cam + "new page PARKING_MANAGER\n" + Level("SEASON1/level1", "PARKING_LEVELS", "ID 1") + @"
set page.SEASON1/level1.PARKING_LEVELS.GOLD_TIME_ 60
set page.SEASON1/level1.PARKING_LEVELS.WEATHER_ ""RAIN""
set page.SEASON1/level1.PARKING_LEVELS.NEED_TRAILER_ true
call page.SEASON1/level1.PARKING_LEVELS.LOAD_LEVEL");
            Assert.Equal("1", s.Print("PARING_MANAGER.ID"));
            // A GOLD_TIME_ of 60 arrives as 65, so the parking handoff adds 5; the rally handoff
            // below passes 90 through unchanged.
            Assert.Equal("65", s.Print("PARING_MANAGER.GOLD_TIME"));
            Assert.Equal("\"RAIN\"", s.Print("PARING_MANAGER.SKY_WEATHER"));
            Assert.Equal("true", s.Print("PARING_MANAGER.NEED_TRAILER"));
            Assert.True(s.Printed("[scene] load PARKING"));
            // RATE_AFTER_GAME was never set, and loading a level stores 1 in it.
            Assert.Equal("1", s.Print("prefs RATE_AFTER_GAME"));
        }

        [Fact]
        public void ParkingLevelWithANeededIdRunsUnderItAndKeepsTheRateFlag()
        {
            var s = Scene.Run(Cam + "set prefs.RATE_AFTER_GAME 2\nset prefs.PARKING_MEDAL5 4\nnew page PARKING_MANAGER\n"
                + Level("SEASON1/level5", "PARKING_LEVELS", "ID 5") + "set page.SEASON1/level5.PARKING_LEVELS.NEED_ID 3\nframes 1\n"
                + "call page.SEASON1/level5.PARKING_LEVELS.LOAD_LEVEL");
            // With NEED_ID 3, the scene runs under ID 3 while ID_2 keeps the level's own 5.
            Assert.Equal("3", s.Print("PARING_MANAGER.ID"));
            Assert.Equal("5", s.Print("PARING_MANAGER.ID_2"));
            // An existing RATE_AFTER_GAME of 2 is kept, not reset to 1.
            Assert.Equal("2", s.Print("prefs RATE_AFTER_GAME"));
            // A stored PARKING_MEDAL5 of 4 is expected to tint the medal image black at 0.6 alpha.
            Assert.Equal("RGBA(0.000, 0.000, 0.000, 0.600)", s.Print("page.SEASON1/level5.PARKING_LEVELS.MEDAL.color"));
        }

        [Fact]
        public void HillSeasonsCountDoneLevelsLockSeasonThreeAndLoadTheClimb()
        {
            var s = Scene.Run(Cam + "set prefs.HILL1 2\nset prefs.HILL3 1\nset prefs.HILL21 1\nnew page HILL_MANAGER\n"
                + Level("SEASON1/level1", "HILL_LEVELS", "ID_ 1", "Image") + Level("SEASON1/level3", "HILL_LEVELS", "ID_ 3", "Image")
                + Level("SEASON1/level4", "HILL_LEVELS", "ID_ 4", "Image") + @"
set HILL_MANAGER.SCORES_SEASON_1 40
set page.SEASON1/level1.HILL_LEVELS.TIME 7
set page.SEASON1/level1.HILL_LEVELS.TIME_ 120
frames 1");
            Assert.Equal("\" 10 scores\"", s.Print("page.HILL_MANAGER.SCORES_SEASON1.text"));
            // HILL1 of 2 gives level 1 its DONE_IMG sprite, through the Image component that Level
            // added.
            Assert.Equal("level1.DONE_IMG", s.Print("page.SEASON1/level1.Image.sprite"));
            Assert.Equal("true", s.Print("page.SEASON1/level3.Button.interactable"));
            Assert.Equal("false", s.Print("page.SEASON1/level4.Button.interactable"));
            s.Do("call page.HILL_MANAGER.NEXT");
            Assert.Equal("true", s.Print("page.SEASON2.activeSelf"));
            s.Do("call page.HILL_MANAGER.NEXT");
            Assert.Equal("false", s.Print("page.SEASON3.activeSelf"));
            Assert.Equal("true", s.Print("page.CLOSED_SEASON_ADD_3.activeSelf"));
            s.Do("call page.SEASON1/level1.HILL_LEVELS.LOAD_LEVEL");
            // The level's TIME and TIME_ trade places in CLIMB_MANAGMENT: 120 lands in TIME and 7
            // in TIME_.
            Assert.Equal("120", s.Print("CLIMB_MANAGMENT.TIME"));
            Assert.Equal("7", s.Print("CLIMB_MANAGMENT.TIME_"));
            Assert.Equal("1", s.Print("CLIMB_MANAGMENT.ID"));
            Assert.True(s.Printed("[scene] load CLIMB"));
        }

        /// <summary>
        /// Shared rally prefix that ends in a line break, so tests can append Level lines to it
        /// directly.
        /// </summary>
        private const string RallyPage = Cam + @"set prefs.RALLY0 1
set prefs.RALLY_MEDAL0 1
set prefs.RALLY_MEDAL1 2
set prefs.RALLY_MEDAL41 4
new page RALLY_MANAGER
active page.SEASON1 false
active page.SEASON3 false
";

        [Fact]
        public void RallySeasonsSumMedalsLockSeasonThreeAndLoadTheRally()
        {
            var s = Scene.Run(RallyPage + Level("SEASON1/level0", "RALLY_LEVELS", "ID 0") + Level("SEASON1/level1", "RALLY_LEVELS", "ID 1")
                + "set page.SEASON1/level0.RALLY_LEVELS.GOLD_TIME_ 90\nset RALLY_MANAGER.SCORES_SEASON_1 30\nframes 1");
            Assert.Equal("\" 18 scores\"", s.Print("page.RALLY_MANAGER.SCORES_SEASON1.text"));
            // RALLY_MEDAL1 of 2 is expected to show the SILVER sprite, and level 1 stays disabled
            // because no RALLY1 key is set.
            Assert.Equal("level1.SILVER", s.Print("page.SEASON1/level1.RALLY_LEVELS.MEDAL.sprite"));
            Assert.Equal("false", s.Print("page.SEASON1/level1.Button.interactable"));
            s.Do("call page.RALLY_MANAGER.PREV");
            Assert.Equal("false", s.Print("page.SEASON3.activeSelf"));
            Assert.Equal("true", s.Print("page.CLOSED_SEASON_ADD_3.activeSelf"));
            s.Do("call page.SEASON1/level0.RALLY_LEVELS.LOAD_LEVEL");
            // GOLD_TIME_ 90 reaches RALLY_MANAGMENT unchanged, and with SNOW unset, SNOW_ACTIVE is
            // 0.
            Assert.Equal("90", s.Print("RALLY_MANAGMENT.GOLD_TIME"));
            Assert.Equal("0", s.Print("RALLY_MANAGMENT.SNOW_ACTIVE"));
            Assert.True(s.Printed("[scene] load RALLY"));
        }

        [Fact]
        public void RallyThirdSeasonRunsUnderRealIdAndAnOpenSeasonDropsTheClosedPanel()
        {
            var s = Scene.Run(RallyPage + Level("SEASON3/level42", "RALLY_LEVELS", "ID 42") + @"
set page.SEASON3/level42.RALLY_LEVELS.REAL_ID 7
set page.SEASON3/level42.RALLY_LEVELS.SNOW true
frames 1
call page.RALLY_MANAGER.PREV
call page.RALLY_MANAGER.PREV
call page.SEASON3/level42.RALLY_LEVELS.LOAD_LEVEL");
            // The two PREV calls go from 1 to 3 to 2. Season 2 is open, so its panel shows and the
            // closed panel is hidden.
            Assert.Equal("true", s.Print("page.SEASON2.activeSelf"));
            Assert.Equal("false", s.Print("page.CLOSED_SEASON.activeSelf"));
            // REAL_ID 7 becomes the run ID while ID2 keeps the button's 42, and SNOW true arrives
            // as 1.
            Assert.Equal("7", s.Print("RALLY_MANAGMENT.ID"));
            Assert.Equal("42", s.Print("RALLY_MANAGMENT.ID2"));
            Assert.Equal("1", s.Print("RALLY_MANAGMENT.SNOW_ACTIVE"));
        }

        [Fact]
        public void ClimbFinishCountsForThePlayerOnlyAndNotAfterAFail()
        {
            var s = Scene.Run(@"
new truck BoxCollider
tag truck Player
new car BoxCollider
new finish FINISH_CLIMB
new fail FALIED_CLIMB
enter finish car
enter fail car");
            // The untagged car entering both triggers changes nothing.
            Assert.Equal("false", s.Print("CLIMB_MANAGMENT.FINISH_"));
            Assert.Equal("false", s.Print("CLIMB_MANAGMENT.FALIED_"));
            s.Do("enter finish truck");
            Assert.Equal("true", s.Print("CLIMB_MANAGMENT.FINISH_"));
            // After a fail, a finish by the truck no longer sets FINISH_.
            s.Do("set CLIMB_MANAGMENT.FINISH_ false\nenter fail truck\nenter finish truck");
            Assert.Equal("true", s.Print("CLIMB_MANAGMENT.FALIED_"));
            Assert.Equal("false", s.Print("CLIMB_MANAGMENT.FINISH_"));
        }
    }
}
