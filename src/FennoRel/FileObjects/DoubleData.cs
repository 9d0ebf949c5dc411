using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace FennoRel.FileObjects
{
	/// <summary>
	/// The samples of one channel, time in seconds, with a read cursor: TempTime and TempData are
	/// the sample under the cursor until TempEof.
	/// </summary>
	public class DoubleData
	{
		public ulong identifier;
		public string ChannelName;
		public string ChannelUnits;

		readonly List<double> times = new List<double>();
		readonly List<double> values = new List<double>();
		int cursor;

		public DoubleData(ulong identifier, string ChannelName, string ChannelUnits)
		{
			this.identifier = identifier;
			this.ChannelName = ChannelName;
			this.ChannelUnits = ChannelUnits;
		}

		public int Count => times.Count;
		internal int Position => Math.Min(cursor, Count);
		internal double FirstTime => times[0];

		public void Add(double time, double value)
		{
			times.Add(time);
			values.Add(value);
		}

		public double TempTime => times[cursor];
		public double TempData => values[cursor];
		public bool TempEof => cursor >= Count;

		public void ReadNext() => cursor++;

		public void InitReading() => cursor = 0;

		internal void Clear()
		{
			times.Clear();
			values.Clear();
			cursor = 0;
		}
	}

	public class DoubleDataCollection : List<DoubleData>, IDisposable
	{
		public static string Filter = "CSV files (*.csv)|*.csv";

		/// <summary>Start of the recording; timestamps count seconds from it.</summary>
		public DateTime RealTime;

		/// <summary>The earliest first sample time over all channels, 0 without samples.</summary>
		public double FirstTimestamp => this.Where(d => d.Count > 0).Select(d => d.FirstTime).DefaultIfEmpty(0).Min();

		/// <summary>Percentage of all samples that the channel cursors have passed.</summary>
		public double ReadingProgress
		{
			get
			{
				long total = this.Sum(d => (long)d.Count);
				return total == 0 ? 100 : 100.0 * this.Sum(d => (long)d.Position) / total;
			}
		}

		/// <summary>A collection of the same DoubleData objects whose identifiers are listed.</summary>
		public DoubleDataCollection Filtered(List<ushort> IdentifierFilter)
		{
			DoubleDataCollection view = new DoubleDataCollection { RealTime = RealTime };
			view.AddRange(this.Where(d => IdentifierFilter.Contains((ushort)d.identifier)));
			return view;
		}

		public void InitReading()
		{
			foreach (DoubleData d in this)
				d.InitReading();
		}

		/// <summary>
		/// Writes a time and a value column for each channel, with a header line of names and
		/// units; a shorter channel leaves its cells empty.
		/// </summary>
		public void WriteCsv(string FileName)
		{
			using (StreamWriter writer = new StreamWriter(FileName))
			{
				writer.WriteLine(string.Join(",", this.Select(d => $"{d.ChannelName} time [s],{d.ChannelName} [{d.ChannelUnits}]")));
				InitReading();
				while (this.Any(d => !d.TempEof))
				{
					writer.WriteLine(string.Join(",", this.Select(d => d.TempEof ? "," : d.TempTime.ToString("R", CultureInfo.InvariantCulture) + "," + d.TempData.ToString("R", CultureInfo.InvariantCulture))));
					ForEach(d => d.ReadNext());
				}
			}
		}

		public void Dispose()
		{
			ForEach(d => d.Clear());
			Clear();
		}
	}
}
