// Stand-in for the popup library's PopupNavigation: PushAsync (MainPage.cs:320) and PopAllAsync
// (WiFiInformationPopupPage.xaml.cs:77) on a real popup stack that the phone stand-in reads through
// PopupStack (bottom first, the shown popup last) to draw the top popup over the page. Pushing sends
// the page Appearing, popping Disappearing; both complete at once, as nothing animates.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        private readonly List<PopupPage> mPopupStack = new List<PopupPage>();

        public static PopupNavigation Instance { get; } = new PopupNavigation();

        public IReadOnlyList<PopupPage> PopupStack
        {
            get { return mPopupStack.AsReadOnly(); }
        }

        public Task PushAsync(PopupPage aPage)
        {
            mPopupStack.Add(aPage);
            ((IPageController)aPage).SendAppearing();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Pops from the top down; an empty stack is left as it is.
        /// </summary>
        public Task PopAllAsync()
        {
            while (mPopupStack.Count > 0)
            {
                Remove(mPopupStack[mPopupStack.Count - 1]);
            }
            return Task.CompletedTask;
        }

        internal void Remove(PopupPage aPage)
        {
            mPopupStack.Remove(aPage);
            ((IPageController)aPage).SendDisappearing();
        }
    }
}
