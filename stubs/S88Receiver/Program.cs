// Stand-in for the command station program that CameraS88 works for: it serves the IpcRemoteObject
// that CameraS88's IpcClient calls and prints each report it gets, until it is killed.
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using CameraS88;

namespace S88Receiver
{
    static class Program
    {
        static void Main()
        {
            IpcServerChannel channel = new IpcServerChannel("CameraS88");
            ChannelServices.RegisterChannel(channel, false);

            IpcRemoteObject remoteObject = new IpcRemoteObject();
            remoteObject.OnTrance += delegate (IpcRemoteObject.RemoteObjectEventArg e)
            {
                Console.WriteLine("S88 address " + e.Address + " status " + e.Status);
            };
            RemotingServices.Marshal(remoteObject, "IpcRemoteObject", typeof(IpcRemoteObject));

            Thread.Sleep(Timeout.Infinite);
        }
    }
}
