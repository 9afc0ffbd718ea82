/*
 * Reads single fields from a log line by marker letter: each getter finds the first occurrence of
 * its letter and returns a fixed number of characters after it, or an empty string when the letter
 * is absent. GetDateTime joins GetDate and GetTime into a DateTime. Because widths are fixed and
 * only the first occurrence counts, a marker letter appearing earlier in the line shifts the
 * result, and Substring throws when fewer characters follow the marker than the width.
 */
using System;

namespace PreciseLog.Utils
{
    /// <summary>
    /// Provides functions to parse a given unzipped *.9gl line.
    /// </summary>
    public static class LogParser
    {
        #region A - N
        public static string GetDate(string log)
        {
            var start = log.IndexOf("D");
            if (start == -1) { return ""; }
            // Six characters after 'D': for "XD123456H" the result is "123456".
            return log.Substring(start+1, 6);
        }
        public static string GetTime(string log)
        {
            var start = log.IndexOf("H");
            if (start == -1) { return ""; }
            // Nine characters after 'H', which GetDateTime splits into hour, minute, second and a
            // three-digit millisecond part.
            return log.Substring(start + 1, 9);
        } 
        public static string GetEast(string log)
        {
            var start = log.IndexOf("E");
            if (start == -1) { return ""; }
            return log.Substring(start+1, 8);
        }
        public static string GetNorth(string log)
        {
            var start = log.IndexOf("N");
            if (start == -1) { return ""; }
            // North reads 10 characters while East reads 8, so the two coordinates have different
            // fixed widths.
            return log.Substring(start+1, 10);
        }
        #endregion

        #region G - V 
        public static string GetGyro(string log)
        {
            var start = log.IndexOf("G");
            if (start == -1) { return ""; }
            // Gyro, pitch, roll and heave all read five characters after their letter.
            return log.Substring(start+1, 5);
        }
        public static string GetPitch(string log)
        {
            var start = log.IndexOf("P");
            if (start == -1) { return ""; }
            return log.Substring(start + 1, 5);
        }
        public static string GetRoll(string log)
        {
            var start = log.IndexOf("R");
            if (start == -1) { return ""; }
            return log.Substring(start+1, 5);
        }
        public static string GetHeave(string log)
        {
            var start = log.IndexOf("V");
            if (start == -1) { return ""; }
            return log.Substring(start+1, 5);
        }
        #endregion

        #region S - C 
        public static string GetSog(string log)
        {
            var start1 = log.IndexOf("S");
            var start2 = log.IndexOf("C");
            if (start1 == -1 || start2 == -1) { return ""; }
            // Both 'S' and 'C' must be present, but the value is always the five characters after
            // 'S', wherever 'C' is.
            return log.Substring(start1 + 1, 5);
        }

        public static string GetCog(string log)
        {
            var start = log.IndexOf("C");
            if (start == -1) { return ""; }
            return log.Substring(start + 1, 5);
        }
        #endregion

        #region X - M (Transponder)
        public static string GetTransponderEast(string log)
        {
            var start = log.IndexOf("X");
            if (start == -1) { return ""; }
            // The transponder getters use the uppercase X, Y, Z, L and M markers, with widths 8,
            // 10, 6, 6 and 6.
            return log.Substring(start+1, 8);
        }
        public static string GetTransponderNorth(string log)
        {
            var start = log.IndexOf("Y");
            if (start == -1) { return ""; }
            return log.Substring(start+1, 10);
        } 
        public static string GetTransponderDepth(string log)
        {
            var start = log.IndexOf("Z");
            if (start == -1) { return ""; }
            return log.Substring(start+1, 6);
        }
        public static string GetTransponderTransversalDistance(string log)
        {
            var start = log.IndexOf("L");
            if (start == -1) { return ""; }
            return log.Substring(start+1, 6);
        }
        public static string GetTransponderLongitudinalDistance(string log)
        {
            var start = log.IndexOf("M");
            if (start == -1) { return ""; }
            return log.Substring(start+1, 6);
        }
        #endregion

        #region W - B (Wind)
        public static string GetWindSpeed(string log)
        {
            var start = log.IndexOf("W");
            if (start == -1) { return ""; }
            // Wind speed reads six characters and wind direction five.
            return log.Substring(start+1, 6);
        }
        public static string GetWindDirection(string log)
        {
            var start = log.IndexOf("B");
            if (start == -1) { return ""; }
            return log.Substring(start+1, 5);
        }
        #endregion

        /// <summary>
        /// Extracts date and time from a given line.
        /// </summary>
        /// <param log="name">The string to be parsed.</param>
        /// <returns>A DateTime representing the line's date and time.</returns>
        public static DateTime GetDateTime(string log)
        {
            var dateStr = GetDate(log);
            var timeStr = GetTime(log);

            int day;
            int month;
            int year;
            if (string.IsNullOrEmpty(dateStr))
            {
                // Without a date the result falls on day 1, month 1, year 0 + 2000.
                day = month = 1;
                year = 0;
            }
            else
            {
                // The date string is read as day, month and two-digit year, in that order.
                Int32.TryParse(dateStr.Substring(0, 2), out day);
                Int32.TryParse(dateStr.Substring(2, 2), out month);
                Int32.TryParse(dateStr.Substring(4, 2), out year);
            }

            int hour;
            int minute;
            int second;
            int ms;
            if(string.IsNullOrEmpty(timeStr))
            {
                hour = minute = second = ms = 0;
            }
            else
            {
                Int32.TryParse(timeStr.Substring(0, 2), out hour);
                Int32.TryParse(timeStr.Substring(2, 2), out minute);
                Int32.TryParse(timeStr.Substring(4, 2), out second);
                // "123456789" gives hour 12, minute 34, second 56 and 789 ms. Unparsable parts
                // become 0, and a 0 day or month makes the DateTime constructor throw.
                Int32.TryParse(timeStr.Substring(6, 3), out ms);
            }

            return new DateTime(year + 2000, month, day, hour, minute, second, ms);
        }
    }
}
