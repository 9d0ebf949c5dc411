/*
 * Byte-backed codes 0 to 3 for digital, frequency, impulse and PWM modes.
 */
namespace RXD.Blocks
{
    public enum DigitalType : byte
    {
        DIGITAL = 0,
        FREQUENCY = 1,
        IMPULSE = 2,
        PWM = 3,
    }

}
