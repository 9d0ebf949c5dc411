/*
 * Byte-backed active level where LOW is 0 and HI is 1.
 */
namespace RXD.Blocks
{
    public enum DigitalActiveState : byte
    {
        LOW = 0,
        HI = 1,
    }

}
