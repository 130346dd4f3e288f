using System;
using System.IO;
using System.Threading.Tasks;
using PortableImagingLibrary;

// Reads the PNG file named on the command line and prints its size.
static class Program
{
    static async Task Main(string[] args)
    {
        var image = new Image();
        using (var file = File.OpenRead(args[0]))
        {
            await image.LoadPngAsync(file);
        }
        Console.WriteLine($"{image.Width} x {image.Height}");
    }
}
