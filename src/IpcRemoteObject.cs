/*
 * Carries an address and status pair over .NET remoting: calling DataTrance on the shared object
 * raises OnTrance, passing both values to subscribers in a RemoteObjectEventArg.
 */
using System;

namespace CameraS88
{
    public class IpcRemoteObject : MarshalByRefObject
    {

        public class RemoteObjectEventArg : EventArgs
        {
            private int m_address;
            public int Address
            {
                get { return m_address; }
                set { m_address = value; }
            }
            private int m_status;
            public int Status
            {
                get { return m_status; }
                set { m_status = value; }
            }
            public RemoteObjectEventArg(int inAddress, int inStatus)
            {
                this.m_address = inAddress;
                this.m_status = inStatus;
            }
        }

        public delegate void CallEventHandler(RemoteObjectEventArg e);
        public event CallEventHandler OnTrance;

        public void DataTrance(int inAddress, int inStatus)
        {
            // With no subscriber attached, the call is dropped rather than queued.
            if (OnTrance != null)
                OnTrance(new RemoteObjectEventArg(inAddress, inStatus));
        }
        /// <summary>
        /// Returning null gives the object an infinite remoting lease, so it is never disconnected
        /// for idleness.
        /// </summary>
        public override Object InitializeLifetimeService()
        {
            return null;
        }
    }
}
