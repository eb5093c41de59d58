/*
 * Shows a popup page whose side padding widens in landscape through a bindable property. Tapping
 * the background or changing its checkbox closes every open popup, and checking the box also
 * stores a preference that turns the information off.
 */
using Rg.Plugins.Popup.Services;
using System;
using System.ComponentModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace DralelinFinder.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WiFiInformationPopupPage : Rg.Plugins.Popup.Pages.PopupPage, INotifyPropertyChanged
    {
        public static readonly BindableProperty PagePaddingThicknessProperty =
          BindableProperty.Create("PagePaddingThickness", typeof(Thickness), typeof(WiFiInformationPopupPage));

        public WiFiInformationPopupPage()
        {
            InitializeComponent();
        }

        public Thickness PagePaddingThickness
        {
            get { return (Thickness)GetValue(PagePaddingThicknessProperty); }
            set { SetValue(PagePaddingThicknessProperty, value); }
        }

        void UpdatePagePaddingThickness()
        {
            Padding = PagePaddingThickness;
        }

        protected override void
            OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            // The padding is copied to Padding only when this property's name is reported, so
            // assigning PagePaddingThickness is what applies it.
            if (propertyName == "PagePaddingThickness")
            {
                UpdatePagePaddingThickness();
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            // For example, an 800 by 400 allocation is landscape and gets 40 units left and right;
            // a square or portrait size gets none.
            if (width > height)
            {
                PagePaddingThickness = new Thickness(40, 0, 40, 0);
            }
            else
            {
                PagePaddingThickness = new Thickness(0, 0, 0, 0);
            }

            base.OnSizeAllocated(width, height);
        }

        protected override bool OnBackgroundClicked()
        {
            // Closing goes through CloseAllPopup, which pops every popup, not only this one.
            CloseAllPopup();
            return false;
        }

        /// <summary>
        /// Being async void, callers do not wait for the pop to finish.
        /// </summary>
        async void CloseAllPopup()
        {
            await PopupNavigation.Instance.PopAllAsync();
        }

        private void mDoNotShowAgainCheckBox_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            // Unchecking stores nothing, yet the popup still closes below.
            if (e.Value == true)
            {
                Preferences.Set("ShowWiFiInformation", false);
            }

            CloseAllPopup();
        }
    }
}
