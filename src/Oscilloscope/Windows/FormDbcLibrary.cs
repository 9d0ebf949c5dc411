using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FennoRel.FileObjects;
using Oscilloscope.Base;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;

namespace Oscilloscope.Windows
{
	/// <summary>
	/// The DBC library: a tree of DBC file, message and signal nodes whose TagObjects are the DBC
	/// objects; the tree's Tag maps each object to its node, and a dragged node carries itself.
	/// </summary>
	public class FormDbcLibrary : MetroForm
	{
		readonly ObjectLibrary library;
		readonly Dictionary<object, TreeNodeAdv> nodeMap = new Dictionary<object, TreeNodeAdv>();
		public readonly MultiColumnTreeView Tree = new MultiColumnTreeView { Dock = DockStyle.Fill };

		/// <summary>Asked before a DBC file is removed; setting AbortOperation keeps it.</summary>
		public event BeforeRemoveNotifier BeforeRemove;

		public FormDbcLibrary(ObjectLibrary library)
		{
			this.library = library;
			Text = "DBC library";
			OscilloscopeSetup.OnFormInit?.Invoke(this);
			ToolStrip tools = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
			tools.Items.Add("Add DBC...", null, (s, e) => AskAdd());
			tools.Items.Add("Remove", null, (s, e) => AskRemove());
			Controls.Add(Tree);
			Controls.Add(tools);
			Tree.Tag = nodeMap;
			Tree.ItemDrag += (s, e) => Tree.DoDragDrop(e.Item, DragDropEffects.Copy);
			foreach (DBC dbc in library.DBCFiles)
				AddNode(dbc);
		}

		/// <summary>Places a library window into the parent control and gives out its tree.</summary>
		public static MetroForm Create(ObjectLibrary library, Control ParentControl, BeforeRemoveNotifier beforeRemove, out MultiColumnTreeView libTree)
		{
			FormDbcLibrary form = new FormDbcLibrary(library) { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
			form.BeforeRemove += beforeRemove;
			ParentControl.Controls.Add(form);
			form.Show();
			libTree = form.Tree;
			return form;
		}

		void AddNode(DBC dbc)
		{
			TreeNodeAdv file = Tree.Nodes.Add(Path.GetFileName(dbc.FileNameSerialized));
			Map(file, dbc, 0);
			foreach (DbcMessage message in dbc.Messages)
			{
				TreeNodeAdv msg = file.Nodes.Add($"{message.Name} (0x{message.FullID & 0x7FFFFFFF:X})");
				Map(msg, message, 1);
				foreach (DbcItem item in message.Items)
					Map(msg.Nodes.Add(item.Name), item, 2);
			}
		}

		void Map(TreeNodeAdv node, object tag, int image)
		{
			node.TagObject = tag;
			node.LeftImageIndices = new[] { image };
			nodeMap[tag] = node;
		}

		public DBC AddFile(string FileName)
		{
			DBC dbc = DBC.Load(FileName);
			library.DBCFiles.Add(dbc);
			AddNode(dbc);
			return dbc;
		}

		/// <summary>Removes the DBC file of the node unless BeforeRemove aborts; false then.</summary>
		public bool RemoveFile(TreeNodeAdv node)
		{
			while (node.Level > 1)
				node = node.Parent;
			bool abort = false;
			BeforeRemove?.Invoke(node, ref abort);
			if (abort)
				return false;
			library.DBCFiles.Remove((DBC)node.TagObject);
			Unmap(node);
			node.Parent.Nodes.Remove(node);
			return true;
		}

		void Unmap(TreeNodeAdv node)
		{
			nodeMap.Remove(node.TagObject);
			foreach (TreeNodeAdv child in node.Nodes)
				Unmap(child);
		}

		void AskAdd()
		{
			using (OpenFileDialog dialog = new OpenFileDialog { Filter = "DBC files (*.dbc)|*.dbc", Multiselect = true })
				if (dialog.ShowDialog(this) == DialogResult.OK)
					foreach (string file in dialog.FileNames)
						try
						{
							AddFile(file);
						}
						catch (Exception e)
						{
							MessageBox.Show(this, e.Message, Text);
						}
		}

		void AskRemove()
		{
			if (Tree.SelectedNode != null && !RemoveFile(Tree.SelectedNode))
				MessageBox.Show(this, Tree.SelectedNode.Text + " is mapped onto a bus and stays in the library.", Text);
		}
	}
}
