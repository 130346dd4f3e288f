using PortableImagingLibrary.Png;
namespace PortableImagingLibrary
{
    /// <summary>
    /// Options for writing a Png file
    /// </summary>
    public class PngSaveOptions
    {
        public byte BitDepth { get; set; }
        public ColorType ColorType { get; set; }
    }
}
