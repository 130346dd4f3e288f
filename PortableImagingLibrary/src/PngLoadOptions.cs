namespace PortableImagingLibrary
{
    /// <summary>
    /// Options for reading a Png file
    /// </summary>
    public class PngLoadOptions
    {
        /// <summary>
        /// Refuse a file whose chunk CRCs do not match their contents
        /// </summary>
        public bool EnableCrcCheck { get; set; }
    }
}
