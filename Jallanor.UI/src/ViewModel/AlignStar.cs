/*
 * Holds a star's name, RA, DEC, Alt and Az as strings plus a numeric altitude, with equality based
 * on Name, RA and DEC only.
 */
using System;

namespace Jallanor.UI.ViewModel
{
    public class AlignStar
    {
        public string Name { get; set; }
        public string RA { get; set; }
        public string DEC { get; set; }
        public string Alt { get; set; }
        public string Az { get; set; }
        public double AltitudeDecimalDegrees { get; internal set; }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is AlignStar))
            {
                return false;
            }

            AlignStar s = obj as AlignStar;
            // Ordinal string comparison; Alt, Az and AltitudeDecimalDegrees are ignored, so stars
            // differing only there count as equal.
            return (string.Equals(Name, s.Name) && string.Equals(RA, s.RA) && string.Equals(DEC, s.DEC));
        }

        public override int GetHashCode()
        {
            // Hashes the same three fields Equals compares, so equal instances hash alike.
            return HashCode.Combine(Name, RA, DEC);
        }
    }
}
