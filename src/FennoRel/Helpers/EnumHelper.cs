using System;

namespace FennoRel.Helpers
{
	public static class EnumHelper
	{
		/// <summary>The next value of the enum in declaration order, the first after the last.</summary>
		public static T Next<T>(this T value) where T : struct, Enum
		{
			T[] values = (T[])Enum.GetValues(typeof(T));
			int next = Array.IndexOf(values, value) + 1;
			return values[next % values.Length];
		}
	}
}
