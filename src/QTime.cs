using System;

namespace PreciseLog
{
    class QTime
    {
        int hour, minute, second;

        /// <summary>
        /// Expects "hhmmss", optionally followed by milliseconds, which are dropped. Unparsable
        /// parts leave their field at 0.
        /// </summary>
        public QTime(string time)
        {
            if (!String.IsNullOrEmpty(time))
            {
                Int32.TryParse(time.Substring(0, 2), out hour);
                Int32.TryParse(time.Substring(2, 2), out minute);
                Int32.TryParse(time.Substring(4, 2), out second);
            }

        }

        /// <summary>
        /// Reads the minutes from "hh:mm:ss"; unparsable minutes give 0.
        /// </summary>
        public static int GetMinutesFrom(string time)
        {
            int minutes;
            Int32.TryParse(time.Substring(3, 2), out minutes);
            return minutes;
        }

        /// <summary>
        /// Reads the seconds from "hh:mm:ss"; unparsable seconds give 0.
        /// </summary>
        public static int GetSecondsFrom(string time)
        {
            int seconds;
            Int32.TryParse(time.Substring(6, 2), out seconds);
            return seconds;
        }

        public override string ToString()
        {
            // Zero-pads to hh:mm:ss.
            return String.Format("{0,-1:00}:{1,-1:00}:{2,-1:00}", hour, minute, second);
        }
    }
}
