/*
 * Tests the library's PNG loader and saver against files made by a Python generator and against a
 * strict Python decoder. Load wraps the bytes in a MemoryStream and loads them into a new Image;
 * pixels are compared as packed 0xAARRGGBB values. The save test writes an image with SavePngAsync
 * and checks the result with StrictDecode, which runs python3. It then loads the image back with
 * CRC checking on. The error tests flip single bytes found with IndexOf and check which of the
 * library's exceptions is raised.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using PortableImagingLibrary;
using PortableImagingLibrary.Exceptions;
using PortableImagingLibrary.Png;
using Xunit;

namespace Enterprise.Tests
{
    // PngData/*.png are made by PngData/make_test_pngs.py (Python's zlib and struct);
    // PngData/strict_decode.py checks a saved file with Python's zlib.
    public class PngTests
    {
        /// <summary>
        /// Resolved next to the test assembly, where the PngData folder sits at run time.
        /// </summary>
        static readonly string DataDir =
            Path.Combine(Path.GetDirectoryName(new Uri(typeof(PngTests).Assembly.CodeBase).LocalPath), "PngData");

        static byte[] Data(string name) => File.ReadAllBytes(Path.Combine(DataDir, name));

        static async Task<Image> Load(byte[] png, PngLoadOptions options = null)
        {
            var image = new Image();
            // The stream is disposed only after the load has completed.
            using (var stream = new MemoryStream(png))
            {
                await image.LoadPngAsync(stream, options);
            }
            return image;
        }

        [Fact]
        public async Task LoadsAPngMadeByAnotherProgramWithEveryFilterAndSplitImageData()
        {
            var image = await Load(Data("truecolor.png"));

            Assert.Equal(5, image.Width);
            Assert.Equal(5, image.Height);
            for (int y = 0; y < 5; y++)
                for (int x = 0; x < 5; x++)
                {
                    // Same formula as the generator, wrapped to a byte. At x = 4, y = 4: r = (200
                    // + 28) & 255 = 228, g = (240 + 12) & 255 = 252, b = (320 + 9) & 255 = 73.
                    uint r = (uint)(x * 50 + y * 7) & 255, g = (uint)(y * 60 + x * 3) & 255, b = (uint)(x * y * 20 + 9) & 255;
                    Assert.Equal(0xFF000000u | r << 16 | g << 8 | b, image.Pixels[y * 5 + x]);
                }
            // The file's background colour comes back fully opaque.
            Assert.Equal(0xFF123456u, image.BackgroundColor);
        }

        [Fact]
        public async Task LoadsOneBitPaletteLinesThatEndInsideAByte()
        {
            // At one bit per pixel, a 9-pixel row needs 9 bits, so each row fills one byte and one
            // bit of the next, and the rest of that byte is padding.
            var image = await Load(Data("indexed.png"));

            Assert.Equal(9, image.Width);
            Assert.Equal(3, image.Height);
            for (int y = 0; y < 3; y++)
                for (int x = 0; x < 9; x++)
                    Assert.Equal((x + y) % 3 == 0 ? 0xFF0000FFu : 0x80FF0000u, image.Pixels[y * 9 + x]);
        }

        [Theory]
        [InlineData(ColorType.TruecolorWithAlpha)]
        [InlineData(ColorType.Truecolor)]
        public async Task ASavedPngPassesAStrictDecoderAndLoadsAgain(ColorType colorType)
        {
            var image = new Image();
            // 7 by 4 gives 28 pixels, so i runs to 27. Alpha falls from 255 to 255 - 243 = 12 and
            // green from 200 to 65, and neither goes below zero.
            image.Reset(7, 4);
            for (int i = 0; i < image.Pixels.Length; i++)
                image.Pixels[i] = (uint)(255 - i * 9) << 24 | (uint)(i * 37 & 255) << 16 | (uint)(200 - i * 5) << 8 | (uint)(i * i & 255);
            image.Pixels[0] |= 0x80; // a filtered byte of 0x80 is the widest difference the filter chooser sums
            image.BackgroundColor = 0xFF102030;
            byte[] png;
            using (var stream = new MemoryStream())
            {
                await image.SavePngAsync(stream, new PngSaveOptions { BitDepth = 8, ColorType = colorType });
                png = stream.ToArray();
            }

            var alpha = colorType == ColorType.TruecolorWithAlpha;
            var expected = new StringBuilder();
            // The decoder prints each pixel as six hex digits of RGB, plus two of alpha only for
            // the alpha colour type.
            foreach (var p in image.Pixels)
                expected.Append((p & 0xFFFFFF).ToString("x6")).Append(alpha ? (p >> 24).ToString("x2") : "");
            Assert.Equal($"7 4 {(int)colorType} {expected}", StrictDecode(png));

            // CRC checking is on, so the saved chunk CRCs are verified too.
            var loaded = await Load(png, new PngLoadOptions { EnableCrcCheck = true });
            Assert.Equal(7, loaded.Width);
            Assert.Equal(4, loaded.Height);
            // Truecolor stores no alpha, so the loaded pixels come back opaque whatever alpha the
            // source had.
            Assert.Equal(image.Pixels.Select(p => alpha ? p : p | 0xFF000000u), loaded.Pixels);
            Assert.Equal(0xFF102030u, loaded.BackgroundColor);
        }

        [Fact]
        public async Task ADamagedChunkIsRefusedOnlyWhenTheCrcCheckIsOn()
        {
            var png = Data("truecolor.png");
            // IndexOf gives the offset of the type; adding 4 skips the type and 13 skips the
            // header data, which is 13 bytes in every PNG, which lands on the first CRC byte.
            png[IndexOf(png, "IHDR") + 4 + 13] ^= 0x01; // the header chunk's CRC

            // Without the CRC check the damage goes unnoticed and the header still reads 5 pixels
            // wide.
            Assert.Equal(5, (await Load(png)).Width);
            var error = await Assert.ThrowsAsync<InvalidImageFormatException>(
                () => Load(png, new PngLoadOptions { EnableCrcCheck = true }));
            Assert.Contains("IHDR", error.Message);
        }

        [Fact]
        public async Task DataThatIsNotAPngOrWhoseImageDataIsBrokenRaisesTheLibrarysExceptions()
        {
            // Bytes without the PNG signature fail at the header stage.
            await Assert.ThrowsAsync<InvalidImageHeaderException>(() => Load(Encoding.ASCII.GetBytes("GIF89a, not a PNG at all")));

            var png = Data("truecolor.png");
            png[IndexOf(png, "IDAT") + 4] ^= 0xFF; // the zlib stream's first byte
            // ThrowsAsync wants this exact type, so a broken zlib stream must surface as a format
            // error and not as a decompression exception.
            await Assert.ThrowsAsync<InvalidImageFormatException>(() => Load(png));
        }

        /// <summary>
        /// Scans from the start and returns the first offset where four bytes equal the ASCII of
        /// the chunk type; the callers search only for IHDR and IDAT, which every PNG holds.
        /// </summary>
        static int IndexOf(byte[] data, string chunkType)
        {
            var type = Encoding.ASCII.GetBytes(chunkType);
            for (int i = 0; ; i++)
                if (data.Skip(i).Take(4).SequenceEqual(type)) return i;
        }

        // Runs strict_decode.py on the file: its output, or the test fails with its error.
        static string StrictDecode(byte[] png)
        {
            // A GUID name, so parallel runs do not share a file.
            var file = Path.Combine(Path.GetTempPath(), "png-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(file, png);
            try
            {
                // Both paths are quoted, so paths containing spaces reach python3 as single
                // arguments.
                var info = new ProcessStartInfo("python3", $"\"{Path.Combine(DataDir, "strict_decode.py")}\" \"{file}\"")
                {
                    UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
                };
                using (var python = Process.Start(info))
                {
                    // Both streams are read asynchronously before WaitForExit, so a full pipe
                    // cannot block python3 while the test is waiting for it.
                    var error = python.StandardError.ReadToEndAsync();
                    var output = python.StandardOutput.ReadToEndAsync();
                    Assert.True(python.WaitForExit(60000), "python3 did not finish");
                    // A non-zero exit fails the test with python's stderr as the message.
                    Assert.True(python.ExitCode == 0, error.Result);
                    return output.Result.Trim();
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
