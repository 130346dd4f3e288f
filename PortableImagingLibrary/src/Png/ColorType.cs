namespace PortableImagingLibrary.Png
{
    /// <summary>
    /// PNG color types
    /// see http://www.w3.org/TR/PNG/#6Colour-values
    /// </summary>
    public enum ColorType : byte
    {
        /// <summary>
        /// Each pixel is a grayscale sample.
        /// </summary>
        Greyscale = 0,

        /// <summary>
        /// Each pixel is an R,G,B triple.
        /// </summary>
        Truecolor = 2,

        /// <summary>
        /// Each pixel is a palette index; a PLTE chunk must appear.
        /// </summary>
        IndexedColor = 3,

        /// <summary>
        /// Each pixel is a grayscale sample, followed by an alpha sample.
        /// </summary>
        GreyscaleWithAlpha = 4,

        /// <summary>
        /// Each pixel is an R,G,B triple, followed by an alpha sample.
        /// </summary>
        TruecolorWithAlpha = 6
    }
}
