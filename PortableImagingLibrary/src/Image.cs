using System.IO;
using System.Threading.Tasks;
using PortableImagingLibrary.Png;

namespace PortableImagingLibrary
{
    /// <summary>
    /// A raster image: Width x Height pixels, row by row, each an ARGB value
    /// </summary>
    public class Image
    {
        public int Width { get; private set; }
        public int Height { get; private set; }
        public uint[] Pixels { get; private set; }
        public uint BackgroundColor { get; set; }

        /// <summary>
        /// Makes the image a blank one of the given size
        /// </summary>
        public void Reset(int width, int height)
        {
            Width = width;
            Height = height;
            Pixels = new uint[width * height];
            BackgroundColor = 0;
        }

        public Task LoadPngAsync(Stream source, PngLoadOptions options = null)
        {
            return new PngReader().LoadAsync(this, source, options ?? new PngLoadOptions());
        }

        public Task SavePngAsync(Stream target, PngSaveOptions options)
        {
            return new PngWriter().SaveAsync(this, target, options);
        }
    }
}
