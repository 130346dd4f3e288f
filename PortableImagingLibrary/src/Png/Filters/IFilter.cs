/*
 * Line filter contract taking a line buffer and its bytes per pixel.
 */
namespace PortableImagingLibrary.Png.Filters
{
    internal interface IFilter
    {
        void ReconstructLine(byte[] sourceLine, byte bytesPerPixel);
        void FilterLine(byte[] sourceLine, byte bytesPerPixel);
    }
}
