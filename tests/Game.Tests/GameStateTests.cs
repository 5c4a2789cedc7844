/*
 * Checks that the game state object copies values between stored prefs and its statics. Creating
 * it reads each static from a prefs key that is often named differently, and setting its save flag
 * writes them back once on the next frame.
 */
using Xunit;

namespace Game.Tests
{
    public class GameStateTests
    {
        [Fact]
        public void AwakeLoadsEachStaticFromTheKeySrcSavesItUnder()
        {
            // Every prefs key is set before the object is created, because loading happens when it
            // wakes. Several keys land under other names; CARRER_MODE, for example, lands under
            // ARCADE_MODE.
            var s = Scene.Run(@"set prefs.PLAYER_MONEY 12000
set prefs.PLAYER_SLEEP 0.7
set prefs.PLAYER_RUST 0.3
set prefs.LICENSE 2
set prefs.COMPANY 1
set prefs.CARRER_MODE 1
set prefs.POLIROVKA_TYPE 2
set prefs.ZIL_KUZOV_DIRT 0.6
set prefs.GAME_JOYSTICK 1
set prefs.HINTS 0
set prefs.RAIN 2
new game GAME");
            Assert.Equal("12000", s.Print("GAME.PLAYER_MONEY"));
            Assert.Equal("0.7", s.Print("GAME.SLEEP"));
            Assert.Equal("0.3", s.Print("GAME.RUST_LEVEL"));
            Assert.Equal("2", s.Print("GAME.PLAYER_LICENSE"));
            Assert.Equal("1", s.Print("GAME.MY_COMPANY"));
            Assert.Equal("1", s.Print("GAME.ARCADE_MODE"));
            Assert.Equal("2", s.Print("GAME.POLIROVKA_TYPE"));
            Assert.Equal("0.6", s.Print("GAME.KUZOV_DIRT_ALPHA"));
            Assert.Equal("1", s.Print("GAME.JOYSTICK_ENABLE"));
            Assert.Equal("0", s.Print("GAME.HINTS_"));
            Assert.Equal("2", s.Print("GAME.RAIN_"));
            // missing keys: what a first launch writes
            Assert.Equal("5", s.Print("GAME.RESPECT"));
            Assert.Equal("\"ENGLISH\"", s.Print("GAME.LANGUAGE"));
        }

        [Fact]
        public void SaveFlagWritesTheStaticsOnceAndClears()
        {
            var s = Scene.Run(@"new game GAME
set GAME.PLAYER_MONEY 7300
set GAME.SLEEP 0.25
set GAME.PLAYER_LICENSE 3
set GAME.MY_COMPANY_NAME ""North""
set GAME.HINTS_ 0
frames 1
print prefs");
            // Changing the statics alone writes nothing: after a frame with SAVE_GAME unset, no
            // prefs line is printed.
            Assert.DoesNotContain(s.Lines, l => l.StartsWith("prefs."));
            s.Do("set GAME.SAVE_GAME true\nframes 1\nprint prefs");
            // One frame after SAVE_GAME is set, the flag reads false again, so the save does not
            // repeat on every frame.
            Assert.Equal("false", s.Print("GAME.SAVE_GAME"));
            Assert.True(s.Printed("prefs.PLAYER_MONEY = 7300"));
            Assert.True(s.Printed("prefs.PLAYER_SLEEP = 0.25"));
            Assert.True(s.Printed("prefs.LICENSE = 3"));
            Assert.True(s.Printed("prefs.MY_COMPANY_NAME = \"North\""));
            Assert.True(s.Printed("prefs.HINTS = 0"));
        }
    }
}
