// Stand-in for the camera library AForge.Video.DirectShow: each image file named in the environment
// variable STUB_CAMERA (paths separated by Path.PathSeparator) is one camera, and every frame is
// that file read afresh, so replacing the file changes the scene.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;

namespace AForge.Video.DirectShow
{
    public enum FilterCategory
    {
        VideoInputDevice
    }

    public class FilterInfo
    {
        public string Name;                         // file name
        public string MonikerString;                // file path
    }

    public class FilterInfoCollection : List<FilterInfo>
    {
        public FilterInfoCollection(FilterCategory inCategory)
        {
            string paths = Environment.GetEnvironmentVariable("STUB_CAMERA") ?? "";
            foreach (string path in paths.Split(new char[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries))
            {
                FilterInfo info = new FilterInfo();
                info.Name = Path.GetFileName(path);
                info.MonikerString = path;
                Add(info);
            }
        }
    }

    public class VideoCaptureDevice
    {
        private string FileName;
        private Thread CaptureThread;
        private ManualResetEvent StopEvent = new ManualResetEvent(false);

        public event NewFrameEventHandler NewFrame;
        public int DesiredFrameRate = 1;

        public VideoCaptureDevice(string inMonikerString)
        {
            FileName = inMonikerString;
        }

        public bool IsRunning
        {
            get { return CaptureThread != null && CaptureThread.IsAlive; }
        }

        public void Start()
        {
            StopEvent.Reset();
            CaptureThread = new Thread(Capture);
            CaptureThread.IsBackground = true;
            CaptureThread.Start();
        }

        /// <summary>
        /// Returns at once; the thread ends after the frame in progress.
        /// </summary>
        public void SignalToStop()
        {
            StopEvent.Set();
        }

        /// <summary>
        /// Returns once the frame in progress, if any, is handled and the thread has ended.
        /// </summary>
        public void WaitForStop()
        {
            if (CaptureThread != null)
            {
                CaptureThread.Join();
            }
        }

        private void Capture()
        {
            do
            {
                Bitmap frame = ReadFrame();
                if (frame != null)
                {
                    if (NewFrame != null)
                    {
                        NewFrame(this, new NewFrameEventArgs(frame));
                    }
                    frame.Dispose();
                }
            }
            while (!StopEvent.WaitOne(1000 / DesiredFrameRate));
        }

        private Bitmap ReadFrame()
        {
            try
            {
                // The file is read whole and closed, so it can be replaced while capture runs, and
                // redrawn in colour, as a camera gives it, whatever the file's own pixel format.
                using (Bitmap image = new Bitmap(new MemoryStream(File.ReadAllBytes(FileName))))
                {
                    return new Bitmap(image);
                }
            }
            catch (IOException)
            {
                // The file is missing or in use: no frame this time.
                return null;
            }
            catch (ArgumentException)
            {
                // The file is not a whole image yet: no frame this time.
                return null;
            }
        }
    }
}
