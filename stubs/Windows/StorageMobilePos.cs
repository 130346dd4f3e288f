// Stand-in for the Windows Runtime storage members the mobile POS client library calls: the local cache
// folder (a folder "LocalCache" inside the local folder), sub-folders, files read and written as lines,
// and a file opened as a stream for writing.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Windows.Storage
{
    public sealed partial class ApplicationData
    {
        public StorageFolder LocalCacheFolder
        {
            get
            {
                string path = System.IO.Path.Combine(LocalFolder.Path, "LocalCache");
                Directory.CreateDirectory(path);
                return new StorageFolder(path);
            }
        }
    }

    public sealed partial class StorageFolder
    {
        public Task<StorageFolder> CreateFolderAsync(string name, CreationCollisionOption option)
        {
            string path = System.IO.Path.Combine(Path, name);
            if (Directory.Exists(path) && option == CreationCollisionOption.FailIfExists)
                return Task.FromException<StorageFolder>(new IOException("folder exists: " + path));
            if (Directory.Exists(path) && option == CreationCollisionOption.ReplaceExisting)
                Directory.Delete(path, true);
            Directory.CreateDirectory(path);
            return Task.FromResult(new StorageFolder(path));
        }
    }

    public static partial class FileIO
    {
        public static Task WriteLinesAsync(IStorageFile file, IEnumerable<string> lines) => Task.Run(() => File.WriteAllLines(file.Path, lines));

        public static Task<IList<string>> ReadLinesAsync(IStorageFile file) => Task.Run(() => (IList<string>)File.ReadAllLines(file.Path).ToList());
    }
}

namespace System.IO
{
    public static class WindowsRuntimeStorageExtensions
    {
        public static Task<Stream> OpenStreamForWriteAsync(this global::Windows.Storage.IStorageFile file) =>
            Task.FromResult((Stream)new FileStream(file.Path, FileMode.OpenOrCreate, FileAccess.Write));
    }
}
