// Stand-in for the phone's Xamarin.Forms platform (on a phone, Forms.Init of the platform package):
// Device.PlatformServices and the ISystemResourcesProvider that `new Application()` needs. Only the
// members Xamarin.Forms calls for DralelinFinder's pages do work; the rest throw.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FinderPhone
{
    public class PlatformServices : IPlatformServices
    {
        private readonly UIThread mUIThread;

        public PlatformServices(UIThread aUIThread)
        {
            mUIThread = aUIThread;
        }

        public bool IsInvokeRequired
        {
            get { return !mUIThread.IsCurrent; }
        }

        /// <summary>
        /// Queued after the work already on the UI thread, as on a phone.
        /// </summary>
        public void BeginInvokeOnMainThread(Action aAction)
        {
            mUIThread.Post(_ => aAction(), null);
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        /// <summary>
        /// Chosen: the phone says it is an Android phone.
        /// </summary>
        public string RuntimePlatform
        {
            get { return Device.Android; }
        }

        public OSAppTheme RequestedTheme
        {
            get { return OSAppTheme.Light; }
        }

        /// <summary>
        /// Font sizes in points, chosen.
        /// </summary>
        public double GetNamedSize(NamedSize aSize, Type aTargetElementType, bool aUseOldSizes)
        {
            switch (aSize)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small:
                case NamedSize.Caption: return 12;
                case NamedSize.Medium: return 16;
                case NamedSize.Large:
                case NamedSize.Header: return 20;
                case NamedSize.Title: return 24;
                default: return 14;
            }
        }

        /// <summary>
        /// What a view measures without a native control: a line of 8 by 20 points per character of
        /// its text (chosen), else nothing.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement aView, double aWidthConstraint, double aHeightConstraint)
        {
            string text = (aView as Label)?.Text ?? (aView as Button)?.Text ?? string.Empty;
            return new SizeRequest(new Size(Math.Min(8 * text.Length, aWidthConstraint), 20));
        }

        public Ticker CreateTicker() => throw new NotImplementedException();
        public string GetHash(string aInput) => throw new NotImplementedException();
        public string GetMD5Hash(string aInput) => throw new NotImplementedException();
        public Color GetNamedColor(string aName) => throw new NotImplementedException();
        public Task<Stream> GetStreamAsync(Uri aUri, CancellationToken aCancellationToken) => throw new NotImplementedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotImplementedException();
        public void OpenUriAction(Uri aUri) => throw new NotImplementedException();
        public void StartTimer(TimeSpan aInterval, Func<bool> aCallback) => throw new NotImplementedException();
        public void QuitApplication() => throw new NotImplementedException();
    }

    /// <summary>
    /// The platform's own styles: none.
    /// </summary>
    public class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary();
        }
    }
}
