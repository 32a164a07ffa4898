/*
 * Wraps a single typed result, which is set at construction and is read-only from outside.
 */
namespace Jallanor.Engine.Driver.NYX101
{
    public class CommandResult<T>
    {
        public T Result { get; private set; }

        public CommandResult(T result)
        {
            this.Result = result;
        }
    }
}
