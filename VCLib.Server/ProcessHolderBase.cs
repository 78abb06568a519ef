using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using ServerState;
using Threading2;

namespace ServerState
{
    /// <summary>Whether a holder runs.</summary>
    public enum Started { Inactive, Active }
}

namespace Processing
{
    /// <summary>
    /// A process handler with a life of its own: started with the server (its configuration is loaded, its listeners and
    /// threads started) and stopped with it.
    /// </summary>
    public abstract class ProcessHolderBase : HolderBase
    {
        protected ProcessHolderBase() { }

        protected ProcessHolderBase(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public Started State { get; private set; }

        public void Start()
        {
            LoadConfiguration();
            StartListeners();
            State = Started.Active;
        }

        public void Stop()
        {
            StopListeners();
            ClearListeners();
            State = Started.Inactive;
        }

        protected virtual void LoadConfiguration() { }
        protected virtual void StartListeners() { }
        protected virtual void StopListeners() { }
        /// <summary>Forgets the listeners once they are stopped.</summary>
        protected virtual void ClearListeners() { }

        /// <summary>The properties of the holder's own process queue: here processes run through the server's pipeline, so a holder has none to fill.</summary>
        protected void FillQueueProperties() { }

        /// <summary>Starts the worker threads the holder keeps in its fields.</summary>
        protected void StartHolderThreads()
        {
            foreach (WorkerThread t in HolderThreads())
                t.Start();
        }

        protected void StopHolderThreads()
        {
            foreach (WorkerThread t in HolderThreads())
                t.Stop();
        }

        private IEnumerable<WorkerThread> HolderThreads()
        {
            for (Type t = GetType(); t != typeof(ProcessHolderBase); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.GetValue(this) is WorkerThread w)
                        yield return w;
        }
    }

    /// <summary>A holder keeping items by key, read and written under a reader/writer lock; a reverse index of them is rebuilt with its configuration.</summary>
    public abstract class ProcessHolderBase<TKey, TValue> : ProcessHolderBase
    {
        private readonly ReaderWriterLock itemsLock = new ReaderWriterLock();
        protected IDictionary<TKey, TValue> innerHashtable = new Dictionary<TKey, TValue>();

        protected ProcessHolderBase() { }

        protected ProcessHolderBase(string name) : base(name) { }

        protected void AcquireReaderLock() => itemsLock.AcquireReaderLock(Timeout.Infinite);
        protected void ReleaseReaderLock() => itemsLock.ReleaseReaderLock();
        protected void AcquireWriterLock() => itemsLock.AcquireWriterLock(Timeout.Infinite);
        protected void ReleaseWriterLock() => itemsLock.ReleaseWriterLock();
        protected LockCookie UpgradeToWriterLock() => itemsLock.UpgradeToWriterLock(Timeout.Infinite);
        protected void DowngradeFromWriterLock(ref LockCookie cookie) => itemsLock.DowngradeFromWriterLock(ref cookie);

        protected override void LoadConfiguration()
        {
            ResetReverseIndex();
            RebuildReverseIndex();
        }

        /// <summary>Builds the index kept beside the items from them.</summary>
        protected virtual void RebuildReverseIndex() { }
        protected virtual void ResetReverseIndex() { }
    }
}
