/*
 * Checks the core helper classes against the provider that App registers. They cover mapping slot
 * allocation, the per-type version counters of a module, conversion between hardware references
 * and Guids, and firmware sync state kept on a module. They also cover module trees, packing a
 * card into a CardCustomDefault block and module feature flags that follow the store. Each test
 * saves its own entities under fresh Guids, so tests sharing the one store do not see each other's
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dralelin.Core;
using Xunit;

namespace Dralelin.Tests
{
    /// <summary>The core helpers, run through the IDBEntityProvider the program registers.</summary>
    [Collection("App")]
    public class CoreHelperTests
    {
        /// <summary>
        /// Returns what GetById reads back for the new Id, so later assertions work on the stored
        /// entity.
        /// </summary>
        private static T Save<T>(T aEntity) where T : BaseEntity, new()
        {
            App.Db.Create(aEntity, AuthorInfo.Empty, false);
            return App.Db.GetById<T>(aEntity.Id);
        }

        [Fact]
        public void MappingSlotsAreAllocatedInOrderFreedSlotsReusedAndAFullModuleRefused()
        {
            Guid moduleId = Guid.NewGuid();
            // With MaxIndex 3 the users get slots 0 to 2, and the fourth live mapping requested
            // below is refused.
            Save(new ModuleEntityTypeInfo { ModuleId = moduleId, HWId = (int)EntityTypeEnum.User, MaxIndex = 3 });
            User[] users = { new User(), new User(), new User(), new User(), new User() };
            // Commits any mapping that is handed out, so the next call sees that slot taken; null
            // means no slot was given.
            Func<User, List<UserModuleMapping>, UserModuleMapping> allocate = (aUser, aList) =>
            {
                UserModuleMapping mapping = EntityModuleMappingHelper.GetEntityModuleMappingForEntity<UserModuleMapping>(aUser, EntityTypeEnum.User, moduleId, aList);
                if (mapping != null) App.Db.Commit(mapping, AuthorInfo.Empty, false);
                return mapping;
            };
            Guid? replaced;
            // Freeing commits the mapping the helper returns for a null entity at that slot; the
            // Id left in replaced is not checked.
            Action<int> free = aHWId => App.Db.Commit(EntityModuleMappingHelper.GetEntityModuleMappingForHWId<UserModuleMapping>(null, moduleId, aHWId, out replaced), AuthorInfo.Empty, false);

            // Slots go out in order, starting from 0.
            Assert.Equal(new[] { 0, 1 }, new[] { allocate(users[0], null).HWId, allocate(users[1], null).HWId });
            // Asking again for users[0] returns its existing slot 0, not a new slot.
            Assert.Equal(0, allocate(users[0], null).HWId);
            free(0);
            // The freed slot's version is kept so the reuse below can be shown to raise it by one.
            uint version = App.Db.GetByModuleAndHwId<UserModuleMapping>(moduleId, 0).CurrentVersion;
            UserModuleMapping reused = allocate(users[2], null);
            Assert.Equal(0, reused.HWId);
            Assert.Equal(users[2].Id, reused.EntityId);
            Assert.Equal(HardwareState.EntityIsDirty, reused.HWState);
            // On reuse, slot 0 now points at users[2], is marked EntityIsDirty, and its
            // CurrentVersion goes from version to version + 1.
            Assert.Equal(version + 1, reused.CurrentVersion);
            // Slots 0 and 1 are live, so users[3] gets 2; with 0 to 2 all taken, users[4] gets
            // null.
            Assert.Equal(2, allocate(users[3], null).HWId);
            Assert.Null(allocate(users[4], null));

            // With the caller's list (ordered by HWId) the lowest freed slot is taken.
            free(1);
            List<UserModuleMapping> existing = App.Db.GetAllEntityModuleMappingByModuleId<UserModuleMapping>(moduleId).OrderBy(m => m.HWId).ToList();
            // Slot 1 was just freed and is the lowest free entry in existing, so users[4] takes
            // it.
            Assert.Equal(1, allocate(users[4], existing).HWId);

            // A caller's list with every slot live gives no slot, not one at MaxIndex.
            existing = App.Db.GetAllEntityModuleMappingByModuleId<UserModuleMapping>(moduleId).OrderBy(m => m.HWId).ToList();
            // After users[4] took slot 1, slots 0, 1 and 2 are all live again.
            Assert.Null(allocate(new User(), existing));
        }

        [Fact]
        public void ModuleVersionsFollowChangesMadeForTheModule()
        {
            Module module = Save(new Module());
            // All three counters start at 5, so each step below shows which one moves; versions()
            // prints them as Current/LastSync/Module.
            ModuleEntityTypeInfo info = Save(new ModuleEntityTypeInfo { ModuleId = module.Id, HWId = (int)EntityTypeEnum.Card, ModuleVersion = 5, CurrentVersion = 5, LastSyncVersion = 5 });
            CardModuleMapping mapping = Save(new CardModuleMapping { ModuleId = module.Id, HWId = 0, EntityId = Guid.NewGuid() });
            Func<string> versions = () =>
            {
                ModuleEntityTypeInfo stored = ModuleEntityTypeInfoHelper.GetModuleEntityTypeInfo(module, EntityTypeEnum.Card);
                return string.Format("{0}/{1}/{2}", stored.CurrentVersion, stored.LastSyncVersion, stored.ModuleVersion);
            };

            // A change authored by the module itself leaves the counters at 5/5/5, while the empty
            // author at the next call raises CurrentVersion to 6.
            ModuleEntityTypeInfoHelper.IncrementCurrentVersion(EntityTypeEnum.Card, module, new AuthorInfo(module));
            Assert.Equal("5/5/5", versions());
            ModuleEntityTypeInfoHelper.IncrementCurrentVersion(EntityTypeEnum.Card, module, AuthorInfo.Empty);
            Assert.Equal("6/5/5", versions());
            // SetToModuleVersion brings CurrentVersion back to ModuleVersion, which is 5.
            ModuleEntityTypeInfoHelper.SetToModuleVersion(EntityTypeEnum.Card, module.Id);
            Assert.Equal("5/5/5", versions());

            // A changed entity marks its mappings dirty and the module's table of its type.
            TransactionList changes = new TransactionList();
            // The helper appends the mapping and then the module's Card info to changes, and
            // committing them raises CurrentVersion from 5 to 6.
            EntityModuleMappingHelper.UpdateMappingsForUpdate<CardModuleMapping>(mapping.EntityId.Value, AuthorInfo.Empty, changes);
            App.Db.CommitEntities(changes, AuthorInfo.Empty, false);
            Assert.Equal(new BaseEntity[] { mapping, info }, changes.ToArray());
            Assert.Equal(HardwareState.EntityIsDirty, App.Db.GetById<CardModuleMapping>(mapping.Id).HWState);
            Assert.Equal("6/5/5", versions());

            // ResetVersion sets all three counters to 0.
            ModuleEntityTypeInfoHelper.ResetVersion(EntityTypeEnum.Card, module);
            Assert.Equal("0/0/0", versions());
        }

        [Fact]
        public void HardwareReferencesResolveToStoredEntities()
        {
            // The expected Guid carries 0x12 in its first field, 3 in its second and 5 in its last
            // bytes, and ConvertToHWReference gives back 5, 3 and 0x12.
            Guid reference = EntityReferenceResolver.ConvertToGuid(5, 3, 0x12);
            Assert.Equal(new Guid("00000012-0003-0000-0000-000000000005"), reference);
            uint hwId, serial;
            ushort type;
            EntityReferenceResolver.ConvertToHWReference(reference, out hwId, out type, out serial);
            Assert.Equal(new uint[] { 5, 3, 0x12 }, new uint[] { hwId, type, serial });

            Guid moduleId = Guid.NewGuid();
            Door door = Save(new Door { ModuleId = moduleId, HWId = 4, DisplayName = "Front" });
            User user = Save(new User());
            Save(new UserModuleMapping { ModuleId = moduleId, HWId = 7, EntityId = user.Id });
            // This mapping's EntityId names no stored entity, so slot 8 resolves to null.
            Save(new UserModuleMapping { ModuleId = moduleId, HWId = 8, EntityId = Guid.NewGuid() });
            Assert.Equal(door.Id, EntityReferenceResolver.GetEntityId(EntityTypeEnum.Door, 4, moduleId));
            Assert.Equal(user.Id, EntityReferenceResolver.GetEntityId(EntityTypeEnum.User, 7, moduleId));
            Assert.Null(EntityReferenceResolver.GetEntityId(EntityTypeEnum.User, 8, moduleId));
            // A hardware id of -1 resolves to null rather than failing.
            Assert.Null(EntityReferenceResolver.GetEntityId(EntityTypeEnum.Door, -1, moduleId));

            Door copy = door.Clone<Door>();
            // HWState alone does not count as a difference, but a changed DisplayName does.
            copy.HWState = 9;
            Assert.False(EntityReferenceResolver.IsDifferent(copy, door));
            copy.DisplayName = "Back";
            Assert.True(EntityReferenceResolver.IsDifferent(copy, door));
        }

        [Fact]
        public void FirmwareStateAndVersionToInstallAreCommittedOnTheModule()
        {
            Module module = Save(new Module());
            FirmwareUpdateHelper.SetModuleFirmwareCufSyncState(module.Id, FirmwareSyncEnum.Uploading);
            FirmwareUpdateHelper.SetModuleFirmwarePckSyncState(module.Id, FirmwareSyncEnum.PendingInstall);
            FirmwareUpdateHelper.SetModuleFirmwareVersionToInstall(module.Id, "A22", 4, 32, 0x101);
            // Reads wait until the module has been relayed as IsDirty after the three setters.
            Assert.True(App.Relayed(module, EntityStateEnum.IsDirty));
            Assert.Equal(FirmwareSyncEnum.Uploading, FirmwareUpdateHelper.GetModuleFirmwareCufSyncState(module.Id));
            Assert.Equal(FirmwareSyncEnum.PendingInstall, FirmwareUpdateHelper.GetModuleFirmwarePckSyncState(module.Id));
            string name = null;
            byte version = 0, revision = 0;
            uint build = 0;
            // The version comes back through ref parameters: 4, 32 and 0x101 read as "4.32 257".
            FirmwareUpdateHelper.GetModuleFirmwareVersionToInstall(module.Id, ref name, ref version, ref revision, ref build);
            Assert.Equal("A22 4.32 257", string.Format("{0} {1}.{2} {3}", name, version, revision, build));
            // With sync states set, the stored module reports IsModuleUpdating until
            // ResetModuleFirmwareSyncState clears it.
            Assert.True(App.Db.GetById<Module>(module.Id).IsModuleUpdating);

            FirmwareUpdateHelper.ResetModuleFirmwareSyncState(module.Id);
            Assert.False(App.Db.GetById<Module>(module.Id).IsModuleUpdating);
            // An unknown module Id yields FirmwareSyncEnum.Default instead of an error.
            Assert.Equal(FirmwareSyncEnum.Default, FirmwareUpdateHelper.GetModuleFirmwareCufSyncState(Guid.NewGuid()));
        }

        [Fact]
        public void ModuleTreesHoldAModuleWithItsParentsAndChildren()
        {
            Module master = Save(new Module());
            Module child = Save(new Module { ParentModuleId = master.Id });
            // Only expander carries a ProductCode, and only it and master come back from
            // GetModuleExpanderList.
            Module expander = Save(new Module { ParentModuleId = master.Id, ProductCode = "A22X" });
            Module grandChild = Save(new Module { ParentModuleId = child.Id });

            Tree<Module> tree = ModuleTreeHelper.GetModuleTree(master);
            Assert.Equal(master, tree.First.Value);
            // The tree counts master, child, expander and grandChild; grandChild sits at level 3,
            // counting master as level 1, and the tree's list ends with master.
            Assert.Equal(4, tree.Count);
            Assert.Equal(3, tree.LevelOf(grandChild));
            Assert.Equal(master, tree.ToList().Last());

            // Walking up from grandChild gives the chain grandChild, child, master.
            Tree<Module> path = ModuleTreeHelper.GetCompletModuleTree(grandChild);
            Assert.Equal(new[] { grandChild, child, master }, path.ToList());

            List<Module> modules = ModuleTreeHelper.GetModuleList(master);
            Assert.Equal(new HashSet<Module> { master, child, expander, grandChild }, new HashSet<Module>(modules));
            // Children come before their parents, and master comes last.
            Assert.True(modules.IndexOf(grandChild) < modules.IndexOf(child));
            Assert.Equal(master, modules.Last());
            Assert.Equal(new[] { expander, master }, ModuleTreeHelper.GetModuleExpanderList(master));
        }

        [Fact]
        public void CardDefaultsPackAndUnpackACard()
        {
            Guid moduleId = Guid.NewGuid();
            User user = Save(new User());
            Save(new UserModuleMapping { ModuleId = moduleId, HWId = 9, EntityId = user.Id });
            CardFormat format = Save(new CardFormat { Number = 201 });
            Card card = new Card
            {
                UserId = user.Id, PIN = 1234, CardNumber = 0x1122334455UL, CardFormatId = format.Id, IsValid = true, CanAccess = true, CanArm = false,
                IsStolen = true, LockDownOption = (int)LockDownOptionEnum.Override, ActivationDate = new DateTime(2024, 1, 2, 3, 4, 5), DisplayName = "Visitor"
            };
            CardCustomDefault block = new CardCustomDefault();
            // SetValues with the module Id and 3 fills the block, and this card packs to 143
            // bytes.
            block.SetValues(card, moduleId, 3);
            Assert.Equal(143, block.DataLength);

            Card back = block.GetCardDefaultValues();
            Assert.Equal(card.Id, back.Id);
            Assert.Equal(user.Id, back.UserId);
            Assert.Equal(1234, back.PIN);
            Assert.Equal(card.CardNumber, back.CardNumber);
            Assert.Equal(format.Id, back.CardFormatId);
            Assert.Equal(new[] { true, true, false, true }, new[] { back.IsValid, back.CanAccess, back.CanArm, back.IsStolen });
            Assert.Equal((int)LockDownOptionEnum.Override, back.LockDownOption);
            Assert.Equal(card.ActivationDate, back.ActivationDate);
            // ExpirationDate was never set, and it comes back null.
            Assert.Null(back.ExpirationDate);
            Assert.Equal("Visitor", back.DisplayName);

            // No PIN and no user travel as their own markers.
            card.PIN = null;
            card.UserId = null;
            block.SetValues(card, moduleId, 3);
            back = block.GetCardDefaultValues();
            Assert.Null(back.PIN);
            Assert.Null(back.UserId);
        }

        [Fact]
        public void ModuleFeatureGatesReadTheStore()
        {
            Module master = Save(new Module());
            Assert.False(master.IsMacroCounterSupported);
            // The master object is not changed here, yet IsMacroCounterSupported turns true once
            // this row is saved for it.
            Save(new ModuleEntityTypeInfo { ModuleId = master.Id, HWId = 79 });
            Assert.True(master.IsMacroCounterSupported);
            Assert.False(master.IsMacroTimerSupported);
            // Master has no counters set, and the flag is already true for it.
            Assert.True(master.IsGlobalSyncCounterDifferent);

            // With last and current counters both 7 the flag is false; committing a current value
            // of 8 makes it true.
            Module child = Save(new Module { ParentModuleId = master.Id, ProductId = 33, IsGlobalSyncCounterSupported = true, LastGlobalSyncCounter = 7, CurrentGlobalSyncCounter = 7 });
            Assert.False(child.IsGlobalSyncCounterDifferent);
            child.CurrentGlobalSyncCounter = 8;
            App.Db.Commit(child, AuthorInfo.Empty, false);
            Assert.True(child.IsGlobalSyncCounterDifferent);

            child.ModuleReplacementType = (byte)ModuleReplacementTypeEnum.TableOnly;
            child.UpdateReplacementType();
            // The freshly read stored module reports IsUnknownReplacementType, so
            // UpdateReplacementType saved the TableOnly change.
            Assert.True(App.Db.GetById<Module>(child.Id).IsUnknownReplacementType);
        }
    }
}
