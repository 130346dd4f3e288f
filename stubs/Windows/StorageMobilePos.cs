// Stand-in for the Windows Runtime storage extension the mobile POS client library calls: a file opened
// as a stream for writing.
using System.Threading.Tasks;

namespace System.IO
{
    public static class WindowsRuntimeStorageExtensions
    {
        public static Task<Stream> OpenStreamForWriteAsync(this global::Windows.Storage.IStorageFile file) =>
            Task.FromResult((Stream)new FileStream(file.Path, FileMode.OpenOrCreate, FileAccess.Write));
    }
}
