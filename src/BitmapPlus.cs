using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace CameraS88
{
    /// <summary>
    /// 高速ピクセルアクセスクラス
    /// </summary>
    public class BitmapPlus
    {
        private Bitmap m_bitmap;
        private BitmapData m_data;
        /// <summary>
        /// 24-bit pixels, three bytes each in the bitmap's own order (blue, green, red), rows one
        /// after another with no gap, whatever the bitmap's own format and stride.
        /// </summary>
        private byte[] m_pixels;
        private byte[] m_buffer;

        public BitmapPlus(Bitmap inBitmap)
        {
            m_bitmap = inBitmap;
        }
        /// <summary>
        /// アクセス開始
        /// </summary>
        public void BeginAccess()
        {
            m_data = m_bitmap.LockBits(new Rectangle(0, 0, m_bitmap.Width, m_bitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            int row = m_bitmap.Width * 3;
            m_pixels = new byte[row * m_bitmap.Height];
            for (int y = 0; y < m_bitmap.Height; y++)
            {
                Marshal.Copy(m_data.Scan0 + y * m_data.Stride, m_pixels, y * row, row);
            }
        }
        /// <summary>
        /// アクセス終了 変更をビットマップへ書き戻す
        /// </summary>
        public void EndAccess()
        {
            int row = m_bitmap.Width * 3;
            for (int y = 0; y < m_bitmap.Height; y++)
            {
                Marshal.Copy(m_pixels, y * row, m_data.Scan0 + y * m_data.Stride, row);
            }
            m_bitmap.UnlockBits(m_data);
        }
        public byte GetPixelIndex(int inIndex)
        {
            return m_pixels[inIndex];
        }
        public void SetPixelIndex(int inIndex, byte inValue)
        {
            m_pixels[inIndex] = inValue;
        }
        /// <summary>
        /// 書込みバッファの開始 GetPixelIndex は元の画素を読み続ける
        /// </summary>
        public void SetBuffered()
        {
            m_buffer = (byte[])m_pixels.Clone();
        }
        public void SetPixelIndexToBuffer(int inIndex, byte inValue)
        {
            m_buffer[inIndex] = inValue;
        }
        /// <summary>
        /// バッファの画像への反映
        /// </summary>
        public void StoreFromBuffer()
        {
            Array.Copy(m_buffer, m_pixels, m_pixels.Length);
        }
        public Color GetPixel(int x, int y)
        {
            int index = (y * m_bitmap.Width + x) * 3;
            return Color.FromArgb(m_pixels[index + 2], m_pixels[index + 1], m_pixels[index]);
        }
    }
}
