/*
 * Drives an NYX-101 mount through request and reply exchanges on a communication channel proxy.
 * Most getters send a ':'-prefixed, '#'-terminated command, parse the reply into a value object
 * and wrap it in a DriverResponse. Every result passes through Respond, which also publishes a
 * DriverResponseDomainEvent when the calling member is in PublishedMembers, so Subscribe listeners
 * see results whether a caller or a polling job triggered them. Start opens the channel router and
 * registers two timed polling jobs that call getters. Stop removes those jobs and closes the
 * router. Start and Stop share one lock and the IsStarted flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Jallanor.CoreServices.Abstractions.Logging;
using Jallanor.CoreServices.Abstractions.MessageBus;
using Jallanor.CoreServices.Abstractions.Polling;
using Jallanor.Engine.CommunicationChannel;
using Jallanor.Engine.DeviceLocator.Abstractions;
using Jallanor.Engine.DeviceLocator.Tcp;
using Jallanor.Engine.DomainEvents;
using Jallanor.Engine.Driver.Abstractions;
using Jallanor.Engine.Driver.Common;
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.Engine.Driver.Core;
using Jallanor.Messages.Event;
using Jallanor.Messages.RJes.Exceptions;
using Jallanor.Shared.Common.Exceptions;

namespace Jallanor.Engine.Driver.NYX101
{
    /// <summary>
    /// Drives an NYX-101 mount over the channel of its driver scope. Responses of the members marked
    /// with PublishResponse are published as DriverResponseDomainEvent for Subscribe.
    /// </summary>
    public class NYX101Driver : INYX101Driver
    {
        /// <summary>
        /// The members whose interface declaration carries PublishResponse.
        /// </summary>
        private static readonly HashSet<string> PublishedMembers = typeof(INYX101Driver).GetMethods()
            .Concat(typeof(IStandardDriver).GetMethods())
            .Where(m => m.IsDefined(typeof(PublishResponseAttribute), false))
            .Select(m => m.Name)
            .ToHashSet();

        private readonly IDomainEventService domainEventService;
        private readonly IPollingService pollingService;
        private readonly ILogger<NYX101Driver> logger;
        /// <summary>
        /// The rule for this device name. It supplies the acknowledgement, firmware and reboot
        /// commands along with their reply parsers.
        /// </summary>
        private readonly BaseDeviceMatchingRule rule;
        /// <summary>
        /// Only Start and Stop take this lock. Command methods send without any locking.
        /// </summary>
        private readonly object locker;

        public NYX101Driver(DriverContext driverContext,
            IDomainEventService domainEventService,
            IPollingService pollingService,
            IDeviceLocatorMatchingRuleRepository<TcpDeviceLocatorMatchingRule> ruleRepository,
            ILogger<NYX101Driver> logger)
        {
            this.Channel = driverContext.ChannelProxy;
            this.UniqueKey = driverContext.UniqueKey;
            this.domainEventService = domainEventService;
            this.pollingService = pollingService;
            this.logger = logger;
            // First throws InvalidOperationException when no rule has DeviceName "NYX101", so
            // construction fails. If several rules match, the first one returned is used.
            this.rule = ruleRepository.GetAll().First(r => r.DeviceName == this.Name);
            this.locker = new object();
        }

        public ICommunicationChannelProxy Channel { get; }
        public bool IsStarted { get; private set; }
        public string Name => "NYX101";
        public Guid UniqueKey { get; }

        public event EventHandler<StandardDriverEventArgs> Started;
        public event EventHandler<StandardDriverEventArgs> Starting;
        public event EventHandler<StandardDriverEventArgs> Stopped;
        public event EventHandler<StandardDriverEventArgs> Stopping;

        #region Helpers
        /// <summary>
        /// Includes UniqueKey, so two driver instances register separate jobs. Start and Stop must
        /// pass the same group names for Stop to remove what Start added.
        /// </summary>
        private string PollingKey(string group) => $"{nameof(NYX101Driver)}.{this.UniqueKey}.{group}";

        /// <summary>
        /// Sends a command and returns its reply without the closing '#'.
        /// </summary>
        private string Query(string command)
        {
            // Send waits for and returns a reply. This differs from Channel.Write, which the
            // movement commands use without reading any reply.
            return this.Channel.Send(command).ParseResponse();
        }

        /// <summary>
        /// Sends a set or action command; a reply of "0" raises the given error.
        /// </summary>
        private void Execute(string command, ExceptionMessage onRefused)
        {
            // The reply is discarded after the check. Callers that need the reply text call
            // OnFailer inline instead.
            this.Query(command).OnFailer(onRefused);
        }

        /// <summary>
        /// Wraps the result and publishes it when the calling member is marked PublishResponse.
        /// </summary>
        private DriverResponse<TResult> Respond<TResult>(TResult result, [CallerMemberName] string member = null)
        {
            // Response only builds the wrapper, so the early returns in Start and Stop, which call
            // Response directly, publish nothing.
            var response = this.Response(result);

            // Matching is by member name only, so both GoTo overloads share one entry. A caller
            // that passes member explicitly changes which entry is checked.
            if (PublishedMembers.Contains(member))
                this.domainEventService.Publish(new DriverResponseDomainEvent(this.Name, this.UniqueKey.ToString(), response));

            return response;
        }

        /// <summary>
        /// A reply with fewer than four comma-separated fields throws IndexOutOfRangeException, and
        /// any extra fields are ignored.
        /// </summary>
        private static CelestialCoordinates ParseCoordinates(string value)
        {
            // azimuth, altitude, right ascension, declination
            var parts = value.Split(',');
            return new CelestialCoordinates(
                new HorizontalCoordinates(Azimuth.FromString(parts[0]), Altitude.FromString(parts[1])),
                new EquatorialCoordinates(RightAscension.FromString(parts[2]), Declination.FromString(parts[3])));
        }

        private CelestialCoordinates CurrentCoordinates()
        {
            // Issues four separate queries, each published if its getter is marked, so the four
            // values come from successive exchanges and not from one reading.
            return new CelestialCoordinates(
                new HorizontalCoordinates(this.GetAzimuth().Result, this.GetAltitude().Result),
                new EquatorialCoordinates(this.GetRightAscension().Result, this.GetDeclination().Result));
        }
        #endregion

        #region IStandardDriver
        public DriverResponse<bool> Ack()
        {
            // The raw Send reply goes to the rule's parser without ParseResponse, so the parser
            // receives the terminator as well.
            return this.Respond(this.rule.AcknowledgementResponseParser(this.Channel.Send(this.rule.AcknowledgementCommand)));
        }

        public DriverResponse<Version> GetFirmwareVersion()
        {
            return this.Respond(this.rule.FirmwareResponseParser(this.Channel.Send(this.rule.FirmwareCommand)));
        }

        public DriverResponse<Reboot> RebootDevice()
        {
            // Write reads no reply, so the returned Reboot only records that the command was sent.
            this.Channel.Write(this.rule.RebootCommand);
            return this.Respond(new Reboot());
        }

        public DriverResponse<ChannelInfoStatus> GetChannelInfo()
        {
            // Built from the router's state alone, with no device traffic.
            return this.Respond(new ChannelInfoStatus
            {
                ActiveChannel = this.Channel.Router.ActiveChannel,
                Channels = this.Channel.Router.AvailableChannels.ToList()
            });
        }

        /// <summary>
        /// A public wrapper that never publishes, unlike Respond.
        /// </summary>
        public DriverResponse<TResult> Response<TResult>(TResult result)
        {
            return new DriverResponse<TResult> { UniqueKey = this.UniqueKey, Name = this.Name, Result = result };
        }

        public DriverResponse<CustomCommand> SendCustomCommand(string cmd)
        {
            // The reply is stored as Send returned it, without ParseResponse.
            return this.Respond(new CustomCommand { Request = cmd, Response = this.Channel.Send(cmd) });
        }

        /// <summary>
        /// Opens the channels, then polls the published getters that the screens show. A second
        /// Start changes nothing.
        /// </summary>
        public DriverResponse<DriverState> Start()
        {
            lock (this.locker)
            {
                // A repeated call returns Started without raising events, adding jobs again, or
                // publishing.
                if (this.IsStarted)
                    return this.Response(DriverState.Started);

                this.Starting?.Invoke(this, new StandardDriverEventArgs(this.UniqueKey));

                // The router is opened before any polling job is registered, so a job that runs
                // straight away finds the channel open.
                this.Channel.Router.Open();

                // Every second, this job reads the report, both coordinate pairs, sidereal time
                // and local time. Each getter publishes through Respond if marked.
                this.pollingService.Add(this.PollingKey("Position"), TimeSpan.FromSeconds(1), () =>
                {
                    this.Report();
                    this.GetRightAscension();
                    this.GetDeclination();
                    this.GetSiderealTime();
                    this.GetTime();
                    this.GetAzimuth();
                    this.GetAltitude();
                }, WaitPolicy.InvokeThenWait);

                // Every five seconds, this job reads temperature, pressure and barometric
                // altitude.
                this.pollingService.Add(this.PollingKey("Sensors"), TimeSpan.FromSeconds(5), () =>
                {
                    this.GetEnvironmentTemperature();
                    this.GetPressure();
                    this.GetBarometricAltitude();
                }, WaitPolicy.InvokeThenWait);

                // IsStarted is set only after the router opens and both jobs are added. If any of
                // those throws, the flag stays false and a later Start runs the sequence again.
                this.IsStarted = true;
                this.logger.Info($"{this.Name} driver started, UK:{this.UniqueKey}.");
                this.Started?.Invoke(this, new StandardDriverEventArgs(this.UniqueKey));
                this.domainEventService.Publish(new DriverStarted { UniqueKey = this.UniqueKey });

                // Respond publishes here only if Start is marked PublishResponse. The
                // DriverStarted event above is published in every case.
                return this.Respond(DriverState.Started);
            }
        }

        public DriverResponse<DriverState> Stop()
        {
            lock (this.locker)
            {
                if (!this.IsStarted)
                    return this.Response(DriverState.Stopped);

                this.Stopping?.Invoke(this, new StandardDriverEventArgs(this.UniqueKey));

                // Jobs are removed before the router closes, the reverse of Start.
                this.pollingService.Remove(this.PollingKey("Position"));
                this.pollingService.Remove(this.PollingKey("Sensors"));
                this.Channel.Router.Close();

                this.IsStarted = false;
                this.logger.Info($"{this.Name} driver stopped, UK:{this.UniqueKey}.");
                this.Stopped?.Invoke(this, new StandardDriverEventArgs(this.UniqueKey));
                this.domainEventService.Publish(new DriverStopped { UniqueKey = this.UniqueKey });

                return this.Respond(DriverState.Stopped);
            }
        }

        public EventSubscription<DomainEvent> Subscribe<T>(Action<DriverResponse<T>> action)
        {
            // Every driver's responses pass through one shared event stream, so this filter keeps
            // only those with this instance's UniqueKey.
            return this.domainEventService.Subscribe<DriverResponseDomainEvent>(evnt =>
            {
                // T must match the response's generic argument exactly. For example,
                // Subscribe<Altitude> receives GetAltitude results but not CelestialCoordinates
                // from Halt. Members not marked PublishResponse never reach the callback.
                if (evnt.DriverResponse is DriverResponse<T> response && response.UniqueKey == this.UniqueKey)
                    action(response);
            });
        }
        #endregion

        #region Position and time
        public DriverResponse<RightAscension> GetRightAscension()
        {
            return this.Respond(RightAscension.FromString(this.Query(":GR#")));
        }

        public DriverResponse<Declination> GetDeclination()
        {
            return this.Respond(Declination.FromString(this.Query(":GD#")));
        }

        public DriverResponse<Altitude> GetAltitude()
        {
            return this.Respond(Altitude.FromString(this.Query(":GA#")));
        }

        public DriverResponse<Azimuth> GetAzimuth()
        {
            return this.Respond(Azimuth.FromString(this.Query(":GZ#")));
        }

        public DriverResponse<SiderealTime> GetSiderealTime()
        {
            return this.Respond(SiderealTime.FromString(this.Query(":GS#")));
        }

        public DriverResponse<Time> GetTime()
        {
            return this.Respond(Time.FromString(this.Query(":GL#")));
        }

        public DriverResponse<Time> SetTime(int hour, int minute, int second)
        {
            // DateTime checks the ranges, so an hour of 24 or a minute of 60 throws
            // ArgumentOutOfRangeException before anything is sent.
            var time = new Time(new DateTime(1, 1, 1, hour, minute, second));
            // The value is validated before the command is sent. If the mount refuses, Execute
            // throws before Respond, so nothing is published. The same order holds for every
            // setter below.
            this.Execute(time.ToCommand(), ExceptionMessageRepository._2005);
            return this.Respond(time);
        }

        public DriverResponse<Date> GetDate()
        {
            return this.Respond(Date.FromString(this.Query(":GC#")));
        }

        public DriverResponse<Date> SetDate(int month, int day, int year)
        {
            // Arguments arrive as month, day, year but DateTime takes year, month, day. An
            // impossible date such as month 2, day 30 throws before sending.
            var date = new Date(new DateTime(year, month, day));
            this.Execute(date.ToCommand(), ExceptionMessageRepository._2005);
            return this.Respond(date);
        }

        public DriverResponse<UTCOffset> GetUTCOffset()
        {
            // TimeSpan does not read a leading '+'.
            return this.Respond(UTCOffset.FromReversed(this.Query(":GG#").TrimStart('+')));
        }

        public DriverResponse<UTCOffset> SetUTCOffset(string value)
        {
            // Trimmed the same way as GetUTCOffset, so callers may pass an offset with a leading
            // '+'.
            var offset = UTCOffset.FromString(value.TrimStart('+'));
            this.Execute(offset.ToCommand(), ExceptionMessageRepository._2005);
            return this.Respond(offset);
        }
        #endregion

        #region Site
        public DriverResponse<Latitude> GetLatitude()
        {
            return this.Respond(Latitude.FromString(this.Query(":Gt#")));
        }

        public DriverResponse<Latitude> SetLatitude(string value)
        {
            // Parsed before sending, so malformed text throws from Latitude.FromString with no
            // device traffic. Longitude works the same way.
            var latitude = Latitude.FromString(value);
            this.Execute($"St{latitude}".ToCmd(), ExceptionMessageRepository._2005);
            return this.Respond(latitude);
        }

        public DriverResponse<Longitude> GetLongitude()
        {
            return this.Respond(Longitude.FromString(this.Query(":Gg#")));
        }

        public DriverResponse<Longitude> SetLongitude(string value)
        {
            var longitude = Longitude.FromString(value);
            this.Execute($"Sg{longitude}".ToCmd(), ExceptionMessageRepository._2005);
            return this.Respond(longitude);
        }

        public DriverResponse<Elevation> GetElevation()
        {
            return this.Respond(new Elevation(this.Query(":Gv#").ParseSafeToInt()));
        }

        public DriverResponse<Elevation> SetElevation(int meters)
        {
            this.Execute($"Sv{meters}".ToCmd(), ExceptionMessageRepository._2005);
            // The result echoes the argument and is not read back from the mount.
            return this.Respond(new Elevation(meters));
        }
        #endregion

        #region Motion
        public DriverResponse<EquatorialCoordinates> GoTo(EquatorialCoordinates coordinates)
        {
            // Right ascension and declination are set first, then ":MS#" starts the slew. A
            // refusal at either set throws before the slew command is sent.
            this.Execute($"Sr {coordinates.RightAscension}".ToCmd(), ExceptionMessageRepository._2001);
            this.Execute($"Sd {coordinates.Declination}".ToCmd(), ExceptionMessageRepository._2001);
            this.Execute(":MS#", ExceptionMessageRepository._2001);
            return this.Respond(coordinates);
        }

        public DriverResponse<HorizontalCoordinates> GoTo(HorizontalCoordinates coordinates)
        {
            // The same three-step sequence as the equatorial GoTo, using azimuth, altitude and
            // ":MA#".
            this.Execute($"Sz {coordinates.Azimuth}".ToCmd(), ExceptionMessageRepository._2001);
            this.Execute($"Sa {coordinates.Altitude}".ToCmd(), ExceptionMessageRepository._2001);
            this.Execute(":MA#", ExceptionMessageRepository._2001);
            return this.Respond(coordinates);
        }

        public DriverResponse<EquatorialCoordinates> Sync(EquatorialCoordinates coordinates)
        {
            // Uses the same set commands as GoTo but ends with ":CM#", and refusals raise a
            // different error.
            this.Execute($"Sr {coordinates.RightAscension}".ToCmd(), ExceptionMessageRepository._2002);
            this.Execute($"Sd {coordinates.Declination}".ToCmd(), ExceptionMessageRepository._2002);
            this.Execute(":CM#", ExceptionMessageRepository._2002);
            return this.Respond(coordinates);
        }

        public DriverResponse<CelestialCoordinates> Halt()
        {
            this.Channel.Write(":Q#");
            // The stop command gets no reply. The returned coordinates come from four fresh
            // queries made after it.
            return this.Respond(this.CurrentCoordinates());
        }

        public DriverResponse<CardinalDirection> Move(CardinalDirections direction)
        {
            var cardinalDirection = new CardinalDirection(direction);
            // Move, Pulse and MoveSpiral all use Write and never check a reply, so a refused
            // command raises nothing.
            this.Channel.Write(cardinalDirection.ToCommand());
            return this.Respond(cardinalDirection);
        }

        public DriverResponse<Pulse> Pulse(CardinalDirections direction, int value)
        {
            var pulse = new Pulse(direction, value);
            this.Channel.Write(pulse.ToCommand());
            return this.Respond(pulse);
        }

        public DriverResponse<MoveSpiral> MoveSpiral()
        {
            var moveSpiral = new MoveSpiral();
            this.Channel.Write(moveSpiral.ToCommand());
            return this.Respond(moveSpiral);
        }

        public DriverResponse<SlewRate> SetSlewRate(int rate)
        {
            var slewRate = new SlewRate(rate);
            this.Execute(slewRate.ToCommand(), ExceptionMessageRepository._2012);
            return this.Respond(slewRate);
        }

        public DriverResponse<MoveSpeedRate> GetMoveSpeedRate()
        {
            // Reads a single value with ":GXRA#", while SetMoveSpeedRate writes one command per
            // axis.
            return this.Respond(new MoveSpeedRate(this.Query(":GXRA#").ParseSafeToDouble()));
        }

        public DriverResponse<MoveSpeedRate> SetMoveSpeedRate(double degreesPerSecond)
        {
            var moveSpeedRate = new MoveSpeedRate(degreesPerSecond);
            // The same speed is sent to both axes, as two writes whose replies are not read.
            this.Channel.Write(moveSpeedRate.ToRACommand());
            this.Channel.Write(moveSpeedRate.ToDecCommand());
            return this.Respond(moveSpeedRate);
        }

        public DriverResponse<GuideRate> GetGuideRate()
        {
            return this.Respond(GuideRate.FromString(this.Query(":GXGR#")));
        }

        public DriverResponse<GuideRate> SetGuideRate(double rate)
        {
            var guideRate = new GuideRate(rate);
            this.Channel.Write(guideRate.ToCommand());
            return this.Respond(guideRate);
        }

        public DriverResponse<PierDirections> SwapPierSide()
        {
            this.Execute(":MN#", ExceptionMessageRepository._2011);
            // After the flip is accepted, the pier side is read from a fresh Report, which
            // publishes under its own name too if it is marked.
            return this.Respond(this.Report().Result.PierSide);
        }
        #endregion

        #region Park and home
        public DriverResponse<CelestialCoordinates> GetHomePosition()
        {
            return this.Respond(ParseCoordinates(this.Query(":GXHM#")));
        }

        public DriverResponse<CelestialCoordinates> GoToHomePosition()
        {
            this.Execute(":hC#", ExceptionMessageRepository._2004);
            // The result is re-read through GetHomePosition, which may publish, and then Respond
            // may publish again under this member's name. A CelestialCoordinates subscriber can
            // therefore receive both events.
            return this.Respond(this.GetHomePosition().Result);
        }

        public DriverResponse<CelestialCoordinates> SetHomePosition()
        {
            this.Execute(":hF#", ExceptionMessageRepository._2004);
            return this.Respond(this.GetHomePosition().Result);
        }

        public DriverResponse<CelestialCoordinates> GetPark()
        {
            return this.Respond(ParseCoordinates(this.Query(":GXPK#")));
        }

        public DriverResponse<CelestialCoordinates> GoToPark()
        {
            this.Execute(":hP#", ExceptionMessageRepository._2003);
            // Follows the same pattern as the home position: the command is checked, then the park
            // position is re-read and may be published twice.
            return this.Respond(this.GetPark().Result);
        }

        public DriverResponse<CelestialCoordinates> SetPark()
        {
            this.Execute(":hQ#", ExceptionMessageRepository._2003);
            return this.Respond(this.GetPark().Result);
        }

        public DriverResponse<CelestialCoordinates> UnPark()
        {
            this.Execute(":hR#", ExceptionMessageRepository._2003);
            // Unpark has no stored target, so the current position is returned instead.
            return this.Respond(this.CurrentCoordinates());
        }

        public DriverResponse<NYX101AggregateReport> Report()
        {
            return this.Respond(NYX101AggregateReport.Parse(this.Query(":GU#")));
        }
        #endregion

        #region Tracking
        public DriverResponse<Tracking> SetTracking(SwitchState state)
        {
            var tracking = new Tracking(state);
            // SetTracking and SetRefractionCompensation check the reply, but SetTrackingRate below
            // uses Write and does not.
            this.Execute(tracking.ToCommand(), ExceptionMessageRepository._2006);
            return this.Respond(tracking);
        }

        public DriverResponse<RefractionCompensation> SetRefractionCompensation(SwitchState state)
        {
            var refractionCompensation = new RefractionCompensation(state);
            this.Execute(refractionCompensation.ToCommand(), ExceptionMessageRepository._2006);
            return this.Respond(refractionCompensation);
        }

        public DriverResponse<TrackingRate> SetTrackingRate(TrackingRates mode)
        {
            var trackingRate = new TrackingRate(mode);
            this.Channel.Write(trackingRate.ToCommand());
            return this.Respond(trackingRate);
        }
        #endregion

        #region Limits and backlash
        public DriverResponse<MeridianLimit> GetMeridianLimit()
        {
            // Two queries, east then west, are combined into one value. ElevationLimit reads lower
            // then higher in the same way.
            return this.Respond(MeridianLimit.FromString(this.Query(":GXE9#"), this.Query(":GXEA#")));
        }

        public DriverResponse<MeridianLimit> SetMeridianLimit(int east, int west)
        {
            var meridianLimit = new MeridianLimit(east, west);
            // East is set before west. If east is refused, the west command is never sent and the
            // mount keeps its previous west limit.
            this.Execute(meridianLimit.ToEastLimitCommand(), ExceptionMessageRepository._2007);
            this.Execute(meridianLimit.ToWestLimitCommand(), ExceptionMessageRepository._2007);
            return this.Respond(meridianLimit);
        }

        public DriverResponse<ElevationLimit> GetElevationLimit()
        {
            return this.Respond(ElevationLimit.FromString(this.Query(":Gh#"), this.Query(":Go#")));
        }

        public DriverResponse<ElevationLimit> SetElevationLimit(int lower, int higher)
        {
            var elevationLimit = new ElevationLimit(lower, higher);
            this.Execute(elevationLimit.ToLowerLimitCommand(), ExceptionMessageRepository._2007);
            this.Execute(elevationLimit.ToHigherLimitCommand(), ExceptionMessageRepository._2007);
            return this.Respond(elevationLimit);
        }

        public DriverResponse<Backlash> GetDecBacklash()
        {
            // Each axis has its own query, and the Backlash records its axis so the matching axis
            // command is used.
            return this.Respond(new Backlash(this.Query(":%BD#").ParseSafeToInt(), Backlash.DecAxis));
        }

        public DriverResponse<Backlash> SetDecBacklash(int value)
        {
            var backlash = new Backlash(value, Backlash.DecAxis);
            this.Execute(backlash.ToDecCommand(), ExceptionMessageRepository._2007);
            return this.Respond(backlash);
        }

        public DriverResponse<Backlash> GetRABacklash()
        {
            return this.Respond(new Backlash(this.Query(":%BR#").ParseSafeToInt(), Backlash.RAAxis));
        }

        public DriverResponse<Backlash> SetRABacklash(int value)
        {
            var backlash = new Backlash(value, Backlash.RAAxis);
            this.Execute(backlash.ToRACommand(), ExceptionMessageRepository._2007);
            return this.Respond(backlash);
        }
        #endregion

        #region Sensors
        public DriverResponse<Temperature> GetEnvironmentTemperature()
        {
            // These three sensor getters run in the five-second polling job.
            return this.Respond(new Temperature(this.Query(":GX9A#").ParseSafeToDouble()));
        }

        public DriverResponse<Pressure> GetPressure()
        {
            return this.Respond(new Pressure(this.Query(":GX9B#").ParseSafeToDouble()));
        }

        public DriverResponse<Elevation> GetBarometricAltitude()
        {
            return this.Respond(new Elevation(this.Query(":GX9E#").ParseSafeToInt()));
        }

        public DriverResponse<Leveller> GetLeveller()
        {
            // The reply holds pitch then roll. A reply without a comma throws
            // IndexOutOfRangeException.
            var pitchRoll = this.Query(":GXLV#").Split(',');
            return this.Respond(new Leveller(pitchRoll[0].ParseSafeToDouble(), pitchRoll[1].ParseSafeToDouble()));
        }
        #endregion

        #region Alignment and mount mode
        public DriverResponse<AlignInitiator> BeginAlign(int stars)
        {
            var alignInitiator = new AlignInitiator(stars);
            // Unlike Execute, the checked reply is kept and handed to ParseResponse.
            alignInitiator.ParseResponse(this.Query(alignInitiator.ToCommand()).OnFailer(ExceptionMessageRepository._2008));
            return this.Respond(alignInitiator);
        }

        public DriverResponse<AlignPoint> AddPoint()
        {
            var alignPoint = new AlignPoint();
            alignPoint.ParseResponse(this.Query(alignPoint.ToCommand()).OnFailer(ExceptionMessageRepository._2008));
            // Coordinates are read only after the device accepts the point. They come from four
            // fresh queries.
            alignPoint.CelestialCoordinates = this.CurrentCoordinates();
            return this.Respond(alignPoint);
        }

        public DriverResponse<AlignStore> StoreAlignment()
        {
            var alignStore = new AlignStore();
            alignStore.ParseResponse(this.Query(alignStore.ToCommand()).OnFailer(ExceptionMessageRepository._2008));
            return this.Respond(alignStore);
        }

        public DriverResponse<MountMode> GetMountMode()
        {
            // Only a reply of "3" maps to AltAz, and any other reply reads as Equatorial.
            // GermanEquatorial has the same value as Equatorial, so it is never reported
            // separately.
            return this.Respond(new MountMode(this.Query(":GXEM#") == "3" ? MountModes.AltAz : MountModes.Equatorial));
        }

        public DriverResponse<MountMode> SetMountMode(MountModes mode)
        {
            var mountMode = new MountMode(mode);
            this.Execute(mountMode.ToCommand(), ExceptionMessageRepository._2009);
            return this.Respond(mountMode);
        }
        #endregion

        #region Hotspot and Wi-Fi
        public DriverResponse<Hotspot> GetHostSpot()
        {
            return this.Respond(Hotspot.FromString(this.Query(":WA?#")));
        }

        public DriverResponse<Hotspot> SetHostSpot(string ssid, string password)
        {
            var hotspot = new Hotspot(ssid, password);
            // The SSID is sent before the password, so a refused SSID means the password command
            // is never sent.
            this.Execute(hotspot.ToSSIDCommand(), ExceptionMessageRepository._2010);
            this.Execute(hotspot.ToPasswordCommand(), ExceptionMessageRepository._2010);
            return this.Respond(hotspot);
        }

        public DriverResponse<AvailableWifiNetworks> ScanForWifiNetworks()
        {
            // A scan takes the mount several seconds.
            var networks = this.Channel.Send(":WS?#", TimeSpan.FromSeconds(10)).ParseResponse();
            return this.Respond(new AvailableWifiNetworks
            {
                Networks = networks.Split(';', StringSplitOptions.RemoveEmptyEntries).Select(WifiInfo.FromString).ToList()
            });
        }

        public DriverResponse<WifiInfo> ConnectToWifi(string ssid, string password)
        {
            var network = this.Channel.Send($"WC{ssid}:{password}".ToCmd(), TimeSpan.FromSeconds(10)).ParseResponse();
            // OnFailer runs before parsing, so a refused connection throws and is not parsed as a
            // network.
            return this.Respond(WifiInfo.FromString(network.OnFailer(ExceptionMessageRepository._2010)));
        }

        public DriverResponse<WifiStatus> GetCurrentWifiConnection()
        {
            var network = this.Query(":WC?#");
            // A reply of "0" means not connected and gives WifiInfo.Empty. Any other reply is
            // parsed as the connected network.
            var connected = network != "0";
            return this.Respond(new WifiStatus
            {
                Connected = connected,
                WifiInfo = connected ? WifiInfo.FromString(network) : WifiInfo.Empty
            });
        }
        #endregion
    }
}
