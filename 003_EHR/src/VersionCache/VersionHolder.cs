/*
 * Keeps a version stamp per registered key, where each key depends on a list of table names, and
 * answers which keys changed since a stamp the caller holds. RegisterKey fills Data and stamps the
 * key. BuildReverseIndex inverts Data into Index, mapping each table to its keys.
 * HandleProcessMessage uses Index to restamp the keys tied to an EhrObject's GetSQL value. Stamps
 * are UTC ticks in hex, compared as strings under the base class read/write lock.
 */
using System;
using System.Collections.Generic;
using VCLib.Common;


namespace VersionCache
{
	public class VersionHolder : SortedStringList<string, string>
	{
		SortedList<string, List<string>> Data = new SortedList<string, List<string>>();
		SortedList<string, List<string>> Index = new SortedList<string, List<string>>();

		public VersionHolder()
		{
			SetName("Холдер версий");
		}

		public bool TryGetChangedKeys(string LastVersion, out string CurrentVersion, out List<string> Strings)
		{
			BeginRead();
			try
			{
				Strings = new List<string>();
				DateTime t = DateTime.UtcNow;
				long x = t.Ticks;
				// X8 gives at least eight hex digits, so stamps order correctly as strings while
				// they share a length.
				CurrentVersion = x.ToString("X8");
				// A LastVersion ahead of the current stamp is treated as unknown, and every key is
				// reported as changed.
				if (LastVersion.CompareTo(CurrentVersion)>0)
				{
					foreach(string S in innerHashtable.Keys)
					{
						Strings.Add(S);
					}
					return true;
				}
				foreach (KeyValuePair<string, string> P in innerHashtable)
				{
					if (P.Value.CompareTo(LastVersion) > 0)
					{
						Strings.Add(P.Key);
					}
				}
				if (Strings.Count > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			finally
			{
				EndRead();
			}
		}

		public void RegisterKey(string Key, List<string> Tables)
		{
			BeginWrite();
			try
			{
				// SortedList.Add throws ArgumentException for a key already in Data, so the stamp
				// line is then skipped.
				Data.Add(Key, Tables);
				innerHashtable.Add(Key, DateTime.UtcNow.Ticks.ToString("X8"));
			}
			finally
			{
				EndWrite();
			}
		}


		public override void HandleProcessMessage(NotifyType Code, VCLib.Common.Process Context, VCLib.Common.ProcessOutput Message)
		{
			if (Code == NotifyType.PROCESS_OUTPUT)
			{
				EhrObject S = Context.Object as EhrObject;
				if (!(S is null))
				{
					string SQL = S.GetSQL();
					BeginRead();
					try
					{
						// Index keys are table names, so GetSQL must return one of them for
						// anything to be restamped. The writer lock is taken only on such a match.
						if (Index.ContainsKey(SQL))
						{
							System.Threading.LockCookie L = UpgradeToWriterLock();
							try
							{


								foreach (string s in Index[SQL])
								{

									if (!innerHashtable.ContainsKey(s))
									{
										innerHashtable.Add(s, DateTime.UtcNow.Ticks.ToString("X8"));
									}
									else
									{
										innerHashtable[s] = DateTime.UtcNow.Ticks.ToString("X8");
									}
								}
							}
							finally
							{
								DowngradeFromWriterLock(ref L);
							}
						}
					}
					finally
					{
						EndRead();
					}
				}
			}
		}


		public override List<ActionItem> BuildChangeList()
		{
			List<ActionItem> R = base.BuildChangeList();	
			foreach(KeyValuePair<string, List<string>> P in Data)
			{
				foreach(string v in P.Value)
				{
					// Each table of each key yields insert, update and delete actions. A table
					// shared by several keys appears once per key.
					R.Add(new ActionItem("KERNEL_INSERT", v));
					R.Add(new ActionItem("KERNEL_UPDATE", v));
					R.Add(new ActionItem("KERNEL_DELETE", v));
				}
			}
			return R;
		}

		protected override void BuildReverseIndex(Dictionary<string, object> Parameters)
		{
			base.BuildReverseIndex(Parameters);
			// Example: Data {A: [T1, T2], B: [T1]} gives Index {T1: [A, B], T2: [A]}. The Contains
			// check keeps a key from being listed twice under one table.
			foreach (KeyValuePair<string, List<string>> P in Data)
			{
				foreach (string v in P.Value)
				{
					List<string> Schema;
					if (!Index.TryGetValue(v, out Schema))
					{
						Schema = new List<string>();
						Schema.Add(P.Key);
						Index.Add(v, Schema);
					}
					else
					{
						if (!Schema.Contains(P.Key))
						{
							Schema.Add(P.Key);
						}
					}
					
				}
			}
		}

		protected override void ClearReverseIndex()
		{
			base.ClearReverseIndex();
			Index.Clear();
		}
	}
}
