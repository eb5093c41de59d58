/*
 * Loads the Dralelin core when the app is built, shows the main page inside a navigation stack,
 * and ties module discovery to the app lifecycle: discovery runs on start and resume, and its
 * receiver closes on sleep.
 */
using DralelinFinder.Dralelin;
using DralelinFinder.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Runtime.CompilerServices;
using Xamarin.Essentials;

namespace DralelinFinder
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            // Runs in the constructor so it comes before OnStart, which uses DralelinCore.Instance.
            DralelinCore.LoadDralelin();
            MainPage = new NavigationPage(new MainPage());
        }

        protected override void OnStart()
		{
            DralelinCore.Instance.DiscoverModules();
        }

        protected override void OnSleep()
		{
            DralelinCore.Instance.DiscoverModulesCloseReceiver();
        }

        protected override void OnResume()
		{
            // Starts discovery again, since OnSleep closed the receiver.
            DralelinCore.Instance.DiscoverModules();
        }
	}
}
