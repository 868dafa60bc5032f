// Stand-in for the camera library AForge.Video: the frame event that VideoCaptureDevice raises.
using System;
using System.Drawing;

namespace AForge.Video
{
    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public class NewFrameEventArgs : EventArgs
    {
        private Bitmap m_frame;
        /// <summary>
        /// The device disposes the frame once the handlers return; keep a clone to hold it.
        /// </summary>
        public Bitmap Frame
        {
            get { return m_frame; }
        }
        public NewFrameEventArgs(Bitmap inFrame)
        {
            m_frame = inFrame;
        }
    }
}
