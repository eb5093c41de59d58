/*
 * About page that shows the app's version and build, and opens a fixed web address in the external
 * browser when its button is clicked.
 */
namespace DralelinFinder.Views
{
    using System;
    using System.ComponentModel;
    using Xamarin.Essentials;
    using Xamarin.Forms;

    [DesignTimeVisible(false)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            this.InitializeComponent();

            // Joins version and build with a dot, so version 1.2 and build 34 show as 1.2.34.
            this.mVersionText.Text = $"{AppInfo.VersionString}.{AppInfo.BuildString}";
        }

        public async void OpenBrowser(Uri uri)
        {
            await Browser.OpenAsync(uri, BrowserLaunchMode.External);
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            Uri uri;
            var success = Uri.TryCreate("https://www.vendor.example", UriKind.RelativeOrAbsolute, out uri);

            // The browser opens only if the address parses.
            if (success == true)
            {
                this.OpenBrowser(uri);
            }
        }
    }
}
