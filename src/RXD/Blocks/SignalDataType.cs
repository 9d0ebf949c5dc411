/*
 * Internal byte codes 0 to 3: unsigned, signed, 32-bit float and 64-bit float.
 */
namespace RXD.Blocks
{
    internal enum SignalDataType : byte
    {
        UNSIGNED = 0,
        SIGNED = 1,
        FLOAT32 = 2,
        FLOAT64 = 3,
    }
}
