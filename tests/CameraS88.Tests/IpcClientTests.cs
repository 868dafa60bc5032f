/*
 * Checks IpcClient both ways with a single client. A send with no server must return without
 * throwing. Once a server channel and an IpcRemoteObject are set up in the same process, a send
 * must reach the OnTrance handler with its address and status.
 */
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using CameraS88;
using Xunit;

namespace CameraS88.Tests
{
    public class IpcClientTests
    {
        [Fact]
        public void SendDataReachesTheReceiverAndIsDroppedWhenNobodyListens()
        {
            // A channel name can be registered once per process, so one client serves both cases.
            IpcClient client = new IpcClient();

            client.SendData(3, 0);

            IpcServerChannel channel = new IpcServerChannel("S88Receiver", "CameraS88");
            ChannelServices.RegisterChannel(channel, false);
            try
            {
                IpcRemoteObject remoteObject = new IpcRemoteObject();
                IpcRemoteObject.RemoteObjectEventArg received = null;
                remoteObject.OnTrance += delegate (IpcRemoteObject.RemoteObjectEventArg e) { received = e; };
                RemotingServices.Marshal(remoteObject, "IpcRemoteObject", typeof(IpcRemoteObject));

                client.SendData(5, 1);

                Assert.NotNull(received);
                Assert.Equal(5, received.Address);
                Assert.Equal(1, received.Status);
            }
            finally
            {
                // Unregistered even when an assertion fails, so the port is released.
                ChannelServices.UnregisterChannel(channel);
            }
        }
    }
}
