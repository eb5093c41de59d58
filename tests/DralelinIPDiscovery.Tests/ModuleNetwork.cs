/*
 * Runs the DralelinModule process on one free loopback port and a UDP relay on another, and points
 * the discovery settings at the relay so that requests from the services under test pass through
 * it. Relay gives each client endpoint its own upstream socket and Return thread, and Return
 * copies the module's replies back, putting a corrupted copy and an empty datagram before each
 * ping reply. The core is loaded and the list built on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Dralelin.Core;
using Dralelin.Tests;
using Dralelin.ViewModel;
using DralelinFinder.Dralelin;
using Xunit;

namespace DralelinIPDiscovery.Tests
{
    /// <summary>
    /// stubs/DralelinModule on a loopback port, reached through a relay on the discovery port
    /// that puts a corrupted copy before every ping reply, and the services joined as the app
    /// joins them (DralelinCore on a UI thread).
    /// </summary>
    public sealed class ModuleNetwork : IDisposable
    {
        public readonly UiThread Ui = new UiThread();
        public readonly ModuleDiscoveredInfoViewModelList List;
        private readonly Process mModule;
        private readonly UdpClient mRelay;
        private readonly Dictionary<IPEndPoint, UdpClient> mUpstreams = new Dictionary<IPEndPoint, UdpClient>();

        public ModuleNetwork()
        {
            int modulePort = FreePort();
            mModule = Process.Start(new ProcessStartInfo("dotnet", "\"" + StandInPath() + "\"")
            {
                Environment = { ["DRALELIN_DISCOVERY_ADDRESS"] = "127.0.0.1", ["DRALELIN_DISCOVERY_PORT"] = modulePort.ToString() },
                RedirectStandardOutput = true,
            });
            // Blocks until the module's first stdout line, which must contain "listening", so
            // discovery never starts before the module is bound.
            Assert.Contains("listening", mModule.StandardOutput.ReadLine());
            // Drains the rest of stdout in the background so the redirected pipe never fills and
            // stalls the module.
            mModule.StandardOutput.BaseStream.CopyToAsync(Stream.Null);

            mRelay = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            // These are set before LoadDralelin so that the services under test send to the
            // relay's port and not to the module's.
            Environment.SetEnvironmentVariable("DRALELIN_DISCOVERY_ADDRESS", "127.0.0.1");
            Environment.SetEnvironmentVariable("DRALELIN_DISCOVERY_PORT", ((IPEndPoint)mRelay.Client.LocalEndPoint).Port.ToString());
            new Thread(() => Relay(new IPEndPoint(IPAddress.Loopback, modulePort))) { IsBackground = true }.Start();

            Ui.Run(() => { DralelinCore.LoadDralelin(); return 0; });
            List = Ui.Run(() => new ModuleDiscoveredInfoViewModelList(true));
        }

        private void Relay(IPEndPoint aModule)
        {
            while (true)
            {
                IPEndPoint client = null;
                byte[] request;
                try { request = mRelay.Receive(ref client); }
                catch (Exception) { return; }
                UdpClient upstream;
                lock (mUpstreams)
                {
                    // One upstream socket per client endpoint means replies arriving on it go back
                    // to that client alone. The lock is needed because Dispose enumerates the same
                    // map.
                    if (!mUpstreams.TryGetValue(client, out upstream))
                    {
                        upstream = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
                        mUpstreams.Add(client, upstream);
                        IPEndPoint replyTo = client;
                        new Thread(() => Return(upstream, replyTo)) { IsBackground = true }.Start();
                    }
                }
                upstream.Send(request, request.Length, aModule);
            }
        }

        private void Return(UdpClient aUpstream, IPEndPoint aClient)
        {
            while (true)
            {
                IPEndPoint from = null;
                try
                {
                    byte[] reply = aUpstream.Receive(ref from);
                    // By this check, a ping reply is longer than 14 bytes with 0 in byte 6 and 1
                    // in byte 7; all other replies pass through unchanged.
                    if (reply.Length > 14 && reply[6] == 0 && reply[7] == 1)
                    {
                        // A ping reply: first a copy with another serial number whose data
                        // checksum is left wrong (the packet checksum is mended), and an empty
                        // datagram.
                        byte[] corrupted = (byte[])reply.Clone();
                        corrupted[14] ^= 0x80;
                        // Flipping the top bit moves byte 14 by plus or minus 0x80, and the
                        // big-endian checksum in bytes 10 and 11 is moved by the same amount. For
                        // example, byte 14 at 0x12 becomes 0x92 and a checksum of 0x0100 becomes
                        // 0x0180.
                        int packetChecksum = (reply[10] << 8 | reply[11]) + corrupted[14] - reply[14];
                        corrupted[10] = (byte)(packetChecksum >> 8);
                        corrupted[11] = (byte)packetChecksum;
                        mRelay.Send(corrupted, corrupted.Length, aClient);
                        mRelay.Send(new byte[0], 0, aClient);
                    }
                    // The genuine reply is always sent last, after the two extra datagrams.
                    mRelay.Send(reply, reply.Length, aClient);
                }
                catch (Exception)
                {
                    return;
                }
            }
        }

        private static int FreePort()
        {
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }
        }

        /// <summary>The stand-in built beside this test project, in the same configuration.</summary>
        private static string StandInPath()
        {
            DirectoryInfo output = new DirectoryInfo(AppContext.BaseDirectory);
            // For an output folder such as .../bin/Debug/net10.0/, the parent's name gives the
            // configuration, here Debug.
            string configuration = output.Parent.Name;
            DirectoryInfo root = output;
            // Walks up to the directory holding Dralelin.sln, then down into the module project's
            // output for the same configuration.
            while (!File.Exists(Path.Combine(root.FullName, "Dralelin.sln")))
            {
                root = root.Parent;
            }
            return Path.Combine(root.FullName, "stubs", "DralelinModule", "bin", configuration, "net10.0", "DralelinModule.dll");
        }

        public void Dispose()
        {
            // The receiver is closed first. Closing mRelay and every upstream then makes the
            // Receive calls in Relay and Return throw, which ends those threads.
            DralelinCore.Instance.DiscoverModulesCloseReceiver();
            mRelay.Close();
            lock (mUpstreams)
            {
                foreach (UdpClient upstream in mUpstreams.Values)
                {
                    upstream.Close();
                }
            }
            mModule.Kill();
            mModule.WaitForExit(5000);
        }
    }
}
