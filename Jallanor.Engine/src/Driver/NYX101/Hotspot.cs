/*
 * Validates a network name and a password and formats each as its own command; FromString splits
 * text of the form "name:password" on ':'.
 */
using System;
using Jallanor.Messages.Common;
namespace Jallanor.Engine.Driver.NYX101
{
    public class Hotspot
    {
        public static Hotspot FromString(string value)
        {
            var ssidAndPassword = value.Split(':');
            // Text without a ':' throws an index error, and anything after a second ':' is cut off
            // the password.
            return new Hotspot(ssidAndPassword[0], ssidAndPassword[1]);
        }

        public Hotspot(string ssid, string password)
        {
            // The name must be ASCII, at most 20 characters and free of '#', the terminator that
            // ToCmd appends; the password must be ASCII, 8 to 32 characters and free of '#'; each
            // failed check throws an Exception with no message.
            if (ssid.HasNonASCIIChars())
                throw new Exception();

            if (ssid.Length > 20)
                throw new Exception();

            if (ssid.Contains("#"))
                throw new Exception();

            if (password.HasNonASCIIChars())
                throw new Exception();

            if (password.Length < 8 || password.Length > 32)
                throw new Exception();
            
            if (password.Contains("#"))
                throw new Exception();

            this.SSID = ssid;
            this.Password=password;
        }

        public string SSID { get; }

        public string Password {  get; }

        public string ToSSIDCommand()
        {
            return $"WA{this.SSID}".ToCmd();
        }

        public string ToPasswordCommand()
        {
            return $"WB{this.Password}".ToCmd();
        }
    }
}
