/*
 * Internal byte codes 0 to 5: three alarm kinds, movement, and two CAN channels.
 */
namespace RXD.Blocks
{
    internal enum WAKEUP_SOURCE : byte
    {
        ALARM_SCHEDULE = 0,

        ALARM_ONCE = 1,

        ALARM_AFTER_SLEEP = 2,

        MOVEMENT = 3,

        CAN0 = 4,

        CAN1 = 5,
    }

}
