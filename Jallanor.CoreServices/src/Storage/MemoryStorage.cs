/*
 * Keeps objects in one dictionary under the "key.section" string that Identity builds, and takes
 * every operation under one lock. Get returns null for a missing entry, Remove ignores one, and
 * Dispose only empties the store.
 */
using Jallanor.CoreServices.Abstractions.Storage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jallanor.CoreServices.Storage
{
    public class MemoryStorage : IMemoryStorage
    {
        private readonly Dictionary<string, object> storage;
        private readonly object locker;

        public MemoryStorage()
        {
            storage = new();
            locker = new();
        }

        public void AddOrUpdate(string key, string section, object item)
        {
            lock (locker)
            {
                var identity = Identity.From(key, section);

                // Scans all entries with ordinal comparison to choose between overwriting and
                // adding; either way the entry ends up holding item.
                if (storage.Any(x => string.Equals(x.Key, identity.Value)))
                    storage[identity.Value] = item;
                else
                    storage.Add(identity.Value, item);
            }
        }

        /// <summary>
        /// Removes every section of the key: a prefix match on the joined string, separator
        /// included, so "user" does not remove "username.x" entries. The key is not validated here.
        /// </summary>
        public void RemoveByKey(string key)
        {
            lock (locker)
            {
                foreach (var keyToRemove in storage.Keys.Where(x => x.StartsWith(key + ".")))
                    storage.Remove(keyToRemove);
            }
        }

        public object? Get(string key, string section)
        {
            lock (locker)
            {
                // Checks run here too, so a bad key or section throws rather than returning null.
                var identity = Identity.From(key, section);

                if (storage.TryGetValue(identity.Value, out var content))
                    return content;

                return null;
            }
        }

        public void Remove(string key, string section)
        {
            lock (locker)
            {
                var identity = Identity.From(key, section);
                storage.Remove(identity.Value);
            }
        }

        public void Dispose() => Clear();

        public void Clear()
        {
            lock (locker)
                storage.Clear();
        }
    }
}
