/*
 * Shares one running phone app and one DralelinModule process among tests, and drives the app
 * through text commands that return screens. The constructor publishes a free loopback port and a
 * preferences file through environment variables before it starts both. Home brings the app back
 * to a main page with five rows, using WaitForRows and Rows to poll and parse screens.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using FinderPhone;
using Xunit;

namespace DralelinFinder.Tests
{
    /// <summary>
    /// One phone running the app for all tests (the app and its services are process-wide), and
    /// the module stand-in serving modules.json on 127.0.0.1 and a free port.
    /// </summary>
    public class PhoneFixture : IDisposable
    {
        public static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);

        public readonly Phone Phone = new Phone();
        public readonly string FirstScreen;
        private Process mModule;

        public PhoneFixture()
        {
            int port;
            // Binding port 0 lets the system pick a free UDP port, and the probe is released at
            // once so the module can bind that port.
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }
            // These are set before StartModule and Phone.Start so that the child process, which
            // inherits this environment, and the app read the same address, port and preferences
            // file.
            Environment.SetEnvironmentVariable("DRALELIN_DISCOVERY_ADDRESS", "127.0.0.1");
            Environment.SetEnvironmentVariable("DRALELIN_DISCOVERY_PORT", port.ToString());
            Environment.SetEnvironmentVariable("DRALELIN_PREFERENCES_FILE", Path.GetTempFileName());
            StartModule();
            FirstScreen = Phone.Start(480, 800);
        }

        /// <summary>
        /// `dotnet` with the build output of another project beside this one, stdout redirected.
        /// </summary>
        public static Process Start(string aProject, string aArguments)
        {
            // Swaps the test project's part of the output path for the other project's, for
            // example .../tests/DralelinFinder.Tests/bin/Debug/... becomes
            // .../stubs/DralelinModule/bin/Debug/..., and then appends the dll name.
            string dll = Path.Combine(AppContext.BaseDirectory.Replace(Path.Combine("tests", "DralelinFinder.Tests"), Path.Combine("stubs", aProject)), aProject + ".dll");
            ProcessStartInfo info = new ProcessStartInfo("dotnet", $"\"{dll}\" {aArguments}")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            return Process.Start(info);
        }

        public void StartModule()
        {
            mModule = Start("DralelinModule", "\"" + Path.Combine(AppContext.BaseDirectory, "modules.json") + "\"");
            ManualResetEventSlim listening = new ManualResetEventSlim();
            // Any first line on stdout counts as the module being ready.
            mModule.OutputDataReceived += (s, e) => listening.Set();
            mModule.BeginOutputReadLine();
            Assert.True(listening.Wait(Wait), "the module stand-in did not start");
        }

        public void StopModule()
        {
            mModule.Kill();
            mModule.WaitForExit((int)Wait.TotalMilliseconds);
            mModule.Dispose();
            // Clearing mModule marks the module as stopped, so Home starts it again and Dispose
            // skips it.
            mModule = null;
        }

        public static string[] Rows(string aScreen)
        {
            // Keeps only numbered list lines such as "3. Main entrance", so headers and the search
            // field never count as rows.
            return aScreen.Split(Environment.NewLine).Where(l => Regex.IsMatch(l, @"^\d+\. ")).ToArray();
        }

        /// <summary>
        /// Runs aCommand, then shows the screen again until it lists aCount rows.
        /// </summary>
        public string WaitForRows(int aCount, string aCommand)
        {
            string screen = Phone.Run(aCommand);
            // Polls "show" every 50 ms until the row count matches or Wait runs out, and returns
            // the last screen either way, so callers check the count themselves.
            for (Stopwatch watch = Stopwatch.StartNew(); Rows(screen).Length != aCount && watch.Elapsed < Wait; Thread.Sleep(50))
            {
                screen = Phone.Run("show");
            }
            return screen;
        }

        /// <summary>
        /// Back to the main page with Wi-Fi on, no search and every module listed.
        /// </summary>
        public string Home()
        {
            if (mModule == null)
            {
                StartModule();
            }
            string screen = Phone.Run("show");
            for (int i = 0; i < 5 && !screen.StartsWith("== MainPage"); i++)
            {
                // Takes at most five steps: "outside" dismisses a screen containing " over ", and
                // otherwise "back" goes up a page.
                screen = Phone.Run(screen.Contains(" over ") ? "outside" : "back");
            }
            Phone.Run("wifi on");
            if (!screen.Contains("[Find: ]"))
            {
                Phone.Run("search");
            }
            // Five rows means every module is already listed, so a plain "show" is enough;
            // otherwise a refresh asks for them again.
            return WaitForRows(5, Rows(screen).Length == 5 ? "show" : "refresh");
        }

        public void Dispose()
        {
            Phone.Dispose();
            if (mModule != null)
            {
                StopModule();
            }
            // Removes the temporary file that Path.GetTempFileName created in the constructor.
            File.Delete(Environment.GetEnvironmentVariable("DRALELIN_PREFERENCES_FILE"));
        }
    }
}
