/*
 * Works on bitmap bytes through BitmapPlus: optional grayscale conversion, per-channel histogram
 * stretching, and four ways to compare a template frame with a target frame block by block. Each
 * matching method splits the template into square blocks of inNSize pixels, clears outTable with
 * FillZero, then writes one Difference per block in row-major order. DrawMatchedAreas marks blocks
 * whose Difference reaches a threshold as Matched and outlines them, and CameraS88List.CheckItems
 * counts those marks per area. Byte offsets are computed as 3 bytes per pixel with rows Width*3
 * bytes apart.
 */
using System;
using System.Linq;
using System.Drawing;

namespace CameraS88
{
    /// <summary>
    /// 画像処理クラス
    /// </summary>
    public static class XImages
    {
        /// <summary>
        /// 画像処理呼出し
        /// </summary>
        public static void ImageProcessing(ref Bitmap ioBitmap, bool inUseMono)
        {
            // The bitmap is changed in place and the ref is never reassigned; with mono off the
            // frame passes through unchanged.
            if (inUseMono)
            {
                Monochrome(ref ioBitmap);
            }
        }
        /// <summary>
        /// モノクロ処理
        /// </summary>
        /// <param name="inBitmap"></param>
        public static void Monochrome(ref Bitmap inBitmap)
        {
            BitmapPlus bmpPlus = new BitmapPlus(inBitmap);
            // Reads use GetPixelIndex and writes use SetPixelIndexToBuffer; StoreFromBuffer runs
            // after the loop and before EndAccess, so keep that order.
            bmpPlus.BeginAccess();
            bmpPlus.SetBuffered();

            int index = 0;
            // The x and y loops only count Width*Height pixels; index walks the bytes linearly, 3
            // per pixel, so the loop nesting does not change which bytes are read.
            for (int x = 0; x < inBitmap.Width; x++)
            {
                for (int y = 0; y < inBitmap.Height; y++)
                {
                    byte b0 = bmpPlus.GetPixelIndex(index + 0);
                    byte b1 = bmpPlus.GetPixelIndex(index + 1);
                    byte b2 = bmpPlus.GetPixelIndex(index + 2);
                    // Weights 76, 150 and 29 sum to 255 and >>8 divides by 256, so gray stays in
                    // 0..255: an all-200 pixel gives 51000 >> 8 = 199 and an all-255 pixel gives
                    // 254.
                    int ave = (b0 * 76 + b1 * 150 + b2 * 29) >> 8;
                    // All three bytes receive the same gray value, which is what lets the mono
                    // matchers read only the first byte.
                    bmpPlus.SetPixelIndexToBuffer(index + 0, (byte)ave);
                    index++;
                    bmpPlus.SetPixelIndexToBuffer(index + 0, (byte)ave);
                    index++;
                    bmpPlus.SetPixelIndexToBuffer(index + 0, (byte)ave);
                    index++;
                }
            }

            bmpPlus.StoreFromBuffer();
            bmpPlus.EndAccess();
        }



        /// <summary>
        /// 整数の絶対値
        /// </summary>
        public static int intABS(int inValue)
        {
            if (inValue < 0)
            {
                return -1 * inValue;
            }
            else
            {
                return inValue;
            }
        }
        /// <summary>
        /// カラーのマッチング比較
        /// </summary>
        public static void MatchingColor(Bitmap inTemplateImage, Bitmap inTargetImage, int inNSize, ref MatchList outTable)
        {
            // Partial blocks at the right and bottom edges are ignored: width 650 with size 16
            // gives 40 blocks and leaves 10 columns unused.
            int siz_x = inTemplateImage.Width / inNSize;
            int siz_y = inTemplateImage.Height / inNSize;
            // Bytes per template row; the target is read at the same offsets, so both images must
            // share size and layout.
            int tsy = inTemplateImage.Width * 3;

            BitmapPlus tp = new BitmapPlus(inTemplateImage);
            tp.BeginAccess();
            BitmapPlus cp = new BitmapPlus(inTargetImage);
            cp.BeginAccess();

            int index = 0;
            outTable.FillZero();
            for (int y = 0; y < siz_y; y++)
            {
                // Byte offset of the block row's first pixel; the step of 3*inNSize at the end of
                // each block moves it to the next block in that row.
                int ty = y * inNSize * inTemplateImage.Width * 3;
                for (int x = 0; x < siz_x; x++)
                {
                    int ar = 0;
                    int ag = 0;
                    int ab = 0;
                    int yy = 0;
                    for (int py = 0; py < inNSize; py++)
                    {
                        int tt = ty + yy;
                        for (int px = 0; px < inNSize; px++)
                        {
                            byte tr = tp.GetPixelIndex(tt + 0);
                            byte tg = tp.GetPixelIndex(tt + 1);
                            byte tb = tp.GetPixelIndex(tt + 2);
                            byte cr = cp.GetPixelIndex(tt + 0);
                            byte cg = cp.GetPixelIndex(tt + 1);
                            byte cb = cp.GetPixelIndex(tt + 2);
                            ar += intABS(tr - cr);
                            ag += intABS(tg - cg);
                            ab += intABS(tb - cb);
                            tt += 3;
                        }
                        yy += tsy;
                    }
                    // Sum of absolute channel differences, >>8 then /3: for a 16-pixel block (256
                    // pixels) each channel off by 10 gives 3*2560 = 7680, >>8 = 30, /3 = 10, the
                    // mean difference per channel; other block sizes scale differently.
                    outTable[index].Difference = ((ar + ag + ab) >> 8) / 3;
                    index++;
                    ty += 3 * inNSize;
                }
            }

            tp.EndAccess();
            cp.EndAccess();
        }
        /// <summary>
        /// モノクロマッチング
        /// </summary>
        public static void MatchingMono(Bitmap inTemplateImage, Bitmap inTargetImage, int inNSize, ref MatchList outTable)
        {
            int siz_x = inTemplateImage.Width / inNSize;
            int siz_y = inTemplateImage.Height / inNSize;
            int tsy = inTemplateImage.Width * 3;

            BitmapPlus tp = new BitmapPlus(inTemplateImage);
            tp.BeginAccess();
            BitmapPlus cp = new BitmapPlus(inTargetImage);
            cp.BeginAccess();

            int index = 0;
            outTable.FillZero();
            for (int y = 0; y < siz_y; y++)
            {
                int ty = y * inNSize * inTemplateImage.Width * 3;
                for (int x = 0; x < siz_x; x++)
                {
                    int ar = 0;
                    int yy = 0;
                    for (int py = 0; py < inNSize; py++)
                    {
                        int tt = ty + yy;
                        for (int px = 0; px < inNSize; px++)
                        {
                            byte tr = tp.GetPixelIndex(tt + 0);
                            // Only the first byte of each pixel is compared, which is enough after
                            // Monochrome has made all three equal.
                            byte cr = cp.GetPixelIndex(tt + 0);
                            ar += intABS(tr - cr);
                            tt += 3;
                        }
                        yy += tsy;
                    }
                    // With size 16 the >>8 turns the sum into the mean absolute difference per
                    // pixel; identical blocks give 0.
                    outTable[index].Difference = ar >> 8;
                    index++;
                    ty += 3 * inNSize;
                }
            }

            tp.EndAccess();
            cp.EndAccess();
        }
        /// <summary>
        /// カラー正規化相関
        /// </summary>
        public static void MatchingColorNCC(Bitmap inTemplateImage, Bitmap inTargetImage, int inNSize, ref MatchList outTable)
        {
            int siz_x = inTemplateImage.Width / inNSize;
            int siz_y = inTemplateImage.Height / inNSize;
            int tsy = inTemplateImage.Width * 3;

            BitmapPlus tp = new BitmapPlus(inTemplateImage);
            tp.BeginAccess();
            BitmapPlus cp = new BitmapPlus(inTargetImage);
            cp.BeginAccess();

            int index = 0;
            outTable.FillZero();
            for (int y = 0; y < siz_y; y++)
            {
                int ty = y * inNSize * inTemplateImage.Width * 3;
                for (int x = 0; x < siz_x; x++)
                {
                    int aar = 0;
                    int ta2r = 0;
                    int ca2r = 0;
                    int aag = 0;
                    int ta2g = 0;
                    int ca2g = 0;
                    int aab = 0;
                    int ta2b = 0;
                    int ca2b = 0;
                    int yy = 0;
                    for (int py = 0; py < inNSize; py++)
                    {
                        int tt = ty + yy;
                        for (int px = 0; px < inNSize; px++)
                        {
                            byte tr = tp.GetPixelIndex(tt + 0);
                            byte tg = tp.GetPixelIndex(tt + 1);
                            byte tb = tp.GetPixelIndex(tt + 2);
                            byte cr = cp.GetPixelIndex(tt + 0);
                            byte cg = cp.GetPixelIndex(tt + 1);
                            byte cb = cp.GetPixelIndex(tt + 2);
                            // Per-channel sums of cross products and squares for the correlation;
                            // each pixel adds at most 65025, so the int sums hold up to size 181
                            // (32761 pixels, about 2.13e9) and overflow from 182.
                            aar += (tr * cr);
                            ta2r += (tr * tr);
                            ca2r += (cr * cr);
                            aag += (tg * cg);
                            ta2g += (tg * tg);
                            ca2g += (cg * cg);
                            aab += (tb * cb);
                            ta2b += (tb * tb);
                            ca2b += (cb * cb);
                            tt += 3;
                        }
                        yy += tsy;
                    }
                    // The cast applies to the summed correlations before /3, giving 0..255 for
                    // non-negative pixels: correlations 255, 255 and 240 sum to 750, /3 = 250, so
                    // Difference = 5; identical blocks give 0.
                    outTable[index].Difference = 255 - (int)(CalcCorrelation(aar, ta2r, ca2r)
                                                            + CalcCorrelation(aag, ta2g, ca2g)
                                                            + CalcCorrelation(aab, ta2b, ca2b)) / 3;
                    index++;
                    ty += 3 * inNSize;
                }
            }

            tp.EndAccess();
            cp.EndAccess();
        }
        /// <summary>
        /// モノクロ正規化相関
        /// </summary>
        public static void MatchingMonoNCC(Bitmap inTemplateImage, Bitmap inTargetImage, int inNSize, ref MatchList outTable)
        {
            int width = inTemplateImage.Width;
            int height = inTemplateImage.Height;
            int siz_x = width / inNSize;
            int siz_y = height / inNSize;

            BitmapPlus tp = new BitmapPlus(inTemplateImage);
            tp.BeginAccess();
            BitmapPlus cp = new BitmapPlus(inTargetImage);
            cp.BeginAccess();

            int index = 0;
            outTable.FillZero();
            for (int y = 0; y < siz_y; y++)
            {
                for (int x = 0; x < siz_x; x++)
                {
                    int ch2 = 0;
                    int ta2 = 0;
                    int ca2 = 0;
                    int sy = y * inNSize;
                    for (int py = 0; py < inNSize; py++)
                    {
                        int sx = x * inNSize;
                        for (int px = 0; px < inNSize; px++)
                        {
                            // Reads by coordinates through GetPixel instead of byte offsets,
                            // comparing only the R component; sx restarts each row and sy advances
                            // per row.
                            Color tc = tp.GetPixel(sx, sy);
                            Color cc = cp.GetPixel(sx, sy);
                            ch2 += tc.R * cc.R;
                            ta2 += tc.R * tc.R;
                            ca2 += cc.R * cc.R;
                            sx++;
                        }
                        sy++;
                    }
                    // As in MatchingColorNCC, identical blocks give 0 and larger values mean more
                    // change.
                    outTable[index].Difference = 255 - (int)CalcCorrelation(ch2, ta2, ca2);
                    index++;
                }
            }

            tp.EndAccess();
            cp.EndAccess();
        }
        /// <summary>
        /// 正規化相関 (255 倍)
        /// </summary>
        public static double CalcCorrelation(double inProduct, double inTemplateSquare, double inTargetSquare)
        {
            // A block that is all 0 has no direction: two such blocks are the same (255), one
            // against any other block is no match (0).
            if (inTemplateSquare == 0 || inTargetSquare == 0)
            {
                return inTemplateSquare == inTargetSquare ? 255 : 0;
            }
            // By Cauchy-Schwarz the ratio is at most 1, so non-negative inputs give 0..255, and
            // 255 whenever one block is a positive multiple of the other: all 100 against all 200
            // gives 20000n / sqrt(10000n * 40000n) = 255, so overall brightness scale is ignored.
            return inProduct * 255 / Math.Sqrt(inTargetSquare * inTemplateSquare);
        }
        /// <summary>
        /// マッチング領域の描画
        /// </summary>
        public static void DrawMatchedAreas(Graphics inCanvas, int inThreshold, int inWidth, int inHeight, int inNSize, ref MatchList outTable)
        {
            int index = 0;
            // Width, height and size must be those used for matching so the index walks the table
            // in the same row-major order.
            for (int y = 0; y < inHeight / inNSize; y++)
            {
                for (int x = 0; x < inWidth / inNSize; x++)
                {
                    // A Difference at or above the threshold marks the block as Matched, meaning
                    // it changed; nothing here sets Matched back to false, FillZero does.
                    if (outTable[index].Difference >= inThreshold)
                    {
                        inCanvas.DrawRectangle(Pens.SkyBlue, x * inNSize, y * inNSize, inNSize, inNSize);
                        outTable[index].Matched = true;
                    }
                    index++;
                }
            }
        }
        /// <summary>
        /// ヒストグラムの正規化
        /// </summary>
        public static void HistgramNormalization(ref Bitmap inBitmap, int inMin, int inMax)
        {
            // The first pass finds each channel's minimum and maximum over all pixels, stepping 3
            // bytes per pixel.
            int rmin = 0xff;
            int rmax = 0x00;
            int gmin = 0xff;
            int gmax = 0x00;
            int bmin = 0xff;
            int bmax = 0x00;
            BitmapPlus bp = new BitmapPlus(inBitmap);
            bp.BeginAccess();
            int index = 0;
            for (int x = 0; x < inBitmap.Width; x++)
            {
                for (int y = 0; y < inBitmap.Height; y++)
                {
                    byte r = bp.GetPixelIndex(index + 0);
                    byte g = bp.GetPixelIndex(index + 1);
                    byte b = bp.GetPixelIndex(index + 2);
                    rmax = Math.Max(r, rmax);
                    rmin = Math.Min(r, rmin);
                    gmax = Math.Max(g, gmax);
                    gmin = Math.Min(g, gmin);
                    bmax = Math.Max(b, bmax);
                    bmin = Math.Min(b, bmin);
                    index += 3;
                }
            }
            // The range is widened to at least inMin..inMax, which limits stretching of
            // low-contrast frames: red spanning 100..150 with inMin 50 and inMax 200 becomes
            // 50..200, so 125 maps to 75*255/150 = 127.
            rmax = Math.Max(inMax, rmax);
            rmin = Math.Min(inMin, rmin);
            gmax = Math.Max(inMax, gmax);
            gmin = Math.Min(inMin, gmin);
            bmax = Math.Max(inMax, bmax);
            bmin = Math.Min(inMin, bmin);

            index = 0;
            for (int x = 0; x < inBitmap.Width; x++)
            {
                for (int y = 0; y < inBitmap.Height; y++)
                {
                    byte r = bp.GetPixelIndex(index + 0);
                    byte g = bp.GetPixelIndex(index + 1);
                    byte b = bp.GetPixelIndex(index + 2);
                    int newR = CalcNormalization(rmin, rmax, r);
                    int newG = CalcNormalization(gmin, gmax, g);
                    int newB = CalcNormalization(bmin, bmax, b);
                    // Pixels are written back directly with SetPixelIndex, so the bitmap passed in
                    // is modified in place.
                    bp.SetPixelIndex(index + 0, (byte)newR);
                    bp.SetPixelIndex(index + 1, (byte)newG);
                    bp.SetPixelIndex(index + 2, (byte)newB);
                    index += 3;
                }
            }
            bp.EndAccess();
        }
        /// <summary>
        /// 正規化
        /// </summary>
        public static int CalcNormalization(int min, int max, int value)
        {
            int newValue;
            // Below min maps to 0, above max to 255, and in between linearly. Callers must pass
            // max greater than min when value can fall between them; HistgramNormalization ensures
            // this whenever inMin < inMax.
            if (value < min)
            {
                newValue = 0;
            }
            else if (value <= max)
            {
                newValue = (value - min) * 255 / (max - min);
            }
            else
            {
                newValue = 255;
            }
            return newValue;
        }
    }
}
