// Stand-in for Xamarin.Essentials' Browser (the phone's web browser): OpenAsync(Uri, BrowserLaunchMode)
// as MainPage.cs:245 and AboutPage.xaml.cs:24 call it. The "browser" prints the address it is asked to
// open as one line on standard output and completes.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Only the mode the app uses; the value is chosen.
    /// </summary>
    public enum BrowserLaunchMode
    {
        External
    }

    public static class Browser
    {
        public static Task OpenAsync(Uri aUri, BrowserLaunchMode aLaunchMode)
        {
            Console.WriteLine(aUri);
            return Task.CompletedTask;
        }
    }
}
