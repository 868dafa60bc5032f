/*
 * Shows a live camera picture and, for each evaluated frame, compares it block by block with a
 * stored dictionary image, marks matched areas on the shown frame and lets S88List check its
 * rectangular items against the match table. The constructor loads items, settings and the
 * dictionary; Load lists cameras; Start opens the chosen camera, whose frames arrive on a capture
 * thread. DicImage, MatchingTable and S88List are shared between that thread and the UI thread,
 * which locks on the form to add or remove items. Mouse drags add or move items, double-click
 * edits, Delete removes, and a 500 ms timer sends each changed item's address and status through
 * Client.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;
using System.IO;
using System.Threading;

namespace CameraS88
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set by getCamList; Start checks it before indexing videoDevices.
        /// </summary>
        private bool	DeviceExist = false;
        /// <summary>
        /// Filled by getCamList in the same order as CBox_CameraList, so the combo's SelectedIndex
        /// indexes it directly.
        /// </summary>
        private FilterInfoCollection	videoDevices;
        /// <summary>
        /// Null until Start; CloseVideoSource sets it back to null only if the source was running.
        /// </summary>
        private VideoCaptureDevice	videoSource = null;
        /// <summary>
        /// Kept already processed for the current UseMonochrome mode, so it compares like with like
        /// against each processed frame; the file on disk holds the unprocessed image.
        /// </summary>
        private Bitmap DicImage;

        /// <summary>
        /// All three files sit beside the executable.
        /// </summary>
        private string DicFileName;
        private string S88FileName;
        private string ConfigFileName;

        /// <summary>
        /// Block edge in pixels, used both for matching and for sizing MatchingTable: a 640x480
        /// dictionary gives 40 * 30 + 1 = 1201 entries.
        /// </summary>
        private int MatchingSize = 16;
        private MatchList MatchingTable;

        /// <summary>
        /// Set on the UI thread by the Register button and cleared by the next frame that passes
        /// the skip counter.
        /// </summary>
        private bool RegisterDic = false;

        private CameraS88List S88List;

        /// <summary>
        /// Frames ignored since the last evaluated one.
        /// </summary>
        private int SkipFrameCounter = 0;


        private ConfigData ConfigApp;

        private IpcClient Client;

        // マウスクリック
        private int MouseAx = -1;
        /// <summary>
        /// -1 means no press is recorded; A is the press point and B the latest move point, and
        /// Paint draws the rubber band only while A is set.
        /// </summary>
        private int MouseAy = -1;
        private int MouseBx = -1;
        private int MouseBy = -1;

        /// <summary>
        /// 0 while a press that began inside the selected item moves it, -1 while a press draws a
        /// new area.
        /// </summary>
        private int DragMode = -1;

        public Form1()
        {
            // Settings are loaded before the dictionary because its processing depends on
            // UseMonochrome.
            InitializeComponent();

            Client = new IpcClient();

            DicFileName = Path.GetDirectoryName(Application.ExecutablePath) + @"/dictionary.png";
            S88FileName = Path.GetDirectoryName(Application.ExecutablePath) + @"/S88Items.xml";
            ConfigFileName = Path.GetDirectoryName(Application.ExecutablePath) + @"/Config.xml";

            S88List = new CameraS88List();
            S88List.LoadFromFile(S88FileName);

            ConfigApp = new ConfigData();
            ConfigApp.LoadFromFile(ConfigFileName);

            if (File.Exists(DicFileName) == true)
            {
                DicImage = new Bitmap(DicFileName);
                // Processed the same way as every camera frame so matching compares equal kinds of
                // image.
                XImages.ImageProcessing(ref DicImage, ConfigApp.UseMonochrome);
            }
            else
            {
                // Blank placeholder; a camera frame of another size skips matching and asks for
                // registration until one is taken.
                DicImage = new Bitmap(320, 240);
            }


            // Matching table size = number of blocks + 1
            MatchingTable = new MatchList();
            // Integer division drops partial blocks: 320x240 gives 20 * 15 + 1 = 301 entries, and
            // a 330-wide image still gives 20 columns.
            MatchingTable.NewSize(DicImage.Width / MatchingSize * (DicImage.Height / MatchingSize) + 1);

            SButton_Config.Enabled = true;
            // Registering needs a live frame, so it is only enabled once capture starts.
            SButton_Dic.Enabled = false;
        }

        /// <summary>
        /// Called from Form1_Load; rebuilds the combo from the devices present now.
        /// </summary>
        private void getCamList()
        {

            try
            {
                // enumerate video devices
                videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
                CBox_CameraList.Items.Clear();

                //if no video sources found
                if (videoDevices.Count == 0)
                    throw new ApplicationException();

                // Reached only when at least one device exists; an empty list is routed to the
                // catch by the throw above.
                DeviceExist = true;

                // add all devices to combo
                foreach (FilterInfo device in videoDevices)
                {
                    CBox_CameraList.Items.Add(device.Name);
                }

                // A saved camera index outside the devices now present (-1 when Config was left
                // with no device) falls back to the first device.
                if (CBox_CameraList.Items.Count <= ConfigApp.SelectedCameraIndex || ConfigApp.SelectedCameraIndex < 0)
                {
                    ConfigApp.SelectedCameraIndex = 0;
                }
                CBox_CameraList.SelectedIndex = ConfigApp.SelectedCameraIndex;

            }
            catch (ApplicationException)
            {
                // The combo then holds only a message entry, and Start refuses to open anything.
                DeviceExist = false;
                // no devices were found
                CBox_CameraList.Items.Add("No capture device on your system");
            }
        }

        /// <summary>
        /// The button text doubles as the running state: the mouse, key and timer handlers return
        /// early while it reads "Start".
        /// </summary>
        private void SButton_Start_Click(object sender, EventArgs e)
        {
            if (SButton_Start.Text == "Start")
            {
                if (DeviceExist)
                {
                    videoSource = new VideoCaptureDevice(videoDevices[CBox_CameraList.SelectedIndex].MonikerString);
                    
                    videoSource.NewFrame += new NewFrameEventHandler(video_NewFrame);
                    CloseVideoSource();
                    // Asks the device for one frame per second; with SkipFrame n only every (n +
                    // 1)th frame is evaluated.
                    videoSource.DesiredFrameRate = 1;
                        
                    videoSource.Start();
                        
                    StatusLabel_Bottom.Text = "Device running...";
                    SButton_Start.Text = "Stop";
                    timerInterval.Enabled = true;
                    // Settings can't change while frames are being processed.
                    SButton_Config.Enabled = false;
                    SButton_Dic.Enabled = true;
                    
                }
                else
                {
                    StatusLabel_Bottom.Text = "Error: No Device selected.";
                }
            }
            else
            {
                // A camera that has stopped by itself is reset the same way.
                if (videoSource != null)
                {
                    timerInterval.Enabled = false;
                    CloseVideoSource();
                    StatusLabel_Bottom.Text = "Device stopped.";
                    SButton_Start.Text = "Start";
                    SButton_Config.Enabled = true;
                    SButton_Dic.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Each evaluated frame goes: skip check, rotation, registration if requested, processing,
        /// matching, drawing of marks, then handover to the PictureBox.
        /// </summary>
        private void video_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            // NewFrame is raised on the capture thread, not the UI thread. This lock keeps a frame
            // from overlapping another frame while DicImage and MatchingTable are swapped or read,
            // and the UI thread takes it to add or remove areas.
            Monitor.Enter(this);

            try
            {
                // カウンターアップ 指定フレーム分スキップする
                if (SkipFrameCounter < ConfigApp.SkipFrame)
                {
                    // With SkipFrame 2, frames one and two raise the counter to 1 and 2 and
                    // return; the third finds 2 < 2 false, resets and is evaluated. The finally
                    // block still releases the lock on this return.
                    SkipFrameCounter++;
                    return;
                }
                SkipFrameCounter = 0;


                // 回転処理
                switch (ConfigApp.RotateType)
                {
                    // Rotation is applied to the frame itself before both copies, so display,
                    // evaluation and registration share one orientation; RotateType 0 or any other
                    // value leaves it as is.
                    case 1:
                        eventArgs.Frame.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        break;
                    case 2:
                        eventArgs.Frame.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        break;
                    case 3:
                        eventArgs.Frame.RotateFlip(RotateFlipType.Rotate180FlipX);
                        break;
                    default:
                        break;
                }

                // １回評価に使う
                Bitmap videoFrame = null;
                // 表示に使う
                Bitmap originalFrame = null;

                // videoFrame is processed and thrown away after matching; originalFrame keeps its
                // colours, receives the marks and becomes the shown image.
                videoFrame = (Bitmap)eventArgs.Frame.Clone();
                originalFrame = (Bitmap)eventArgs.Frame.Clone();

                // 辞書登録
                if (RegisterDic == true)
                {
                    RegisterDic = false;
                    DicImage.Dispose();
                    // The new dictionary is the unprocessed frame; it is saved in that form and
                    // processed only in memory, so loading it later reapplies whatever mode is
                    // current.
                    DicImage = new Bitmap(videoFrame);

                    // Resized before any matching against the new dictionary; since it was taken
                    // from this frame, sizes agree and matching runs in this same call.
                    MatchingTable.NewSize(DicImage.Width / MatchingSize * (DicImage.Height / MatchingSize) + 1);
                    DicImage.Save(DicFileName);

                    XImages.ImageProcessing(ref DicImage, ConfigApp.UseMonochrome);
                }


                // 映像のイメージ処理 白黒あるいは二値化
                XImages.ImageProcessing(ref videoFrame, ConfigApp.UseMonochrome);


                Graphics canvas = Graphics.FromImage(originalFrame);

                // A 320x240 placeholder against a 640x480 camera lands here; the label belongs to
                // the UI thread, so it is set through BeginInvoke.
                if (DicImage.Width != videoFrame.Width || DicImage.Height != videoFrame.Height)
                {
                    BeginInvoke((MethodInvoker)delegate { StatusLabel_Bottom.Text = "Register dictionary image!"; });
                }
                else
                {   // 画像の大きさ == 辞書の大きさ　ならばマッチング開始

                    if (ConfigApp.UseMonochrome)
                    {   // 白黒処理
                        XImages.MatchingMono(DicImage, videoFrame, MatchingSize, ref MatchingTable);
                    }
                    else
                    {   // RGB処理
                        XImages.MatchingColor(DicImage, videoFrame, MatchingSize, ref MatchingTable);
                    }

                    // Marks are drawn on originalFrame, so they appear in the shown and saved
                    // image; CheckItems then receives the same table, and items it flags as
                    // Changed are sent later by timerInterval_Tick.
                    XImages.DrawMatchedAreas(canvas, ConfigApp.MatchingThreshold, videoFrame.Width, videoFrame.Height, MatchingSize, ref MatchingTable);
                    S88List.CheckItems(ConfigApp.BlockThreshold, videoFrame.Width, MatchingSize, ref MatchingTable);
                }
                // originalFrame is not disposed here because ownership passes to the PictureBox
                // below.
                canvas.Dispose();
                videoFrame.Dispose();

                // The PictureBox is set on the UI thread, which also releases the frame shown before.
                BeginInvoke((MethodInvoker)delegate
                {
                    // The previous image is disposed only after it has been replaced, so the box
                    // never paints a disposed bitmap.
                    Image oldImage = pictureBox1.Image;
                    pictureBox1.Image = originalFrame;
                    if (oldImage != null)
                    {
                        oldImage.Dispose();
                    }
                });

            }
            finally
            {
                Monitor.Exit(this);
            }

        }
        // Close video source if it is running
        private void CloseVideoSource()
        {
            if (videoSource != null)
            {
                if (videoSource.IsRunning)
                {
                    // The frame in progress is waited for, so no frame comes after this. The
                    // reference is cleared only when the source was running.
                    videoSource.SignalToStop();
                    // Blocks the UI thread until the capture thread has finished its current
                    // frame.
                    videoSource.WaitForStop();
                    videoSource = null;
                }
            }
        }

        /// <summary>
        /// The dialog is filled from ConfigApp and the camera combo, and values are copied back
        /// only on OK; the button is disabled while capturing.
        /// </summary>
        private void SButton_Config_Click(object sender, EventArgs e)
        {
            ConfigForm cf = new ConfigForm();

            cf.pBox_DicImage.Image = DicImage;
            cf.numUpDownBlockThreshold.Value = ConfigApp.BlockThreshold;
            cf.numUpDownMatchThreshold.Value = ConfigApp.MatchingThreshold;
            cf.cBox_RotateType.SelectedIndex = ConfigApp.RotateType;
            cf.cBox_Mono.Checked = ConfigApp.UseMonochrome;

            cf.numUpDown_SkipValue.Value = ConfigApp.SkipFrame;

            cf.cBox_Cameras.Items.Clear();
            for ( int i = 0; i < CBox_CameraList.Items.Count; i++ )
            {
                // Items are copied in order, so indices in both combos match and the selection can
                // be passed straight across.
                cf.cBox_Cameras.Items.Add(CBox_CameraList.Items[i]);
            }

            cf.cBox_Cameras.SelectedIndex = CBox_CameraList.SelectedIndex;

            if( DialogResult.OK == cf.ShowDialog() )
            {
                // NumericUpDown values are decimal and are stored as int.
                ConfigApp.BlockThreshold = decimal.ToInt32(cf.numUpDownBlockThreshold.Value);
                ConfigApp.MatchingThreshold = decimal.ToInt32(cf.numUpDownMatchThreshold.Value);
                CBox_CameraList.SelectedIndex = cf.cBox_Cameras.SelectedIndex;
                ConfigApp.SelectedCameraIndex = CBox_CameraList.SelectedIndex;
                ConfigApp.RotateType = cf.cBox_RotateType.SelectedIndex;
                ConfigApp.UseMonochrome = cf.cBox_Mono.Checked;
                ConfigApp.SkipFrame = decimal.ToInt32(cf.numUpDown_SkipValue.Value);
                // The dictionary is read again and processed for the new mode, as at start.
                if (File.Exists(DicFileName) == true)
                {
                    DicImage.Dispose();
                    DicImage = new Bitmap(DicFileName);
                    XImages.ImageProcessing(ref DicImage, ConfigApp.UseMonochrome);
                }
            }

            cf.Dispose();
        }

        /// <summary>
        /// Capture is stopped before saving, so item positions stop changing.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // always request to stop, even if it's not running now
            CloseVideoSource();

            // セーブ
            S88List.SaveToFile(S88FileName);
            ConfigApp.SaveToFile(ConfigFileName);
        }

        private void SButton_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            getCamList();
        }

        /// <summary>
        /// Saves the frame with its match marks; item rectangles and the rubber band are painted on
        /// the control, not into the image, so they are not saved.
        /// </summary>
        private void SButton_saveimage_Click(object sender, EventArgs e)
        {

            // Nothing is saved before the first frame is shown.
            if (pictureBox1.Image == null)
            {
                return;
            }

            // SaveFileDialog クラスのインスタンスを作成
            SaveFileDialog sfd = new SaveFileDialog();

            // ダイアログを表示する
            sfd.CheckFileExists = false;
            sfd.FileName = "CapturedImage.png";
            sfd.Filter = "PNG Image file(*.png)|*.png|All files(*.*)|*.*";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                pictureBox1.Image.Save(sfd.FileName);
            }

            sfd.Dispose();
        }

        private void SButton_Dic_Click(object sender, EventArgs e)
        {
            // The capture itself happens on the capture thread at the next evaluated frame.
            RegisterDic = true;
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {

        }


        /// <summary>
        /// Selects the item under the cursor and edits it; OpenItemEditForm ignores a null
        /// selection.
        /// </summary>
        private void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (SButton_Start.Text == "Start")
            {
                return;
            }
            S88List.Select(e.X, e.Y);
            OpenItemEditForm(S88List.Selected());

        }


        /// <summary>
        /// A negative corner means no drag was recorded. Callers pass corners already ordered, so a
        /// drag from (100,80) to (40,20) arrives as 40,20,100,80 and fills W and H with 60.
        /// </summary>
        private void OpenItemEditForm(int ax, int ay, int bx, int by)
        {
            if ( ax < 0 || ay < 0 || bx < 0 || by < 0 )
            {
                return;
            }

            ItemEditForm itemEdit = new ItemEditForm();

            itemEdit.numUpDownS88Addr.Value = 0;
            itemEdit.tBox_ItemName.Text = "";
            itemEdit.numUpDownX.Value = ax;
            itemEdit.numUpDownY.Value = ay;
            itemEdit.numUpDownW.Value = bx - ax;
            itemEdit.numUpDownH.Value = by - ay;

            if (DialogResult.OK == itemEdit.ShowDialog())
            {
                CameraS88Item newItem = new CameraS88Item();
                newItem.X = decimal.ToInt32(itemEdit.numUpDownX.Value);
                newItem.Y = decimal.ToInt32(itemEdit.numUpDownY.Value);
                newItem.W = decimal.ToInt32(itemEdit.numUpDownW.Value);
                newItem.H = decimal.ToInt32(itemEdit.numUpDownH.Value);
                newItem.S88Address = decimal.ToInt32(itemEdit.numUpDownS88Addr.Value);
                newItem.Name = itemEdit.tBox_ItemName.Text;
                // Taken because the capture thread uses S88List in CheckItems.
                lock (this)
                {
                    S88List.Add(newItem);
                }
            }
            itemEdit.Dispose();
        }


        /// <summary>
        /// Changes the item in place, only on OK.
        /// </summary>
        private void OpenItemEditForm(CameraS88Item inItem)
        {
            if (inItem == null)
            {
                return;
            }

            ItemEditForm itemEdit = new ItemEditForm();

            itemEdit.numUpDownS88Addr.Value = inItem.S88Address;
            itemEdit.tBox_ItemName.Text = inItem.Name;
            itemEdit.numUpDownX.Value = inItem.X;
            itemEdit.numUpDownY.Value = inItem.Y;
            itemEdit.numUpDownW.Value = inItem.W;
            itemEdit.numUpDownH.Value = inItem.H;

            if (DialogResult.OK == itemEdit.ShowDialog())
            {
                inItem.X = decimal.ToInt32(itemEdit.numUpDownX.Value);
                inItem.Y = decimal.ToInt32(itemEdit.numUpDownY.Value);
                inItem.W = decimal.ToInt32(itemEdit.numUpDownW.Value);
                inItem.H = decimal.ToInt32(itemEdit.numUpDownH.Value);
                inItem.S88Address = decimal.ToInt32(itemEdit.numUpDownS88Addr.Value);
                inItem.Name = itemEdit.tBox_ItemName.Text;
            }
            itemEdit.Dispose();
        }

        /// <summary>
        /// Records the press even while stopped; the mode depends on whether the press falls inside
        /// the selected item.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            MouseAx = e.X;
            MouseAy = e.Y;

            if (S88List.IsSelectedArea(e.X, e.Y))
            {
                DragMode = 0;
            }
            else
            {
                DragMode = -1;
            }

        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (SButton_Start.Text == "Start")
            {
                return;
            }

            // Both axes must move more than 10 pixels; a drag 50 wide but 5 tall adds nothing and
            // counts as a click.
            if (DragMode < 0 && Math.Abs(MouseAx - e.X) > 10 && Math.Abs(MouseAy - e.Y) > 10)
            {
                int startX = MouseAx;
                int startY = MouseAy;
                int endX = e.X;
                int endY = e.Y;

                // Swapping makes start the top-left corner whichever way the drag went.
                if ( startX > endX )
                {
                    int Temp = endX;
                    endX = startX;
                    startX = Temp;

                }
                if ( startY > endY )
                {
                    int Temp = endY;
                    endY = startY;
                    startY = Temp;
                }

                OpenItemEditForm(startX, startY, endX, endY);

            }
            // Clearing the points stops Paint from drawing the rubber band.
            MouseAx = -1;
            MouseAy = -1;
            MouseBx = -1;
            MouseBy = -1;

            DragMode = -1;
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (SButton_Start.Text == "Start")
            {
                return;
            }
            // Nothing here invalidates the box; the new position shows when the next frame is
            // assigned and the box repaints.
            MouseBx = e.X;
            MouseBy = e.Y;

            if (DragMode == 0 && S88List.SelectedS88ItemNo >= 0)
            {
                // The item's top-left corner jumps to the cursor rather than keeping the offset of
                // the press point.
                S88List[S88List.SelectedS88ItemNo].X = e.X;
                S88List[S88List.SelectedS88ItemNo].Y = e.Y;
            }
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // Selection works even while stopped.
            S88List.Select(e.X, e.Y);
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (SButton_Start.Text == "Start")
            {
                return;
            }
            // KeyPreview is on, so the form sees Delete before child controls do.
            if (e.KeyCode == Keys.Delete && S88List.SelectedS88ItemNo >= 0)
            {
                lock (this)
                {
                    S88List.RemoveAt(S88List.SelectedS88ItemNo);
                }
                // Cleared after removal because the old index no longer names the same item.
                S88List.SelectedS88ItemNo = -1;
            }
        }

        /// <summary>
        /// Every 500 ms sends only items flagged as Changed, clearing each flag before its send, so
        /// unchanged items are not resent.
        /// </summary>
        private void timerInterval_Tick(object sender, EventArgs e)
        {
            if (SButton_Start.Text == "Start")
            {
                return;
            }

            for (int i = 0; i < S88List.Count; i++)
            {
                if (S88List[i].Changed)
                {
                    S88List[i].Changed = false;
                    Client.SendData(S88List[i].S88Address, S88List[i].Status);
                }
            }
        }

        /// <summary>
        /// Runs after the PictureBox draws its image and overlays items and the rubber band on the
        /// control surface; nothing is drawn before the first frame.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Graphics canvas = e.Graphics;

            if (pictureBox1.Image == null)
            {
                return;
            }

            S88List.DrawItems(canvas);


            // マウスドラッグ中の理想線
            if (MouseAx != -1 && MouseAy != -1 && DragMode == -1)
            {
                int startX = MouseAx;
                int startY = MouseAy;
                int endX = MouseBx;
                int endY = MouseBy;

                if (startX > endX)
                {
                    int Temp = endX;
                    endX = startX;
                    startX = Temp;

                }
                if (startY > endY)
                {
                    int Temp = endY;
                    endY = startY;
                    startY = Temp;
                }

                canvas.DrawRectangle(Pens.Red, startX, startY, endX - startX, endY - startY);
            }
        }
    }
}
