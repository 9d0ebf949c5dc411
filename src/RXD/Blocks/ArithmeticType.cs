using System.IO.MemoryMappedFiles;

namespace RXD.Blocks
{
	/// <summary>
	/// Explicit values fix the byte codes 0 to 5 regardless of member order.
	/// </summary>
	internal enum ArithmeticType : byte
	{
		SUM = 0,        // Sum
		SUB = 1,        // Subtraction
		MUL = 2,        // Multiplication
		DIV = 3,        // Division
		AND = 4,        // Bit-wisе AND
		OR = 5,         // Bit-wisе OR
	};
}
