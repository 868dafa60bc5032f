/*
 * Drives the detection steps with synthetic 96×64 scenes: a flat green background, optionally with
 * a red 32×16 rectangle on it. Each frame is processed, matched block by block against a processed
 * reference image, drawn and checked against the areas. The tests assert which areas flip between
 * status 0 and 1, that the correlation matchers score unchanged blocks 0, and how monochrome
 * processing alters pixels.
 */
using System.Drawing;
using CameraS88;
using Xunit;

namespace CameraS88.Tests
{
    public class DetectionTests
    {
        /// <summary>
        /// Blocks are 16×16 pixels, so a 96×64 image splits into 6 columns and 4 rows.
        /// </summary>
        private const int MatchingSize = 16;
        private const int MatchingThreshold = 32;
        private const int BlockThreshold = 128;

        // 32-bit images, as dictionary.png and the camera frames are.
        private static Bitmap Scene(bool withTrain)
        {
            Bitmap bmp = new Bitmap(96, 64);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromArgb(40, 120, 40));
                if (withTrain)
                {
                    // Covers blocks (1,1) and (2,1).
                    g.FillRectangle(Brushes.Red, 16, 16, 32, 16);
                }
            }
            return bmp;
        }

        // One frame through the steps of Form1.video_NewFrame.
        private static void Detect(Bitmap dic, Bitmap frame, bool mono, MatchList table, CameraS88List list)
        {
            // The frame gets the same processing as the reference, so matching compares like with
            // like. The frame is passed by ref and may be replaced, which is why the later steps
            // read the frame again.
            XImages.ImageProcessing(ref frame, mono);
            if (mono)
            {
                XImages.MatchingMono(dic, frame, MatchingSize, ref table);
            }
            else
            {
                XImages.MatchingColor(dic, frame, MatchingSize, ref table);
            }
            // The canvas only gives DrawMatchedAreas somewhere to draw and is then thrown away;
            // only the list check is asserted.
            using (Bitmap canvas = new Bitmap(frame.Width, frame.Height))
            using (Graphics g = Graphics.FromImage(canvas))
            {
                XImages.DrawMatchedAreas(g, MatchingThreshold, frame.Width, frame.Height, MatchingSize, ref table);
            }
            list.CheckItems(BlockThreshold, frame.Width, MatchingSize, ref table);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AreaOverChangedBlocksTurnsOccupiedAndBackFree(bool mono)
        {
            Bitmap dic = Scene(false);
            XImages.ImageProcessing(ref dic, mono);
            MatchList table = new MatchList();
            // 6 columns × 4 rows gives 24 blocks, and the table is sized 25.
            table.NewSize(dic.Width / MatchingSize * (dic.Height / MatchingSize) + 1);
            CameraS88List list = new CameraS88List();
            // Area 1 covers exactly the two blocks under the red rectangle. Area 2 covers columns
            // 3–5 and rows 2–3, which never change.
            list.Add(new CameraS88Item { S88Address = 1, X = 16, Y = 16, W = 32, H = 16 });
            list.Add(new CameraS88Item { S88Address = 2, X = 48, Y = 32, W = 48, H = 32 });

            Detect(dic, Scene(true), mono, table, list);

            Assert.Equal(1, list[0].Status);
            Assert.True(list[0].Changed);
            Assert.Equal(0, list[1].Status);
            Assert.False(list[1].Changed);

            // Cleared here so the next assertion proves that turning free sets Changed again.
            list[0].Changed = false;
            Detect(dic, Scene(false), mono, table, list);

            Assert.Equal(0, list[0].Status);
            Assert.True(list[0].Changed);
        }

        [Fact]
        public void CorrelationGivesUnchangedBlocksNoDifferenceEvenWhenBlack()
        {
            Bitmap dic = Scene(false);
            using (Graphics g = Graphics.FromImage(dic))
            {
                g.FillRectangle(Brushes.Black, 0, 0, 32, 16);
            }
            Bitmap frame = (Bitmap)dic.Clone();
            using (Graphics g = Graphics.FromImage(frame))
            {
                g.FillRectangle(Brushes.White, 16, 0, 16, 16);
            }
            MatchList table = new MatchList();
            table.NewSize(dic.Width / MatchingSize * (dic.Height / MatchingSize) + 1);

            // Table entries run row by row, so entries 0, 1 and 2 are the first three blocks of
            // the top row.
            XImages.MatchingMonoNCC(dic, frame, MatchingSize, ref table);
            // Black in both, black turned white, unchanged.
            Assert.Equal(new[] { 0, 255, 0 }, new[] { table[0].Difference, table[1].Difference, table[2].Difference });

            XImages.MatchingColorNCC(dic, frame, MatchingSize, ref table);
            Assert.Equal(new[] { 0, 255, 0 }, new[] { table[0].Difference, table[1].Difference, table[2].Difference });
        }

        [Fact]
        public void ImageProcessingMakesColourGreyOnlyInMonochrome()
        {
            Bitmap colour = Scene(true);
            XImages.ImageProcessing(ref colour, false);
            Assert.Equal(Color.Red.ToArgb(), colour.GetPixel(20, 20).ToArgb());

            // The frame from the colour pass is reused: the red pixel must turn grey and differ
            // from the processed background.
            XImages.ImageProcessing(ref colour, true);
            Color grey = colour.GetPixel(20, 20);
            Assert.Equal(grey.R, grey.G);
            Assert.Equal(grey.R, grey.B);
            Color background = colour.GetPixel(2, 2);
            Assert.Equal(background.R, background.B);
            Assert.NotEqual(grey.R, background.R);
        }
    }
}
