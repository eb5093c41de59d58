// Stand-in for Xamarin.Essentials' Preferences (the phone's per-app key/value store): only the bool
// Get and Set that MainPage.cs:316 and WiFiInformationPopupPage.xaml.cs:85 call. Values are kept as
// "key=value" lines in the file named by the environment variable DRALELIN_PREFERENCES_FILE, by
// default <local application data>/DralelinFinder/preferences.txt (on Linux
// ~/.local/share/DralelinFinder/preferences.txt), or under the temp folder when there is no home;
// so they survive a restart.
using System;
using System.Collections.Generic;
using System.IO;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        private static readonly object mLock = new object();

        private static string FilePath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("DRALELIN_PREFERENCES_FILE");
                if (string.IsNullOrEmpty(path))
                {
                    var folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    path = Path.Combine(string.IsNullOrEmpty(folder) ? Path.GetTempPath() : folder, "DralelinFinder", "preferences.txt");
                }
                return path;
            }
        }

        private static Dictionary<string, string> Load(string aPath)
        {
            var values = new Dictionary<string, string>();
            if (File.Exists(aPath))
            {
                foreach (var line in File.ReadAllLines(aPath))
                {
                    var split = line.IndexOf('=');
                    if (split > 0)
                    {
                        values[line.Substring(0, split)] = line.Substring(split + 1);
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// The stored value, or aDefaultValue when the key is unset or not a bool.
        /// </summary>
        public static bool Get(string aKey, bool aDefaultValue)
        {
            lock (mLock)
            {
                return Load(FilePath).TryGetValue(aKey, out var text) && bool.TryParse(text, out var value) ? value : aDefaultValue;
            }
        }

        public static void Set(string aKey, bool aValue)
        {
            lock (mLock)
            {
                var path = FilePath;
                var values = Load(path);
                values[aKey] = aValue.ToString();
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                var lines = new List<string>();
                foreach (var pair in values)
                {
                    lines.Add(pair.Key + "=" + pair.Value);
                }
                File.WriteAllLines(path, lines);
            }
        }
    }
}
