/*
 * Internal byte code whose only member, DM1, is 1, so zero matches no name.
 */
namespace RXD.Blocks
{
    internal enum DMTypeEnum : byte
    {
        DM1 = 1,
    }
}
