// Stand-in for the NYX-101 telescope mount (a device this machine does not have): one shared
// mount state that answers the commands NYX101Driver sends, one line each: ":body#" in; one reply
// line ending in "#" out ("1#" done, "0#" refused), or none for moves, halts, rates and reboot.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace NYX101Mount
{
    public class Mount
    {
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
        /// <summary>
        /// Every slew takes this fixed time, whatever its distance. The slew rate set by SX93 is
        /// only stored, and nothing that moves the pointing reads it, whereas a real mount's slew
        /// time depends on both.
        /// </summary>
        private static readonly TimeSpan SlewDuration = TimeSpan.FromSeconds(3);

        private readonly object locker = new object();

        // Site and clock: local time is UTC plus the offset; the clock runs from the machine's
        // clock, moved by SetDate and SetTime.
        private double latitude = 51.4772, longitude = -0.0005;
        private int elevation = 120;
        private TimeSpan utcOffset = TimeSpan.Zero, clockShift = TimeSpan.Zero;

        // Pointing: RA while tracking, hour angle while not, both in degrees.
        private double ra, hourAngle, dec;
        private bool tracking = true, refraction;
        private string trackingRate = "Sidereal";

        // A slew moves the pointing from its start towards the target over SlewDuration.
        private bool slewing;
        private double slewFromRa, slewFromDec, slewToRa, slewToDec;
        private DateTime slewStart;
        private string slewPurpose;
        private double targetRa, targetDec, targetAz, targetAlt;

        // Manual moves at the move speed rate, in degrees per second.
        private readonly HashSet<char> moving = new HashSet<char>();
        private double moveRateRa = 2.5, moveRateDec = 2.5;
        private DateTime lastUpdate = DateTime.UtcNow;

        private double homeAz = 0, homeAlt = 51.4772, parkAz = 180, parkAlt = 0;
        private bool parked, atHome, parkingInProgress;
        private char pierSide = 'W';
        private int lowerLimit = -10, higherLimit = 85, meridianEast = 15, meridianWest = 15;
        private int decBacklash = 40, raBacklash = 40, slewRate = 5, mountMode = 1;
        private double guideRate = 0.5;
        private int alignStars, alignPoints;
        private bool aligning;

        private string hotspotSsid = "NYX_101", hotspotPassword = "nyx101mount";
        private readonly List<(string Ssid, int Signal, bool Secure)> networks = new List<(string, int, bool)>
        {
            ("Home", -40, true),
            ("Cafe", -71, false),
        };
        private (string Ssid, int Signal, bool Secure)? wifi;

        public double Temperature { get; set; } = 12.5;
        public double Pressure { get; set; } = 1013.2;
        public int BarometricAltitude { get; set; } = 120;
        public double Pitch { get; set; } = 0.52;
        public double Roll { get; set; } = -1.10;

        /// <summary>
        /// Every command the mount received, in order.
        /// </summary>
        public List<string> Received { get; } = new List<string>();

        public Mount()
        {
            // Powers up at its home position, not tracking.
            var home = this.Equatorial(this.homeAlt, this.homeAz);
            this.tracking = false;
            this.SetPointing(home.Ra, home.Dec);
            this.atHome = true;
        }

        private DateTime UtcNow => DateTime.UtcNow + this.clockShift;

        private static double Wrap360(double degrees) => ((degrees % 360) + 360) % 360;

        /// <summary>
        /// Local sidereal time in degrees, from the mean sidereal time at Greenwich.
        /// </summary>
        private double LocalSiderealTime()
        {
            var days = (this.UtcNow - new DateTime(2000, 1, 1, 12, 0, 0, DateTimeKind.Utc)).TotalDays;
            return Wrap360(280.46061837 + 360.98564736629 * days + this.longitude);
        }

        private double PointingRa => this.tracking ? this.ra : Wrap360(this.LocalSiderealTime() - this.hourAngle);

        private void SetPointing(double raDegrees, double decDegrees)
        {
            this.ra = Wrap360(raDegrees);
            this.hourAngle = Wrap360(this.LocalSiderealTime() - this.ra);
            this.dec = Math.Max(-90, Math.Min(90, decDegrees));
        }

        private (double Alt, double Az) Horizontal(double raDegrees, double decDegrees)
        {
            var h = (this.LocalSiderealTime() - raDegrees) * Math.PI / 180;
            var d = decDegrees * Math.PI / 180;
            var phi = this.latitude * Math.PI / 180;
            var alt = Math.Asin(Math.Sin(d) * Math.Sin(phi) + Math.Cos(d) * Math.Cos(phi) * Math.Cos(h));
            var az = Math.Atan2(-Math.Cos(d) * Math.Sin(h), Math.Sin(d) * Math.Cos(phi) - Math.Cos(d) * Math.Sin(phi) * Math.Cos(h));
            return (alt * 180 / Math.PI, Wrap360(az * 180 / Math.PI));
        }

        private (double Ra, double Dec) Equatorial(double altDegrees, double azDegrees)
        {
            var a = altDegrees * Math.PI / 180;
            var z = azDegrees * Math.PI / 180;
            var phi = this.latitude * Math.PI / 180;
            var d = Math.Asin(Math.Sin(a) * Math.Sin(phi) + Math.Cos(a) * Math.Cos(phi) * Math.Cos(z));
            var h = Math.Atan2(-Math.Cos(a) * Math.Sin(z), Math.Sin(a) * Math.Cos(phi) - Math.Cos(a) * Math.Sin(phi) * Math.Cos(z));
            return (Wrap360(this.LocalSiderealTime() - h * 180 / Math.PI), d * 180 / Math.PI);
        }

        /// <summary>
        /// Brings slews and manual moves up to the present.
        /// </summary>
        private void Update()
        {
            var now = DateTime.UtcNow;
            var seconds = (now - this.lastUpdate).TotalSeconds;
            this.lastUpdate = now;

            if (this.slewing)
            {
                var done = (now - this.slewStart).TotalSeconds / SlewDuration.TotalSeconds;
                if (done >= 1)
                {
                    this.SetPointing(this.slewToRa, this.slewToDec);
                    this.slewing = false;
                    this.parkingInProgress = false;
                    if (this.slewPurpose == "park")
                    {
                        this.parked = true;
                        this.tracking = false;
                    }
                    else if (this.slewPurpose == "home")
                    {
                        this.atHome = true;
                        this.tracking = false;
                    }
                }
                else
                {
                    var raStep = ((this.slewToRa - this.slewFromRa + 540) % 360) - 180;
                    this.SetPointing(this.slewFromRa + raStep * done, this.slewFromDec + (this.slewToDec - this.slewFromDec) * done);
                }
            }

            foreach (var direction in this.moving)
            {
                var ra = this.PointingRa;
                switch (direction)
                {
                    case 'n': this.SetPointing(ra, this.dec + this.moveRateDec * seconds); break;
                    case 's': this.SetPointing(ra, this.dec - this.moveRateDec * seconds); break;
                    case 'e': this.SetPointing(ra + this.moveRateRa * seconds, this.dec); break;
                    case 'w': this.SetPointing(ra - this.moveRateRa * seconds, this.dec); break;
                }
            }
        }

        private void StartSlew(double toRa, double toDec, string purpose)
        {
            this.slewFromRa = this.PointingRa;
            this.slewFromDec = this.dec;
            this.slewToRa = toRa;
            this.slewToDec = toDec;
            this.slewStart = DateTime.UtcNow;
            this.slewPurpose = purpose;
            this.slewing = true;
            this.atHome = false;
            this.moving.Clear();
            this.pierSide = Wrap360(this.LocalSiderealTime() - toRa) < 180 ? 'T' : 'W';
        }

        private void Halt()
        {
            this.slewing = false;
            this.parkingInProgress = false;
            this.moving.Clear();
        }

        #region Text forms
        /// <summary>
        /// Reads "sDD*MM:SS", "DD:MM:SS" or "sDD*MM" as a number of degrees or hours.
        /// </summary>
        private static double? ParseSexagesimal(string text)
        {
            var match = Regex.Match(text.Trim(), @"^([+-]?)(\d{1,3})[*:](\d{1,2})(?::(\d{1,2}(?:\.\d+)?))?$");
            if (!match.Success)
                return null;
            var value = int.Parse(match.Groups[2].Value) + int.Parse(match.Groups[3].Value) / 60.0
                + (match.Groups[4].Success ? double.Parse(match.Groups[4].Value, Invariant) / 3600 : 0);
            return match.Groups[1].Value == "-" ? -value : value;
        }

        private static string Sexagesimal(double value, string degreeFormat, string separator, bool signed)
        {
            var totalSeconds = (long)Math.Round(Math.Abs(value) * 3600);
            var sign = signed ? (value < 0 && totalSeconds > 0 ? "-" : "+") : "";
            return $"{sign}{(totalSeconds / 3600).ToString(degreeFormat)}{separator}{totalSeconds / 60 % 60:00}:{totalSeconds % 60:00}";
        }

        private static string Hours(double degrees) => Sexagesimal(Wrap360(degrees) / 15 % 24, "00", ":", false);
        private static string Degrees(double degrees) => Sexagesimal(degrees, "00", "*", true);

        private string Position(double az, double alt, double raDegrees, double decDegrees)
        {
            return $"{Sexagesimal(az, "000", "*", false)},{Degrees(alt)},{Hours(raDegrees)},{Degrees(decDegrees)}";
        }

        private static string Flag(bool value) => value ? "1" : "0";
        #endregion

        /// <summary>
        /// Answers one command line; null for the commands that get no reply.
        /// </summary>
        public string Handle(string line)
        {
            var command = line.Trim();
            if (!command.StartsWith(":") || !command.EndsWith("#"))
                return null;

            lock (this.locker)
            {
                this.Received.Add(command);
                this.Update();
                var reply = this.Answer(command.Substring(1, command.Length - 2));
                return reply == null ? null : reply + "#";
            }
        }

        private string Answer(string body)
        {
            var (alt, az) = this.Horizontal(this.PointingRa, this.dec);

            switch (body)
            {
                // Product name and firmware version are fixed strings here, where a real mount
                // reports the firmware it runs.
                case "GVP": return "NYX-101";
                case "GVN": return "1.2.0";
                case "ERESET": this.Halt(); this.aligning = false; return null;
                case "GR": return Hours(this.PointingRa);
                case "GD": return Degrees(this.dec);
                case "GA": return Degrees(alt);
                case "GZ": return Sexagesimal(az, "000", "*", false);
                case "GS": return Hours(this.LocalSiderealTime());
                case "GL": return (this.UtcNow + this.utcOffset).ToString("HH:mm:ss", Invariant);
                case "GC": return (this.UtcNow + this.utcOffset).ToString("MM/dd/yy", Invariant);
                case "GG": return Sexagesimal(-this.utcOffset.TotalHours, "00", ":", true).Substring(0, 6);
                case "Gt": return Degrees(this.latitude);
                case "Gg": return Sexagesimal(this.longitude, "000", "*", true);
                case "Gv": return this.elevation.ToString("+0000;-0000", Invariant);
                case "Q": this.Halt(); return null;
                case "MS": return this.GoTo(this.targetRa, this.targetDec);
                case "MA":
                    var target = this.Equatorial(this.targetAlt, this.targetAz);
                    return this.GoTo(target.Ra, target.Dec);
                case "CM": this.SetPointing(this.targetRa, this.targetDec); return "1";
                case "Mn": case "Ms": case "Me": case "Mw":
                    this.moving.Add(body[1]);
                    this.atHome = false;
                    return null;
                case "Mp": this.moving.Clear(); this.moving.Add('e'); this.moving.Add('n'); return null;
                case "hC":
                    var home = this.Equatorial(this.homeAlt, this.homeAz);
                    this.StartSlew(home.Ra, home.Dec, "home");
                    return "1";
                case "hF": (this.homeAz, this.homeAlt) = (az, alt); this.atHome = true; return "1";
                case "hP":
                    var park = this.Equatorial(this.parkAlt, this.parkAz);
                    this.StartSlew(park.Ra, park.Dec, "park");
                    this.parkingInProgress = true;
                    return "1";
                case "hQ": (this.parkAz, this.parkAlt) = (az, alt); return "1";
                case "hR": this.parked = false; return "1";
                case "GXHM":
                    var homeRaDec = this.Equatorial(this.homeAlt, this.homeAz);
                    return this.Position(this.homeAz, this.homeAlt, homeRaDec.Ra, homeRaDec.Dec);
                case "GXPK":
                    var parkRaDec = this.Equatorial(this.parkAlt, this.parkAz);
                    return this.Position(this.parkAz, this.parkAlt, parkRaDec.Ra, parkRaDec.Dec);
                case "GU": return this.Report();
                case "Te":
                    if (this.parked)
                        return "0";
                    this.ra = this.PointingRa;
                    this.tracking = true;
                    return "1";
                case "Td": this.hourAngle = Wrap360(this.LocalSiderealTime() - this.PointingRa); this.tracking = false; return "1";
                case "Tr": this.refraction = true; return "1";
                case "Tn": this.refraction = false; return "1";
                // The tracking rate is only stored for the status letters in Report. While
                // tracking, the pointing keeps a fixed RA, so lunar, solar and King rates move no
                // differently from sidereal, unlike a real mount, whose drive speed changes with
                // the rate.
                case "TQ": this.trackingRate = "Sidereal"; return null;
                case "TL": this.trackingRate = "Lunar"; return null;
                case "TS": this.trackingRate = "Solar"; return null;
                case "TK": this.trackingRate = "King"; return null;
                case "MN":
                    if (this.parked || this.mountMode == 3)
                        return "0";
                    this.pierSide = this.pierSide == 'W' ? 'T' : 'W';
                    return "1";
                case "GXRA": return this.moveRateRa.ToString("00.0#", Invariant);
                case "GXGR": return this.guideRate.ToString("0.00", Invariant);
                // The guide rate is stored and reported back by GXGR, but nothing that moves the
                // pointing reads it, so guiding here does not run at this rate as a real mount's
                // would.
                case "R0": this.guideRate = 0.25; return null;
                case "R1": this.guideRate = 0.5; return null;
                case "R2": this.guideRate = 1.0; return null;
                case "GXE9": return this.meridianEast.ToString(Invariant);
                case "GXEA": return this.meridianWest.ToString(Invariant);
                case "Gh": return $"{this.lowerLimit}*";
                case "Go": return $"{this.higherLimit}*";
                case "%BD": return this.decBacklash.ToString(Invariant);
                case "%BR": return this.raBacklash.ToString(Invariant);
                // These return whatever the public properties hold (fixed defaults unless the
                // caller sets them), not values measured on a device.
                case "GX9A": return this.Temperature.ToString("0.0", Invariant);
                case "GX9B": return this.Pressure.ToString("0.0", Invariant);
                case "GX9E": return this.BarometricAltitude.ToString(Invariant);
                case "GXLV": return $"{this.Pitch.ToString("0.00", Invariant)},{this.Roll.ToString("0.00", Invariant)}";
                case "A+":
                    if (!this.aligning || this.alignPoints >= this.alignStars)
                        return "0";
                    this.alignPoints++;
                    return "1";
                case "AW":
                    if (!this.aligning)
                        return "0";
                    this.aligning = false;
                    return "1";
                case "GXEM": return this.mountMode.ToString(Invariant);
                case "WA?": return $"{this.hotspotSsid}:{this.hotspotPassword}";
                // The network scan always returns the same fixed list set up in the field
                // initializer, whatever is actually in range.
                case "WS?": return string.Join(";", this.networks.Select(n => $"{n.Ssid},{n.Signal},{Flag(n.Secure)}"));
                case "WC?": return this.wifi == null ? "0" : $"{this.wifi.Value.Ssid},{this.wifi.Value.Signal},{Flag(this.wifi.Value.Secure)}";
                // A fixed signal reading, not a measured one.
                case "WL?": return "WL:-45";
            }

            return this.AnswerWithArgument(body, alt, az);
        }

        private string AnswerWithArgument(string body, double alt, double az)
        {
            double? angle;
            if (body.StartsWith("Sr ") && (angle = ParseSexagesimal(body.Substring(3))) is double raHours && raHours >= 0 && raHours <= 24)
            {
                this.targetRa = raHours * 15;
                return "1";
            }
            if (body.StartsWith("Sd ") && (angle = ParseSexagesimal(body.Substring(3))) is double decDegrees && Math.Abs(decDegrees) <= 90)
            {
                this.targetDec = decDegrees;
                return "1";
            }
            if (body.StartsWith("Sz ") && (angle = ParseSexagesimal(body.Substring(3))) is double azDegrees && azDegrees >= 0 && azDegrees <= 360)
            {
                this.targetAz = azDegrees;
                return "1";
            }
            if (body.StartsWith("Sa ") && (angle = ParseSexagesimal(body.Substring(3))) is double altDegrees && Math.Abs(altDegrees) <= 90)
            {
                this.targetAlt = altDegrees;
                return "1";
            }
            if (body.StartsWith("SL ") && TimeSpan.TryParseExact(body.Substring(3), @"hh\:mm\:ss", Invariant, out var time))
            {
                var local = this.UtcNow + this.utcOffset;
                this.clockShift += local.Date + time - local;
                return "1";
            }
            if (body.StartsWith("SC ") && DateTime.TryParseExact(body.Substring(3), "MM/dd/yy", Invariant, DateTimeStyles.None, out var date))
            {
                var local = this.UtcNow + this.utcOffset;
                this.clockShift += date.Date + local.TimeOfDay - local;
                return "1";
            }
            if (body.StartsWith("SG") && (angle = ParseSexagesimal(body.Substring(2))) is double reversedHours && Math.Abs(reversedHours) <= 14)
            {
                this.utcOffset = TimeSpan.FromHours(-reversedHours);
                return "1";
            }
            if (body.StartsWith("St") && (angle = ParseSexagesimal(body.Substring(2))) is double latitude && Math.Abs(latitude) <= 90)
            {
                this.latitude = latitude;
                return "1";
            }
            if (body.StartsWith("Sg") && (angle = ParseSexagesimal(body.Substring(2))) is double longitude && Math.Abs(longitude) <= 180)
            {
                this.longitude = longitude;
                return "1";
            }
            if (body.StartsWith("Sv") && int.TryParse(body.Substring(2), NumberStyles.AllowLeadingSign, Invariant, out var elevation))
            {
                this.elevation = elevation;
                return "1";
            }
            if (body.StartsWith("SX93,") && int.TryParse(body.Substring(5), out var slewRate) && slewRate >= 1 && slewRate <= 5)
            {
                this.slewRate = slewRate;
                return "1";
            }
            if ((body.StartsWith("RA") || body.StartsWith("RE")) && double.TryParse(body.Substring(2), NumberStyles.Float, Invariant, out var rate))
            {
                if (body[1] == 'A')
                    this.moveRateRa = rate;
                else
                    this.moveRateDec = rate;
                return null;
            }
            if (body.StartsWith("SXE9,") && int.TryParse(body.Substring(5), NumberStyles.AllowLeadingSign, Invariant, out var east))
            {
                this.meridianEast = east;
                return "1";
            }
            if (body.StartsWith("SXEA,") && int.TryParse(body.Substring(5), NumberStyles.AllowLeadingSign, Invariant, out var west))
            {
                this.meridianWest = west;
                return "1";
            }
            if (body.StartsWith("Sh") && int.TryParse(body.Substring(2), NumberStyles.AllowLeadingSign, Invariant, out var lower) && lower >= -30 && lower <= 30)
            {
                this.lowerLimit = lower;
                return "1";
            }
            if (body.StartsWith("So") && int.TryParse(body.Substring(2), out var higher) && higher >= 60 && higher <= 90)
            {
                this.higherLimit = higher;
                return "1";
            }
            if (body.StartsWith("$BD") && int.TryParse(body.Substring(3), out var decBacklash))
            {
                this.decBacklash = decBacklash;
                return "1";
            }
            if (body.StartsWith("$BR") && int.TryParse(body.Substring(3), out var raBacklash))
            {
                this.raBacklash = raBacklash;
                return "1";
            }
            if (body.StartsWith("Mg") && body.Length == 8 && int.TryParse(body.Substring(3), out var arcSeconds))
            {
                var step = arcSeconds / 3600.0;
                var ra = this.PointingRa;
                switch (body[2])
                {
                    case 'n': this.SetPointing(ra, this.dec + step); break;
                    case 's': this.SetPointing(ra, this.dec - step); break;
                    case 'e': this.SetPointing(ra + step, this.dec); break;
                    case 'w': this.SetPointing(ra - step, this.dec); break;
                }
                return null;
            }
            if (Regex.IsMatch(body, @"^A[1-9]$"))
            {
                this.alignStars = body[1] - '0';
                this.alignPoints = 0;
                this.aligning = true;
                return "1";
            }
            if (body.StartsWith("SXEM,") && (body.EndsWith(",1") || body.EndsWith(",3")))
            {
                this.mountMode = body[5] - '0';
                return "1";
            }
            if (body.StartsWith("WA") && body.Length > 2 && body.Length <= 22)
            {
                this.hotspotSsid = body.Substring(2);
                return "1";
            }
            if (body.StartsWith("WB") && body.Length >= 10 && body.Length <= 34)
            {
                this.hotspotPassword = body.Substring(2);
                return "1";
            }
            if (body.StartsWith("WC"))
            {
                // Only the name before the first ':' is used, and the rest of the argument is
                // ignored. Any listed network, secure ones included, connects whatever follows the
                // name, where a real device would have to be given valid credentials.
                var ssid = body.Substring(2).Split(':')[0];
                var network = this.networks.FirstOrDefault(n => n.Ssid == ssid);
                if (network.Ssid == null)
                    return "0";
                this.wifi = network;
                return $"{network.Ssid},{network.Signal},{Flag(network.Secure)}";
            }

            // Unknown or refused.
            return "0";
        }

        /// <summary>
        /// Refuses a slew while parked or to a target below the lower elevation limit.
        /// </summary>
        private string GoTo(double raDegrees, double decDegrees)
        {
            if (this.parked || this.Horizontal(raDegrees, decDegrees).Alt < this.lowerLimit)
                return "0";

            this.StartSlew(raDegrees, decDegrees, "goto");
            this.tracking = true;
            return "1";
        }

        /// <summary>
        /// The status letters that NYX101AggregateReport reads.
        /// </summary>
        private string Report()
        {
            var report = "";
            report += this.tracking ? "" : "n";
            report += this.slewing ? "" : "N";
            report += this.parked ? "P" : "p";
            report += this.parkingInProgress ? "I" : "";
            report += this.atHome ? "H" : "";
            report += this.trackingRate == "Lunar" ? "(" : this.trackingRate == "Solar" ? "O" : this.trackingRate == "King" ? "k" : "";
            report += this.mountMode == 3 ? "A" : "E";
            report += this.atHome ? "" : this.pierSide.ToString();
            report += this.slewing && this.slewPurpose == "home" ? "h" : "";
            report += this.refraction ? "r" : "";
            return report;
        }
    }
}
