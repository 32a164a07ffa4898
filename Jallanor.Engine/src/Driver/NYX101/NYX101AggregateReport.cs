/*
 * Decodes a status string into flags, a tracking rate, a mount mode and a pier side. Parse starts
 * from a report whose constructor fills in defaults, then walks the string one character at a
 * time, and each recognised letter overrides one field. Unknown characters are skipped, and when
 * letters repeat or conflict, the last one wins.
 */
namespace Jallanor.Engine.Driver.NYX101
{
    public class NYX101AggregateReport
    {
        /// <summary>
        /// The defaults have tracking and slewing on, sidereal rate, equatorial mode and an unknown
        /// pier side, so the string only needs letters that turn these off or change them; IsParked
        /// is not set here and stays false.
        /// </summary>
        public NYX101AggregateReport()
        {
            this.IsTracking = true;
            this.IsSlewing = true;
            this.IsParkingInProgress = false;
            this.IsAtHomePosition = false;
            this.TrackingRate = new TrackingRate(TrackingRates.Sidereal);
            this.MountMode = new MountMode(MountModes.Equatorial);
            this.PierSide = PierDirections.Unknown;
            this.SlewingHome = false;
            this.DoesRefractionComp = false;
            this.WaitingAtHome = false;
            this.ParkFailed = false;
        }


        public bool IsTracking { get; private set; }
        public bool IsSlewing { get; private set; }
        public bool IsParked { get; private set; }
        public bool IsParkingInProgress { get; private set; }
        public bool IsAtHomePosition { get; private set; }
        public TrackingRate TrackingRate { get; private set; }
        public MountMode MountMode { get; private set; }
        public PierDirections PierSide { get; private set; }
        public bool SlewingHome { get; private set; }
        public bool DoesRefractionComp { get; private set; }
        public bool WaitingAtHome { get; private set; }
        public bool ParkFailed { get; private set; }
        public static NYX101AggregateReport Parse(string value)
        {
            var report = new NYX101AggregateReport();
            // An empty string therefore returns the defaults unchanged, with IsTracking and
            // IsSlewing both true.
            foreach (char r in value)
            {
                switch (r)
                {
                    // Case matters: 'n' and 'N' clear different flags, while 'p' and 'P' set
                    // IsParked to false and true, so "Pp" ends unparked.
                    case 'n':
                        report.IsTracking = false;
                        break;
                    case 'N':
                        report.IsSlewing = false;
                        break;
                    case 'p':
                        report.IsParked = false;
                        break;
                    case 'P':
                        report.IsParked = true;
                        break;
                    case 'I':
                        report.IsParkingInProgress = true;
                        break;
                    case 'H':
                        report.IsAtHomePosition = true;
                        break;
                    // Only the lunar, solar and king rates have letters, and no letter sets
                    // sidereal again, so sidereal remains only when none of '(', 'O' or 'k'
                    // appears.
                    case '(':
                        report.TrackingRate = new TrackingRate(TrackingRates.Lunar);
                        break;
                    case 'O':
                        report.TrackingRate = new TrackingRate(TrackingRates.Solar);
                        break;
                    case 'k':
                        report.TrackingRate = new TrackingRate(TrackingRates.King);
                        break;
                    case 'A':
                        report.MountMode = new MountMode(MountModes.AltAz);
                        break;
                    case 'E':
                        report.MountMode = new MountMode(MountModes.Equatorial);
                        break;
                    // 'T' gives east and 'W' gives west; a string with neither leaves PierSide as
                    // Unknown.
                    case 'T':
                        report.PierSide = PierDirections.East;
                        break;
                    case 'W':
                        report.PierSide = PierDirections.West;
                        break;
                    case 'h':
                        report.SlewingHome = true;
                        break;
                    case 'r':
                        report.DoesRefractionComp = true;
                        break;
                    case 'w':
                        report.WaitingAtHome = true;
                        break;
                    case 'F':
                        report.ParkFailed = true;
                        break;
                    default:
                        break;
                }
            }
            return report;
        }
    }
}
