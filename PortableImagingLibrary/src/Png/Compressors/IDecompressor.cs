/*
 * Disposable decompressor contract with chunk input, line reads, and an output buffer.
 */
using System;

namespace PortableImagingLibrary.Png.Compressors
{
    internal interface IDecompressor : IDisposable
    {
        byte[] OutputBuffer { get; }
        int BytesPerLine { get; set; }

        void SetCurrentChunkData(byte[] data);
        bool ReadLine();
    }
}
