namespace Jallanor.CoreServices.Abstractions.Polling
{
    /// <summary>
    /// Specifies how a polled operation should be awaited
    /// </summary>
    public enum WaitPolicy
    {
        /// <summary>
        /// Wait first and then invoke the operation.
        /// </summary>
        WaitThenInvoke,

        /// <summary>
        /// Invoke the operation first and then wait.
        /// </summary>
        InvokeThenWait,
    }
}
