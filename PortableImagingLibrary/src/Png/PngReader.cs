/*
 * Decodes a PNG stream into an Image by checking the 8-byte signature, then reading chunks one by
 * one until the stream ends. The first chunk must be a valid header, which fixes the image size
 * and selects the decompressor, filter and pixel reader that IDAT chunks are passed through. PLTE,
 * bKGD and tRNS chunks update reader state or the image; all other chunk types are read,
 * optionally CRC-checked, and ignored. Palette state is shared between chunks, so a PLTE chunk
 * must come before any bKGD, tRNS or indexed IDAT chunk that uses it.
 */
using System;
using System.Threading.Tasks;
using System.IO;
using System.Linq;
using PortableImagingLibrary.Png.DataStructures;
using PortableImagingLibrary.Exceptions;
using PortableImagingLibrary.Png.Compressors;
using PortableImagingLibrary.Png.Crc;
using PortableImagingLibrary.Png.Filters;
using PortableImagingLibrary.Convertors;
using PortableImagingLibrary.AsyncSupport;
namespace PortableImagingLibrary.Png
{
    internal class PngReader
    {
        private const int _headerChunkDataSizeInBytes = 13;
        private const string _headerChunkTypeName = "IHDR";
        /// <summary>
        /// Set by LoadAsync and written row by row; ProcessBackgroundChunk also sets its background
        /// color.
        /// </summary>
        private Image _image;
	    private PngHeader _header;
        /// <summary>
        /// Null until a PLTE chunk is read; each later PLTE chunk replaces it in full.
        /// </summary>
        private uint[] _palette;
        private bool _enableCrcCheck;
        /// <summary>
        /// Next row to fill, kept across IDAT chunks so image data split over several chunks
        /// continues where the previous chunk stopped.
        /// </summary>
        private int _currentLine;
        private readonly byte[] _signature = {137, 80, 78, 71, 13, 10, 26, 10};

        public async Task<Image> LoadAsync(Image image, Stream source, PngLoadOptions options)
        {
            _enableCrcCheck = options.EnableCrcCheck;
            using (var br = new BinaryReaderAsync(source))
            {
                var signature = await br.ReadBytesAsync(8).ConfigureAwait(false);
                if (!_signature.SequenceEqual(signature))
                {
                    throw new InvalidImageHeaderException("Invalid PNG signature");
                }
                // One CRC instance is shared by all chunks; ReadNextChunkAsync resets it before
                // each use.
                var crc = CrcFactory.Create();
                var chunk = await ReadNextChunkAsync(br, crc).ConfigureAwait(false);
                ProcessHeaderChunk(chunk);
                _image = image;
                // The image is sized before any IDAT chunk is processed, because ProcessImageChunk
                // writes straight into its Pixels array.
                _image.Reset(_header.Width, _header.Height);
                _currentLine = 0;
                using (var decompressor = CompressorFactory.CreateDecompressor(_header.CompressionType))
                {
                    var elements = _header.ColorType.SamplesPerPixel();
                    // The row length counts one leading filter-type byte. Truecolor at depth 8 and
                    // width 10 gives 1 + 10*8*3/8 = 31. Indexed at depth 1 and width 3 gives 3/8 =
                    // 0.375, rounded up to 1, so the row length is 2.
                    decompressor.BytesPerLine = _header.BitDepth >= 8
                        ? 1 + _header.Width*_header.BitDepth*elements/8
                        : 1 + (int) Math.Ceiling(_header.Width*_header.BitDepth*elements/8d);
                    var filter = FilterFactory.CreateFilter(_header.FilterType);
                    // Chunks are read until the stream ends, so the loop does not stop at an end
                    // chunk, and trailing bytes must still form whole chunks.
                    while (!br.EndOfStream)
                    {
                        chunk = await ReadNextChunkAsync(br, crc).ConfigureAwait(false);
                        if (string.Equals(chunk.TypeName, "IDAT", StringComparison.Ordinal))
                        {
                            ProcessImageChunk(chunk, filter, decompressor);
                        }
                        else if (string.Equals(chunk.TypeName, "PLTE", StringComparison.Ordinal))
                        {
                            ProcessPaletteChunk(chunk);
                        }
                        else if (string.Equals(chunk.TypeName, "bKGD", StringComparison.Ordinal))
                        {
                            ProcessBackgroundChunk(chunk);
                        }
                        else if (string.Equals(chunk.TypeName, "tRNS", StringComparison.Ordinal))
                        {
                            ProcessTransparencyChunk(chunk);
                        }
                    }
                }
            }
            return _image;
        }

        /// <summary>
        /// Reads the length, the 4-character type, the data and the stored CRC, in that order. The
        /// length field is not part of the CRC.
        /// </summary>
        private async Task<PngChunk> ReadNextChunkAsync(BinaryReaderAsync reader, ICrc crc)
        {
            var result = new PngChunk();
            result.DataSize = await reader.ReadIntAsync().ConfigureAwait(false);
            // A negative length would otherwise reach ReadBytesAsync as a byte count.
            if (result.DataSize < 0)
            {
                throw new InvalidImageFormatException("Invalid chunk length");
            }
            result.TypeName = await reader.ReadStringAsync(4).ConfigureAwait(false);
            result.Data = await reader.ReadBytesAsync(result.DataSize).ConfigureAwait(false);
            result.Crc = await reader.ReadUintAsync().ConfigureAwait(false);
            if (_enableCrcCheck)
            {
                crc.Reset();
                crc.Update(result.TypeName);
                crc.Update(result.Data);
                if (result.Crc != crc.CurrentValue)
                {
                    throw new InvalidImageFormatException(string.Format("Invalid chunk ({0}) CRC", result.TypeName));
                }
            }
            return result;
        }

        private void ProcessHeaderChunk(PngChunk chunk)
        {
            // The header must be the first chunk read after the signature, and its data must be
            // exactly 13 bytes.
            if (!string.Equals(chunk.TypeName, _headerChunkTypeName) || chunk.DataSize != _headerChunkDataSizeInBytes)
            {
                throw new InvalidImageHeaderException("Header data was not found or has invalid length.");
            }
            _header = new PngHeader
            {
                Width = chunk.Data.BytesToInt(0),
                Height = chunk.Data.BytesToInt(4),
                BitDepth = chunk.Data[8],
                ColorType = (ColorType) chunk.Data[9],
                CompressionType = (CompressionType) chunk.Data[10],
                FilterType = (FilterType) chunk.Data[11],
                InterlaceType = (InterlaceType) chunk.Data[12]
            };
            // The product is computed as a long so the limit test itself cannot overflow. Keeping
            // Width*Height within int lets ProcessImageChunk index pixels as x + line*Width.
            if (_header.Width <= 0 || _header.Height <= 0 || (long) _header.Width*_header.Height > int.MaxValue)
            {
                throw new InvalidImageHeaderException("Invalid image dimensions.");
            }
            if (_header.BitDepth > 8)
            {
                throw new NotSupportedException("Images with BitDepth more then 8 are not supported at this time.");
            }
            if (_header.ColorType == ColorType.Greyscale || _header.ColorType == ColorType.GreyscaleWithAlpha)
            {
                throw new NotSupportedException("Grayscale images are not supported at this time.");
            }
            if (_header.InterlaceType == InterlaceType.Adam7)
            {
                throw new NotSupportedException("Interlaced images are not supported at this time.");
            }
            // Guards the row-length multiplication in LoadAsync, which is done in int.
            if ((long) _header.Width*_header.BitDepth*_header.ColorType.SamplesPerPixel() > int.MaxValue)
            {
                throw new InvalidImageHeaderException("Invalid image width.");
            }
        }

        /// <summary>
        /// Every palette lookup goes through this method, so a missing palette or an index beyond
        /// its length becomes a format error instead of an array exception.
        /// </summary>
        private uint GetPaletteColor(int index)
        {
            if (_palette == null || index < 0 || index >= _palette.Length)
            {
                throw new InvalidImageFormatException("Palette index out of range");
            }
            return _palette[index];
        }

        private void ProcessPaletteChunk(PngChunk chunk)
        {
            // Each entry uses 3 bytes; leftover bytes past the last full entry are ignored.
            var entryCount = chunk.Data.Length/3;
            _palette = new uint[entryCount];
            for (var i = 0; i < entryCount; i++)
            {
                _palette[i] = chunk.Data.RgbBytesTo8BitColor(i*3);
            }
        }

        private void ProcessBackgroundChunk(PngChunk chunk)
        {
            switch (_header.ColorType)
            {
                case ColorType.Greyscale:
                case ColorType.GreyscaleWithAlpha:
                    throw new NotSupportedException();
                case ColorType.Truecolor:
                case ColorType.TruecolorWithAlpha:
                    if (chunk.Data.Length < 6)
                    {
                        throw new InvalidImageFormatException("Invalid background chunk length");
                    }
                    // The chunk holds three 16-bit samples, so at least 6 bytes are needed. The
                    // flag passed is always true here, because the header rejects depths above 8.
                    _image.BackgroundColor = chunk.Data.Convert16BitArrayTo8BitColor(0,  _header.BitDepth <= 8);
                    break;
                case ColorType.IndexedColor:
                    if (chunk.Data.Length < 1)
                    {
                        throw new InvalidImageFormatException("Invalid background chunk length");
                    }
                    // Looks up the color through the current palette, so PLTE must already have
                    // been read.
                    _image.BackgroundColor = GetPaletteColor(chunk.Data[0]);
                    break;
                default:
                    throw new InvalidImageFormatException("invalid colorType");
            }
        }

        private void ProcessTransparencyChunk(PngChunk chunk)
        {
            switch (_header.ColorType)
            {
                case ColorType.Truecolor:
                    throw new NotImplementedException();
                case ColorType.IndexedColor:
                    // A tRNS chunk with no palette loaded, or with more entries than the palette
                    // has, is rejected.
                    if (_palette == null || chunk.Data.Length > _palette.Length)
                    {
                        throw new InvalidImageFormatException("Transparency chunk has more entries than the palette.");
                    }
                    for (var i = 0; i < chunk.Data.Length; i++)
                    {
                        // Writes each tRNS byte into byte 3 of the matching palette entry; entries
                        // beyond the chunk's length keep their value. Pixels decoded from earlier
                        // IDAT chunks already hold their colors, so they are not affected.
                        _palette[i] = (uint)((int)_palette[i]).ReplaceByte(3, chunk.Data[i]);
                    }
                    break;
                case ColorType.Greyscale:
                    throw new NotSupportedException();
                default:
                    throw new InvalidImageFormatException(
                        "Transparency chunk should be present only for truecolor, greyscale or indexed images.");
            }
        }

        private void ProcessImageChunk(PngChunk chunk, IFilter filter, IDecompressor decompressor)
        {
            // The chunk's data is handed to the decompressor, and ReadLine is then called until it
            // returns false, producing one row per call.
            decompressor.SetCurrentChunkData(chunk.Data);
            var readerFunction = GetPixelReader();
            var line = _currentLine;
            var pixels = _image.Pixels;
            while (decompressor.ReadLine())
            {
                // Rows beyond the declared height would write past the end of the pixel array.
                if (line >= _header.Height)
                {
                    throw new InvalidImageFormatException("Image data exceeds the declared height.");
                }
                // Undoes the row's filtering in place before any pixels are read from the buffer.
                // The sample count passed matches bytes per pixel at depth 8.
                filter.ReconstructLine(decompressor.OutputBuffer, (byte)_header.ColorType.SamplesPerPixel());
                for (var x = 0; x < _header.Width; x++)
                {
                    pixels[x + line * _header.Width] = readerFunction(x, decompressor.OutputBuffer);
                }
                line++;
            }
            _currentLine = line;
        }

        /// <summary>
        /// Selects the per-pixel decoder from the color type. Greyscale was already rejected by the
        /// header check.
        /// </summary>
        private Func<int, byte[], uint> GetPixelReader()
        {
            switch (_header.ColorType)
            {
                case ColorType.Truecolor:
                    return PixelReaderRgb;
                case ColorType.TruecolorWithAlpha:
                    return PixelReaderArgb;
                case ColorType.IndexedColor:
                    return PixelReaderIndexed;
                default:
                    throw new NotSupportedException();
            }
        }

        private uint PixelReaderArgb(int x, byte[] lineBuffer)
        {
            // Reorders the RGBA bytes in the buffer into an ARGB word: R=0x10, G=0x20, B=0x30,
            // A=0x40 gives 0x40102030.
            var i = 1 + x * 4; //1 initial byte for filter type
            return (uint)lineBuffer[i + 3] << 24 | (uint)lineBuffer[i] << 16 | (uint)lineBuffer[i + 1] << 8 | lineBuffer[i + 2];
        }

        private uint PixelReaderRgb(int x, byte[] lineBuffer)
        {
            var i = 1 + x * 3;
            // Truecolor has no alpha sample, so alpha is forced to 0xFF.
            return 0xFF000000u | ((uint)lineBuffer[i] << 16 | (uint)lineBuffer[i+1] << 8 | lineBuffer[i+2]);
        }

        private uint PixelReaderIndexed(int x, byte[] lineBuffer)
        {
            if (_header.BitDepth == 8)
            {
                // At depth 8 each byte is one palette index; +1 skips the filter byte.
                return GetPaletteColor(lineBuffer[x + 1]); 
            }
            // The first 8 bits are the filter byte. Sub-byte indices are packed from the most
            // significant bit down.
            var firstBit = 8 + x*_header.BitDepth;
            var firstByte = firstBit/8;
            var offset = firstBit%8;
            var value = lineBuffer[firstByte];
            // The shifts isolate BitDepth bits. At depth 2 with x=5: firstBit=18, firstByte=2,
            // offset=2, so the byte is shifted right by 4, left by 6, then right by 6. This leaves
            // bits 5..4 of lineBuffer[2], the second index in that byte.
            value = (byte)(value >> (8 - (offset + _header.BitDepth)));
            value = (byte)(value << (8 - _header.BitDepth));
            value = (byte)(value >> (8 - _header.BitDepth));
            return GetPaletteColor(value);
        }
    }
}
