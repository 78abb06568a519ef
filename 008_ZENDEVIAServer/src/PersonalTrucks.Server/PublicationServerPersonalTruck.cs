/*
 * Keeps a version stamp per id so callers can ask which ids changed after a given stamp.
 * AddVersion stores an id with its systems and stamps it with the current time as hex ticks, and
 * RebuildReverseIndex inverts id-to-systems into system-to-ids. When Execute sees a Remove for a
 * ProcessItem whose DataName is a known system, it restamps every id of that system.
 * GetRegistrations subscribes to insert, update and delete events for each stored system.
 * TryFindVersion, AddVersion and Execute guard the shared maps with the reader/writer lock.
 */
using ZENDEVIA.Entities;
using VCLib.Common;
using VCLib.Server;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Processing;
using Entries;

namespace App.VersionTracking
{
	public class VersionIndex : ProcessHolderBase<string, string>
	{
		public static VersionIndex Instance;

		private SortedList<string, List<string>> _idToSystemsSortedList = new SortedList<string, List<string>>();
		/// <summary>
		/// Filled only by RebuildReverseIndex, because AddVersion does not touch it, so a newly
		/// added id is not restamped by Execute until a rebuild has run.
		/// </summary>
		private SortedList<string, List<string>> _systemToIdsSortedList = new SortedList<string, List<string>>();

		public VersionIndex()
		{
			this.Name = "Холдер версий";
		}

		public bool TryFindVersion(string timestamp, out string currentTimestamp, out List<string> ids)
		{
			this.AcquireReaderLock();
			try
			{
				ids = new List<string>();
				DateTime currentDate = DateTime.Now;
				long numericTicks = currentDate.Ticks;
				// Stamps are DateTime.Now.Ticks in uppercase hex, and X8 only pads to at least
				// eight digits.
				currentTimestamp = numericTicks.ToString("X8");

				// If the caller's stamp sorts after the current one as a string, every stored id
				// is returned with true.
				if (timestamp.CompareTo(currentTimestamp) > 0)
				{
					foreach (string id in this.innerHashtable.Keys)
						ids.Add(id);
					return true;
				}

				foreach (KeyValuePair<string, string> pair in this.innerHashtable)
				{
					// Otherwise only ids whose stamp sorts after the given one are kept, and false
					// means none did, with ids left empty.
					if (pair.Value.CompareTo(timestamp) > 0)
						ids.Add(pair.Key);
				}
				if (ids.Count > 0)
					return true;
				else
					return false;
			}
			finally
			{
				this.ReleaseReaderLock();
			}
		}
		
		public void AddVersion(string id, List<string> systems)
		{
			this.AcquireWriterLock();
			try
			{
				// SortedList.Add throws on a duplicate id, so the stamp below is then never
				// written.
				this._idToSystemsSortedList.Add(id, systems);
				DateTime currentDate = DateTime.Now;
				long numericTicks = currentDate.Ticks;
				string versionString = numericTicks.ToString("X8");
				this.innerHashtable.Add(id, versionString);
			}
			finally
			{
				this.ReleaseWriterLock();
			}
		}
		
		public override void Execute(ProcessStatus kind, VCLib.Common.Process process, VCLib.Common.ProcessOutput outputInfo)
		{
			if (kind == ProcessStatus.Remove)
			{
				ProcessItem timer = process.Value as ProcessItem;
				if (timer != null)
				{
					string key = timer.DataName;
					this.AcquireReaderLock();
					try
					{
						if (this._systemToIdsSortedList.ContainsKey(key))
						{
							// The upgrade happens only for a known system, and the early return
							// still runs both finally blocks, downgrading first and then releasing
							// the reader lock.
							LockCookie cookie = this.UpgradeToWriterLock();
							try
							{
								foreach (string id in this._systemToIdsSortedList[key])
								{
									if (!this.innerHashtable.ContainsKey(id))
										this.innerHashtable.Add(id, DateTime.Now.Ticks.ToString("X8"));
									else
										this.innerHashtable[id] = DateTime.Now.Ticks.ToString("X8");
								}
								return;
							}
							finally
							{
								this.DowngradeFromWriterLock(ref cookie);
							}
						}
					}
					finally
					{
						this.ReleaseReaderLock();
					}
				}
			}
		}

		public override List<ProcessDescriptor> GetRegistrations()
		{
			List<ProcessDescriptor> records = base.GetRegistrations();
			foreach (KeyValuePair<string, List<string>> idToSystems in this._idToSystemsSortedList)
			{
				foreach (string system in idToSystems.Value)
				{
					// A system listed under several ids yields its three registrations once per
					// id.
					records.Add(new ProcessDescriptor("KERNEL_INSERT", system));
					records.Add(new ProcessDescriptor("KERNEL_UPDATE", system));
					records.Add(new ProcessDescriptor("KERNEL_DELETE", system));
				}
			}
			return records;
		}

		/// <summary>
		/// обратный словарь
		/// используется только здесь
		/// поэтому не обязательно хранить
		/// </summary>
		protected override void RebuildReverseIndex()
		{
			foreach (KeyValuePair<string, List<string>> pair in this._idToSystemsSortedList)
			{
				foreach (string system in pair.Value)
				{
					List<string> ids;
					// Each system gets one id list, and Contains keeps an id from entering it
					// twice when its own systems list repeats a system.
					if (!this._systemToIdsSortedList.TryGetValue(system, out ids))
					{
						ids = new List<string>();
						ids.Add(pair.Key);
						this._systemToIdsSortedList.Add(system, ids);
					}
					else
					{
						if (!ids.Contains(pair.Key))
							ids.Add(pair.Key);
					}
				}
			}
		}

		protected override void ResetReverseIndex()
		{
			// Only the reverse index is cleared, and ids, systems and stamps stay as they are.
			this._systemToIdsSortedList.Clear();
		}
	}
}
