/*
 * Internal contract for trace items: a record kind, an export opt-out and a timestamp.
 */
using RXD.DataRecords;

namespace RXD.Objects
{
    internal interface ITraceObj
    {
        RecordType TraceType { get; set; }
        bool NotExportable { get; set; }
        double Timestamp { get; set; }

    }

}
