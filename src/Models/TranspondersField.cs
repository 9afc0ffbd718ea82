/*
 * Holds one record's date and time, plus acoustic and inertial transponder readings keyed by name,
 * and flattens those readings into one string array. The constructor sets date and time to empty
 * and creates empty dictionaries; ToArray puts every acoustic entry before any inertial one.
 */
using System.Collections.Generic;
using System.Linq;


namespace PreciseLog.Models
{

    public class TranspondersField
    {

        public string date;
        public string time;
        public Dictionary<string, Transponder> acoustics;
        public Dictionary<string, Inertial> inertials;
        public static string NAK = "NAK";
        public static string EMPTY = "";

        public TranspondersField()
        {
            ResetValues();
        }

        private void ResetValues()
        {
            date = EMPTY;
            time = EMPTY;
            acoustics = new Dictionary<string, Transponder>();
            inertials = new Dictionary<string, Inertial>();
        }
        /// <summary>
        /// Each entry yields six strings, so two acoustic entries and one inertial entry give 18:
        /// name, North, East, Depth and both distances for each acoustic, then name, North, East,
        /// Depth, Height and Gyro. Date and time are left out.
        /// </summary>
        public string[] ToArray()
        {
            List<string> tmp1 = new List<string>();

            foreach (var item in acoustics)
            {
                tmp1.Add(item.Key);
                tmp1.Add(item.Value.North);
                tmp1.Add(item.Value.East);
                tmp1.Add(item.Value.Depth);
                tmp1.Add(item.Value.TransversalDistance);
                tmp1.Add(item.Value.LongitudinalDistance);
            }

            List<string> tmp2 = new List<string>();

            foreach (var item in inertials)
            {
                tmp2.Add(item.Key);
                tmp2.Add(item.Value.North);
                tmp2.Add(item.Value.East);
                tmp2.Add(item.Value.Depth);
                tmp2.Add(item.Value.Height);
                tmp2.Add(item.Value.Gyro);
            }

            return (new string[] { }).Concat(tmp1.ToArray()).Concat(tmp2.ToArray()).ToArray();
        }

    }

}
