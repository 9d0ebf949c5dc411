using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace FennoRel.FileObjects
{
	/// <summary>A DBC file: its messages (BO_ lines) and their signals (SG_ lines).</summary>
	public class DBC
	{
		static readonly Regex MessageLine = new Regex(@"^BO_\s+(\d+)\s+(\w+)\s*:\s*(\d+)");
		static readonly Regex SignalLine = new Regex(@"^\s+SG_\s+(\w+)\s*(?:[Mm]\d*\s*)?:\s*(\d+)\|(\d+)@([01])([+-])\s*\(([^,]+),([^)]+)\)\s*\[[^\]]*\]\s*""([^""]*)""");
		static readonly Regex ValueTypeLine = new Regex(@"^SIG_VALTYPE_\s+(\d+)\s+(\w+)\s*:\s*([12])");

		/// <summary>The path that the file was read from; mappings name the file by it.</summary>
		public string FileNameSerialized;
		public List<DbcMessage> Messages = new List<DbcMessage>();

		/// <summary>Reads a .dbc file; a line that does not parse is passed over.</summary>
		public static DBC Load(string FileName)
		{
			DBC dbc = new DBC { FileNameSerialized = FileName };
			DbcMessage message = null;
			foreach (string line in File.ReadLines(FileName))
			{
				Match m = MessageLine.Match(line);
				if (m.Success && uint.TryParse(m.Groups[1].Value, out uint id) && byte.TryParse(m.Groups[3].Value, out byte dlc))
				{
					message = new DbcMessage { FullID = id, Name = m.Groups[2].Value, DLC = dlc };
					dbc.Messages.Add(message);
					continue;
				}
				m = SignalLine.Match(line);
				if (m.Success && message != null && ushort.TryParse(m.Groups[2].Value, out ushort start) && ushort.TryParse(m.Groups[3].Value, out ushort length)
					&& length > 0 && length <= 64 && TryParse(m.Groups[6].Value, out double factor) && TryParse(m.Groups[7].Value, out double offset))
				{
					message.Items.Add(new DbcItem
					{
						Name = m.Groups[1].Value,
						StartBit = start,
						Length = length,
						ByteOrder = m.Groups[4].Value == "1" ? DBCByteOrder.Intel : DBCByteOrder.Motorola,
						ValueType = m.Groups[5].Value == "-" ? DBCValueType.Signed : DBCValueType.Unsigned,
						Factor = factor,
						Offset = offset,
						Units = m.Groups[8].Value
					});
					continue;
				}
				m = ValueTypeLine.Match(line);
				DbcItem item = m.Success ? dbc.Messages.Where(x => x.FullID.ToString() == m.Groups[1].Value).SelectMany(x => x.Items).FirstOrDefault(s => s.Name == m.Groups[2].Value) : null;
				if (item != null)
					item.ValueType = m.Groups[3].Value == "1" ? DBCValueType.IEEEFloat : DBCValueType.IEEEDouble;
			}
			return dbc;
		}

		static bool TryParse(string text, out double value) => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	public class DbcMessage
	{
		/// <summary>The identifier as the DBC file writes it: bit 31 set for a 29-bit identifier.</summary>
		public uint FullID;
		public string Name;
		public byte DLC;
		public List<DbcItem> Items = new List<DbcItem>();
	}

	/// <summary>A signal: where it lies in the frame and how its raw value becomes a physical one.</summary>
	public class DbcItem
	{
		public string Name;
		/// <summary>Intel: the least significant bit; Motorola: the most significant bit.</summary>
		public ushort StartBit;
		public ushort Length;
		public DBCByteOrder ByteOrder;
		public DBCValueType ValueType;
		public double Factor = 1;
		public double Offset;
		public string Units;

		/// <summary>The physical value in a frame's data bytes; NaN when the frame is too short.</summary>
		public double Decode(byte[] data)
		{
			ulong raw = 0;
			int bit = StartBit;
			for (int i = 0; i < Length; i++)
			{
				// Bits are taken from the most significant down; Motorola steps back through a byte
				// and on to the top bit of the next one.
				int at = ByteOrder == DBCByteOrder.Intel ? StartBit + Length - 1 - i : bit;
				if (at / 8 >= data.Length)
					return double.NaN;
				raw = (raw << 1) | (ulong)((data[at / 8] >> (at % 8)) & 1);
				bit = bit % 8 == 0 ? bit + 15 : bit - 1;
			}
			double value;
			switch (ValueType)
			{
				case DBCValueType.Signed:
					value = Length < 64 && (raw >> (Length - 1) & 1) != 0 ? (long)(raw | ulong.MaxValue << Length) : (long)raw;
					break;
				case DBCValueType.IEEEFloat:
					value = BitConverter.ToSingle(BitConverter.GetBytes((uint)raw), 0);
					break;
				case DBCValueType.IEEEDouble:
					value = BitConverter.Int64BitsToDouble((long)raw);
					break;
				default:
					value = raw;
					break;
			}
			return value * Factor + Offset;
		}
	}

	/// <summary>The DBC files loaded into the library.</summary>
	public class ObjectLibrary
	{
		public List<DBC> DBCFiles = new List<DBC>();
	}

	/// <summary>A channel mapped onto a bus, kept between openings of the mapping.</summary>
	public class ReferenceChannel
	{
		public byte BusChannelIndex;
	}

	public class ReferenceDbcChannel : ReferenceChannel
	{
		public string FileName;
		public uint MessageID;
		public string SignalName;
	}

	public class ReferenceCollection : List<ReferenceChannel>
	{
		public ObjectLibrary ObjLibrary = new ObjectLibrary();
	}

	/// <summary>The signals of one message to decode from the frames of one bus.</summary>
	public class ExportDbcMessage
	{
		public byte BusChannel;
		public DbcMessage Message;
		public List<DbcItem> Signals = new List<DbcItem>();

		public void AddSignal(DbcItem item)
		{
			if (!Signals.Contains(item))
				Signals.Add(item);
		}
	}

	public class ExportDbcCollection : List<ExportDbcMessage>
	{
		/// <summary>The entry of the message on the bus, made when it is not there yet.</summary>
		public ExportDbcMessage AddMessage(byte bus, DbcMessage message)
		{
			ExportDbcMessage entry = Find(m => m.BusChannel == bus && m.Message == message);
			if (entry == null)
				Add(entry = new ExportDbcMessage { BusChannel = bus, Message = message });
			return entry;
		}
	}
}
