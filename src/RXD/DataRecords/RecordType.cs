/*
 * Byte-backed record kinds numbered implicitly 0 to 4, so reordering members changes stored codes.
 */
namespace RXD.DataRecords
{
    public enum RecordType : byte
    {
        Unknown,
        PreBuffer,
        CanTrace,
        CanError,
        MessageData
    }
}
