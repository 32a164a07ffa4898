/*
 * Runs an operation over and over on a background task, with a fixed delay before or after each
 * run depending on WaitPolicy. Start creates a new cancellation source and launches the loop. Stop
 * cancels it, and the loop ends at its next check or during a delay. Exceptions from the operation
 * are logged at Trace level and the loop goes on. Equality and hash use only ID.
 */
using Jallanor.CoreServices.Abstractions.Logging;
using Jallanor.CoreServices.Abstractions.Polling;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Jallanor.CoreServices.Polling
{
    public class PollingAction
    {
        private CancellationToken cancellationToken;
        private readonly ILogger logger;
        private CancellationTokenSource cancellationTokenSource;

        public string ID { get; private set; }
        public TimeSpan Interval { get; private set; }
        public Action Operation { get; private set; }

        public WaitPolicy WaitPolicy { get; private set; }

        public PollingAction(
            string id,
            TimeSpan interval,
            Action operation,
            ILogger logger,
            WaitPolicy waitPolicy)
        {
            WaitPolicy = waitPolicy;
            this.logger = logger;
            ID = id;
            Interval = interval;
            Operation = operation;
        }

        public void Start()
        {
            // A new source is made on each Start; Stop cancels only the most recent one.
            cancellationTokenSource = new CancellationTokenSource();
            cancellationToken = cancellationTokenSource.Token;

            // Passing the token also keeps the task from starting if it is cancelled before it
            // runs.
            Task.Run(async () =>
            {
                logger.Trace($"{this} ,hit the road.");

                while (true)
                {
                    try
                    {
                        cancellationToken.ThrowIfCancellationRequested();

                        if (WaitPolicy == WaitPolicy.WaitThenInvoke)
                            await Task.Delay(Interval, cancellationToken).ConfigureAwait(true);

                        cancellationToken.ThrowIfCancellationRequested();

                        // InvokeThenWait delays after a failed run too, so a failing Operation
                        // does not spin.
                        try
                        {
                            Operation.Invoke();
                        }
                        finally
                        {
                            if (WaitPolicy == WaitPolicy.InvokeThenWait)
                                await Task.Delay(Interval, cancellationToken).ConfigureAwait(true);
                        }

                        cancellationToken.ThrowIfCancellationRequested();
                    }
                    catch (OperationCanceledException)
                    {
                        logger.Trace($"{this} , cancel requested.");
                        // Cancellation, thrown by a check or by a cancelled Delay, is the only
                        // exit from the loop.
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Any other error is logged and the next cycle begins. Under
                        // WaitThenInvoke, the delay at the top of the loop still paces retries.
                        logger.Trace(ex, $"{this} ,error.");
                    }
                }
            }, cancellationToken);
        }

        /// <summary>
        /// If Start was never called, the source is null; the resulting exception is caught and
        /// logged as a warning.
        /// </summary>
        public void Stop()
        {
            try
            {
                cancellationTokenSource.Cancel(false);
            }
            catch (Exception ex)
            {
                logger.Warn(ex, $"{this} ,error on stop.");
            }
        }

        public override string ToString()
        {
            // Thread reports the thread that calls ToString, not a fixed loop thread.
            return $"ID:{ID}, Interval:{Interval}, Operation:{Operation.Method.Name}, Thread:{Thread.CurrentThread.ManagedThreadId}";
        }

        public override bool Equals(object? obj)
        {
            if (obj == null)
                return false;

            if (!(obj is PollingAction))
                return false;

            var action = obj as PollingAction;

            // IDs compare with ordinal, case-sensitive equality.
            return ID.Equals(action.ID);
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
    }
}
