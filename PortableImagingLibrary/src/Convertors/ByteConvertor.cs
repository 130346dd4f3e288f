namespace PortableImagingLibrary.Convertors
{
    internal static class ByteConvertor
    {
        /// <summary>
        /// The byte at the given index of the value, 0 being the least significant
        /// </summary>
        public static byte GetByte(uint value, int index)
        {
            return (byte) (value >> (index * 8));
        }

        /// <summary>
        /// The value with the byte at the given index (0 being the least significant) replaced
        /// </summary>
        public static int ReplaceByte(this int value, int index, byte newByte)
        {
            var shift = index * 8;
            return (int) (((uint) value & ~(0xFFu << shift)) | ((uint) newByte << shift));
        }

        /// <summary>
        /// The big-endian int held by four bytes from the offset
        /// </summary>
        public static int BytesToInt(this byte[] data, int offset)
        {
            return data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3];
        }
    }
}
