/*
 * A validated key and section pair, joined as "key.section" to form the string that MemoryStorage
 * uses as its dictionary key.
 */
using System;

namespace Jallanor.CoreServices.Storage
{
    internal class Identity
    {
        /// <summary>
        /// Private, so instances come only through From, which checks both parts.
        /// </summary>
        private Identity()
        {
        }

        /// <summary>
        /// key for storage item.
        /// </summary>
        public string Key { get; private set; }

        public string Section { get; private set; }

        public string Value { get => ToString(); }

        public static Identity From(string key, string section)
        {
            if (string.IsNullOrWhiteSpace(key))
                throw new ArgumentException($"'{nameof(key)}' cannot be null or whitespace.", nameof(key));

            if (string.IsNullOrWhiteSpace(section))
                throw new ArgumentException($"'{nameof(section)}' cannot be null or whitespace.", nameof(section));

            // Banning '.' in both parts keeps the joined form unambiguous. "a.b" can only come
            // from key "a" and section "b", and removing by the prefix "a." cannot touch another
            // key.
            if (key.Contains('.'))
                throw new ArgumentException($"'{nameof(key)}' cannot contain(.) char ", nameof(key));

            if (section.Contains('.'))
                throw new ArgumentException($"'{nameof(section)}' cannot contain(.) char ", nameof(section));

            return new Identity
            {
                Key = key,
                Section = section,
            };
        }

        public override string ToString()
        {
            return string.Concat(Key, ".", Section);
        }
    }
}
