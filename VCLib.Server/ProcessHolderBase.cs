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
    /// <summary>A process handler started with the server (configuration, listeners, threads) and stopped with it.</summary>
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

        /// <summary>A holder's processes run through the server's pipeline: no queue of its own to fill.</summary>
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

    /// <summary>A holder of items by key, under a reader/writer lock; their reverse index is rebuilt with its configuration.</summary>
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
