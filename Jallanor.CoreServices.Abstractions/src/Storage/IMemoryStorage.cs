/*
 * Declares a disposable object store addressed by key and section strings; RemoveByKey takes the
 * key alone.
 */
using System;

namespace Jallanor.CoreServices.Abstractions.Storage
{
    public interface IMemoryStorage : IDisposable
    {
        void AddOrUpdate(string key, string section, object item);

        void Remove(string key, string section);

        object Get(string key, string section);

        void RemoveByKey(string key);

        void Clear();
    }
}
