/*
 * Pairs a signal library tree with a bus tree, so a user can drag DBC files, messages or signals
 * onto one of two CAN nodes. The library tree is created by a setup hook inside the left panel,
 * and that tree keeps a map from DBC objects to its nodes in its Tag. CopyChannel rebuilds the
 * dragged node's file/message/signal path under the chosen CAN node, reusing nodes whose TagObject
 * already matches. UpdateConfiguration and GetExportCollection walk the four-level bus tree (CAN,
 * file, message, signal) to produce saved references or export data. RestoreConfiguration replays
 * saved references through CopyChannel.
 */
using FennoRel.FileObjects;
using Oscilloscope.Base;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Oscilloscope.Windows
{
	public class FormDbcToBus : MetroForm
	{
		#region Variables
		internal readonly FormRXD rxdMain;
		private MultiColumnTreeView sourcelib;
		private TreeNodeAdv Can0;
		private TreeNodeAdv Can1;
		private IContainer components;
		private MultiColumnTreeView busTree;
		public SplitContainer splitContainerMain;
		private ImageList imageList1;
		private ContextMenuStrip contextTarget;
        private ToolStripMenuItem popupDelete;
		#endregion

		#region Constructors
		/// <summary>
		/// InitializeComponent must run before busTree is used. CAN 0 is added first so that its
		/// node Index matches BusChannelIndex 0 in saved references. Image 4 is the "can
		/// bus_16.png" entry of imageList1.
		/// </summary>
		public FormDbcToBus(FormRXD ParentForm)
		{
			rxdMain = ParentForm;
			InitializeComponent();
			Tag = ParentForm;

			OscilloscopeSetup.OnFormInit?.Invoke(this);

			Can0 = busTree.Nodes.Add("CAN 0");
			Can0.LeftImageIndices = new int[] { 4 };
			Can0.Expand();

			Can1 = busTree.Nodes.Add("CAN 1");
			Can1.LeftImageIndices = new int[] { 4 };
			Can1.Expand();
			OscilloscopeSetup.OnInitDbcLibraryInstance?.Invoke(splitContainerMain.Panel1, out sourcelib);
        }
		#endregion

		#region Functions
		/// <summary>
		/// Searches only the direct children and matches them with Equals on TagObject, so the
		/// underlying DBC object decides a match and the text does not; returns null when nothing
		/// matches.
		/// </summary>
		private TreeNodeAdv FindDestChild(TreeNodeAdv TargetParentNode, TreeNodeAdv DbcNode)
		{
			foreach (TreeNodeAdv child in TargetParentNode.Nodes)
			{
				if (Equals(child.TagObject, DbcNode.TagObject))
				{
					return child;
				}
			}
			return null;
		}
		#endregion

		#region Event handling
		/// <summary>
		/// Climbs from the node under the cursor to its CAN-level ancestor (Level 1); a drop on
		/// empty space finds no node and does nothing.
		/// </summary>
		private void busTree_DragDrop(object sender, DragEventArgs e)
		{
			TreeNodeAdv destCan = busTree.GetNodeAtPoint(busTree.PointToClient(new Point(e.X, e.Y)));
			while (destCan != null)
			{
				if (destCan.Level <= 1)
				{
					CopyChannel((TreeNodeAdv)e.Data.GetData(typeof(TreeNodeAdv)), destCan);
					return;
				}
				destCan = destCan.Parent;
			}
		}
		/// <summary>
		/// Expects dest to be a Clone of source with the same child count and order, and copies
		/// TagObject at every depth of the cloned branch.
		/// </summary>
		private void CopySubTagObjects(TreeNodeAdv source, TreeNodeAdv dest)
		{
			dest.TagObject = source.TagObject;
			for (int i = 0; i < source.Nodes.Count; i++)
			{
				CopySubTagObjects(source.Nodes[i], dest.Nodes[i]);
			}
		}
		/// <summary>
		/// dest[0] is the CAN node and dest[x+1] is the node found or created at depth x+1. For
		/// example, dragging a message (Level 2) sets src[0] to its file and src[1] to the message,
		/// and src[2] stays null. At x=0 the file is found or cloned with its children cleared. At
		/// x=1 the message is cloned with all its signals, or merged if it exists. At x=2 the loop
		/// breaks.
		/// </summary>
		private void CopyChannel(TreeNodeAdv sourceNode, TreeNodeAdv destNode)
		{
			TreeNodeAdv[] dest = new TreeNodeAdv[4];
			TreeNodeAdv[] src = new TreeNodeAdv[3];
			dest[0] = destNode;
			int sourceLevel = sourceNode.Level;
            while (sourceNode.Level > src.Length)
            {
				sourceNode = sourceNode.Parent;
            }
			do
			{
				src[sourceNode.Level - 1] = sourceNode;
				sourceNode = sourceNode.Parent;
            } while (sourceNode.Level > 0);

			for (int x = 0; x < src.Length; x++)
			{
				if (src[x] == null)
					break;
				destNode = FindDestChild(dest[x], src[x]);
				if (destNode == null)
				{
					dest[x + 1] = src[x].Clone();
					dest[x + 1].TagObject = src[x].TagObject;
					if (sourceLevel - 1 == x)
					{
						CopySubTagObjects(src[x], dest[x + 1]);
					}
					else
					{
						// An ancestor of the dragged node is added without its other children, so
						// only the dragged branch appears under it.
						dest[x + 1].Nodes.Clear();
					}
					dest[x].Nodes.Add(dest[x + 1]);
				}
				else
				{
					// At the dragged level, only direct children missing from the existing node
					// are added, and they are matched by TagObject so no duplicates appear.
					dest[x + 1] = destNode;
					// Copy the children
					if (sourceLevel - 1 == x)
					{
						foreach (TreeNodeAdv subSrc in src[x].Nodes)
						{
							destNode = FindDestChild(dest[x + 1], subSrc);
							if (destNode == null)
							{
								destNode = subSrc.Clone();
								destNode.TagObject = subSrc.TagObject;
								dest[x + 1].Nodes.Add(destNode);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Accepts only nodes dragged out of the library tree and selects the target CAN node as
		/// feedback. The effect becomes Copy only when such a node is under the cursor.
		/// </summary>
		private void busTree_DragOver(object sender, DragEventArgs e)
		{
			bool ok = false;

			if (e.Data.GetDataPresent(typeof(TreeNodeAdv)) && ((TreeNodeAdv)e.Data.GetData(typeof(TreeNodeAdv))).TreeView == sourcelib)
			{
				TreeNodeAdv destCan = busTree.GetNodeAtPoint(busTree.PointToClient(new Point(e.X, e.Y)));
				if (destCan != null)
				{
					while (destCan.Level > 1)
					{
						destCan = destCan.Parent;
					}
				}

				busTree.SelectedNode = destCan;
				ok = busTree.SelectedNode != null;
			}

			if (ok) e.Effect = DragDropEffects.Copy;
			else e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Compares only the file-level children of each CAN node against the given node's
		/// TagObject.
		/// </summary>
		public bool IsInUse(object node)
		{
			foreach(TreeNodeAdv canNode in busTree.Root.Nodes)
            {
				if (FindDestChild(canNode, node as TreeNodeAdv) != null)
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		#region Interface functions
		/// <summary>
		/// Resolves each reference to its file by serialized name, then its message by FullID, then
		/// its signal by name. A reference that fails at any step is skipped, and BusChannelIndex
		/// picks the CAN node by position.
		/// </summary>
		public void RestoreConfiguration(ReferenceCollection collection)
		{
			Dictionary<object, TreeNodeAdv> nodeMap = (Dictionary<object, TreeNodeAdv>)sourcelib.Tag;
			foreach (ReferenceChannel reference in collection)
			{
				if (reference is ReferenceDbcChannel)
				{
					ReferenceDbcChannel dbcChannel = reference as ReferenceDbcChannel;
					DBC dbc = collection.ObjLibrary.DBCFiles.FirstOrDefault((DBC d) => d.FileNameSerialized == dbcChannel.FileName);
					if (dbc != null)
					{
						DbcMessage dbcMessage = dbc.Messages.FirstOrDefault((DbcMessage m) => m.FullID == dbcChannel.MessageID);
						if (dbcMessage != null)
						{
							DbcItem dbcItem = dbcMessage.Items.FirstOrDefault((DbcItem s) => s.Name == dbcChannel.SignalName);
							if (dbcItem == null)
							{
								continue;
							}
							CopyChannel(nodeMap[dbcItem], busTree.Root.Nodes[dbcChannel.BusChannelIndex]);
						}
					}
				}
			}
		}
		/// <summary>
		/// Emits one reference per signal at depth four, so a file or message node without signals
		/// is not saved.
		/// </summary>
		public void UpdateConfiguration(ReferenceCollection collection)
		{
			collection.Clear();
			foreach(TreeNodeAdv can in busTree.Root.Nodes)
			{
				foreach(TreeNodeAdv dbc in can.Nodes)
                {
					foreach(TreeNodeAdv msg in dbc.Nodes)
                    {
						foreach(TreeNodeAdv sig in msg.Nodes)
                        {
							collection.Add(new ReferenceDbcChannel()
							{
								BusChannelIndex = (byte)can.Index,
								FileName = (dbc.TagObject as DBC).FileNameSerialized,
								MessageID = (msg.TagObject as DbcMessage).FullID,
								SignalName = (sig.TagObject as DbcItem).Name
							});
						}
                    }
                }
            }
		}
		/// <summary>
		/// Adds one export message for each message node, even when that message has no signals.
		/// </summary>
		public ExportDbcCollection GetExportCollection()
		{
			ExportDbcCollection retval = new ExportDbcCollection();
			foreach (TreeNodeAdv can in busTree.Root.Nodes)
			{
				foreach (TreeNodeAdv dbc in can.Nodes)
				{
					foreach (TreeNodeAdv msg in dbc.Nodes)
					{
						ExportDbcMessage m = retval.AddMessage((byte)can.Index, (DbcMessage)msg.TagObject);
						foreach (TreeNodeAdv item in msg.Nodes)
						{
							m.AddSignal((DbcItem)item.TagObject);
						}
					}
				}
			}
			return retval;
		}
		#endregion

		#region Actions and delete
		private void DeleteTargetSelection()
        {
			TreeNodeAdv node = busTree.SelectedNode;
            if (node != null)
            {
				// Removes the whole subtree. UpdatePopup keeps Delete disabled on CAN nodes, so
				// the two CAN nodes stay at indexes 0 and 1.
				node.Parent.Nodes.Remove(node);
            }
        }
		private void popupDelete_Click(object sender, EventArgs e)
		{
			DeleteTargetSelection();
		}
		/// <summary>
		/// Runs on selection and on focus, so the Delete shortcut follows the current node.
		/// </summary>
		private void UpdatePopup()
        {
			TreeNodeAdv node = busTree.SelectedNode;
            if (node != null)
            {
				popupDelete.Enabled = node.Level > 1;
            }
            else
            {
				popupDelete.Enabled = false;
            }
        }

		private void busTree_AfterSelect(object sender, EventArgs e)
		{
			UpdatePopup();
		}

		private void busTree_Enter(object sender, EventArgs e)
		{
			UpdatePopup();
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components owns the context menu and the image list.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvStyleInfo();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvSubItemStyleInfo treeNodeAdvSubItemStyleInfo1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvSubItemStyleInfo();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdvStyleInfo treeColumnAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdvStyleInfo();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv2 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv3 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv4 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv5 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv6 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv7 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv8 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv9 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv10 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDbcToBus));
			splitContainerMain = new SplitContainer();
			busTree = new MultiColumnTreeView();
			contextTarget = new ContextMenuStrip(components);
            popupDelete = new ToolStripMenuItem();
			imageList1 = new ImageList(components);
			((ISupportInitialize)splitContainerMain).BeginInit();
			splitContainerMain.Panel2.SuspendLayout();
			splitContainerMain.SuspendLayout();
			((ISupportInitialize)busTree).BeginInit();
			contextTarget.SuspendLayout();
			SuspendLayout();
			// 
			// splitContainerMain
			// 
			splitContainerMain.BackColor = Color.FromArgb(224, 224, 224);
			splitContainerMain.Dock = DockStyle.Fill;
			splitContainerMain.Location = new Point(0, 0);
			splitContainerMain.Name = "splitContainerMain";
			// 
			// splitContainerMain.Panel1
			// 
			splitContainerMain.Panel1.BackColor = Color.White;
			// 
			// splitContainerMain.Panel2
			// 
			splitContainerMain.Panel2.Controls.Add(busTree);
			splitContainerMain.Size = new Size(800, 450);
			splitContainerMain.SplitterDistance = 393;
			splitContainerMain.TabIndex = 0;
			// 
			// busTree
			// 
			busTree.AllowDrop = true;
			busTree.AutoAdjustMultiLineHeight = true;
			busTree.AutoGenerateColumns = false;
			busTree.BackColor = Color.White;
			treeNodeAdvStyleInfo1.CheckBoxTickThickness = 1;
			treeNodeAdvStyleInfo1.CheckColor = Color.FromArgb(109, 109, 109);
			treeNodeAdvStyleInfo1.DisabledCheckColor = Color.FromArgb(210, 210, 210);
			treeNodeAdvStyleInfo1.DisabledOptionButtonColor = Color.FromArgb(243, 243, 243);
			treeNodeAdvStyleInfo1.HoverCheckColor = Color.FromArgb(68, 68, 68);
			treeNodeAdvStyleInfo1.HoverOptionButtonColor = Color.FromArgb(222, 236, 249);
			treeNodeAdvStyleInfo1.InteractiveCheckBox = true;
			treeNodeAdvStyleInfo1.IntermediateCheckColor = Color.FromArgb(109, 109, 109);
			treeNodeAdvStyleInfo1.IntermediateDisabledCheckColor = Color.FromArgb(210, 210, 210);
			treeNodeAdvStyleInfo1.IntermediateHoverCheckColor = Color.FromArgb(68, 68, 68);
			treeNodeAdvStyleInfo1.NoChildrenImgIndex = -1;
			treeNodeAdvStyleInfo1.OptionButtonColor = Color.FromArgb(255, 255, 255);
			treeNodeAdvStyleInfo1.SelectedOptionButtonColor = Color.FromArgb(109, 109, 109);
			treeNodeAdvStyleInfo1.ShowPlusMinus = true;
			treeColumnAdvStyleInfo1.Border3DStyle = Border3DStyle.Flat;
			treeColumnAdvStyleInfo1.BorderSides = Border3DSide.Right;
			treeColumnAdvStyleInfo1.BorderSingle = ButtonBorderStyle.Solid;
			treeColumnAdvStyleInfo1.BorderStyle = BorderStyle.FixedSingle;
			treeColumnAdvStyleInfo1.HighlightBorderColor = Color.Transparent;
			treeColumnAdvStyleInfo1.HorizontalAlignment = StringAlignment.Near;
			busTree.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard", treeNodeAdvStyleInfo1), new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard - SubItem", treeNodeAdvSubItemStyleInfo1), new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard - Column", treeColumnAdvStyleInfo1)});
			busTree.BeforeTouchSize = new Size(403, 450);
			busTree.Border3DStyle = Border3DStyle.Flat;
			busTree.BorderSides = Border3DSide.Middle;
			busTree.BorderSingle = ButtonBorderStyle.None;
			busTree.BorderStyle = BorderStyle.FixedSingle;
			treeColumnAdv1.Border3DStyle = Border3DStyle.Flat;
			treeColumnAdv1.BorderSides = Border3DSide.Right;
			treeColumnAdv1.BorderSingle = ButtonBorderStyle.Solid;
			treeColumnAdv1.BorderStyle = BorderStyle.FixedSingle;
			treeColumnAdv1.Font = new Font("Verdana", 8F);
			treeColumnAdv1.HighlightBorderColor = Color.Transparent;
			treeColumnAdv1.Highlighted = false;
			treeColumnAdv1.HorizontalAlignment = StringAlignment.Near;
			treeColumnAdv1.Text = "Message/Signal";
			treeColumnAdv1.Width = 320;
			treeColumnAdv2.Border3DStyle = Border3DStyle.Flat;
			treeColumnAdv2.BorderSides = Border3DSide.Right;
			treeColumnAdv2.BorderSingle = ButtonBorderStyle.Solid;
			treeColumnAdv2.BorderStyle = BorderStyle.FixedSingle;
			treeColumnAdv2.Font = new Font("Verdana", 8F);
			treeColumnAdv2.HighlightBorderColor = Color.Transparent;
			treeColumnAdv2.Highlighted = false;
			treeColumnAdv2.HorizontalAlignment = StringAlignment.Near;
			treeColumnAdv2.Text = "Size";
			treeColumnAdv2.Width = 33;
			treeColumnAdv3.Border3DStyle = Border3DStyle.Flat;
			treeColumnAdv3.BorderSides = Border3DSide.Right;
			treeColumnAdv3.BorderSingle = ButtonBorderStyle.Solid;
			treeColumnAdv3.BorderStyle = BorderStyle.FixedSingle;
			treeColumnAdv3.Font = new Font("Verdana", 8F);
			treeColumnAdv3.HighlightBorderColor = Color.Transparent;
			treeColumnAdv3.Highlighted = false;
			treeColumnAdv3.HorizontalAlignment = StringAlignment.Near;
			treeColumnAdv3.Text = "Type";
			treeColumnAdv3.Width = 108;
			treeColumnAdv4.Border3DStyle = Border3DStyle.Flat;
			treeColumnAdv4.BorderSides = Border3DSide.Right;
			treeColumnAdv4.BorderSingle = ButtonBorderStyle.Solid;
			treeColumnAdv4.BorderStyle = BorderStyle.FixedSingle;
			treeColumnAdv4.Font = new Font("Verdana", 8F);
			treeColumnAdv4.HighlightBorderColor = Color.Transparent;
			treeColumnAdv4.Highlighted = false;
			treeColumnAdv4.HorizontalAlignment = StringAlignment.Near;
			treeColumnAdv4.Text = "Units/Transmitter";
			treeColumnAdv4.Width = 108;
			treeColumnAdv5.Border3DStyle = Border3DStyle.Flat;
			treeColumnAdv5.BorderSides = Border3DSide.Right;
			treeColumnAdv5.BorderSingle = ButtonBorderStyle.Solid;
			treeColumnAdv5.BorderStyle = BorderStyle.FixedSingle;
			treeColumnAdv5.Font = new Font("Verdana", 8F);
			treeColumnAdv5.HighlightBorderColor = Color.Transparent;
			treeColumnAdv5.Highlighted = false;
			treeColumnAdv5.HorizontalAlignment = StringAlignment.Near;
			treeColumnAdv5.Text = "Pos";
			treeColumnAdv5.Width = 30;
			treeColumnAdv6.Border3DStyle = Border3DStyle.Flat;
			treeColumnAdv6.BorderSides = Border3DSide.Right;
			treeColumnAdv6.BorderSingle = ButtonBorderStyle.Solid;
			treeColumnAdv6.BorderStyle = BorderStyle.FixedSingle;
			treeColumnAdv6.Font = new Font("Verdana", 8F);
			treeColumnAdv6.HighlightBorderColor = Color.Transparent;
			treeColumnAdv6.Highlighted = false;
			treeColumnAdv6.HorizontalAlignment = StringAlignment.Near;
			treeColumnAdv6.Text = "Length";
			treeColumnAdv6.Width = 48;
			treeColumnAdv7.Border3DStyle = Border3DStyle.Flat;
			treeColumnAdv7.BorderSides = Border3DSide.Right;
			treeColumnAdv7.BorderSingle = ButtonBorderStyle.Solid;
			treeColumnAdv7.BorderStyle = BorderStyle.FixedSingle;
			treeColumnAdv7.Font = new Font("Verdana", 8F);
			treeColumnAdv7.HighlightBorderColor = Color.Transparent;
			treeColumnAdv7.Highlighted = false;
			treeColumnAdv7.HorizontalAlignment = StringAlignment.Near;
			treeColumnAdv7.Text = "Order";
			treeColumnAdv7.Width = 58;
			treeColumnAdv8.Border3DStyle = Border3DStyle.Flat;
			treeColumnAdv8.BorderSides = Border3DSide.Right;
			treeColumnAdv8.BorderSingle = ButtonBorderStyle.Solid;
			treeColumnAdv8.BorderStyle = BorderStyle.FixedSingle;
			treeColumnAdv8.Font = new Font("Verdana", 8F);
			treeColumnAdv8.HighlightBorderColor = Color.Transparent;
			treeColumnAdv8.Highlighted = false;
			treeColumnAdv8.HorizontalAlignment = StringAlignment.Near;
			treeColumnAdv8.Text = "Value type";
			treeColumnAdv8.Width = 80;
			treeColumnAdv9.Border3DStyle = Border3DStyle.Flat;
			treeColumnAdv9.BorderSides = Border3DSide.Right;
			treeColumnAdv9.BorderSingle = ButtonBorderStyle.Solid;
			treeColumnAdv9.BorderStyle = BorderStyle.FixedSingle;
			treeColumnAdv9.Font = new Font("Verdana", 8F);
			treeColumnAdv9.HighlightBorderColor = Color.Transparent;
			treeColumnAdv9.Highlighted = false;
			treeColumnAdv9.HorizontalAlignment = StringAlignment.Near;
			treeColumnAdv9.Text = "Formula";
			treeColumnAdv10.Border3DStyle = Border3DStyle.Flat;
			treeColumnAdv10.BorderSides = Border3DSide.Right;
			treeColumnAdv10.BorderSingle = ButtonBorderStyle.Solid;
			treeColumnAdv10.BorderStyle = BorderStyle.FixedSingle;
			treeColumnAdv10.Font = new Font("Verdana", 8F);
			treeColumnAdv10.HighlightBorderColor = Color.Transparent;
			treeColumnAdv10.Highlighted = false;
			treeColumnAdv10.HorizontalAlignment = StringAlignment.Near;
			treeColumnAdv10.Text = "Comment";
			treeColumnAdv10.Width = 200;
			busTree.Columns.AddRange(new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv[] {
            treeColumnAdv1, treeColumnAdv2, treeColumnAdv3, treeColumnAdv4, treeColumnAdv5, treeColumnAdv6, treeColumnAdv7, treeColumnAdv8, treeColumnAdv9, treeColumnAdv10});
			busTree.ColumnsHeaderBackground = new Syncfusion.Drawing.BrushInfo(SystemColors.Control);
			busTree.ContextMenuStrip = contextTarget;
			busTree.Dock = DockStyle.Fill;
			busTree.ForeColor = SystemColors.ControlText;
			busTree.FullRowSelect = true;
			busTree.HeaderHeight = 20;
			busTree.HelpTextControl.BaseThemeName = null;
			busTree.HelpTextControl.BorderStyle = BorderStyle.FixedSingle;
			busTree.HelpTextControl.Location = new Point(0, 0);
			busTree.HelpTextControl.Name = "m_helpText";
			busTree.HelpTextControl.Size = new Size(49, 15);
			busTree.HelpTextControl.TabIndex = 0;
			busTree.HelpTextControl.Text = "help text";
			busTree.HideSelection = false;
			busTree.InactiveSelectedNodeBackground = new Syncfusion.Drawing.BrushInfo(Color.PaleTurquoise);
			busTree.InactiveSelectedNodeForeColor = Color.Black;
			busTree.InteractiveCheckBoxes = true;
			busTree.ItemHeight = 20;
			busTree.KeepDottedSelection = false;
			busTree.LeftImageList = imageList1;
			busTree.Location = new Point(0, 0);
			busTree.MetroColor = Color.LightSeaGreen;
			busTree.MetroScrollBars = true;
			busTree.Name = "busTree";
			busTree.NoChildrenImgIndex = -1;
			busTree.NodeHoverColor = Color.Empty;
			busTree.SelectedNodeBackground = new Syncfusion.Drawing.BrushInfo(Color.PaleTurquoise);
			busTree.SelectedNodeForeColor = Color.Black;
			busTree.Size = new Size(403, 450);
			busTree.Style = Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnVisualStyle.Metro;
			busTree.TabIndex = 4;
			busTree.Text = "multiColumnTreeView1";
			busTree.ThemeName = "Metro";
			busTree.ThemeStyle.TreeColumnAdvStyle.BorderColor = Color.FromArgb(171, 171, 171);
			busTree.ThemeStyle.TreeColumnAdvStyle.BorderStyle = BorderStyle.None;
			busTree.ThemeStyle.TreeNodeAdvStyle.CheckBoxBorderColor = Color.LightSeaGreen;
			busTree.ThemeStyle.TreeNodeAdvStyle.CheckBoxTickThickness = 0;
			busTree.ThemeStyle.TreeNodeAdvStyle.CheckColor = Color.FromArgb(109, 109, 109);
			busTree.ThemeStyle.TreeNodeAdvStyle.DisabledCheckColor = Color.FromArgb(210, 210, 210);
			busTree.ThemeStyle.TreeNodeAdvStyle.DisabledOptionButtonColor = Color.FromArgb(243, 243, 243);
			busTree.ThemeStyle.TreeNodeAdvStyle.EnabledButtons = true;
			busTree.ThemeStyle.TreeNodeAdvStyle.HoverCheckColor = Color.FromArgb(68, 68, 68);
			busTree.ThemeStyle.TreeNodeAdvStyle.HoverOptionButtonColor = Color.FromArgb(222, 236, 249);
			busTree.ThemeStyle.TreeNodeAdvStyle.IntermediateCheckColor = Color.FromArgb(109, 109, 109);
			busTree.ThemeStyle.TreeNodeAdvStyle.IntermediateDisabledCheckColor = Color.FromArgb(210, 210, 210);
			busTree.ThemeStyle.TreeNodeAdvStyle.IntermediateHoverCheckColor = Color.FromArgb(68, 68, 68);
			busTree.ThemeStyle.TreeNodeAdvStyle.OptionButtonColor = Color.FromArgb(255, 255, 255);
			busTree.ThemeStyle.TreeNodeAdvStyle.SelectedOptionButtonColor = Color.FromArgb(109, 109, 109);
			busTree.ToolTipControl.BackColor = SystemColors.Info;
			busTree.ToolTipControl.BaseThemeName = null;
			busTree.ToolTipControl.BorderStyle = BorderStyle.FixedSingle;
			busTree.ToolTipControl.Location = new Point(0, 0);
			busTree.ToolTipControl.Name = "m_toolTip";
			busTree.ToolTipControl.Size = new Size(41, 15);
			busTree.ToolTipControl.TabIndex = 1;
			busTree.ToolTipControl.Text = "toolTip";
			busTree.AfterSelect += busTree_AfterSelect;
			busTree.DragDrop += busTree_DragDrop;
			busTree.DragOver += busTree_DragOver;
			busTree.Enter += busTree_Enter;
			// 
			// contextTarget
			// 
			contextTarget.Items.AddRange(new ToolStripItem[] { popupDelete });
			contextTarget.Name = "contextTarget";
			contextTarget.Size = new Size(132, 26);
			// 
			// popupDelete
			// 
			popupDelete.Enabled = false;
			popupDelete.Name = "popupDelete";
			popupDelete.ShortcutKeys = Keys.Delete;
			popupDelete.Size = new Size(131, 22);
			popupDelete.Text = "Delete";
			popupDelete.Click += popupDelete_Click;
			// 
			// imageList1
			// 
			imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			imageList1.TransparentColor = Color.Transparent;
			imageList1.Images.SetKeyName(0, "dbc file 16.png");
			imageList1.Images.SetKeyName(1, "Message_16.png");
			imageList1.Images.SetKeyName(2, "DBC Signal Item 16.png");
			imageList1.Images.SetKeyName(3, "checked.png");
			imageList1.Images.SetKeyName(4, "can bus_16.png");
			// 
			// FormDbcToBus
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.FromArgb(41, 73, 95);
			BorderColor = Color.FromArgb(41, 73, 95);
			CaptionBarColor = Color.FromArgb(41, 73, 95);
			CaptionButtonColor = Color.WhiteSmoke;
			CaptionButtonHoverColor = Color.White;
			CaptionForeColor = Color.White;
			ClientSize = new Size(800, 450);
			Controls.Add(splitContainerMain);
			MetroColor = Color.LightSeaGreen;
			Name = "FormDbcToBus";
			ShowIcon = false;
			Text = "Export settings";
			splitContainerMain.Panel2.ResumeLayout(false);
			((ISupportInitialize)splitContainerMain).EndInit();
			splitContainerMain.ResumeLayout(false);
			((ISupportInitialize)busTree).EndInit();
			contextTarget.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
	}
}
