/*
 * Internal byte codes 0 to 2 for classic, dual and range filters.
 */
namespace RXD.Blocks
{
    internal enum FilterType : byte
    {
        CLASSIC = 0,
        DUAL = 1,
        RANGE = 2,
    }

}
