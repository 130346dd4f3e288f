using PortableImagingLibrary.Exceptions;
using PortableImagingLibrary.Png;

namespace PortableImagingLibrary.Convertors
{
    internal static class ColorConvertor
    {
        /// <summary>
        /// The number of samples that make one pixel of the color type
        /// </summary>
        public static int SamplesPerPixel(this ColorType colorType)
        {
            switch (colorType)
            {
                case ColorType.Greyscale:
                case ColorType.IndexedColor:
                    return 1;
                case ColorType.GreyscaleWithAlpha:
                    return 2;
                case ColorType.Truecolor:
                    return 3;
                case ColorType.TruecolorWithAlpha:
                    return 4;
                default:
                    throw new InvalidImageFormatException("invalid colorType");
            }
        }

        /// <summary>
        /// The opaque ARGB color of the R, G, B bytes from the offset
        /// </summary>
        public static uint RgbBytesTo8BitColor(this byte[] data, int offset)
        {
            return 0xFF000000u | (uint) data[offset] << 16 | (uint) data[offset + 1] << 8 | data[offset + 2];
        }

        /// <summary>
        /// The opaque ARGB color of three big-endian 16-bit samples (R, G, B) from the offset;
        /// samples of images up to 8 bits deep hold their value in the low byte, deeper ones are cut to the high byte
        /// </summary>
        public static uint Convert16BitArrayTo8BitColor(this byte[] data, int offset, bool lowByteSamples)
        {
            var i = lowByteSamples ? offset + 1 : offset;
            return 0xFF000000u | (uint) data[i] << 16 | (uint) data[i + 2] << 8 | data[i + 4];
        }

        /// <summary>
        /// The R, G, B of the ARGB color as three big-endian 16-bit samples of an 8-bit deep image
        /// </summary>
        public static byte[] Convert8BitColorTo16BitArray(uint color)
        {
            return new byte[] {0, ByteConvertor.GetByte(color, 2), 0, ByteConvertor.GetByte(color, 1), 0, ByteConvertor.GetByte(color, 0)};
        }
    }
}
