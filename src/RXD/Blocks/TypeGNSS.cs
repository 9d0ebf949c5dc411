/*
 * Byte-backed codes 0 to 9 selecting a GNSS quantity, from latitude, longitude and altitude
 * through speed and course to satellite count and quality.
 */
namespace RXD.Blocks
{
    public enum TypeGNSS : byte
    {
        LATITUDE = 0,
        LONGITUDE = 1,
        ALTITUDE = 2,
        DATETIME = 3,
        SPEED_OVER_GROUND = 4,
        GROUND_DISTANCE = 5,
        COURSE_OVER_GROUND = 6,
        GEOID_SEPARATION = 7,
        NUMBER_SATELLITES = 8,
        QUALITY = 9,
    }

}
