/*
 * Defines the string names of the channel types, predicates that test a channel or a type string
 * against them, and the contracts shared by channels, channel proxies and the router. A channel's
 * ChannelType is also the router's dictionary key and decides which channel becomes active.
 * Opening and closing are separate interfaces from ICommunicationChannel, so the router casts to
 * them when it opens or closes channels.
 */
using System;
using System.Collections.Generic;

namespace Jallanor.Engine.CommunicationChannel
{
    /// <summary>
    /// These exact strings are the keys the router stores channels under and compares against.
    /// </summary>
    public static class ChannelTypes
    {
        public const string I2C = "I2C";
        public const string SerialPort = "SerialPort";
        public const string TCP_WIFI = "TCP_WIFI";
        public const string TCP_ETHERNET = "TCP_ETHERNET";
    }

    /// <summary>
    /// string.Equals(string, string) is ordinal and case-sensitive, so "serialport" does not match
    /// SerialPort. A null type string returns false, while the channel overloads throw
    /// NullReferenceException on a null channel.
    /// </summary>
    public static class ICommunicationChannelExtensions
    {
        public static bool IsSerialPort(this ICommunicationChannel communicationChannel)
        {
            return string.Equals(communicationChannel.ChannelType, ChannelTypes.SerialPort);
        }

        public static bool IsI2C(this ICommunicationChannel communicationChannel)
        {
            return string.Equals(communicationChannel.ChannelType, ChannelTypes.I2C);
        }

        public static bool IsTCPOverWifi(this ICommunicationChannel communicationChannel)
        {
            return string.Equals(communicationChannel.ChannelType, ChannelTypes.TCP_WIFI);
        }

        public static bool IsSerialPort(this string ChannelType)
        {
            return string.Equals(ChannelType, ChannelTypes.SerialPort);
        }

        public static bool IsI2C(this string ChannelType)
        {
            return string.Equals(ChannelType, ChannelTypes.I2C);
        }

        public static bool IsTCPOverWifi(this string ChannelType)
        {
            return string.Equals(ChannelType, ChannelTypes.TCP_WIFI);
        }
    }

    public interface ICloseableCommunicationChannel
    {
        void Close();
    }

    public interface IOpenableCommunicationChannel
    {
        void Open();
    }

    /// <summary>
    /// ICommunicationChannel does not extend this interface, so a channel must implement it
    /// separately to appear in the router's AvailableChannels and ActiveChannel.
    /// </summary>
    public interface IChannelInfo
    {
        string ChannelType { get; }
    }

    public interface ITCPChannelInfo : IChannelInfo
    {
        System.Net.IPAddress IPAddress { get; }
        int Port { get; }
    }


    /// <summary>
    /// Send returns a reply and Write sends without reading one. In TcpCommunicationChannel the
    /// count overload reads exactly that many bytes, and the TimeSpan overload sets the read and
    /// write timeouts for one exchange.
    /// </summary>
    public interface ICommunicationChannel : ICloneable, IDisposable
    {
        string Send(string cmd);
        string Send(string cmd, int count);
        string Send(string cmd, TimeSpan waituntil);
        void Write(string cmd);
        void ReadWhile(string cmd, Predicate<string> predicate);
        object GetChannelInfo();
        string ChannelType { get; }
    }

    /// <summary>
    /// Mirrors the channel's I/O members without ICloneable or IDisposable, and adds the Router it
    /// works through.
    /// </summary>
    public interface ICommunicationChannelProxy
    {
        string Send(string cmd);
        string Send(string cmd, int count);
        string Send(string cmd, TimeSpan waituntil);
        void Write(string cmd);
        void ReadWhile(string cmd, Predicate<string> predicate);
        object GetChannelInfo();
        string ChannelType { get; }
        ICommunicationChannelRouter Router { get; }
    }

    public interface ICommunicationChannelRouter
    {
        void AddChannel(ICommunicationChannel channel);
        ICommunicationChannel GetChannel();
        bool HasAvailableChannels();
        void RemoveChannel(string channelType);
        void Open();
        void Close();
        IEnumerable<IChannelInfo> AvailableChannels { get; }
        IChannelInfo ActiveChannel { get; }
        event EventHandler<ChannelInfoEventArgs> ChannelAdded;
        event EventHandler<ChannelInfoEventArgs> ChannelRemoved;
        event EventHandler<ChannelInfoEventArgs> ActiveChannelChanged;
        event EventHandler<WifiChannelEventArgs> SignalStrengthReported;
    }
}
