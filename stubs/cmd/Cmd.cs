// Stand-in for cmd.exe running PowerShell and the AppX utility scripts (host programs), for the updater.
// It reads command lines from standard input until it ends. For "Get-AppxPackageExt.ps1 <name pattern>"
// it prints "PackageFullName : <full name>" for each installed package whose name (the full name's part
// before the first '_') matches the pattern; installed packages are the folders of $APPX_PACKAGES, else
// <local application data>/WindowsApps, where the Windows.Management.Deployment stand-in installs them.
// Any other command (such as the suspend pipeline) does nothing visible.
using System;
using System.IO;
using System.Text.RegularExpressions;

static class Cmd
{
    static int Main()
    {
        string line;
        while ((line = Console.In.ReadLine()) != null)
        {
            Match script = Regex.Match(line, @"Get-AppxPackageExt\.ps1\s+([^""\s;|]+)");
            if (!script.Success)
                continue;
            string pattern = "^" + Regex.Escape(script.Groups[1].Value).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            string root = Environment.GetEnvironmentVariable("APPX_PACKAGES");
            if (string.IsNullOrEmpty(root))
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WindowsApps");
            if (!Directory.Exists(root))
                continue;
            foreach (string folder in Directory.GetDirectories(root))
            {
                string fullName = Path.GetFileName(folder);
                if (Regex.IsMatch(fullName.Split('_')[0], pattern, RegexOptions.IgnoreCase))
                    Console.WriteLine("PackageFullName : " + fullName);
            }
        }
        return 0;
    }
}
