using System;

namespace DorneTo.LOGBOOK.MAP
{
    /// <summary>
    /// Maidenhead locators (JO91, JO91qf, JO91qf12): coordinates to locator and back, and the
    /// great-circle distance and bearing between two points.
    /// </summary>
    public static class gridSquare
    {
        /// <summary>
        /// The six-character locator of a point, e.g. 52.2297, 21.0122 gives KO02md.
        /// </summary>
        public static string CoordinatesToGrid(double lat, double lon)
        {
            lon = Math.Min(Math.Max(lon + 180.0, 0), 359.999999);
            lat = Math.Min(Math.Max(lat + 90.0, 0), 179.999999);
            char[] g = new char[6];
            g[0] = (char)('A' + (int)(lon / 20));
            g[1] = (char)('A' + (int)(lat / 10));
            g[2] = (char)('0' + (int)(lon % 20 / 2));
            g[3] = (char)('0' + (int)(lat % 10));
            g[4] = (char)('a' + (int)(lon % 2 * 12));
            g[5] = (char)('a' + (int)(lat % 1 * 24));
            return new string(g);
        }

        /// <summary>
        /// 0 for a valid locator of 4, 6 or 8 characters; 1 when it is empty, 2 for another
        /// length, 3 for a character out of place.
        /// </summary>
        public static int testGrid(string grid)
        {
            if (string.IsNullOrWhiteSpace(grid)) return 1;
            string g = grid.Trim().ToUpper();
            if (g.Length != 4 && g.Length != 6 && g.Length != 8) return 2;
            if (g[0] < 'A' || g[0] > 'R' || g[1] < 'A' || g[1] > 'R') return 3;
            if (!char.IsDigit(g[2]) || !char.IsDigit(g[3])) return 3;
            if (g.Length >= 6 && (g[4] < 'A' || g[4] > 'X' || g[5] < 'A' || g[5] > 'X')) return 3;
            if (g.Length == 8 && (!char.IsDigit(g[6]) || !char.IsDigit(g[7]))) return 3;
            return 0;
        }

        /// <summary>
        /// The centre of the locator's square; false when testGrid refuses it.
        /// </summary>
        public static bool GridToCoordinates(string grid, out double lat, out double lon)
        {
            lat = lon = 0;
            if (testGrid(grid) != 0) return false;
            string g = grid.Trim().ToUpper();
            double w = 2, h = 1;
            lon = (g[0] - 'A') * 20 + (g[2] - '0') * 2 - 180;
            lat = (g[1] - 'A') * 10 + (g[3] - '0') - 90;
            if (g.Length >= 6)
            {
                w = 2.0 / 24; h = 1.0 / 24;
                lon += (g[4] - 'A') * w;
                lat += (g[5] - 'A') * h;
            }
            if (g.Length == 8)
            {
                w /= 10; h /= 10;
                lon += (g[6] - '0') * w;
                lat += (g[7] - '0') * h;
            }
            lon += w / 2;
            lat += h / 2;
            return true;
        }

        /// <summary>
        /// Great-circle distance in km (mean earth radius 6371 km).
        /// </summary>
        public static double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            double p1 = rad(lat1), p2 = rad(lat2), dp = rad(lat2 - lat1), dl = rad(lon2 - lon1);
            double a = Math.Sin(dp / 2) * Math.Sin(dp / 2) + Math.Cos(p1) * Math.Cos(p2) * Math.Sin(dl / 2) * Math.Sin(dl / 2);
            return 6371.0 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        /// <summary>
        /// The initial bearing from the first point to the second, 0-360 degrees from north.
        /// </summary>
        public static double Bearing(double lat1, double lon1, double lat2, double lon2)
        {
            double p1 = rad(lat1), p2 = rad(lat2), dl = rad(lon2 - lon1);
            double y = Math.Sin(dl) * Math.Cos(p2);
            double x = Math.Cos(p1) * Math.Sin(p2) - Math.Sin(p1) * Math.Cos(p2) * Math.Cos(dl);
            return (Math.Atan2(y, x) * 180.0 / Math.PI + 360.0) % 360.0;
        }

        private static double rad(double d) => d * Math.PI / 180.0;
    }
}
