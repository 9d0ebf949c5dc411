/*
 * Mirrors the Windows SYSTEMTIME layout: eight sequential ushort fields, 16 bytes with byte
 * packing, so it marshals directly to native calls.
 */
using System.Runtime.InteropServices;

namespace FennoRel.Generic
{
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct SYSTEMTIME
	{
		public ushort wYear;
		public ushort wMonth;
		public ushort wDayOfWeek;
		public ushort wDay;
		public ushort wHour;
		public ushort wMinute;
		public ushort wSecond;
		public ushort wMilliseconds;
	}
}
