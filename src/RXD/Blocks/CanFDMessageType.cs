/*
 * Byte-backed codes for three CAN message kinds, numbered 0 to 2.
 */
namespace RXD.Blocks
{
    public enum CanFDMessageType : byte
    {
        NORMAL_CAN = 0,
        FD_CAN = 1,
        FD_FAST_CAN = 2,
    }
}
