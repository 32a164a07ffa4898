using System;

namespace Jallanor.CoreServices.Abstractions.Polling
{
    /// <summary>
    /// Invokes operation. All the operations will run a thread. The intervals cannot be shorter then 250 ms
    /// </summary>
    public interface IPollingService : IDisposable
    {
        /// <summary>
        /// Adds the specified operation to the poling service. minwaitinterval can not be lower then 250ms. Adding a operation
        /// with the same id, will stop the previous operations.
        /// </summary>
        /// <param name="id">Id.</param>
        /// <param name="interval">Interval.</param>
        /// <param name="operation">Operation.</param>
        /// <param name="waitPolicy">Applied wait policy.</param>
        void Add(string id, TimeSpan interval, Action operation, WaitPolicy waitPolicy = WaitPolicy.WaitThenInvoke);

        /// <summary>
        /// Removes and stops the specified operation from the poling service.
        /// </summary>
        /// <param name="id">Id.</param>
        void Remove(string id);

        /// <summary>
        /// Clear and stops all operations in the poling service.
        /// </summary>
        void Clear();
    }
}
