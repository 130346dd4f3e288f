/*
 * Line compressor contract: add lines, then collect compressed chunk data.
 */
using System;

namespace PortableImagingLibrary.Png.Compressors
{
    internal interface ICompressor : IDisposable
    {
        void AddLine(byte[] source);
        byte[] GetChunkData();
    }
}
