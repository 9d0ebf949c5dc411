/*
 * A configuration screen for a 32-channel logger: eight drop-downs each set one rate for a block
 * of four channels, and a grid lets the user rename every channel. Each drop-down carries a boxed
 * byte Tag, set in the constructor, that it shares with its label so the label can be found and
 * enabled alongside it. Rates move to and from TCCommunication one combo at a time, with the
 * combos found by walking the control tree; Send Config writes them all and then calls Commit
 * once. Rate indices and the 32 names can also be saved to, and read back from, an XML file.
 */
namespace TCLogger.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Syncfusion.Windows.Forms;
    using TCComm;
    using TCLogger.Units;

    public class FormConfiguration : MetroForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lRateTC47;
        private System.Windows.Forms.Label lRateTC03;
        private System.Windows.Forms.ComboBox cbRateTC47;
        private System.Windows.Forms.ComboBox cbRateTC03;
        private System.Windows.Forms.ComboBox cbRateTC811;
        private System.Windows.Forms.ComboBox cbRateTC1215;
        private System.Windows.Forms.Label lRateTC811;
        private System.Windows.Forms.Label lRateTC1215;
        private System.Windows.Forms.Label lRateTC2831;
        private System.Windows.Forms.Label lRateTC2427;
        private System.Windows.Forms.ComboBox cbRateTC2831;
        private System.Windows.Forms.ComboBox cbRateTC2427;
        private System.Windows.Forms.Label lRateTC2023;
        private System.Windows.Forms.Label lRateTC1619;
        private System.Windows.Forms.ComboBox cbRateTC2023;
        private System.Windows.Forms.ComboBox cbRateTC1619;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx3;
        private System.Windows.Forms.ToolStripButton btnSendConfig;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lMaxLogTime;
        private System.Windows.Forms.NumericUpDown tbMaxLogTime;
        private System.Windows.Forms.DataGridView gridNames;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConnector;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomName;

        /// <summary>
        /// Holds the 32 rows that the grid shows through bs; LoadFromFile and SaveToFile index it
        /// from 0 to 31, so it must never hold fewer than 32 entries.
        /// </summary>
        private List<TCChannelInfo> _TCChannels = new List<TCChannelInfo>(); // Create temporary columns list

        // Create BindingSourse object to bind DataGridView  to list.
        private BindingSource bs = new BindingSource();

        internal List<TCChannelInfo> TCChannels //  Will be send to DataGridView as a DataSource..!!! For TC names adjustment
        {
            get { return _TCChannels; }
            set
            {
                _TCChannels = value;
                // Link Data source to BindingSource
                bs.DataSource = _TCChannels;
                // Replacing the list gives the grid a new object to read, so ResetBindings(true)
                // makes it rebuild its rows and columns rather than keep showing the old list.
                bs.ResetBindings(true);
            }
        }

        public FormConfiguration()
        {
            this.InitializeComponent();
            Globals.ThemeUpdate(this);
            // These run after InitializeComponent, so they replace the designer's string Tags ("2"
            // or empty) with a distinct byte for each combo.
            cbRateTC03.Tag = (byte)0x08;
            cbRateTC47.Tag = (byte)0x0C;
            cbRateTC811.Tag = (byte)0x28;
            cbRateTC1215.Tag = (byte)0x2C;
            cbRateTC1619.Tag = (byte)0x30;
            cbRateTC2023.Tag = (byte)0x34;
            cbRateTC2427.Tag = (byte)0x38;
            cbRateTC2831.Tag = (byte)0x3C;

            // Each label gets the very same boxed object as its combo, not an equal copy, because
            // LabelByTag compares Tags by reference; boxing a new byte of the same value would
            // find no label.
            lRateTC03.Tag = cbRateTC03.Tag;
            lRateTC47.Tag = cbRateTC47.Tag;
            lRateTC811.Tag = cbRateTC811.Tag;
            lRateTC1215.Tag = cbRateTC1215.Tag;
            lRateTC1619.Tag = cbRateTC1619.Tag;
            lRateTC2023.Tag = cbRateTC2023.Tag;
            lRateTC2427.Tag = cbRateTC2427.Tag;
            lRateTC2831.Tag = cbRateTC2831.Tag;

            // The TCID setter fills in the default name, so the rows start as "TC0" through
            // "TC31".
            for (int i = 0; i < 32; i++)
            {
                TCChannels.Add(new TCChannelInfo() {TCID = i});
            }

            // Turning off auto-generation keeps only the two designer columns, which are bound to
            // TCID and TCName.
            gridNames.AutoGenerateColumns = false;
            // Bind di's to BindingSource
            bs.DataSource = TCChannels;
            // Bind BindingSource to DataGridView
            gridNames.DataSource = bs;
        }

        public void LoadFromFile(string FileName)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(Settings));
            TextReader reader = new StreamReader(FileName);
            Settings frFile;
            try
            {
                frFile = (Settings)deserializer.Deserialize(reader);
            }
            finally
            {
                reader.Close();
            }
            // Each stored index must lie from -1 to 6, because the combos hold seven items;
            // anything else throws here, after the reader is already closed.
            cbRateTC03.SelectedIndex = frFile.Rate0003;
            cbRateTC47.SelectedIndex = frFile.Rate0407;
            cbRateTC811.SelectedIndex = frFile.Rate0811;
            cbRateTC1215.SelectedIndex = frFile.Rate1215;
            cbRateTC1619.SelectedIndex = frFile.Rate1619;
            cbRateTC2023.SelectedIndex = frFile.Rate2023;
            cbRateTC2427.SelectedIndex = frFile.Rate2427;
            cbRateTC2831.SelectedIndex = frFile.Rate2831;
            for (int i = 0; i < 32; i++)
            {
                // The file must list at least 32 names. Writing into the row objects does not
                // notify the grid, which is why ResetBindings follows.
                TCChannels[i].TCName = frFile.ChannelNames[i];
            }

            bs.ResetBindings(true);
        }

        public void SaveToFile(string FileName)
        {
            Settings toFile = new Settings();
            // An unselected combo stores -1, and LoadFromFile accepts -1 as "no selection".
            toFile.Rate0003 = cbRateTC03.SelectedIndex; 
            toFile.Rate0407 = cbRateTC47.SelectedIndex; 
            toFile.Rate0811 = cbRateTC811.SelectedIndex; 
            toFile.Rate1215 = cbRateTC1215.SelectedIndex;
            toFile.Rate1619 = cbRateTC1619.SelectedIndex;
            toFile.Rate2023 = cbRateTC2023.SelectedIndex;
            toFile.Rate2427 = cbRateTC2427.SelectedIndex;
            toFile.Rate2831 = cbRateTC2831.SelectedIndex;
            for (int i = 0; i < 32; i++)
            {
                toFile.ChannelNames.Add(TCChannels[i].TCName);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(Settings));
            TextWriter writer = new StreamWriter(FileName);
            serializer.Serialize(writer, toFile);
            writer.Close();
        }

        /// <summary>
        /// With disableAll, every combo is locked on "Not Use" (index 6); otherwise
        /// TCCommunication.RateLoad fills each combo. In both cases the matching label then takes
        /// the combo's Enabled state.
        /// </summary>
        public void ConfigLoad(bool disableAll = false)
        {
            Cursor.Current = Cursors.WaitCursor;
            foreach (var c in GetAllControls(this, typeof(ComboBox)))
            {
                if (disableAll)
                {
                    (c as ComboBox).Enabled = false;
                    (c as ComboBox).SelectedIndex = (c as ComboBox).Items.IndexOf("Not Use");
                }
                else
                {
                    TCCommunication.RateLoad(c as ComboBox);
                }

                EnableDisableLabel(c as ComboBox);
            }

            btnSendConfig.Enabled = TCCommunication.USBDriver;
            // The log-time controls are refreshed and usable only while TCCommunication.USBDriver
            // is set; otherwise they keep their last value and stay disabled.
            if (TCCommunication.USBDriver)
                tbMaxLogTime.Text = Convert.ToString(TCCommunication.MaxLogTime);
            lMaxLogTime.Enabled = TCCommunication.USBDriver;
            tbMaxLogTime.Enabled = TCCommunication.USBDriver;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Walks the tree depth first and yields every descendant before the direct children. The
        /// exact type test leaves out subclasses. The result is lazy, so each enumeration walks the
        /// tree again, and LabelByTag does one walk per combo.
        /// </summary>
        private static IEnumerable<object> GetAllControls(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls
                .SelectMany(ctrl => GetAllControls(ctrl, type))
                .Concat(controls)
                .Where(c => c.GetType() == type);
        }

        private Label LabelByTag(object tag)
        {
            foreach (var c in GetAllControls(this, typeof(Label)))
            {
                // Because == on object compares references, only a label holding the combo's own
                // boxed Tag matches; if none matches, null is returned and the caller skips that
                // label.
                if ((c as Label).Tag == tag)
                    return (c as Label);
            }

            return null;
        }

        private void EnableDisableLabel(ComboBox comboBox)
        {
            var label = LabelByTag(comboBox.Tag);
            if (label != null)
                label.Enabled = comboBox.Enabled;
        }

        private void FormConfiguration_Load(object sender, EventArgs e)
        {
            ConfigLoad();
        }

        private void btnSendConfig_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The NumericUpDown limits the text to 1 to 10080, so it parses; "60" becomes 60. It
            // is stored before the rates so that the single Commit below sends it together with
            // them.
            TCCommunication.MaxLogTime = Convert.ToUInt32(tbMaxLogTime.Text);

            foreach (var c in GetAllControls(this, typeof(ComboBox)))
            {
                // Every combo passes through RateCommit, including disabled ones.
                TCCommunication.RateCommit(c as ComboBox);
            }

            TCCommunication.Commit();
            Cursor.Current = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfiguration));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lRateTC47 = new System.Windows.Forms.Label();
            this.lRateTC03 = new System.Windows.Forms.Label();
            this.cbRateTC47 = new System.Windows.Forms.ComboBox();
            this.cbRateTC03 = new System.Windows.Forms.ComboBox();
            this.cbRateTC811 = new System.Windows.Forms.ComboBox();
            this.cbRateTC1215 = new System.Windows.Forms.ComboBox();
            this.lRateTC811 = new System.Windows.Forms.Label();
            this.lRateTC1215 = new System.Windows.Forms.Label();
            this.lRateTC2831 = new System.Windows.Forms.Label();
            this.lRateTC2427 = new System.Windows.Forms.Label();
            this.cbRateTC2831 = new System.Windows.Forms.ComboBox();
            this.cbRateTC2427 = new System.Windows.Forms.ComboBox();
            this.lRateTC2023 = new System.Windows.Forms.Label();
            this.lRateTC1619 = new System.Windows.Forms.Label();
            this.cbRateTC2023 = new System.Windows.Forms.ComboBox();
            this.cbRateTC1619 = new System.Windows.Forms.ComboBox();
            this.toolStripEx3 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.btnSendConfig = new System.Windows.Forms.ToolStripButton();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lMaxLogTime = new System.Windows.Forms.Label();
            this.tbMaxLogTime = new System.Windows.Forms.NumericUpDown();
            this.gridNames = new System.Windows.Forms.DataGridView();
            this.colConnector = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.toolStripEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxLogTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridNames)).BeginInit();
            this.SuspendLayout();
            // 
            // lRateTC47
            // 
            this.lRateTC47.AllowDrop = true;
            this.lRateTC47.AutoSize = true;
            this.lRateTC47.Location = new System.Drawing.Point(9, 100);
            this.lRateTC47.Name = "lRateTC47";
            this.lRateTC47.Size = new System.Drawing.Size(42, 13);
            this.lRateTC47.TabIndex = 9;
            this.lRateTC47.Text = "TC(4-7)";
            // 
            // lRateTC03
            // 
            this.lRateTC03.AutoSize = true;
            this.lRateTC03.Location = new System.Drawing.Point(9, 50);
            this.lRateTC03.Name = "lRateTC03";
            this.lRateTC03.Size = new System.Drawing.Size(42, 13);
            this.lRateTC03.TabIndex = 8;
            this.lRateTC03.Text = "TC(0-3)";
            // 
            // cbRateTC47
            // 
            this.cbRateTC47.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRateTC47.FormattingEnabled = true;
            this.cbRateTC47.Items.AddRange(new object[] {
            "10 min",
            "1 min",
            "30 sec",
            "1 sec",
            "500 ms",
            "100 ms",
            "Not Use"});
            this.cbRateTC47.Location = new System.Drawing.Point(12, 116);
            this.cbRateTC47.Name = "cbRateTC47";
            this.cbRateTC47.Size = new System.Drawing.Size(120, 21);
            this.cbRateTC47.TabIndex = 7;
            this.cbRateTC47.Tag = "2";
            // 
            // cbRateTC03
            // 
            this.cbRateTC03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRateTC03.FormattingEnabled = true;
            this.cbRateTC03.Items.AddRange(new object[] {
            "10 min",
            "1 min",
            "30 sec",
            "1 sec",
            "500 ms",
            "100 ms",
            "Not Use"});
            this.cbRateTC03.Location = new System.Drawing.Point(12, 66);
            this.cbRateTC03.Name = "cbRateTC03";
            this.cbRateTC03.Size = new System.Drawing.Size(120, 21);
            this.cbRateTC03.TabIndex = 6;
            this.cbRateTC03.Tag = "";
            // 
            // cbRateTC811
            // 
            this.cbRateTC811.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRateTC811.FormattingEnabled = true;
            this.cbRateTC811.Items.AddRange(new object[] {
            "10 min",
            "1 min",
            "30 sec",
            "1 sec",
            "500 ms",
            "100 ms",
            "Not Use"});
            this.cbRateTC811.Location = new System.Drawing.Point(12, 166);
            this.cbRateTC811.Name = "cbRateTC811";
            this.cbRateTC811.Size = new System.Drawing.Size(121, 21);
            this.cbRateTC811.TabIndex = 10;
            this.cbRateTC811.Tag = "";
            // 
            // cbRateTC1215
            // 
            this.cbRateTC1215.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRateTC1215.FormattingEnabled = true;
            this.cbRateTC1215.Items.AddRange(new object[] {
            "10 min",
            "1 min",
            "30 sec",
            "1 sec",
            "500 ms",
            "100 ms",
            "Not Use"});
            this.cbRateTC1215.Location = new System.Drawing.Point(12, 216);
            this.cbRateTC1215.Name = "cbRateTC1215";
            this.cbRateTC1215.Size = new System.Drawing.Size(121, 21);
            this.cbRateTC1215.TabIndex = 11;
            this.cbRateTC1215.Tag = "";
            // 
            // lRateTC811
            // 
            this.lRateTC811.AutoSize = true;
            this.lRateTC811.Location = new System.Drawing.Point(9, 150);
            this.lRateTC811.Name = "lRateTC811";
            this.lRateTC811.Size = new System.Drawing.Size(48, 13);
            this.lRateTC811.TabIndex = 12;
            this.lRateTC811.Text = "TC(8-11)";
            // 
            // lRateTC1215
            // 
            this.lRateTC1215.AutoSize = true;
            this.lRateTC1215.Location = new System.Drawing.Point(9, 200);
            this.lRateTC1215.Name = "lRateTC1215";
            this.lRateTC1215.Size = new System.Drawing.Size(54, 13);
            this.lRateTC1215.TabIndex = 13;
            this.lRateTC1215.Text = "TC(12-15)";
            // 
            // lRateTC2831
            // 
            this.lRateTC2831.AutoSize = true;
            this.lRateTC2831.Location = new System.Drawing.Point(9, 400);
            this.lRateTC2831.Name = "lRateTC2831";
            this.lRateTC2831.Size = new System.Drawing.Size(54, 13);
            this.lRateTC2831.TabIndex = 21;
            this.lRateTC2831.Text = "TC(28-31)";
            // 
            // lRateTC2427
            // 
            this.lRateTC2427.AutoSize = true;
            this.lRateTC2427.BackColor = System.Drawing.SystemColors.Window;
            this.lRateTC2427.Location = new System.Drawing.Point(9, 350);
            this.lRateTC2427.Name = "lRateTC2427";
            this.lRateTC2427.Size = new System.Drawing.Size(54, 13);
            this.lRateTC2427.TabIndex = 20;
            this.lRateTC2427.Text = "TC(24-27)";
            // 
            // cbRateTC2831
            // 
            this.cbRateTC2831.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRateTC2831.FormattingEnabled = true;
            this.cbRateTC2831.Items.AddRange(new object[] {
            "10 min",
            "1 min",
            "30 sec",
            "1 sec",
            "500 ms",
            "100 ms",
            "Not Use"});
            this.cbRateTC2831.Location = new System.Drawing.Point(12, 416);
            this.cbRateTC2831.Name = "cbRateTC2831";
            this.cbRateTC2831.Size = new System.Drawing.Size(121, 21);
            this.cbRateTC2831.TabIndex = 19;
            this.cbRateTC2831.Tag = "";
            // 
            // cbRateTC2427
            // 
            this.cbRateTC2427.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRateTC2427.FormattingEnabled = true;
            this.cbRateTC2427.Items.AddRange(new object[] {
            "10 min",
            "1 min",
            "30 sec",
            "1 sec",
            "500 ms",
            "100 ms",
            "Not Use"});
            this.cbRateTC2427.Location = new System.Drawing.Point(12, 366);
            this.cbRateTC2427.Name = "cbRateTC2427";
            this.cbRateTC2427.Size = new System.Drawing.Size(121, 21);
            this.cbRateTC2427.TabIndex = 18;
            this.cbRateTC2427.Tag = "";
            // 
            // lRateTC2023
            // 
            this.lRateTC2023.AllowDrop = true;
            this.lRateTC2023.AutoSize = true;
            this.lRateTC2023.Location = new System.Drawing.Point(9, 300);
            this.lRateTC2023.Name = "lRateTC2023";
            this.lRateTC2023.Size = new System.Drawing.Size(54, 13);
            this.lRateTC2023.TabIndex = 17;
            this.lRateTC2023.Text = "TC(20-23)";
            // 
            // lRateTC1619
            // 
            this.lRateTC1619.AutoSize = true;
            this.lRateTC1619.Location = new System.Drawing.Point(9, 250);
            this.lRateTC1619.Name = "lRateTC1619";
            this.lRateTC1619.Size = new System.Drawing.Size(54, 13);
            this.lRateTC1619.TabIndex = 16;
            this.lRateTC1619.Text = "TC(16-19)";
            // 
            // cbRateTC2023
            // 
            this.cbRateTC2023.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRateTC2023.FormattingEnabled = true;
            this.cbRateTC2023.Items.AddRange(new object[] {
            "10 min",
            "1 min",
            "30 sec",
            "1 sec",
            "500 ms",
            "100 ms",
            "Not Use"});
            this.cbRateTC2023.Location = new System.Drawing.Point(12, 316);
            this.cbRateTC2023.Name = "cbRateTC2023";
            this.cbRateTC2023.Size = new System.Drawing.Size(120, 21);
            this.cbRateTC2023.TabIndex = 15;
            this.cbRateTC2023.Tag = "2";
            // 
            // cbRateTC1619
            // 
            this.cbRateTC1619.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRateTC1619.FormattingEnabled = true;
            this.cbRateTC1619.Items.AddRange(new object[] {
            "10 min",
            "1 min",
            "30 sec",
            "1 sec",
            "500 ms",
            "100 ms",
            "Not Use"});
            this.cbRateTC1619.Location = new System.Drawing.Point(12, 266);
            this.cbRateTC1619.Name = "cbRateTC1619";
            this.cbRateTC1619.Size = new System.Drawing.Size(120, 21);
            this.cbRateTC1619.TabIndex = 14;
            this.cbRateTC1619.Tag = "";
            // 
            // toolStripEx3
            // 
            this.toolStripEx3.ClickThrough = true;
            this.toolStripEx3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripEx3.Image = null;
            this.toolStripEx3.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripEx3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSendConfig});
            this.toolStripEx3.LauncherStyle = Syncfusion.Windows.Forms.Tools.LauncherStyle.Metro;
            this.toolStripEx3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripEx3.Location = new System.Drawing.Point(0, 0);
            this.toolStripEx3.MinimumSize = new System.Drawing.Size(0, 40);
            this.toolStripEx3.Name = "toolStripEx3";
            this.toolStripEx3.Office12Mode = false;
            this.toolStripEx3.ShowCaption = false;
            this.toolStripEx3.ShowItemToolTips = true;
            this.toolStripEx3.ShowLauncher = false;
            this.toolStripEx3.Size = new System.Drawing.Size(375, 40);
            this.toolStripEx3.TabIndex = 22;
            this.toolStripEx3.Tag = "0";
            this.toolStripEx3.Text = "toolStrip1";
            this.toolStripEx3.ThemeName = "Office2016White";
            this.toolStripEx3.VisualStyle = Syncfusion.Windows.Forms.Tools.ToolStripExStyle.Metro;
            // 
            // btnSendConfig
            // 
            this.btnSendConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnSendConfig.Image")));
            this.btnSendConfig.Name = "btnSendConfig";
            this.btnSendConfig.Size = new System.Drawing.Size(100, 37);
            this.btnSendConfig.Text = "Send Config";
            this.btnSendConfig.ToolTipText = "Send configuration to TC Logger";
            this.btnSendConfig.Click += new System.EventHandler(this.btnSendConfig_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.progressBar1.Location = new System.Drawing.Point(0, 548);
            this.progressBar1.MarqueeAnimationSpeed = 10;
            this.progressBar1.Maximum = 10;
            this.progressBar1.Minimum = 1;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(375, 8);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 23;
            this.progressBar1.Value = 5;
            this.progressBar1.Visible = false;
            // 
            // lMaxLogTime
            // 
            this.lMaxLogTime.AutoSize = true;
            this.lMaxLogTime.Enabled = false;
            this.lMaxLogTime.Location = new System.Drawing.Point(9, 500);
            this.lMaxLogTime.Name = "lMaxLogTime";
            this.lMaxLogTime.Size = new System.Drawing.Size(122, 13);
            this.lMaxLogTime.TabIndex = 24;
            this.lMaxLogTime.Text = "Max Logging Time, [min]";
            // 
            // tbMaxLogTime
            // 
            this.tbMaxLogTime.Enabled = false;
            this.tbMaxLogTime.Location = new System.Drawing.Point(13, 516);
            this.tbMaxLogTime.Maximum = new decimal(new int[] {
            10080,
            0,
            0,
            0});
            this.tbMaxLogTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tbMaxLogTime.Name = "tbMaxLogTime";
            this.tbMaxLogTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbMaxLogTime.Size = new System.Drawing.Size(121, 20);
            this.tbMaxLogTime.TabIndex = 26;
            this.tbMaxLogTime.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // gridNames
            // 
            this.gridNames.AllowUserToAddRows = false;
            this.gridNames.AllowUserToDeleteRows = false;
            this.gridNames.AllowUserToResizeRows = false;
            this.gridNames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridNames.BackgroundColor = System.Drawing.Color.White;
            this.gridNames.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridNames.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridNames.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridNames.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridNames.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridNames.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colConnector,
            this.colCustomName});
            this.gridNames.EnableHeadersVisualStyles = false;
            this.gridNames.Location = new System.Drawing.Point(157, 50);
            this.gridNames.Name = "gridNames";
            this.gridNames.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridNames.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridNames.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.gridNames.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridNames.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.gridNames.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.gridNames.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Bisque;
            this.gridNames.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.gridNames.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridNames.Size = new System.Drawing.Size(206, 486);
            this.gridNames.TabIndex = 27;
            // 
            // colConnector
            // 
            this.colConnector.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colConnector.DataPropertyName = "TCID";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colConnector.DefaultCellStyle = dataGridViewCellStyle4;
            this.colConnector.HeaderText = "TC";
            this.colConnector.Name = "colConnector";
            this.colConnector.ReadOnly = true;
            this.colConnector.Width = 30;
            // 
            // colCustomName
            // 
            this.colCustomName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCustomName.DataPropertyName = "TCName";
            this.colCustomName.HeaderText = "Name";
            this.colCustomName.Name = "colCustomName";
            // 
            // FormConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 556);
            this.Controls.Add(this.gridNames);
            this.Controls.Add(this.tbMaxLogTime);
            this.Controls.Add(this.lMaxLogTime);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.toolStripEx3);
            this.Controls.Add(this.lRateTC2831);
            this.Controls.Add(this.lRateTC2427);
            this.Controls.Add(this.cbRateTC2831);
            this.Controls.Add(this.cbRateTC2427);
            this.Controls.Add(this.lRateTC2023);
            this.Controls.Add(this.lRateTC1619);
            this.Controls.Add(this.cbRateTC2023);
            this.Controls.Add(this.cbRateTC1619);
            this.Controls.Add(this.lRateTC1215);
            this.Controls.Add(this.lRateTC811);
            this.Controls.Add(this.cbRateTC1215);
            this.Controls.Add(this.cbRateTC811);
            this.Controls.Add(this.lRateTC47);
            this.Controls.Add(this.lRateTC03);
            this.Controls.Add(this.cbRateTC47);
            this.Controls.Add(this.cbRateTC03);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormConfiguration";
            this.Text = "Configuration";
            this.Load += new System.EventHandler(this.FormConfiguration_Load);
            this.toolStripEx3.ResumeLayout(false);
            this.toolStripEx3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxLogTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridNames)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// This class is for NAMES creation. 
        /// </summary>
        internal class TCChannelInfo
        {
            /// <summary>
            /// Backing field for TCID, whose setter also overwrites TCName.
            /// </summary>
            private int _TCID; // Initially, i create this variable to carefully number TC channels.

            // Allows numbering with nonconsecutive numerical row numbers.
            public int TCID
            {
                get { return _TCID; }
                // Because this assignment replaces the name, set TCID before TCName; an object
                // initializer that sets TCName first loses the custom name.
                set
                {
                    _TCID = value;
                    TCName =  "TC" + _TCID.ToString(); // When user change TCID, change the default TC name:
                                                       // for example TCID=3 -> TCName="TC3"
                }
            }
            public string TCName { get; set; }
        }
    }
}
