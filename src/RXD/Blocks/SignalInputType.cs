/*
 * Internal byte codes for a signal's input, where COMMON is 0 and MESSAGE is 1.
 */
namespace RXD.Blocks
{
    internal enum SignalInputType : byte
    {
        COMMON = 0,
        MESSAGE = 1,
    }
}
