// Stand-in for the Windows Runtime namespaces Windows.Networking and Windows.Networking.Sockets:
// a StreamSocket is a TCP connection made with System.Net.Sockets.
using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using Windows.Storage.Streams;

namespace Windows.Networking
{
    public sealed partial class HostName
    {
        public HostName(string hostName) { RawName = hostName; }

        public string RawName { get; }
    }
}

namespace Windows.Networking.Sockets
{
    public enum SocketProtectionLevel { PlainSocket, BluetoothEncryptionAllowNullAuthentication }

    public sealed partial class StreamSocket : IDisposable
    {
        private TcpClient client;
        private NetworkStream stream;

        public IInputStream InputStream { get; }
        public IOutputStream OutputStream { get; }

        public StreamSocket()
        {
            var streams = new SocketStreams(this);
            InputStream = streams;
            OutputStream = streams;
        }

        // remoteServiceName is the TCP port. Only plain TCP is made, whatever the protection level.
        public async Task ConnectAsync(HostName remoteHostName, string remoteServiceName,
                                       SocketProtectionLevel protectionLevel = SocketProtectionLevel.PlainSocket)
        {
            var tcp = new TcpClient { NoDelay = true };
            client = tcp;
            await tcp.ConnectAsync(remoteHostName.RawName, int.Parse(remoteServiceName)).ConfigureAwait(false);
            stream = tcp.GetStream();
        }

        public void Dispose()
        {
            client?.Close();
        }

        private sealed class SocketStreams : IInputStream, IOutputStream
        {
            private readonly StreamSocket owner;

            internal SocketStreams(StreamSocket owner) { this.owner = owner; }

            private NetworkStream Stream => owner.stream ?? throw new InvalidOperationException("socket not connected");

            public Task<int> ReadAsync(byte[] buffer, int offset, int count) => Stream.ReadAsync(buffer, offset, count);

            // Written at once (a frame into the socket's buffer), so the write has ended when the
            // task is returned and a caller's continuation runs on without giving up its thread.
            public Task WriteAsync(byte[] buffer, int offset, int count)
            {
                try
                {
                    lock (this)
                        Stream.Write(buffer, offset, count);
                    return Task.CompletedTask;
                }
                catch (Exception e)
                {
                    return Task.FromException(e);
                }
            }

            public void Dispose() => owner.Dispose();
        }
    }
}
