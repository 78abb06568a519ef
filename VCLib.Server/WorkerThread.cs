using System;
using System.Threading;
using VCLib.Common;

namespace Threading2
{
    /// <summary>
    /// A background thread repeating <see cref="DoWork"/> after a short first pause, sleeping between runs the time the work
    /// asked for or until stopped; work that returns false ends it.
    /// </summary>
    public abstract class WorkerThread
    {
        private readonly string name;
        private readonly ManualResetEventSlim stopping = new ManualResetEventSlim();
        private Thread thread;
        private volatile bool enabled = true;

        protected WorkerThread(string name)
        {
            this.name = name;
        }

        /// <summary>True until the thread is told to stop.</summary>
        public bool IsProcessing => !stopping.IsSet;

        protected abstract bool DoWork(out TimeSpan p_ThreadSleep);

        public void Start()
        {
            enabled = true;
            if (thread != null && thread.IsAlive)
                return;
            stopping.Reset();
            thread = new Thread(Run) { Name = name, IsBackground = true };
            thread.Start();
        }

        /// <summary>The thread does no more work (it ends after the work it is doing).</summary>
        public void Disable()
        {
            enabled = false;
        }

        /// <summary>Tells the thread to stop and waits for it; false when it did not end in time.</summary>
        public bool StopThread(TimeSpan timeout)
        {
            Thread t = thread;
            if (t == null)
                return true;
            stopping.Set();
            bool ended = t == Thread.CurrentThread || t.Join(timeout);
            thread = null;
            return ended;
        }

        public void Stop()
        {
            StopThread(TimeSpan.FromSeconds(60d));
        }

        private void Run()
        {
            TimeSpan sleep = TimeSpan.FromSeconds(1d);
            while (!stopping.Wait(sleep) && enabled)
            {
                try
                {
                    if (!DoWork(out sleep))
                        break;
                }
                catch (Exception ex)
                {
                    Logger.Instance.LogException(ex.ToString(), name);
                }
            }
        }
    }
}
