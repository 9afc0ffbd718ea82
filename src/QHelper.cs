/*
 * Static helpers for reformatting a telegram string, cutting substrings, converting UTM easting
 * and northing to latitude and longitude in radians by an inverse transverse Mercator series, and
 * writing radians as degree, minute and second text. UTM2LatLon rewrites the static ellipsoid
 * fields and calls shape before pj_mlfn and pj_mlfn_inv. Both of those read ec, so they depend on
 * shape having run.
 */
using System;

public class QHelper
{
    /// <summary>
    /// Example: "D112233H112233456E1N2G9" gives "11/22/33;11:22:33;1;2". '/' goes after the 2nd and
    /// 4th digits following D, and the D is dropped. ':' goes after the 2nd and 4th digits
    /// following H, and the three characters after the seconds are removed. H, E and N become ';',
    /// and everything from the first G on is cut. A missing G makes Remove(-1) throw.
    /// </summary>
    public static string TelegramRescontructor(string telegram, string separator)
    {
        /* Set year separators position */
        var year = telegram.IndexOf('D');
        var telegramTemp = telegram.Insert(year + 3, "/").Insert(year + 6, "/").Remove(year, 1);

        /* Set time separators position */
        var time = telegramTemp.IndexOf('H');
        telegramTemp = telegramTemp.Insert(time + 3, ":").Insert(time + 6, ":").Remove(time + 9, 3);
        telegramTemp = telegramTemp.Replace('H', ';').Replace('E', ';').Replace('N', ';');

        /* Set orozimeth separator end position */
        var orozimeth = telegramTemp.IndexOf('G');

        /* Remove unnecessary caracters from string */
        telegramTemp = telegramTemp.Remove(orozimeth);

        return telegramTemp;
    }

    /// <summary>
    /// end is exclusive: ExtractData("abcdef", 1, 4) gives "bcd".
    /// </summary>
    public static string ExtractData(string telegram, int start, int end)
    {
        return telegram.Substring(start, end - start);
    }

    /// <summary>
    /// Returns -1 when item doesn't occur at or after start.
    /// </summary>
    public static int NextSeprator(string telegram, string item, int start)
    {
        return telegram.IndexOf(item, start);
    }

    #region Utm-latlon coordinates

    /// <summary>
    /// k0 scales the semi-major axis. The FC values weight the series terms in UTM2LatLon, and the
    /// C values are the meridian-distance coefficients that pj_mlfn combines with powers of ec.
    /// </summary>
    static double k0 = 0.9996,
           FC1 = 1.0,
           FC2 = 0.5,
           FC3 = 0.16666666666666666,
           FC4 = 0.08333333333333333,
           FC5 = 0.05,
           FC6 = 0.03333333333333333,
           FC7 = 0.023809523809523808,
           FC8 = 0.017857142857142856,
           C00 = FC1,
           C02 = 0.25,
           C04 = 0.046875,
           C06 = 0.01953125,
           C08 = 0.01068115234375,
           C22 = 0.75,
           C44 = 0.46875,
           C46 = 0.013020833333333334,
           C48 = 0.007120768229166667,
           C66 = 0.3645833333333333,
           C68 = 0.005696614583333333,
           C88 = 0.3076171875;

    static double ap;
    static double a;
    static double f;
    static double ec;
    static double fa;
    static double fact;

    static double xbias = double.Parse("5.e5"),
           ybias = double.Parse("1.e7");

    static double reflon,//E Longitude
                reflat,//N Latitude
                   lt = 0.0,//Latitude in degrees.
                   mc;//Centr meridian in degrees

    /* Set UTM-latlon constants and variables */
    static void shape()
    {
        // ec is the squared eccentricity from the flattening f, and fact is ec/(1-ec). a folds k0
        // into the semi-major axis, so distances are divided by the scaled radius.
        ec = f * (2.0 - f);

        fa = 1.0 - ec;
        fact = ec / fa;

        a = k0 * ap;
    }

    public static bool UTM2LatLon(out double lat, out double lon, double xe, double yn)
    {
        ap = 6378137.0;
        f = 0.0033528106647474805;
        mc = -39.0;
        lt = 0.0;
        reflon = Math.PI * mc / 180;
        reflat = Math.PI * lt / 180;

        shape();

        double B, ab, g, Z, r, STL, zeta, xi, esp;

        var dif = yn - ybias;

        double pn = pj_mlfn(reflat, Math.Sin(reflat), Math.Cos(reflat));

        // Footpoint latitude: the meridian distance at the reference latitude, plus the northing
        // offset divided by a, is inverted back to an angle.
        lat = pj_mlfn_inv(pn + dif / a, ec);

        // At or beyond a pole the method stops. It sets latitude to +π/2, or -π/2 when the
        // northing is below ybias, sets longitude to 0, and returns false.
        if (Math.Abs(lat) >= (Math.PI / 2))
        {
            lat = Math.PI / (yn < ybias ? -2 : 2);
            lon = 0;
            return false;
        }

        STL = Math.Sin(lat);

        g = Math.Cos(lat);

        ab = Math.Abs(g) > double.Parse("1.E-10") ? STL / g : 0.0;

        B = fact * g * g;

        esp = 1.0 - ec * STL * STL;

        Z = (xe - xbias) * Math.Sqrt(esp) / a;

        zeta = esp * ab;

        xi = ab * ab;


        r = Z * Z;

        lat = lat - zeta * r / (1 - ec) * FC2 * (1 - r * FC4 * (5 + xi * (3 - 9 * B) + B * (1 - 4 * B) - r * FC6 * (61 + xi
            * (90 - 252 * B + 45 * xi) + 46 * B - r * FC8 * (1385 + xi * (3633 + xi * (4095 + 1574 * xi))))));

        lon = reflon + Z * (1 - r * FC3 * (1 + 2 * xi + B - r * FC5 * (5 + xi * (28 + 24 * xi + 8
            * B) + 6 * B - r * FC7 * (61 + xi * (662 + xi * (1320 + 720 * xi))))))
            / g;

        return true;
    }

    static double pj_mlfn(double lat, double sp, double cp)
    {
        var E = 1 - ec * (C02 + ec * (C04 + ec * (C06 + ec * C08)));
        var F = ec * (C22 - ec * (C04 + ec * (C06 + ec * C08)));
        var G = ec * ec * (C44 - ec * (C46 + ec * C48));
        var H = ec * ec * ec * (C66 - ec * C68);
        var J = ec * ec * ec * ec * C88;

        cp *= sp; /* proj.4 code simplification */
        sp *= sp;

        return E * lat - cp * (F + sp * (G + sp * (H + sp * J)));
    }

    static double pj_mlfn_inv(double arg, double es) // es in this case is ec
    {
        double k, s, eMinus;
        var kt = 1 / (1 - es);

        k = arg;

        // Newton steps: each one subtracts (meridian distance at k minus arg) × (1 − es·sin²k)^1.5
        // / (1 − es). If no step drops below 1e-11 within ten iterations, the method returns 0.0
        // rather than the last estimate.
        for (int Iters = 10; Iters > 0; Iters--)
        {
            s = Math.Sin(k);
            eMinus = 1 - es * s * s;
            k -= eMinus = (pj_mlfn(k, s, Math.Cos(k)) - arg) * (eMinus * Math.Sqrt(eMinus)) * kt;

            if (Math.Abs(eMinus) < double.Parse("1.E-11"))
            {
                return k;
            }
        }

        return 0.0;
    }
    #endregion

    #region Rad2GMS
    /// <summary>
    /// Degrees, minutes and seconds are cut by truncation, not rounding, and % keeps the sign of
    /// the angle. If the converted value is 10.25 degrees, minutes are 15 and seconds 0, giving
    /// "10.0° 15' 0.000'' " with a trailing space.
    /// </summary>
    public static void RadToGMS(out string posxgms, out string posygms, double posxrad, double posyrad)
    {
        posxrad = posxrad * 180 / Math.PI;
        posyrad = posyrad * 180 / Math.PI;

        // Grados
        var GradosLat = (int)posxrad;

        var MindorLat = posxrad % 1;

        var GradLat = GradosLat;

        GradosLat = (int)(MindorLat * 60);

        var SegdorLat = MindorLat * 60 % 1;

        var MinLat = GradosLat;

        GradosLat = (int)(SegdorLat * 60);

        var thirdparLat = SegdorLat * 60 % 1;

        var SegLat = GradosLat;

        GradosLat = (int)(thirdparLat * 1000);

        var Milesema1 = GradosLat;

        var GradosLon = (int)posyrad;

        var MindorLon = posyrad % 1;

        var GradLon = GradosLon;

        GradosLon = (int)(MindorLon * 60);

        var SegdorLon = MindorLon * 60 % 1;

        var MinLon = GradosLon;

        GradosLon = (int)(SegdorLon * 60);

        var thirdparLon = SegdorLon * 60 % 1;

        var SegLon = GradosLon;

        GradosLon = (int)(thirdparLon * 1000);

        var Milesema2 = GradosLon;

        // {1:F1} on an int prints a trailing ".0", e.g. "12.0°". The sign is written apart, so an
        // angle between 0 and -1 degree keeps it, and the thousandths keep their leading zeros.
        posxgms = string.Format("{0}{1:F1}° {2:F0}' {3:F0}.{4:000}'' ", posxrad < 0 ? "-" : "", Math.Abs(GradLat), Math.Abs(MinLat), Math.Abs(SegLat), Math.Abs(Milesema1));

        posygms = string.Format("{0}{1:F1}° {2:F0}' {3:F0}.{4:000}'' ", posyrad < 0 ? "-" : "", Math.Abs(GradLon), Math.Abs(MinLon), Math.Abs(SegLon), Math.Abs(Milesema2));
    }

    #endregion
}
