using System.Text;

namespace PortableImagingLibrary.Png.Crc
{
    /// <summary>
    /// The CRC-32 of Png chunks (polynomial 0xEDB88320, reflected, starting at 0xFFFFFFFF, inverted at the end)
    /// </summary>
    internal class Crc32 : ICrc
    {
        private static readonly uint[] _table = CreateTable();
        private uint _crc = 0xFFFFFFFFu;

        public uint CurrentValue
        {
            get { return _crc ^ 0xFFFFFFFFu; }
        }

        public void Reset()
        {
            _crc = 0xFFFFFFFFu;
        }

        public void Update(string value)
        {
            Update(Encoding.ASCII.GetBytes(value));
        }

        public void Update(byte[] buffer)
        {
            foreach (var b in buffer)
            {
                _crc = _table[(_crc ^ b) & 0xFF] ^ (_crc >> 8);
            }
        }

        private static uint[] CreateTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                var c = n;
                for (var k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                }
                table[n] = c;
            }
            return table;
        }
    }
}
