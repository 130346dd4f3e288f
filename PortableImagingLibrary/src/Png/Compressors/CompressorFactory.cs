/*
 * Maps a PNG compression type to its codec. Deflate is the only type accepted: it yields a
 * DeflateCompressor for writing and an InflateDecompressor for reading. Any other value throws
 * InvalidImageFormatException.
 */
using PortableImagingLibrary.Exceptions;

namespace PortableImagingLibrary.Png.Compressors
{
    internal static class CompressorFactory
    {
        public static ICompressor CreateCompressor(CompressionType compressionType)
        {
            if (compressionType != CompressionType.Deflate)
            {
                throw new InvalidImageFormatException("Unknown compression type");
            }
            return new DeflateCompressor();
        }

        public static IDecompressor CreateDecompressor(CompressionType compressionType)
        {
            if (compressionType != CompressionType.Deflate)
            {
                throw new InvalidImageFormatException("Unknown compression type");
            }
            return new InflateDecompressor();
        }
    }
}
