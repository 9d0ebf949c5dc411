using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TCComm
{
    /// <summary>
    /// Talks to the TC Logger through its USB driver, one TC_STRUCT message a register: TxData
    /// holds the register address and the value to write, RxData the address and the value read.
    /// Values set here are kept until Commit sends them.
    /// </summary>
    public static class TCCommunication
    {
        const byte MaxLogTimeRegister = 0x04;

        /// <summary>The rate registers in channel order, four thermocouples each.</summary>
        static readonly byte[] RateRegisters = { 0x08, 0x0C, 0x28, 0x2C, 0x30, 0x34, 0x38, 0x3C };

        static readonly Dictionary<byte, uint> pending = new Dictionary<byte, uint>();

        static bool Transfer(uint command, byte register, uint value, out uint answer)
        {
            TC_STRUCT msg = new TC_STRUCT { Timeout = 1000, MSG_ID = command, TxData = new byte[8], RxData = new byte[8] };
            msg.TxData[0] = register;
            BitConverter.GetBytes(value).CopyTo(msg.TxData, 1);
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TC_STRUCT)));
            try
            {
                Marshal.StructureToPtr(msg, buffer, false);
                bool answered = TCUsbDriver.Transfer(buffer);
                msg = (TC_STRUCT)Marshal.PtrToStructure(buffer, typeof(TC_STRUCT));
                answer = BitConverter.ToUInt32(msg.RxData, 1);
                return answered && msg.RxData[0] == register;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>The register's value, or 0 when the logger does not answer.</summary>
        static uint Read(byte register) => Transfer(TCUsbDriver.ReadRegister, register, 0, out uint value) ? value : 0;

        public static KDeviceType DeviceType => (KDeviceType)Read(TCUsbDriver.DeviceTypeRegister);

        /// <summary>True when the driver answers and a logger model is known.</summary>
        public static bool USBDriver => DeviceType != KDeviceType.None;

        /// <summary>Minutes of logging: the value set for the next Commit, else the logger's.</summary>
        public static uint MaxLogTime
        {
            get => pending.TryGetValue(MaxLogTimeRegister, out uint value) ? value : Read(MaxLogTimeRegister);
            set => pending[MaxLogTimeRegister] = value;
        }

        static int ChannelCount(KDeviceType type) => type == KDeviceType.TC08 ? 8 : type == KDeviceType.TC16 ? 16 : type == KDeviceType.TC32 ? 32 : 0;

        /// <summary>
        /// Selects the rate read from the register in the box's Tag; the box is enabled only where
        /// the connected logger has its channels, and shows "Not Use" otherwise.
        /// </summary>
        public static void RateLoad(ComboBox box)
        {
            byte register = (byte)box.Tag;
            box.Enabled = USBDriver && 4 * Array.IndexOf(RateRegisters, register) < ChannelCount(DeviceType);
            uint rate = box.Enabled ? Read(register) : uint.MaxValue;
            box.SelectedIndex = rate < box.Items.Count ? (int)rate : box.Items.IndexOf("Not Use");
        }

        /// <summary>Keeps the box's selection for its register until Commit.</summary>
        public static void RateCommit(ComboBox box)
        {
            pending[(byte)box.Tag] = (uint)box.SelectedIndex;
        }

        /// <summary>Writes the kept rates and MaxLogTime to the logger; false if one was not taken.</summary>
        public static bool Commit()
        {
            bool written = true;
            foreach (KeyValuePair<byte, uint> register in pending)
                written &= Transfer(TCUsbDriver.WriteRegister, register.Key, register.Value, out uint _);
            pending.Clear();
            return written;
        }
    }
}
