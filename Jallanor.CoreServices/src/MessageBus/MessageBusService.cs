using Jallanor.CoreServices.Abstractions.MessageBus;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Jallanor.CoreServices.MessageBus
{
    /// <summary>
    /// One queue per exchange and message type. A long-running loop takes each published message
    /// and hands it to every current subscriber.
    /// </summary>
    internal class EventQueue<T> : IDisposable
    {
        private readonly ConcurrentDictionary<Guid, Action<T>> subscribers;
        private readonly BlockingCollection<T> messages;

        private readonly EventWaitHandle subscribtionWaitHandle;
        private readonly object locker;

        private CancellationTokenSource CancellationTokenSource;
        private CancellationToken CancellationToken;

        public ExchangeKey<T> ExchangeKey { get; private set; }

        /// <summary>
        /// The distributor starts at construction but waits until the first subscription.
        /// </summary>
        internal EventQueue(ExchangeKey<T> exchangeKey)
        {
            subscribtionWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
            ExchangeKey = exchangeKey;
            locker = new object();
            subscribers = new ConcurrentDictionary<Guid, Action<T>>();
            messages = new BlockingCollection<T>();
            EventDistributor();
        }

        private void InitializeCancelationToken()
        {
            CancellationTokenSource = new CancellationTokenSource();
            CancellationToken = CancellationTokenSource.Token;
        }

        /// <summary>
        /// Cancellation here means the last subscriber left; a new token is made so later waits are
        /// not already cancelled. The loop ends when Dispose completes the queue, and then releases
        /// the queue's collection and handle.
        /// </summary>
        private void EventDistributor()
        {
            InitializeCancelationToken();

            Task.Factory.StartNew(() =>
            {
                while (!messages.IsAddingCompleted)
                {
                    //wait until event has subscriber;
                    subscribtionWaitHandle.WaitOne();

                    T eventMessage = default(T);

                    // If Take is cancelled or fails, no message is delivered and the loop waits
                    // again.
                    try
                    {
                        eventMessage = messages.Take(CancellationToken);
                    }
                    catch (OperationCanceledException)
                    {
                        InitializeCancelationToken();
                        continue;
                    }
                    catch
                    {
                        continue;
                    }


                    // Subscriber IDs are snapshotted, so subscribers added during delivery miss
                    // this message.
                    var subscriberIDs = subscribers.Keys.ToList();

                    foreach (var subscriberID in subscriberIDs)
                    {
                        //break the loop
                        CancellationToken.ThrowIfCancellationRequested();

                        // Each handler runs on its own pool task, so handlers may run at the same
                        // time and in any order, even for the same message.
                        Task.Run(() =>
                        {
                            try
                            {
                                //break the task.
                                CancellationToken.ThrowIfCancellationRequested();

                                Action<T> action = null;

                                CancellationToken.ThrowIfCancellationRequested();

                                if (subscribers.TryGetValue(subscriberID, out action))
                                {
                                    CancellationToken.ThrowIfCancellationRequested();

                                    action(eventMessage);
                                }
                            }
                            catch
                            { }
                        });
                    }
                }

                messages.Dispose();
                subscribtionWaitHandle.Dispose();
            }, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// The returned identifier is the Guid as a string, which Unsubscribe parses back.
        /// </summary>
        public EventSubscription<T> Subscribe(Action<T> action)
        {
            var identificator = Guid.NewGuid();

            subscribers.TryAdd(identificator, action);

            subscribtionWaitHandle.Set();

            return new EventSubscription<T>(ExchangeKey.Exchange, identificator.ToString());
        }

        /// <summary>
        /// can use for caner request too.
        /// </summary>
        public bool HasSubscribers
        {
            get
            {
                return subscribers.Count > 0;
            }
        }

        /// <summary>
        /// Publish only enqueues. Messages wait until a subscriber exists, and a null message
        /// throws.
        /// </summary>
        public void Publish(T message)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));

            messages.Add(message);
        }

        /// <summary>
        /// Throws when the identifier is not a valid Guid. Unknown IDs return without touching the
        /// handle.
        /// </summary>
        public void Unsubscribe(string eventIdentifier)
        {
            lock (locker)
            {
                var id = new Guid(eventIdentifier);

                if (subscribers.ContainsKey(id))
                {
                    subscribers.TryRemove(id, out _);
                }
                else
                    return;

                // When the last subscriber leaves, the wait handle closes and the pending Take is
                // cancelled.
                if (!HasSubscribers)
                {
                    subscribtionWaitHandle.Reset();
                    CancellationTokenSource.Cancel();
                }
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (!(obj is EventQueue<T>))
                return false;

            return (obj as EventQueue<T>).ExchangeKey.Equals(ExchangeKey);
        }

        public override int GetHashCode()
        {
            return ExchangeKey.GetHashCode();
        }

        public override string ToString()
        {
            return $"Key:{ExchangeKey.ToString()}, Total Subscribers:{subscribers.Count}";
        }

        /// <summary>
        /// Completes the queue and wakes the distributor, which then ends and releases the
        /// collection and the handle itself.
        /// </summary>
        public void Dispose()
        {
            subscribers.Clear();
            messages.CompleteAdding();
            subscribtionWaitHandle.Set();
        }
    }

    /// <summary>
    /// Identity of a queue: the exchange name plus the full type name, so types with the same Name
    /// in different namespaces have keys of their own.
    /// </summary>
    internal class ExchangeKey<T>
    {
        public string Exchange { get; private set; }
        public string Key { get; private set; }
        public ExchangeKey(string exchange)
        {
            Exchange = exchange;
            // For example, exchange "orders" with type Shop.Order gives "orders.Shop.Order".
            Key = $"{exchange}.{typeof(T).FullName}";
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (!(obj is ExchangeKey<T>))
                return false;

            return (obj as ExchangeKey<T>).Key.Equals(Key);
        }

        public override int GetHashCode()
        {
            return Key.GetHashCode();
        }

        public override string ToString()
        {
            return Key;
        }
    }

    /// <summary>
    /// Redis gibi broker dissinda publish etmeyen event lerin bellek icinde yonetimi icin kullanilabilir.
    /// </summary>
    public class MessageBusService : IMessageBusService
    {
        /// <summary>
        /// The values are EventQueue&lt;T&gt; of differing T, so they are stored as object and cast
        /// on use.
        /// </summary>
        private readonly ConcurrentDictionary<string, object> eventQueues;
        private object locker;

        public MessageBusService()
        {
            eventQueues = new ConcurrentDictionary<string, object>();
            locker = new object();
        }

        public EventSubscription<T> Subscribe<T>(string exchange, Action<T> action)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));

            // Subscribe, UnSubscribe and Publish take the lock, so a queue that loses its last
            // subscriber is not removed under a new subscription or a publish.
            lock (locker)
                return this.CreateQueueIfNotExist<T>(exchange).Subscribe(action);
        }

        public void UnSubscribe<T>(EventSubscription<T> subscription)
        {
            // The key is rebuilt from the exchange and T, so T must match the type used to
            // subscribe.
            var exchangeKey = new ExchangeKey<T>(subscription.Exchange);

            object storedObjectForComingType = null;

            lock (locker)
            {
                //if tryget is false, already unsubscribed or remove stored object because last subscribe was disposed.
                if (eventQueues.TryGetValue(exchangeKey.Key, out storedObjectForComingType))
                {
                    var eventQueue = storedObjectForComingType as EventQueue<T>;

                    // Unsubscribe throws on a malformed identifier before any removal.
                    eventQueue.Unsubscribe(subscription.EventIdentifier);

                    //check one more in case someone else put a subscribe with same key in meantime.
                    if (eventQueue.HasSubscribers == false)
                    {
                        eventQueues.TryRemove(eventQueue.ExchangeKey.Key, out _);
                        eventQueue.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Publishing to a new exchange creates a queue that holds messages until someone
        /// subscribes.
        /// </summary>
        public void Publish<T>(string exchange, T message)
        {
            lock (locker)
                this.CreateQueueIfNotExist<T>(exchange).Publish(message);
        }

        #region Helpers
        private EventQueue<T> CreateQueueIfNotExist<T>(string exchange)
        {
            var exchangeKey = new ExchangeKey<T>(exchange);

            object storedObjectForComingType;

            if (eventQueues.TryGetValue(exchangeKey.Key, out storedObjectForComingType))
            {
                return storedObjectForComingType as EventQueue<T>;
            }

            // The queue's distributor is already started here. Callers hold the lock, so TryAdd
            // does not lose a race to another new queue for this key.
            var eventQueue = new EventQueue<T>(exchangeKey);
            //while adding, somebody can add key for same time or remove it,(subscribe or unsubscribe) try agin.
            if (!eventQueues.TryAdd(eventQueue.ExchangeKey.Key, eventQueue))
            {
                return this.CreateQueueIfNotExist<T>(exchange);
            }

            return eventQueue;
        }

        public void Clear()
        {
            lock (locker)
            {
                foreach (var item in eventQueues.Values)
                {
                    // Dispose ends the distributor, which releases the queue's objects itself.
                    if (item is IDisposable d)
                        d.Dispose();
                }

                eventQueues.Clear();
            }
        }

        public void Dispose()
        {
            Clear();
        }
        #endregion
    }
}
