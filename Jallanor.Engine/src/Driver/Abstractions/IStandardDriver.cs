/*
 * Contract that every driver shares: acknowledge, firmware version, reboot, channel status, custom
 * commands, Start and Stop with events around each, the channel proxy, and a typed subscription to
 * responses. Response wraps any given result in a DriverResponse.
 */
using Jallanor.CoreServices.Abstractions.MessageBus;
using Jallanor.Engine.CommunicationChannel;
using Jallanor.Engine.DomainEvents;
using Jallanor.Engine.Driver.Common;
using Jallanor.Engine.Driver.Core;
using Jallanor.Messages;
using System;

namespace Jallanor.Engine.Driver.Abstractions
{
    public interface IStandardDriver
    {
        DriverResponse<bool> Ack();
        DriverResponse<System.Version> GetFirmwareVersion();

        [PublishResponse(nameof(ToRebootMessage))]
        DriverResponse<Reboot> RebootDevice();
        DriverResponse<ChannelInfoStatus> GetChannelInfo();

        DriverResponse<TResult> Response<TResult>(TResult result);
        DriverResponse<CustomCommand> SendCustomCommand(string cmd);

        /// <summary>
        /// Start is marked with ToProfileEntryDriverMessage; Stop is not.
        /// </summary>
        [PublishResponse(nameof(ToProfileEntryDriverMessage))]
        DriverResponse<DriverState> Start();
        DriverResponse<DriverState> Stop();

        ICommunicationChannelProxy Channel { get; }
        bool IsStarted { get; }
        string Name { get; }
        Guid UniqueKey { get; }

        event EventHandler<StandardDriverEventArgs> Started;
        event EventHandler<StandardDriverEventArgs> Starting;
        event EventHandler<StandardDriverEventArgs> Stopped;
        event EventHandler<StandardDriverEventArgs> Stopping;

        /// <summary>
        /// Declared with an explicit public modifier, which interface members allow; it returns the
        /// same EventSubscription&lt;DomainEvent&gt; type as IDomainEventService.
        /// </summary>
        public EventSubscription<DomainEvent> Subscribe<T>(Action<DriverResponse<T>> action);
    }

    
}
