/*
 * Keeps the saved settings and a list of rectangular areas, each tied to an S88 address, and turns
 * block matching results into an on/off state per area. ConfigData and CameraS88List save to and
 * load from XML files through XmlSerializer. MatchList holds one entry per square block of the
 * frame in row-major order: NewSize sizes it, the matching code fills Difference, DrawMatchedAreas
 * sets Matched, and CheckItems counts matched blocks under each area, updating Status and Changed.
 * Select and IsSelectedArea hit-test areas against a point, sharing SelectedS88ItemNo with
 * Selected and DrawItems.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using System.IO;

namespace CameraS88
{
    /// <summary>
    /// 設定データクラス
    /// </summary>
    public class ConfigData
    {
        public int MatchingSize = 16;               // マッチング分割サイズ
        public int MatchingThreshold = 32;          // マッチング 一致しきい値
        public int BlockThreshold = 128;            // ブロック一致しきい値
        public int SelectedCameraIndex;             // カメラデバイス No
        public int RotateType;                      // 表示回転形
        public bool UseMonochrome;                  // モノクロ 使用
        public int SkipFrame;                       // スキップフレーム数

        /// <summary>
        /// 設定データのファイルへの出力
        /// </summary>
        public void SaveToFile(string inFilename)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ConfigData));
            // FileMode.Create replaces any existing file rather than appending to it.
            FileStream fs = new FileStream(inFilename, FileMode.Create);
            serializer.Serialize(fs, this);
            fs.Close();
        }
        /// <summary>
        /// 設定データのファイルからの読み出し
        /// </summary>
        public bool LoadFromFile(string inFilename)
        {
            // A missing file returns false and leaves every field at its current value, such as
            // the defaults above.
            bool outStatus = false;
            if (File.Exists(inFilename))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ConfigData));
                FileStream fs = new FileStream(inFilename, FileMode.Open);
                // Deserializes into a separate instance and copies its fields, so this object
                // stays the one other code holds; a field added to the class must also be copied
                // below or it will not load.
                ConfigData data = (ConfigData)serializer.Deserialize(fs);
                fs.Close();
                MatchingSize = data.MatchingSize;
                MatchingThreshold = data.MatchingThreshold;
                BlockThreshold = data.BlockThreshold;
                RotateType = data.RotateType;
                UseMonochrome = data.UseMonochrome;
                SelectedCameraIndex = data.SelectedCameraIndex;
                SkipFrame = data.SkipFrame;
                outStatus = true;
            }
            return outStatus;
        }
    }
    /// <summary>
    /// カメラ領域項目クラス
    /// </summary>
    public class CameraS88Item
    {
        public int S88Address;                      // 領域 S88 アドレス
        public string Name;                         // 領域 名称
        public int X;                               // 領域 X 位置
        public int Y;                               // 領域 Y 位置
        public int W;                               // 領域 幅
        public int H;                               // 領域 高さ
        public int Status;                          // 領域 状態
        public bool Changed;                        // 領域 変化
    }
    /// <summary>
    /// カメラ領域リストクラス
    /// </summary>
    public class CameraS88List : List<CameraS88Item>
    {
        /// <summary>
        /// -1 means no selection; Select sets it and writes -1 on a miss. Any non-negative value is
        /// used directly as an index, so it must stay below Count.
        /// </summary>
        public int SelectedS88ItemNo = -1;// 選択領域 Index

        /// <summary>
        /// 選択領域項目
        /// </summary>
        public CameraS88Item Selected()
        {
            if (SelectedS88ItemNo >= 0)
            {
                return this[SelectedS88ItemNo];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// S88領域のキャンバスへの描画
        /// </summary>
        public void DrawItems(Graphics inCanvas)
        {
            // The font is created per call and disposed after the loop.
            Font FontDraw = new Font("Arial", 10);
            for (int i = 0; i < this.Count; i++)
            {
                if (i == SelectedS88ItemNo)
                {
                    // The selection outline sits 1 pixel inside the status rectangle so both stay
                    // visible: for X=10, W=50 the red box spans 11 to 59 while the outer one spans
                    // 10 to 60.
                    inCanvas.DrawRectangle(Pens.Red, this[i].X + 1, this[i].Y + 1, this[i].W - 2, this[i].H - 2);
                }
                // Status 0 draws blue; any other value, including the 1 set by CheckItems, draws
                // yellow.
                if (this[i].Status == 0)
                {
                    inCanvas.DrawRectangle(Pens.Blue, this[i].X, this[i].Y, this[i].W, this[i].H);
                    inCanvas.DrawString(this[i].S88Address.ToString(), FontDraw, Brushes.Blue, this[i].X, this[i].Y);
                }
                else
                {
                    inCanvas.DrawRectangle(Pens.Yellow, this[i].X, this[i].Y, this[i].W, this[i].H);
                    inCanvas.DrawString(this[i].S88Address.ToString(), FontDraw, Brushes.Yellow, this[i].X, this[i].Y);
                }
            }
            FontDraw.Dispose();
        }
        /// <summary>
        /// S88領域の選択
        /// </summary>
        public int Select(int x, int y)
        {
            int no = -1;
            for (int i = 0; i < this.Count; i++)
            {
                // Half-open test: for X=10, W=50 the points x=10 to 59 hit and x=60 misses; with
                // overlapping areas the first in list order wins.
                if (this[i].X <= x && this[i].Y <= y && this[i].X + this[i].W > x && this[i].Y + this[i].H > y)
                {
                    no = i;
                    break;
                }
            }
            SelectedS88ItemNo = no;
            return SelectedS88ItemNo;
        }
        /// <summary>
        /// S88領域の選択判定
        /// </summary>
        public bool IsSelectedArea(int x, int y)
        {
            if (SelectedS88ItemNo < 0)
            {
                return false;
            }
            // 範囲内のチェック
            if (this[SelectedS88ItemNo].X <= x && this[SelectedS88ItemNo].Y <= y && this[SelectedS88ItemNo].X + this[SelectedS88ItemNo].W > x && this[SelectedS88ItemNo].Y + this[SelectedS88ItemNo].H > y)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// S88領域の状態更新
        /// </summary>
        public void CheckItems(int inThreshold, int inWidth, int inNSize, ref MatchList outTable)
        {
            // Blocks per row, the same Width / size split the matching methods use for their
            // row-major table: width 640 with size 16 gives 40.
            int line = inWidth / inNSize;
            // 領域の数だけループ
            for (int index = 0; index < Count; index++)
            {
                int count = 0;
                // Area bounds are converted to block units with Math.Round, which rounds halves to
                // even: X=40 with size 16 gives 2.5, rounded to 2, and W=50 gives 3.125, rounded
                // to 3.
                int sx = (int)Math.Round((double)this[index].X / inNSize);
                int sy = (int)Math.Round((double)this[index].Y / inNSize);
                int sw = (int)Math.Round((double)this[index].W / inNSize);
                int sh = (int)Math.Round((double)this[index].H / inNSize);
                for (int y = 0; y < sh; y++)
                {
                    for (int x = 0; x < sw; x++)
                    {
                        int n = (sy + y) * line + x + sx;
                        // Indices past the end of the table are skipped rather than read.
                        if(n < outTable.Count && outTable[n].Matched)
                        {
                            count++;
                        }
                    }
                }
                // Matched share of the area scaled to 0..256: 6 matched of 9 blocks gives 6*256/9
                // = 170, which reaches a threshold of 128. An area that rounds to 0 blocks wide or
                // high keeps a ratio of 0.
                int rat = (sw * sh);
                if (rat != 0)
                {
                    rat = count * 256 / rat;
                }
                if (rat >= inThreshold)
                {
                    // Changed is set only on a transition between 0 and 1 and is never cleared
                    // here, so whoever consumes it must reset it.
                    if (this[index].Status == 0)
                    {
                        this[index].Changed = true;
                    }
                    this[index].Status = 1;
                }
                else
                {
                    if (this[index].Status == 1)
                    {
                        this[index].Changed = true;
                    }
                    this[index].Status = 0;
                }
            }
        }
        /// <summary>
        /// S88領域リストのファイルへの出力
        /// </summary>
        public void SaveToFile(string inFilename)
        {
            // XmlSerializer writes only the items of a collection type, so SelectedS88ItemNo is
            // not saved.
            XmlSerializer serializer = new XmlSerializer(typeof(CameraS88List));
            FileStream fs = new FileStream(inFilename, FileMode.Create);
            serializer.Serialize(fs, this);
            fs.Close();
        }
        /// <summary>
        /// S88領域リストのファイルから読込
        /// </summary>
        public bool LoadFromFile(string inFilename)
        {
            bool outStatus = false;
            // The list is emptied before the existence check, so a missing file leaves it empty
            // and returns false.
            this.Clear();
            if (File.Exists(inFilename))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CameraS88List));
                FileStream fs = new FileStream(inFilename, FileMode.Open);
                CameraS88List data = (CameraS88List)serializer.Deserialize(fs);
                fs.Close();
                // Items are copied into this instance so existing references to the list see the
                // loaded areas.
                for (int i = 0; i < data.Count; i++)
                {
                    this.Add(data[i]);
                }
                outStatus = true;
            }
            return outStatus;
        }
    }
    /// <summary>
    /// Result for one square block of the frame, stored at the block's row-major position.
    /// </summary>
    public class MatchItem
    {
        /// <summary>
        /// Larger values mean more change; its scale depends on which matching method filled it.
        /// </summary>
        public int Difference;                      // 差分値
        /// <summary>
        /// Set true by DrawMatchedAreas when Difference reaches its threshold, so true means the
        /// block changed enough; only FillZero and NewSize set it back to false.
        /// </summary>
        public bool Matched;                        // 一致フラグ
    }
    public class MatchList : List<MatchItem>
    {
        /// <summary>
        /// 領域数の再設定
        /// </summary>
        public void NewSize(int inLength)
        {
            // Drops the old entries and creates inLength fresh ones; the matching methods expect
            // at least one entry per block.
            Clear();
            for (int i = 0; i < inLength; i++)
            {
                MatchItem newItem = new MatchItem();
                newItem.Difference = 0;
                newItem.Matched = false;
                Add(newItem);
            }
        }
        /// <summary>
        /// 0クリア
        /// </summary>
        public void FillZero()
        {
            // Keeps the entry count and objects, resetting both fields; each matching method calls
            // it before filling the table.
            for (int i = 0; i < Count; i++)
            {
                this[i].Difference = 0;
                this[i].Matched = false;
            }
        }
    }
}
