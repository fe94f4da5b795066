/*
 * Converts between geographic and planar map coordinates for several projections, working only
 * through raw pointers. Each conversion routine reads its input and its projection's parameters at
 * fixed byte offsets, writes into the caller-supplied result and returns that same pointer. On the
 * planar side the layout is doubles at offsets 0 and 8, an int zone at 16 and an sbyte band at 20.
 * On the geographic side it is two doubles in degrees, latitude first. UTM_LatLonToXY picks a zone
 * and hands off to UTM_LatLonToXYInZone, whose stored zone and band UTM_XYToLatLon later depends
 * on.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Maps the input latitude onto an intermediate sphere with a power-of-tangent formula. It then
    /// measures the angular distance i and bearing from a fixed point on that sphere, and places
    /// the point on a cone whose radius grows with tan(i/2) raised to c. The plane result is
    /// sin(f)·h and cos(f)·h, with zone 0 and band 48.
    /// </summary>
    internal static unsafe XYCoordinate* SJTSK_LatLonToXY(SJTSK_Projection* projection, XYCoordinate* result, std.ee* src_coord)
    {
        double c, d, e, f, h, i, l, m, n, p, q, r, s, t, v;
        // Degrees become radians with 3.1415926535, the same value SJTSK_XYToLatLon uses to
        // convert back.
        double x = *(double*)src_coord * 3.1415926535 / 180d;
        e = Math.Sqrt(0.006674372174974933);
        double y = Math.Sqrt(0.006719218741581313);
        v = Math.Cos(0.8639379797125001);
        t = Math.Atan2(Math.Tan(0.8639379797125001), Math.Sqrt(y * y * v * v + 1d));
        s = Math.Sin(0.8639379797125001);
        // d is the exponent applied to the latitude tangent and to the longitude offset;
        // SJTSK_XYToLatLon rebuilds the same value as i and divides by it.
        d = s / Math.Sin(t);
        r = s * e;
        q = d * e * 0.5;
        p = Math.Sin(x) * e;
        // The divisor is the ellipsoid term evaluated at the fixed latitude 0.8639379797125001
        // (its half plus 0.785398163375 is 1.21736715323125). An input at exactly that latitude
        // therefore cancels the ellipsoid factors, and n comes out equal to t.
        n = (Math.Atan(Math.Tan(t * 0.5 + 0.785398163375) / 
            (Math.Pow(Math.Tan(1.21736715323125), d) * 
             Math.Pow((1d - r) / (r + 1d), q)) * 
             Math.Pow(Math.Tan(x * 0.5 + 0.785398163375), d) * 
             Math.Pow((1d - p) / (p + 1d), q)) - 0.785398163375) * 2d;
        // ReferenceMeridian() is added to the longitude before scaling; SJTSK_XYToLatLon subtracts it back.
        m = 0.7422081354112703 - (ReferenceMeridian() + *(double*)((IntPtr)src_coord + 8)) * 3.1415926535 / 180d * d;
        l = Math.Cos(n);
        // Spherical law of cosines: with m = 0 the expression reduces to cos(n −
        // 1.0421685637749558), so a point at that sphere latitude gives i = 0.
        i = Math.Acos(Math.Cos(1.0421685637749558) * l * Math.Cos(m) + Math.Sin(n) * Math.Sin(1.0421685637749558));
        c = Math.Cos(0.20071286397361113);
        // When i equals 0.20071286397361113, twice the angle in the first tangent, the two tangent
        // powers cancel, and h becomes sin(0.20071286397361113)·6.38006554e+06/c.
        h = Math.Sin(0.20071286397361113) * 6.38006554e+06 / c / 
            Math.Pow(Math.Tan(0.10035643198680556), c) * 
            Math.Pow(Math.Tan(i * 0.5), c);
        // f is the bearing around the fixed point, asin(sin m·cos n/sin i), multiplied by c to
        // give the angle on the cone.
        f = Math.Asin(Math.Sin(m) * l / Math.Sin(i)) * c;

        *(double*)result = Math.Sin(f) * h;
        *(double*)((IntPtr)result + 8) = Math.Cos(f) * h;
        *(int*)((IntPtr)result + 16) = 0;
        *(sbyte*)((IntPtr)result + 20) = 48;
        return result;
    }

    /// <summary>
    /// ReferenceMeridian() is subtracted from the longitude here and added to it in SJTSK_LatLonToXY. Both
    /// directions must see the same value, or a round trip shifts the longitude.
    /// </summary>
    internal static unsafe std.ee* SJTSK_XYToLatLon(SJTSK_Projection* projection, std.ee* result, XYCoordinate* src_coord)
    {
        double c, d, e, f, h, i, l, m, n, p, q, r, s, t, v, x, y, ar, aq, bb, by;
        // The plane coordinates are read back. Dividing atan2(cs, by) by l undoes both the sin/cos
        // split and the multiplication by c in SJTSK_LatLonToXY.
        double cs = *(double*)src_coord;
        by = *(double*)((IntPtr)src_coord + 8);
        l = Math.Cos(0.20071286397361113);
        bb = Math.Atan2(cs, by) / l;
        // Inverts the forward radius formula: the radius divided by the same constant factor,
        // raised to 1/l, gives tan(aq/2), so aq is the angular distance.
        aq = Math.Atan(Math.Pow(Math.Sqrt(by * by + cs * cs) / 
             (Math.Sin(0.20071286397361113) * 6.38006554e+06 / l / 
              Math.Pow(Math.Tan(0.10035643198680556), l)), 1d / l)) * 2d;
        ar = Math.Sin(aq);
        // y is the latitude on the intermediate sphere, recovered with the same fixed latitude the
        // forward direction uses.
        y = Math.Asin(Math.Cos(aq) * Math.Sin(1.0421685637749558) - 
            Math.Cos(1.0421685637749558) * ar * Math.Cos(bb));
        c = Math.Sqrt(0.006674372174974933);
        double ct = Math.Sqrt(0.006719218741581313);
        x = Math.Cos(0.8639379797125001);
        v = Math.Atan2(Math.Tan(0.8639379797125001), Math.Sqrt(ct * ct * x * x + 1d));
        t = Math.Sin(0.8639379797125001);
        i = t / Math.Sin(v);
        s = t * c;
        h = i * c * 0.5;
        // cp is the forward normalising factor. Its reciprocal e, combined with the power d = 1/i,
        // undoes the tangent power applied there.
        double cp = Math.Tan(v * 0.5 + 0.785398163375) / 
            (Math.Pow(Math.Tan(1.21736715323125), i) * 
             Math.Pow((1d - s) / (s + 1d), h));
        f = Math.Tan(y * 0.5 + 0.785398163375);
        e = 1d / cp;
        d = 1d / i;
        // Ellipsoid latitude comes from fixed-point iteration with no convergence test. The first
        // step ignores the eccentricity term, and r, q, p, n and m each rebuild that term from the
        // sine of the previous estimate. Changing the number of steps changes accuracy.
        r = Math.Sin(Math.Atan(Math.Pow(e * f, d)) * 2d - 1.57079632675) * c;
        q = Math.Sin(Math.Atan(Math.Pow(e / Math.Pow((1d - r) / (r + 1d), h) * f, d)) * 2d - 1.57079632675) * c;
        p = Math.Sin(Math.Atan(Math.Pow(e / Math.Pow((1d - q) / (q + 1d), h) * f, d)) * 2d - 1.57079632675) * c;
        n = Math.Sin(Math.Atan(Math.Pow(e / Math.Pow((1d - p) / (p + 1d), h) * f, d)) * 2d - 1.57079632675) * c;
        // The latitude result applies one more step after m. The longitude result divides by i,
        // undoing the forward multiplication by d, before converting to degrees.
        m = Math.Sin(Math.Atan(Math.Pow(e / Math.Pow((1d - n) / (n + 1d), h) * f, d)) * 2d - 1.57079632675) * c;

        *(double*)result = (Math.Atan(Math.Pow(e / Math.Pow((1d - m) / (m + 1d), h) * f, d)) * 2d - 1.57079632675) * 180d / 3.1415926535;
        *(double*)((IntPtr)result + 8) = (0.7422081354112703 - Math.Asin(Math.Sin(bb) * ar / Math.Cos(y))) / i * 180d / 3.1415926535 - ReferenceMeridian();
        return result;
    }

    /// <summary>
    /// Bands are 8 degrees wide from −80 up to 72, plus one 12-degree band from 72 to 84 inclusive.
    /// Each band includes its lower edge, so exactly 0 gives 78 and exactly −8 gives 77. Codes drop
    /// by one per band, except for the jumps 80→78 and 74→72. Anything outside −80..84, and NaN
    /// because every comparison fails, gives 90. Codes below 78 occur exactly for latitudes in
    /// −80..&lt;0.
    /// </summary>
    internal static sbyte GetUtmLatitudeBand(double Lat)
    {
        sbyte band;
        if (84d >= Lat && Lat >= 72d) {
            band = 88;
        } else if (72d > Lat && Lat >= 64d) {
            band = 87;
        } else if (64d > Lat && Lat >= 56d) {
            band = 86;
        } else if (56d > Lat && Lat >= 48d) {
            band = 85;
        } else if (48d > Lat && Lat >= 40d) {
            band = 84;
        } else if (40d > Lat && Lat >= 32d) {
            band = 83;
        } else if (32d > Lat && Lat >= 24d) {
            band = 82;
        } else if (24d > Lat && Lat >= 16d) {
            band = 81;
        } else if (16d > Lat && Lat >= 8d) {
            band = 80;
        } else if (8d > Lat && Lat >= 0d) {
            band = 78;
        } else if (0d > Lat && Lat >= -8d) {
            band = 77;
        } else if (-8d > Lat && Lat >= -16d) {
            band = 76;
        } else if (-16d > Lat && Lat >= -24d) {
            band = 75;
        } else if (-24d > Lat && Lat >= -32d) {
            band = 74;
        } else if (-32d > Lat && Lat >= -40d) {
            band = 72;
        } else if (-40d > Lat && Lat >= -48d) {
            band = 71;
        } else if (-48d > Lat && Lat >= -56d) {
            band = 70;
        } else if (-56d > Lat && Lat >= -64d) {
            band = 69;
        } else if (-64d > Lat && Lat >= -72d) {
            band = 68;
        } else if (-72d > Lat && Lat >= -80d) {
            band = 67;
        } else {
            band = 90;
        }
        return band;
    }

    /// <summary>
    /// Computes transverse Mercator easting and northing about the central meridian of new_zone,
    /// which the caller chooses. The value at offset 64 acts as the radius and the value at 88 as
    /// eccentricity squared.
    /// </summary>
    internal static unsafe XYCoordinate* UTM_LatLonToXYInZone(UTM_Projection* projection, XYCoordinate* result, std.ee* src_coord, int new_zone)
    {
        double c, d, e, f, h, i, l, m, p, q, r, s, t, v, x, y, ar, @as;
        sbyte bb;
        double by = *(double*)((IntPtr)src_coord + 8);
        y = *(double*)((IntPtr)projection + 64);
        d = *(double*)((IntPtr)projection + 88);
        e = *(double*)src_coord * 0.017453292519444445;
        bb = GetUtmLatitudeBand(*(double*)src_coord);
        m = d / (1d - d);
        x = Math.Sin(e);
        // v is the radius of curvature, y/√(1 − d·sin²), and m = d/(1 − d) feeds the higher-order
        // terms.
        v = y / Math.Sqrt(1d - x * d * x);
        t = Math.Tan(e);
        h = t * t;
        l = Math.Cos(e);
        f = l * m * l;
        @as = by + 180d;
        // The central meridian is new_zone·6 − 183 degrees, so zone 33 gives 15. For longitude 16
        // at latitude 0 in zone 33, c is 1 degree in radians, about 0.01745.
        c = ((@as - (int)(@as / 360d) * 360 - 180d) * 0.017453292519444445 - 
             (new_zone * 6 - 183) * 0.017453292519444445) * l;
        s = h * h;
        // Easting is a series up to the fifth power of c, scaled by v and 0.9996, plus 500000. A
        // point on the central meridian (c = 0) gets exactly 500000.
        ar = ((5d - h * 18d + s + f * 72d - m * 58d) * c * c * c * c * c / 120d + 
             ((1d - h + f) * c * c * c / 6d + c)) * (v * 0.9996) + 500000d;
        r = d * 3d;
        q = r * d;
        p = d * 45d * d * d * 0.0009765625;
        // Meridian arc series in sin 2e, 4e and 6e, with coefficients built from powers of d. It
        // is scaled by y, and even powers of c times t·v are added. On the equator at the central
        // meridian the northing is 0.
        i = (((1d - d * 0.25 - q * 0.015625 - d * 5d * d * d * 0.00390625) * e - 
              Math.Sin(e * 2d) * (q * 0.03125 + r * 0.125 + p) + 
              Math.Sin(e * 4d) * (d * 15d * d * 0.00390625 + p) - 
              Math.Sin(e * 6d) * (d * 35d * d * d / 3072d)) * y + 
             ((61d - h * 58d + s + f * 600d - m * 330d) * c * c * c * c * c * c / 720d + 
              ((5d - h + f * 9d + f * 4d * f) * c * c * c * c / 24d + c * c * 0.5)) * (t * v)) * 0.9996;
        // Southern latitudes get 1e+07 added, so northings stay positive. UTM_XYToLatLon removes
        // it when the band code is below 78.
        if (*(double*)src_coord < 0d) {
            i = i + 1e+07;
        }
        *(double*)result = ar;
        *(double*)((IntPtr)result + 8) = i;
        *(int*)((IntPtr)result + 16) = new_zone;
        *(sbyte*)((IntPtr)result + 20) = bb;
        return result;
    }

    /// <summary>
    /// Derives a zone from the longitude, including special cases, then delegates all projection
    /// work to UTM_LatLonToXYInZone.
    /// </summary>
    internal static unsafe XYCoordinate* UTM_LatLonToXY(UTM_Projection* projection, XYCoordinate* result, std.ee* src_coord)
    {
        double e;
        int d;
        double lat = *(double*)src_coord;
        double by = *(double*)((IntPtr)src_coord + 8);
        double f = by + 180d;
        // Shifts the longitude into the −180 range by truncated division: 190 gives 370 − 360 −
        // 180 = −170, and 180 gives −180.
        e = f - (int)(f / 360d) * 360 - 180d;
        // The quotient is never positive, so truncation toward zero makes this 1 + floor((e +
        // 180)/6). For e = 14.4, −32.4 truncates to −32, giving zone 33.
        d = 1 - (int)((e + 180d) / -6d);
        // Overrides apply only in the listed latitude and longitude boxes. Inside the 72..84 band,
        // longitudes outside 0..42 keep the computed zone.
        if (lat >= 56d && lat < 64d && e >= 3d && e < 12d) {
            d = 32;
        }
        if (lat >= 72d && lat < 84d) {
            if (e >= 0d && e < 9d) {
                d = 31;
            } else if (e >= 9d && e < 21d) {
                d = 33;
            } else if (e >= 21d && e < 33d) {
                d = 35;
            } else if (e >= 33d && e < 42d) {
                d = 37;
            }
        }
        UTM_LatLonToXYInZone(projection, result, src_coord, d);
        return result;
    }

    /// <summary>
    /// Inverts UTM_LatLonToXYInZone using the zone and band stored in src_coord. The zone selects
    /// the central meridian, and the band decides whether the southern offset is removed.
    /// </summary>
    internal static unsafe std.ee* UTM_XYToLatLon(UTM_Projection* projection, std.ee* result, XYCoordinate* src_coord)
    {
        double c, d, e, f, h, i, l, m, n, p;
        double x = *(double*)((IntPtr)projection + 64);
        e = *(double*)((IntPtr)projection + 88);
        double q = 1d - e;
        double r = Math.Sqrt(q);
        // d = (1 − √(1 − e))/(1 + √(1 − e)) drives the footpoint-latitude series.
        d = (1d - r) / (r + 1d);
        double by = *(double*)src_coord - 500000d;
        double ch = *(double*)((IntPtr)src_coord + 8);
        int new_zone = *(int*)((IntPtr)src_coord + 16);
        sbyte bb = *(sbyte*)((IntPtr)src_coord + 20);
        if (bb - 78 < 0) {
            ch = ch - 1e+07;
        }
        m = e / q;
        // l is the northing divided by 0.9996 and by the radius times the arc series. i is the
        // footpoint latitude from a series in sin 2l, 4l and 6l.
        l = ch / 0.9996 / 
            ((1d - e * 0.25 - e * 3d * e * 0.015625 - e * 5d * e * e * 0.00390625) * x);
        i = Math.Sin(l * 4d) * (d * 21d * d * 0.0625 - d * 55d * d * d * d * 0.03125) + 
            (Math.Sin(l * 2d) * (d * 3d * 0.5 - d * 27d * d * d * 0.03125) + l) + 
            Math.Sin(l * 6d) * (d * 151d * d * d / 96d);
        double y = Math.Sin(i);
        double v = 1d - y * e * y;
        double t = x / Math.Sqrt(v);
        p = Math.Tan(i);
        h = p * p;
        n = Math.Cos(i);
        f = n * m * n;
        c = by / (t * 0.9996);
        // q·x/v^1.5 is the meridian radius at the footpoint, and c is the easting offset over
        // t·0.9996. The longitude series is divided by cos i, and the central meridian is added
        // back, giving 15 for zone 33.
        double s = f * 3d * f;
        *(double*)result = (i - p * t / (q * x / Math.Pow(v, 1.5)) * 
                       (c * c * 0.5 - (h * 3d + 5d + f * 10d - f * 4d * f - m * 9d) * c * c * c * c / 24d + 
                        (h * 90d + 61d + f * 298d + h * 45d * h - m * 252d - s) * c * c * c * c * c * c / 720d)) * 
                       57.29577951471995;
        *(double*)((IntPtr)result + 8) = ((5d - f * 2d + h * 28d - s + m * 8d + h * 24d * h) * c * c * c * c * c / 120d + 
                                     (c - (h * 2d + 1d + f) * c * c * c / 6d)) / n * 
                                     57.29577951471995 + 
                                     (new_zone * 6 - 183);
        return result;
    }

    /// <summary>
    /// Reads the same projection fields Lambert_LatLonToXY uses. Offsets 272 and 264 shift x and y,
    /// 320 is the radius at the origin, 304 the cone exponent, 312 the scale and 256 the central
    /// longitude in radians.
    /// </summary>
    internal static unsafe std.ee* Lambert_XYToLatLon(LambertConformalConic_Projection* projection, std.ee* result, XYCoordinate* src_coord)
    {
        double c = 0d, d, e, f, h;
        double i = *(double*)src_coord - *(double*)((IntPtr)projection + 272);
        // i and h locate the point relative to the cone apex, mirroring the forward y = value at
        // 320 − ρ·cos θ + value at 264.
        h = *(double*)((IntPtr)projection + 320) - (*(double*)((IntPtr)src_coord + 8) - *(double*)((IntPtr)projection + 264));
        f = Math.Sqrt(h * h + i * i);
        // With a negative exponent, the radius and both components are negated before atan2 and
        // the power are taken.
        if (*(double*)((IntPtr)projection + 304) < 0d) {
            f = f * -1d;
            i = i * -1d;
            h = h * -1d;
        }
        if (f != 0d) {
            double l = Math.Atan2(i, h);
            double m = Math.Pow(f / *(double*)((IntPtr)projection + 312), 1d / *(double*)((IntPtr)projection + 304));
            d = 1.57079632675 - Math.Atan(m) * 2d;
            // Repeats until successive latitudes differ by at most 4.85e-10 radians. The loop is
            // skipped when the first guess is that close to zero. The values at offsets 296 and
            // 328 are read on every pass.
            if (Math.Abs(d - 0d) > 4.85e-10) {
                LambertConformalConic_Projection* p = (LambertConformalConic_Projection*)((IntPtr)projection + 296);
                LambertConformalConic_Projection* q = (LambertConformalConic_Projection*)((IntPtr)projection + 328);
                double n;
                do {
                    n = d;
                    d = 1.57079632675 - Math.Atan(Math.Pow((1d - Math.Sin(d) * *(double*)q) / (Math.Sin(d) * *(double*)q + 1d), *(double*)p) * m) * 2d;
                } while (Math.Abs(d - n) > 4.85e-10);
            }
            e = d;
            c = l / *(double*)((IntPtr)projection + 304) + *(double*)((IntPtr)projection + 256);
            // Latitudes within 2e-07 of zero snap to 0, and anything beyond ±π/2 is clamped.
            if (Math.Abs(d) < 2e-07) {
                e = 0d;
            } else if (d > 1.57079632675) {
                e = 1.57079632675;
            } else if (d < -1.57079632675) {
                e = -1.57079632675;
            }
            // Longitudes past ±π by less than 3.5e-06 snap to ±π. Later steps zero tiny values and
            // clamp larger overshoots, so 3.2 becomes π.
            if (c > 3.1415926535 && c - 3.1415926535 < 3.5e-06) {
                c = 3.1415926535;
            } else if (c < -3.1415926535 && Math.Abs(c + 3.1415926535) < 3.5e-06) {
                c = -3.1415926535;
            }
            if (Math.Abs(c) < 2e-07) {
                c = 0d;
            } else if (c > 3.1415926535) {
                c = 3.1415926535;
            } else if (c < -3.1415926535) {
                c = -3.1415926535;
            }
        } else if (*(double*)((IntPtr)projection + 304) > 0d) {
            e = 1.57079632675;
        } else {
            e = -1.57079632675;
            c = *(double*)((IntPtr)projection + 256);
        }
        *(double*)result = e * 57.29577951471995;
        *(double*)((IntPtr)result + 8) = c * 57.29577951471995;
        return result;
    }

    internal static unsafe XYCoordinate* Lambert_LatLonToXY(LambertConformalConic_Projection* projection, XYCoordinate* result, std.ee* src_coord)
    {
        double c, d;
        double g = *(double*)src_coord * 0.017453292519444445;
        double i = *(double*)((IntPtr)src_coord + 8) * 0.017453292519444445;
        // Away from the poles by more than 1e-10: ρ = scale·(tan(π/4 − φ/2)/((1 − h)/(1 +
        // h))^(value at 296))^(exponent).
        if (Math.Abs(Math.Abs(g) - 1.57079632675) > 1e-10) {
            double h = Math.Sin(g) * *(double*)((IntPtr)projection + 328);
            LambertConformalConic_Projection* r = (LambertConformalConic_Projection*)((IntPtr)projection + 304);
            c = Math.Pow(Math.Tan(0.785398163375 - g * 0.5) / 
                Math.Pow((1d - h) / (h + 1d), *(double*)((IntPtr)projection + 296)), *(double*)r) * 
                *(double*)((IntPtr)projection + 312);
        } else {
            LambertConformalConic_Projection* r = (LambertConformalConic_Projection*)((IntPtr)projection + 304);
            // At a pole the cone does not reach (exponent sign times latitude <= 0), both
            // coordinates come back as no_coordinate with zone 0. At the other pole the radius is 0 and the
            // point maps to the apex.
            if (*(double*)r * g <= 0d) {
                *(double*)result = no_coordinate;
                *(double*)((IntPtr)result + 8) = no_coordinate;
                *(int*)((IntPtr)result + 16) = 0;
                *(sbyte*)((IntPtr)result + 20) = 48;
                return result;
            }
            c = 0d;
        }
        // θ = (λ − central longitude)·exponent. On the central meridian θ = 0, so x equals the
        // value at offset 272 and y = value at 320 − ρ + value at 264.
        d = (i - *(double*)((IntPtr)projection + 256)) * *(double*)((IntPtr)projection + 304);
        *(double*)result = Math.Sin(d) * c + *(double*)((IntPtr)projection + 272);
        *(double*)((IntPtr)result + 8) = *(double*)((IntPtr)projection + 320) - Math.Cos(d) * c + *(double*)((IntPtr)projection + 264);
        *(int*)((IntPtr)result + 16) = 0;
        *(sbyte*)((IntPtr)result + 20) = 48;
        return result;
    }

    /// <summary>
    /// This projection converts nothing in either direction. The reverse direction writes only the
    /// two doubles.
    /// </summary>
    internal static unsafe std.ee* LatLon_XYToLatLon(LatLon_Projection* projection, std.ee* result, XYCoordinate* src_coord)
    {
        *(double*)result = no_coordinate;
        *(double*)((IntPtr)result + 8) = no_coordinate;
        return result;
    }

    internal static unsafe XYCoordinate* LatLon_LatLonToXY(LatLon_Projection* projection, XYCoordinate* result, std.ee* src_coord)
    {
        *(double*)result = no_coordinate;
        *(double*)((IntPtr)result + 8) = no_coordinate;
        *(int*)((IntPtr)result + 16) = 0;
        *(sbyte*)((IntPtr)result + 20) = 48;
        return result;
    }

    /// <summary>
    /// Treats the uints at offsets 112 and 116 as start and end of 32-byte entries, and returns
    /// false when start is zero. Start 0x1000 and end 0x1040 give 64 bytes, which is 2 entries, so
    /// the result is true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Mercator_HasAtLeastTwoEntries(Mercator_Projection* projection)
    {
        uint lowBits = *(uint*)((IntPtr)projection + 108 + 4);
        return lowBits != 0 && ((*(uint*)((IntPtr)projection + 108 + 8) - lowBits) >> 5) >= 2;
    }

    internal static unsafe std.ee* Mercator_XYToLatLon(Mercator_Projection* projection, std.ee* result, XYCoordinate* src_coord)
    {
        double c, d;
        // d is the map distance per radian of longitude, the product of the values at offsets 264
        // and 64.
        d = *(double*)((IntPtr)projection + 264) * *(double*)((IntPtr)projection + 64);
        // c is the conformal latitude: an input y equal to the value at 248 gives exp(0) = 1 and c
        // = 0. The sine series with coefficients at 288..312 turns it into latitude.
        c = 1.57079632675 - Math.Atan(1d / Math.Exp((*(double*)((IntPtr)src_coord + 8) - *(double*)((IntPtr)projection + 248)) / d)) * 2d;
        *(double*)result = (Math.Sin(c * 2d) * *(double*)((IntPtr)projection + 288) + c + 
                      Math.Sin(c * 4d) * *(double*)((IntPtr)projection + 296) + 
                      Math.Sin(c * 6d) * *(double*)((IntPtr)projection + 304) + 
                      Math.Sin(c * 8d) * *(double*)((IntPtr)projection + 312)) * 
                      57.29577951471995;
        *(double*)((IntPtr)result + 8) = ((*(double*)src_coord - *(double*)((IntPtr)projection + 256)) / d + 
                                     *(double*)((IntPtr)projection + 240)) * 
                                     57.29577951471995;
        return result;
    }

    internal static unsafe std.ee* Mercator_XYToLatLonSpherical(Mercator_Projection* projection, std.ee* result, XYCoordinate* src_coord)
    {
        // Same as Mercator_XYToLatLon but without the series, so the conformal latitude is
        // returned directly. Longitude is not wrapped.
        double c = *(double*)((IntPtr)projection + 264) * *(double*)((IntPtr)projection + 64);
        *(double*)result = (1.57079632675 - Math.Atan(1d / Math.Exp((*(double*)((IntPtr)src_coord + 8) - *(double*)((IntPtr)projection + 248)) / c)) * 2d) * 
                      57.29577951471995;
        *(double*)((IntPtr)result + 8) = ((*(double*)src_coord - *(double*)((IntPtr)projection + 256)) / c + 
                                     *(double*)((IntPtr)projection + 240)) * 
                                     57.29577951471995;
        return result;
    }

    internal static unsafe XYCoordinate* Mercator_LatLonToXY(Mercator_Projection* projection, XYCoordinate* result, std.ee* src_coord)
    {
        double c, d, e;
        double f = *(double*)src_coord * 0.017453292519444445;
        c = *(double*)((IntPtr)src_coord + 8) * 0.017453292519444445;
        // A single subtraction brings longitudes above π back: 270 degrees becomes −90.
        if (c > 3.1415926535) {
            c = c - 6.283185307;
        }
        // e is sin φ times the eccentricity at offset 280. At φ = 0 both factors equal 1, so y is
        // exactly the value at offset 248.
        e = Math.Sin(f) * *(double*)((IntPtr)projection + 280);
        d = *(double*)((IntPtr)projection + 264) * *(double*)((IntPtr)projection + 64);
        *(double*)result = (c - *(double*)((IntPtr)projection + 240)) * d + 
                      *(double*)((IntPtr)projection + 256);
        *(double*)((IntPtr)result + 8) = Math.Log(Math.Pow((1d - e) / (e + 1d), *(double*)((IntPtr)projection + 280) * 0.5) * 
                                    Math.Tan(f * 0.5 + 0.785398163375)) * 
                                    d + 
                                    *(double*)((IntPtr)projection + 248);
        *(int*)((IntPtr)result + 16) = 0;
        *(sbyte*)((IntPtr)result + 20) = 48;
        return result;
    }

    /// <summary>
    /// Same x as Mercator_LatLonToXY; y drops the eccentricity factor, matching
    /// Mercator_XYToLatLonSpherical.
    /// </summary>
    internal static unsafe XYCoordinate* Mercator_LatLonToXYSpherical(Mercator_Projection* projection, XYCoordinate* result, std.ee* src_coord)
    {
        double c, d;
        double e = *(double*)src_coord * 0.017453292519444445;
        c = *(double*)((IntPtr)src_coord + 8) * 0.017453292519444445;
        if (c > 3.1415926535) {
            c = c - 6.283185307;
        }
        d = *(double*)((IntPtr)projection + 264) * *(double*)((IntPtr)projection + 64);
        *(double*)result = (c - *(double*)((IntPtr)projection + 240)) * d + 
                      *(double*)((IntPtr)projection + 256);
        *(double*)((IntPtr)result + 8) = Math.Log(Math.Tan(e * 0.5 + 0.785398163375)) * d + 
                                    *(double*)((IntPtr)projection + 248);
        *(int*)((IntPtr)result + 16) = 0;
        *(sbyte*)((IntPtr)result + 20) = 48;
        return result;
    }
}
