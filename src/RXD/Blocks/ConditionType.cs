/*
 * Byte-backed condition codes numbered 0 to 10; the first six name relational comparisons.
 */
namespace RXD.Blocks
{
    public enum ConditionType : byte
    {
        EQUAL = 0,
        GREATER = 1,
        LESS = 2,
        EQUAL_GREATER = 3,
        EQUAL_LESS = 4,
        NOT_EQUAL = 5,
        NEW = 6,
        INCREMENT = 7,
        DECREMENT = 8,
        CHANGE = 9,
        SAME = 10,
    }


}
