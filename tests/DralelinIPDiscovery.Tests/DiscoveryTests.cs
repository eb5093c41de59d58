/*
 * Checks module discovery and remote modification over loopback against the shared ModuleNetwork,
 * whose relay puts a corrupted copy and an empty datagram before each ping reply. Rows are read on
 * the network's UI thread, and Rediscover repeats discovery until a row meets a condition. Each
 * modifying test edits a different module, so the Master details checked in the first test stay
 * the same in any test order.
 */
using System;
using System.Linq;
using Dralelin.Core;
using Dralelin.IPDiscovery;
using Dralelin.ModuleDiscoveryBusinessModel;
using Dralelin.ViewModel;
using Xunit;

namespace DralelinIPDiscovery.Tests
{
    /// <summary>Discovery and modification against stubs/DralelinModule over loopback.</summary>
    public class DiscoveryTests : IClassFixture<ModuleNetwork>
    {
        private const uint Master = 10625025, Child = 10625026, OtherChild = 10625027;
        private readonly ModuleNetwork mNetwork;

        public DiscoveryTests(ModuleNetwork aNetwork)
        {
            mNetwork = aNetwork;
        }

        private ModuleDiscoveredInfoViewModel Row(uint aSerial)
        {
            // Reads the list on the UI thread and gives null when no row has that serial yet.
            return mNetwork.Ui.Run(() => mNetwork.List.FirstOrDefault(r => r.HWSerialNumberAsNumber == aSerial));
        }

        /// <summary>Discovers again until the module's row satisfies aCondition.</summary>
        private ModuleDiscoveredInfoViewModel Rediscover(uint aSerial, Func<ModuleDiscoveredInfoViewModel, bool> aCondition)
        {
            ModuleDiscoveryFacade.Instance.DiscoverModulesCommand();
            // Looks the row up afresh on every check and again after the wait, so the returned row
            // reflects the latest discovery.
            Assert.True(mNetwork.Ui.WaitFor(() => { var row = Row(aSerial); return row != null && aCondition(row); }));
            return Row(aSerial);
        }

        [Fact]
        public void DiscoveryListsEveryModuleMasterFirstAndDropsCorruptedReplies()
        {
            ModuleDiscoveryFacade.Instance.DiscoverModulesCommand();
            Assert.True(mNetwork.Ui.WaitFor(() => mNetwork.List.Count >= 3));
            // Once three rows appear, this pause gives late or corrupted replies time to add extra
            // rows, which the exact three-element check below would catch.
            System.Threading.Thread.Sleep(500);

            // The order is part of the check: Master must come first.
            Assert.Equal(new[] { Master, Child, OtherChild }, mNetwork.Ui.Run(() => mNetwork.List.Select(r => r.HWSerialNumberAsNumber).ToArray()));
            ModuleDiscoveredInfo master = Row(Master).BaseEntity;
            Assert.Equal("Main entrance", master.DisplayName);
            Assert.Equal("A22KM", master.ProductCode);
            Assert.Equal("127.0.0.11", master.IPAddress);
            Assert.Equal("255.0.0.0", master.SubnetMask);
            Assert.Equal((ushort)10000, master.SoftwarePort);
            Assert.Equal((ushort)80, master.WebPort);
            Assert.Equal((ushort)443, master.HTTPSWebPort);
            Assert.Equal("02:00:00:A2:20:01", master.MACAddress);
            Assert.Equal("3.2", master.FirmwareVersion);
            Assert.Equal("1042", master.FirmwareBuild);
            // The child reports Master's serial as its GlobalHWSerialNumber.
            Assert.Equal(Master, Row(Child).BaseEntity.GlobalHWSerialNumber);
        }

        [Fact]
        public void DiscoveryWorksAgainAfterTheReceiverIsClosed()
        {
            Rediscover(Master, r => true);
            // With the receiver closed and the list emptied, the second Rediscover passes only if
            // discovery opens a receiver again and fills the list again.
            ModuleDiscoveryFacade.Instance.DiscoverModulesCloseReceiver();
            mNetwork.Ui.Run(() => { mNetwork.List.Clear(); return 0; });

            Rediscover(Master, r => true);
        }

        [Fact]
        public void ServerPasswordChangesSettingsAndAWrongOneIsRefused()
        {
            ModuleDiscoveredInfo info = Rediscover(Child, r => true).BaseEntity;
            // The same edited entity is sent first with a wrong server password and then with the
            // right one.
            info.IPAddress = "127.0.0.21";
            info.DisplayName = "Side door";

            ModuleDiscovererException refused = Assert.Throws<ModuleDiscovererException>(
                () => ServiceLocator.Get<IModuleDiscoverer>().ModifyModulesServer(info, "wrong"));
            // A refused server password gives ErrorCode 2, and a fresh discovery still shows the
            // old address 127.0.0.12.
            Assert.Equal(2, refused.ErrorCode);
            Assert.Equal("127.0.0.12", Rediscover(Child, r => true).IPAddress);

            ServiceLocator.Get<IModuleDiscoverer>().ModifyModulesServer(info, "server-pass");
            // Waits until a discovery reply carries the new address before the name is checked.
            ModuleDiscoveredInfoViewModel changed = Rediscover(Child, r => r.IPAddress == "127.0.0.21");
            Assert.Equal("Side door", changed.DisplayName);
        }

        [Fact]
        public void UserCredentialsChangeSettingsAndWrongOnesAreRefused()
        {
            ModuleDiscoveredInfo info = Rediscover(OtherChild, r => true).BaseEntity;
            info.WebPort = 8081;

            // A wrong password and an unknown user name both give ErrorCode 3, unlike the server
            // path's 2.
            Assert.Equal(3, Assert.Throws<ModuleDiscovererException>(
                () => ServiceLocator.Get<IModuleDiscoverer>().ModifyModulesUser(info, "installer", "wrong")).ErrorCode);
            Assert.Equal(3, Assert.Throws<ModuleDiscovererException>(
                () => ServiceLocator.Get<IModuleDiscoverer>().ModifyModulesUser(info, "nobody", "gate-user")).ErrorCode);

            ServiceLocator.Get<IModuleDiscoverer>().ModifyModulesUser(info, "installer", "gate-user");
            // Only the right user name and password together change the web port to 8081.
            Rediscover(OtherChild, r => r.WebPort == 8081);
        }
    }
}
