using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using FennoRel.FileObjects;
using RXD.DataRecords;

namespace RXD.Base
{
	/// <summary>
	/// An RXD log, little-endian: the start time (SYSTEMTIME); the channel count (ushort) and per
	/// channel its UID (ushort), name and units; then records to the end of the file, each its
	/// RecordType (byte), the length of what follows (byte) and a timestamp (double, seconds from
	/// the start). MessageData goes on with a UID and a value (double), CanTrace with the bus
	/// (byte), MessageFlags, the CAN id (uint) and the data bytes. Other records are passed over.
	/// </summary>
	public class BinRXD : IDisposable
	{
		public static string Filter = "RXD log files (*.rxd)|*.rxd";

		const uint ExtendedFlag = 0x80000000;
		const byte MessageDataLength = 18, CanTraceHeader = 14;

		public readonly string FileName;
		public DateTime StartTime { get; private set; }

		readonly FileStream stream;
		readonly List<(ushort UID, string Name, string Units)> channels = new List<(ushort, string, string)>();
		long dataStart;

		/// <summary>Opens the file, or makes a new one, with no channels, that starts at StartTime.</summary>
		public BinRXD(string FileName, DateTime StartTime)
		{
			this.FileName = FileName;
			if (!File.Exists(FileName))
			{
				stream = new FileStream(FileName, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.Read);
				Write(new DoubleDataCollection { RealTime = StartTime });
				return;
			}
			stream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			try
			{
				BinaryReader reader = new BinaryReader(stream, Encoding.UTF8);
				ushort[] t = Enumerable.Range(0, 8).Select(i => reader.ReadUInt16()).ToArray();
				this.StartTime = new DateTime(t[0], t[1], t[3], t[4], t[5], t[6], t[7]);
				for (int i = reader.ReadUInt16(); i > 0; i--)
					channels.Add((reader.ReadUInt16(), reader.ReadString(), reader.ReadString()));
				dataStart = stream.Position;
			}
			catch (Exception e) when (e is EndOfStreamException || e is ArgumentException || e is IOException)
			{
				stream.Dispose();
				throw new InvalidDataException(FileName + " is not an RXD log.", e);
			}
		}

		/// <summary>
		/// One DoubleData per logged channel and, with signals, one per DBC signal decoded from the
		/// CAN frames of its bus; ChannelFilter, when given, keeps only the listed identifiers. A
		/// record cut short at the end of the file ends the reading.
		/// </summary>
		public DoubleDataCollection ToDoubleData(List<ushort> ChannelFilter, ExportDbcCollection signals)
		{
			DoubleDataCollection result = new DoubleDataCollection { RealTime = StartTime };
			Dictionary<ushort, DoubleData> logged = new Dictionary<ushort, DoubleData>();
			foreach (var ch in channels)
				result.Add(logged[ch.UID] = new DoubleData(ch.UID, ch.Name, ch.Units));

			ulong nextID = channels.Count == 0 ? 0 : channels.Max(c => c.UID) + 1UL;
			var decoded = new Dictionary<(byte, uint), List<(DbcItem Item, DoubleData Data)>>();
			foreach (ExportDbcMessage message in signals ?? new ExportDbcCollection())
			{
				var key = (message.BusChannel, message.Message.FullID);
				if (!decoded.ContainsKey(key))
					decoded[key] = new List<(DbcItem, DoubleData)>();
				foreach (DbcItem item in message.Signals)
				{
					DoubleData data = new DoubleData(nextID++, item.Name, item.Units);
					decoded[key].Add((item, data));
					result.Add(data);
				}
			}

			stream.Position = dataStart;
			BinaryReader reader = new BinaryReader(stream, Encoding.UTF8);
			while (stream.Position + 2 <= stream.Length)
			{
				RecordType type = (RecordType)reader.ReadByte();
				byte length = reader.ReadByte();
				byte[] record = reader.ReadBytes(length);
				if (record.Length < length || length < sizeof(double))
					break;
				double time = BitConverter.ToDouble(record, 0);
				if (type == RecordType.MessageData && record.Length >= MessageDataLength && logged.TryGetValue(BitConverter.ToUInt16(record, 8), out DoubleData channel))
					channel.Add(time, BitConverter.ToDouble(record, 10));
				else if (type == RecordType.CanTrace && record.Length >= CanTraceHeader)
				{
					uint id = BitConverter.ToUInt32(record, 10) | (((MessageFlags)record[9]).HasFlag(MessageFlags.IDE) ? ExtendedFlag : 0);
					if (decoded.TryGetValue((record[8], id), out var items))
					{
						byte[] data = record.Skip(CanTraceHeader).ToArray();
						foreach (var s in items)
						{
							double value = s.Item.Decode(data);
							if (!double.IsNaN(value))
								s.Data.Add(time, value);
						}
					}
				}
			}
			return ChannelFilter == null ? result : result.Filtered(ChannelFilter);
		}

		/// <summary>Writes the file anew: the start time, the channels and their samples in time order.</summary>
		public void Write(DoubleDataCollection data)
		{
			StartTime = data.RealTime;
			stream.SetLength(0);
			BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8);
			foreach (int part in new[] { StartTime.Year, StartTime.Month, (int)StartTime.DayOfWeek, StartTime.Day, StartTime.Hour, StartTime.Minute, StartTime.Second, StartTime.Millisecond })
				writer.Write((ushort)part);
			writer.Write((ushort)data.Count);
			foreach (DoubleData d in data)
			{
				writer.Write((ushort)d.identifier);
				writer.Write(d.ChannelName ?? "");
				writer.Write(d.ChannelUnits ?? "");
			}
			dataStart = stream.Position;
			data.InitReading();
			for (DoubleData next; (next = data.Where(d => !d.TempEof).OrderBy(d => d.TempTime).FirstOrDefault()) != null; next.ReadNext())
			{
				writer.Write((byte)RecordType.MessageData);
				writer.Write(MessageDataLength);
				writer.Write(next.TempTime);
				writer.Write((ushort)next.identifier);
				writer.Write(next.TempData);
			}
			writer.Flush();
			channels.Clear();
			channels.AddRange(data.Select(d => ((ushort)d.identifier, d.ChannelName ?? "", d.ChannelUnits ?? "")));
		}

		public void Dispose() => stream.Dispose();
	}
}
