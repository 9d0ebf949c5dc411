/*
 * Int-backed device kind codes, explicitly numbered 0 to 14, with None as the zero default.
 */
namespace TCComm
{
    public enum KDeviceType
    {
        None = 0,
        NotProgr = 1,

        Test = 2,
        KBox = 3,
        KBoxPulse = 4,
        KBoxVolt = 5,
        ADBox = 6,

        AT48 = 7,
        KVolt = 8,
        TC08 = 9,
        TC16 = 10,
        TC32 = 11,

        KAn8 = 12,
        RebelLogger = 13,
        RebelGateWay = 14,
    }

}
