/*
 * Code-behind for the main page, which lists discovered modules, warns when no Wi-Fi connection is
 * present and adapts its layout to orientation. Layout values are held in bindable properties;
 * each change reaches the OnPropertyChanged override, which routes it by name to an Update method
 * that writes to the named XAML elements. Connectivity is re-checked on appearing, on refresh and
 * whenever the platform reports a change. Rows come from one shared view-model list: refresh
 * clears it and asks the shared core to discover modules, the search bar swaps the list view's
 * source, and selecting a row opens the module's web page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Dralelin.DataLayer;
using Dralelin.IPDiscovery;
using Dralelin.ModuleDiscoveryBusinessModel;
using Dralelin.ViewModel;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralelinFinder.Views
{
    [DesignTimeVisible(false)]
    public partial class MainPage : ContentPage
    {
        #region class fields

        /// <summary>
        /// Last module picked, written both by the detail button and by list selection, so
        /// whichever ran most recently wins.
        /// </summary>
        private ModuleDiscoveredInfoViewModel mSelectedModuleDiscoveredInfoViewModel;
        /// <summary>
        /// The list view's default source; refresh clears this same instance rather than replacing
        /// it, so the binding made in the constructor stays valid.
        /// </summary>
        private ModuleDiscoveredInfoViewModelList mModuleDiscoveredInfoViewModelList;
        /// <summary>
        /// Built once and reused each time the popup is pushed.
        /// </summary>
        private WiFiInformationPopupPage mWiFiInformationPopupPage;
        /// <summary>
        /// Set after the first Appearing whatever the preference holds, so the popup is pushed at
        /// most once per page instance.
        /// </summary>
        private bool mWifiInformationShowed;

        #endregion

        #region class construction

        public MainPage()
        {
            // Must run first, since the lines below use the named controls it creates.
            InitializeComponent();
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
            mWiFiInformationPopupPage = new WiFiInformationPopupPage();
            mModuleDiscoveredInfoViewModelList = new ModuleDiscoveredInfoViewModelList(false);
            mModuleListView.ItemsSource = mModuleDiscoveredInfoViewModelList;
        }
        #endregion

        #region class properties

        /// <summary>
        /// The name string passed to Create must match the property name, because the
        /// OnPropertyChanged switch matches on nameof; otherwise the margin would never be applied.
        /// </summary>
        public static readonly BindableProperty ListViewThicknessProperty = BindableProperty.Create(propertyName: "ListViewThickness", returnType: typeof(Thickness), declaringType: typeof(MainPage), defaultValue: new Thickness());
        public Thickness ListViewThickness
        {
            get { return (Thickness)GetValue(ListViewThicknessProperty); }
            set
            {
                SetValue(ListViewThicknessProperty, value);
            }
        }
        private void UpdateListViewThickness()
        {
            // Copies the property onto the list view's margin, giving the side insets chosen in
            // OnSizeAllocated.
            mModuleListView.Margin = ListViewThickness;
        }

        public static readonly BindableProperty WiFiTextProperty = BindableProperty.Create(propertyName: "WiFiText", returnType: typeof(string), declaringType: typeof(MainPage), defaultValue: default(string));
        public string WiFiText
        {
            get { return (string)GetValue(WiFiTextProperty); }
            set
            {
                SetValue(WiFiTextProperty, value);
            }
        }
        private void UpdateWiFiText()
        {
            // Writes the not-detected resource text to the label.
            mNetworkLabel.Text = DralelinFinder.Resources.AppResources.WiFiNotDetected;
        }

        public static readonly BindableProperty WiFiIsVisibleProperty = BindableProperty.Create(propertyName: "WiFiIsVisible", returnType: typeof(bool), declaringType: typeof(MainPage), defaultValue: null);
        public bool WiFiIsVisible
        {
            get { return (bool)GetValue(WiFiIsVisibleProperty); }
            set
            {
                SetValue(WiFiIsVisibleProperty, value);
                OnPropertyChanged(nameof(WiFiIsVisible));
            }
        }
        private void UpdateWiFiIsVisible()
        {
            // An Auto height lets the row fit the banner when shown; a zero height collapses the
            // row so the hidden banner leaves no gap.
            mWiFiContentView.IsVisible = WiFiIsVisible;
            if (mWiFiContentView.IsVisible)
            {
                mWiFiContentViewRowDefinition.Height = new GridLength(0, GridUnitType.Auto);
            }
            else
            {
                mWiFiContentViewRowDefinition.Height = new GridLength(0);
            }
        }

        public static readonly BindableProperty DralelinFinderImageVerticalLayoutIsVisibleProperty = BindableProperty.Create(propertyName: "DralelinFinderImageVerticalLayoutIsVisible", returnType: typeof(bool), declaringType: typeof(MainPage), defaultValue: null);
        public bool DralelinFinderImageVerticalLayoutIsVisible
        {
            get { return (bool)GetValue(DralelinFinderImageVerticalLayoutIsVisibleProperty); }
            set
            {
                SetValue(DralelinFinderImageVerticalLayoutIsVisibleProperty, value);
                OnPropertyChanged(nameof(DralelinFinderImageVerticalLayoutIsVisible));
            }
        }
        private void UpdateDralelinFinderImageIsVisible()
        {
            // The two layouts are kept mutually exclusive: exactly one of them is visible at a
            // time.
            mDralelinFinderStackLayoutVertical.IsVisible = DralelinFinderImageVerticalLayoutIsVisible;
            mDralelinFinderStackLayoutHorizontal.IsVisible = !DralelinFinderImageVerticalLayoutIsVisible;
            if (mDralelinFinderStackLayoutVertical.IsVisible)
            {
                mDralelinFinderStackLayoutVerticalRowDefinition.Height = new GridLength(0, GridUnitType.Auto);
            }
            else
            {
                mDralelinFinderStackLayoutVerticalRowDefinition.Height = new GridLength(0);
            }
        }

        public static readonly BindableProperty AboutColumnDefinitionProperty = BindableProperty.Create(propertyName: "AboutColumnDefinition", returnType: typeof(GridLength), declaringType: typeof(MainPage), defaultValue: null);
        public GridLength AboutColumnDefinition
        {
            get { return (GridLength)GetValue(AboutColumnDefinitionProperty); }
            set
            {
                SetValue(AboutColumnDefinitionProperty, value);
                OnPropertyChanged(nameof(AboutColumnDefinition));
            }
        }
        private void UpdateAboutColumnDefinition()
        {
            // Applies the star width, for example 3* in landscape and 2* in portrait, to the About
            // column.
            mAboutColumnDefinition.Width = AboutColumnDefinition;
        }

        #endregion

        #region methods

        #region property updates
        /// <summary>
        /// Receives change notifications raised by SetValue for the bindable properties and by the
        /// explicit calls in some setters; base runs first so other listeners are notified before
        /// the view is adjusted.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            //List of BindableProperties that require an update
            base.OnPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(ListViewThickness):
                    UpdateListViewThickness();
                    break;
                case nameof(WiFiText):
                    UpdateWiFiText();
                    break;
                case nameof(WiFiIsVisible):
                    UpdateWiFiIsVisible();
                    break;
                case nameof(DralelinFinderImageVerticalLayoutIsVisible):
                    UpdateDralelinFinderImageIsVisible();
                    break;
                case nameof(AboutColumnDefinition):
                    UpdateAboutColumnDefinition();
                    break;
                // Other property names, including ones raised by the base page, need no view
                // update.
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Treats the device as connected only when the WiFi profile is present; a null profile
        /// list counts as not connected. With only Cellular active, the banner becomes visible.
        /// </summary>
        private void ConnectivityUpdate()
        {
            var connected = false;
            IEnumerable<ConnectionProfile> profiles = Connectivity.ConnectionProfiles;
            if (profiles != null)
            {
                if (profiles.Contains(ConnectionProfile.WiFi))
                {
                    connected = true;
                }
            }

            if (!connected)
            {
                WiFiText = DralelinFinder.Resources.AppResources.WiFiNotDetected;
                WiFiIsVisible = true;

            }
            else
            {
                // The banner text is left as is because it is hidden.
                WiFiIsVisible = false;

            }
        }

        /// <summary>
        /// Order matters: connectivity is re-checked, old rows are cleared, and only then is
        /// discovery started, so new results go into an empty list.
        /// </summary>
        private void RefreshImageButton_Pressed(object sender, EventArgs e)
        {
            ConnectivityUpdate();
            mModuleDiscoveredInfoViewModelList.Clear();
            DralelinFinder.Dralelin.DralelinCore.Instance.DiscoverModules();
        }

        private async void ModuleDetailImageButton_Pressed(object sender, EventArgs e)
        {
            // The button carries its row's view model as CommandParameter; a null parameter means
            // no page is pushed.
            mSelectedModuleDiscoveredInfoViewModel = (ModuleDiscoveredInfoViewModel)((ImageButton)sender).CommandParameter;
            if (mSelectedModuleDiscoveredInfoViewModel != null)
            {
                await Navigation.PushAsync(new ModuleDetailPage(mSelectedModuleDiscoveredInfoViewModel));
            }

        }

        /// <summary>
        /// Method for opening the browser on Android or IOS
        /// </summary>
        /// <param name="uri">Browser type "http://"</param>
        public async void OpenBrowser(Uri uri)
        {
            // External mode hands the page to the system browser instead of an in-app view.
            await Browser.OpenAsync(uri, BrowserLaunchMode.External);
        }

        /// <summary>
        /// Method for catching ModuleListView ViewCell item Selected to open browser
        /// </summary>
        /// <param name="sender">ModuleListview invokes this method</param>
        /// <param name="e">opens browser with module IP address and Web Port</param>
        private void ModuleListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                if (e.SelectedItem is ModuleDiscoveredInfoViewModel)
                {
                    mSelectedModuleDiscoveredInfoViewModel = e.SelectedItem as ModuleDiscoveredInfoViewModel;
                    if (Uri.TryCreate(string.Format("http://{0}:{1}", mSelectedModuleDiscoveredInfoViewModel.IPAddress, mSelectedModuleDiscoveredInfoViewModel.WebPort), UriKind.RelativeOrAbsolute, out Uri uri))
                    {
                        OpenBrowser(uri);
                    }
                }
            }
        }

        /// <summary>
        /// Landscape is width strictly greater than height; a square size takes the portrait
        /// branch. For 800 by 400, margins become 40 on each side, the horizontal header is shown
        /// and About takes 3*.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {

            if (width > height)
            {
                //Horizontal Format
                ListViewThickness = new Thickness(40, 0, 40, 0);
                DralelinFinderImageVerticalLayoutIsVisible = false;
                AboutColumnDefinition = new GridLength(3, GridUnitType.Star);
            }
            else
            {
                //Vertical Format
                ListViewThickness = new Thickness(10, 0, 10, 0);
                DralelinFinderImageVerticalLayoutIsVisible = true;
                AboutColumnDefinition = new GridLength(2, GridUnitType.Star);
            }
            // Base layout runs after the properties are set, so the new margins and column widths
            // apply in this same pass.
            base.OnSizeAllocated(width, height);
        }


        private async void AboutImageButton_Pressed(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new AboutPage());
        }

        private void mSearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Replaces the ListView source with the filtered results, a copy of the rows; a cleared
            // search puts the list itself back, so refresh and later discoveries show again.
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                mModuleListView.ItemsSource = mModuleDiscoveredInfoViewModelList;
            }
            else
            {
                // Results are built from the shared list at the moment of typing; rows discovered
                // later show only after the text changes again or is cleared.
                mModuleListView.ItemsSource = mModuleDiscoveredInfoViewModelList.GetSearchResults(e.NewTextValue);
            }
        }

        private void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            ConnectivityUpdate();
        }

        private async void mMainView_Appearing(object sender, EventArgs e)
        {
            // Re-checks on each appearance, as connectivity may have changed while another page
            // was on top.
            ConnectivityUpdate();
            // The preference defaults to true, so the popup is shown on first run until something
            // stores false.
            if (Preferences.Get("ShowWiFiInformation", true) == true)
            {
                if (!mWifiInformationShowed)
                {
                    await PopupNavigation.Instance.PushAsync(mWiFiInformationPopupPage);
                }
            }
            mWifiInformationShowed = true;
        }

        /// <summary>
        /// This event is called when a new module is scrolled into view.  It will refresh
        /// the module discovery information
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mModuleListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            // Only view-model items are refreshed; other item types are ignored.
            if (e.Item is ModuleDiscoveredInfoViewModel)
            {
                ModuleDiscoveredInfoViewModel mdiVM = e.Item as ModuleDiscoveredInfoViewModel;
                // The refresh is queued on the main thread instead of running inside the appearing
                // event.
                Device.BeginInvokeOnMainThread(() =>
                {
                    mdiVM.Refresh();
                });

            }
        }

        #endregion
    }
}
