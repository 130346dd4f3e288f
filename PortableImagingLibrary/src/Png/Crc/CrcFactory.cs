/*
 * Hands out a new Crc32 instance behind the ICrc interface on every call.
 */
namespace PortableImagingLibrary.Png.Crc
{
    internal static class CrcFactory
    {
        public static ICrc Create()
        {
            return new Crc32();
        }
    }
}
