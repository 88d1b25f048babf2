// Stand-in for the Android main (UI) thread and its looper (a stand-in: one dedicated thread running posted work in order).
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Forms.Platform.Android
{
    public static class UiThread
    {
        static readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        static readonly Thread _thread;
        static int _pending;
        static long _lastBusyTicks;

        static UiThread()
        {
            _thread = new Thread(Loop) { IsBackground = true, Name = "UI thread" };
            _thread.Start();
        }

        /// <summary>
        /// Raised on the UI thread for an exception that posted work left unhandled (on a phone: the app crashes).
        /// </summary>
        public static event Action<Exception> Error;

        public static bool IsCurrent => Thread.CurrentThread == _thread;

        /// <summary>
        /// Nothing is queued or running.
        /// </summary>
        public static bool IsIdle => Volatile.Read(ref _pending) == 0;

        /// <summary>
        /// When the thread last finished a piece of work.
        /// </summary>
        public static DateTime LastBusy => new DateTime(Interlocked.Read(ref _lastBusyTicks), DateTimeKind.Utc);

        public static void Post(Action action)
        {
            Interlocked.Increment(ref _pending);
            _queue.Add(action);
        }

        public static void Send(Action action)
        {
            Run(() =>
            {
                action();
                return true;
            });
        }

        /// <summary>
        /// Runs the function on the UI thread and waits for it; its exception is thrown here.
        /// </summary>
        public static T Run<T>(Func<T> func)
        {
            if (IsCurrent)
            {
                return func();
            }
            var done = new TaskCompletionSource<T>();
            Post(() =>
            {
                try
                {
                    done.SetResult(func());
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            });
            return done.Task.GetAwaiter().GetResult();
        }

        static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext());
            foreach (var action in _queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    if (Error == null)
                    {
                        Console.Error.WriteLine("Unhandled on the UI thread: " + e);
                    }
                    Error?.Invoke(e);
                }
                finally
                {
                    Interlocked.Exchange(ref _lastBusyTicks, DateTime.UtcNow.Ticks);
                    Interlocked.Decrement(ref _pending);
                }
            }
        }

        class UiSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => UiThread.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => UiThread.Send(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
