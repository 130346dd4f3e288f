// Stand-in for the Windows Runtime namespace Windows.Storage.Streams: buffers are byte arrays,
// DataReader/DataWriter read from and write to the streams of a StreamSocket (or a buffer).
using System;
using System.IO;
using System.Threading.Tasks;

namespace Windows.Storage.Streams
{
    public enum InputStreamOptions { None, Partial }

    public interface IBuffer
    {
        uint Length { get; }
    }

    // A stream that bytes are read from: ReadAsync returns 0 at the end of the stream.
    public interface IInputStream : IDisposable
    {
        Task<int> ReadAsync(byte[] buffer, int offset, int count);
    }

    public interface IOutputStream : IDisposable
    {
        Task WriteAsync(byte[] buffer, int offset, int count);
    }

    internal sealed class ByteBuffer : IBuffer
    {
        internal readonly byte[] Bytes;
        internal ByteBuffer(byte[] bytes) { Bytes = bytes; }
        public uint Length => (uint)Bytes.Length;
    }

    public sealed partial class DataReader : IDisposable
    {
        private readonly IInputStream stream;
        private byte[] data = new byte[0];
        private int position;

        public DataReader(IInputStream inputStream) { stream = inputStream; }

        public static DataReader FromBuffer(IBuffer buffer) => new DataReader(null) { data = ((ByteBuffer)buffer).Bytes };

        public InputStreamOptions InputStreamOptions { get; set; }

        public uint UnconsumedBufferLength => (uint)(data.Length - position);

        // Loads up to count bytes from the stream. Partial: returns as soon as some bytes have come;
        // otherwise waits for all of them. Returns 0 at the end of the stream.
        public async Task<uint> LoadAsync(uint count)
        {
            var chunk = new byte[count];
            int got = 0;
            while (got < count)
            {
                int n = await stream.ReadAsync(chunk, got, (int)count - got).ConfigureAwait(false);
                if (n == 0)
                    break;
                got += n;
                if (InputStreamOptions == InputStreamOptions.Partial)
                    break;
            }
            var rest = new byte[data.Length - position + got];
            Array.Copy(data, position, rest, 0, data.Length - position);
            Array.Copy(chunk, 0, rest, data.Length - position, got);
            data = rest;
            position = 0;
            return (uint)got;
        }

        public void ReadBytes(byte[] value)
        {
            if (value.Length > UnconsumedBufferLength)
                throw new InvalidOperationException("not enough loaded bytes");
            Array.Copy(data, position, value, 0, value.Length);
            position += value.Length;
        }

        public IBuffer DetachBuffer()
        {
            var rest = new byte[UnconsumedBufferLength];
            ReadBytes(rest);
            return new ByteBuffer(rest);
        }

        public void Dispose() => stream?.Dispose();
    }

    public sealed partial class DataWriter : IDisposable
    {
        private readonly IOutputStream stream;
        private readonly MemoryStream pending = new MemoryStream();

        public DataWriter(IOutputStream outputStream) { stream = outputStream; }

        public void WriteBytes(byte[] value)
        {
            lock (pending)
                pending.Write(value, 0, value.Length);
        }

        // Sends what was written since the last store.
        public async Task<uint> StoreAsync()
        {
            IBuffer bytes = DetachBuffer();
            await stream.WriteAsync(((ByteBuffer)bytes).Bytes, 0, (int)bytes.Length).ConfigureAwait(false);
            return bytes.Length;
        }

        public IBuffer DetachBuffer()
        {
            lock (pending)
            {
                var bytes = new ByteBuffer(pending.ToArray());
                pending.SetLength(0);
                return bytes;
            }
        }

        public void Dispose() => stream?.Dispose();
    }
}
