/*
 * Pairs a right ascension with a declination, each already range-checked by its own constructor,
 * and stores them as given with no further checks.
 */
namespace Jallanor.Engine.Driver.Common.CoordinateSystem
{
    public class EquatorialCoordinates
    {
        public RightAscension RightAscension { get; private set; }
        public Declination Declination { get; private set; }

        public EquatorialCoordinates(RightAscension rightAscension, Declination declination)
        {
            this.Declination = declination;
            this.RightAscension = rightAscension;
        }

    }
}
