using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using FennoRel.FileObjects;
using MatlabFile.Base;
using Oscilloscope.Base;
using RXD.Base;

namespace Oscilloscope.Helpers
{
	public static class DataHelper
	{
		/// <summary>
		/// Writes the channels to OutputFile in the format that its extension names (.csv, .mat or
		/// .rxd). Without Channels, those of InputFile are read, filtered by ChannelFilter and with
		/// the DBC Signals decoded. False when OutputFile exists and Overwrite is not set.
		/// </summary>
		public static bool Convert(string InputFile, List<ushort> ChannelFilter, ChannelCollection Channels, ExportDbcCollection Signals, string OutputFile, bool Overwrite)
		{
			if (Channels == null) using (BinRXD input = new BinRXD(InputFile, DateTime.Now)) Channels = input.ToDoubleData(ChannelFilter, Signals);
			string extension = Path.GetExtension(OutputFile).ToLowerInvariant();
			if (extension != ".csv" && extension != ".mat" && extension != ".rxd")
				throw new NotSupportedException("No export to " + extension + " files.");
			if (File.Exists(OutputFile))
			{
				if (!Overwrite)
					return false;
				File.Delete(OutputFile);
			}
			DoubleDataCollection data = Channels.DataCollection;
			if (extension == ".csv")
				data.WriteCsv(OutputFile);
			else if (extension == ".rxd")
				using (BinRXD output = new BinRXD(OutputFile, data.RealTime))
					output.Write(data);
			else
				using (Matlab output = new Matlab(OutputFile))
					foreach (DoubleData channel in data)
					{
						// [time value] rows; a MATLAB name is letters, digits and underscores.
						double[,] samples = new double[channel.Count, 2];
						channel.InitReading();
						for (int i = 0; !channel.TempEof; i++, channel.ReadNext())
						{
							samples[i, 0] = channel.TempTime;
							samples[i, 1] = channel.TempData;
						}
						output.WriteMatrix(Regex.Replace(channel.ChannelName, @"\W", "_"), samples);
					}
			return true;
		}
	}
}
