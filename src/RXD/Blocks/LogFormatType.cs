/*
 * Internal byte code with one format, InfluxGeneric1, which is also the zero default.
 */
namespace RXD.Blocks
{
    internal enum LogFormatType : byte
    {
        InfluxGeneric1 = 0
    }
}
