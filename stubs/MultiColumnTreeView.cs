// Stand-in for Syncfusion's MultiColumnTreeView (a paid library that no registry here serves):
// a plain Windows Forms TreeView that holds TreeNodeAdv nodes; the extra columns and styles that
// the designers set are stored only.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
	public enum MultiColumnVisualStyle { Default, Metro }

	public class TreeNodeAdvStyleInfo
	{
		public int CheckBoxTickThickness { get; set; }
		public Color CheckBoxBorderColor { get; set; }
		public Color CheckColor { get; set; }
		public Color DisabledCheckColor { get; set; }
		public Color DisabledOptionButtonColor { get; set; }
		public bool EnabledButtons { get; set; }
		public Color HoverCheckColor { get; set; }
		public Color HoverOptionButtonColor { get; set; }
		public bool InteractiveCheckBox { get; set; }
		public Color IntermediateCheckColor { get; set; }
		public Color IntermediateDisabledCheckColor { get; set; }
		public Color IntermediateHoverCheckColor { get; set; }
		public int NoChildrenImgIndex { get; set; }
		public Color OptionButtonColor { get; set; }
		public Color SelectedOptionButtonColor { get; set; }
		public bool ShowPlusMinus { get; set; }
	}

	public class TreeNodeAdvSubItemStyleInfo
	{
	}

	public class TreeColumnAdvStyleInfo
	{
		public Border3DStyle Border3DStyle { get; set; }
		public Color BorderColor { get; set; }
		public Border3DSide BorderSides { get; set; }
		public ButtonBorderStyle BorderSingle { get; set; }
		public BorderStyle BorderStyle { get; set; }
		public Color HighlightBorderColor { get; set; }
		public StringAlignment HorizontalAlignment { get; set; }
	}

	public class TreeColumnAdv : TreeColumnAdvStyleInfo
	{
		public Font Font { get; set; }
		public bool Highlighted { get; set; }
		public string Text { get; set; }
		public int Width { get; set; }
	}

	public class StyleNamePair
	{
		public readonly string Name;
		public readonly object Style;

		public StyleNamePair(string name, object style)
		{
			Name = name;
			Style = style;
		}
	}

	public class ThemeStyleInfo
	{
		public TreeColumnAdvStyleInfo TreeColumnAdvStyle { get; } = new TreeColumnAdvStyleInfo();
		public TreeNodeAdvStyleInfo TreeNodeAdvStyle { get; } = new TreeNodeAdvStyleInfo();
	}

	/// <summary>The help text and tool tip controls of the tree: plain labels.</summary>
	public class ThemedLabel : Label
	{
		public string BaseThemeName { get; set; }
	}

	/// <summary>A node; the shown TreeNode carries it in its Tag.</summary>
	public class TreeNodeAdv
	{
		internal readonly TreeNode node;
		internal MultiColumnTreeView owner;
		int[] leftImageIndices = new int[0];

		public TreeNodeAdv(string text = "") : this(new TreeNode(text), null)
		{
		}

		internal TreeNodeAdv(TreeNode shown, TreeNodeCollection shownChildren)
		{
			node = shown;
			node.Tag = this;
			Nodes = new TreeNodeAdvCollection(this, shownChildren ?? node.Nodes);
		}

		public string Text { get => node.Text; set => node.Text = value; }
		public TreeNodeAdvCollection Nodes { get; }
		public TreeNodeAdv Parent { get; internal set; }
		public object TagObject { get; set; }
		/// <summary>The tree's root is level 0, its top nodes level 1.</summary>
		public int Level => Parent == null ? 0 : Parent.Level + 1;
		public int Index => Parent == null ? 0 : Parent.Nodes.IndexOf(this);
		public MultiColumnTreeView TreeView => Parent == null ? owner : Parent.TreeView;

		public int[] LeftImageIndices
		{
			get => leftImageIndices;
			set
			{
				leftImageIndices = value;
				// Only the first index is shown, as the TreeNode's image, whereas Syncfusion's
				// tree draws every image listed in LeftImageIndices.
				node.ImageIndex = node.SelectedImageIndex = value.Length > 0 ? value[0] : -1;
			}
		}

		/// <summary>A copy of the node and its subtree, TagObjects included, with no parent.</summary>
		public TreeNodeAdv Clone()
		{
			TreeNodeAdv copy = new TreeNodeAdv(Text) { TagObject = TagObject, LeftImageIndices = LeftImageIndices };
			foreach (TreeNodeAdv child in Nodes)
				copy.Nodes.Add(child.Clone());
			return copy;
		}

		public void Expand() => node.Expand();
	}

	/// <summary>The children of a node, kept in step with the shown TreeNodes.</summary>
	public class TreeNodeAdvCollection : Collection<TreeNodeAdv>
	{
		readonly TreeNodeAdv parent;
		readonly TreeNodeCollection shown;

		internal TreeNodeAdvCollection(TreeNodeAdv parent, TreeNodeCollection shown)
		{
			this.parent = parent;
			this.shown = shown;
		}

		public TreeNodeAdv Add(string text)
		{
			TreeNodeAdv node = new TreeNodeAdv(text);
			Add(node);
			return node;
		}

		protected override void InsertItem(int index, TreeNodeAdv item)
		{
			item.Parent = parent;
			base.InsertItem(index, item);
			shown.Insert(index, item.node);
		}

		protected override void RemoveItem(int index)
		{
			this[index].Parent = null;
			shown.RemoveAt(index);
			base.RemoveItem(index);
		}

		protected override void ClearItems()
		{
			foreach (TreeNodeAdv item in this)
				item.Parent = null;
			shown.Clear();
			base.ClearItems();
		}

		protected override void SetItem(int index, TreeNodeAdv item)
		{
			RemoveItem(index);
			InsertItem(index, item);
		}
	}

	public class MultiColumnTreeView : Control, ISupportInitialize
	{
		readonly TreeView view = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

		public MultiColumnTreeView()
		{
			Root = new TreeNodeAdv(new TreeNode(), view.Nodes) { owner = this };
			Controls.Add(view);
			view.AfterSelect += (s, e) => AfterSelect?.Invoke(this, EventArgs.Empty);
			view.ItemDrag += (s, e) => ItemDrag?.Invoke(this, new ItemDragEventArgs(e.Button, ((TreeNode)e.Item).Tag));
			view.DragOver += (s, e) => OnDragOver(e);
			view.DragDrop += (s, e) => OnDragDrop(e);
		}

		public event EventHandler AfterSelect;
		/// <summary>Raised when a node is dragged; the Item is the TreeNodeAdv.</summary>
		public event ItemDragEventHandler ItemDrag;

		public TreeNodeAdv Root { get; }
		public TreeNodeAdvCollection Nodes => Root.Nodes;

		public TreeNodeAdv SelectedNode
		{
			get => view.SelectedNode?.Tag as TreeNodeAdv;
			set => view.SelectedNode = value?.node;
		}

		/// <summary>The node at a point in this control's client coordinates, or null.</summary>
		public TreeNodeAdv GetNodeAtPoint(Point point) => view.GetNodeAt(view.PointToClient(PointToScreen(point)))?.Tag as TreeNodeAdv;

		public override bool AllowDrop { get => view.AllowDrop; set => view.AllowDrop = base.AllowDrop = value; }
		public override ContextMenuStrip ContextMenuStrip { get => view.ContextMenuStrip; set => view.ContextMenuStrip = value; }
		public bool FullRowSelect { get => view.FullRowSelect; set => view.FullRowSelect = value; }
		public bool HideSelection { get => view.HideSelection; set => view.HideSelection = value; }
		public int ItemHeight { get => view.ItemHeight; set => view.ItemHeight = value; }
		public ImageList LeftImageList { get => view.ImageList; set => view.ImageList = value; }

		public void BeginInit() => view.BeginUpdate();
		public void EndInit() => view.EndUpdate();

		public bool AutoAdjustMultiLineHeight { get; set; }
		public bool AutoGenerateColumns { get; set; }
		public List<StyleNamePair> BaseStylePairs { get; } = new List<StyleNamePair>();
		public Size BeforeTouchSize { get; set; }
		public Border3DStyle Border3DStyle { get; set; }
		public Border3DSide BorderSides { get; set; }
		public ButtonBorderStyle BorderSingle { get; set; }
		public BorderStyle BorderStyle { get; set; }
		public List<TreeColumnAdv> Columns { get; } = new List<TreeColumnAdv>();
		public BrushInfo ColumnsHeaderBackground { get; set; }
		public int HeaderHeight { get; set; }
		public ThemedLabel HelpTextControl { get; } = new ThemedLabel();
		public BrushInfo InactiveSelectedNodeBackground { get; set; }
		public Color InactiveSelectedNodeForeColor { get; set; }
		public bool InteractiveCheckBoxes { get; set; }
		public bool KeepDottedSelection { get; set; }
		public Color MetroColor { get; set; }
		public bool MetroScrollBars { get; set; }
		public int NoChildrenImgIndex { get; set; }
		public Color NodeHoverColor { get; set; }
		public BrushInfo SelectedNodeBackground { get; set; }
		public Color SelectedNodeForeColor { get; set; }
		public MultiColumnVisualStyle Style { get; set; }
		public string ThemeName { get; set; }
		public ThemeStyleInfo ThemeStyle { get; } = new ThemeStyleInfo();
		public ThemedLabel ToolTipControl { get; } = new ThemedLabel();
	}
}
