/*
 * Checks how ModuleDiscoveredInfoViewModelList turns published ModuleDiscoveredInfo reports into
 * rows. Publish updates one report through App.Db and waits for its IsDirty notice. Rows and
 * Sorted read the serials on the UI thread, and each test disposes its lists there in finally. The
 * first test covers row order, repeated reports and search, and the second covers the filters the
 * constructors take and the exclusion of configured modules.
 */
using System;
using System.Linq;
using Dralelin.Core;
using Dralelin.ViewModel;
using Xunit;

namespace Dralelin.Tests
{
    /// <summary>
    /// Lists are made on the UI thread, as MainPage makes its list; modules are published through the
    /// registered provider, as discovery publishes them, and reach the list's OnEntityUpdated there.
    /// </summary>
    [Collection("App")]
    public class DiscoveredModuleListTests
    {
        private static void Publish(uint aSerial, string aCode, string aName = null, uint aMaster = 0, string aIPAddress = null)
        {
            // A child passes its master's serial as GlobalHWSerialNumber, while masters and other
            // modules pass 0.
            ModuleDiscoveredInfo info = new ModuleDiscoveredInfo { HWSerialNumber = aSerial, ProductCode = aCode, DisplayName = aName, GlobalHWSerialNumber = aMaster, IPAddress = aIPAddress };
            App.Db.Update(info, AuthorInfo.Empty, false);
            Assert.True(App.Relayed(info, EntityStateEnum.IsDirty));
        }

        private static uint[] Rows(ModuleDiscoveredInfoViewModelList aList)
        {
            // The list is read on the UI thread, where its updates arrive.
            return App.Ui.Run(() => aList.Select(v => v.HWSerialNumberAsNumber).ToArray());
        }

        private static uint[] Sorted(ModuleDiscoveredInfoViewModelList aList)
        {
            // Used where row order is not under test, only which serials are listed.
            return Rows(aList).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void PublishedModulesBecomeOneRowPerSerialWithMastersFirstAndAreSearchable()
        {
            uint other = App.NewSerial(), child = App.NewSerial(), master = App.NewSerial();
            ModuleDiscoveredInfoViewModelList list = App.Ui.Run(() => new ModuleDiscoveredInfoViewModelList(true));
            try
            {
                Publish(other, "A50", "Store");
                Publish(child, "A22", "Door", master);
                Publish(master, "A22M", "Hall");
                // The master was published last, yet it is listed first, followed by its child and
                // then the unrelated module.
                Assert.Equal(new[] { master, child, other }, Rows(list));

                // A report without a name keeps the named row; a named one replaces it.
                Publish(master, "A22M");
                Assert.Equal("Hall", App.Ui.Run(() => list[0].DisplayName));
                // The named report, which also brings an IP address, replaces the master's row in
                // place, so the order stays master, child, other.
                Publish(master, "A22M", "Lobby", 0, "10.0.0.7");
                Assert.Equal(new[] { master, child, other }, Rows(list));
                Assert.Equal("Lobby", App.Ui.Run(() => list[0].DisplayName));

                Func<string, uint[]> search = q => App.Ui.Run(() => list.GetSearchResults(q).Select(v => v.HWSerialNumberAsNumber).ToArray());
                // Search matches the name case-insensitively, the IP address and the lowercased
                // serial string, and an empty query returns all three rows.
                Assert.Equal(new[] { master }, search("lobby"));
                Assert.Equal(new[] { master }, search("10.0.0.7"));
                Assert.Equal(new[] { child }, search(SerialNumber.ToString(child).ToLower()));
                Assert.Equal(3, search("").Length);
            }
            finally
            {
                App.Ui.Send(_ => list.Dispose(), null);
            }
        }

        [Fact]
        public void FiltersAndConfiguredModulesDecideWhichModulesAreListed()
        {
            // Eight serials, each published once with the product code at the same index in codes.
            uint[] s = Enumerable.Range(0, 8).Select(i => App.NewSerial()).ToArray();
            string[] codes = { "A50", "A22", "A50", "AC22M", "A22K", "A22KM", "A50M", "A50" };
            // s[7] is also stored as a configured Module, which the last list, built with false,
            // leaves out.
            Module configured = new Module { HWSerialNumber = s[7] };
            App.Db.Create(configured, AuthorInfo.Empty, false);
            Assert.True(App.Relayed(configured, EntityStateEnum.IsNew));
            // In order, the lists filter by a Module's serial, by a SerialNumber, by code A50, by
            // the A22M and A22K families, and by no code with false.
            ModuleDiscoveredInfoViewModelList[] lists = App.Ui.Run(() => new[]
            {
                new ModuleDiscoveredInfoViewModelList(true, new Module { HWSerialNumber = s[0] }),
                new ModuleDiscoveredInfoViewModelList(true, new SerialNumber(s[1])),
                new ModuleDiscoveredInfoViewModelList(true, "A50"),
                new ModuleDiscoveredInfoViewModelList(true, "A22M", true),
                new ModuleDiscoveredInfoViewModelList(true, "A22K", true),
                new ModuleDiscoveredInfoViewModelList(false)
            });
            try
            {
                for (int i = 0; i < s.Length; i++)
                {
                    Publish(s[i], codes[i]);
                }
                Assert.Equal(new[] { s[0] }, Rows(lists[0]));
                Assert.Equal(new[] { s[1] }, Rows(lists[1]));
                // Code A50 takes exact A50 reports only: s[0], s[2] and s[7], not A50M at s[6].
                Assert.Equal(new[] { s[0], s[2], s[7] }, Sorted(lists[2]));
                // The A22M family takes A22, AC22M, A22K and A22KM, which are s[1], s[3], s[4] and
                // s[5].
                Assert.Equal(new[] { s[1], s[3], s[4], s[5] }, Sorted(lists[3]));
                // An A22K-family filter narrows to its code without the master "M" (as the code says).
                Assert.Equal(new[] { s[4] }, Rows(lists[4]));
                // Only the configured s[7] is missing from this list.
                Assert.Equal(s.Take(7).ToArray(), Sorted(lists[5]));
            }
            finally
            {
                // The lists are disposed on the UI thread, where they were made.
                App.Ui.Send(_ => Array.ForEach(lists, l => l.Dispose()), null);
            }
        }
    }
}
