namespace PortableImagingLibrary.Png
{
    /// <summary>
    /// PNG interlace types
    /// </summary>
    internal enum InterlaceType : byte
    {
        /// <summary>
        /// No interlace
        /// </summary>
        Standard = 0,

        /// <summary>
        /// Adam7 interlace
        /// </summary>
        Adam7 = 1
    }
}
