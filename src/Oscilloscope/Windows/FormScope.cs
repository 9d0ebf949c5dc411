/*
 * Loads a log's channels into a chart and a channel grid, then lets the user zoom and scroll the
 * plot. LoadFile replaces Channels, fills one line series and one point series per channel in
 * parallel tasks, and adds them to the chart. Its finally block then resyncs both scrollbars and
 * makes a grid row active. Each axis and its scrollbar hold each other in Tag, so zoom, chart and
 * scrollbar handlers find their partner without lookups. Scroll values are axis units times
 * ScrollCoeff, and the vertical bar is inverted. Channels is disposed on every reload and from
 * Dispose through Finalizing.
 */
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using Oscilloscope.Base;
using FennoRel.Helpers;
using static Oscilloscope.Base.OscilloscopeSetup;

namespace Oscilloscope.Windows
{
	using System;
	using System.Windows.Forms;
	using Syncfusion.Windows.Forms;
	using FennoRel.FileObjects;
	using System.IO;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using Oscilloscope.Helpers;
	using RXD.Base;
	using System.Linq;

	public partial class FormScope : MetroForm
	{
		private string rxdFileName = "";
		/// <summary>
		/// Uses the parent form's file name when there is a parent, otherwise the name last passed
		/// to LoadFile(string).
		/// </summary>
		internal string FileName => rxdMain != null ? rxdMain.rxd.FileName : rxdFileName;

		internal readonly FormRXD rxdMain;
		public ExportDbcCollection extSignals => rxdMain?.extSignals;

		/// <summary>
		/// Converts axis units to integer scrollbar steps, 1000 per unit, so a view 2.5 units wide
		/// gives LargeChange 2500.
		/// </summary>
		private const int ScrollCoeff = 1000;
		/// <summary>
		/// Each zoom step moves each side of the visible range by 10% of its width.
		/// </summary>
		private const double ZoomCoeff = 0.1;

		private Axis TimeAxis;
		private Axis ValueAxis;
		internal ChannelCollection Channels;
		private ChartAxisType ZoomAxis;

		public string[] ExportFilters = { DoubleDataCollection.Filter, MatlabFile.Base.Matlab.Filter, BinRXD.Filter };

		BindingSource bs = new BindingSource();
		/// <summary>
		/// Order matters here: controls exist only after InitializeComponent, and TimeAxis must be
		/// assigned before the TimeFormat setter writes its title. The axis and scrollbar Tags set
		/// below are what SyncAxisScrollbar and OnScrollbarChange cast back.
		/// </summary>
		public FormScope(FormRXD ParentForm)
		{
			rxdMain = ParentForm;
			InitializeComponent();
			Tag = ParentForm;

			OnFormInit?.Invoke(this);

			if (ParentForm == null)
			{
				toolStrip.Visible = true;
				FormBorderStyle = FormBorderStyle.None;
			}
			else
				FormBorderStyle = FormBorderStyle.Sizable;

			TimeScroll.Tag = TimeAxis = chart.ChartAreas[0].AxisX;
			ValueScroll.Tag = ValueAxis = chart.ChartAreas[0].AxisY;
			TimeAxis.Tag = TimeScroll;
			ValueAxis.Tag = ValueScroll;
			// A marker string, not a real format; chart_FormatNumber looks for it and writes the
			// label text itself.
			TimeAxis.LabelStyle.Format = "TimeFormat";
			UpdateZoomAxisImage();

			gridItems.AutoGenerateColumns = false;
			// LoadFile sets this DataSource again after it replaces Channels.
			bs.DataSource = Channels;
			gridItems.DataSource = bs;
			gridItems.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
			
			TimeFormat = TimeFormatType.Seconds;

			UpdateData();
			Enabled = ContainData;
		}

		public bool ContainData => Channels != null && Channels.Count > 0;

		TimeFormatType _TimeFormat;
		/// <summary>
		/// Keeps the axis title and the toggle button's checked state in step with the format;
		/// values other than the two cases change neither.
		/// </summary>
		internal TimeFormatType TimeFormat
		{
			get => _TimeFormat;
			set
			{
				_TimeFormat = value;
				switch (_TimeFormat)
				{
					case TimeFormatType.Seconds:
						TimeAxis.Title = "Time (seconds)";
						btnTimeAxis.Checked = false;
						break;
					case TimeFormatType.DateTime:
						TimeAxis.Title = "Time";
						btnTimeAxis.Checked = true;
						break;
				}
			}
		}
		/// <summary>
		/// ScaleView.Size is NaN when the axis is not zoomed, so the width then comes from the view
		/// bounds.
		/// </summary>
		double AxisViewSize(Axis axis) => double.IsNaN(axis.ScaleView.Size) ? axis.ScaleView.ViewMaximum - axis.ScaleView.ViewMinimum : axis.ScaleView.Size;

		/// <summary>
		/// Clamps the current view to the axis limits and sets Coeff to 10% of its width. For a
		/// view of 0..10, zooming in gives 1..9 (position 1, size 8); zooming out from 1..9 gives
		/// 0.2..9.8.
		/// </summary>
		void DoZoom(Axis axis, bool ZoomIn)
		{
			double NewViewMin = Math.Max(axis.ScaleView.ViewMinimum, axis.Minimum);
			double NewViewMax = Math.Min(axis.ScaleView.ViewMaximum, axis.Maximum);
			double Coeff = (NewViewMax - NewViewMin) * ZoomCoeff;
			if (ZoomIn)
			{
				// If the view would invert, Coeff becomes half the width, so the view shrinks to
				// its midpoint.
				if (NewViewMax - Coeff - (NewViewMin + Coeff) < 0)
				{
					Coeff = (NewViewMax - NewViewMin) / 2;
				}
				NewViewMin += Coeff;
				NewViewMax -= Coeff;
				axis.ScaleView.Position = NewViewMin;
				axis.ScaleView.Size = NewViewMax - NewViewMin;
			}
			else
			{
				NewViewMin = Math.Max(NewViewMin - Coeff, axis.Minimum);
				NewViewMax = Math.Min(NewViewMax + Coeff, axis.Maximum);
				// When zooming out reaches both limits, the view is set to exactly the full axis
				// range.
				if (NewViewMin <= axis.Minimum && NewViewMax >= axis.Maximum)
				{
					axis.ScaleView.Position = axis.Minimum;
					axis.ScaleView.Size = axis.Maximum - axis.Minimum;
				}
				else
				{
					axis.ScaleView.Position = NewViewMin;
					axis.ScaleView.Size = NewViewMax - NewViewMin;
				}
			}
			chart.Update();
			SyncAxisScrollbar(axis);
		}

		void DoZoomReset(Axis axis)
		{
			axis.ScaleView.Position = axis.Minimum;
			axis.ScaleView.Size = axis.Maximum - axis.Minimum;
			chart.Update();
			SyncAxisScrollbar(axis);
		}

		void MakeZoom(bool ZoomIn)
		{
			if (ZoomAxis == ChartAxisType.Time || ZoomAxis == ChartAxisType.Both)
				DoZoom(TimeAxis, ZoomIn);
			if (ZoomAxis == ChartAxisType.Value || ZoomAxis == ChartAxisType.Both)
				DoZoom(ValueAxis, ZoomIn);
		}

		private void SyncAxisScrollbar(Axis axis)
		{
			ScrollBar scrollbar = axis.Tag as ScrollBar;
			// LargeChange is the view width in scroll units and SmallChange a tenth of it, kept
			// within 0..int.MaxValue; a 0.5-wide view gives 500 and 50.
			scrollbar.LargeChange = Math.Max(0, (int)Math.Min(int.MaxValue, AxisViewSize(axis) * ScrollCoeff));
			scrollbar.SmallChange = Math.Max(0, (int)Math.Min(int.MaxValue, AxisViewSize(axis) * ScrollCoeff / 10));
			scrollbar.Minimum = 0;
			// When the whole axis is visible, the bar collapses to 0..0.
			if (axis.ScaleView.ViewMinimum <= axis.Minimum && axis.ScaleView.ViewMaximum >= axis.Maximum)
			{
				scrollbar.Maximum = scrollbar.Minimum;
				scrollbar.Value = scrollbar.Minimum;
			}
			else
			{
				// The horizontal value is the view's offset from the axis minimum. The vertical
				// value is measured down from the axis maximum, because the bar grows downward:
				// axis 0..100 with view position 20 and size 30 gives (100-20-30)*1000 = 50000.
				scrollbar.Maximum = (int)((axis.Maximum - axis.Minimum) * ScrollCoeff);
				if (scrollbar is HScrollBar)
					scrollbar.Value = (int)((axis.ScaleView.Position - axis.Minimum) * ScrollCoeff);
				else
					scrollbar.Value = (int)((axis.Maximum - axis.ScaleView.Position - AxisViewSize(axis)) * ScrollCoeff);
			}
		}

		/// <summary>
		/// Raised after the user drags a selection on the chart; the new size is stored, then the
		/// scrollbar follows it.
		/// </summary>
		private void chart_AxisViewChanged(object sender, ViewEventArgs e)
		{
			e.Axis.ScaleView.Size = e.NewSize;
			SyncAxisScrollbar(e.Axis);
		}

		/// <summary>
		/// Turns the bar value back into axis units and keeps the view size. Moving forward clamps
		/// the view's end to the maximum; moving back clamps its start to the minimum. The vertical
		/// case mirrors the range: a value of 50000 on 0..100 gives an end of 80 and a position of
		/// 0+100-80 = 20.
		/// </summary>
		private void OnScrollbarChange(object sender, ScrollEventArgs e)
		{
			if (e.Type == ScrollEventType.EndScroll || e.NewValue == e.OldValue)
				return;
			Axis axis = (Axis)(sender as ScrollBar).Tag;
			double newPosition = axis.Minimum + e.NewValue / (double)ScrollCoeff;
			double NewEnd = newPosition + AxisViewSize(axis);
			if (e.NewValue > e.OldValue)
			{
				NewEnd = Math.Min(NewEnd, axis.Maximum);
				newPosition = NewEnd - AxisViewSize(axis);
			}
			else
			{
				newPosition = Math.Max(newPosition, axis.Minimum);
				NewEnd = newPosition + AxisViewSize(axis);
			}

			if (sender is HScrollBar)
				axis.ScaleView.Position = newPosition;
			else
				axis.ScaleView.Position = axis.Minimum + axis.Maximum - NewEnd;
		}

		void UpdateZoomAxisImage()
		{
			// The ZoomAxis value is used as an index into the image list.
			btnZoomAxis.Image = images.Images[(int)ZoomAxis];
		}

		private void btnZoomAxis_Click(object sender, EventArgs e)
		{
			ZoomAxis = ZoomAxis.Next();
			UpdateZoomAxisImage();
		}

		/// <summary>
		/// Hooked only while the pointer is over the chart; a positive delta zooms in.
		/// </summary>
		private void ChartMouseWheel(object sender, MouseEventArgs e)
		{
			if (e.Delta != 0)
				MakeZoom(e.Delta > 0);
		}

		private void btnZoomClick(object sender, EventArgs e)
		{
			// Both zoom buttons share this handler, and the sender decides the direction.
			MakeZoom(sender == btnZoomIn);
		}

		private void btnZoomReset_Click(object sender, EventArgs e)
		{
			if (ZoomAxis == ChartAxisType.Time || ZoomAxis == ChartAxisType.Both)
				DoZoomReset(TimeAxis);
			if (ZoomAxis == ChartAxisType.Value || ZoomAxis == ChartAxisType.Both)
				DoZoomReset(ValueAxis);
		}

		/// <summary>
		/// Stores the name so FileName works without a parent form. The async overload contains no
		/// await, so Result returns once it has run. The BinRXD is disposed after loading.
		/// </summary>
		public bool LoadFile(string FileName)
		{
			rxdFileName = FileName;
			using (BinRXD rxd = new BinRXD(FileName, DateTime.Now))
				return LoadFile(rxd).Result;
		}

		public async Task<bool> LoadFile(BinRXD rxd)
		{
			try
			{
				// Painting and selection handlers read Channels by row index, so they are detached
				// while the collection is swapped and reattached in finally.
				gridItems.CellPainting -= gridItems_CellPainting;
				gridItems.SelectionChanged -= gridItems_SelectionChanged;
				chart.BeginInit();
				gridItems.SuspendLayout();

				// The old collection is disposed before it is replaced.
				Channels?.Dispose();
				Channels = rxd.ToDoubleData(null, extSignals);
				Channels.DataCollection.InitReading();

				chart.Series.Clear();
				// The grid follows the binding's row, which the new list may not hold.
				bs.Position = 0;
				bs.DataSource = Channels;

				// Each task reads its channel's data until TempEof, storing time relative to
				// FirstTimestamp as X. It adds the same point to both series, with updates
				// suspended while it does so.
				if (ShowScope)
				{
					List<Task> taskList = new List<Task>();
					foreach (var chnl in Channels)
					{
						taskList.Add(Task.Run(delegate {
							chnl.LineSeries.Points.SuspendUpdates();
							chnl.PointSeries.Points.SuspendUpdates();
							while (!chnl.data.TempEof)
							{
								chnl.LineSeries.Points.AddXY(chnl.data.TempTime - Channels.DataCollection.FirstTimestamp, chnl.data.TempData);
								chnl.PointSeries.Points.AddXY(chnl.data.TempTime - Channels.DataCollection.FirstTimestamp, chnl.data.TempData);
								chnl.data.ReadNext();
							}
							chnl.LineSeries.Points.ResumeUpdates();
							chnl.PointSeries.Points.ResumeUpdates();
						}));
					}
					// Each channel fills its own series in parallel; the series are added to the
					// chart, and the progress set on this form's thread, only after all tasks finish.
					Task.WaitAll(taskList.ToArray());
					// Progress is set once, on this form's thread, after every task has finished.
					LoadingProgress.Value = (int)Channels.DataCollection.ReadingProgress;
				}
				// Series are added even when ShowScope is off, in which case they hold no points.
				foreach (var chnl in Channels)
				{
					chart.Series.Add(chnl.LineSeries);
					chart.Series.Add(chnl.PointSeries);
				}
				return true;
			}
			catch (Exception)
			{
				// Any failure returns false; the finally block still runs.
				return false;
			}
			finally
			{
				// Always hides the loading panel, ends chart initialization and reattaches the
				// handlers. Any exception from axis recalculation is ignored. The scrollbars are
				// then synced to the new ranges, the current or first row is made active when data
				// exists, and the form is enabled only if channels exist.
				pnlLoading.Visible = false;
				chart.EndInit();
				gridItems.ResumeLayout();
				gridItems.CellPainting += gridItems_CellPainting;
				gridItems.SelectionChanged += gridItems_SelectionChanged;
				try
				{
					chart.ChartAreas[0].RecalculateAxesScale();
				}
				catch { }
				SyncAxisScrollbar(TimeAxis);
				SyncAxisScrollbar(ValueAxis);
				if (ContainData)
				{
					if (gridItems.SelectedRows.Count == 0)
						SetActiveRow(0);
					else
						SetActiveRow(gridItems.SelectedRows[0].Index);
				}
				Update();
				Enabled = ContainData;
			}
		}

		public void UpdateData()
		{
			// Only a form with a parent loads from it here; a failure is shown in the parent's
			// status text.
			if (rxdMain != null && !LoadFile(rxdMain.rxd).Result)
				rxdMain.status.Text = "The log's channels cannot be read.";
		}

		/// <summary>
		/// Creates two overlay areas for one channel. The first is transparent, sits over the main
		/// area and receives the channel's series. The second is narrow and holds an invisible copy
		/// of the line series, only to draw a separate Y axis titled with the channel name and
		/// coloured with its series colour.
		/// </summary>
		public void CreateYAxis(Chart chart, ChartArea area, ChannelData channel, float axisX, float axisWidth, float labelsSize, bool alignLeft)
		{
			ChartArea seriesArea = chart.ChartAreas.Add("CAs_" + channel.Name);
			seriesArea.BackColor = Color.Transparent;
			seriesArea.BorderColor = Color.Transparent;
			seriesArea.Position.FromRectangleF(area.Position.ToRectangleF());
			seriesArea.InnerPlotPosition.FromRectangleF(area.InnerPlotPosition.ToRectangleF());
			seriesArea.AxisX.MajorGrid.Enabled = false;
			seriesArea.AxisX.MajorTickMark.Enabled = false;
			seriesArea.AxisX.LabelStyle.Enabled = false;
			seriesArea.AxisY.MajorGrid.Enabled = false;
			seriesArea.AxisY.MajorTickMark.Enabled = false;
			seriesArea.AxisY.LabelStyle.Enabled = false;
			seriesArea.AxisY.IsStartedFromZero = area.AxisY.IsStartedFromZero;
			channel.LineSeries.ChartArea = seriesArea.Name;
			channel.PointSeries.ChartArea = seriesArea.Name;

			ChartArea axisArea = chart.ChartAreas.Add("CA_AxY_" + channel.LineSeries.ChartArea);
			axisArea.BackColor = Color.Transparent;
			axisArea.BorderColor = Color.Transparent;
			RectangleF areaRect = area.Position.ToRectangleF();
			// The width is axisWidth; later the area is moved to axisX and its inner plot is
			// shifted by labelsSize to make room for labels.
			axisArea.Position = new ElementPosition(areaRect.X, areaRect.Y, axisWidth, areaRect.Height);
			axisArea.InnerPlotPosition.FromRectangleF(seriesArea.InnerPlotPosition.ToRectangleF());

			// The copy gives the axis area the same value range as the channel; it is drawn
			// transparent.
			Series axisSeries = chart.Series.Add(channel.Name + "_Copy");
			axisSeries.ChartType = channel.LineSeries.ChartType;
			axisSeries.YAxisType = alignLeft ? AxisType.Primary : AxisType.Secondary;
			foreach (DataPoint point in channel.LineSeries.Points)
				axisSeries.Points.AddXY(point.XValue, point.YValues[0]);
			axisSeries.IsVisibleInLegend = false;
			axisSeries.Color = Color.Transparent;
			axisSeries.BorderColor = Color.Transparent;
			axisSeries.ChartArea = axisArea.Name;

			axisArea.AxisX.LineWidth = 0;
			axisArea.AxisX.MajorGrid.Enabled = false;
			axisArea.AxisX.MajorTickMark.Enabled = false;
			axisArea.AxisX.LabelStyle.Enabled = false;

			Axis valueAxis = alignLeft ? axisArea.AxisY : axisArea.AxisY2;
			valueAxis.MajorGrid.Enabled = false;
			valueAxis.IsStartedFromZero = area.AxisY.IsStartedFromZero;
			valueAxis.LabelStyle.Font = area.AxisY.LabelStyle.Font;
			valueAxis.Title = channel.Name;
			valueAxis.LineColor = channel.SeriesColor;
			valueAxis.TitleForeColor = Color.DarkCyan;

			axisArea.Position.X = axisX;
			axisArea.InnerPlotPosition.X += labelsSize;
		}

		private void chart_MouseEnter(object sender, EventArgs e)
		{
			// The wheel handler is added on enter and removed on leave, so the wheel zooms only
			// while hovering over the chart.
			chart.MouseWheel += ChartMouseWheel;
		}

		private void chart_MouseLeave(object sender, EventArgs e)
		{
			chart.MouseWheel -= ChartMouseWheel;
		}

		/// <summary>
		/// Removing and re-adding both series moves them to the end of the series collection, so
		/// they are drawn over the others. Callers pass 0 only when Channels has items.
		/// </summary>
		void SetActiveRow(int rowid)
		{
			var channel = Channels[rowid];
			chart.Series.Remove(channel.LineSeries);
			chart.Series.Remove(channel.PointSeries);
			chart.Series.Add(channel.LineSeries);
			chart.Series.Add(channel.PointSeries);
			channel.LineSeries.Color = channel.SeriesColor;
			channel.PointSeries.Color = channel.SeriesColor;
		}

		private void gridItems_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Only data rows of column 1 are custom painted: default painting first, then a
			// 3-pixel colour bar centred in the cell. A cell spanning 10..30 gets a bar at y 18.
			if (e.RowIndex < 0 || e.ColumnIndex != 1) return;
			e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
			using (SolidBrush brush = new SolidBrush(Channels[e.RowIndex].SeriesColor))
				e.Graphics.FillRectangle(brush, new Rectangle(e.CellBounds.Left, (e.CellBounds.Top + e.CellBounds.Bottom) / 2 - 2, e.CellBounds.Width, 3));
			e.Handled = true;
		}

		private void gridItems_SelectionChanged(object sender, EventArgs e)
		{
			if (gridItems.SelectedRows.Count == 0) return;
			SetActiveRow(gridItems.SelectedRows[0].Index);
		}

		private void gridItems_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Commits the checkbox edit at once, so the bound Visible value changes without
			// leaving the cell.
			gridItems.EndEdit();
		}

		/// <summary>
		/// Called from Dispose(bool) when disposing.
		/// </summary>
		public void Finalizing()
		{
			Channels?.Dispose();
		}

		private void chart_FormatNumber(object sender, FormatNumberEventArgs e)
		{
			// Only axis labels carrying the marker format are rewritten. In DateTime mode the
			// value is seconds from the first sample, divided by 86400 to get days and added to
			// RealTime; 3600 adds one hour.
			if (e.ElementType == ChartElementType.AxisLabels && e.Format == "TimeFormat")
				switch (TimeFormat)
				{
					case TimeFormatType.Seconds:
						e.LocalizedValue = e.Value.ToString("0.000");
						break;
					case TimeFormatType.DateTime:
						e.LocalizedValue = DateTime.FromOADate(Channels.DataCollection.RealTime.ToOADate() + e.Value / 60.0 / 60.0 / 24.0).ToString();
						break;
				}
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			using (FormExportOptions expOpts = new FormExportOptions())
			{
				// The export file goes into the chosen target's directory, named after the source
				// file with the target type's extension.
				expOpts.InputFiles = new List<string> { Path.GetFileName(FileName) };
				expOpts.FilesFromDisk = false;
				expOpts.Channels = Channels;
				if (expOpts.ShowDialog() == DialogResult.OK)
					DataHelper.Convert(null, null, new ChannelCollection(Channels, expOpts.TargetChanels), null, Path.Combine(Path.GetDirectoryName(expOpts.TargetPath), Path.GetFileNameWithoutExtension(FileName) + expOpts.TargetType.Extension), true);
			}
		}

		private void btnTimeAxis_Click(object sender, EventArgs e)
		{
			// CheckOnClick has already toggled Checked before Click runs, so the new state picks
			// the format.
			if (btnTimeAxis.Checked) TimeFormat = TimeFormatType.DateTime;
			else TimeFormat = TimeFormatType.Seconds;
		}

		private void btnCheckAllChannels_Click(object sender, EventArgs e)
		{
			foreach (ChannelData ch in Channels)
				ch.Visible = true;
			// Makes the grid reread every row, since setting Visible in the loop does not update
			// the displayed checkboxes by itself.
			bs.ResetBindings(true);
		}

		private void btnUncheckAllChannels_Click(object sender, EventArgs e)
		{
			foreach (ChannelData ch in Channels)
				ch.Visible = false;
			bs.ResetBindings(true);
		}
	}
}
