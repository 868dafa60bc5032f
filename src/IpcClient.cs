using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

namespace CameraS88
{
    /// <summary>
    /// S88 状態の送信クラス
    /// </summary>
    public class IpcClient
    {
        private IpcRemoteObject RemoteObject;

        public IpcClient()
        {
            // Mono's IPC channel on Linux refuses ensureSecurity true.
            IpcClientChannel channel = new IpcClientChannel();
            ChannelServices.RegisterChannel(channel, false);
            RemoteObject = (IpcRemoteObject)Activator.GetObject(typeof(IpcRemoteObject), "ipc://CameraS88/IpcRemoteObject");
        }

        public void SendData(int inAddress, int inStatus)
        {
            try
            {
                RemoteObject.DataTrance(inAddress, inStatus);
            }
            catch (RemotingException)
            {
                // Nobody is listening: the value is dropped, as IpcRemoteObject drops values that
                // nobody subscribes to.
            }
        }
    }
}
