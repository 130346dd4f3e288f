// Stand-in for the Windows Runtime's Windows.Management.Deployment (the host's package manager), for the
// updater. AddPackageAsync "installs" an .appx by copying it into a folder named for its package
// full name (the file name without .appx) under the packages folder: $APPX_PACKAGES, else
// <local application data>/WindowsApps. An installed package of the same name (the full name's part
// before the first '_') is replaced. The cmd.exe stand-in (stubs/cmd) lists the same folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.Management.Deployment
{
    [Flags]
    public enum DeploymentOptions
    {
        None = 0
    }

    public struct DeploymentProgress
    {
    }

    public sealed class DeploymentResult
    {
        internal DeploymentResult(string errorText)
        {
            ErrorText = errorText;
        }

        public string ErrorText { get; }
    }

    public sealed class PackageManager
    {
        public IAsyncOperationWithProgress<DeploymentResult, DeploymentProgress> AddPackageAsync(
            Uri packageUri, IEnumerable<Uri> dependencyPackageUris, DeploymentOptions deploymentOptions)
        {
            // The dependency URIs and deployment options are ignored in this stub, unlike the
            // Windows package manager, which also installs the listed dependency packages and
            // honours the options; here the install is a file copy run on a thread-pool task.
            return new DeploymentOperation(() => Install(packageUri.LocalPath));
        }

        static void Install(string appx)
        {
            if (!File.Exists(appx))
                throw new FileNotFoundException("The package file was not found: " + appx, appx);
            string root = Environment.GetEnvironmentVariable("APPX_PACKAGES");
            if (string.IsNullOrEmpty(root))
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WindowsApps");
            string fullName = Path.GetFileNameWithoutExtension(appx);
            Directory.CreateDirectory(root);
            foreach (string installed in Directory.GetDirectories(root, fullName.Split('_')[0] + "_*"))
                Directory.Delete(installed, true);
            string folder = Path.Combine(root, fullName);
            Directory.CreateDirectory(folder);
            File.Copy(appx, Path.Combine(folder, Path.GetFileName(appx)), true);
        }

        sealed class DeploymentOperation : IAsyncOperationWithProgress<DeploymentResult, DeploymentProgress>
        {
            readonly object gate = new object();
            AsyncOperationWithProgressCompletedHandler<DeploymentResult, DeploymentProgress> completed;
            DeploymentResult result;

            public DeploymentOperation(Action work)
            {
                Task.Run(() =>
                {
                    Exception error = null;
                    try { work(); }
                    catch (Exception e) { error = e; }
                    AsyncOperationWithProgressCompletedHandler<DeploymentResult, DeploymentProgress> handler;
                    lock (gate)
                    {
                        result = new DeploymentResult(error == null ? "" : error.Message);
                        ErrorCode = error;
                        Status = error == null ? AsyncStatus.Completed : AsyncStatus.Error;
                        handler = completed;
                    }
                    handler?.Invoke(this, Status);
                });
            }

            public AsyncStatus Status { get; private set; }

            public Exception ErrorCode { get; private set; }

            public AsyncOperationWithProgressCompletedHandler<DeploymentResult, DeploymentProgress> Completed
            {
                get { return completed; }
                set
                {
                    bool ended;
                    lock (gate)
                    {
                        // A second assignment simply replaces the handler here, where the Windows
                        // Runtime lets Completed be set only once.
                        completed = value;
                        ended = Status != AsyncStatus.Started;
                    }
                    if (ended)
                        value?.Invoke(this, Status);
                }
            }

            public DeploymentResult GetResults()
            {
                return result;
            }
        }
    }
}
