// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's assembly throws
// NotImplementedException from ChartAreas.Add and Series.Add, and no registry here serves a
// working one. A plain chart in the same namespace (assembly Stubs): it draws FastLine and
// FastPoint series, computes axis ranges from them, keeps each axis' scale view, zooms on a mouse
// selection along the time axis and raises AxisViewChanged and FormatNumber. Only the members
// that the project calls.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public enum SeriesChartType { Line, FastLine, Point, FastPoint }
	public enum MarkerStyle { None, Square, Circle }
	public enum AxisEnabled { Auto, True, False }
	public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
	public enum ScrollBarButtonStyles { None, SmallScroll, ResetZoom, All }
	public enum StartFromZero { Auto, Yes, No }
	public enum ChartColorPalette { None, Pastel }
	public enum AxisType { Primary, Secondary }
	public enum ChartElementType { Nothing, AxisLabels }

	public class DataPoint
	{
		public DataPoint(double x, double y)
		{
			XValue = x;
			YValues = new[] { y };
		}

		public double XValue { get; set; }
		public double[] YValues { get; set; }
	}

	public class DataPointCollection : List<DataPoint>
	{
		readonly Series series;
		int suspended;

		internal DataPointCollection(Series series)
		{
			this.series = series;
		}

		public void AddXY(double x, double y)
		{
			Add(new DataPoint(x, y));
			if (suspended == 0)
				series.chart?.Invalidate();
		}

		/// <summary>Until ResumeUpdates, added points do not redraw the chart.</summary>
		public void SuspendUpdates() => suspended++;

		public void ResumeUpdates()
		{
			if (--suspended <= 0)
			{
				suspended = 0;
				series.chart?.Invalidate();
			}
		}
	}

	public class ChartElement
	{
		internal Chart chart;

		public string Name { get; set; }
	}

	public class Series : ChartElement
	{
		public Series() : this("")
		{
		}

		public Series(string name)
		{
			Name = name;
			Points = new DataPointCollection(this);
		}

		public string ChartArea { get; set; } = "";
		public SeriesChartType ChartType { get; set; }
		public MarkerStyle MarkerStyle { get; set; }
		public int MarkerSize { get; set; } = 5;
		public Color Color { get; set; }
		public Color BorderColor { get; set; }
		public bool Enabled { get; set; } = true;
		public bool IsVisibleInLegend { get; set; } = true;
		public AxisType YAxisType { get; set; }
		public int YValuesPerPoint { get; set; } = 1;
		public DataPointCollection Points { get; }
	}

	public class LabelStyle
	{
		public string Format { get; set; } = "";
		public bool Enabled { get; set; } = true;
		public Font Font { get; set; } = SystemFonts.DefaultFont;
	}

	public class Grid
	{
		public Color LineColor { get; set; } = Color.Black;
		public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
		public bool Enabled { get; set; } = true;
	}

	/// <summary>
	/// Tick marks are stored only and never drawn, whereas the .NET Framework chart draws major
	/// tick marks on each axis.
	/// </summary>
	public class TickMark : Grid
	{
	}

	/// <summary>
	/// The scroll bar settings are stored only. A zoomed axis shows no scroll bar or reset button
	/// here, unlike the .NET Framework chart, so the user can only zoom further in.
	/// </summary>
	public class AxisScrollBar
	{
		public Color BackColor { get; set; }
		public Color ButtonColor { get; set; }
		public ScrollBarButtonStyles ButtonStyle { get; set; }
		public bool Enabled { get; set; }
		public bool IsPositionedInside { get; set; }
	}

	public class AxisScaleBreakStyle
	{
		public StartFromZero StartFromZero { get; set; }
	}

	/// <summary>The shown part of an axis: Position and Size are NaN while the axis is not zoomed.</summary>
	public class AxisScaleView
	{
		readonly Axis axis;
		double position = double.NaN, size = double.NaN;

		internal AxisScaleView(Axis axis)
		{
			this.axis = axis;
		}

		public double MinSize { get; set; } = double.NaN;
		public double SmallScrollMinSize { get; set; }
		public double Position { get => position; set { position = value; axis.Invalidate(); } }
		public double Size { get => size; set { size = value; axis.Invalidate(); } }
		public double ViewMinimum => double.IsNaN(position) ? axis.Minimum : position;
		public double ViewMaximum => double.IsNaN(size) ? axis.Maximum : ViewMinimum + size;
	}

	public class Axis
	{
		internal readonly ChartArea area;

		internal Axis(ChartArea area)
		{
			this.area = area;
			ScaleView = new AxisScaleView(this);
		}

		/// <summary>The axis range, set by ChartArea.RecalculateAxesScale.</summary>
		public double Minimum { get; set; } = double.NaN;
		public double Maximum { get; set; } = double.NaN;
		public AxisEnabled Enabled { get; set; }
		public bool IsStartedFromZero { get; set; } = true;
		string title = "";

		public string Title { get => title; set { title = value; Invalidate(); } }
		public Color TitleForeColor { get; set; } = Color.Black;
		public Color LineColor { get; set; } = Color.Black;
		public int LineWidth { get; set; } = 1;
		public object Tag { get; set; }
		public LabelStyle LabelStyle { get; } = new LabelStyle();
		public Grid MajorGrid { get; } = new Grid();
		public TickMark MajorTickMark { get; } = new TickMark();
		public AxisScaleView ScaleView { get; }
		public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
		public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();

		internal void Invalidate() => area.chart?.Invalidate();

		/// <summary>Where a value stands along the shown view, from 0 (start) to 1 (end).</summary>
		internal double Fraction(double value)
		{
			double span = ScaleView.ViewMaximum - ScaleView.ViewMinimum;
			return span > 0 ? (value - ScaleView.ViewMinimum) / span : 0;
		}
	}

	public class Cursor
	{
		/// <summary>
		/// Interval is stored only, and the mouse selection is not snapped to it, unlike the .NET
		/// Framework chart, whose cursor moves in steps of Interval.
		/// </summary>
		public double Interval { get; set; } = 1;
		public bool IsUserSelectionEnabled { get; set; }
		public Color LineColor { get; set; }
		public Color SelectionColor { get; set; }
	}

	/// <summary>A position in percent of the chart; all zero means the whole chart.</summary>
	public class ElementPosition
	{
		public ElementPosition()
		{
		}

		public ElementPosition(float x, float y, float width, float height)
		{
			FromRectangleF(new RectangleF(x, y, width, height));
		}

		public float X { get; set; }
		public float Y { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }

		public void FromRectangleF(RectangleF rect)
		{
			X = rect.X;
			Y = rect.Y;
			Width = rect.Width;
			Height = rect.Height;
		}

		public RectangleF ToRectangleF() => Width == 0 && Height == 0 ? new RectangleF(0, 0, 100, 100) : new RectangleF(X, Y, Width, Height);
	}

	public class ChartArea : ChartElement
	{
		public ChartArea() : this("")
		{
		}

		public ChartArea(string name)
		{
			Name = name;
			AxisX = new Axis(this);
			AxisY = new Axis(this);
			AxisX2 = new Axis(this);
			AxisY2 = new Axis(this);
		}

		public Axis AxisX { get; }
		public Axis AxisY { get; }
		public Axis AxisX2 { get; }
		public Axis AxisY2 { get; }
		public Color BackColor { get; set; } = Color.White;
		public Color BorderColor { get; set; }
		public int BorderWidth { get; set; }
		public Cursor CursorX { get; } = new Cursor();
		public ElementPosition Position { get; set; } = new ElementPosition();
		public ElementPosition InnerPlotPosition { get; set; } = new ElementPosition();

		internal IEnumerable<Series> Shown => chart == null ? Enumerable.Empty<Series>() : chart.Series.Where(s => s.Enabled && s.ChartArea == Name);

		/// <summary>Sets each axis' Minimum and Maximum to the range of the shown series' points.</summary>
		public void RecalculateAxesScale()
		{
			Scale(AxisX, Shown.SelectMany(s => s.Points).Select(p => p.XValue));
			Scale(AxisY, Shown.Where(s => s.YAxisType == AxisType.Primary).SelectMany(s => s.Points).Select(p => p.YValues[0]));
			Scale(AxisY2, Shown.Where(s => s.YAxisType == AxisType.Secondary).SelectMany(s => s.Points).Select(p => p.YValues[0]));
		}

		/// <summary>
		/// Unlike the .NET Framework chart, the range is not rounded to round numbers, and
		/// ScaleBreakStyle is ignored. The range runs from the smallest to the largest finite value
		/// and is widened to take in 0 when IsStartedFromZero is set, so values 3 and 8 give 0 to
		/// 8. No finite values give 0 to 1, and with IsStartedFromZero false a single value 5 gives
		/// 5 to 6.
		/// </summary>
		static void Scale(Axis axis, IEnumerable<double> values)
		{
			double min = double.PositiveInfinity, max = double.NegativeInfinity;
			foreach (double v in values.Where(v => !double.IsNaN(v) && !double.IsInfinity(v)))
			{
				min = Math.Min(min, v);
				max = Math.Max(max, v);
			}
			if (min > max)
			{
				min = 0;
				max = 1;
			}
			if (axis.IsStartedFromZero)
			{
				min = Math.Min(min, 0);
				max = Math.Max(max, 0);
			}
			if (min == max)
				max = min + 1;
			axis.Minimum = min;
			axis.Maximum = max;
			axis.Invalidate();
		}
	}

	/// <summary>Areas and series: named, and redrawing their chart when the collection changes.</summary>
	public class ChartElementCollection<T> : Collection<T> where T : ChartElement, new()
	{
		internal readonly Chart chart;

		internal ChartElementCollection(Chart chart)
		{
			this.chart = chart;
		}

		public T Add(string name)
		{
			T item = new T { Name = name };
			Add(item);
			return item;
		}

		protected override void InsertItem(int index, T item)
		{
			item.chart = chart;
			base.InsertItem(index, item);
			chart.Invalidate();
		}

		protected override void RemoveItem(int index)
		{
			this[index].chart = null;
			base.RemoveItem(index);
			chart.Invalidate();
		}

		protected override void ClearItems()
		{
			foreach (T item in this)
				item.chart = null;
			base.ClearItems();
			chart.Invalidate();
		}
	}

	public class ChartAreaCollection : ChartElementCollection<ChartArea>
	{
		internal ChartAreaCollection(Chart chart) : base(chart)
		{
		}
	}

	public class SeriesCollection : ChartElementCollection<Series>
	{
		internal SeriesCollection(Chart chart) : base(chart)
		{
		}

		/// <summary>A series with no chart area goes into the first one.</summary>
		protected override void InsertItem(int index, Series item)
		{
			if (item.ChartArea == "" && chart.ChartAreas.Count > 0)
				item.ChartArea = chart.ChartAreas[0].Name;
			base.InsertItem(index, item);
		}
	}

	public class ViewEventArgs : EventArgs
	{
		public ViewEventArgs(Axis axis, double newPosition, double newSize)
		{
			Axis = axis;
			NewPosition = newPosition;
			NewSize = newSize;
		}

		public Axis Axis { get; }
		public double NewPosition { get; }
		public double NewSize { get; }
	}

	public class FormatNumberEventArgs : EventArgs
	{
		public FormatNumberEventArgs(double value, string format, ChartElementType elementType)
		{
			Value = value;
			Format = format;
			ElementType = elementType;
			LocalizedValue = value.ToString(format == "" ? "G6" : format, CultureInfo.CurrentCulture);
		}

		public double Value { get; }
		public string Format { get; }
		public ChartElementType ElementType { get; }
		public string LocalizedValue { get; set; }
	}

	public class Chart : Control, ISupportInitialize
	{
		/// <summary>
		/// The layout is fixed, unlike the .NET Framework chart, which fits its margins to the
		/// labels and picks round label steps. Each plot keeps 70 pixels on the left, 10 above, 35
		/// on the right and 45 below. Each axis gets Labels + 1 evenly spaced labels, so a view of
		/// 0 to 8 is labelled 0, 1.6, 3.2, 4.8, 6.4 and 8.
		/// </summary>
		const int Margin = 70, Labels = 5;
		int initializing;
		int? selectionStart, selectionEnd;

		public Chart()
		{
			ChartAreas = new ChartAreaCollection(this);
			Series = new SeriesCollection(this);
			DoubleBuffered = true;
			BackColor = Color.White;
		}

		public ChartAreaCollection ChartAreas { get; }
		public SeriesCollection Series { get; }
		public ChartColorPalette Palette { get; set; }

		public event EventHandler<ViewEventArgs> AxisViewChanged;
		public event EventHandler<FormatNumberEventArgs> FormatNumber;

		public void BeginInit() => initializing++;

		public void EndInit()
		{
			initializing = Math.Max(0, initializing - 1);
			Invalidate();
		}

		RectangleF PlotRect(ChartArea area)
		{
			RectangleF p = area.Position.ToRectangleF();
			RectangleF r = new RectangleF(ClientSize.Width * p.X / 100, ClientSize.Height * p.Y / 100, ClientSize.Width * p.Width / 100, ClientSize.Height * p.Height / 100);
			return RectangleF.FromLTRB(r.Left + Margin, r.Top + 10, Math.Max(r.Left + Margin + 1, r.Right - Margin / 2), Math.Max(r.Top + 11, r.Bottom - Margin / 2 - 10));
		}

		string Label(Axis axis, double value)
		{
			FormatNumberEventArgs e = new FormatNumberEventArgs(value, axis.LabelStyle.Format, ChartElementType.AxisLabels);
			FormatNumber?.Invoke(this, e);
			return e.LocalizedValue;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (initializing > 0)
				return;
			Graphics g = e.Graphics;
			foreach (ChartArea area in ChartAreas)
			{
				RectangleF plot = PlotRect(area);
				if (area.BackColor.A > 0)
					using (Brush back = new SolidBrush(area.BackColor))
						g.FillRectangle(back, plot);
				DrawAxis(g, area.AxisX, plot, false);
				DrawAxis(g, area.AxisY, plot, true);
				if (area.Shown.Any(s => s.YAxisType == AxisType.Secondary))
					DrawAxis(g, area.AxisY2, RectangleF.FromLTRB(plot.Right, plot.Top, plot.Right + Margin, plot.Bottom), true);
				g.SetClip(plot);
				foreach (Series s in area.Shown.ToList())
					DrawSeries(g, s, area.AxisX, s.YAxisType == AxisType.Primary ? area.AxisY : area.AxisY2, plot);
				g.ResetClip();
				if (area == ChartAreas[0] && selectionStart.HasValue && selectionEnd.HasValue)
					using (Brush sel = new SolidBrush(Color.FromArgb(96, area.CursorX.SelectionColor)))
						g.FillRectangle(sel, Math.Min(selectionStart.Value, selectionEnd.Value), plot.Top, Math.Abs(selectionEnd.Value - selectionStart.Value), plot.Height);
			}
		}

		void DrawAxis(Graphics g, Axis axis, RectangleF plot, bool vertical)
		{
			if (axis.Enabled == AxisEnabled.False || double.IsNaN(axis.Minimum))
				return;
			// Only the Dash grid style is drawn dashed; Dot, DashDot and DashDotDot come out
			// solid, whereas the .NET Framework chart draws each of them.
			using (Pen line = new Pen(axis.LineColor, axis.LineWidth))
			using (Pen grid = new Pen(axis.MajorGrid.LineColor) { DashStyle = axis.MajorGrid.LineDashStyle == ChartDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid })
			using (Brush text = new SolidBrush(axis.TitleForeColor))
			{
				if (axis.LineWidth > 0)
				{
					if (vertical) g.DrawLine(line, plot.Left, plot.Top, plot.Left, plot.Bottom);
					else g.DrawLine(line, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
				}
				for (int i = 0; i <= Labels; i++)
				{
					double value = axis.ScaleView.ViewMinimum + i * (axis.ScaleView.ViewMaximum - axis.ScaleView.ViewMinimum) / Labels;
					float at = vertical ? plot.Bottom - i * plot.Height / Labels : plot.Left + i * plot.Width / Labels;
					if (axis.MajorGrid.Enabled)
					{
						if (vertical) g.DrawLine(grid, plot.Left, at, plot.Right, at);
						else g.DrawLine(grid, at, plot.Top, at, plot.Bottom);
					}
					if (!axis.LabelStyle.Enabled)
						continue;
					string label = Label(axis, value);
					SizeF size = g.MeasureString(label, axis.LabelStyle.Font);
					if (vertical) g.DrawString(label, axis.LabelStyle.Font, Brushes.Black, plot.Left - size.Width - 2, at - size.Height / 2);
					else g.DrawString(label, axis.LabelStyle.Font, Brushes.Black, at - size.Width / 2, plot.Bottom + 2);
				}
				if (vertical) g.DrawString(axis.Title, Font, text, plot.Left - Margin + 2, plot.Top - 2, new StringFormat(StringFormatFlags.DirectionVertical));
				else g.DrawString(axis.Title, Font, text, plot.Left + plot.Width / 2 - g.MeasureString(axis.Title, Font).Width / 2, plot.Bottom + 18);
			}
		}

		void DrawSeries(Graphics g, Series series, Axis x, Axis y, RectangleF plot)
		{
			// A series with no Color is drawn steel blue instead of getting a palette colour by
			// its index, as it would in the .NET Framework chart; Palette is stored only.
			Color color = series.Color.IsEmpty ? Color.SteelBlue : series.Color;
			if (color.A == 0 || double.IsNaN(x.Minimum) || double.IsNaN(y.Minimum))
				return;
			PointF[] points = series.Points.ToArray()
				.Select(p => new PointF((float)(plot.Left + x.Fraction(p.XValue) * plot.Width), (float)(plot.Bottom - y.Fraction(p.YValues[0]) * plot.Height)))
				.Where(p => !float.IsNaN(p.X) && !float.IsNaN(p.Y) && Math.Abs(p.X) < 1e6 && Math.Abs(p.Y) < 1e6).ToArray();
			using (Pen pen = new Pen(color))
			using (Brush brush = new SolidBrush(color))
			{
				if (series.ChartType == SeriesChartType.FastLine || series.ChartType == SeriesChartType.Line)
				{
					if (points.Length > 1)
						g.DrawLines(pen, points);
				}
				else if (series.MarkerStyle != MarkerStyle.None)
					foreach (PointF p in points)
						g.FillEllipse(brush, p.X - series.MarkerSize / 2f, p.Y - series.MarkerSize / 2f, series.MarkerSize, series.MarkerSize);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Selection and zoom work only in the first chart area and only along its X axis,
			// whereas the .NET Framework chart lets the user select in any area.
			if (e.Button == MouseButtons.Left && ChartAreas.Count > 0 && ChartAreas[0].CursorX.IsUserSelectionEnabled && PlotRect(ChartAreas[0]).Contains(e.Location))
				selectionStart = selectionEnd = e.X;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (selectionStart.HasValue)
			{
				selectionEnd = e.X;
				Invalidate();
			}
		}

		/// <summary>A selection along the time axis zooms it to the selected range.</summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!selectionStart.HasValue)
				return;
			ChartArea area = ChartAreas[0];
			RectangleF plot = PlotRect(area);
			Axis axis = area.AxisX;
			double ToValue(int px) => axis.ScaleView.ViewMinimum + (Math.Max(plot.Left, Math.Min(plot.Right, px)) - plot.Left) / plot.Width * (axis.ScaleView.ViewMaximum - axis.ScaleView.ViewMinimum);
			double from = ToValue(Math.Min(selectionStart.Value, e.X)), to = ToValue(Math.Max(selectionStart.Value, e.X));
			selectionStart = selectionEnd = null;
			Invalidate();
			if (to <= from)
				return;
			double size = double.IsNaN(axis.ScaleView.MinSize) ? to - from : Math.Max(to - from, axis.ScaleView.MinSize);
			axis.ScaleView.Position = from;
			axis.ScaleView.Size = size;
			AxisViewChanged?.Invoke(this, new ViewEventArgs(axis, from, size));
		}
	}
}
