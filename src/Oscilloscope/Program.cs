using System;
using System.Windows.Forms;
using Oscilloscope.Base;
using Oscilloscope.Windows;

namespace Oscilloscope
{
	static class Program
	{
		/// <summary>Opens the viewer; an .rxd path as argument opens that file.</summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			OscilloscopeSetup.ShowScope = true;
			Application.Run(new FormRXD(args.Length > 0 ? args[0] : null));
		}
	}
}
