/*
 * Holds the image size, bit depth and the colour, compression, filter and interlace methods as
 * plain settable properties, with no validation of their own.
 */
namespace PortableImagingLibrary.Png.DataStructures
{
    /// <summary>
    /// Contents of the IHDR chunk
    /// </summary>
    internal class PngHeader
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public byte BitDepth { get; set; }
        public ColorType ColorType { get; set; }
        public CompressionType CompressionType { get; set; }
        public FilterType FilterType { get; set; }
        public InterlaceType InterlaceType { get; set; }
    }
}
