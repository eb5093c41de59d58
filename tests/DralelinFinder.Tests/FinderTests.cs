using System;
using System.Diagnostics;
using System.Linq;
using Xunit;
using static DralelinFinder.Tests.PhoneFixture;

namespace DralelinFinder.Tests
{
    /// <summary>
    /// DralelinFinder on the phone stand-in, driven through its commands, against the module
    /// stand-in serving modules.json.
    /// </summary>
    public class FinderTests : IClassFixture<PhoneFixture>
    {
        private static readonly string NL = Environment.NewLine;
        private readonly PhoneFixture mPhone;

        public FinderTests(PhoneFixture aPhone)
        {
            mPhone = aPhone;
        }

        private string Run(string aCommand)
        {
            return mPhone.Phone.Run(aCommand);
        }

        #region jobs

        [Fact]
        public void StartListsEveryModuleMastersFirstWithTheirChildren()
        {
            Assert.Equal(new[]
            {
                "1. Entrance | SerialNumber 00B00010 | IPAddress 127.0.0. 21",
                "2. Store door | SerialNumber 00B00011 | IPAddress 127.0.0. 22",
                "3. Yard gate | SerialNumber 00B00012 | IPAddress 127.0.0. 23",
                "4. Office | SerialNumber 00B00020 | IPAddress 127.0.0. 30",
                "5. Lobby | SerialNumber 00B00001 | IPAddress 127.0.0. 9"
            }, Rows(mPhone.Home()));
        }

        /// <summary>
        /// With the modules gone the refresh leaves the list empty; back, it finds them again. Also
        /// after a search was cleared, which had put a copy of the rows on the screen.
        /// </summary>
        [Fact]
        public void RefreshClearsTheListAndDiscoversAgain()
        {
            mPhone.Home();
            Run("search lob");
            Run("search");
            mPhone.StopModule();
            Assert.Empty(Rows(Run("refresh")));
            mPhone.StartModule();
            Assert.Equal(5, Rows(mPhone.WaitForRows(5, "refresh")).Length);
        }

        [Fact]
        public void SearchFiltersBySerialNameOrIPAndClearingShowsAll()
        {
            mPhone.Home();
            Assert.Equal("1. Yard gate", Assert.Single(Rows(Run("search b00012"))).Split(" |")[0]);
            Assert.Equal("1. Lobby", Assert.Single(Rows(Run("search LOB"))).Split(" |")[0]);
            Assert.Equal("1. Office", Assert.Single(Rows(Run("search 0.0.30"))).Split(" |")[0]);
            Assert.Equal(5, Rows(Run("search")).Length);
        }

        [Fact]
        public void TappingARowOpensItsWebPage()
        {
            mPhone.Home();
            Assert.StartsWith("http://127.0.0.23:8080/" + NL + "== MainPage", Run("tap 3"));
        }

        [Fact]
        public void DetailShowsEveryFieldAndHTTPSPortOnlyForProductsWithOne()
        {
            mPhone.Home();
            Assert.Equal(string.Join(NL, "== ModuleDetailPage 480x800 ==", "Store door", "SerialNumber 00B00011",
                "MAC-Address 02:00:00:B0:00:11", "ApplicationName Door controller", "ProductCode A22", "FirmwareVersion 2.7",
                "HardwareVersion 1.1", "Network Settings", "DHCP [x]", "IPAddress 127.0.0.22", "IP_AddressMask 255.0.0.0",
                "GatewayAddress 127.0.0.1", "DNSAddress 127.0.0.1", "WebPort 80", "SoftwarePort 10000", ""), Run("info 2"));
            Run("back");
            Assert.Contains(NL + "WebPort 8080" + NL + "HTTPSWebPort 8443" + NL, Run("info 3"));
        }

        [Fact]
        public void AboutShowsVersionAndBuildAndItsLinkOpensTheBrowser()
        {
            mPhone.Home();
            Version version = typeof(App).Assembly.GetName().Version;
            Assert.Contains($"{NL}Finder{NL}{version.Major}.{version.Minor}.{version.Build}{NL}", Run("about"));
            Assert.StartsWith("https://www.vendor.example/" + NL, Run("link"));
        }

        #endregion

        #region rules

        /// <summary>
        /// The banner follows Wi-Fi. The information popup shows at start; a click outside closes
        /// it for this start only, "don't show" for good.
        /// </summary>
        [Fact]
        public void WiFiBannerAndInformationPopup()
        {
            Assert.StartsWith("== WiFiInformationPopupPage over MainPage", mPhone.FirstScreen);
            mPhone.Home();
            Assert.Contains(NL + "WiFi not detected!" + NL, Run("wifi off"));
            Assert.DoesNotContain("WiFi not detected!", Run("wifi on"));
            Assert.Equal(new[] { "WiFiInformationPopupPage over MainPage", "MainPage" }, Titles("dontshow"));
            Assert.Equal(new[] { "MainPage" }, Titles());
        }

        /// <summary>
        /// Sleep closes the discovery receiver; resume opens it and discovers again.
        /// </summary>
        [Fact]
        public void ResumeDiscoversAgainAfterSleep()
        {
            mPhone.Home();
            mPhone.StopModule();
            Assert.Empty(Rows(Run("refresh")));
            mPhone.StartModule();
            Run("sleep");
            Assert.Equal(5, Rows(mPhone.WaitForRows(5, "resume")).Length);
        }

        #endregion

        /// <summary>
        /// The titles of the screens a second phone, run as its own program with the same
        /// preferences, prints for aCommands.
        /// </summary>
        private static string[] Titles(params string[] aCommands)
        {
            using (Process phone = Start("FinderPhone", string.Empty))
            {
                try
                {
                    phone.StandardInput.Write(string.Join(NL, aCommands.Append("quit")) + NL);
                    string output = phone.StandardOutput.ReadToEndAsync().WaitAsync(Wait).Result;
                    return output.Split(NL).Where(l => l.StartsWith("== ")).Select(l => l.Substring(3, l.LastIndexOf(' ', l.Length - 4) - 3)).ToArray();
                }
                finally
                {
                    if (!phone.WaitForExit((int)Wait.TotalMilliseconds))
                    {
                        phone.Kill();
                    }
                }
            }
        }
    }
}
