/*
 * Holds one log record's values as strings and flattens them into a row of columns. The
 * constructor runs ResetValues, which sets every scalar field to the instance's empty value and
 * gives both dictionaries new instances, so a record can be reused by resetting it between lines.
 * ToArray emits 20 fixed columns, then six per transponder entry and six per inertial entry.
 * Inertial and Transponder each hold one sensor reading; their Formatted methods return copies in
 * which three raw numeric fields are divided by 100 and written with two decimals.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PreciseLog.Models
{
    /// <summary>
    /// Represents a group of *.9gl unzipped line's data.
    /// </summary>
    public class Field
    {
        #region PROPERTIES
        #region A-N
        public string date;                 //DATE (yymmdd)
        public string time;                 //TIME (hhmmsscc)
        public string meridian;             //MERIDIAN (XX)
        public string utmLatitude;          //ZIPPED UTM LATITUDE (xxxxxxx)
        public string utmLongitude;         //ZIPPED UTM LONGITUDE (xxxxxxx)
        public string gyroValue;            //GYRO (xxxxx or NAK)
        public string pitch;                //PITCH (xxxxx or NAK)
        public string roll;                 //ROLL (xxxxx or NAK)
        public string heave;                //HEAVE (xxxxx or NAK)
        public string speedOverGround;      //SOG (xxxxx)
        public string sogMovingAverage;     //SOG MA
        public string sogMAQuality;         //SOG MA QUALITY (0-1)
        public string courseOverGround;     //COG (xxx.xx or NAK)
        #endregion

        #region T-Transponder
        public string transponderNorth;
        public string transponderEast;
        public string transponderDepth;
        public string transponderTransversalDistance;
        public string transponderLongitudinalDistance;
        #endregion

        #region W-Wind
        public string windSpeed;            //WIND SPEED (xxxxxx)
        public string windDirection;        //WIND DIRECTION WRT NORTH (xxxxx)
        #endregion

        /// <summary>
        /// Value that ResetValues writes into every scalar field; it is an instance field, so
        /// changing it on one record changes only what that record's reset writes.
        /// </summary>
        public string empty = "";
        #endregion

        #region NEW
        /// <summary>
        /// Extra transponder readings keyed by a string; ToArray writes each key followed by five
        /// of the entry's values.
        /// </summary>
        public Dictionary<string, Transponder> otherTransponders;
        /// <summary>
        /// Inertial readings keyed by a string; ToArray writes each key followed by North, East,
        /// Depth, Height and Gyro.
        /// </summary>
        public Dictionary<string, Inertial> intertials;

        public static string NAK = "NAK";
        public static string EMPTY = "";

        #region CONSTRUCTORS
        public Field()
        {
            ResetValues();
        }
        #endregion

        #region METHODS
        /// <summary>
        /// Assigns new dictionaries instead of clearing the existing ones, so a caller still
        /// holding an old dictionary keeps its entries while this record starts empty.
        /// </summary>
        public void ResetValues()
        {
            date = empty;
            time = empty;
            meridian = empty;
            utmLatitude = empty;
            utmLongitude = empty;
            gyroValue = empty;
            pitch = empty;
            roll = empty;
            heave = empty;
            transponderNorth = empty;
            transponderEast = empty;
            transponderDepth = empty;
            transponderTransversalDistance = empty;
            transponderLongitudinalDistance = empty;
            windSpeed = empty;
            windDirection = empty;

            this.speedOverGround = empty;
            this.sogMovingAverage = empty;
            this.sogMAQuality = empty;
            this.courseOverGround = empty;

            this.otherTransponders = new Dictionary<string, Transponder>();
            this.intertials = new Dictionary<string, Inertial>();
        }
        /// <summary>
        /// Builds the transponder and inertial tails first and appends them after the fixed block;
        /// with two transponders and one inertial entry the row has 20 + 2×6 + 1×6 = 38 strings.
        /// Entries come in the order each dictionary enumerates them, and the entries' Time and
        /// Code members are not written.
        /// </summary>
        public string[] ToArray()
        {
            List<string> listTransponder = new List<string>();
            foreach (var transp in otherTransponders)
            {
                listTransponder.Add(transp.Key);
                listTransponder.Add(transp.Value.North);
                listTransponder.Add(transp.Value.East);
                listTransponder.Add(transp.Value.Depth);
                listTransponder.Add(transp.Value.TransversalDistance);
                listTransponder.Add(transp.Value.LongitudinalDistance);
            }

            List<string> listSensor = new List<string>();
            foreach (var inert in intertials)
            {
                listSensor.Add(inert.Key);
                listSensor.Add(inert.Value.North);
                listSensor.Add(inert.Value.East);
                listSensor.Add(inert.Value.Depth);
                listSensor.Add(inert.Value.Height);
                listSensor.Add(inert.Value.Gyro);
            }

            // The fixed block always has these 20 columns in this order, empty or not, so column
            // positions stay the same across records; the trailing comma inside the initializer
            // adds no element.
            return new string[] { date, time, meridian,  utmLatitude, utmLongitude, gyroValue, pitch, roll, heave, 
                                        transponderNorth, transponderEast, transponderDepth, transponderTransversalDistance, transponderLongitudinalDistance, windSpeed, windDirection, speedOverGround,
                                        sogMovingAverage,sogMAQuality, courseOverGround,
            }.Concat(listTransponder).Concat(listSensor).ToArray();
        }
        #endregion
        #endregion

    }

    #region NEW
    /// <summary>
    /// One inertial reading; every member starts as an empty string.
    /// </summary>
    public class Inertial
    {
        public string Time;
        public string Code;
        public string North;
        public string East;
        public string Depth;
        public string Height;
        public string Gyro;

        public Inertial()
        {
            Time = string.Empty;
            Code = String.Empty;
            North = String.Empty;
            East = String.Empty;
            Depth = String.Empty;
            Height = String.Empty;
            Gyro = String.Empty;
        }

        /// <summary>
        /// Returns a new instance and leaves this one unchanged. Depth, Height and Gyro are parsed
        /// as float, divided by 100 and written with two decimals, so "1234" becomes "12.34" in a
        /// culture that uses a point; both parsing and formatting use the current culture. An empty
        /// value, as the constructor leaves it, makes float.Parse throw, so these three fields must
        /// hold numbers before the call.
        /// </summary>
        public Inertial Formatted()
        {
            return new Inertial
            {
                Time = this.Time,
                Code = this.Code,
                North = this.North,
                East = this.East,
                Depth = String.Format("{0:0.00}", float.Parse(this.Depth) / 100),
                Height = String.Format("{0:0.00}", float.Parse(this.Height) / 100),
                Gyro = String.Format("{0:0.00}", float.Parse(this.Gyro) / 100),
            };
        }
    }

    /// <summary>
    /// One transponder reading; every member starts as an empty string.
    /// </summary>
    public class Transponder
    {
        public string Time;
        public string Code;
        public string North;
        public string East;
        public string Depth;
        public string TransversalDistance;
        public string LongitudinalDistance;

        public Transponder()
        {
            Time = String.Empty;
            Code = String.Empty;
            North = String.Empty;
            East = String.Empty;
            Depth = String.Empty;
            TransversalDistance = String.Empty;
            LongitudinalDistance = String.Empty;
        }

        /// <summary>
        /// Same scaling as Inertial.Formatted, applied to Depth and both distances; Time, Code,
        /// North and East are copied as they are, and any of the three scaled fields left empty
        /// makes float.Parse throw.
        /// </summary>
        public Transponder Formatted()
        {
            return new Transponder
            {
                Time = this.Time,
                Code = this.Code,
                North = this.North,
                East = this.East,
                Depth = String.Format("{0:0.00}", float.Parse(this.Depth) / 100),
                TransversalDistance = String.Format("{0:0.00}", float.Parse(this.TransversalDistance) / 100),
                LongitudinalDistance = String.Format("{0:0.00}", float.Parse(this.LongitudinalDistance) / 100),
            };
        }
    }
    #endregion
}
