// Stand-in for the Syncfusion Essential Windows Forms controls (a paid library that no registry
// here serves): only the members that the project's forms call, on plain Windows Forms controls.
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
	/// <summary>A plain form that takes the caption colours; the caption bar is the system's.</summary>
	public class MetroForm : Form
	{
		public Color BorderColor { get; set; }
		public Color CaptionBarColor { get; set; }
		public Color CaptionButtonColor { get; set; }
		public Color CaptionButtonHoverColor { get; set; }
		public Font CaptionFont { get; set; }
		public Color CaptionForeColor { get; set; }
		public Color MetroColor { get; set; }
	}
}

namespace Syncfusion.Windows.Forms.Tools
{
	public enum LauncherStyle { Office12, Office2007, Metro }

	public enum ToolStripExStyle { Default, Office2016, Metro }

	/// <summary>A plain ToolStrip; the ribbon-style extras are stored only.</summary>
	public class ToolStripEx : ToolStrip
	{
		public bool ClickThrough { get; set; }
		public Image Image { get; set; }
		public bool Office12Mode { get; set; }
		public bool ShowCaption { get; set; }
		public bool ShowLauncher { get; set; }
		public LauncherStyle LauncherStyle { get; set; }
		public string ThemeName { get; set; }
		public ToolStripExStyle VisualStyle { get; set; }
	}
}

namespace Syncfusion.Drawing
{
	public class BrushInfo
	{
		public readonly Color BackColor;

		public BrushInfo(Color color)
		{
			BackColor = color;
		}
	}
}
