/*
 * Internal byte codes for signal byte order, with MOTOROLA as the zero default.
 */
namespace RXD.Blocks
{
    internal enum SignalByteOrder : byte
    {
        MOTOROLA = 0,
        INTEL = 1,
    }
}
