using System;
using System.Text;
using System.Windows.Forms;
using static PreciseLog.Defines;

namespace PreciseLog
{
    public class Helper
    {
        /// <summary>
        /// Builds yyyyMMddHH with zero padding. Example: month 3, day 7, hour 9 gives "...030709".
        /// Hour 24 or more is written as "00" and the day is not advanced.
        /// </summary>
        public static string FormatToBlackBoxFilename(int year, int month, int day, int hour)
        {
            var strBuilder = new StringBuilder();
            strBuilder.Clear();

            strBuilder.Append(year);

            // Adds a leading 0 to month
            if (month < 10)
            {
                strBuilder.Append("0" + month);
            }
            else
            {
                strBuilder.Append(month);
            }

            // Adds a leading 0 to day
            if (day < 10)
            {
                strBuilder.Append("0" + day);
            }
            else
            {
                strBuilder.Append(day);
            }

            // Adds a leading 0 to hour
            if (hour < 10 && hour >= 0)
            {
                strBuilder.Append("0" + hour);
            }
            else if (hour >= 24)
            {
                strBuilder.Append("00");
            }
            else
            {
                strBuilder.Append(hour);
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Input is "&lt;number&gt; &lt;unit&gt;", e.g. "10 min" gives 10 and "min". float.Parse
        /// uses the current culture. Input without a space throws.
        /// </summary>
        public static void GetTimeFromString(out float time, out string unit, string input)
        {
            var index = input.LastIndexOf(' ');
            unit = input.Substring(index + 1);
            time = float.Parse(input.Remove(index));
        }

        /// <summary>
        /// dataTypes is a bit mask. Gyro lines are wanted if any of bits 1, 2, 4, 32 or 64 is set.
        /// Geodistance uses 8, transponder 16, magnetic gyro heading 128, wind 256. Unknown line
        /// types always count as not selected.
        /// </summary>
        public static bool TypeNotSelected(int dataTypes, int lineType)
        {
            if (lineType == (int)LineType.GYROLOG)
            {
                if ((dataTypes & 1) == 1)
                {
                    return false;
                }

                if ((dataTypes & 2) == 2)
                {
                    return false;
                }

                if ((dataTypes & 4) == 4)
                {
                    return false;
                }

                if ((dataTypes & 32) == 32)
                {
                    return false;
                }

                if ((dataTypes & 64) == 64)
                {
                    return false;
                }
            }
            else if (lineType == (int)LineType.GEODISTANCE)
            {
                if ((dataTypes & 8) == 8)
                {
                    return false;
                }
            }
            else if (lineType == (int)LineType.TRANSPONDER)
            {
                if ((dataTypes & 16) == 16)
                {
                    return false;
                }
            }
            else if (lineType == (int)LineType.MAG_GYROHEAD)
            {
                if ((dataTypes & 128) == 128)
                {
                    return false;
                }
            }
            else if (lineType == (int)LineType.WIND_STATION)
            {
                if ((dataTypes & 256) == 256)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
