namespace PortableImagingLibrary.Png
{
    /// <summary>
    /// PNG filter types
    /// see http://www.w3.org/TR/PNG/#9Filters
    /// </summary>
    internal enum FilterType : byte
    {
        /// <summary>
        /// Adaptive filtering with five basic filter types.
        /// </summary>
        AdaptiveFiltering = 0
    }
}
