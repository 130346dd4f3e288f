using PortableImagingLibrary.Png;
namespace PortableImagingLibrary
{
    /// <summary>
    /// Providing specific for Png file format information
    /// </summary>
    public class PngSaveOptions
    {
        public byte BitDepth { get; set; }
        public ColorType ColorType { get; set; }
    }
}
