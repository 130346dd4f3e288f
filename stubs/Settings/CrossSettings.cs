// Stand-in for the settings plug-in Refractored.Xam.Settings: CrossSettings.Current keeps the app's
// settings as "key=value" lines in the file Settings.txt of the app's local folder (Windows.Storage stand-in).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Refractored.Xam.Settings.Abstractions;

namespace Refractored.Xam.Settings.Abstractions
{
    public interface ISettings
    {
        T GetValueOrDefault<T>(string key, T defaultValue = default(T));
        bool AddOrUpdateValue<T>(string key, T value);
    }
}

namespace Refractored.Xam.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new FileSettings();
    }

    internal sealed class FileSettings : ISettings
    {
        private readonly object sync = new object();

        private static string FilePath => Path.Combine(Windows.Storage.ApplicationData.Current.LocalFolder.Path, "Settings.txt");

        private static Dictionary<string, string> Read()
        {
            if (!File.Exists(FilePath))
                return new Dictionary<string, string>();
            return File.ReadAllLines(FilePath).Where(l => l.Contains("="))
                       .ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
        }

        public T GetValueOrDefault<T>(string key, T defaultValue = default(T))
        {
            lock (sync)
            {
                if (!Read().TryGetValue(key, out var text))
                    return defaultValue;
                return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Always returns true, where the plug-in reports whether the stored value changed; the
        /// whole file is reread and rewritten on each call.
        /// </summary>
        public bool AddOrUpdateValue<T>(string key, T value)
        {
            lock (sync)
            {
                var values = Read();
                values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
                File.WriteAllLines(FilePath, values.Select(kv => kv.Key + "=" + kv.Value));
                return true;
            }
        }
    }
}
