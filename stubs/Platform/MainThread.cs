// Stand-in of the phone's main (UI) thread: one queue of work, run by whichever thread pumps it.
//
// The model: nothing runs on its own. Device.BeginInvokeOnMainThread, Device.StartTimer ticks,
// animation frames and every `await` continuation of code that runs on this thread go into the
// queue; the host or a test pumps it with PlatformStandIn.Run/RunUntil/RunUntilIdle, on its own
// thread, which is the main thread while it pumps. So page code runs on one thread, in order,
// and an awaited HttpClient call, Task.Delay or timer comes back to the queue and runs at the
// next pump. Counting the async void handlers in flight (the builder tells the
// SynchronizationContext when one starts and ends) tells when the phone is idle. There is one
// phone per process: one thread pumps at a time (tests that use it don't run in parallel).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace HealthSteward.Platform
{
    sealed class MainThread : SynchronizationContext
    {
        readonly Queue<(Action Work, bool Tick)> queue = new Queue<(Action, bool)>();
        static readonly TimeSpan Settle = TimeSpan.FromMilliseconds(20);
        int handlersRunning;
        Thread pumpingThread;

        public bool IsCurrent => Thread.CurrentThread == pumpingThread;

        public void Enqueue(Action work, bool tick = false)
        {
            lock (queue)
            {
                queue.Enqueue((work, tick));
                Monitor.PulseAll(queue);
            }
        }

        public override void Post(SendOrPostCallback callback, object state) => Enqueue(() => callback(state));

        public override void OperationStarted() => Interlocked.Increment(ref handlersRunning);

        public override void OperationCompleted() => Interlocked.Decrement(ref handlersRunning);

        public override SynchronizationContext CreateCopy() => this;

        // Runs queued work on the calling thread until done() holds or, without done, until the
        // phone is idle: nothing queued and no async handler in flight (while mayWait(), a dialog
        // waits for its answer, handlers don't count), and no work but timer ticks for a moment.
        // betweenWork runs whenever the queue is empty. Gives up (false) when `patience` passes
        // with no work but timer ticks.
        public bool Pump(Func<bool> done, Func<bool> mayWait, Action betweenWork, TimeSpan patience)
        {
            var previousContext = Current;
            var previousThread = pumpingThread;
            pumpingThread = Thread.CurrentThread;
            SetSynchronizationContext(this);
            try
            {
                var quiet = Stopwatch.StartNew();
                while (true)
                {
                    (Action Work, bool Tick) next = default;
                    lock (queue)
                        if (queue.Count > 0)
                            next = queue.Dequeue();
                    if (next.Work == null)
                    {
                        betweenWork();
                        lock (queue)
                        {
                            if (queue.Count > 0)
                                continue;
                            bool settled = done != null ? done() : Volatile.Read(ref handlersRunning) == 0 || mayWait();
                            if (settled && (done != null || quiet.Elapsed >= Settle))
                                return true;
                            var left = (settled ? Settle : patience) - quiet.Elapsed;
                            if (left <= TimeSpan.Zero)
                                return false;
                            Monitor.Wait(queue, left);
                        }
                        continue;
                    }
                    if (!next.Tick)
                        quiet.Restart();
                    next.Work();
                    if (done != null && done())
                        return true;
                }
            }
            finally
            {
                pumpingThread = previousThread;
                SetSynchronizationContext(previousContext);
            }
        }
    }
}
