using System.Collections.Generic;
using System.Threading;

namespace VCLib.Common
{
    /// <summary>
    /// A lock per key: Enter waits while another thread holds the same key, other keys do not wait.
    /// The lock of a key is dropped when its last holder exits.
    /// </summary>
    public class KeyedLock<TKey>
    {
        private class Entry
        {
            public int Users;
        }

        private readonly Dictionary<TKey, Entry> entries = new Dictionary<TKey, Entry>();

        public void Enter(TKey key)
        {
            Entry entry;
            lock (entries)
            {
                if (!entries.TryGetValue(key, out entry))
                    entries[key] = entry = new Entry();
                entry.Users++;
            }
            Monitor.Enter(entry);
        }

        public void Exit(TKey key)
        {
            lock (entries)
            {
                Entry entry = entries[key];
                Monitor.Exit(entry);
                if (--entry.Users == 0)
                    entries.Remove(key);
            }
        }
    }
}
