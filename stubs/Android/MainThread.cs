// Stand-in for Android's main thread: one queue of work, run in order on the thread that runs it,
// that is also the synchronization context of everything it runs, so async continuations come
// back to it. Async-void work and requests in flight count as outstanding until they end.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Xamarin.Forms.Platform.Android
{
    public sealed class MainThread : SynchronizationContext
    {
        static readonly MainThread context = new MainThread();
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static int outstanding;
        static Thread thread;

        public static bool IsCurrent => Thread.CurrentThread == thread;

        public static void Post(Action action)
        {
            queue.Add(action);
        }

        public override void Post(SendOrPostCallback callback, object state)
        {
            queue.Add(() => callback(state));
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref outstanding);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref outstanding);
        }

        /// <summary>
        /// Runs the work on this thread as the main thread, then all that it posts, until nothing is
        /// queued or outstanding; then the screen is printed if it changed. An exception that the
        /// app leaves unhandled comes out here, as a crash would.
        /// </summary>
        public static void RunUntilIdle(Action work = null)
        {
            var previous = Current;
            thread = Thread.CurrentThread;
            SetSynchronizationContext(context);
            try
            {
                if (work != null)
                {
                    Post(work);
                }
                var deadline = DateTime.UtcNow.AddSeconds(30);
                while (queue.Count > 0 || Volatile.Read(ref outstanding) > 0)
                {
                    if (queue.TryTake(out var next, 50))
                    {
                        next();
                    }
                    else if (DateTime.UtcNow > deadline)
                    {
                        throw new TimeoutException($"the main thread is still waiting on {outstanding} operations");
                    }
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
            Screen.PrintIfChanged();
        }
    }
}
