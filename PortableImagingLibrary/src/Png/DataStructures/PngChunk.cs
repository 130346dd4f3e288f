namespace PortableImagingLibrary.Png.DataStructures
{
    /// <summary>
    /// One chunk of a Png file: length, type, data and the CRC stored with it
    /// </summary>
    internal class PngChunk
    {
        public int DataSize { get; set; }
        public string TypeName { get; set; }
        public byte[] Data { get; set; }
        public uint Crc { get; set; }
    }
}
