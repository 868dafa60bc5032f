/*
 * Tests hit testing in CameraS88List and the file round trips of CameraS88List and ConfigData. A
 * hit is expected where X ≤ x < X+W and Y ≤ y < Y+H. Loading a missing file is expected to return
 * false; it clears the area list but leaves the config defaults as they are.
 */
using System.IO;
using CameraS88;
using Xunit;

namespace CameraS88.Tests
{
    public class S88ListTests
    {
        private static CameraS88List TwoAreas()
        {
            CameraS88List list = new CameraS88List();
            list.Add(new CameraS88Item { S88Address = 7, Name = "Platform 1", X = 10, Y = 20, W = 30, H = 40 });
            list.Add(new CameraS88Item { S88Address = 8, Name = "Siding", X = 100, Y = 100, W = 20, H = 20 });
            return list;
        }

        [Fact]
        public void SelectHitsInsideTheLeftAndTopEdgesOnly()
        {
            CameraS88List list = TwoAreas();

            Assert.Equal(1, list.Select(100, 100));
            Assert.Same(list[1], list.Selected());
            Assert.True(list.IsSelectedArea(119, 119));
            // 120 is X+W for area 1, one past its right edge.
            Assert.False(list.IsSelectedArea(120, 110));
            // (10,20) lies inside area 0, but only the selected area counts.
            Assert.False(list.IsSelectedArea(10, 20));

            // Area 0 spans x 10–39 and y 20–59, so (39,59) is its last pixel and (40,59) misses
            // every area.
            Assert.Equal(0, list.Select(39, 59));
            Assert.Equal(-1, list.Select(40, 59));
            Assert.Null(list.Selected());
            Assert.False(list.IsSelectedArea(39, 59));
        }

        [Fact]
        public void AreasSurviveSaveAndLoadAndAMissingFileLeavesNone()
        {
            string file = Path.GetTempFileName();
            TwoAreas().SaveToFile(file);

            // Starting from one leftover area shows that loading replaces the list rather than
            // appending to it.
            CameraS88List loaded = TwoAreas();
            loaded.RemoveAt(0);
            Assert.True(loaded.LoadFromFile(file));
            File.Delete(file);

            Assert.Equal(2, loaded.Count);
            Assert.Equal(7, loaded[0].S88Address);
            Assert.Equal("Platform 1", loaded[0].Name);
            Assert.Equal(new[] { 10, 20, 30, 40 }, new[] { loaded[0].X, loaded[0].Y, loaded[0].W, loaded[0].H });
            Assert.Equal(8, loaded[1].S88Address);

            // The file is gone now, so the load fails and leaves the list empty.
            Assert.False(loaded.LoadFromFile(file));
            Assert.Empty(loaded);
        }

        [Fact]
        public void ConfigSurvivesSaveAndLoadAndAMissingFileKeepsTheDefaults()
        {
            string file = Path.GetTempFileName();
            ConfigData config = new ConfigData();
            config.MatchingThreshold = 50;
            config.BlockThreshold = 200;
            config.SelectedCameraIndex = 1;
            config.RotateType = 2;
            config.UseMonochrome = true;
            config.SkipFrame = 3;
            config.SaveToFile(file);

            ConfigData loaded = new ConfigData();
            Assert.True(loaded.LoadFromFile(file));
            File.Delete(file);

            Assert.Equal(50, loaded.MatchingThreshold);
            Assert.Equal(200, loaded.BlockThreshold);
            Assert.Equal(1, loaded.SelectedCameraIndex);
            Assert.Equal(2, loaded.RotateType);
            Assert.True(loaded.UseMonochrome);
            Assert.Equal(3, loaded.SkipFrame);

            // A fresh ConfigData with no file to load must keep its built-in values.
            ConfigData defaults = new ConfigData();
            Assert.False(defaults.LoadFromFile(file));
            Assert.Equal(32, defaults.MatchingThreshold);
            Assert.Equal(128, defaults.BlockThreshold);
            Assert.Equal(0, defaults.RotateType);
            Assert.False(defaults.UseMonochrome);
        }
    }
}
