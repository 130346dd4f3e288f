/*
 * Reads big-endian fields from a stream asynchronously. On a stream that cannot seek, EndOfStream
 * has to read one byte to find out whether data remains, and it keeps that byte in _nextByte.
 * ReadBytesAsync hands out that byte first, so checking for the end consumes nothing. Typed reads
 * go through ReadBytesAsync, which throws on a short stream instead of returning fewer bytes.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using PortableImagingLibrary.Convertors;
using PortableImagingLibrary.Exceptions;

namespace PortableImagingLibrary.AsyncSupport
{
    /// <summary>
    /// Reads big-endian values from a stream asynchronously; the stream stays open
    /// </summary>
    internal class BinaryReaderAsync : IDisposable
    {
        private readonly Stream _stream;
        private int _nextByte = -1; // read ahead by EndOfStream on a stream that cannot seek

        public BinaryReaderAsync(Stream stream)
        {
            _stream = stream;
        }

        public bool EndOfStream
        {
            get
            {
                if (_stream.CanSeek)
                {
                    return _nextByte < 0 && _stream.Position >= _stream.Length;
                }
                if (_nextByte < 0)
                {
                    // ReadByte returns -1 at the end, so _nextByte stays empty and the next call
                    // tries again.
                    _nextByte = _stream.ReadByte();
                }
                return _nextByte < 0;
            }
        }

        public async Task<byte[]> ReadBytesAsync(int count)
        {
            var result = new byte[count];
            var offset = 0;
            // A zero count leaves the held byte for a later read.
            if (count > 0 && _nextByte >= 0)
            {
                result[offset++] = (byte) _nextByte;
                _nextByte = -1;
            }
            while (offset < count)
            {
                var read = await _stream.ReadAsync(result, offset, count - offset).ConfigureAwait(false);
                // ReadAsync returns 0 only at the end of the stream.
                if (read == 0)
                {
                    throw new InvalidImageFormatException("Unexpected end of the image data");
                }
                offset += read;
            }
            return result;
        }

        public async Task<int> ReadIntAsync()
        {
            // For example, the bytes 00 00 01 02 give 258.
            return (await ReadBytesAsync(4).ConfigureAwait(false)).BytesToInt(0);
        }

        public async Task<uint> ReadUintAsync()
        {
            // The cast keeps the bits, so FF FF FF FF gives uint.MaxValue rather than -1.
            return (uint) await ReadIntAsync().ConfigureAwait(false);
        }

        public async Task<string> ReadStringAsync(int length)
        {
            return Encoding.ASCII.GetString(await ReadBytesAsync(length).ConfigureAwait(false));
        }

        public void Dispose()
        {
        }
    }
}
