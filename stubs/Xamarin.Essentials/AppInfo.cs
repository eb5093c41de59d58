// Stand-in for Xamarin.Essentials' AppInfo (on a phone, the version of the installed app package):
// VersionString and BuildString as AboutPage.xaml.cs:17 reads them. The app here is the assembly of
// the running Xamarin.Forms Application (Application.Current, the DralelinFinder App that builds
// AboutPage), so no assembly name is written here and the host has nothing to set.
using System;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        private static Version AppVersion
        {
            get { return Application.Current.GetType().Assembly.GetName().Version; }
        }

        /// <summary>
        /// "Major.Minor"; with BuildString it makes the "1.4.27" of AboutPage.xaml.cs:15.
        /// </summary>
        public static string VersionString
        {
            get { return $"{AppVersion.Major}.{AppVersion.Minor}"; }
        }

        /// <summary>
        /// The assembly version's Build number.
        /// </summary>
        public static string BuildString
        {
            get { return AppVersion.Build.ToString(); }
        }
    }
}
