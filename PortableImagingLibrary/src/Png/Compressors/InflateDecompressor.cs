using Ionic.Zlib;
using PortableImagingLibrary.Exceptions;

namespace PortableImagingLibrary.Png.Compressors
{
    /// <summary>
    /// Inflates the zlib stream that the IDAT chunks hold together, one line at a time.
    /// The stream and a line that one chunk leaves unfinished carry on into the next chunk.
    /// </summary>
    internal class InflateDecompressor : IDecompressor
    {
        private readonly ZlibCodec _codec = new ZlibCodec(CompressionMode.Decompress);
        private byte[] _outputBuffer;
        private int _bytesPerLine;
        private int _filled;

        public byte[] OutputBuffer
        {
            get { return _outputBuffer; }
        }

        public int BytesPerLine
        {
            get { return _bytesPerLine; }
            set
            {
                _bytesPerLine = value;
                _outputBuffer = new byte[value];
                _filled = 0;
            }
        }

        public void SetCurrentChunkData(byte[] data)
        {
            _codec.InputBuffer = data;
            _codec.NextIn = 0;
            _codec.AvailableBytesIn = data.Length;
        }

        /// <summary>
        /// Fills OutputBuffer with the next whole line; false when the current chunk's data runs out first
        /// </summary>
        public bool ReadLine()
        {
            _codec.OutputBuffer = _outputBuffer;
            while (_filled < _bytesPerLine)
            {
                _codec.NextOut = _filled;
                _codec.AvailableBytesOut = _bytesPerLine - _filled;
                int result;
                try
                {
                    result = _codec.Inflate(FlushType.None);
                }
                catch (ZlibException e)
                {
                    throw new InvalidImageFormatException("Invalid image data: " + e.Message);
                }
                if (result < 0 && result != ZlibConstants.Z_BUF_ERROR)
                {
                    throw new InvalidImageFormatException("Invalid image data: " + _codec.Message);
                }
                if (_codec.NextOut == _filled)
                {
                    return false;
                }
                _filled = _codec.NextOut;
            }
            _filled = 0;
            return true;
        }

        public void Dispose()
        {
            _codec.EndInflate();
        }
    }
}
