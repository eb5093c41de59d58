/*
 * Drives EntityNotifier and WPFEntityNotifier. A handler is registered with a criteria, entity
 * changes are pushed through OnEntityChange, and each matching change is delivered on the dispatch
 * thread through a synchronization context. RecordingContext runs callbacks inline and logs
 * whether Send or Post was used. Each handler adds its (entity, urgent) pair to a
 * BlockingCollection that Next reads with a timeout, so the test thread can wait on the
 * asynchronous delivery. The last test covers the criteria types and the factory that combines
 * them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Dralelin.Core;
using Dralelin.Core.Notifier;
using Xunit;

namespace DralelinCore.Tests
{
    /// <summary>Runs callbacks inline and records whether each came by Send or Post.</summary>
    class RecordingContext : SynchronizationContext
    {
        /// <summary>
        /// Concurrent because callbacks run on the notifier's dispatch thread while the test thread
        /// reads the queue.
        /// </summary>
        public readonly ConcurrentQueue<string> Calls = new ConcurrentQueue<string>();
        public override void Send(SendOrPostCallback d, object state) { Calls.Enqueue("Send"); d(state); }
        public override void Post(SendOrPostCallback d, object state) { Calls.Enqueue("Post"); d(state); }
    }

    public class NotifierTests
    {
        /// <summary>
        /// Waits up to 2 s for the next notice and fails with a message instead of hanging when
        /// none arrives.
        /// </summary>
        static (BaseEntity Entity, bool Urgent) Next(BlockingCollection<(BaseEntity, bool)> aGot)
        {
            Assert.True(aGot.TryTake(out var item, 2000), "no notice within 2 s");
            return item;
        }

        [Fact]
        public void EntityNotifierDeliversMatchingChangesOnTheGivenContext()
        {
            var ctx = new RecordingContext();
            var got = new BlockingCollection<(BaseEntity, bool)>();
            Module module = new Module();
            using (var notifier = new EntityNotifier { MainUISynchronizationContext = ctx })
            {
                notifier.RegisterCriteria(CriteriaFactory.And(new TypeOfCriteria(typeof(Module)), new EntityIdCriteria(module.Id)),
                    (e, a, u) => got.Add((e, u)));
                // This new Module has another Id and fails the EntityIdCriteria, so only the
                // second change is delivered.
                notifier.OnEntityChange(new Module(), AuthorInfo.Empty, false);
                notifier.OnEntityChange(module, AuthorInfo.Empty, true);
                var notice = Next(got);
                Assert.Same(module, notice.Entity);
                // Only commands are delivered as urgent; a plain entity is sent with false.
                Assert.False(notice.Urgent);
                // A single Send shows the plain Module went by Send and that the non-matching
                // module produced no callback at all.
                Assert.Equal(new[] { "Send" }, ctx.Calls.ToArray());
            }
        }

        [Fact]
        public void EntityNotifierPicksSendOrPostAndContextPerEntityKind()
        {
            var captured = new RecordingContext();
            var main = new RecordingContext();
            var got = new BlockingCollection<(BaseEntity, bool)>();
            // EntityNotifier captures SynchronizationContext.Current when constructed, so the
            // recording context is set only around the constructor and restored in finally,
            // leaving this thread as it was.
            SynchronizationContext saved = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(captured);
            EntityNotifier notifier;
            try { notifier = new EntityNotifier { MainUISynchronizationContext = main }; }
            finally { SynchronizationContext.SetSynchronizationContext(saved); }
            using (notifier)
            {
                // Any matches every entity, so each change below reaches the handler once.
                notifier.RegisterCriteria(CriteriaFactory.Any<BaseEntity>(), (e, a, u) => got.Add((e, u)));
                // The urgent argument is not what the handler sees: an HWEvent arrives with false
                // even when sent as urgent, while a DoorCommand and a ModuleDiscoveredInfo arrive
                // with true though sent as not urgent.
                notifier.OnEntityChange(new HWEvent(), AuthorInfo.Empty, true);
                Assert.False(Next(got).Urgent);
                notifier.OnEntityChange(new DoorCommand(), AuthorInfo.Empty, false);
                Assert.True(Next(got).Urgent);
                notifier.OnEntityChange(new ModuleDiscoveredInfo(), AuthorInfo.Empty, false);
                Assert.True(Next(got).Urgent);
                notifier.OnEntityChange(new BellStatus(), AuthorInfo.Empty, false);
                Next(got);
                notifier.OnEntityChange(new SiteSettingStatus(), AuthorInfo.Empty, false);
                Next(got);
                // One entry per change in order: HWEvent and BellStatus are posted, the other
                // three sent, and all of them go to the main context rather than the captured one.
                Assert.Equal(new[] { "Post", "Send", "Send", "Post", "Send" }, main.Calls.ToArray());
                Assert.Empty(captured.Calls);

                // Without a main context the one captured at construction is used.
                notifier.MainUISynchronizationContext = null;
                notifier.OnEntityChange(new Module(), AuthorInfo.Empty, false);
                Next(got);
                // The Module goes by Send, as it did on the main context.
                Assert.Equal(new[] { "Send" }, captured.Calls.ToArray());
            }
        }

        [Fact]
        public void EntityNotifierDispatchesUrgentFirstAndListsPerEntity()
        {
            var got = new BlockingCollection<(BaseEntity, bool)>();
            // The gate holds the dispatch thread inside the handler for the first module, so the
            // later changes pile up in the queue before any is handled.
            var gate = new ManualResetEventSlim();
            Module first = new Module(), normal = new Module(), urgent = new Module();
            using (var notifier = new EntityNotifier { MainUISynchronizationContext = new RecordingContext() })
            {
                notifier.RegisterCriteria(new TypeOfCriteria(typeof(Module)), (e, a, u) =>
                {
                    got.Add((e, u));
                    // The wait is bounded at 2 s so a failed assertion cannot leave the dispatch
                    // thread stuck.
                    if (e == first) { gate.Wait(2000); }
                });
                notifier.OnEntityChange(first, AuthorInfo.Empty, false);
                Assert.Same(first, Next(got).Entity);
                // The dispatch thread is held in the first callback while these two queue up.
                notifier.OnEntityChange(normal, AuthorInfo.Empty, false);
                // The list, sent as urgent, goes ahead of the normal change queued before it; its
                // HWEvent fails the Module criteria, and the empty list gives nothing to deliver.
                notifier.OnEntityChange(new List<BaseEntity> { urgent, new HWEvent(), normal }, AuthorInfo.Empty, true);
                notifier.OnEntityChange(new List<BaseEntity>(), AuthorInfo.Empty, true);
                gate.Set();
                // Urgent comes first, then normal twice, once from the list and once from its own
                // change; nothing follows, so neither the HWEvent nor the empty list produced a
                // callback.
                Assert.Same(urgent, Next(got).Entity);
                Assert.Same(normal, Next(got).Entity);
                Assert.Same(normal, Next(got).Entity);
                Assert.False(got.TryTake(out _, 100));
            }
        }

        [Fact]
        public void EntityNotifierRegistrationRulesAndDispose()
        {
            var got = new BlockingCollection<(BaseEntity, bool)>();
            var notifier = new EntityNotifier { MainUISynchronizationContext = new RecordingContext() };
            var criteria = new TypeOfCriteria(typeof(Module));
            // Registering the same criteria instance twice throws InvalidOperationException, and a
            // null criteria throws ArgumentNullException.
            notifier.RegisterCriteria(criteria, (e, a, u) => got.Add((null, u)));
            Assert.Throws<InvalidOperationException>(() => notifier.RegisterCriteria(criteria, (e, a, u) => { }));
            Assert.Throws<ArgumentNullException>(() => notifier.RegisterCriteria(null, (e, a, u) => { }));
            // ReplaceDelegate swaps the handler of the registered instance; a separate
            // TypeOfCriteria for the same type is not found and returns false.
            Assert.True(notifier.ReplaceDelegate(criteria, (e, a, u) => got.Add((e, u))));
            Assert.False(notifier.ReplaceDelegate(new TypeOfCriteria(typeof(Module)), (e, a, u) => { }));
            Module module = new Module();
            notifier.OnEntityChange(module, AuthorInfo.Empty, false);
            Assert.Same(module, Next(got).Entity);

            var replacement = new EntityIdCriteria(module.Id);
            // The handler stays but now only the module with the matching Id passes, so the fresh
            // Module sent first is skipped and the next notice is module.
            notifier.ReplaceCriteria(criteria, replacement);
            notifier.OnEntityChange(new Module(), AuthorInfo.Empty, false);
            notifier.OnEntityChange(module, AuthorInfo.Empty, false);
            Assert.Same(module, Next(got).Entity);
            // UnregisterCriteria returns false for null and true for a registered criteria, after
            // which none remain.
            Assert.False(notifier.UnregisterCriteria((ICriteria<BaseEntity>)null));
            Assert.True(notifier.UnregisterCriteria(replacement));
            Assert.Equal(0, notifier.NbRegisterCritieria);

            // Dispose stops the dispatch thread (its Join returns well before the 1 s limit).
            Stopwatch watch = Stopwatch.StartNew();
            notifier.Dispose();
            Assert.True(watch.ElapsedMilliseconds < 900, "dispatch thread still running");
            // Once disposed, OnEntityChange throws ObjectDisposedException.
            Assert.Throws<ObjectDisposedException>(() => notifier.OnEntityChange(module, AuthorInfo.Empty, false));
        }

        [Fact]
        public void WPFEntityNotifierDeliversOnTheMainContext()
        {
            var ctx = new RecordingContext();
            var got = new BlockingCollection<(BaseEntity, bool)>();
            using (var notifier = new WPFEntityNotifier { MainUISynchronizationContext = ctx })
            {
                // Not over InterfaceCriteria<IEntityCommand> rejects commands, so the DoorCommand
                // never reaches the handler and the first notice is the ModuleDiscoveredInfo.
                notifier.RegisterCriteria(CriteriaFactory.Not(new InterfaceCriteria<IEntityCommand>()), (e, a, u) => got.Add((e, u)));
                notifier.OnEntityChange(new DoorCommand(), AuthorInfo.Empty, true);
                var info = new ModuleDiscoveredInfo();
                notifier.OnEntityChange(info, AuthorInfo.Empty, false);
                var notice = Next(got);
                Assert.Same(info, notice.Entity);
                // The urgent flags match EntityNotifier for these kinds: true for
                // ModuleDiscoveredInfo, false for HWEvent and Module even when sent as urgent.
                Assert.True(notice.Urgent);
                notifier.OnEntityChange(new HWEvent(), AuthorInfo.Empty, true);
                Assert.False(Next(got).Urgent);
                notifier.OnEntityChange(new Module(), AuthorInfo.Empty, true);
                Assert.False(Next(got).Urgent);
                // Same choice as EntityNotifier: ModuleDiscoveredInfo and Module are sent, HWEvent
                // is posted.
                Assert.Equal(new[] { "Send", "Post", "Send" }, ctx.Calls.ToArray());
            }
        }

        [Fact]
        public void CriteriaCombineMatchAndCompare()
        {
            Module module = new Module();
            HWModuleInfoMaster master = new HWModuleInfoMaster(Guid.NewGuid());
            var door = new DoorCommand();
            var all = new List<BaseEntity> { module, master, door };
            ICriteria<BaseEntity> isModule = new EntityTypeCriteria(EntityTypeEnum.Module);
            ICriteria<BaseEntity> isInfo = new TypeOfCriteria(typeof(HWModuleInfo));
            ICriteria<BaseEntity> isCommand = new InterfaceCriteria<IEntityCommand>();

            Assert.True(isModule.IsCriteriaMeet(module));
            // TypeOfCriteria takes the exact type only.
            Assert.False(isInfo.IsCriteriaMeet(master));
            Assert.True(new TypeOfCriteria(typeof(HWModuleInfoMaster)).IsCriteriaMeet(master));
            // An EntityIdCriteria built from a null Id matches no entity.
            Assert.False(new EntityIdCriteria((Guid?)null).IsCriteriaMeet(module));
            Assert.True(new EntityIdCriteria(master.Id).IsCriteriaMeet(master));

            // MeetCriteria on an Or collects criterion by criterion: door, found by isCommand,
            // precedes module though it comes later in all, and the repeated isCommand adds no
            // second door.
            var or = CriteriaFactory.Or(new List<ICriteria<BaseEntity>> { isCommand, isModule, isCommand });
            Assert.Equal(new BaseEntity[] { door, module }, or.MeetCriteria(all));
            var and = CriteriaFactory.And(new List<ICriteria<BaseEntity>> { CriteriaFactory.Any<BaseEntity>(), isModule, new EntityIdCriteria(module.Id) });
            Assert.True(and.IsCriteriaMeet(module));
            Assert.False(and.IsCriteriaMeet(new Module()));
            // Not returns the non-matching entities in list order, and MeetCriteria leaves the
            // input list with its three items.
            Assert.Equal(new BaseEntity[] { master, door }, CriteriaFactory.Not(isModule).MeetCriteria(all));
            Assert.Equal(3, all.Count);
            // A one-member And is allowed; an empty list throws ArgumentOutOfRangeException, and a
            // null list or a null member throws ArgumentNullException.
            Assert.True(CriteriaFactory.And(new List<ICriteria<BaseEntity>> { isModule }).IsCriteriaMeet(module));
            Assert.Throws<ArgumentOutOfRangeException>(() => CriteriaFactory.Or(new List<ICriteria<BaseEntity>>()));
            Assert.Throws<ArgumentNullException>(() => CriteriaFactory.And<BaseEntity>(null));
            Assert.Throws<ArgumentNullException>(() => CriteriaFactory.And(isModule, null));

            // IsEqual compares structure: separate but equal-valued criteria in the same order
            // match, while swapped operands or Or against And do not.
            Assert.True(CriteriaFactory.And(isModule, isCommand).IsEqual(CriteriaFactory.And(new EntityTypeCriteria(EntityTypeEnum.Module), isCommand)));
            Assert.False(CriteriaFactory.And(isModule, isCommand).IsEqual(CriteriaFactory.And(isCommand, isModule)));
            Assert.False(CriteriaFactory.Or(isModule, isCommand).IsEqual(CriteriaFactory.And(isModule, isCommand)));

            // Module passes through isModule though it is no command, and master matches neither;
            // asked with isCommand as second argument, module gives false.
            var comp = new CompCriteria<BaseEntity>();
            comp.Add(isCommand);
            comp.Add(isModule);
            Assert.True(comp.IsCriteriaMeet(module));
            Assert.False(comp.IsCriteriaMeet(master));
            Assert.False(comp.IsCriteriaMeet(module, isCommand));
            // ToString(entity) joins the parts with && in parentheses and shows each comparison
            // with its values for that entity.
            Assert.Equal("(Any && e.GetHWEntityType():Module == mEntityType:Module)",
                CriteriaFactory.And(CriteriaFactory.Any<BaseEntity>(), isModule).ToString(module));
        }
    }
}
