using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace PortableImagingLibrary.AsyncSupport
{
    /// <summary>
    /// Writes big-endian values to a stream asynchronously; the stream stays open
    /// </summary>
    internal class BinaryWriterAsync : IDisposable
    {
        private readonly Stream _stream;

        public BinaryWriterAsync(Stream stream)
        {
            _stream = stream;
        }

        public Task WriteBytesAsync(byte[] data)
        {
            return _stream.WriteAsync(data, 0, data.Length);
        }

        public Task WriteIntAsync(int value)
        {
            return WriteUintAsync((uint) value);
        }

        public Task WriteUintAsync(uint value)
        {
            return WriteBytesAsync(new[] {(byte) (value >> 24), (byte) (value >> 16), (byte) (value >> 8), (byte) value});
        }

        /// <summary>
        /// Writes the characters as ASCII bytes, without a length
        /// </summary>
        public Task WriteStringAsync(string value)
        {
            return WriteBytesAsync(Encoding.ASCII.GetBytes(value));
        }

        public void Dispose()
        {
            _stream.Flush();
        }
    }
}
