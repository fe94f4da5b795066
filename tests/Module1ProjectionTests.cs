/*
 * Checks each projection in two ways: by round trip and by values that have a closed form.
 * RoundTrip feeds a point forward and then back and fails if it returns more than 1e-6 degrees
 * away. Arc, ScaleAlongParallel and the small formula helpers give the expected eastings,
 * northings and scale factors. Each test fills only the buffer slots its projection reads, with
 * constants derived in the test from a, 1/f and the chosen parallels. A wrong slot or a wrong
 * constant then shows up as a failed round trip or as a value that is off the formula.
 */
using System;
using Xunit;

namespace Tests
{
	// The projections of Module1, each given its native projection object as a buffer of doubles
	// laid out at the byte offsets the code reads. Coordinates go in as std.ee (lat, lon in
	// degrees) and come out as XYCoordinate (x, y, int zone at +16, sbyte band at +20).
	public unsafe class Module1ProjectionTests
	{
		/// <summary>
		/// Multiplying by Deg turns degrees into radians; dividing by it turns radians back into
		/// degrees.
		/// </summary>
		const double Deg = Math.PI / 180;
		const double WgsA = 6378137, WgsInvF = 298.257223563;

		/// <summary>
		/// One delegate type lets RoundTrip and ScaleAlongParallel drive any projection pair; each
		/// lambda casts the IntPtr and the double buffers to the native pointer types its method
		/// takes.
		/// </summary>
		unsafe delegate void Map(IntPtr projection, double* result, double* source);

		/// <summary>
		/// Gives e² = 2f − f². For 1/f = 298.257223563 that is about 0.00669438.
		/// </summary>
		static double E2(double invF)
		{
			double f = 1 / invF;
			return 2 * f - f * f;
		}

		// Meridian arc from the equator, integrated (Simpson) over the meridian radius of curvature.
		static double Arc(double a, double e2, double latDeg)
		{
			// Simpson's rule needs an even number of intervals; the weights run 1, 4, 2, 4, …, 4,
			// 1 over steps of h radians.
			int n = 2000;
			double h = latDeg * Deg / n, s = 0;
			for (int i = 0; i <= n; i++)
				s += (i == 0 || i == n ? 1 : i % 2 == 1 ? 4 : 2) * a * (1 - e2) / Math.Pow(1 - e2 * Math.Pow(Math.Sin(i * h), 2), 1.5);
			return s * h / 3;
		}

		// Projects (lat, lon), checks that the inverse gives it back within 1e-6 degrees and
		// returns x, y, zone and band of the projected point.
		static double[] RoundTrip(double* projection, Map forward, Map inverse, double lat, double lon)
		{
			double* ll = stackalloc double[2];
			// Three doubles give 24 bytes: x, y, then the int zone at +16 and the sbyte band at
			// +20, which the return line reads back by reinterpreting the buffer.
			double* xy = stackalloc double[3];
			double* back = stackalloc double[2];
			ll[0] = lat;
			ll[1] = lon;
			forward((IntPtr)projection, xy, ll);
			// The inverse reads the whole projected buffer, zone and band included, so a lost zone
			// makes the round trip fail.
			inverse((IntPtr)projection, back, xy);
			Assert.True(Math.Abs(back[0] - lat) < 1e-6 && Math.Abs(back[1] - lon) < 1e-6, $"{lat},{lon} came back as {back[0]},{back[1]}");
			// Zone and band come back as doubles. The band is a character code, so tests compare
			// it with values such as 'T'.
			return new[] { xy[0], xy[1], ((int*)xy)[4], ((sbyte*)xy)[20] };
		}

		// Sets a, 1/f as a DatumItem at +8 of the projection and lets ComputeDatumParameters derive
		// b and e², which UTM and Gauss-Krüger read at +72 and +88.
		static void Datum(double* p, double a, double invF)
		{
			// p[8] and p[10] are bytes +64 and +80, the a and 1/f slots of the DatumItem at p + 1.
			// ComputeDatumParameters then fills p[9] and p[11], bytes +72 and +88.
			p[8] = a;
			p[10] = invF;
			Module1.ComputeDatumParameters((DatumItem*)(p + 1));
		}

		[Fact]
		public void UtmGoesBothWaysPicksTheZoneAndPutsTheCentralMeridianAt500000()
		{
			// Sixteen doubles, 128 bytes, cover every datum slot up to byte +88.
			double* p = stackalloc double[16];
			Datum(p, WgsA, WgsInvF);
			Map fwd = (q, r, s) => Module1.UTM_LatLonToXY((UTM_Projection*)q, (XYCoordinate*)r, (std.ee*)s);
			Map inv = (q, r, s) => Module1.UTM_XYToLatLon((UTM_Projection*)q, (std.ee*)r, (XYCoordinate*)s);
			// 15°E is the central meridian of zone 33, so x equals the 500000 false easting and y
			// is the meridian arc scaled by 0.9996.
			double[] onMeridian = RoundTrip(p, fwd, inv, 45, 15);
			Assert.Equal(500000, onMeridian[0], 1e-3);
			Assert.Equal(0.9996 * Arc(WgsA, E2(WgsInvF), 45), onMeridian[1], 1e-3);
			// By the 6° rule, (15 + 180)/6 = 32.5 rounds up to zone 33; 45°N lies in band T.
			Assert.Equal(new double[] { 33, 'T' }, new[] { onMeridian[2], onMeridian[3] });
			double[] south = RoundTrip(p, fwd, inv, -33.9, 18.4);
			Assert.Equal(new double[] { 34, 'H' }, new[] { south[2], south[3] });
			// South of the equator the northing is expected between 6e6 and 1e7, so it stays
			// positive.
			Assert.True(south[1] > 6e6 && south[1] < 1e7);
			// The plain 6° rule puts 60°N 5°E in zone 31, but the expected zone is 32, the UTM
			// exception around southwestern Norway.
			Assert.Equal(32, RoundTrip(p, fwd, inv, 60, 5)[2]);
			// The plain rule gives zone 32 for 78°N 10°E; the Svalbard exception merges zones
			// between 72°N and 84°N, so zone 33 is expected.
			Assert.Equal(33, RoundTrip(p, fwd, inv, 78, 10)[2]);
			// -179.5° lies in zone 1 against the antimeridian; only the round trip is checked
			// there.
			RoundTrip(p, fwd, inv, 10, -179.5);
		}

		[Fact]
		public void UtmLatitudeBandsChangeAtTheirEdgesAndSkipIAndO()
		{
			// Paired by position: 84 and 72 are X's edges, just below 72 is W, 0 starts N, a hair
			// below 0 is M, and 8 starts P, skipping O. -32.5 lies in H, -80 is C, and values
			// outside -80..84, as well as NaN, give 'Z'.
			Assert.Equal(new[] { 'X', 'X', 'W', 'N', 'M', 'P', 'H', 'C', 'Z', 'Z', 'Z' }, Array.ConvertAll(new[] { 84, 72, 71.999, 0, -1e-9, 8, -32.5, -80, 84.001, -80.001, double.NaN }, lat => (char)Module1.GetUtmLatitudeBand(lat)));
		}

		[Fact]
		public void GaussKruegerGoesBothWaysAndPutsTheZoneInTheMillions()
		{
			double* p = stackalloc double[16];
			// A different ellipsoid from the UTM test, so ComputeDatumParameters must derive b and
			// e² for it rather than fall back on WGS 84 values.
			Datum(p, 6378245, 298.3);
			Map fwd = (q, r, s) => Module1.GeographicToGaussKrueger((S42_Projection*)q, (XYCoordinate*)r, (std.ee*)s);
			Map inv = (q, r, s) => Module1.GaussKruegerToGeographic((S42_Projection*)q, (std.ee*)r, (XYCoordinate*)s);
			double[] onMeridian = RoundTrip(p, fwd, inv, 50, 21);
			// 21°E is the central meridian of zone 4 (4·6 − 3 = 21), so x = 4·1,000,000 + 500,000
			// = 4,500,000.
			Assert.Equal(4500000, onMeridian[0], 1e-3);
			// With no scale factor, y on the central meridian is the bare meridian arc.
			Assert.Equal(Arc(6378245, E2(298.3), 50), onMeridian[1], 1e-3);
			// 23.9°E is still in zone 4, about 205 km east of 21°E at this latitude, so x lands
			// between 4.7e6 and 4.8e6.
			Assert.InRange(RoundTrip(p, fwd, inv, 50.5, 23.9)[0], 4700000, 4800000);
			RoundTrip(p, fwd, inv, -20, -64);
		}

		[Fact]
		public void TransverseMercatorGoesBothWaysAndScalesTheMeridianArc()
		{
			// Forty-eight doubles, 384 bytes, cover the slots this projection reads up to p[40],
			// byte +320.
			double* p = stackalloc double[48];
			double a = WgsA, e2 = E2(WgsInvF), n = (1 - Math.Sqrt(1 - e2)) / (1 + Math.Sqrt(1 - e2));
			p[8] = a;
			// p[30] holds the central meridian in radians, p[32] the false easting and p[33] the
			// scale factor. The checks on the meridian below pin down all three.
			p[30] = 15 * Deg;
			p[32] = 500000;
			p[33] = 0.9996;
			p[34] = e2;
			// p[34] holds e², and p[35] holds the second eccentricity squared, e²/(1 − e²).
			p[35] = e2 / (1 - e2);
			// p[36] to p[40] are the meridian-arc series coefficients in n = (1 − √(1−e²))/(1 +
			// √(1−e²)). The arc check at 45° compares them with the Simpson integral to within 1
			// mm.
			p[36] = a * (1 - n + 1.25 * (n * n - n * n * n) + 81.0 / 64 * (Math.Pow(n, 4) - Math.Pow(n, 5)));
			p[37] = 1.5 * a * (n - n * n + 0.875 * (Math.Pow(n, 3) - Math.Pow(n, 4)) + 55.0 / 64 * Math.Pow(n, 5));
			p[38] = 15.0 / 16 * a * (n * n - Math.Pow(n, 3) + 0.75 * (Math.Pow(n, 4) - Math.Pow(n, 5)));
			p[39] = 35.0 / 48 * a * (Math.Pow(n, 3) - Math.Pow(n, 4) + 11.0 / 16 * Math.Pow(n, 5));
			p[40] = 315.0 / 512 * a * (Math.Pow(n, 4) - Math.Pow(n, 5));
			Map fwd = (q, r, s) => Module1.TransverseMercator_LatLonToXY((TransverseMercator_Projection*)q, (XYCoordinate*)r, (std.ee*)s);
			Map inv = (q, r, s) => Module1.TransverseMercator_XYToLatLon((TransverseMercator_Projection*)q, (std.ee*)r, (XYCoordinate*)s);
			double[] onMeridian = RoundTrip(p, fwd, inv, 45, 15);
			Assert.Equal(500000, onMeridian[0], 1e-3);
			Assert.Equal(0.9996 * Arc(a, e2, 45), onMeridian[1], 1e-3);
			RoundTrip(p, fwd, inv, 60.2, 19.1);
			RoundTrip(p, fwd, inv, -40, 11);
		}

		[Fact]
		public void SjtskGoesBothWaysAndPutsTheAxisOnTheMeridian24Degrees50EastOfGreenwich()
		{
			// The S-JTSK methods are passed a null projection, and RoundTrip passes its null
			// buffer straight through.
			Map fwd = (q, r, s) => Module1.SJTSK_LatLonToXY(null, (XYCoordinate*)r, (std.ee*)s);
			Map inv = (q, r, s) => Module1.SJTSK_XYToLatLon(null, (std.ee*)r, (XYCoordinate*)s);
			double[] prague = RoundTrip(null, fwd, inv, 50.0875, 14.4214);
			// A point in Prague is expected at 700–800 km in x and at 1000–1100 km in y.
			Assert.InRange(prague[0], 700000, 800000);
			Assert.InRange(prague[1], 1000000, 1100000);
			RoundTrip(null, fwd, inv, 48.8, 18.9);
			double[] axis = RoundTrip(null, fwd, inv, 49.5, 24 + 50.0 / 60);
			// On the meridian 24°50′ east of Greenwich, x is expected to be 0.
			Assert.Equal(0, axis[0], 1e-3);
		}

		/// <summary>
		/// The ratio ((1 − e sinφ)/(1 + e sinφ))^exp, which appears in conformal latitude formulas.
		/// </summary>
		static double Srat(double eSin, double exp) => Math.Pow((1 - eSin) / (1 + eSin), exp);

		/// <summary>
		/// m = cosφ/√(1 − e² sin²φ), the radius of the parallel divided by a.
		/// </summary>
		static double M(double e2, double lat) => Math.Cos(lat * Deg) / Math.Sqrt(1 - e2 * Math.Pow(Math.Sin(lat * Deg), 2));

		// Distance on the map between (lat, lon) and (lat, lon + 0.01°) over its true length along
		// the parallel: 1 on a standard parallel.
		static double ScaleAlongParallel(double* p, Map forward, double a, double e2, double lat, double lon)
		{
			double* ll = stackalloc double[2];
			// Six doubles hold two XYCoordinate results; the second starts at xy + 3, byte +24.
			double* xy = stackalloc double[6];
			ll[0] = lat;
			ll[1] = lon;
			forward((IntPtr)p, xy, ll);
			ll[1] = lon + 0.01;
			forward((IntPtr)p, xy + 3, ll);
			// The true length of 0.01° along the parallel is a·m·0.01° in radians, so the quotient
			// is the map scale there.
			return Math.Sqrt(Math.Pow(xy[3] - xy[0], 2) + Math.Pow(xy[4] - xy[1], 2)) / (a * M(e2, lat) * 0.01 * Deg);
		}

		[Fact]
		public void LambertConformalConicGoesBothWaysAndKeepsScaleOnItsStandardParallels()
		{
			double* p = stackalloc double[48];
			double a = WgsA, e2 = E2(WgsInvF), e = Math.Sqrt(e2);
			// t(φ) = tan(π/4 − φ/2)/Srat(e sinφ, e/2), the function of latitude used by the
			// Lambert conformal conic.
			Func<double, double> t = lat => Math.Tan(Math.PI / 4 - lat * Deg / 2) / Srat(e * Math.Sin(lat * Deg), e / 2);
			// The cone constant n comes from the standard parallels 49° and 44°.
			double n = Math.Log(M(e2, 49) / M(e2, 44)) / Math.Log(t(49) / t(44));
			// aF is a·m₁/(n·t₁ⁿ); multiplying it by tⁿ gives the radius ρ of any parallel.
			double aF = a * M(e2, 49) / (n * Math.Pow(t(49), n));
			p[32] = 3 * Deg;
			p[33] = 6600000;
			// p[32] holds the central meridian (3°), p[33] the false northing and p[34] the false
			// easting; the origin check expects (700000, 6600000) at 46.5°N 3°E.
			p[34] = 700000;
			p[37] = e / 2;
			p[38] = n;
			p[39] = aF;
			// p[40] is ρ₀, the radius at the latitude of origin, 46.5°.
			p[40] = aF * Math.Pow(t(46.5), n);
			p[41] = e;
			Map fwd = (q, r, s) => Module1.Lambert_LatLonToXY((LambertConformalConic_Projection*)q, (XYCoordinate*)r, (std.ee*)s);
			Map inv = (q, r, s) => Module1.Lambert_XYToLatLon((LambertConformalConic_Projection*)q, (std.ee*)r, (XYCoordinate*)s);
			double[] origin = RoundTrip(p, fwd, inv, 46.5, 3);
			Assert.Equal(700000, origin[0], 1e-3);
			Assert.Equal(6600000, origin[1], 1e-3);
			RoundTrip(p, fwd, inv, 48.85, 2.35);
			RoundTrip(p, fwd, inv, 42.3, 9.1);
			// Scale must be 1 within 1e-7 on both standard parallels, even at longitudes away from
			// the central meridian.
			Assert.Equal(1, ScaleAlongParallel(p, fwd, a, e2, 49, 5), 1e-7);
			Assert.Equal(1, ScaleAlongParallel(p, fwd, a, e2, 44, -1), 1e-7);
			double* pole = stackalloc double[3];
			double* ll = stackalloc double[2];
			// At the south pole t(−90°) is unbounded; the test expects both coordinates to come
			// back as NaN rather than a finite value.
			ll[0] = -90;
			Module1.Lambert_LatLonToXY((LambertConformalConic_Projection*)p, (XYCoordinate*)pole, (std.ee*)ll);
			Assert.True(double.IsNaN(pole[0]) && double.IsNaN(pole[1]));
		}

		/// <summary>
		/// q(φ) of the Albers equal-area projection: (1 − e²)[sinφ/(1 − e² sin²φ) − ln((1 − e
		/// sinφ)/(1 + e sinφ))/(2e)].
		/// </summary>
		static double Q(double e, double lat)
		{
			double s = Math.Sin(lat * Deg);
			return (1 - e * e) * (s / (1 - e * e * s * s) - Math.Log((1 - e * s) / (1 + e * s)) / (2 * e));
		}

		[Fact]
		public void AlbersGoesBothWaysAndKeepsScaleOnItsStandardParallels()
		{
			double* p = stackalloc double[56];
			double a = WgsA, e2 = E2(WgsInvF), e = Math.Sqrt(e2);
			// n = (m₁² − m₂²)/(q₂ − q₁) for the standard parallels 29.5° and 45.5°, and C = m₁² +
			// n·q₁.
			double n = (Math.Pow(M(e2, 29.5), 2) - Math.Pow(M(e2, 45.5), 2)) / (Q(e, 45.5) - Q(e, 29.5));
			double c = Math.Pow(M(e2, 29.5), 2) + n * Q(e, 29.5);
			p[32] = -96 * Deg;
			p[35] = a;
			p[38] = e;
			p[39] = 1 - e2;
			p[40] = 2 * e;
			p[46] = n;
			// p[47] is ρ₀ = a√(C − n·q₀)/n at the origin latitude of 23°. With p[32] at −96°, the
			// point 23°N 96°W must map to (0, 0).
			p[47] = a * Math.Sqrt(c - n * Q(e, 23)) / n;
			p[48] = c;
			p[49] = a / n;
			Map fwd = (q, r, s) => Module1.Albers_LatLonToXY((AlbersEquaAreaConic_Projection*)q, (XYCoordinate*)r, (std.ee*)s);
			Map inv = (q, r, s) => Module1.Albers_XYToLatLon((AlbersEquaAreaConic_Projection*)q, (std.ee*)r, (XYCoordinate*)s);
			double[] origin = RoundTrip(p, fwd, inv, 23, -96);
			Assert.Equal(0, origin[0], 1e-3);
			Assert.Equal(0, origin[1], 1e-3);
			RoundTrip(p, fwd, inv, 40.7, -74);
			RoundTrip(p, fwd, inv, 34, -118.2);
			Assert.Equal(1, ScaleAlongParallel(p, fwd, a, e2, 29.5, -90), 1e-7);
			Assert.Equal(1, ScaleAlongParallel(p, fwd, a, e2, 45.5, -100), 1e-7);
		}

		[Fact]
		public void ObliqueStereographicGoesBothWaysAndMapsItsOriginOnTheFalseOrigin()
		{
			double* p = stackalloc double[48];
			double a = 6377397.155, e2 = E2(299.1528128), e = Math.Sqrt(e2), lat0 = 52.156160556, sin0 = Math.Sin(lat0 * Deg);
			// The conformal sphere's exponent n and its conformal latitude of origin, chi0.
			double n = Math.Sqrt(1 + e2 * Math.Pow(Math.Cos(lat0 * Deg), 4) / (1 - e2)), chi0 = Math.Asin(sin0 / n);
			p[30] = 5.387638889 * Deg;
			p[31] = 463000;
			p[32] = 155000;
			p[37] = e;
			p[38] = a;
			p[39] = n;
			// The constant c chosen so that the origin latitude converts exactly to chi0.
			p[40] = Math.Tan(chi0 / 2 + Math.PI / 4) / (Math.Pow(Math.Tan(lat0 * Deg / 2 + Math.PI / 4), n) * Srat(e * sin0, n * e / 2));
			p[41] = n * e / 2;
			p[42] = chi0;
			p[43] = Math.Cos(chi0);
			p[44] = Math.Sin(chi0);
			// p[45] is 2·k₀ times the conformal sphere radius, divided by a (a itself sits in
			// p[38]): R/a = √(1 − e²)/(1 − e² sin²φ₀).
			p[45] = 2 * 0.9999079 * Math.Sqrt(1 - e2) / (1 - e2 * sin0 * sin0);
			Map fwd = (q, r, s) => Module1.ObliqueStereographic_LatLonToXY((ObliqueStereographic_Projection*)q, (XYCoordinate*)r, (std.ee*)s);
			Map inv = (q, r, s) => Module1.ObliqueStereographic_XYToLatLon((ObliqueStereographic_Projection*)q, (std.ee*)r, (XYCoordinate*)s);
			double[] origin = RoundTrip(p, fwd, inv, lat0, 5.387638889);
			// Checked to 1 cm; p[32] is the x offset at the origin and p[31] the y offset.
			Assert.Equal(155000, origin[0], 1e-2);
			Assert.Equal(463000, origin[1], 1e-2);
			RoundTrip(p, fwd, inv, 53.2, 6.56);
			RoundTrip(p, fwd, inv, 50.85, 5.69);
		}

		[Fact]
		public void MercatorAndEquidistantCylindricalGoBothWaysAndMapLatitudeAsTheirFormulasSay()
		{
			double* p = stackalloc double[48];
			double a = WgsA, e2 = E2(WgsInvF), e = Math.Sqrt(e2);
			p[8] = a;
			p[30] = 10 * Deg;
			p[32] = 1000;
			// p[30] holds the central meridian (10°), p[32] the x offset and p[33] the scale
			// factor, so 1° east of it x = 1000 + a·0.999·(1° in radians).
			p[33] = 0.999;
			p[35] = e;
			// p[36] to p[39] are series coefficients in e² that turn conformal latitude back into
			// geodetic latitude; the inverse in the round trip depends on them.
			p[36] = e2 / 2 + 5 * e2 * e2 / 24 + Math.Pow(e2, 3) / 12 + 13 * Math.Pow(e2, 4) / 360;
			p[37] = 7 * e2 * e2 / 48 + 29 * Math.Pow(e2, 3) / 240 + 811 * Math.Pow(e2, 4) / 11520;
			p[38] = 7 * Math.Pow(e2, 3) / 120 + 81 * Math.Pow(e2, 4) / 1120;
			p[39] = 4279 * Math.Pow(e2, 4) / 161280;
			Map fwd = (q, r, s) => Module1.Mercator_LatLonToXY((Mercator_Projection*)q, (XYCoordinate*)r, (std.ee*)s);
			Map inv = (q, r, s) => Module1.Mercator_XYToLatLon((Mercator_Projection*)q, (std.ee*)r, (XYCoordinate*)s);
			double s45 = Math.Sin(45 * Deg);
			double[] xy = RoundTrip(p, fwd, inv, 45, 11);
			Assert.Equal(1000 + a * 0.999 * Deg, xy[0], 1e-3);
			// The ellipsoidal northing is a·k·(atanh(sinφ) − e·atanh(e·sinφ)).
			Assert.Equal(a * 0.999 * (Atanh(s45) - e * Atanh(e * s45)), xy[1], 1e-3);
			RoundTrip(p, fwd, inv, -70, -170);
			fwd = (q, r, s) => Module1.Mercator_LatLonToXYSpherical((Mercator_Projection*)q, (XYCoordinate*)r, (std.ee*)s);
			inv = (q, r, s) => Module1.Mercator_XYToLatLonSpherical((Mercator_Projection*)q, (std.ee*)r, (XYCoordinate*)s);
			// The spherical variant drops the e term, leaving a·k·atanh(sinφ).
			Assert.Equal(a * 0.999 * Atanh(s45), RoundTrip(p, fwd, inv, 45, 12)[1], 1e-3);
			// 190 − 360 = −170, the same meridian written inside −180..180.
			RoundTrip(p, fwd, inv, -80, 190 - 360);

			double* eq = stackalloc double[40];
			eq[30] = -5 * Deg;
			eq[31] = 100;
			eq[32] = 200;
			// eq[33] = R·cos 30° scales x and eq[34] = R scales y, with R = 6371000.
			eq[33] = 6371000 * Math.Cos(30 * Deg);
			eq[34] = 6371000;
			fwd = (q, r, s) => Module1.EquidistantCylindrical_LatLonToXY((EquidistantCylindrical_Projection*)q, (XYCoordinate*)r, (std.ee*)s);
			inv = (q, r, s) => Module1.EquidistantCylindrical_XYToLatLon((EquidistantCylindrical_Projection*)q, (std.ee*)r, (XYCoordinate*)s);
			xy = RoundTrip(eq, fwd, inv, 45, 85);
			// 85° − (−5°) = 90° east of the central meridian, so x = 200 + R·cos30°·π/2, and 45°N
			// gives y = 100 + R·π/4.
			Assert.Equal(200 + eq[33] * Math.PI / 2, xy[0], 1e-2);
			Assert.Equal(100 + 6371000 * Math.PI / 4, xy[1], 1e-2);
		}

		/// <summary>
		/// Written out as ½·ln((1 + x)/(1 − x)).
		/// </summary>
		static double Atanh(double x) => 0.5 * Math.Log((1 + x) / (1 - x));
	}
}
