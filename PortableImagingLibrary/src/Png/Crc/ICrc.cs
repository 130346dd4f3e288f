/*
 * Running checksum contract: reset, update with strings or bytes, read CurrentValue.
 */
namespace PortableImagingLibrary.Png.Crc
{
    internal interface ICrc
    {
        uint CurrentValue { get; }

        void Reset();
        void Update(string value);
        void Update(byte[] buffer);
    }
}
