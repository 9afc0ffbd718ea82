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
            GPS = 0,
            ORIGINAL_TRANSPONDER = 1,
            WIND = 2,
            ACOUSTIC_TRANSPONDER = 3,
            INERTIAL_TRANSPONDER = 4
        };
    }
}
