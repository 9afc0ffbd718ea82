/*
 * Holds a day, month and year read from a ddMMyy string and prints them as dd/MM/yyyy; the
 * parameterless constructor gives 01/01/1900.
 */
using System;

namespace PreciseLog
{
    class QDate
    {
        int day, month, year;

        public QDate()
        {
            day = 1;
            month = 1;
            year = 1900;

        }

        public QDate(string date)
        {
            // A null or empty string leaves every part 0. A string shorter than four characters
            // throws, and unparsable parts become 0 before 2000 is added to the year.
            if (!String.IsNullOrEmpty(date))
            {
                Int32.TryParse(date.Substring(0, 2), out day);
                Int32.TryParse(date.Substring(2, 2), out month);
                Int32.TryParse(date.Substring(4), out year);
                year += 2000;
            }

        }

        public override string ToString()
        {
            return String.Format("{0,-1:00}/{1,-1:00}/{2,-1:0000}", day, month, year);
        }
    }
}
