/*
 * Lists the two ways time values are formatted: plain seconds or date-time.
 */
using System;
using System.Windows.Forms;

namespace FennoRel.FileObjects
{
	public enum TimeFormatType
	{
		Seconds,
		DateTime
	}
}
