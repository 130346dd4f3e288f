using System;
using System.IO;

using Ionic.Zlib;

namespace PortableImagingLibrary.Png.Compressors {
    internal class DeflateCompressor : ICompressor, IDisposable {

  

        private bool _disposed;
        private readonly MemoryStream _memoryStream;
        private readonly ZlibStream _zlibStream;
        


        /// <summary>
        /// Creates an instance of <see cref="DeflateCompressor"/>
        /// <para>Allows the compression of fixed length blocks of data to be added</para>
        /// </summary>
        public DeflateCompressor() {
            _memoryStream = new MemoryStream();
            // Sync flushing makes each write emit its compressed bytes into the memory stream.
            _zlibStream = new ZlibStream(_memoryStream, CompressionMode.Compress, CompressionLevel.BestCompression) 
            { FlushMode = FlushType.Sync };

        }

        ~DeflateCompressor() {
            Dispose(false);
        }

        /// <summary>
        /// Adds a block of data to the compressor
        /// </summary>
        /// <param name="source">Block of data to compress</param>
        public void AddLine(byte[] source) {
            if (_disposed)
                throw new ObjectDisposedException("DeflateCompressor");

            // A null source throws on reading its length.
            _zlibStream.Write(source, 0, source.Length);
        }

        /// <summary>
        /// Retrieves the complete chunk (block) of compressed data
        /// <para>Finishes the zlib stream (final block and Adler-32): no line can be added after it</para>
        /// </summary>
        public byte[] GetChunkData() {
            if (_disposed)
                throw new ObjectDisposedException("DeflateCompressor");

            _zlibStream.Close();
            return _memoryStream.ToArray();
        }


        #region IDisposable Implementation

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing) {
            if (_disposed && !disposing)
                return;

            // Closing the zlib stream writes its remaining output into the memory stream, so it
            // must be disposed first.
            _zlibStream.Dispose();
            _memoryStream.Dispose();
            _disposed = true;
        }
        #endregion
    }
}
