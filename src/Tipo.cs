/*
 * Defines data kinds, time units and transponder kinds; each DataType value is its own bit, so
 * kinds combine by bitwise OR.
 */
namespace PreciseLog
{
    public enum DataType
    {
        GPS = 1 << 0,
        GYRO = 1 << 1,
        MRU = 1 << 2,
        HIPAP = 1 << 3,
        WIND = 1 << 4,
        SOG = 1 << 5,
        COG = 1 << 6,
        ACO = 1 << 7,
        INE = 1 << 8
    };

    public enum TimeUnit
    {
        SECOND = 1,
        MINUTE = 2,
        HOUR = 3
    };

    public enum TransponderType
    {
        None = 1,
        Original,
        Acoustic,
        Inertial
    }
}
