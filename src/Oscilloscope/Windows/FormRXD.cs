using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FennoRel.FileObjects;
using Oscilloscope.Base;
using RXD.Base;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;

namespace Oscilloscope.Windows
{
	/// <summary>
	/// The viewer's main window: opens an .rxd log, shows it for export, maps DBC signals onto
	/// the CAN buses and opens the scope.
	/// </summary>
	public class FormRXD : MetroForm
	{
		public BinRXD rxd;
		public ExportDbcCollection extSignals;

		/// <summary>The DBC mapping kept between openings of FormDbcToBus, with the DBC library.</summary>
		internal readonly ReferenceCollection dbcConfig = new ReferenceCollection();
		internal readonly FormScope exportScope = new FormScope(null) { TopLevel = false, Dock = DockStyle.Fill };
		internal readonly ToolStripStatusLabel status = new ToolStripStatusLabel();
		readonly ToolStripMenuItem mnuScope, mnuDbcToBus;

		public FormRXD(string FileName = null)
		{
			Text = "RXD viewer";
			ClientSize = new Size(1000, 640);
			OscilloscopeSetup.OnFormInit?.Invoke(this);
			OscilloscopeSetup.OnInitDbcLibraryInstance = InitDbcLibrary;

			MenuStrip menu = new MenuStrip();
			ToolStripMenuItem file = new ToolStripMenuItem("&File");
			file.DropDownItems.Add("&Open...", null, (s, e) => AskOpen());
			file.DropDownItems.Add("E&xit", null, (s, e) => Close());
			ToolStripMenuItem view = new ToolStripMenuItem("&View");
			mnuScope = new ToolStripMenuItem("&Scope", null, (s, e) => OpenScope()) { Enabled = false };
			mnuDbcToBus = new ToolStripMenuItem("&DBC to bus...", null, (s, e) => OpenDbcToBus());
			view.DropDownItems.AddRange(new ToolStripItem[] { mnuScope, mnuDbcToBus });
			menu.Items.AddRange(new ToolStripItem[] { file, view });
			StatusStrip statusStrip = new StatusStrip();
			statusStrip.Items.Add(status);
			Controls.Add(exportScope);
			Controls.Add(menu);
			Controls.Add(statusStrip);
			MainMenuStrip = menu;
			exportScope.Show();

			if (FileName != null)
				OpenFile(FileName);
		}

		MetroForm InitDbcLibrary(Control ParentControl, out MultiColumnTreeView libTree)
		{
			FormDbcToBus owner = ParentControl.FindForm() as FormDbcToBus;
			return FormDbcLibrary.Create(dbcConfig.ObjLibrary, ParentControl, (object node, ref bool abort) => abort |= owner != null && owner.IsInUse(node), out libTree);
		}

		/// <summary>Opens the log and shows it for export; a file that cannot be opened is reported in the status bar.</summary>
		public bool OpenFile(string FileName)
		{
			try
			{
				if (!File.Exists(FileName))
					throw new FileNotFoundException("File not found: " + FileName);
				BinRXD opened = new BinRXD(FileName, DateTime.Now);
				rxd?.Dispose();
				rxd = opened;
				if (!exportScope.LoadFile(FileName))
					throw new InvalidDataException("The log's channels cannot be read.");
				// Mono's grid keeps the column bindings of its first bind, made before any channels
				// were loaded when the window was shown first: bind it anew to the loaded channels.
				DataGridView grid = (DataGridView)exportScope.Controls.Find("gridItems", true)[0];
				object channels = grid.DataSource;
				grid.DataSource = null;
				grid.DataSource = channels;
				Text = "RXD viewer - " + Path.GetFileName(FileName);
				status.Text = FileName;
				mnuScope.Enabled = true;
				return true;
			}
			catch (Exception e)
			{
				status.Text = "Cannot open " + FileName + ": " + e.Message;
				return false;
			}
		}

		void AskOpen()
		{
			using (OpenFileDialog dialog = new OpenFileDialog { Filter = BinRXD.Filter })
				if (dialog.ShowDialog(this) == DialogResult.OK)
					OpenFile(dialog.FileName);
		}

		public FormScope OpenScope()
		{
			FormScope scope = new FormScope(this);
			scope.Show(this);
			return scope;
		}

		/// <summary>Opens the mapping as it was left; on closing it is kept and its signals are decoded.</summary>
		public FormDbcToBus OpenDbcToBus()
		{
			FormDbcToBus form = new FormDbcToBus(this);
			form.RestoreConfiguration(dbcConfig);
			form.FormClosed += (s, e) =>
			{
				form.UpdateConfiguration(dbcConfig);
				extSignals = form.GetExportCollection();
			};
			form.Show(this);
			return form;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			rxd?.Dispose();
		}
	}
}
