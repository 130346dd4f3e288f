namespace PortableImagingLibrary.Png
{
    /// <summary>
    /// PNG compression types
    /// see http://www.w3.org/TR/PNG/#10Compression
    /// </summary>
    internal enum CompressionType : byte
    {
        /// <summary>
        /// Deflate/inflate compression with a sliding window of at most 32768 bytes
        /// </summary>
        Deflate = 0
    }
}
