/*
 * Fixed-layout message record for native interop: three 32-bit fields followed by two 8-byte
 * arrays, with no padding between them.
 */
using System;
using System.Runtime.InteropServices;

namespace TCComm
{
    #region [== TCMSG ==]

    /// <summary>
    /// Pack = 1 with sequential layout gives a native size of 4 + 4 + 4 + 8 + 8 = 28 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TC_STRUCT
    {
        public UInt32 Timeout;
        public UInt32 MSG_ID;
        public UInt32 Timestamp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] TxData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] RxData;
    }

    #endregion


}
