using Xunit;

namespace Game.Tests
{
    public class LevelMenuTests
    {
        [Fact]
        public void ParkingSeasonPageSumsMedalsAndLocksTheNextSeason()
        {
            var s = Scene.Run(@"
set prefs.PARKING1 1
set prefs.PARKING_MEDAL1 1
set prefs.PARKING_MEDAL2 3
set prefs.PARKING_MEDAL20 4
new cam Camera
tag cam MainCamera
new page PARKING_MANAGER
new page.SEASON1/level1 PARKING_LEVELS Button
set page.SEASON1/level1.PARKING_LEVELS.ID 1
new page.SEASON1/level2 PARKING_LEVELS Button
set page.SEASON1/level2.PARKING_LEVELS.ID 2
frames 1");
            Assert.Equal("\" 15 scores\"", s.Print("page.PARKING_MANAGER.SCORES_SEASON1.text"));
            Assert.Equal("true", s.Print("page.SEASON1/level1.Button.interactable"));
            Assert.Equal("false", s.Print("page.SEASON1/level2.Button.interactable"));
            s.Do("call page.PARKING_MANAGER.NEXT");
            Assert.Equal("false", s.Print("page.SEASON2.activeSelf"));
            Assert.Equal("true", s.Print("page.CLOSED_SEASON_ADD_2.activeSelf"));
        }
    }
}
