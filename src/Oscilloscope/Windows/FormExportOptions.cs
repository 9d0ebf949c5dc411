/*
 * Collects the choices for an export: the caller fills InputFiles and Channels, shows the form as
 * a dialog, and on OK reads TargetChanels, TargetType and TargetPath. ExportType turns each file
 * dialog filter into an item of the format list and gives its extension.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FennoRel.FileObjects;
using Oscilloscope.Base;
using RXD.Base;
using Syncfusion.Windows.Forms;

namespace Oscilloscope.Windows
{
	/// <summary>An export format, from its file dialog filter ("Name (*.ext)|*.ext").</summary>
	public class ExportType
	{
		public readonly string Filter;

		public ExportType(string Filter)
		{
			this.Filter = Filter;
		}

		/// <summary>
		/// Takes the pattern after the bar: "CSV files (*.csv)|*.csv" gives "*.csv", then ".csv".
		/// </summary>
		public string Extension => Path.GetExtension(Filter.Split('|')[1]);

		/// <summary>
		/// The text before the bar is what the format list shows.
		/// </summary>
		public override string ToString() => Filter.Split('|')[0];
	}

	/// <summary>Asks which files and channels to export, to which format and where.</summary>
	public class FormExportOptions : MetroForm
	{
		readonly ListBox lstInputFiles = new ListBox { Location = new Point(12, 28), Size = new Size(360, 56) };
		readonly Button btnAddFiles = new Button { Text = "Add...", Location = new Point(380, 28), Visible = false };
		readonly CheckedListBox lstChannels = new CheckedListBox { Location = new Point(12, 108), Size = new Size(360, 160), CheckOnClick = true };
		readonly ComboBox cbTargetType = new ComboBox { Location = new Point(12, 292), Size = new Size(360, 21), DropDownStyle = ComboBoxStyle.DropDownList };
		readonly TextBox tbTargetPath = new TextBox { Location = new Point(12, 336), Size = new Size(360, 21) };
		readonly Button btnBrowse = new Button { Text = "Browse...", Location = new Point(380, 335) };
		ChannelCollection channels;

		public FormExportOptions()
		{
			Text = "Export";
			ClientSize = new Size(470, 410);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			OscilloscopeSetup.OnFormInit?.Invoke(this);
			Button ok = new Button { Text = "OK", Location = new Point(216, 372) };
			Button cancel = new Button { Text = "Cancel", Location = new Point(297, 372), DialogResult = DialogResult.Cancel };
			AcceptButton = ok;
			CancelButton = cancel;
			// Labels are stacked 80, 184 and 44 pixels apart (at 10, 90, 274 and 318), so each
			// sits 18 pixels above its control.
			int y = 10;
			foreach (string caption in new[] { "Input files", "Channels", "Export to", "Target path" })
			{
				Controls.Add(new Label { Text = caption, Location = new Point(12, y), AutoSize = true });
				y += caption == "Input files" ? 80 : caption == "Channels" ? 184 : 44;
			}
			Controls.AddRange(new Control[] { lstInputFiles, btnAddFiles, lstChannels, cbTargetType, tbTargetPath, btnBrowse, ok, cancel });
			// The order of this list is CSV, MATLAB, RXD, and index 0 makes CSV the default.
			cbTargetType.Items.AddRange(new[] { DoubleDataCollection.Filter, MatlabFile.Base.Matlab.Filter, BinRXD.Filter }.Select(f => new ExportType(f)).ToArray());
			cbTargetType.SelectedIndex = 0;
			btnBrowse.Click += (s, e) => BrowseTarget();
			btnAddFiles.Click += (s, e) => AddFiles();
			// OK has no DialogResult of its own; a blank or all-space path sets None, so the form
			// stays open.
			ok.Click += (s, e) => DialogResult = TargetPath.Trim() == "" ? DialogResult.None : DialogResult.OK;
		}

		public List<string> InputFiles
		{
			// The list holds only strings, from the setter and from AddFiles.
			get => lstInputFiles.Items.Cast<string>().ToList();
			set
			{
				lstInputFiles.Items.Clear();
				lstInputFiles.Items.AddRange(value.ToArray());
			}
		}

		/// <summary>When set, more input files can be added from disk.</summary>
		public bool FilesFromDisk
		{
			get => btnAddFiles.Visible;
			set => btnAddFiles.Visible = value;
		}

		/// <summary>The channels to choose from, all ticked at first.</summary>
		public ChannelCollection Channels
		{
			get => channels;
			set
			{
				channels = value;
				lstChannels.Items.Clear();
				// Null leaves the list empty; item i of the list is channels[i], which
				// TargetChanels relies on to map ticked indices to identifiers.
				foreach (ChannelData channel in value ?? new ChannelCollection())
					lstChannels.Items.Add(channel.Name, true);
			}
		}

		/// <summary>The identifiers of the ticked channels.</summary>
		public List<ushort> TargetChanels => lstChannels.CheckedIndices.Cast<int>().Select(i => (ushort)channels[i].Identifier).ToList();

		public ExportType TargetType => (ExportType)cbTargetType.SelectedItem;

		public string TargetPath
		{
			get => tbTargetPath.Text;
			set => tbTargetPath.Text = value;
		}

		void BrowseTarget()
		{
			// The dialog shows only files of the chosen format and suggests the current file name.
			using (SaveFileDialog dialog = new SaveFileDialog { Filter = TargetType.Filter, FileName = Path.GetFileName(TargetPath) })
				if (dialog.ShowDialog(this) == DialogResult.OK)
					TargetPath = dialog.FileName;
		}

		void AddFiles()
		{
			// Picked files are appended after those already listed; a file listed twice is kept
			// twice.
			using (OpenFileDialog dialog = new OpenFileDialog { Filter = BinRXD.Filter, Multiselect = true })
				if (dialog.ShowDialog(this) == DialogResult.OK)
					lstInputFiles.Items.AddRange(dialog.FileNames);
		}
	}
}
