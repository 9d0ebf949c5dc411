/*
 * Checks that the channels ticked in the embedded scope are exported to CSV, MAT and RXD through
 * DataHelper.Convert, byte by byte where the format is binary. It also checks the export options
 * dialog. Each test loads the two-channel log into a shown FormRXD, takes its exportScope and
 * writes into a fresh temporary folder, so targets never collide. Channels are chosen by UID: 1 is
 * Speed and 2 is Temp.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Oscilloscope.Base;
using Oscilloscope.Helpers;
using Oscilloscope.Windows;
using RXD.Base;
using Xunit;

namespace Tests
{
	public class ExportTests
	{
		/// <summary>Exports as FormScope's Export button does, to the folder of a temporary path.</summary>
		static string Export(FormScope scope, List<ushort> channels, string extension)
		{
			// A new folder per call keeps each target name free, since the output reuses the log's
			// file name.
			string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(target);
			string output = Path.Combine(target, Path.GetFileNameWithoutExtension(scope.FileName) + extension);
			// The filtered ChannelCollection holds only the listed UIDs. The final true allows
			// overwriting, and the format follows the output's extension.
			Assert.True(DataHelper.Convert(null, null, new ChannelCollection(scope.Channels, channels), null, output, true));
			return output;
		}

		static FormScope LoadedExportScope(out FormRXD main)
		{
			OscilloscopeSetup.ShowScope = true;
			main = new FormRXD(Helpers.TwoChannelRxd());
			main.Show();
			// Embedded in the main form, the scope has no border but keeps its toolbar.
			Assert.Equal(FormBorderStyle.None, main.exportScope.FormBorderStyle);
			Assert.True(main.exportScope.Get<ToolStrip>("toolStrip").Visible);
			return main.exportScope;
		}

		[Fact]
		public void CsvHoldsOnlyTheTickedChannel()
		{
			FormScope scope = LoadedExportScope(out FormRXD main);
			// main comes out through the out parameter so that the caller's using disposes it.
			using (main)
			{
				string[] lines = File.ReadAllLines(Export(scope, new List<ushort> { 2 }, ".csv"));
				Assert.Equal("Temp time [s],Temp [degC]", lines[0]);
				// There is one header line plus 301 samples. The last sample is at 300/30 = 10 s,
				// with the value 20 + 300/100 = 23.
				Assert.Equal(302, lines.Length);
				Assert.Equal("10,23", lines.Last());
			}
		}

		[Fact]
		public void MatFileHoldsOneTimeValueArrayPerChannel()
		{
			FormScope scope = LoadedExportScope(out FormRXD main);
			using (main)
			{
				byte[] mat = File.ReadAllBytes(Export(scope, new List<ushort> { 2 }, ".mat"));
				// The 128-byte header holds 116 bytes of text, version 0x0100 at 124 and IM at
				// 126, so the file reads as little-endian. The single data element follows at 128:
				// type 14 (miMATRIX), sized as everything after its 8-byte tag.
				Assert.StartsWith("MATLAB 5.0 MAT-file", Encoding.ASCII.GetString(mat, 0, 116));
				Assert.Equal(0x0100, BitConverter.ToUInt16(mat, 124));
				Assert.Equal("IM", Encoding.ASCII.GetString(mat, 126, 2));
				Assert.Equal(14u, BitConverter.ToUInt32(mat, 128));
				Assert.Equal((uint)mat.Length - 136, BitConverter.ToUInt32(mat, 132));
				// Array flags: miUINT32, 8 bytes, class mxDOUBLE_CLASS.
				Assert.Equal(new uint[] { 6, 8, 6, 0 }, Enumerable.Range(0, 4).Select(i => BitConverter.ToUInt32(mat, 136 + 4 * i)));
				// Dimensions: miINT32, 8 bytes, 301 x 2.
				Assert.Equal(new int[] { 5, 8, 301, 2 }, Enumerable.Range(0, 4).Select(i => BitConverter.ToInt32(mat, 152 + 4 * i)));
				// Name: miINT8, 4 bytes, padded to 8.
				Assert.Equal(new uint[] { 1, 4 }, Enumerable.Range(0, 2).Select(i => BitConverter.ToUInt32(mat, 168 + 4 * i)));
				Assert.Equal("Temp\0\0\0\0", Encoding.ASCII.GetString(mat, 176, 8));
				// Real part: miDOUBLE, the time column then the value column.
				Assert.Equal(new uint[] { 9, 301 * 2 * 8 }, Enumerable.Range(0, 2).Select(i => BitConverter.ToUInt32(mat, 184 + 4 * i)));
				// Doubles are stored column by column from 192. Index 300 is the last time, 10 s,
				// and index 601 is the last Temp value, 23. The file ends right after the 602
				// doubles, at 5008 bytes.
				Assert.Equal(10, BitConverter.ToDouble(mat, 192 + 300 * 8), 6);
				Assert.Equal(23, BitConverter.ToDouble(mat, 192 + 601 * 8), 6);
				Assert.Equal(192 + 602 * 8, mat.Length);
			}
		}

		[Fact]
		public void RxdExportOpensWithTheSameSamplesAndStartTime()
		{
			FormScope scope = LoadedExportScope(out FormRXD main);
			using (main)
			{
				string output = Export(scope, new List<ushort> { 2 }, ".rxd");
				using (FormRXD reopened = new FormRXD(output))
				{
					// Only Temp was exported, so the reopened log holds a single channel.
					ChannelData temp = reopened.exportScope.Channels.Single();
					Assert.Equal("Temp", temp.Name);
					Assert.Equal(scope.Channels[1].LineSeries.Points.Select(p => p.YValues[0]), temp.LineSeries.Points.Select(p => p.YValues[0]));
					// The export carries the source log's start time, not the time of export.
					Assert.Equal(Helpers.Start, reopened.rxd.StartTime);
				}
			}
		}

		[Fact]
		public void NoTickedChannelWritesNoChannelData()
		{
			FormScope scope = LoadedExportScope(out FormRXD main);
			using (main)
			{
				// With no channel ticked, the CSV has no content, the MAT is only its 128-byte
				// header, and the RXD yields no channel data.
				Assert.Equal("", File.ReadAllText(Export(scope, new List<ushort>(), ".csv")).Trim());
				Assert.Equal(128, File.ReadAllBytes(Export(scope, new List<ushort>(), ".mat")).Length);
				using (BinRXD rxd = new BinRXD(Export(scope, new List<ushort>(), ".rxd"), DateTime.Now))
					Assert.Empty(rxd.ToDoubleData(null, null));
			}
		}

		[Fact]
		public void ExistingFileIsKeptWithoutOverwrite()
		{
			FormScope scope = LoadedExportScope(out FormRXD main);
			using (main)
			{
				string output = Export(scope, new List<ushort> { 1 }, ".csv");
				// Without overwrite, an existing target is left alone and Convert answers false;
				// the Speed export written first is still there.
				Assert.False(DataHelper.Convert(null, null, new ChannelCollection(scope.Channels, new List<ushort> { 2 }), null, output, false));
				Assert.StartsWith("Speed", File.ReadAllText(output));
				// An extension with no exporter throws NotSupportedException.
				Assert.Throws<NotSupportedException>(() => DataHelper.Convert(null, null, scope.Channels, null, Path.ChangeExtension(output, ".txt"), true));
			}
		}

		[Fact]
		public void DialogListsTheFileAndGivesTheTickedChannelsAndTarget()
		{
			FormScope scope = LoadedExportScope(out FormRXD main);
			using (main)
			using (FormExportOptions options = new FormExportOptions())
			{
				options.InputFiles = new List<string> { Path.GetFileName(scope.FileName) };
				options.FilesFromDisk = false;
				options.Channels = scope.Channels;
				// Every channel starts ticked, and unticking the first list item leaves only
				// Temp's UID.
				Assert.Equal(new ushort[] { 1, 2 }, options.TargetChanels);
				options.Controls.OfType<CheckedListBox>().Single().SetItemChecked(0, false);
				Assert.Equal(new ushort[] { 2 }, options.TargetChanels);
				Assert.Equal(new[] { ".csv", ".mat", ".rxd" }, options.Controls.OfType<ComboBox>().Single().Items.Cast<ExportType>().Select(t => t.Extension));
				options.Controls.OfType<ComboBox>().Single().SelectedIndex = 1;
				Assert.Equal(".mat", options.TargetType.Extension);
				// No target folder is set until one is given.
				Assert.Equal("", options.TargetPath);
				Assert.Equal(new[] { Path.GetFileName(scope.FileName) }, options.Controls.OfType<ListBox>().First(l => !(l is CheckedListBox)).Items.Cast<string>());

				// OK is pressed from the dialog's own loop: first on an empty path, then on a path.
				Button ok = options.Controls.OfType<Button>().Single(b => b.Text == "OK");
				bool pressedOnEmptyPath = false;
				// This is the Windows Forms timer, so Tick runs on the modal loop of ShowDialog,
				// started once the dialog is shown. The first tick presses OK on the empty path,
				// which must leave the dialog open; otherwise no later tick could run and
				// TargetPath would stay empty. The second tick sets the temp folder and presses OK
				// again.
				using (Timer press = new Timer { Interval = 50 })
				{
					press.Tick += (s, e) =>
					{
						if (pressedOnEmptyPath)
						{
							press.Stop();
							options.TargetPath = Path.GetTempPath();
						}
						pressedOnEmptyPath = true;
						ok.PerformClick();
					};
					options.Shown += (s, e) => press.Start();
					Assert.Equal(DialogResult.OK, options.ShowDialog());
				}
				Assert.Equal(Path.GetTempPath(), options.TargetPath);
				Assert.Equal(new ushort[] { 2 }, options.TargetChanels);
			}
		}
	}
}
