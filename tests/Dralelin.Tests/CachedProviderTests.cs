/*
 * Exercises the cached entity provider that App shares across tests. Entities are created, updated
 * and deleted through it, and each step waits until App's notice list shows the relayed state
 * before the cache's lookups are checked. A criteria registered for this test records the states
 * relayed for one door, so the order of those notices can be compared at the end.
 */
using System;
using System.Collections.Generic;
using Dralelin.Core;
using Dralelin.Core.Notifier;
using Dralelin.ViewModel;
using Xunit;

namespace Dralelin.Tests
{
    [Collection("App")]
    public class CachedProviderTests
    {
        [Fact]
        public void CreatedUpdatedAndDeletedEntitiesAreFoundByQueriesAndReachCriteria()
        {
            WPFCacheDBEntityProvider cache = App.Cache;
            // A fresh serial keeps this module apart from modules that other tests have put into
            // the same process-wide cache.
            uint serial = App.NewSerial();
            Module module = new Module { HWSerialNumber = serial };
            Door door = new Door { ModuleId = module.Id, HWId = 4, DisplayName = "Front" };
            UserModuleMapping mapping = new UserModuleMapping { ModuleId = module.Id, HWId = 2, EntityId = Guid.NewGuid() };
            List<EntityStateEnum> seen = new List<EntityStateEnum>();
            ICriteria<BaseEntity> criteria = new EntityIdCriteria(door.Id);
            // The callback runs on the UI thread, so seen is read there at the end through
            // App.Ui.Run.
            cache.RegisterCriteria(criteria, (e, a, u) => seen.Add(e.State));
            try
            {
                cache.Create(module, AuthorInfo.Empty, false);
                cache.Create(door, AuthorInfo.Empty, false);
                cache.Create(mapping, AuthorInfo.Empty, false);
                // Lookups start only after the mapping, the last of the three creates, has been
                // relayed as IsNew.
                Assert.True(App.Relayed(mapping, EntityStateEnum.IsNew));
                Assert.Equal(module, cache.GetById<Module>(module.Id));
                Assert.Equal(module, cache.GetModuleFromSerialNumber(serial));
                Assert.Equal(new[] { door }, cache.GetAllByModule<Door>(module.Id));
                Assert.Contains(door, cache.GetAll<Door>());
                // A mapping is found both by the entity it maps and by its hardware slot, which is
                // 2 here.
                Assert.Equal(mapping, cache.GetEntityModuleMappingById<UserModuleMapping>(module.Id, mapping.EntityId.Value));
                Assert.Equal(mapping, cache.GetEntityModuleMappingByHWId<UserModuleMapping>(module.Id, 2));

                door.DisplayName = "Back";
                cache.Update(door, AuthorInfo.Empty, false);
                Assert.True(App.Relayed(door, EntityStateEnum.IsDirty));
                Assert.Equal("Back", cache.GetByModuleAndHwId<Door>(module.Id, 4).DisplayName);

                cache.Delete(door, AuthorInfo.Empty, false);
                Assert.True(App.Relayed(door, EntityStateEnum.IsToBeDeleted));
                Assert.Empty(cache.GetAllByModule<Door>(module.Id));
                Assert.Null(cache.GetById<Door>(door.Id));
                // One create, one update and one delete give exactly three notices for the door,
                // in that order.
                Assert.Equal(new[] { EntityStateEnum.IsNew, EntityStateEnum.IsDirty, EntityStateEnum.IsToBeDeleted }, App.Ui.Run(() => seen.ToArray()));
            }
            finally
            {
                // Unregistering in finally keeps this criteria, and the list it captures, from
                // outliving a failed assertion.
                cache.UnregisterCriteria(criteria);
            }
        }

        [Fact]
        public void DoorsAreFoundByTheirLogicalModule()
        {
            Guid logicalModuleId = Guid.NewGuid();
            Door door = new Door { ModuleId = Guid.NewGuid(), LogicalModuleId = logicalModuleId };
            App.Cache.Create(door, AuthorInfo.Empty, false);
            Assert.True(App.Relayed(door, EntityStateEnum.IsNew));
            // Only LogicalModuleId matches, so querying with the door's ModuleId finds nothing.
            Assert.Equal(new[] { door }, App.Cache.GetAllDoorByLogicalModuleId(logicalModuleId));
            Assert.Empty(App.Cache.GetAllDoorByLogicalModuleId(door.ModuleId));
        }
    }
}
