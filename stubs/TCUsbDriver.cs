// Stand-in for the TC Logger on USB and its driver (a device, not rebuilt here): an in-process
// logger that keeps its 32-bit registers and answers one TC_STRUCT message at a time, read from
// and written to unmanaged memory as a native driver would. Layout of TC_STRUCT (Pack = 1):
// Timeout at 0, MSG_ID at 4, Timestamp at 8, TxData at 12, RxData at 20.
// TxData and RxData: register address, then the register's value (UInt32, little-endian).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TCComm
{
	public static class TCUsbDriver
	{
		public const uint ReadRegister = 1, WriteRegister = 2;
		public const byte DeviceTypeRegister = 0x00;

		/// <summary>False as if no logger were plugged in: no message is answered.</summary>
		public static bool Connected = true;

		/// <summary>The model number in the read-only register 0 (11 is a TC32 in KDeviceType).</summary>
		public static uint DeviceType = 11;

		/// <summary>The registers of a new logger: register 4 (minutes of logging) holds 60.</summary>
		static readonly Dictionary<byte, uint> registers = new Dictionary<byte, uint> { [0x04] = 60 };

		/// <summary>Answers the message in place; false when nothing answered.</summary>
		public static bool Transfer(IntPtr message)
		{
			uint command = (uint)Marshal.ReadInt32(message, 4);
			byte register = Marshal.ReadByte(message, 12);
			if (!Connected || (command != ReadRegister && command != WriteRegister))
				return false;
			lock (registers)
			{
				if (command == WriteRegister && register != DeviceTypeRegister)
					registers[register] = (uint)Marshal.ReadInt32(message, 13);
				registers.TryGetValue(register, out uint value);
				Marshal.WriteInt32(message, 8, Environment.TickCount);
				Marshal.WriteByte(message, 20, register);
				Marshal.WriteInt32(message, 21, (int)(register == DeviceTypeRegister ? DeviceType : value));
			}
			return true;
		}
	}
}
