// Stand-in for the Windows Runtime namespace Windows.Storage: the app's local folder is a folder of
// this machine (the WINRT_LOCAL_FOLDER environment variable, by default ~/.local/share/winrt/LocalState;
// the local cache folder likewise: WINRT_LOCAL_CACHE_FOLDER, by default ~/.local/share/winrt/LocalCache),
// its files are plain files there, and LocalSettings is held in memory for the life of the process.
// Classes are partial so that other parts can add the members they call in files of their own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Windows.Storage.Streams;

namespace Windows.Storage
{
    public enum CreationCollisionOption { ReplaceExisting, OpenIfExists }

    public enum ApplicationDataCreateDisposition { Always }

    public sealed partial class ApplicationData
    {
        public static ApplicationData Current { get; } = new ApplicationData();

        public ApplicationDataContainer LocalSettings { get; } = new ApplicationDataContainer();

        // Read on each use, so that a program (or a test) may point it elsewhere before it looks.
        public StorageFolder LocalFolder => Folder("WINRT_LOCAL_FOLDER", "LocalState");

        public StorageFolder LocalCacheFolder => Folder("WINRT_LOCAL_CACHE_FOLDER", "LocalCache");

        private static StorageFolder Folder(string variable, string name)
        {
            string path = Environment.GetEnvironmentVariable(variable);
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "winrt", name);
            Directory.CreateDirectory(path);
            return new StorageFolder(path);
        }
    }

    public sealed partial class ApplicationDataContainer
    {
        private readonly Dictionary<string, ApplicationDataContainer> containers = new Dictionary<string, ApplicationDataContainer>();

        public IDictionary<string, object> Values { get; } = new Dictionary<string, object>();
        public IReadOnlyDictionary<string, ApplicationDataContainer> Containers => containers;

        public ApplicationDataContainer CreateContainer(string name, ApplicationDataCreateDisposition disposition)
        {
            lock (containers)
            {
                if (!containers.TryGetValue(name, out var container))
                    containers[name] = container = new ApplicationDataContainer();
                return container;
            }
        }
    }

    public interface IStorageFile
    {
        string Path { get; }
    }

    public sealed partial class StorageFolder
    {
        internal StorageFolder(string path) { Path = path; }

        public string Path { get; }

        public Task<StorageFile> GetFileAsync(string name)
        {
            string path = System.IO.Path.Combine(Path, name);
            if (!File.Exists(path))
                return Task.FromException<StorageFile>(new FileNotFoundException("file not found", path));
            return Task.FromResult(new StorageFile(path));
        }

        public Task<StorageFolder> CreateFolderAsync(string name, CreationCollisionOption option)
        {
            string path = System.IO.Path.Combine(Path, name);
            if (option == CreationCollisionOption.ReplaceExisting && Directory.Exists(path))
                Directory.Delete(path, true);
            Directory.CreateDirectory(path);
            return Task.FromResult(new StorageFolder(path));
        }

        public Task<StorageFile> CreateFileAsync(string name, CreationCollisionOption option)
        {
            string path = System.IO.Path.Combine(Path, name);
            if (option == CreationCollisionOption.ReplaceExisting || !File.Exists(path))
                File.WriteAllBytes(path, new byte[0]);
            return Task.FromResult(new StorageFile(path));
        }
    }

    public sealed partial class StorageFile : IStorageFile
    {
        internal StorageFile(string path) { Path = path; }

        public string Path { get; }
    }

    // Done before the task is returned, so that a caller blocking on .Result (PosConfig) cannot
    // wait for a continuation queued to its own thread.
    public static partial class FileIO
    {
        public static Task<string> ReadTextAsync(IStorageFile file) => Run(() => File.ReadAllText(file.Path));

        public static Task WriteTextAsync(IStorageFile file, string contents) => Run(() => { File.WriteAllText(file.Path, contents); return true; });

        public static Task<IList<string>> ReadLinesAsync(IStorageFile file) => Run<IList<string>>(() => File.ReadAllLines(file.Path));

        public static Task WriteLinesAsync(IStorageFile file, IEnumerable<string> lines) => Run(() => { File.WriteAllLines(file.Path, lines); return true; });

        public static Task<IBuffer> ReadBufferAsync(IStorageFile file) => Run<IBuffer>(() => new ByteBuffer(File.ReadAllBytes(file.Path)));

        private static Task<T> Run<T>(Func<T> work)
        {
            try { return Task.FromResult(work()); }
            catch (Exception e) { return Task.FromException<T>(e); }
        }
    }
}
