namespace PreciseLog
{
    public class Defines
    {
        /// <summary>
        /// Line types as returned by BlackboxUtils.GetLineType: 0 GPS, 1 X transponder, 2 wind, 3
        /// acoustic and 4 inertial transponder.
        /// </summary>
        public enum LineType
        {
            GYROLOG = 0,
            GEODISTANCE = 1,
            TRANSPONDER = 2,
            MAG_GYROHEAD = 3,
            WIND_STATION = 4
        };
    }
}
