/*
 * Tests the core threading helpers. MsgQueue puts urgent entries ahead of normal ones and its
 * Dequeue waits with a timeout. MsgQueueThread raises MessageReceived for each queued message and
 * can be stopped and restarted. SynchronizedQueue shares a caller's lock object, and LockSemaphore
 * takes a semaphore when built and releases it on the first Dispose. The periodic and single-shot
 * timers are covered last. Timing checks use 2 s waits and sub-second limits rather than exact
 * times.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using Dralelin.Core;
using Xunit;
using PeriodicTimer = Dralelin.Core.PeriodicTimer;

namespace DralelinCore.Tests
{
    public class ThreadingTests
    {
        [Fact]
        public void MsgQueueTakesUrgentFirstAndTimesOut()
        {
            var queue = new MsgQueue<string>();
            queue.Enqueue("a");
            queue.Enqueue("b");
            // EnqueueUrgent puts "u" at the head, ahead of the earlier normal entries.
            queue.EnqueueUrgent("u");
            Assert.Equal(new[] { "u", "a", "b" }, queue.ToArray());
            // The argument is a timeout in ms: 0 returns at once, -1 waits without limit, and an
            // empty queue yields null when time runs out, after about 50 ms here.
            Assert.Equal("u", queue.Dequeue(0));
            Assert.Equal("a", queue.Dequeue(-1));
            Assert.Equal("b", queue.Dequeue(10));
            Assert.Null(queue.Dequeue(0));
            Stopwatch watch = Stopwatch.StartNew();
            Assert.Null(queue.Dequeue(50));
            Assert.InRange(watch.ElapsedMilliseconds, 40, 1000);
            // Null messages are refused, so a null from Dequeue can be read as no message.
            Assert.Throws<ArgumentNullException>(() => queue.Enqueue(null));

            // After Dispose, Dequeue returns null even with an infinite timeout instead of
            // blocking, while Count throws ObjectDisposedException.
            queue.Dispose();
            Assert.Null(queue.Dequeue(-1));
            Assert.Throws<ObjectDisposedException>(() => queue.Count);
        }

        [Fact]
        public void MsgQueueThreadHandlesStopsAndRestarts()
        {
            var got = new BlockingCollection<string>();
            // The worker runs from construction, so the first message is handled without a
            // separate start call.
            var worker = new MsgQueueThread<string>("test worker");
            // A stopped worker's last wait may hand the handler a null.
            worker.MessageReceived += m => { if (m != null) got.Add(m); };
            worker.Queue.Enqueue("a");
            Assert.True(got.TryTake(out string msg, 2000));
            Assert.Equal("a", msg);

            // The worker ends within the Join (well under 1 s) and takes nothing more.
            Stopwatch watch = Stopwatch.StartNew();
            // After stopping, messages still queue but no handler runs; the count of 1 shows "b"
            // is waiting.
            worker.AbortThread(false);
            Assert.True(watch.ElapsedMilliseconds < 900, "worker still running");
            worker.Queue.Enqueue("b");
            Assert.False(got.TryTake(out msg, 100));
            Assert.Equal(1, worker.Queue.Count);

            // RestartThread(false) keeps the waiting message, so "b" is handled next.
            worker.RestartThread(false);
            Assert.True(got.TryTake(out msg, 2000));
            Assert.Equal("b", msg);

            // With the clear flag, messages queued while stopped are dropped.
            worker.AbortThread(false);
            worker.Queue.Enqueue("c");
            worker.RestartThread();
            Assert.Equal(0, worker.Queue.Count);
            worker.Queue.Enqueue("d");
            Assert.True(got.TryTake(out msg, 2000));
            Assert.Equal("d", msg);

            watch.Restart();
            // Dispose stops the worker and sets Queue to null, so Queue cannot be used afterwards.
            worker.Dispose();
            Assert.True(watch.ElapsedMilliseconds < 900, "worker still running after Dispose");
            Assert.Null(worker.Queue);
        }

        [Fact]
        public void SynchronizedQueueIsFifoAndSharesItsLock()
        {
            object root = new object();
            // The constructor takes the initial items in order and uses the caller's object as
            // SyncRoot; a null lock throws ArgumentNullException.
            var queue = new SynchronizedQueue<int>(root, new[] { 1, 2 });
            queue.Enqueue(3);
            Assert.Same(root, queue.SyncRoot);
            Assert.Equal(1, queue.Peek());
            Assert.Equal(1, queue.Dequeue());
            Assert.True(queue.Contains(3));
            int[] copy = new int[3];
            // CopyTo writes the remaining items from index 1, leaving copy[0] at zero.
            queue.CopyTo((Array)copy, 1);
            Assert.Equal(new[] { 0, 2, 3 }, copy);
            Assert.Equal(2, queue.Count);
            queue.Clear();
            // Dequeue on an empty queue throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => queue.Dequeue());
            Assert.Throws<ArgumentNullException>(() => new SynchronizedQueue<int>(null));
        }

        [Fact]
        public void LockSemaphoreHoldsUntilDisposedOnce()
        {
            using (var sema = new Semaphore(1, 1))
            {
                // Construction waits up to the given ms for the semaphore; with its one slot held,
                // a second LockSemaphore throws TimeoutException after 20 ms.
                var held = new LockSemaphore(sema, 100);
                Assert.Throws<TimeoutException>(() => new LockSemaphore(sema, 20));
                held.Dispose();
                // A second Dispose releases nothing more (else Release would overflow the count).
                held.Dispose();
                // While the using block holds it the semaphore has no free slot, and leaving the
                // block releases it.
                using (new LockSemaphore(sema))
                {
                    Assert.False(sema.WaitOne(0));
                }
                Assert.True(sema.WaitOne(0));
            }
        }

        [Fact]
        public void PeriodicTimerTicksUntilStopped()
        {
            var timer = new PeriodicTimer(20);
            int ticks = 0;
            var twoTicks = new CountdownEvent(2);
            // Only the first two ticks signal, since CountdownEvent throws when signalled past
            // zero.
            timer.Elapsed += (s, e) => { if (Interlocked.Increment(ref ticks) <= 2) { twoTicks.Signal(); } };
            timer.Start();
            Assert.True(twoTicks.Wait(2000));
            timer.Stop();
            // The pause lets a tick already under way finish before the count is sampled; it must
            // then stay still for 100 ms.
            Thread.Sleep(50);
            int stopped = Volatile.Read(ref ticks);
            Thread.Sleep(100);
            Assert.Equal(stopped, Volatile.Read(ref ticks));
            Assert.Equal(20, timer.PeriodicTime);
        }

        [Fact]
        public void SingleShotTimerFiresOnceAndStopCancels()
        {
            var timer = new SingleShotTimer(20);
            int shots = 0;
            var fired = new ManualResetEventSlim();
            timer.Elapsed += (s, e) => { Interlocked.Increment(ref shots); fired.Set(); };
            timer.Start();
            Assert.True(fired.Wait(2000));
            // A further 100 ms pass without a second shot.
            Thread.Sleep(100);
            Assert.Equal(1, Volatile.Read(ref shots));

            // Start(100) sets a new delay, kept in OneShotTime, and Stop before it elapses cancels
            // the shot.
            timer.Start(100);
            timer.Stop();
            Thread.Sleep(200);
            Assert.Equal(1, Volatile.Read(ref shots));
            Assert.Equal(100, timer.OneShotTime);
        }
    }
}
