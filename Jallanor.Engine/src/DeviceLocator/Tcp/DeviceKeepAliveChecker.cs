/*
 * Tracks whether a device is still signalling. Callers call KeepAlive each time a signal arrives,
 * which marks the device alive and stamps the time. After Start, a background task checks once a
 * second and marks the device not alive once more than five seconds have passed since the last
 * stamp. Only KeepAlive sets IsAlive back to true. Stop cancels the task, and a later Start
 * creates a new token source and task. Instances compare and hash by DeviceId.
 */
using System;

namespace Jallanor.Engine.DeviceLocator.Tcp
{
    /// <summary>
    /// This class checks whether a device's connection is still alive.
    /// </summary>
    public class DeviceKeepAliveChecker
    {
        /// <summary>
        /// Local-clock time of the last KeepAlive; written by KeepAlive and read by the background
        /// loop.
        /// </summary>
        System.DateTime LastSignal;

        /// <param name="deviceid">device id</param>
        public DeviceKeepAliveChecker(string deviceid)
        {
            this.DeviceId = deviceid;
            this.started = false;
        }


        public string DeviceId { get; private set; }

        public bool IsAlive { get; private set; } = false;

        /// <summary>
        /// Makes Start a no-op when already started and Stop a no-op when not started.
        /// </summary>
        private bool started;

        System.Threading.CancellationToken cancellationToken;
        System.Threading.CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// start keep alive check on threading
        /// </summary>
        public void Start()
        {
            if (this.started)
            {
                return;
            }

            // A fresh source is made on each Start, because a cancelled source stays cancelled.
            this.cancellationTokenSource = new System.Threading.CancellationTokenSource();
            this.cancellationToken = this.cancellationTokenSource.Token;

            // Stamps LastSignal before the loop runs. With the default DateTime.MinValue, the
            // first check would already find a gap over five seconds and mark the device dead.
            KeepAlive();

            System.Threading.Tasks.Task.Run(async () =>
            {
                while (true)
                {
                    this.cancellationToken.ThrowIfCancellationRequested();

                    TimeSpan maxGapTimeSpan = TimeSpan.FromSeconds(5);

                    while (true)
                    {
                        // Cancellation is checked before and after each one-second wait, so Stop
                        // ends the task within about a second by throwing
                        // OperationCanceledException. Because the same token is passed to
                        // Task.Run, the task ends as cancelled.
                        this.cancellationToken.ThrowIfCancellationRequested();

                        await System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(1));

                        this.cancellationToken.ThrowIfCancellationRequested();

                        // Worked example: KeepAlive at t = 0 s. The checks at 1 to 5 s see a gap
                        // of at most five seconds and leave IsAlive alone. The check near 6 s sees
                        // a gap over five seconds and sets IsAlive false, and every later check
                        // repeats this until KeepAlive is called again.
                        if (System.DateTime.Now.Subtract(LastSignal) > maxGapTimeSpan)
                        {
                            this.IsAlive = false;

                            continue;
                        }
                    }
                }

            }, cancellationToken);

            started = true;
        }

        /// <summary>
        /// stop keep alive check on threading.
        /// </summary>
        public void Stop()
        {
            if (!started)
            {
                return;
            }

            started = false;
            // Cancelling ends the loop; IsAlive keeps whatever value it last had.
            this.cancellationTokenSource.Cancel();
        }


        /// <summary>
        /// KeepAlive for per 5 seconds.
        /// </summary>
        public void KeepAlive()
        {
            // The loop only ever clears this flag, so a new signal revives a device that was
            // marked dead.
            this.IsAlive = true;

            this.LastSignal = System.DateTime.Now;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is DeviceKeepAliveChecker))
            {
                return false;
            }

            var dev = (obj as DeviceKeepAliveChecker);

            // Equality and hashing both go through DeviceId, so a null DeviceId makes either one
            // throw NullReferenceException.
            return this.DeviceId.Equals(dev.DeviceId);
        }

        public override int GetHashCode()
        {
            return this.DeviceId.GetHashCode();
        }

        public override string ToString()
        {
            return this.DeviceId;
        }
    }
}
