/*
 * Internal byte codes for three sleep settings, where 0 means no sleep.
 */
namespace RXD.Blocks
{
    internal enum ConfigSleepMode : byte
    {
        NO_SLEEP = 0,
        DEEP_SLEEP = 1,
        NORMAL_SLEEP = 2,
    }

}
