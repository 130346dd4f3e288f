/*
 * Encodes an Image into a PNG stream by writing the signature and then the IHDR, bKGD, IDAT and
 * IEND chunks in that order. SaveAsync builds the header from the image size and the save options,
 * and each Build method turns it into chunk data. WriteChunkAsync frames every chunk and computes
 * its checksum with one shared CRC object. All pixel rows are filtered, compressed and written as
 * a single IDAT chunk.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using PortableImagingLibrary.AsyncSupport;
using PortableImagingLibrary.Convertors;
using PortableImagingLibrary.Exceptions;
using PortableImagingLibrary.Png.Compressors;
using PortableImagingLibrary.Png.Crc;
using PortableImagingLibrary.Png.DataStructures;
using PortableImagingLibrary.Png.Filters;

namespace PortableImagingLibrary.Png
{
    internal class PngWriter
    {
        /// <summary>
        /// The fixed eight-byte PNG signature that must come before any chunk.
        /// </summary>
        private readonly byte[] _signature = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
        /// <summary>
        /// Four bytes of width, four bytes of height, then five one-byte fields.
        /// </summary>
        private const int _headerChunkDataSizeInBytes = 13;
        private const string _headerChunkTypeName = "IHDR";

        public async Task SaveAsync(Image image, Stream target, PngSaveOptions options)
        {
            using (var writer = new BinaryWriterAsync(target))
            {
                await writer.WriteBytesAsync(_signature).ConfigureAwait(false);

                var header = new PngHeader
                {
                    Width = image.Width,
                    Height = image.Height,
                    BitDepth = options.BitDepth,
                    ColorType = options.ColorType,
                    CompressionType = CompressionType.Deflate,
                    FilterType = FilterType.AdaptiveFiltering,
                    InterlaceType = InterlaceType.Standard
                };

                // A single CRC object serves every chunk, so WriteChunkAsync must reset it before
                // each use.
                var crc = CrcFactory.Create();

                var headerData = BuildHeaderChunkData(header);
                await WriteChunkAsync(_headerChunkTypeName, headerData, writer, crc).ConfigureAwait(false);

                // Greyscale and indexed color types throw here, so only truecolor types get past
                // this point.
                var backgroundColorData = BuildBackgroundColorData(image, header);
                await WriteChunkAsync("bKGD", backgroundColorData, writer, crc).ConfigureAwait(false);

                // The compressor is disposed only after its output has been written as IDAT.
                using (var compressor = CompressorFactory.CreateCompressor(CompressionType.Deflate))
                {
                    var filter = FilterFactory.CreateFilter(header.FilterType);
                    var imageData = BuildImageDataChunk(image, header, filter, compressor);
                    await WriteChunkAsync("IDAT", imageData, writer, crc).ConfigureAwait(false);
                }


                // IEND has no data, so null gives a zero length and a CRC over the type name
                // alone.
                await WriteChunkAsync("IEND", null, writer, crc).ConfigureAwait(false);
            }
        }

        private async Task WriteChunkAsync(string chunkTypeName, byte[] data, BinaryWriterAsync writer, ICrc crc)
        {
            // The type name fills the fixed four-byte type field, so any other length would
            // misalign the chunk.
            if (chunkTypeName.Length != 4)
            {
                throw new InvalidImageHeaderException(string.Format("Invalid chunk type name: {0}", chunkTypeName));
            }

            int dataLength = data != null ? data.Length : 0;

            // Chunk layout: data length, type, data, CRC; the length counts the data bytes only.
            await writer.WriteIntAsync(dataLength);
            await writer.WriteStringAsync(chunkTypeName);

            if (data != null)
            {
                await writer.WriteBytesAsync(data);
            }

            // The CRC covers the type and the data but not the length field.
            crc.Reset();
            crc.Update(chunkTypeName);
            if (data != null)
            {
                crc.Update(data);
            }
            await writer.WriteUintAsync(crc.CurrentValue);
        }

        private byte[] BuildHeaderChunkData(PngHeader header)
        {
            var data = new byte[_headerChunkDataSizeInBytes];

            var widthBytes = BitConverter.GetBytes(header.Width);
            // On a little-endian host this gives PNG's big-endian order, e.g. width 300 becomes 00
            // 00 01 2C.
            Array.Reverse(widthBytes);
            Array.Copy(widthBytes, 0, data, 0, widthBytes.Length);

            var heightBytes = BitConverter.GetBytes(header.Height);
            Array.Reverse(heightBytes);
            // widthBytes.Length is also 4, so the height fills bytes 4 to 7.
            Array.Copy(heightBytes, 0, data, 4, widthBytes.Length);

            data[8] = header.BitDepth;
            data[9] = (byte)header.ColorType;
            data[10] = (byte)header.CompressionType;
            data[11] = (byte)header.FilterType;
            data[12] = (byte)header.InterlaceType;

            return data;
        }

        private byte[] BuildImageDataChunk(Image image, PngHeader header, IFilter filter, ICompressor compressor)
        {
            var samplesPerPixel = header.ColorType.SamplesPerPixel();
            // Byte 0 is reserved for the filter type; e.g. with 3 samples and width 10 the line is
            // 31 bytes, reused for every row.
            var line = new byte[samplesPerPixel * header.Width + 1];
            var argbArray = image.Pixels;
            for (int i = 0; i < header.Height; i++)
            {
                for (int j = 0; j < header.Width; j++)
                {
                    // Pixels are stored row by row, so row i, column j is at i * Width + j.
                    var argbColor = argbArray[i * header.Width + j];
                    int lineIndex = 1 + j * samplesPerPixel;
                    // Bytes 2, 1 and 0 go first and byte 3 goes last, matching PNG's R,G,B,A
                    // sample order.
                    if (samplesPerPixel == 4)
                    {
                        line[lineIndex + 3] = ByteConvertor.GetByte(argbColor, 3);
                    }
                    line[lineIndex] = ByteConvertor.GetByte(argbColor, 2);
                    line[lineIndex + 1] = ByteConvertor.GetByte(argbColor, 1);
                    line[lineIndex + 2] = ByteConvertor.GetByte(argbColor, 0);
                }

                // Rows reach the compressor in top-to-bottom order, each already filtered.
                filter.FilterLine(line, (byte)samplesPerPixel);
                compressor.AddLine(line);
            }

            return compressor.GetChunkData();
        }

        /// <summary>
        /// For truecolor types, PNG's bKGD chunk holds red, green and blue as 16-bit values.
        /// </summary>
        private byte[] BuildBackgroundColorData(Image image, PngHeader header)
        {
            switch (header.ColorType)
            {
                case ColorType.Greyscale:
                case ColorType.GreyscaleWithAlpha:
                    throw new NotSupportedException();

                case ColorType.Truecolor:
                case ColorType.TruecolorWithAlpha:
                    return ColorConvertor.Convert8BitColorTo16BitArray(image.BackgroundColor);

                case ColorType.IndexedColor:
                    throw new NotSupportedException();

                default:
                    // Reached by byte values that match no ColorType member.
                    throw new InvalidImageFormatException("invalid colorType");
            }
        }
    }
}
