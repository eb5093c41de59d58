// Stand-in for the phone that runs DralelinFinder: it starts the app on its UI thread with the
// Xamarin.Forms platform of Platform.cs, lays the pages out on a screen of a given size, takes
// touches as typed commands and draws the screen as text: the top page, or the popup over it, with
// its labels, search bar, buttons, check boxes and list rows. It knows the app only by what is on
// its screen (icons, rows, buttons); Wi-Fi, popups and the browser are the stand-ins in stubs/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DralelinFinder;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FinderPhone
{
    public class Phone : IDisposable
    {
        public const string Help = "commands: show, search [TEXT], refresh, tap N, info N, about, link, back, dontshow, outside, rotate, wifi on|off, sleep, resume, quit";

        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        private readonly UIThread mUIThread = new UIThread();
        // Rows drawn last time: a row coming onto the screen is sent ItemAppearing.
        private HashSet<Cell> mShownCells = new HashSet<Cell>();
        private App mApp;
        private double mWidth;
        private double mHeight;

        /// <summary>
        /// Starts the app on a aWidth x aHeight screen and returns the first screen.
        /// </summary>
        public string Start(double aWidth, double aHeight)
        {
            mWidth = aWidth;
            mHeight = aHeight;
            return Do(() =>
            {
                Device.PlatformServices = new PlatformServices(mUIThread);
                DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
                mApp = new App();
                LayOut();
                mApp.SendStart();
                ((IPageController)mApp.MainPage).SendAppearing();
            });
        }

        /// <summary>
        /// Runs one command and returns what the phone shows after it: what the browser was asked to
        /// open, then the screen.
        /// </summary>
        public string Run(string aCommand)
        {
            string[] words = aCommand.Trim().Split(' ', 2);
            string argument = words.Length > 1 ? words[1] : string.Empty;
            switch (words[0])
            {
                case "show": return Do(() => { });
                case "search": return Do(() => Find<SearchBar>(TopPage).Text = argument);
                case "refresh": return Do(() => Tap(Find<ImageButton>(TopPage, b => Icon(b) == "ic_action_refresh_white")));
                case "about": return Do(() => Tap(Find<ImageButton>(TopPage, b => Icon(b) == "about.png")));
                case "tap": return Do(() => ((IListViewController)Find<ListView>(TopPage)).NotifyRowTapped(Row(argument), Cell(Row(argument))));
                case "info": return Do(() => Tap(Find<ImageButton>(Cell(Row(argument)).View)));
                case "link": return Do(() => Tap(Find<Button>(TopPage)));
                case "dontshow": return Do(() => Find<CheckBox>(TopPage).IsChecked = true);
                case "outside": return Do(() => (PopupNavigation.Instance.PopupStack.LastOrDefault() ?? throw new NothingThereException("no popup")).SendBackgroundClicked());
                case "back": return Do(() => mApp.MainPage.SendBackButtonPressed());
                case "rotate": return Do(() => (mWidth, mHeight) = (mHeight, mWidth));
                case "wifi": return Do(() => Connectivity.SetWiFi(argument == "on"));
                case "sleep": return Do(() => mApp.SendSleep());
                case "resume": return Do(() => mApp.SendResume());
                case "quit": Dispose(); return string.Empty;
                default: return Help + Environment.NewLine;
            }
        }

        /// <summary>
        /// The app goes to sleep as the phone closes it, then the UI thread ends.
        /// </summary>
        public void Dispose()
        {
            if (mApp != null)
            {
                mUIThread.Invoke(() => { mApp.SendSleep(); return true; }, Timeout);
                mApp = null;
            }
            mUIThread.Stop(Timeout);
        }

        private string Do(Action aTouch)
        {
            TextWriter console = Console.Out;
            StringWriter browser = new StringWriter();
            Console.SetOut(browser);
            try
            {
                mUIThread.Invoke(() => { aTouch(); return true; }, Timeout);
                mUIThread.WaitIdle(100, Timeout);
                return browser + mUIThread.Invoke(Draw, Timeout);
            }
            catch (NothingThereException e)
            {
                return "nothing there to touch (" + e.Message + ")" + Environment.NewLine + mUIThread.Invoke(Draw, Timeout);
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        #region screen

        /// <summary>
        /// The popup on top, else the page shown by the navigation page.
        /// </summary>
        private Page TopPage
        {
            get { return (Page)PopupNavigation.Instance.PopupStack.LastOrDefault() ?? ((NavigationPage)mApp.MainPage).CurrentPage; }
        }

        /// <summary>
        /// Gives the screen to the navigation page, the page it shows and the popup over it.
        /// </summary>
        private void LayOut()
        {
            Rectangle screen = new Rectangle(0, 0, mWidth, mHeight);
            mApp.MainPage.Layout(screen);
            ((NavigationPage)mApp.MainPage).CurrentPage.Layout(screen);
            TopPage.Layout(screen);
        }

        private string Draw()
        {
            LayOut();
            Page page = ((NavigationPage)mApp.MainPage).CurrentPage;
            string title = page.GetType().Name;
            if (TopPage != page)
            {
                title = TopPage.GetType().Name + " over " + title;
            }
            HashSet<Cell> shownCells = new HashSet<Cell>();
            List<string> lines = Draw(TopPage, shownCells);
            mShownCells = shownCells;
            lines.Insert(0, $"== {title} {mWidth}x{mHeight} ==");
            return string.Join(Environment.NewLine, lines) + Environment.NewLine;
        }

        /// <summary>
        /// The lines a visible element shows. A grid row whose elements show one line each is drawn
        /// as one line; list rows are numbered from 1, their lines joined by " | ".
        /// </summary>
        private List<string> Draw(Element aElement, HashSet<Cell> aShownCells)
        {
            List<string> lines = new List<string>();
            if (aElement is VisualElement visual && !visual.IsVisible)
            {
                return lines;
            }
            switch (aElement)
            {
                case Label label:
                    if (!string.IsNullOrEmpty(label.Text))
                    {
                        lines.Add(label.Text);
                    }
                    break;
                case SearchBar searchBar:
                    lines.Add($"[{searchBar.Placeholder}: {searchBar.Text}]");
                    break;
                case Button button:
                    lines.Add($"[{button.Text}]");
                    break;
                case CheckBox checkBox:
                    lines.Add(checkBox.IsChecked ? "[x]" : "[ ]");
                    break;
                case ListView listView:
                    for (int i = 0; i < listView.TemplatedItems.Count; i++)
                    {
                        ViewCell cell = (ViewCell)listView.TemplatedItems[i];
                        if (aShownCells.Add(cell) && !mShownCells.Contains(cell))
                        {
                            ((IListViewController)listView).SendCellAppearing(cell);
                        }
                        lines.Add($"{i + 1}. " + string.Join(" | ", Draw(cell.View, aShownCells)));
                    }
                    break;
                case Grid grid:
                    foreach (IGrouping<int, View> row in grid.Children.GroupBy(Grid.GetRow).OrderBy(g => g.Key))
                    {
                        List<List<string>> drawn = row.Select(v => Draw(v, aShownCells)).ToList();
                        if (drawn.All(d => d.Count <= 1))
                        {
                            lines.Add(string.Join(" ", drawn.SelectMany(d => d)));
                        }
                        else
                        {
                            lines.AddRange(drawn.SelectMany(d => d));
                        }
                    }
                    lines.RemoveAll(string.IsNullOrEmpty);
                    break;
                default:
                    foreach (Element child in ((IElementController)aElement).LogicalChildren)
                    {
                        lines.AddRange(Draw(child, aShownCells));
                    }
                    break;
            }
            return lines;
        }

        #endregion

        #region touch

        private static T Find<T>(Element aElement, Func<T, bool> aWhich = null) where T : Element
        {
            return All<T>(aElement).FirstOrDefault(e => aWhich == null || aWhich(e)) ?? throw new NothingThereException("no " + typeof(T).Name);
        }

        /// <summary>
        /// The visible elements of type T in aElement, in the order the screen shows them.
        /// </summary>
        private static IEnumerable<T> All<T>(Element aElement) where T : Element
        {
            if (aElement is VisualElement visual && !visual.IsVisible)
            {
                yield break;
            }
            if (aElement is T found)
            {
                yield return found;
            }
            foreach (Element child in ((IElementController)aElement).LogicalChildren)
            {
                foreach (T inner in All<T>(child))
                {
                    yield return inner;
                }
            }
        }

        private static string Icon(ImageButton aButton)
        {
            return (aButton.Source as FileImageSource)?.File;
        }

        /// <summary>
        /// A finger down, up, and the click that makes.
        /// </summary>
        private static void Tap(IButtonController aButton)
        {
            aButton.SendPressed();
            aButton.SendReleased();
            aButton.SendClicked();
        }

        /// <summary>
        /// The index of the row numbered aNumber on the screen.
        /// </summary>
        private int Row(string aNumber)
        {
            int index = int.TryParse(aNumber, out int number) ? number - 1 : -1;
            if (index < 0 || index >= Find<ListView>(TopPage).TemplatedItems.Count)
            {
                throw new NothingThereException("no row " + aNumber);
            }
            return index;
        }

        private ViewCell Cell(int aIndex)
        {
            return (ViewCell)Find<ListView>(TopPage).TemplatedItems[aIndex];
        }

        #endregion
    }

    /// <summary>
    /// A touch where the screen shows nothing to touch.
    /// </summary>
    public class NothingThereException : Exception
    {
        public NothingThereException(string aMessage)
            : base(aMessage)
        {
        }
    }
}
