/*
 * Internal byte switch where NO_WAKE_UP is 0 and WAKE_UP is 1.
 */
namespace RXD.Blocks
{
    internal enum WakeUpMode : byte
    {
        NO_WAKE_UP = 0,
        WAKE_UP = 1,
    }
}
