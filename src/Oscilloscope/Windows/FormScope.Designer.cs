namespace Oscilloscope.Windows
{
	partial class FormScope
	{
		/// <summary>
		/// Требуемая переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Finalizing();
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle CellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle CellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle CellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScope));
			System.Windows.Forms.DataVisualization.Charting.ChartArea ChartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Series Series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series Series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
			this.mainContainer = new System.Windows.Forms.SplitContainer();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.tabGroups = new System.Windows.Forms.TabControl();
			this.tabAll = new System.Windows.Forms.TabPage();
			this.gridItems = new System.Windows.Forms.DataGridView();
			this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colUnits = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.toolStripEx2 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
			this.btnCheckAllChannels = new System.Windows.Forms.ToolStripButton();
			this.btnUncheckAllChannels = new System.Windows.Forms.ToolStripButton();
			this.toolStripContainer2 = new System.Windows.Forms.ToolStripContainer();
			this.ValueScroll = new System.Windows.Forms.VScrollBar();
			this.pnlScope = new System.Windows.Forms.Panel();
			this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.TimeScroll = new System.Windows.Forms.HScrollBar();
			this.toolStripEx1 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
			this.btnZoomAxis = new System.Windows.Forms.ToolStripButton();
			this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
			this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
			this.btnZoomReset = new System.Windows.Forms.ToolStripButton();
			this.btnTimeAxis = new System.Windows.Forms.ToolStripButton();
			this.toolStripContainer3 = new System.Windows.Forms.ToolStripContainer();
			this.pnlLoading = new System.Windows.Forms.Panel();
			this.lblLoading = new System.Windows.Forms.Label();
			this.LoadingProgress = new System.Windows.Forms.ProgressBar();
			this.toolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
			this.btnExport = new System.Windows.Forms.ToolStripButton();
			this.images = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.mainContainer)).BeginInit();
			this.mainContainer.Panel1.SuspendLayout();
			this.mainContainer.Panel2.SuspendLayout();
			this.mainContainer.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.tabGroups.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			this.toolStripEx2.SuspendLayout();
			this.toolStripContainer2.ContentPanel.SuspendLayout();
			this.toolStripContainer2.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer2.SuspendLayout();
			this.pnlScope.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
			this.toolStripEx1.SuspendLayout();
			this.toolStripContainer3.ContentPanel.SuspendLayout();
			this.toolStripContainer3.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer3.SuspendLayout();
			this.pnlLoading.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainContainer
			// 
			this.mainContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.mainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.mainContainer.Location = new System.Drawing.Point(0, 0);
			this.mainContainer.Name = "mainContainer";
			// 
			// mainContainer.Panel1
			// 
			this.mainContainer.Panel1.Controls.Add(this.toolStripContainer1);
			// 
			// mainContainer.Panel2
			// 
			this.mainContainer.Panel2.Controls.Add(this.toolStripContainer2);
			this.mainContainer.Size = new System.Drawing.Size(880, 542);
			this.mainContainer.SplitterDistance = 230;
			this.mainContainer.TabIndex = 8;
			// 
			// toolStripContainer1
			// 
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.BackColor = System.Drawing.Color.White;
			this.toolStripContainer1.ContentPanel.Controls.Add(this.tabGroups);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.gridItems);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(230, 517);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.Size = new System.Drawing.Size(230, 542);
			this.toolStripContainer1.TabIndex = 7;
			this.toolStripContainer1.Text = "toolStripContainer1";
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripEx2);
			// 
			// tabGroups
			// 
			this.tabGroups.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tabGroups.Controls.Add(this.tabAll);
			this.tabGroups.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tabGroups.Location = new System.Drawing.Point(0, 495);
			this.tabGroups.Name = "tabGroups";
			this.tabGroups.SelectedIndex = 0;
			this.tabGroups.Size = new System.Drawing.Size(230, 22);
			this.tabGroups.TabIndex = 6;
			// 
			// tabAll
			// 
			this.tabAll.Location = new System.Drawing.Point(4, 4);
			this.tabAll.Name = "tabAll";
			this.tabAll.Padding = new System.Windows.Forms.Padding(3);
			this.tabAll.Size = new System.Drawing.Size(222, 0);
			this.tabAll.TabIndex = 0;
			this.tabAll.Text = "All";
			// 
			// gridItems
			// 
			this.gridItems.AllowUserToAddRows = false;
			this.gridItems.AllowUserToDeleteRows = false;
			this.gridItems.AllowUserToOrderColumns = true;
			this.gridItems.AllowUserToResizeRows = false;
			this.gridItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridItems.BackgroundColor = System.Drawing.Color.White;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			CellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			CellStyle1.BackColor = System.Drawing.SystemColors.Control;
			CellStyle1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			CellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			CellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
			CellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			CellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridItems.ColumnHeadersDefaultCellStyle = CellStyle1;
			this.gridItems.ColumnHeadersHeight = 20;
			this.gridItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colColor,
            this.colName,
            this.colUnits});
			CellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			CellStyle2.BackColor = System.Drawing.SystemColors.Window;
			CellStyle2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			CellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			CellStyle2.SelectionBackColor = System.Drawing.Color.LightSeaGreen;
			CellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			CellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridItems.DefaultCellStyle = CellStyle2;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.EnableHeadersVisualStyles = false;
			this.gridItems.GridColor = System.Drawing.Color.White;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.RowHeadersVisible = false;
			this.gridItems.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
			CellStyle3.SelectionBackColor = System.Drawing.Color.AntiqueWhite;
			CellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			CellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridItems.RowsDefaultCellStyle = CellStyle3;
			this.gridItems.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridItems.Size = new System.Drawing.Size(230, 517);
			this.gridItems.TabIndex = 5;
			this.gridItems.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridItems_CellMouseUp);
			this.gridItems.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gridItems_CellPainting);
			this.gridItems.SelectionChanged += new System.EventHandler(this.gridItems_SelectionChanged);
			// 
			// colCheck
			// 
			this.colCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colCheck.DataPropertyName = "Visible";
			this.colCheck.FillWeight = 79.75571F;
			this.colCheck.HeaderText = "";
			this.colCheck.MinimumWidth = 20;
			this.colCheck.Name = "colCheck";
			this.colCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colCheck.Width = 20;
			// 
			// colColor
			// 
			this.colColor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colColor.FillWeight = 77.92208F;
			this.colColor.HeaderText = "";
			this.colColor.MinimumWidth = 20;
			this.colColor.Name = "colColor";
			this.colColor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colColor.Width = 20;
			// 
			// colName
			// 
			this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colName.DataPropertyName = "Name";
			this.colName.HeaderText = "Name";
			this.colName.Name = "colName";
			// 
			// colUnits
			// 
			this.colUnits.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colUnits.DataPropertyName = "Units";
			this.colUnits.FillWeight = 142.3222F;
			this.colUnits.HeaderText = "Units";
			this.colUnits.Name = "colUnits";
			this.colUnits.Width = 52;
			// 
			// toolStripEx2
			// 
			this.toolStripEx2.ClickThrough = true;
			this.toolStripEx2.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripEx2.ForeColor = System.Drawing.Color.MidnightBlue;
			this.toolStripEx2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripEx2.Image = null;
			this.toolStripEx2.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStripEx2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCheckAllChannels,
            this.btnUncheckAllChannels});
			this.toolStripEx2.Location = new System.Drawing.Point(0, 0);
			this.toolStripEx2.Name = "toolStripEx2";
			this.toolStripEx2.Office12Mode = false;
			this.toolStripEx2.ShowCaption = false;
			this.toolStripEx2.ShowItemToolTips = true;
			this.toolStripEx2.Size = new System.Drawing.Size(230, 25);
			this.toolStripEx2.Stretch = true;
			this.toolStripEx2.TabIndex = 10;
			this.toolStripEx2.Text = "toolStrip2";
			// 
			// btnCheckAllChannels
			// 
			this.btnCheckAllChannels.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnCheckAllChannels.Name = "btnCheckAllChannels";
			this.btnCheckAllChannels.Size = new System.Drawing.Size(61, 22);
			this.btnCheckAllChannels.Text = "Check All";
			this.btnCheckAllChannels.Click += new System.EventHandler(this.btnCheckAllChannels_Click);
			// 
			// btnUncheckAllChannels
			// 
			this.btnUncheckAllChannels.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnUncheckAllChannels.Image = ((System.Drawing.Image)(resources.GetObject("btnUncheckAllChannels.Image")));
			this.btnUncheckAllChannels.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnUncheckAllChannels.Name = "btnUncheckAllChannels";
			this.btnUncheckAllChannels.Size = new System.Drawing.Size(74, 22);
			this.btnUncheckAllChannels.Text = "Uncheck All";
			this.btnUncheckAllChannels.Click += new System.EventHandler(this.btnUncheckAllChannels_Click);
			// 
			// toolStripContainer2
			// 
			// 
			// toolStripContainer2.ContentPanel
			// 
			this.toolStripContainer2.ContentPanel.Controls.Add(this.ValueScroll);
			this.toolStripContainer2.ContentPanel.Controls.Add(this.pnlScope);
			this.toolStripContainer2.ContentPanel.Controls.Add(this.TimeScroll);
			this.toolStripContainer2.ContentPanel.Size = new System.Drawing.Size(646, 511);
			this.toolStripContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer2.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer2.Name = "toolStripContainer2";
			this.toolStripContainer2.Size = new System.Drawing.Size(646, 542);
			this.toolStripContainer2.TabIndex = 1;
			this.toolStripContainer2.Text = "toolStripContainer2";
			// 
			// toolStripContainer2.TopToolStripPanel
			// 
			this.toolStripContainer2.TopToolStripPanel.Controls.Add(this.toolStripEx1);
			// 
			// ValueScroll
			// 
			this.ValueScroll.Dock = System.Windows.Forms.DockStyle.Left;
			this.ValueScroll.Location = new System.Drawing.Point(0, 0);
			this.ValueScroll.Name = "ValueScroll";
			this.ValueScroll.Size = new System.Drawing.Size(17, 494);
			this.ValueScroll.TabIndex = 1;
			this.ValueScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScrollbarChange);
			// 
			// pnlScope
			// 
			this.pnlScope.Controls.Add(this.chart);
			this.pnlScope.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlScope.Location = new System.Drawing.Point(0, 0);
			this.pnlScope.Name = "pnlScope";
			this.pnlScope.Size = new System.Drawing.Size(646, 494);
			this.pnlScope.TabIndex = 2;
			// 
			// chart
			// 
			ChartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
			ChartArea1.AxisX.LabelStyle.Format = "0.000";
			ChartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.DarkGray;
			ChartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			ChartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.DarkGray;
			ChartArea1.AxisX.ScaleView.MinSize = 0.001;
			ChartArea1.AxisX.ScaleView.SmallScrollMinSize = 0.001;
			ChartArea1.AxisX.ScrollBar.BackColor = System.Drawing.Color.WhiteSmoke;
			ChartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.LightGray;
			ChartArea1.AxisX.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.SmallScroll;
			ChartArea1.AxisX.ScrollBar.Enabled = false;
			ChartArea1.AxisX.ScrollBar.IsPositionedInside = false;
			ChartArea1.AxisX.Title = "Time (seconds)";
			ChartArea1.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
			ChartArea1.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
			ChartArea1.AxisY.IsStartedFromZero = false;
			ChartArea1.AxisY.MajorGrid.Enabled = false;
			ChartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.DarkGray;
			ChartArea1.AxisY.ScaleBreakStyle.StartFromZero = System.Windows.Forms.DataVisualization.Charting.StartFromZero.No;
			ChartArea1.AxisY.ScaleView.SmallScrollMinSize = 0D;
			ChartArea1.AxisY.ScrollBar.Enabled = false;
			ChartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
			ChartArea1.BorderColor = System.Drawing.Color.DimGray;
			ChartArea1.BorderWidth = 0;
			ChartArea1.CursorX.Interval = 0.001;
			ChartArea1.CursorX.IsUserSelectionEnabled = true;
			ChartArea1.CursorX.LineColor = System.Drawing.Color.PapayaWhip;
			ChartArea1.CursorX.SelectionColor = System.Drawing.Color.PapayaWhip;
			ChartArea1.Name = "CA0";
			this.chart.ChartAreas.Add(ChartArea1);
			this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chart.Location = new System.Drawing.Point(0, 0);
			this.chart.Name = "chart";
			this.chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Pastel;
			Series1.ChartArea = "CA0";
			Series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			Series1.Name = "Series1";
			Series2.ChartArea = "CA0";
			Series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			Series2.Name = "Series2";
			Series3.ChartArea = "CA0";
			Series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			Series3.Name = "Series3";
			Series4.ChartArea = "CA0";
			Series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			Series4.Name = "Series4";
			Series4.YValuesPerPoint = 4;
			this.chart.Series.Add(Series1);
			this.chart.Series.Add(Series2);
			this.chart.Series.Add(Series3);
			this.chart.Series.Add(Series4);
			this.chart.Size = new System.Drawing.Size(646, 494);
			this.chart.TabIndex = 0;
			this.chart.AxisViewChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ViewEventArgs>(this.chart_AxisViewChanged);
			this.chart.FormatNumber += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.FormatNumberEventArgs>(this.chart_FormatNumber);
			this.chart.MouseEnter += new System.EventHandler(this.chart_MouseEnter);
			this.chart.MouseLeave += new System.EventHandler(this.chart_MouseLeave);
			// 
			// TimeScroll
			// 
			this.TimeScroll.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
			this.TimeScroll.CausesValidation = false;
			this.TimeScroll.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.TimeScroll.Location = new System.Drawing.Point(0, 494);
			this.TimeScroll.Name = "TimeScroll";
			this.TimeScroll.Size = new System.Drawing.Size(646, 17);
			this.TimeScroll.TabIndex = 1;
			this.TimeScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScrollbarChange);
			// 
			// toolStripEx1
			// 
			this.toolStripEx1.ClickThrough = true;
			this.toolStripEx1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripEx1.ForeColor = System.Drawing.Color.MidnightBlue;
			this.toolStripEx1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripEx1.Image = null;
			this.toolStripEx1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnZoomAxis,
            this.btnZoomIn,
            this.btnZoomOut,
            this.btnZoomReset,
            this.btnTimeAxis});
			this.toolStripEx1.Location = new System.Drawing.Point(0, 0);
			this.toolStripEx1.Name = "toolStripEx1";
			this.toolStripEx1.Office12Mode = false;
			this.toolStripEx1.ShowCaption = false;
			this.toolStripEx1.ShowItemToolTips = true;
			this.toolStripEx1.Size = new System.Drawing.Size(646, 31);
			this.toolStripEx1.Stretch = true;
			this.toolStripEx1.TabIndex = 9;
			this.toolStripEx1.Text = "toolStrip2";
			// 
			// btnZoomAxis
			// 
			this.btnZoomAxis.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnZoomAxis.Name = "btnZoomAxis";
			this.btnZoomAxis.Size = new System.Drawing.Size(33, 28);
			this.btnZoomAxis.Text = "Axis";
			this.btnZoomAxis.Click += new System.EventHandler(this.btnZoomAxis_Click);
			// 
			// btnZoomIn
			// 
			this.btnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Image")));
			this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnZoomIn.Name = "btnZoomIn";
			this.btnZoomIn.Size = new System.Drawing.Size(80, 28);
			this.btnZoomIn.Text = "Zoom In";
			this.btnZoomIn.Click += new System.EventHandler(this.btnZoomClick);
			// 
			// btnZoomOut
			// 
			this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
			this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnZoomOut.Name = "btnZoomOut";
			this.btnZoomOut.Size = new System.Drawing.Size(90, 28);
			this.btnZoomOut.Text = "Zoom Out";
			this.btnZoomOut.Click += new System.EventHandler(this.btnZoomClick);
			// 
			// btnZoomReset
			// 
			this.btnZoomReset.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomReset.Image")));
			this.btnZoomReset.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnZoomReset.Name = "btnZoomReset";
			this.btnZoomReset.Size = new System.Drawing.Size(96, 28);
			this.btnZoomReset.Text = "Reset zoom";
			this.btnZoomReset.Click += new System.EventHandler(this.btnZoomReset_Click);
			// 
			// btnTimeAxis
			// 
			this.btnTimeAxis.Checked = true;
			this.btnTimeAxis.CheckOnClick = true;
			this.btnTimeAxis.CheckState = System.Windows.Forms.CheckState.Checked;
			this.btnTimeAxis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnTimeAxis.Image = ((System.Drawing.Image)(resources.GetObject("btnTimeAxis.Image")));
			this.btnTimeAxis.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTimeAxis.Name = "btnTimeAxis";
			this.btnTimeAxis.Size = new System.Drawing.Size(89, 28);
			this.btnTimeAxis.Text = "Date/Time axis";
			this.btnTimeAxis.Click += new System.EventHandler(this.btnTimeAxis_Click);
			// 
			// toolStripContainer3
			// 
			// 
			// toolStripContainer3.ContentPanel
			// 
			this.toolStripContainer3.ContentPanel.Controls.Add(this.mainContainer);
			this.toolStripContainer3.ContentPanel.Controls.Add(this.pnlLoading);
			this.toolStripContainer3.ContentPanel.Size = new System.Drawing.Size(880, 542);
			this.toolStripContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer3.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer3.Name = "toolStripContainer3";
			this.toolStripContainer3.Size = new System.Drawing.Size(880, 542);
			this.toolStripContainer3.TabIndex = 1;
			this.toolStripContainer3.Text = "toolStripContainer3";
			// 
			// toolStripContainer3.TopToolStripPanel
			// 
			this.toolStripContainer3.TopToolStripPanel.Controls.Add(this.toolStrip);
			// 
			// pnlLoading
			// 
			this.pnlLoading.BackColor = System.Drawing.Color.White;
			this.pnlLoading.Controls.Add(this.lblLoading);
			this.pnlLoading.Controls.Add(this.LoadingProgress);
			this.pnlLoading.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlLoading.Location = new System.Drawing.Point(0, 0);
			this.pnlLoading.Name = "pnlLoading";
			this.pnlLoading.Size = new System.Drawing.Size(880, 542);
			this.pnlLoading.TabIndex = 1;
			this.pnlLoading.Visible = false;
			// 
			// lblLoading
			// 
			this.lblLoading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblLoading.Font = new System.Drawing.Font("Calibri", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLoading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(73)))), ((int)(((byte)(95)))));
			this.lblLoading.Location = new System.Drawing.Point(12, 203);
			this.lblLoading.Name = "lblLoading";
			this.lblLoading.Size = new System.Drawing.Size(856, 87);
			this.lblLoading.TabIndex = 1;
			this.lblLoading.Text = "Please wait while data is loading...";
			this.lblLoading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LoadingProgress
			// 
			this.LoadingProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.LoadingProgress.ForeColor = System.Drawing.Color.LightSeaGreen;
			this.LoadingProgress.Location = new System.Drawing.Point(12, 478);
			this.LoadingProgress.Name = "LoadingProgress";
			this.LoadingProgress.Size = new System.Drawing.Size(856, 36);
			this.LoadingProgress.TabIndex = 0;
			// 
			// toolStrip
			// 
			this.toolStrip.ClickThrough = true;
			this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Image = null;
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExport});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Office12Mode = false;
			this.toolStrip.ShowCaption = false;
			this.toolStrip.ShowItemToolTips = true;
			this.toolStrip.Size = new System.Drawing.Size(76, 32);
			this.toolStrip.Stretch = true;
			this.toolStrip.TabIndex = 8;
			this.toolStrip.Text = "toolStrip2";
			this.toolStrip.Visible = false;
			// 
			// btnExport
			// 
			this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
			this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExport.Margin = new System.Windows.Forms.Padding(2);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(69, 28);
			this.btnExport.Text = "Export";
			this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// images
			// 
			this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
			this.images.TransparentColor = System.Drawing.Color.Transparent;
			this.images.Images.SetKeyName(0, "AxisX.png");
			this.images.Images.SetKeyName(1, "AxisY.png");
			this.images.Images.SetKeyName(2, "AxisXY.png");
			// 
			// FormScope
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(73)))), ((int)(((byte)(95)))));
			this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(73)))), ((int)(((byte)(95)))));
			this.CaptionBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(73)))), ((int)(((byte)(95)))));
			this.CaptionButtonColor = System.Drawing.Color.WhiteSmoke;
			this.CaptionButtonHoverColor = System.Drawing.Color.White;
			this.CaptionFont = new System.Drawing.Font("Calibri", 9F);
			this.CaptionForeColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(880, 542);
			this.Controls.Add(this.toolStripContainer3);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MetroColor = System.Drawing.Color.LightSeaGreen;
			this.Name = "FormScope";
			this.ShowIcon = false;
			this.Text = "Oscilloscope";
			this.mainContainer.Panel1.ResumeLayout(false);
			this.mainContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mainContainer)).EndInit();
			this.mainContainer.ResumeLayout(false);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.tabGroups.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			this.toolStripEx2.ResumeLayout(false);
			this.toolStripEx2.PerformLayout();
			this.toolStripContainer2.ContentPanel.ResumeLayout(false);
			this.toolStripContainer2.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer2.TopToolStripPanel.PerformLayout();
			this.toolStripContainer2.ResumeLayout(false);
			this.toolStripContainer2.PerformLayout();
			this.pnlScope.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
			this.toolStripEx1.ResumeLayout(false);
			this.toolStripEx1.PerformLayout();
			this.toolStripContainer3.ContentPanel.ResumeLayout(false);
			this.toolStripContainer3.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer3.TopToolStripPanel.PerformLayout();
			this.toolStripContainer3.ResumeLayout(false);
			this.toolStripContainer3.PerformLayout();
			this.pnlLoading.ResumeLayout(false);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.SplitContainer mainContainer;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.TabControl tabGroups;
		private System.Windows.Forms.TabPage tabAll;
		private System.Windows.Forms.DataGridView gridItems;
		private System.Windows.Forms.ToolStripContainer toolStripContainer2;
		private System.Windows.Forms.DataVisualization.Charting.Chart chart;
		private System.Windows.Forms.HScrollBar TimeScroll;
		private System.Windows.Forms.Panel pnlScope;
		private System.Windows.Forms.VScrollBar ValueScroll;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
		private System.Windows.Forms.DataGridViewTextBoxColumn colColor;
		private System.Windows.Forms.DataGridViewTextBoxColumn colName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUnits;
		private System.Windows.Forms.ToolStripContainer toolStripContainer3;
		private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx1;
		private System.Windows.Forms.ToolStripButton btnZoomIn;
		private System.Windows.Forms.ToolStripButton btnZoomOut;
		private System.Windows.Forms.ToolStripButton btnZoomReset;
		private System.Windows.Forms.ToolStripButton btnZoomAxis;
		private System.Windows.Forms.ImageList images;
		private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStrip;
		private System.Windows.Forms.Panel pnlLoading;
		private System.Windows.Forms.Label lblLoading;
		private System.Windows.Forms.ProgressBar LoadingProgress;
		private System.Windows.Forms.ToolStripButton btnExport;
		private System.Windows.Forms.ToolStripButton btnTimeAxis;
		private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx2;
		private System.Windows.Forms.ToolStripButton btnCheckAllChannels;
		private System.Windows.Forms.ToolStripButton btnUncheckAllChannels;
	}
}
