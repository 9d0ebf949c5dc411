/*
 * Declares A2L data types, by width and signedness, and the two byte orders.
 */
using System;

namespace FennoRel.FileObjects
{
	#region A2L Element Types
	public enum A2LDatatype
	{
		UByte,
		SByte,
		UWord,
		SWord,
		ULong,
		SLong,
		Float32,
		Float64
	};

	public enum A2LByteOrder
	{
		MsbLast,
		MsbFirst
	};
	#endregion
}
