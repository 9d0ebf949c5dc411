using System;
using System.IO;
using System.Reflection;
using FennoRel.FileObjects;
using RXD.Base;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	static class Helpers
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		public static readonly DateTime Start = new DateTime(2026, 1, 2, 3, 4, 5);

		/// <summary>A private field of a form, as its designer joins it.</summary>
		public static T Get<T>(this object target, string name) => (T)target.GetType().GetField(name, Any).GetValue(target);

		public static object Call(this object target, string name, params object[] args) => target.GetType().GetMethod(name, Any).Invoke(target, args);

		/// <summary>Runs a click handler with its designer's sender.</summary>
		public static void Press(this object target, string handler, string sender) => target.Call(handler, target.Get<object>(sender), EventArgs.Empty);

		public static string TempFile(string extension) => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);

		/// <summary>"Speed" (UID 1, km/h) and "Temp" (UID 2, degC), 301 samples each over 0..10 s.</summary>
		public static string TwoChannelRxd()
		{
			DoubleDataCollection data = new DoubleDataCollection { RealTime = Start };
			DoubleData speed = new DoubleData(1, "Speed", "km/h"), temp = new DoubleData(2, "Temp", "degC");
			for (int i = 0; i <= 300; i++)
			{
				speed.Add(i / 30.0, 50 + i % 7);
				temp.Add(i / 30.0, 20 + i / 100.0);
			}
			data.Add(speed);
			data.Add(temp);
			return WriteRxd(data);
		}

		/// <summary>Writes the channels to a new .rxd file that starts at Start.</summary>
		public static string WriteRxd(DoubleDataCollection data)
		{
			string file = TempFile(".rxd");
			using (BinRXD rxd = new BinRXD(file, Start))
				rxd.Write(data);
			return file;
		}

		/// <summary>Appends a CanTrace record as the logger writes it.</summary>
		public static void AppendFrame(string file, double time, byte bus, uint id, bool extended, params byte[] data)
		{
			using (BinaryWriter w = new BinaryWriter(File.Open(file, FileMode.Append)))
			{
				w.Write((byte)2);
				w.Write((byte)(14 + data.Length));
				w.Write(time);
				w.Write(bus);
				w.Write((byte)(extended ? 1 : 0));
				w.Write(id);
				w.Write(data);
			}
		}
	}
}
