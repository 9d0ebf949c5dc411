/*
 * Byte-backed choice between CAN and CAN_FD, stored as 0 or 1.
 */
namespace RXD.Blocks
{
    public enum CanType : byte
    {
        CAN = 0,
        CAN_FD = 1,
    }

}
