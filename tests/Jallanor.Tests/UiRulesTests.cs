/*
 * Tests the astronomy and catalogue code the UI relies on. Place asks AstronomyService for a
 * body's equatorial coordinates at a UTC instant for an observer's latitude, longitude and
 * elevation. Separation turns two positions into an angle in degrees with the spherical law of
 * cosines. The tests compare results with a solstice, a conjunction, a transit and a total
 * eclipse, then check the repository's groups and objects and how SearchViewModel fills its list
 * and title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jallanor.CoreServices.Serialization;
using Jallanor.Engine.Driver.Common;
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.Engine.Driver.Common.AngleMeasurement;
using Jallanor.UI.Infrastructure;
using Jallanor.UI.Repository;
using Jallanor.UI.ViewModel;
using Xunit;

namespace Jallanor.Tests
{
    public class UiRulesTests
    {
        private static readonly AstronomyService Astronomy = new AstronomyService();

        private static EquatorialCoordinates Place(Body body, DateTime utc, double latitude, double longitude, int elevation = 0)
        {
            return Astronomy.CalculateEquatorialCoordinates(utc, new Latitude(AngleUnit.FromDD(latitude)),
                new Longitude(AngleUnit.FromDD(longitude)), new Elevation(elevation), body);
        }

        /// <summary>
        /// For equal right ascensions and declinations of 10° and 20°, cos is cos 10°, giving 10°.
        /// </summary>
        private static double Separation(EquatorialCoordinates a, EquatorialCoordinates b)
        {
            double Rad(AngleUnit angle) => angle.DecimalDegree * Math.PI / 180;
            var cos = Math.Sin(Rad(a.Declination.AngleUnit)) * Math.Sin(Rad(b.Declination.AngleUnit))
                + Math.Cos(Rad(a.Declination.AngleUnit)) * Math.Cos(Rad(b.Declination.AngleUnit))
                * Math.Cos(Rad(a.RightAscension.AngleUnit) - Rad(b.RightAscension.AngleUnit));
            // Rounding can push cos just above 1, where Acos returns NaN; clamping keeps
            // near-identical positions at 0°.
            return Math.Acos(Math.Min(1, cos)) * 180 / Math.PI;
        }

        [Fact]
        public void SunStandsAtTheSolsticePoint()
        {
            var sun = Place(Body.Sun, new DateTime(2024, 6, 20, 20, 51, 0, DateTimeKind.Utc), 0, 0);
            // Right ascension is in hours, so 6 h is 90°; precision 1 rounds both sides to one
            // decimal, so 6.04 passes and 6.06 fails.
            Assert.Equal(6, sun.RightAscension.AngleUnit.DecimalHours, 1);
            Assert.Equal(23.44, sun.Declination.AngleUnit.DecimalDegree, 1);
        }

        [Fact]
        public void PlanetsMeetWhereTheyWereSeenToMeet()
        {
            var conjunction = new DateTime(2020, 12, 21, 18, 0, 0, DateTimeKind.Utc);
            Assert.True(Separation(Place(Body.Jupiter, conjunction, 40, -75), Place(Body.Saturn, conjunction, 40, -75)) < 0.25);

            var transit = new DateTime(2012, 6, 6, 1, 30, 0, DateTimeKind.Utc);
            Assert.True(Separation(Place(Body.Venus, transit, 21.3, -157.9), Place(Body.Sun, transit, 21.3, -157.9)) < 0.3);
        }

        [Fact]
        public void MoonCoversTheSunFromTheTotalityPath()
        {
            // Greatest eclipse of 2017-08-21, near Hopkinsville, Kentucky; the Moon's parallax
            // there is nearly a degree, so the place must be seen from the observer.
            var totality = new DateTime(2017, 8, 21, 18, 25, 0, DateTimeKind.Utc);
            var moon = Place(Body.Moon, totality, 36.97, -87.67, 170);
            var sun = Place(Body.Sun, totality, 36.97, -87.67, 170);
            Assert.True(Separation(moon, sun) < 0.3);
            // Seen from the opposite side of the Earth the Moon's parallax shifts it away from the
            // Sun, whose position here is still the one from the totality site.
            var fromAntipode = Place(Body.Moon, totality, -36.97, 92.33);
            Assert.True(Separation(fromAntipode, sun) > 0.6);
        }

        private static CelestialObjectRepository Catalogue() => new CelestialObjectRepository(new NewtonJsonConverter());

        [Fact]
        public void CatalogueHoldsGroupsObjectsAndAlignStars()
        {
            var catalogue = Catalogue();
            // The base groups must come in this order.
            Assert.Equal(new[] { "SS", "STR", "M" }, catalogue.GetBaseGroups().Select(g => g.CatalogName));
            var all = catalogue.GetAllAsync().Result.ToList();
            // Every solar-system entry's CommonName must name a Body member.
            Assert.All(all.Where(o => o.CatalogName == "SS"), o => Assert.True(Enum.IsDefined(typeof(Body), o.CommonName)));
            Assert.Equal(110, all.Count(o => o.CatalogName == "M"));

            var andromeda = all.Single(o => o.Filters.Contains("Andromeda Galaxy"));
            // 00:42:44 is 0 + 42/60 + 44/3600 ≈ 0.7122 hours, the DDRa checked next.
            Assert.Equal(("M31", "00:42:44"), (andromeda.Filters.First(), andromeda.DMSRa));
            Assert.Equal(0.7122, andromeda.DDRa, 3);
            Assert.Equal(41.269, andromeda.DDDec, 3);

            var stars = catalogue.GetAlignStarsList().ToList();
            Assert.True(stars.Count >= 50 && stars.All(s => s.CatalogName == "STR"));
            Assert.Equal(38.7836, stars.Single(s => s.CommonName == "Vega").DDDec, 3);
        }

        [Fact]
        public void SearchListsMatchesOrACatalogueWithItsTitle()
        {
            var search = new SearchViewModel(Catalogue());
            search.ApplyQueryAttributes(new Dictionary<string, object> { { "Search", "nebula" } });
            Assert.Contains(search.CelestialObjects, o => o.CommonName == "Orion Nebula");
            // With 12 matches the title reads "12 Object(s)".
            Assert.Equal($"{search.CelestialObjects.Count()} Object(s)", search.Title);
            Assert.True(search.CelestialObjects.Count() > 5);

            // A CatalogName query replaces the list with that group's objects and its group title.
            search.ApplyQueryAttributes(new Dictionary<string, object> { { "CatalogName", "SS" } });
            Assert.Equal(9, search.CelestialObjects.Count());
            Assert.Equal("Solar System Objects", search.Title);
        }
    }
}
