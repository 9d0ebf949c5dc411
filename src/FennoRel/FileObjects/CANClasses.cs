using FennoRel.Generic;

namespace FennoRel.FileObjects
{
	/// <summary>
	///     Enumeration representing the possible DBC message types.
	/// </summary>
	public enum DBCMessageType : byte
	{
		Standard,
		Extended,
		CanFDStandard,
		CanFDExtended,
		J1939PG,
		Lin,
	}

	/// <summary>
	/// Intel is 0 and Motorola 1; a zeroed field reads as Intel.
	/// </summary>
	public enum DBCByteOrder : byte
	{
		Intel,
		Motorola
	}

	public enum DBCValueType : byte
	{
		Unsigned,
		Signed,
		IEEEFloat,
		IEEEDouble,
	}

	public enum DBCSignalType : byte
	{
		Standard,
		Mode,
		ModeDependent
	}

	public enum DBCFileType : byte
	{
		/// <summary>
		/// None is 0, so a default-initialized field means no type selected.
		/// </summary>
		None,       // Not selected. Default type.
		Generic,    // No Network Service
		CAN,            // Standard CAN (CAN 2.0)
		CANFD,          // CAN FD
		LIN,            // LIN protocol
		J1939,          // J1939 protocol
		Ethernet,   // Ethernet Network Service
		FlexRay     // Flexray Network Service
	}
}

namespace FennoRel.Generic
{
	public struct OneBitTimingProp
	{
		public byte TSeg1, TSeg2, SJW, BRP;
		public float SP;
		public ulong BR;
	}

	public enum BitTimingPhase : byte
	{
		Arbiter,
		Data,
	}

	public enum BitTimingType : byte
	{
		CAN,
		CANFD
	}
}
