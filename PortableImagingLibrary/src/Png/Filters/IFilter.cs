namespace PortableImagingLibrary.Png.Filters
{
    internal interface IFilter
    {
        void ReconstructLine(byte[] sourceLine, byte bytesPerSample);
        void FilterLine(byte[] sourceLine, byte bytesPerSample);
    }
}
