/*
 * Names three axes, X, Y and Z, stored as byte values 0 to 2.
 */
namespace RXD.Blocks
{
    public enum AxisType : byte 
    {
        X = 0,
        Y = 1,
        Z = 2,
    }
}
