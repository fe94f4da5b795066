/*
 * Converts points between geographic latitude and longitude in degrees and projected XY
 * coordinates for four projections: transverse Mercator, equidistant cylindrical, Albers
 * equal-area conic and oblique stereographic. Each conversion reads precomputed constants from
 * fixed double slots of its projection record, works in radians, and writes into the caller's
 * result buffer, which it also returns. Every LatLonToXY method also sets the two trailing fields
 * of the XY record to fixed values, and XYCoordinatesEqual compares those fields along with both
 * coordinates. The remaining helpers read native container layouts as 32-bit words: iterators are
 * pairs of container and position, and vector elements are 32 bytes. When a container check fails
 * they call the C runtime's _invalid_parameter_noinfo.
 */
using System;

using System.Runtime.CompilerServices;

using System.Runtime.InteropServices;

using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Resolved inside the running native image ("__Internal") with the thiscall convention, so p0
    /// is passed as the this pointer.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]

    [MethodImpl(MethodImplOptions.Unmanaged)]

    [DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]

    public static extern unsafe void rdm(std.cx* p0);

    /// <summary>
    /// This is the Microsoft C runtime's invalid-parameter reporting routine; the container helpers
    /// below call it when a bounds or ownership check fails.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]

    [MethodImpl(MethodImplOptions.Unmanaged)]

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "_invalid_parameter_noinfo")]

    public static extern void _invalid_parameter_noinfo();

    /// <summary>
    /// The native result is marshalled as a single byte, and any nonzero value reads as true.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]

    [MethodImpl(MethodImplOptions.Unmanaged)]

    [DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]

    [return: MarshalAs(UnmanagedType.U1)]

    public static extern unsafe bool rhk(std.cx* p0, std.cx* p1);

    /// <summary>
    /// Reads the ellipsoid and projection constants from double slots 8 and 29 to 40. It solves for
    /// the footpoint latitude from the northing, then applies series in the easting offset to get
    /// latitude and longitude in radians, and writes both in degrees into result.
    /// </summary>
    internal static unsafe std.ee* TransverseMercator_XYToLatLon(TransverseMercator_Projection* projection, std.ee* result, XYCoordinate* src_coord)
    {
        double semiMajor = *((double*)projection + 8);
        double originLatitude = *((double*)projection + 29);
        double centralMeridian = *((double*)projection + 30);
        double falseNorthing = *((double*)projection + 31);
        double falseEasting = *((double*)projection + 32);
        double scale = *((double*)projection + 33);
        double eccSquared = *((double*)projection + 34);
        double eccPrimeSquared = *((double*)projection + 35);
        double arcA = *((double*)projection + 36);
        double arcB = *((double*)projection + 37);
        double arcC = *((double*)projection + 38);
        double arcD = *((double*)projection + 39);
        double arcE = *((double*)projection + 40);
        double easting = *(double*)src_coord;
        // Target meridian distance in ellipsoid units: the series arc (coefficients arcA to arcE)
        // at the origin latitude, plus the northing offset divided by the scale factor.
        double arc = arcA * originLatitude - Math.Sin(originLatitude * 2.0) * arcB + Math.Sin(originLatitude * 4.0) * arcC - Math.Sin(originLatitude * 6.0) * arcD + Math.Sin(originLatitude * 8.0) * arcE + (*((double*)src_coord + 1L) - falseNorthing) / scale;
        double meridianFactor = (1.0 - eccSquared) * semiMajor;
        // Because sin(0) is 0, the divisor here is just meridianFactor, so the first estimate is
        // arc / ((1 − e²)·a).
        double footLatitude = arc / (meridianFactor / PowInteger(Math.Sqrt(1.0 - eccSquared * PowInteger(Math.Sin(0.0), 2)), 3));
        // Exactly five correction passes run, with no convergence test. Each pass adds the arc
        // residual divided by the meridional radius of curvature at the current estimate.
        uint iterations = 5;
        do
        {
            double footArc = arcA * footLatitude - Math.Sin(footLatitude * 2.0) * arcB + Math.Sin(footLatitude * 4.0) * arcC - Math.Sin(footLatitude * 6.0) * arcD + Math.Sin(footLatitude * 8.0) * arcE;
            footLatitude = (arc - footArc) / (meridianFactor / PowInteger(Math.Sqrt(1.0 - eccSquared * PowInteger(Math.Sin(footLatitude), 2)), 3)) + footLatitude;
            iterations--;
        }
        while (iterations > 0);
        double sinFoot = Math.Sin(footLatitude);
        // rho is the meridional radius and nu the prime-vertical radius, both at the footpoint
        // latitude. The series terms below divide by powers of them.
        double rho = meridianFactor / PowInteger(Math.Sqrt(1.0 - eccSquared * PowInteger(sinFoot, 2)), 3);
        double nu = semiMajor / Math.Sqrt(1.0 - eccSquared * PowInteger(sinFoot, 2));
        double cosFoot = Math.Cos(footLatitude);
        double tanFoot = Math.Tan(footLatitude);
        double tan2 = tanFoot * tanFoot;
        double tan4 = tan2 * tan2;
        double eta2 = eccPrimeSquared * PowInteger(cosFoot, 2);
        double eta4 = eta2 * eta2;
        double eta6 = eta4 * eta2;
        double eta8 = eta6 * eta2;
        double dx = easting - falseEasting;
        // Offsets under 0.0001 units are zeroed, so a point on the central meridian returns
        // exactly the central meridian longitude.
        if (Math.Abs(dx) < 0.0001)
            dx = 0.0;
        double latTerm2 = tanFoot / (rho * 2.0 * nu * PowInteger(scale, 2));
        double latTerm4 = (tan2 * 3.0 + 5.0 + eta2 - PowInteger(eta2, 2) * 4.0 - tan2 * 9.0 * eta2) * tanFoot / (rho * 24.0 * PowInteger(nu, 3) * PowInteger(scale, 4));
        double eta4Times3 = eta4 * 3.0;
        double latTerm6 = (tan2 * 90.0 + 61.0 + eta2 * 46.0 + tan4 * 45.0 - tan2 * 252.0 * eta2 - eta4Times3 + eta6 * 100.0 - tan2 * 66.0 * eta4 - tan4 * 90.0 * eta2 + eta8 * 88.0 + tan4 * 225.0 * eta4 + tan2 * 84.0 * eta6 - tan2 * 192.0 * eta8) * tanFoot / (rho * 720.0 * PowInteger(nu, 5) * PowInteger(scale, 6));
        double latTerm8 = (tan2 * 3633.0 + 1385.0 + tan4 * 4095.0 + PowInteger(tanFoot, 6) * 1575.0) * tanFoot / (rho * 40320.0 * PowInteger(nu, 7) * PowInteger(scale, 8));
        // Latitude subtracts alternating even-power terms in dx, up to the eighth, from the
        // footpoint latitude.
        double latitude = footLatitude - PowInteger(dx, 2) * latTerm2 + PowInteger(dx, 4) * latTerm4 - PowInteger(dx, 6) * latTerm6 + PowInteger(dx, 8) * latTerm8;
        double lonTerm1 = 1.0 / (cosFoot * nu * scale);
        double lonTerm3 = (tan2 * 2.0 + 1.0 + eta2) / (PowInteger(nu, 3) * 6.0 * cosFoot * PowInteger(scale, 3));
        double lonTerm5 = (eta2 * 6.0 + 5.0 + tan2 * 28.0 - eta4Times3 + tan2 * 8.0 * eta2 + tan4 * 24.0 - eta6 * 4.0 + tan2 * 4.0 * eta4 + tan2 * 24.0 * eta6) / (PowInteger(nu, 5) * 120.0 * cosFoot * PowInteger(scale, 5));
        double lonTerm7 = (tan2 * 662.0 + 61.0 + tan4 * 1320.0 + PowInteger(tanFoot, 6) * 720.0) / (PowInteger(nu, 7) * 5040.0 * cosFoot * PowInteger(scale, 7));
        // Longitude uses the odd powers of dx up to the seventh, added to the central meridian.
        double longitude = lonTerm1 * dx - PowInteger(dx, 3) * lonTerm3 + PowInteger(dx, 5) * lonTerm5 - PowInteger(dx, 7) * lonTerm7 + centralMeridian;
        // A result past a pole is reflected back across it, and longitude moves half a turn. For
        // example, a latitude of 1.6 becomes 3.1415926535 − 1.6 ≈ 1.5416, and longitude gains π.
        while (latitude > 1.57079632675)
        {
            latitude = 3.1415926535 - latitude;
            longitude += 3.1415926535;
            if (longitude > 3.1415926535)
                longitude -= 6.283185307;
        }
        while (latitude < -1.57079632675)
        {
            latitude = -(latitude + 3.1415926535);
            longitude += 3.1415926535;
            if (longitude > 3.1415926535)
                longitude -= 6.283185307;
        }
        // One final wrap brings longitude into roughly [−π, π] before the radian-to-degree factor
        // is applied.
        if (longitude > 3.1415926535)
            longitude -= 6.283185307;
        if (longitude < -3.1415926535)
            longitude += 6.283185307;
        *(double*)result = latitude * 57.29577951471995;
        *((double*)result + 1) = longitude * 57.29577951471995;
        return result;
    }

    /// <summary>
    /// Forward transverse Mercator. It converts the degree input to radians, takes the longitude
    /// difference from the central meridian, and evaluates the easting and northing series into
    /// result.
    /// </summary>
    internal static unsafe XYCoordinate* TransverseMercator_LatLonToXY(TransverseMercator_Projection* projection, XYCoordinate* result, std.ee* src_coord)
    {
        double semiMajor = *((double*)projection + 8);
        double originLatitude = *((double*)projection + 29);
        double centralMeridian = *((double*)projection + 30);
        double falseNorthing = *((double*)projection + 31);
        double falseEasting = *((double*)projection + 32);
        double scale = *((double*)projection + 33);
        double eccSquared = *((double*)projection + 34);
        double eccPrimeSquared = *((double*)projection + 35);
        double arcA = *((double*)projection + 36);
        double arcB = *((double*)projection + 37);
        double arcC = *((double*)projection + 38);
        double arcD = *((double*)projection + 39);
        double arcE = *((double*)projection + 40);
        // 0.017453292519444445 is radians per degree.
        double latitude = *(double*)src_coord * 0.017453292519444445;
        double longitude = *((double*)src_coord + 1L) * 0.017453292519444445;
        if (longitude > 3.1415926535)
            longitude -= 6.283185307;
        double deltaLon = longitude - centralMeridian;
        // Wraps the difference once into [−π, π]. For example, longitude 3.0 with central meridian
        // −3.0 gives 6.0, which becomes about −0.283.
        if (deltaLon > 3.1415926535)
            deltaLon -= 6.283185307;
        if (deltaLon < -3.1415926535)
            deltaLon += 6.283185307;
        // Differences below 2E-10 radians count as zero, so points on the central meridian get
        // exactly the false easting.
        if (Math.Abs(deltaLon) < 2E-10)
            deltaLon = 0.0;
        double sinLatitude = Math.Sin(latitude);
        double cosLatitude = Math.Cos(latitude);
        double cos2 = cosLatitude * cosLatitude;
        double cos3 = cos2 * cosLatitude;
        double cos5 = cos3 * cos2;
        double cos7 = cos5 * cos2;
        double tanLatitude = Math.Tan(latitude);
        double tan2 = tanLatitude * tanLatitude;
        double tan4 = tan2 * tanLatitude * tanLatitude;
        double tan6 = tan4 * tanLatitude * tanLatitude;
        double eta2 = eccPrimeSquared * cos2;
        double eta4 = eta2 * eta2;
        double eta6 = eta4 * eta2;
        double eta8 = eta6 * eta2;
        // An inline exponentiation by squaring with power 2. The first pass skips the multiply and
        // squares the base, and the second pass multiplies it in, so sinSquared ends as sin²φ.
        double sinBase = sinLatitude;
        int power = 2;
        double sinSquared = 1.0;
        while (true)
        {
            if ((power & 1) != 0)
                sinSquared *= sinBase;
            power >>= 1;
            if (power == 0)
                break;
            sinBase *= sinBase;
        }
        double nu = semiMajor / Math.Sqrt(1 - eccSquared * sinSquared);
        // This product is shared by the seventh-order easting series and the sixth-order northing
        // term. Easting is the false easting plus odd powers of deltaLon up to the seventh.
        double tan2Times58 = tan2 * 58.0;
        *(double*)result = Math.Pow(deltaLon, 5.0) * ((5 - tan2 * 18 + tan4 + eta2 * 14 - tan2Times58 * eta2 + eta4 * 13 + eta6 * 4 - tan2 * 64 * eta4 - tan2 * 24 * eta6) * (nu * cos5 * scale) / 120.0) + (Math.Pow(deltaLon, 3.0) * ((1 - tan2 + eta2) * (nu * cos3 * scale) / 6.0) + (nu * cosLatitude * scale * deltaLon + falseEasting)) + Math.Pow(deltaLon, 7.0) * ((61 - tan2 * 479 + tan4 * 179 - tan6) * (nu * cos7 * scale) / 5040.0);
        // Northing is the scaled meridian arc from the origin latitude to φ, plus the false
        // northing and even powers of deltaLon up to the eighth. The two trailing fields are then
        // set to 0 and 48.
        double nuSin = nu * sinLatitude;
        *((double*)result + 1) = (arcA * latitude - Math.Sin(latitude * 2.0) * arcB + Math.Sin(latitude * 4.0) * arcC - Math.Sin(latitude * 6.0) * arcD + Math.Sin(latitude * 8.0) * arcE - (arcA * originLatitude - Math.Sin(originLatitude * 2.0) * arcB + Math.Sin(originLatitude * 4.0) * arcC - Math.Sin(originLatitude * 6.0) * arcD + Math.Sin(originLatitude * 8.0) * arcE)) * scale + falseNorthing + Math.Pow(deltaLon, 2.0) * (nuSin * cosLatitude * scale * 0.5) + Math.Pow(deltaLon, 4.0) * ((5 - tan2 + eta2 * 9 + eta4 * 4) * (nuSin * cos3 * scale) / 24.0) + Math.Pow(deltaLon, 6.0) * ((61 - tan2Times58 + tan4 + eta2 * 270 - tan2 * 330 * eta2 + eta4 * 445 + eta6 * 324 - tan2 * 680 * eta4 + eta8 * 88 - tan2 * 600 * eta6 - tan2 * 192 * eta8) * (nuSin * cos5 * scale) / 720.0) + Math.Pow(deltaLon, 8.0) * ((1385 - tan2 * 3111 + tan4 * 543 - tan6) * (nuSin * cos7 * scale) / 40320.0);
        *((int*)result + 4) = 0;
        *((sbyte*)result + 20) = 48;
        return result;
    }

    /// <summary>
    /// Inverse equidistant cylindrical. Latitude is (y − falseNorthing) / scaleY and longitude is
    /// (x − falseEasting) / scaleX plus the central meridian, both in radians before conversion to
    /// degrees. Longitude is not wrapped here, so it can fall outside ±180°.
    /// </summary>
    internal static unsafe std.ee* EquidistantCylindrical_XYToLatLon(EquidistantCylindrical_Projection* projection, std.ee* result, XYCoordinate* src_coord)
    {
        double centralMeridian = *((double*)projection + 30);
        double falseNorthing = *((double*)projection + 31);
        double falseEasting = *((double*)projection + 32);
        double scaleX = *((double*)projection + 33);
        double scaleY = *((double*)projection + 34);
        double latitude = (*((double*)src_coord + 1L) - falseNorthing) / scaleY;
        double longitude;
        // A zero scaleX would divide by zero, so longitude is set to 0 instead.
        if (scaleX == 0.0)
            longitude = 0.0;
        else
            longitude = (*(double*)src_coord - falseEasting) / scaleX + centralMeridian;
        *(double*)result = latitude * 57.29577951471995;
        *((double*)result + 1) = longitude * 57.29577951471995;
        return result;
    }

    /// <summary>
    /// Forward equidistant cylindrical: x is scaleX times the wrapped longitude difference plus the
    /// false easting, and y is scaleY times the latitude plus the false northing.
    /// </summary>
    internal static unsafe XYCoordinate* EquidistantCylindrical_LatLonToXY(EquidistantCylindrical_Projection* projection, XYCoordinate* result, std.ee* src_coord)
    {
        double centralMeridian = *((double*)projection + 30);
        double falseNorthing = *((double*)projection + 31);
        double falseEasting = *((double*)projection + 32);
        double scaleX = *((double*)projection + 33);
        double scaleY = *((double*)projection + 34);
        double latitude = *(double*)src_coord * 0.017453292519444445;
        // Wrapped once. For example, longitude 170° with central meridian −170° gives 340° ≈ 5.934
        // rad, which is reduced to ≈ −0.349 rad (−20°).
        double deltaLon = *((double*)src_coord + 1L) * 0.017453292519444445 - centralMeridian;
        if (deltaLon > 3.1415926535)
            deltaLon -= 6.283185307;
        if (deltaLon < -3.1415926535)
            deltaLon += 6.283185307;
        *(double*)result = scaleX * deltaLon + falseEasting;
        *((double*)result + 1) = scaleY * latitude + falseNorthing;
        *((int*)result + 4) = 0;
        *((sbyte*)result + 20) = 48;
        return result;
    }

    /// <summary>
    /// Inverse Albers. It computes the polar radius rho and angle theta from the cone apex,
    /// recovers q from rho, solves for latitude by iteration, and derives longitude as theta / n
    /// plus the central meridian.
    /// </summary>
    internal static unsafe std.ee* Albers_XYToLatLon(AlbersEquaAreaConic_Projection* projection, std.ee* result, XYCoordinate* src_coord)
    {
        double centralMeridian = *((double*)projection + 32);
        double falseNorthing = *((double*)projection + 33);
        double falseEasting = *((double*)projection + 34);
        double semiMajor = *((double*)projection + 35);
        double eccentricity = *((double*)projection + 38);
        double oneMinusEccSquared = *((double*)projection + 39);
        double twoEccentricity = *((double*)projection + 40);
        double coneConstant = *((double*)projection + 46);
        double rho0 = *((double*)projection + 47);
        double albersC = *((double*)projection + 48);
        double theta = 0.0;
        double dx = *(double*)src_coord - falseEasting;
        // The y offset is measured down from the apex: rho0 minus the point's northing offset.
        double dy = rho0 - (*((double*)src_coord + 1L) - falseNorthing);
        double rho = Math.Sqrt(dy * dy + dx * dx);
        // With a negative cone constant, rho, dx and dy are negated so that atan2 and the later
        // division by the constant keep consistent signs.
        if (coneConstant < 0.0)
        {
            rho *= -1.0;
            dx *= -1.0;
            dy *= -1.0;
        }
        // At the apex (rho equal to 0), theta stays 0, so longitude becomes the central meridian.
        if (rho != 0.0)
            theta = Math.Atan2(dx, dy);
        double rhoN = rho * coneConstant;
        double q = (albersC - rhoN * rhoN / (semiMajor * semiMajor)) / coneConstant;
        double latitude;
        // The left-hand value is q at a pole. If |q| is within 1E-06 of it, the iteration is
        // skipped and latitude is set to ±π/2 by the sign of q.
        if (Math.Abs(Math.Abs(1 - Math.Log((1 - eccentricity) / (eccentricity + 1)) * (oneMinusEccSquared / twoEccentricity)) - Math.Abs(q)) > 1E-06)
        {
            double halfQ = q * 0.5;
            // An out-of-range q / 2, which Asin cannot take, is clamped to the matching pole.
            if (halfQ > 1.0)
            {
                latitude = 1.57079632675;
            }
            else if (halfQ < -1.0)
            {
                latitude = -1.57079632675;
            }
            else
            {
                // asin(q / 2) is the spherical solution. It is returned directly when eccentricity
                // is below 1E-10; otherwise it is the starting value.
                double phi = Math.Asin(halfQ);
                if (eccentricity < 1E-10)
                {
                    latitude = phi;
                }
                else
                {
                    if (Math.Abs(1.0) > 4.85E-10)
                    {
                        double qRatio = q / oneMinusEccSquared;
                        double delta;
                        // Each pass adds the correction computed from the residual between the
                        // target q ratio and the q of the current phi. It repeats until the
                        // correction is at most 4.85E-10 radians, with no limit on passes.
                        do
                        {
                            double sinPhi = Math.Sin(phi);
                            double eSinPhi = eccentricity * sinPhi;
                            double oneMinusESin2 = 1.0 - eSinPhi * eSinPhi;
                            delta = (Math.Log((1.0 - eSinPhi) / (eSinPhi + 1.0)) / twoEccentricity + (qRatio - sinPhi / oneMinusESin2)) * (oneMinusESin2 * oneMinusESin2 / (Math.Cos(phi) * 2.0));
                            phi += delta;
                        }
                        while (Math.Abs(delta) > 4.85E-10);
                    }
                    latitude = phi;
                }
                // Clamps the final phi to the poles.
                if (phi > 1.57079632675)
                    latitude = 1.57079632675;
                else if (phi < -1.57079632675)
                    latitude = -1.57079632675;
            }
        }
        else if (q >= 0.0)
            latitude = 1.57079632675;
        else
            latitude = -1.57079632675;
        double longitude = theta / coneConstant + centralMeridian;
        if (longitude > 3.1415926535)
            longitude -= 6.283185307;
        if (longitude < -3.1415926535)
            longitude += 6.283185307;
        // Applied after the single wrap above, this clamp holds longitude strictly within ±π.
        if (longitude > 3.1415926535)
            longitude = 3.1415926535;
        else if (longitude < -3.1415926535)
            longitude = -3.1415926535;
        *(double*)result = latitude * 57.29577951471995;
        *((double*)result + 1) = longitude * 57.29577951471995;
        return result;
    }

    /// <summary>
    /// Forward Albers: computes n·q(φ), turns it into the radius from the apex, and places the
    /// point at angle n·Δλ about the apex.
    /// </summary>
    internal static unsafe XYCoordinate* Albers_LatLonToXY(AlbersEquaAreaConic_Projection* projection, XYCoordinate* result, std.ee* src_coord)
    {
        double centralMeridian = *((double*)projection + 32);
        double falseNorthing = *((double*)projection + 33);
        double falseEasting = *((double*)projection + 34);
        double eccentricity = *((double*)projection + 38);
        double oneMinusEccSquared = *((double*)projection + 39);
        double twoEccentricity = *((double*)projection + 40);
        double coneConstant = *((double*)projection + 46);
        double rho0 = *((double*)projection + 47);
        double albersC = *((double*)projection + 48);
        double rhoFactor = *((double*)projection + 49);
        double latitude = *(double*)src_coord * 0.017453292519444445;
        double deltaLon = *((double*)src_coord + 1L) * 0.017453292519444445 - centralMeridian;
        if (deltaLon > 3.1415926535)
            deltaLon -= 6.283185307;
        if (deltaLon < -3.1415926535)
            deltaLon += 6.283185307;
        double sinLatitude = Math.Sin(latitude);
        double eSin = eccentricity * sinLatitude;
        // nq is n times q(φ), with q = (1 − e²)·(sinφ/(1 − e²sin²φ) − ln((1 − e sinφ)/(1 + e
        // sinφ))/(2e)).
        double nq = (sinLatitude / (1.0 - eSin * eSin) - Math.Log((1.0 - eSin) / (eSin + 1.0)) * (1.0 / twoEccentricity)) * oneMinusEccSquared * coneConstant;
        double rho;
        // When nq exceeds albersC, the square root would be of a negative number, so rho is 0 and
        // the point lands on the apex.
        if (albersC < nq)
            rho = 0.0;
        else
            rho = Math.Sqrt(albersC - nq) * rhoFactor;
        double theta = coneConstant * deltaLon;
        *(double*)result = Math.Sin(theta) * rho + falseEasting;
        *((double*)result + 1) = rho0 - Math.Cos(theta) * rho + falseNorthing;
        *((int*)result + 4) = 0;
        *((sbyte*)result + 20) = 48;
        return result;
    }

    /// <summary>
    /// Returns ((1 − esinp)/(1 + esinp))^exp. The projection argument is not read. When esinp is 0
    /// the result is 1 for any exponent.
    /// </summary>
    internal static unsafe double ObliqueStereographicEccentricityFactor(ObliqueStereographic_Projection* projection, double esinp, double exp)
    {
        return Math.Pow((1 - esinp) / (esinp + 1), exp);
    }

    /// <summary>
    /// Maps x into [−π, π). For example, x = 4 gives floor(4/6.283185307 + 0.5) = 1, so the result
    /// is 4 − 6.283185307 ≈ −2.283.
    /// </summary>
    internal static unsafe double ObliqueStereographicWrapAngle(ObliqueStereographic_Projection* projection, double x)
    {
        return x - Math.Floor(x / 6.283185307 + 0.5) * 6.283185307;
    }

    /// <summary>
    /// Inverse oblique stereographic. It scales the offsets by the radius, recovers conformal
    /// latitude and longitude on the sphere, then iterates from the conformal latitude to the
    /// geodetic latitude.
    /// </summary>
    internal static unsafe std.ee* ObliqueStereographic_XYToLatLon(ObliqueStereographic_Projection* projection, std.ee* result, XYCoordinate* src_coord)
    {
        double centralMeridian = *((double*)projection + 30);
        double falseNorthing = *((double*)projection + 31);
        double falseEasting = *((double*)projection + 32);
        double eccentricity = *((double*)projection + 37);
        double radius = *((double*)projection + 38);
        double conformalN = *((double*)projection + 39);
        double conformalC = *((double*)projection + 40);
        double conformalOriginLatitude = *((double*)projection + 42);
        double cosOrigin = *((double*)projection + 43);
        double sinOrigin = *((double*)projection + 44);
        double twiceScale = *((double*)projection + 45);
        // These hold plane offsets in radius units until they are reused below for conformal
        // longitude and latitude.
        double lon = (*(double*)src_coord - falseEasting) / radius;
        double lat = (*((double*)src_coord + 1L) - falseNorthing) / radius;
        double rho = Math.Sqrt(lat * lat + lon * lon);
        // Within convergence_tolerance of the false origin, Atan2 would be unreliable, so the point is taken as the
        // origin itself.
        if (Math.Abs(rho) < convergence_tolerance)
        {
            lon = 0.0;
            lat = conformalOriginLatitude;
        }
        else
        {
            // Angular distance from the origin on the conformal sphere: twice atan(rho /
            // twiceScale).
            double angle = Math.Atan2(rho, twiceScale) * 2.0;
            double sinAngle = Math.Sin(angle);
            double cosAngle = Math.Cos(angle);
            lon = Math.Atan2(sinAngle * lon, cosOrigin * rho * cosAngle - lat * sinOrigin * sinAngle);
            lat = sinAngle * lat * cosOrigin / rho + cosAngle * sinOrigin;
            // Values at or beyond ±1, which Asin cannot take, are snapped to ±π/2.
            if (Math.Abs(lat) >= 1.0)
                lat = lat < 0.0 ? -1.57079632675 : 1.57079632675;
            else
                lat = Math.Asin(lat);
        }
        // Dividing by conformalN reverses the lambda = n·Δλ step of the forward conversion.
        lon /= conformalN;
        double isometric = Math.Pow(Math.Tan(lat * 0.5 + 0.785398163375) / conformalC, 1 / conformalN);
        // Fixed-point iteration with at most 15 evaluations after the first one. When two
        // successive values agree within convergence_tolerance, the loop exits with lat holding
        // the earlier value; if the count runs out, lat holds the last value computed.
        int remaining = 15;
        double exponent = eccentricity * -0.5;
        double next = Math.Atan(ObliqueStereographicEccentricityFactor(projection, Math.Sin(lat) * eccentricity, exponent) * isometric) * 2.0 - 1.57079632675;
        if (!(Math.Abs(next - lat) < convergence_tolerance))
        {
            do
            {
                lat = next;
                remaining = remaining - 1;
                if (remaining < 0)
                    break;
                next = Math.Atan(ObliqueStereographicEccentricityFactor(projection, Math.Sin(next) * eccentricity, exponent) * isometric) * 2.0 - 1.57079632675;
            }
            while (!(Math.Abs(next - lat) < convergence_tolerance));
        }
        double longitude;
        // With a zero central meridian, no wrap is applied, and the longitude is returned exactly
        // as computed.
        if (centralMeridian != 0.0)
            longitude = ObliqueStereographicWrapAngle(projection, lon + centralMeridian);
        else
            longitude = lon;
        *(double*)result = lat * 57.29577951471995;
        *((double*)result + 1) = longitude * 57.29577951471995;
        return result;
    }

    /// <summary>
    /// Forward oblique stereographic: converts latitude to conformal latitude chi, then projects
    /// chi and n·Δλ stereographically from the conformal origin and scales by the radius.
    /// </summary>
    internal static unsafe XYCoordinate* ObliqueStereographic_LatLonToXY(ObliqueStereographic_Projection* projection, XYCoordinate* result, std.ee* src_coord)
    {
        double centralMeridian = *((double*)projection + 30);
        double falseNorthing = *((double*)projection + 31);
        double falseEasting = *((double*)projection + 32);
        double eccentricity = *((double*)projection + 37);
        double radius = *((double*)projection + 38);
        double conformalN = *((double*)projection + 39);
        double conformalC = *((double*)projection + 40);
        double eccExponent = *((double*)projection + 41);
        double cosOrigin = *((double*)projection + 43);
        double sinOrigin = *((double*)projection + 44);
        double twiceScale = *((double*)projection + 45);
        double latitude = *(double*)src_coord * 0.017453292519444445;
        double longitude = *((double*)src_coord + 1L) * 0.017453292519444445;
        double deltaLon;
        if (centralMeridian != 0.0)
            deltaLon = ObliqueStereographicWrapAngle(projection, longitude - centralMeridian);
        else
            deltaLon = longitude;
        // chi = 2·atan(c·tan(π/4 + φ/2)^n · eccentricity factor) − π/2, using the precomputed
        // exponent at slot 41.
        double chi = Math.Atan(ObliqueStereographicEccentricityFactor(projection, Math.Sin(latitude) * eccentricity, eccExponent) * (Math.Pow(Math.Tan(latitude * 0.5 + 0.785398163375), conformalN) * conformalC)) * 2.0 - 1.57079632675;
        double lambda = conformalN * deltaLon;
        double sinChi = Math.Sin(chi);
        double cosChi = Math.Cos(chi);
        double cosLambda = Math.Cos(lambda);
        // The denominator is 1 plus the cosine of the angular distance from the origin on the
        // conformal sphere, so it falls toward zero as the point nears the antipode.
        double factor = twiceScale / (cosOrigin * cosChi * cosLambda + (sinOrigin * sinChi + 1.0));
        *(double*)result = Math.Sin(lambda) * (factor * cosChi) * radius + falseEasting;
        *((double*)result + 1) = (cosOrigin * sinChi - sinOrigin * cosChi * cosLambda) * factor * radius + falseNorthing;
        *((int*)result + 4) = 0;
        *((sbyte*)result + 20) = 48;
        return result;
    }

    /// <summary>
    /// Picks the table at byte offset 16 when is_grid is true and the one at offset 4 otherwise,
    /// then dereferences what hno returns for datum.
    /// </summary>
    internal static unsafe Projection* ProjectionHolderGetProjection(ProjectionHolder* holder, std.cx* datum, [MarshalAs(UnmanagedType.U1)] bool is_grid)
    {
        std.vg* projections;
        if (is_grid)
        {
            projections = (std.vg*)((byte*)holder + 16);
            return *hno(projections, datum);
        }
        projections = (std.vg*)((byte*)holder + 4);
        return *hno(projections, datum);
    }

    /// <summary>
    /// Exact comparison with no tolerance: both doubles, the int at word 4 and the byte at offset
    /// 20 must all match. Returns 1 when all match and 0 otherwise.
    /// </summary>
    internal static unsafe int XYCoordinatesEqual(XYCoordinate* left, XYCoordinate* right)
    {
        if (*(double*)right == *(double*)left && *((double*)right + 1) == *((double*)left + 1) && *((int*)right + 4) == *((int*)left + 4) && *((sbyte*)right + 20) == *((sbyte*)left + 20))
            return 1;
        return 0;
    }

    /// <summary>
    /// An iterator here is two 32-bit words: the owning tree pointer, then the node. The end node
    /// is the word at offset 4 of the tree.
    /// </summary>
    internal static unsafe std.cb.iterator* End(std.cb* tree, std.cb.iterator* result)
    {
        *((int*)result + 1) = *((int*)tree + 1);
        *(int*)result = (int)tree;
        return result;
    }

    /// <summary>
    /// True when the word at index 2 (byte offset 8), the element count, is 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]

    internal static unsafe bool Empty(std.cd* container)
    {
        return *((int*)container + 2) == 0;
    }

    /// <summary>
    /// Builds the iterator (vector, first element), where first is word 1. If first lies past last
    /// (word 2), _invalid_parameter_noinfo is called, and if that call returns, the iterator is
    /// still built.
    /// </summary>
    internal static unsafe std.vb* Begin(std.fz* vector, std.vb* result)
    {
        CompCoordItem* first = (CompCoordItem*)*((int*)vector + 1);
        *(int*)result = 0;
        if ((uint)first > *((uint*)vector + 2))
            _invalid_parameter_noinfo();
        *(int*)result = (int)vector;
        *((int*)result + 1) = (int)first;
        return result;
    }

    /// <summary>
    /// Same check as Begin, but the iterator points at the last word, one past the final element.
    /// </summary>
    internal static unsafe std.vb* End(std.fz* vector, std.vb* result)
    {
        CompCoordItem* last = (CompCoordItem*)*((int*)vector + 2);
        *(int*)result = 0;
        if (*((uint*)vector + 1) > (uint)last)
            _invalid_parameter_noinfo();
        *(int*)result = (int)vector;
        *((int*)result + 1) = (int)last;
        return result;
    }

    /// <summary>
    /// Count is (last − first) &gt;&gt; 5 for 32-byte elements. For example, first 0x1000 and last
    /// 0x1060 gives 96 &gt;&gt; 5 = 3. A null first gives 0.
    /// </summary>
    internal static unsafe uint VectorSize(std.fz* vector)
    {
        uint first = *((uint*)vector + 1);
        int count;
        if (first == 0)
            count = 0;
        else
            count = *((int*)vector + 2) - (int)first >> 5;
        return (uint)count;
    }

    /// <summary>
    /// Checks that storage exists and that _Pos is below the element count, then returns first +
    /// _Pos·32.
    /// </summary>
    internal static unsafe CompCoordItem* VectorAt(std.fz* vector, uint _Pos)
    {
        uint first = *((uint*)vector + 1);
        if (first == 0 || _Pos >= (uint)(*((int*)vector + 2) - (int)first >> 5))
            _invalid_parameter_noinfo();
        return (CompCoordItem*)((int)(_Pos * 32u) + *((int*)vector + 1));
    }

    /// <summary>
    /// Both iterators must belong to the same non-null container. The positions in word 1 are then
    /// compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]

    internal static unsafe bool IteratorsDiffer(std.vh* _Left, std.vh* _Right)
    {
        int container = *(int*)_Left;
        if (container == 0 || container != *(int*)_Right)
            _invalid_parameter_noinfo();
        return *((int*)_Left + 1) != *((int*)_Right + 1);
    }

    /// <summary>
    /// Same container check as IteratorsDiffer, returning true when the positions match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]

    internal static unsafe bool IteratorsEqual(std.cb.const_iterator* _Left, std.cb.const_iterator* _Right)
    {
        int container = *(int*)_Left;
        if (container == 0 || container != *(int*)_Right)
            _invalid_parameter_noinfo();
        return *((int*)_Left + 1) == *((int*)_Right + 1);
    }

    /// <summary>
    /// Passes item to rdm reinterpreted as std.cx*.
    /// </summary>
    internal static unsafe void DestroyString(std.rl* item)
    {
        rdm((std.cx*)item);
    }

    /// <summary>
    /// The comparer argument is not read. The result is rhk's answer for the two keys.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]

    internal static unsafe bool StringKeyLess(std.cm* comparer, std.cx* _Left, std.cx* _Right)
    {
        return rhk(_Left, _Right);
    }

    /// <summary>
    /// The node's key begins 16 bytes into the node.
    /// </summary>
    internal static unsafe std.cx* GetNodeKey(std.iu._Node* _Pnode)
    {
        return (std.cx*)((byte*)_Pnode + 16);
    }

    /// <summary>
    /// Asks hpq for the node, stores it as the position, then stores _This as the owning container.
    /// The null check on _This comes after hpq has already been called with it.
    /// </summary>
    internal static unsafe std.cb.iterator* LowerBound(std.cb* _This, std.cb.iterator* result, std.cx* _Keyval)
    {
        std.iu._Node* node = hpq(_This, _Keyval);
        *(int*)result = 0;
        *((int*)result + 1) = (int)node;
        if (_This == null)
            _invalid_parameter_noinfo();
        *(int*)result = (int)_This;
        return result;
    }

    /// <summary>
    /// Exponentiation by squaring. For 2^5: bit 1 gives result 2 and value becomes 4; bit 0 and
    /// value becomes 16; bit 1 gives result 32 and the exponent reaches 0. An exponent of 0 returns
    /// 1.
    /// </summary>
    private static double PowInteger(double value, uint exponent)
    {
        double result = 1.0;
        while (true)
        {
            if ((exponent & 1u) != 0u)
                result *= value;
            exponent >>= 1;
            if (exponent == 0u)
                break;
            value *= value;
        }
        return result;
    }
}
