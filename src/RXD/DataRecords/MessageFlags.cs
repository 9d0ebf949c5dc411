/*
 * Combinable byte flags whose members occupy bits 0 to 4, so they OR together.
 */
using System;

namespace RXD.DataRecords
{
    [Flags]
    public enum MessageFlags : byte
    {
        IDE = 1,
        SRR = 2,
        EDL = 4,
        BRS = 8,
        DIR = 16
    }
}
