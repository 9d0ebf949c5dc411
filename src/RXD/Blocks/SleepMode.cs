/*
 * Internal byte codes for two sleep states, with NO_SLEEP as the zero default.
 */
namespace RXD.Blocks
{
    internal enum SleepMode : byte
    {
        NO_SLEEP = 0,
        SLEEP_NO_RX = 1,
    }

}
