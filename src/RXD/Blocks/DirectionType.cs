/*
 * Byte-backed direction codes: one input kind and two output kinds, event and periodic.
 */
namespace RXD.Blocks
{
    public enum DirectionType : byte
    {
        Input = 0,
        OutputEvent = 1,
        OutputPeriodic = 2,
    }
}
