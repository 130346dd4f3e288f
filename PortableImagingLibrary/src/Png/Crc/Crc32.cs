using System.Text;

namespace PortableImagingLibrary.Png.Crc
{
    /// <summary>
    /// The CRC-32 of Png chunks (the CRC-32 of zlib and zip), computed by DotNetZip's CRC32
    /// </summary>
    internal class Crc32 : ICrc
    {
        private readonly Ionic.Crc.CRC32 _crc = new Ionic.Crc.CRC32();

        public uint CurrentValue
        {
            get { return (uint) _crc.Crc32Result; }
        }

        public void Reset()
        {
            _crc.Reset();
        }

        public void Update(string value)
        {
            Update(Encoding.ASCII.GetBytes(value));
        }

        public void Update(byte[] buffer)
        {
            _crc.SlurpBlock(buffer, 0, buffer.Length);
        }
    }
}
