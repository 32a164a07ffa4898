/*
 * Result of a metadata lookup: HasValue tells a missing key apart from a stored default value.
 */
namespace Jallanor.Engine.Driver.Core
{
    public class MetaData<T>
    {
        public bool HasValue { get; private set; }
        public T Value { get; private set; }

        public MetaData(bool hasValue, T value)
        {
            this.Value = value;
            this.HasValue = hasValue;
        }
    }
}
