/*
 * Stores device metadata as string keys mapped to boxed values, adds each key at most once, and
 * reads values back typed inside a MetaData result.
 */
using System.Collections;
using System.Collections.Generic;

namespace Jallanor.Engine.Driver.Core
{
    public class MetaDataCollection : IEnumerable<KeyValuePair<string, object>>
    {
        Dictionary<string, object> _metaData;

        public MetaDataCollection()
        {
            this._metaData = new Dictionary<string, object>();
        }

        public void Add<T>(string key, T value)
        {
            // A second Add with the same key is ignored, so the first value wins.
            if (this._metaData.ContainsKey(key))
            {
                return;
            }

            this._metaData.Add(key, value);
        }

        public MetaData<T> Get<T>(string key)
        {
            if (!this._metaData.ContainsKey(key))
            {
                return new MetaData<T>(false, default(T));
            }
            // The cast throws InvalidCastException when T does not match the stored type, e.g.
            // Get<int> on a value added as a long.
            return new MetaData<T>(true, (T)this._metaData[key]);
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            foreach (var kv in this._metaData)
            {
                yield return kv;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
