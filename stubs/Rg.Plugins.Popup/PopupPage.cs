// Stand-in for the popup library's PopupPage: a page shown over the current page by PopupNavigation.
// Members are those WiFiInformationPopupPage.xaml(.cs) uses, plus SendBackgroundClicked for the
// phone stand-in, which delivers a click outside the popup's content.
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        // The default (true) is chosen; the app's XAML sets True.
        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
            BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

        public bool CloseWhenBackgroundIsClicked
        {
            get { return (bool)GetValue(CloseWhenBackgroundIsClickedProperty); }
            set { SetValue(CloseWhenBackgroundIsClickedProperty, value); }
        }

        /// <summary>
        /// Kept for the phone stand-in to read; a console phone draws no frames, so nothing animates.
        /// </summary>
        public ScaleAnimation Animation { get; set; }

        /// <summary>
        /// Tells the page of a click outside its content. True lets the library close the page when
        /// CloseWhenBackgroundIsClicked; false keeps it open, as WiFiInformationPopupPage.xaml.cs:67-73
        /// returns false because it closes the popups itself.
        /// </summary>
        protected virtual bool OnBackgroundClicked()
        {
            return true;
        }

        /// <summary>
        /// For the phone stand-in: a click on the background around this popup. The override always
        /// runs; the page leaves the popup stack when it returns true and CloseWhenBackgroundIsClicked.
        /// </summary>
        public void SendBackgroundClicked()
        {
            if (OnBackgroundClicked() && CloseWhenBackgroundIsClicked)
            {
                PopupNavigation.Instance.Remove(this);
            }
        }
    }
}
