/*
 * Checks the DBC path from end to end. A DBC file written on the fly is parsed, and its signals
 * are decoded from raw bytes. Its messages and signals are dragged from the library tree onto CAN
 * buses in FormDbcToBus, the mapping is kept in FormRXD's dbcConfig, and the scope decodes it from
 * a log with CAN frames appended. Private handlers and fields are reached by reflection, and drags
 * are fed in as DragEventArgs, so no mouse is needed. Mapped builds the shared starting state:
 * 0x100 on CAN 0 and the extended message on CAN 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FennoRel.FileObjects;
using Oscilloscope.Base;
using Oscilloscope.Windows;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using Xunit;

namespace Tests
{
	public class DbcTests
	{
		/// <summary>
		/// The top bit set beside the 29-bit ID marks an extended frame in the file.
		/// DbcFileIsReadAndSignalsDecode expects FullID to keep that bit, while the bus tree shows
		/// the ID as 0x18FF0001.
		/// </summary>
		const uint Extended = 0x80000000 | 0x18FF0001;

		static string DbcFile()
		{
			string file = Helpers.TempFile(".dbc");
			// The Broken signal has x as its start bit, and the parser is expected to skip that
			// line while keeping Rpm and Temp of the same message. For the frame 10 27 F6, Rpm is
			// little-endian 0x2710 = 10000, times 0.25 = 2500. Temp is big-endian byte 2, 0xF6
			// signed = -10, plus -40 = -50.
			File.WriteAllLines(file, new[]
			{
				"VERSION \"\"",
				"BO_ 256 Engine: 8 ECU",
				" SG_ Rpm : 0|16@1+ (0.25,0) [0|16383] \"rpm\" Vector__XXX",
				" SG_ Temp : 23|8@0- (1,-40) [-40|215] \"degC\" Vector__XXX",
				" SG_ Broken : x|8@1+ (1,0) [0|1] \"\" Vector__XXX",
				"BO_ " + Extended + " Ext: 8 ECU",
				" SG_ Level : 7|12@0+ (0.1,0) [0|400] \"%\" Vector__XXX",
				" SG_ Delta : 16|8@1- (0.5,1) [0|0] \"\" Vector__XXX",
			});
			return file;
		}

		/// <summary>The log: 0x100 and the extended message on both buses.</summary>
		static string CanLog()
		{
			string file = Helpers.TwoChannelRxd();
			// Each round also puts each message on the bus it is not mapped to: 0x100 with FF
			// bytes on CAN 1, and the extended ID with zeros on CAN 0. A decoder that ignored the
			// bus would plot those. Rounds are one second apart, so the CAN 1 extended frames fall
			// at 0.2, 1.2 and 2.2 s.
			for (int i = 0; i < 3; i++)
			{
				Helpers.AppendFrame(file, i, 0, 0x100, false, 0x10, 0x27, 0xF6, 0, 0, 0, 0, 0);
				Helpers.AppendFrame(file, i + 0.1, 1, 0x100, false, 0xFF, 0xFF, 0xFF, 0xFF, 0, 0, 0, 0);
				Helpers.AppendFrame(file, i + 0.2, 1, 0x18FF0001, true, 0xAB, 0xC0, 0xFE, 0, 0, 0, 0, 0);
				Helpers.AppendFrame(file, i + 0.3, 0, 0x18FF0001, true, 0, 0, 0, 0, 0, 0, 0, 0);
			}
			return file;
		}

		/// <summary>
		/// The library is the only FormDbcLibrary hosted in the left panel of the split container.
		/// </summary>
		static FormDbcLibrary Library(FormDbcToBus form) => form.splitContainerMain.Panel1.Controls.OfType<FormDbcLibrary>().Single();

		static MultiColumnTreeView BusTree(FormDbcToBus form) => form.Get<MultiColumnTreeView>("busTree");

		/// <summary>Drops a library node onto a row of the bus tree, as a mouse drag does.</summary>
		static void Drop(FormDbcToBus form, TreeNodeAdv node, int row)
		{
			MultiColumnTreeView tree = BusTree(form);
			TreeView view = tree.Controls.OfType<TreeView>().Single();
			// The row counts visible rows of the inner TreeView from the top. Flatten descends
			// only into expanded nodes, so a collapsed bus hides its children from the count.
			Rectangle bounds = view.Nodes.Cast<TreeNode>().SelectMany(Flatten).ElementAt(row).Bounds;
			// The point is two pixels into the row and at its vertical middle, in screen
			// coordinates as DragEventArgs carries them.
			Point at = tree.PointToScreen(new Point(bounds.Left + 2, bounds.Top + bounds.Height / 2));
			DragEventArgs e = new DragEventArgs(new DataObject(node), 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.None);
			form.Call("busTree_DragOver", tree, e);
			// DragOver must accept the node as a copy; otherwise the DragDrop call that follows
			// would not test a real drop.
			Assert.Equal(DragDropEffects.Copy, e.Effect);
			form.Call("busTree_DragDrop", tree, e);
		}

		static IEnumerable<TreeNode> Flatten(TreeNode node) => new[] { node }.Concat(node.IsExpanded ? node.Nodes.Cast<TreeNode>().SelectMany(Flatten) : Enumerable.Empty<TreeNode>());

		/// <summary>
		/// Gives each node's text followed by its children's shapes in brackets, so a message with
		/// two signals gives Engine (0x100)(Rpm(),Temp()).
		/// </summary>
		static string Shape(TreeNodeAdv node) => node.Text + "(" + string.Join(",", node.Nodes.Select(Shape)) + ")";

		/// <summary>Opens the mapping with the DBC file in the library, 0x100 on CAN 0 and the extended message on CAN 1.</summary>
		static FormDbcToBus Mapped(FormRXD main)
		{
			FormDbcToBus form = main.OpenDbcToBus();
			FormDbcLibrary library = Library(form);
			DBC dbc = library.AddFile(DbcFile());
			// The library tree's Tag maps each parsed message to the node that shows it.
			var nodes = (Dictionary<object, TreeNodeAdv>)library.Tree.Tag;
			// Row 1 is dropped on before row 0, so children that a drop leaves shown under CAN 0
			// cannot push CAN 1 off row 1.
			Drop(form, nodes[dbc.Messages[1]], 1);
			Drop(form, nodes[dbc.Messages[0]], 0);
			return form;
		}

		[Fact]
		public void DbcFileIsReadAndSignalsDecode()
		{
			DBC dbc = DBC.Load(DbcFile());
			Assert.Equal(new uint[] { 0x100, Extended }, dbc.Messages.Select(m => m.FullID));
			Assert.Equal(new[] { "Rpm", "Temp" }, dbc.Messages[0].Items.Select(i => i.Name));
			DbcItem temp = dbc.Messages[0].Items[1];
			Assert.Equal(DBCByteOrder.Motorola, temp.ByteOrder);
			Assert.Equal(DBCValueType.Signed, temp.ValueType);
			Assert.Equal("degC", temp.Units);

			byte[] frame = { 0x10, 0x27, 0xF6, 0, 0, 0, 0, 0 };
			Assert.Equal(2500, dbc.Messages[0].Items[0].Decode(frame));
			Assert.Equal(-50, temp.Decode(frame));
			frame = new byte[] { 0xAB, 0xC0, 0xFE };
			// Level is big-endian from bit 7: all of 0xAB, then the top four bits of 0xC0, give
			// 0xABC = 2748, times 0.1 = 274.8. Delta is byte 2, 0xFE signed = -2, times 0.5 plus 1
			// = 0.
			Assert.Equal(274.8, dbc.Messages[1].Items[0].Decode(frame), 6);
			Assert.Equal(0, dbc.Messages[1].Items[1].Decode(frame));
			// A one-byte frame cannot hold the 16 bits of Rpm, so the decode yields NaN instead of
			// a value.
			Assert.True(double.IsNaN(dbc.Messages[0].Items[0].Decode(new byte[1])));
			DbcItem single = new DbcItem { StartBit = 0, Length = 32, ValueType = DBCValueType.IEEEFloat };
			// With IEEEFloat the 32 bits are read as a single-precision float, so the bytes of
			// 1.5f decode to 1.5.
			Assert.Equal(1.5, single.Decode(BitConverter.GetBytes(1.5f)));
		}

		[Fact]
		public void LibraryTreeHoldsFilesMessagesAndSignalsAndRefusesRemovingAMappedFile()
		{
			using (FormRXD main = new FormRXD())
			{
				FormDbcToBus form = main.OpenDbcToBus();
				FormDbcLibrary library = Library(form);
				// The library's tree is the same object as the form's private sourcelib field.
				Assert.Same(library.Tree, form.Get<MultiColumnTreeView>("sourcelib"));
				DBC dbc = library.AddFile(DbcFile());
				TreeNodeAdv file = library.Tree.Nodes.Single();
				Assert.Equal("Engine (0x100)(Rpm(),Temp())", Shape(file.Nodes[0]));
				Assert.Same(dbc.Messages[0].Items[1], file.Nodes[0].Nodes[1].TagObject);
				Assert.Same(file.Nodes[1], ((Dictionary<object, TreeNodeAdv>)library.Tree.Tag)[dbc.Messages[1]]);

				// Dropping a single signal is enough to map its file. After that, even removing
				// its message node is refused, and the DBC stays in the configuration's library.
				Drop(form, file.Nodes[0].Nodes[0], 0);
				Assert.False(library.RemoveFile(file.Nodes[0]));
				Assert.Contains(dbc, main.dbcConfig.ObjLibrary.DBCFiles);

				// Deleting the file node under CAN 0 through the context menu removes the mapping.
				// Only then does the library let the file go, and the configuration loses it too.
				BusTree(form).SelectedNode = BusTree(form).Nodes[0].Nodes[0];
				form.Call("popupDelete_Click", null, EventArgs.Empty);
				Assert.Empty(BusTree(form).Nodes[0].Nodes);
				Assert.True(library.RemoveFile(file));
				Assert.Empty(library.Tree.Nodes);
				Assert.Empty(main.dbcConfig.ObjLibrary.DBCFiles);
				form.Close();
			}
		}

		[Fact]
		public void DroppingMergesIntoTheNodesAlreadyOnTheBus()
		{
			using (FormRXD main = new FormRXD())
			{
				FormDbcToBus form = Mapped(main);
				MultiColumnTreeView bus = BusTree(form);
				string file = bus.Nodes[0].Nodes[0].Text;
				Assert.Equal("CAN 0(" + file + "(Engine (0x100)(Rpm(),Temp())))", Shape(bus.Nodes[0]));
				Assert.Equal("CAN 1(" + file + "(Ext (0x18FF0001)(Level(),Delta())))", Shape(bus.Nodes[1]));

				// Removing Temp straight from the bus tree leaves a message node that is present
				// but incomplete.
				bus.Nodes[0].Nodes[0].Nodes[0].Nodes.RemoveAt(1);
				// Dropping the whole file on CAN 0 adds the missing Ext message but leaves the
				// existing Engine node as it is, still without Temp. Dropping the Temp signal
				// itself then puts it back after Rpm.
				Drop(form, Library(form).Tree.Nodes[0], 0);
				Assert.Equal("CAN 0(" + file + "(Engine (0x100)(Rpm()),Ext (0x18FF0001)(Level(),Delta())))", Shape(bus.Nodes[0]));
				Drop(form, Library(form).Tree.Nodes[0].Nodes[0].Nodes[1], 0);
				Assert.Equal("Engine (0x100)(Rpm(),Temp())", Shape(bus.Nodes[0].Nodes[0].Nodes[0]));
				// The signals added with Ext carry their DbcItem as TagObject, just as the
				// library's signal nodes do.
				Assert.All(bus.Nodes[0].Nodes[0].Nodes[1].Nodes, n => Assert.IsType<DbcItem>(n.TagObject));
				form.Close();
			}
		}

		[Fact]
		public void MappingIsKeptAndRestoredPassingOverSignalsNoLongerInTheLibrary()
		{
			using (FormRXD main = new FormRXD())
			{
				FormDbcToBus form = Mapped(main);
				string before = Shape(BusTree(form).Root);
				form.Close();
				// Closing the form stores the mapping: one entry per mapped signal, four in all,
				// and one extSignals entry per bus, CAN 0 then CAN 1.
				Assert.Equal(4, main.dbcConfig.Count);
				Assert.Equal(new byte[] { 0, 1 }, main.extSignals.Select(m => m.BusChannel));
				Assert.Equal(new[] { "Rpm", "Temp" }, main.extSignals[0].Signals.Select(s => s.Name));

				// An entry naming a signal Gone, which the file lacks, is added for 0x100 on CAN
				// 1. Reopening must pass over it and rebuild exactly the tree saved before.
				main.dbcConfig.Add(new ReferenceDbcChannel { BusChannelIndex = 1, FileName = main.dbcConfig.ObjLibrary.DBCFiles[0].FileNameSerialized, MessageID = 0x100, SignalName = "Gone" });
				form = main.OpenDbcToBus();
				Assert.Equal(before, Shape(BusTree(form).Root));
				form.Close();
			}
		}

		[Fact]
		public void ScopeShowsTheSignalsDecodedFromTheirBus()
		{
			// ShowScope is a static switch and has to be set before OpenScope.
			OscilloscopeSetup.ShowScope = true;
			using (FormRXD main = new FormRXD(CanLog()))
			{
				Mapped(main).Close();
				using (FormScope scope = main.OpenScope())
				{
					// The log's own Speed and Temp come first, then the mapped signals. The two
					// Temp channels share a name but not an Identifier.
					Assert.Equal(new[] { "Speed", "Temp", "Rpm", "Temp", "Level", "Delta" }, scope.Channels.Select(c => c.Name));
					Assert.Equal(6, scope.Channels.Select(c => c.Identifier).Distinct().Count());
					double[] Values(int i) => scope.Channels[i].LineSeries.Points.Select(p => p.YValues[0]).ToArray();
					// The values come only from 0x100 on CAN 0 and the extended ID on CAN 1.
					// Delta's times are those of the CAN 1 extended frames.
					Assert.Equal(new double[] { 2500, 2500, 2500 }, Values(2));
					Assert.Equal(new double[] { -50, -50, -50 }, Values(3));
					Assert.Equal(274.8, Values(4)[0], 6);
					Assert.Equal(new double[] { 0, 0, 0 }, Values(5));
					Assert.Equal(new[] { 0.2, 1.2, 2.2 }, scope.Channels[5].LineSeries.Points.Select(p => Math.Round(p.XValue, 6)));
				}
			}
		}
	}
}
