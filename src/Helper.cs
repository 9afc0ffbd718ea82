/*
 * Static helpers with no shared state. One builds a digit string from year, month, day and hour,
 * one splits a number from its trailing unit, and one decides from a DataType bit mask whether a
 * log line type is excluded.
 */
using System;
using System.Text;
using System.Windows.Forms;
using static PreciseLog.Defines;

namespace PreciseLog
{
    public class Helper
    {
        /// <summary>
        /// Appends the year unpadded, then month, day and hour padded to two digits: year 7, month
        /// 3, day 4, hour 5 gives "7030405". Any month or day below 10, negative ones too, gets a
        /// "0" prefix, so month -1 gives "0-1".
        /// </summary>
        public static string FormatToBlackBoxFilename(int year, int month, int day, int hour)
        {
            var strBuilder = new StringBuilder();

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
        /// Splits at the last space: "1.5 min" gives time 1.5 and unit "min". With no space the
        /// index is -1, so unit is the whole input and Remove(-1) throws
        /// ArgumentOutOfRangeException. float.Parse follows the current culture's decimal
        /// separator.
        /// </summary>
        public static void GetTimeFromString(out float time, out string unit, string input)
        {
            var index = input.LastIndexOf(' ');
            unit = input.Substring(index + 1);
            time = float.Parse(input.Remove(index));
        }

        /// <summary>
        /// dataTypes is a bit mask of DataType flags. GPS lines are wanted if any of GPS, GYRO, MRU,
        /// SOG or COG is set. Original transponder lines use HIPAP, wind lines WIND, acoustic lines
        /// ACO and inertial lines INE. Unknown line types always count as not selected.
        /// </summary>
        public static bool TypeNotSelected(int dataTypes, int lineType)
        {
            if (lineType == (int)LineType.GPS)
            {
                // Each test needs every bit of the flag to be set in dataTypes, and any one of the
                // five flags is enough to select a GPS line.
                if ((dataTypes & (int)DataType.GPS) == (int)DataType.GPS)
                {
                    return false;
                }

                if ((dataTypes & (int)DataType.GYRO) == (int)DataType.GYRO)
                {
                    return false;
                }

                if ((dataTypes & (int)DataType.MRU) == (int)DataType.MRU)
                {
                    return false;
                }

                if ((dataTypes & (int)DataType.SOG) == (int)DataType.SOG)
                {
                    return false;
                }

                if ((dataTypes & (int)DataType.COG) == (int)DataType.COG)
                {
                    return false;
                }
            }
            else if (lineType == (int)LineType.ORIGINAL_TRANSPONDER)
            {
                if ((dataTypes & (int)DataType.HIPAP) == (int)DataType.HIPAP)
                {
                    return false;
                }
            }
            else if (lineType == (int)LineType.WIND)
            {
                if ((dataTypes & (int)DataType.WIND) == (int)DataType.WIND)
                {
                    return false;
                }
            }
            else if (lineType == (int)LineType.ACOUSTIC_TRANSPONDER)
            {
                if ((dataTypes & (int)DataType.ACO) == (int)DataType.ACO)
                {
                    return false;
                }
            }
            else if (lineType == (int)LineType.INERTIAL_TRANSPONDER)
            {
                if ((dataTypes & (int)DataType.INE) == (int)DataType.INE)
                {
                    return false;
                }
            }

            // Reached when the type matched but none of its flags are set, or when the type is
            // none of the five.
            return true;
        }
    }
}
