/*
 * Unit tests for the core entity and service types, each built in memory with no database or UI
 * thread: the transaction list, change tracking and cloning, the service locator, connection-state
 * classification, per-type sync progress, event extra-entity slots and their display text, module
 * product and firmware rules, macro command buffers, member names read from expressions, and
 * week-of-month date helpers. The tests do not depend on each other, except that the service
 * locator is static and is shared by every test in the process.
 */
using System;
using System.Collections.Generic;
using MethodInfo = System.Reflection.MethodInfo;
using PropertyInfo = System.Reflection.PropertyInfo;
using Dralelin.Core;
using Xunit;

namespace DralelinCore.Tests
{
    public interface ITestService : IServiceInterface { }

    /// <summary>
    /// The smallest service for the locator test: it registers under ITestService and writes its
    /// name to the shared log when disposed, so the order in which services are disposed can be
    /// read back from the log.
    /// </summary>
    class TestService : BaseServiceDisposable<ITestService>, ITestService
    {
        public readonly List<string> Log;
        readonly string mName;
        public TestService(string aName, List<string> aLog) { mName = aName; Log = aLog; }
        protected override void Dispose(bool aDisposing) { Log.Add(mName); }
    }

    public class EntityTests
    {
        [Fact]
        public void TransactionListKeepsOnePendingActionPerEntity()
        {
            // Each Add call marks the entity's State, so a state tells which pending action the
            // list holds for it.
            var list = new TransactionList();
            Module created = new Module(), updated = new Module(), deleted = new Module();
            list.AddCreate(created);
            list.AddUpdate(updated);
            list.AddDelete(deleted);
            Assert.Equal(new[] { EntityStateEnum.IsNew, EntityStateEnum.IsDirty, EntityStateEnum.IsToBeDeleted },
                new[] { created.State, updated.State, deleted.State });

            // A second create of an entity that is already pending is refused, and the message
            // names its Id so the failing entity can be found.
            var error = Assert.Throws<ArgumentException>(() => list.AddCreate(created));
            Assert.Contains(created.Id.ToString(), error.Message);
            // A pending create is kept as it is by an update; a delete of a copy cancels it.
            list.AddUpdate(created);
            Assert.Equal(EntityStateEnum.IsNew, created.State);
            // The clone carries the same Id, so the delete is matched to the pending create and
            // both leave the list, as nothing needs to reach storage.
            list.AddDelete(created.Clone());
            Assert.DoesNotContain(created, list);
            // So does a delete of the created instance itself.
            list.AddCreate(created);
            list.AddDelete(created);
            Assert.DoesNotContain(created, list);
            // A pending update is replaced by the deleted copy, which moves to the end.
            list.AddDelete(updated.Clone());
            Assert.Equal(new BaseEntity[] { deleted, updated }, (List<BaseEntity>)list);
            Assert.NotSame(updated, list[1]);
            Assert.Equal(EntityStateEnum.IsToBeDeleted, list[1].State);

            // Same Id but another type is another entity.
            var sameId = new HWModuleInfo(deleted.Id) { State = EntityStateEnum.IsDirty };
            list.Add(sameId);
            Assert.Equal(3, list.Count);
            // A plain Add of a fresh Module is refused, since a new Module's State is not a
            // pending one; only its AddCreate, AddUpdate or AddDelete sets a state.
            Assert.Throws<ArgumentException>(() => list.Add(new Module()));
            Assert.Throws<ArgumentNullException>(() => list.AddUpdate((BaseEntity)null));
        }

        [Fact]
        public void ChangeTrackedEntityClonesAndResets()
        {
            var entity = new PrimaryPowerCustomDefault();
            Assert.False(entity.HasChanges);
            // UpdateState reports whether there are changes and, when there are, moves a Default
            // entity to IsDirty.
            Assert.False(entity.UpdateState());
            entity.DisplayName = "Mains";
            Assert.True(entity.HasChanges);
            Assert.True(entity.UpdateState());
            Assert.Equal(EntityStateEnum.IsDirty, entity.State);

            // The clone compares equal to the entity and copies its values, but starts clean with
            // a Default state; the source keeps its own changes.
            var clone = entity.Clone<PrimaryPowerCustomDefault>();
            Assert.Equal(entity, clone);
            Assert.Equal("Mains", clone.DisplayName);
            Assert.False(clone.HasChanges);
            Assert.Equal(EntityStateEnum.Default, clone.State);
            Assert.True(entity.HasChanges);

            entity.ResetState();
            Assert.False(entity.HasChanges);
            Assert.Equal(EntityStateEnum.Default, entity.State);
            // An IsNew entity stays IsNew when its changes are applied, so a pending create is not
            // turned into an update.
            entity.State = EntityStateEnum.IsNew;
            entity.HWId = 3;
            Assert.True(entity.UpdateState());
            Assert.Equal(EntityStateEnum.IsNew, entity.State);
        }

        [Fact]
        public void ServiceLocatorFindsByInterfaceAndDisposesInReverse()
        {
            var log = new List<string>();
            var first = new TestService("first", log);
            ServiceLocator.Add(first);
            ServiceLocator.Add(new TestService("second", log));
            // Both services claim ITestService, and Get returns the one added first.
            Assert.Same(first, ServiceLocator.Get<ITestService>());
            Assert.Equal(typeof(ITestService).ToString(), first.ServiceName);
            // This check assumes that nothing else in the process has added an IEncrypter before
            // this test runs.
            Assert.Null(ServiceLocator.TryGet<IEncrypter>());
            Assert.Throws<ServiceNotFoundException>(() => ServiceLocator.Get<IEncrypter>());
            ServiceLocator.Add(Encrypter.Instance);
            Assert.Same(Encrypter.Instance, ServiceLocator.Get<IEncrypter>());

            // Dispose empties the locator. Only "first" is logged, so the second service of the
            // same interface was never held by the locator.
            ServiceLocator.Dispose();
            Assert.Equal(new[] { "first" }, log);
            Assert.Null(ServiceLocator.TryGet<ITestService>());
        }

        [Fact]
        public void HWConnectionStateClassifiesStates()
        {
            // The serial number 0x1234 is printed as eight hex digits, "00001234".
            var pending = new HWConnectionState(HWConnectionStateEnum.WaitServerLoginReply, new SerialNumber(0x1234));
            Assert.True(pending.IsPresent);
            Assert.False(pending.IsServerConnected || pending.IsConnected || pending.IsDisconnected);
            Assert.Equal("00001234", pending.ConnectionSerialNumber.ToString());
            // Each state below is classified into present, server-connected, user-connected and
            // connected flags; a connection state counts as changed but is not one that must be
            // saved.
            var server = new HWConnectionState(HWConnectionStateEnum.WaitUserLoginReply, SerialNumber.Empty);
            Assert.True(server.IsServerConnected && server.IsPresent && !server.IsUserConnected);
            var user = new HWConnectionState(HWConnectionStateEnum.WaitDisconnectServerReply, SerialNumber.Empty);
            Assert.True(user.IsConnected && user.IsUserConnected && user.IsServerConnected);
            var idle = new HWConnectionState();
            Assert.True(idle.IsDisconnected && !idle.IsPresent);
            // A state that waits for a disconnect and reboot is not present.
            Assert.False(new HWConnectionState(HWConnectionStateEnum.WaitDisconnectedReboot, SerialNumber.Empty).IsPresent);
            Assert.True(idle.HasChanges && !idle.MustSave);
        }

        [Fact]
        public void HWModuleInfoTracksProgressPerEntityType()
        {
            var info = new HWModuleInfo(Guid.NewGuid());
            Assert.False(info.HasChanges);
            // Each Update call is for one entity type. The third call replaces the Card item, so
            // two items remain and the Card item holds the last figures: progress 0.75 and 8
            // completed out of 10.
            info.Update(EntityTypeEnum.Card, SynchronizerStatusEnum.Synchronizing, 0.5, true, false, 10, 5);
            info.Update(EntityTypeEnum.User, SynchronizerStatusEnum.OutOfSync, 0.25, false, true, 4, 1);
            info.Update(EntityTypeEnum.Card, SynchronizerStatusEnum.Synchronizing, 0.75, true, false, 10, 8);
            Assert.Equal(2, info.EntityInfoItems.Count);
            HWModuleInfoEntityItem card = info.GetEntityItem(EntityTypeEnum.Card);
            Assert.Equal(0.75, card.CurrentStateProgress);
            Assert.Equal(8, card.CompletedCount);
            // The totals on the module info follow the Card item, which was the last one updated.
            Assert.Equal(8, info.CompletedCount);
            Assert.True(info.HasChanges);
            info.ResetState();
            Assert.False(info.HasChanges);
            Assert.Equal(10, info.ExpectedCount);

            // The card view keeps only the Card item and shares that same instance; the master
            // view copies every item.
            var cardView = new HWModuleInfoCard(info.ModuleId);
            cardView.Copy(info);
            Assert.Same(card, Assert.Single(cardView.EntityInfoItems));
            var master = new HWModuleInfoMaster(info.ModuleId);
            master.Copy(info);
            Assert.Equal(info.EntityInfoItems, master.EntityInfoItems);
            // Asking for a type that has no item creates one, which brings the count from two to
            // three.
            Assert.Equal(EntityTypeEnum.Door, info.GetEntityItem(EntityTypeEnum.Door).SyncEntityType);
            Assert.Equal(3, info.EntityInfoItems.Count);
            // Dispose clears the items, so a lookup afterwards gives null.
            info.Dispose();
            Assert.Null(info.GetEntityItem(EntityTypeEnum.Card));
        }

        [Fact]
        public void HWEventExtraEntitySlots()
        {
            var hwEvent = new HWEvent { ObjectType = (ushort)EntityTypeEnum.Door, ObjectHWId = 2, ObjectModuleHWSerialNumber = 9 };
            var extra = new HWEvent.ExtraEntitySt { EntityHWId = 5, EntityType = (ushort)EntityTypeEnum.User, EntityModuleHWSerialNumber = 0xABCD };
            // Slot 7 is set with an extra entity; slot 0 and any unset slot report the main
            // object's entity type instead.
            hwEvent.SetExtraEntity(7, extra);
            Assert.Equal(extra, hwEvent.GetExtraEntity(7));
            Assert.Equal((int)EntityTypeEnum.User, hwEvent.getEntityType(7));
            // An unset slot (Undefined) and index 0 give the main object's type.
            Assert.Equal((int)EntityTypeEnum.Door, hwEvent.getEntityType(3));
            Assert.Equal((int)EntityTypeEnum.Door, hwEvent.getEntityType(0));
            // An unset slot gives EntityHWId -1, while index 8 gives the main object's HWId of 2.
            Assert.Equal(-1, hwEvent.GetExtraEntity(1).EntityHWId);
            Assert.Equal(2, hwEvent.GetExtraEntity(8).EntityHWId);
            List<HWEvent.ExtraEntitySt> all = hwEvent.GetExtraEntities();
            // The list has one entry for each extra slot plus one more, and slot 7 sits at index
            // 7.
            Assert.Equal(HWEvent.NbExtraEntity + 1, all.Count);
            Assert.Equal(extra, all[7]);
            Assert.False(hwEvent.MustCache);
        }

        [Fact]
        public void HWEventHelperNamesEventsAndFormatsObjectIds()
        {
            var hwEvent = new HWEvent { ObjectType = (ushort)EntityTypeEnum.Door, EventType = (byte)HWEventDoorEnum.DOOR_EVENT_FORCED, ObjectHWId = 12 };
            // For a door event, the event type is shown by its enum name and the object HWId in
            // decimal.
            Assert.Equal("DOOR_EVENT_FORCED", HWEventHelper.GetEventType(hwEvent));
            Assert.Equal("12", HWEventHelper.GetEventObjectHWId(hwEvent));
            // 251 is shown as "Updated" and 200, which has no name, as its number.
            hwEvent.EventType = 251;
            Assert.Equal("Updated", HWEventHelper.GetEventType(hwEvent));
            hwEvent.EventType = 200;
            Assert.Equal("200", HWEventHelper.GetEventType(hwEvent));
            // For a module object, the event type is shown as a number padded to three characters,
            // so 7 becomes "  7".
            hwEvent.ObjectType = (ushort)EntityTypeEnum.Module;
            hwEvent.EventType = 7;
            Assert.Equal("  7", HWEventHelper.GetEventType(hwEvent));
            // The HWId is read as unsigned 32-bit, so -2 is shown as 4294967294, while -1 is shown
            // as FFFFFFFF.
            hwEvent.ObjectHWId = -2;
            Assert.Equal("4294967294", HWEventHelper.GetEventObjectHWId(hwEvent));
            hwEvent.ObjectHWId = -1;
            Assert.Equal("FFFFFFFF", HWEventHelper.GetEventObjectHWId(hwEvent));

            // For module-table events the HWId is shown as eight hex digits, but the MISSING event
            // type gives a different text, "6699". A null event gives empty text in both helpers.
            var moduleEvent = new HWEvent { ObjectType = (ushort)EntityTypeEnum.ModuleTable, ObjectHWId = 0x1A2B };
            moduleEvent.EventType = (byte)HWEventModuleTableEnum.ADD;
            Assert.Equal("00001A2B", HWEventHelper.GetEventObjectHWId(moduleEvent));
            Assert.Equal("ADD", HWEventHelper.GetEventType(moduleEvent));
            moduleEvent.EventType = (byte)HWEventModuleTableEnum.MODULE_TABLE_EVENT_MISSING;
            Assert.Equal("6699", HWEventHelper.GetEventObjectHWId(moduleEvent));
            Assert.Equal(string.Empty, HWEventHelper.GetEventType(null));
            Assert.Equal(string.Empty, HWEventHelper.GetEventObjectHWId(null));
        }

        [Fact]
        public void ModuleClassifiesProductsAndGatesFirmware()
        {
            // The test expects these product ids and product codes to map to unit kinds; setting a
            // parent module stops a unit from being the master.
            var controller = new Module { ProductId = 27 };
            Assert.True(controller.IsModuleUnit && controller.IsMasterUnit && controller.IsOlderProduct);
            Assert.False(controller.IsExpanderUnit);
            controller.ParentModuleId = Guid.NewGuid();
            Assert.False(controller.IsMasterUnit);
            var reader = new Module { ProductId = 30 };
            Assert.True(reader.IsReaderUnit && reader.IsExpanderUnit && !reader.IsExpanderUnitOnly && !reader.IsModuleUnit);
            Assert.True(new Module { ProductCode = "A22KX" }.IsExpanderUnitOnly);
            Assert.True(new Module { ProductCode = "A22K-ECM" }.IsElevatorModuleUnit);
            var a22k = new Module { ProductId = 33 };
            Assert.True(a22k.IsA22KModuleUnit);
            // A reported role overrides the product id.
            a22k.IsRoleSupported = true;
            a22k.ModuleRole = ModuleRoleEnum.Reader;
            Assert.False(a22k.IsA22KModuleUnit || a22k.IsModuleUnit);
            Assert.True(a22k.IsReaderUnit);
            a22k.ModuleRole = ModuleRoleEnum.Master;
            Assert.True(a22k.IsMasterUnit);

            // Lock-down support follows the firmware revision (30 allows it, 25 does not) unless
            // the flag is set directly.
            var unit18 = new Module { ProductId = 18, FirmwareVersion = 4, FirmwareRevision = 30 };
            Assert.True(unit18.IsLockDownSupported);
            unit18.FirmwareRevision = 25;
            Assert.False(unit18.IsLockDownSupported);
            unit18.IsLockDownSupported = true;
            Assert.True(unit18.IsLockDownSupported);
            Assert.False(unit18.IsNeedsToWaitBeforeAccessLevelSync);
            Assert.True(new Module { ProductId = 17 }.IsNeedsToWaitBeforeAccessLevelSync);

            // While the firmware counts as old, IsCNILSupported reads false even though it was
            // set; raising the version to 4 reveals the stored true.
            var old = new Module { ProductId = 17, FirmwareVersion = 2, IsCNILSupported = true };
            Assert.True(old.IsOldFirmwareVersion);
            Assert.False(old.IsCNILSupported);
            old.FirmwareVersion = 4;
            Assert.False(old.IsOldFirmwareVersion);
            Assert.True(old.IsCNILSupported);
            old.FirmwareRevision = 32;
            // With revision 32, CCP firmware-file support needs a build of at least 0x101.
            old.FirmwareBuild = 0x100;
            Assert.False(old.IsOlderProductSupportCCPFirmwareFile);
            old.FirmwareBuild = 0x101;
            Assert.True(old.IsOlderProductSupportCCPFirmwareFile);
            Assert.False(old.IsModuleUpdating);
            // Any nonzero FirmwareCufSyncState counts as updating.
            old.FirmwareCufSyncState = 1;
            Assert.True(old.IsModuleUpdating);
        }

        [Fact]
        public void MacroCommandTypesRoundTripThroughTheBuffer()
        {
            var macro = new Macro();
            foreach (MacroCommandType type in new[] { MacroCommandType.BypassCommand, MacroCommandType.SingleCommand })
            {
                // Each of the two typed commands gets a 256-byte buffer and a 4-byte command size,
                // and it decodes back to its own type.
                byte[] buffer = macro.getCommandBufferFrom((byte)type);
                Assert.Equal(256, buffer.Length);
                Assert.Equal(4, macro.CommandSize);
                Assert.Equal((byte)type, Macro.getCommandTypeFrom(Macro.getCommandNumber((byte)type), buffer));
            }
            // PresetOrGroupCommand maps to command number 0, and buffer byte 1 set to 3 decodes
            // back to it. Other command numbers, such as 5, pass through whatever the buffer
            // holds, and a null buffer gives 0.
            Assert.Equal(0, Macro.getCommandNumber((byte)MacroCommandType.PresetOrGroupCommand));
            Assert.Equal((byte)MacroCommandType.PresetOrGroupCommand, Macro.getCommandTypeFrom(0, new byte[] { 0, 3, 0, 0 }));
            Assert.Equal(5, Macro.getCommandNumber(5));
            Assert.Equal(5, Macro.getCommandTypeFrom(5, new byte[] { 0xff, 0xff, 0xff, 0xff }));
            Assert.Equal(0, Macro.getCommandTypeFrom(0, null));

            // A range of 0 to 255 counts as multiple HWIds, while a range of 0 to 10 counts as a
            // group.
            macro.EventEntityStartHWId = 0;
            macro.EventEntityEndHWId = 255;
            Assert.True(macro.isMultipleHWIdForEvent);
            Assert.False(macro.isGroupHWIdForEvent);
            macro.EventEntityEndHWId = 10;
            Assert.True(macro.isGroupHWIdForEvent);
        }

        [Fact]
        public void MemberOfNamesPropertiesAndMethods()
        {
            var macro = new Macro();
            // Member.Of reads the name of the property or method that a lambda touches, and it
            // converts to a string, a MethodInfo, a PropertyInfo through Info, or a method through
            // AsMethod.
            Assert.Equal("DisplayName", (string)Member.Of(() => macro.DisplayName));
            // Value types come wrapped in a conversion to object.
            Assert.Equal("CommandType", (string)Member.Of(() => macro.CommandType));
            Assert.Equal("IsValid", (string)Member.Of<Macro>(m => m.IsValid));
            MethodInfo method = Member.Of(() => macro.getCommandNumber());
            Assert.Equal(typeof(byte), method.ReturnType);
            Assert.Equal("ReInitializeCommandBuffer", Member.Of(() => macro.ReInitializeCommandBuffer()).AsMethod().Name);
            Assert.Equal("ResetState", Member.Of<Macro>(m => m.ResetState()).ToString());
            Assert.IsAssignableFrom<PropertyInfo>(Member.Of(() => macro.HWId).Info);
        }

        [Fact]
        public void DateTimeWeekOfMonthBlocks()
        {
            // Weeks are blocks of seven days counted from day 1: day 7 falls in the first block,
            // day 8 starts the second, and day 29 falls in the fifth.
            Assert.Equal(WeekOfMonthEnum.First, new DateTime(2024, 3, 7).GetWeekOfMonth());
            Assert.Equal(WeekOfMonthEnum.Second, new DateTime(2024, 3, 8).GetWeekOfMonth());
            Assert.Equal(WeekOfMonthEnum.Fourth, new DateTime(2024, 3, 28).GetWeekOfMonth());
            Assert.Equal(WeekOfMonthEnum.Fifth, new DateTime(2024, 3, 29).GetWeekOfMonth());
            // SetWeekOfMonth moves to the first day of the block, so day 17 with Third becomes day
            // 15, which is 2×7+1.
            Assert.Equal(new DateTime(2024, 3, 15), new DateTime(2024, 3, 17).SetWeekOfMonth(WeekOfMonthEnum.Third));
            // In a 28-day February the fifth block would start on day 29, so the date rolls over
            // to the first day of March.
            Assert.Equal(new DateTime(2023, 3, 1), new DateTime(2023, 2, 10).SetWeekOfMonth(WeekOfMonthEnum.Fifth));
            // The 29-day February here starts on a Thursday, so it has five Thursdays; the 28-day
            // February has four of every weekday.
            Assert.Equal(5, new DateTime(2024, 2, 10).NumberOfParticularDaysInMonth(DayOfWeek.Thursday));
            Assert.Equal(4, new DateTime(2023, 2, 10).NumberOfParticularDaysInMonth(DayOfWeek.Thursday));
        }
    }
}
