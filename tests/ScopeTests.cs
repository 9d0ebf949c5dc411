/*
 * Checks FormScope and the RXD reading beneath it. This covers opening logs at start or later,
 * reporting missing, foreign and unreadable files, and plotting channels. It also covers zoom by
 * button, scrollbar, wheel and selection, the time-of-day axis, hiding channels, extra Y axes,
 * stopping live data, shared filtered views and truncated logs. Most tests open the two-channel
 * log of Helpers, where Speed and Temp hold 301 samples over 0..10 s and Temp ends at 23. Private
 * handlers and designer fields are reached by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FennoRel.FileObjects;
using FennoRel.Helpers;
using Oscilloscope.Base;
using Oscilloscope.Windows;
using RXD.Base;
using Xunit;

namespace Tests
{
	public class ScopeTests
	{
		static FormScope OpenScope(FormRXD main)
		{
			OscilloscopeSetup.ShowScope = true;
			FormScope scope = main.OpenScope();
			// The tests built on this helper assume a scope that already holds data.
			Assert.True(scope.ContainData);
			return scope;
		}

		[Fact]
		public void StartOpensTheLogGivenAsArgument()
		{
			OscilloscopeSetup.ShowScope = true;
			using (FormRXD main = new FormRXD(Helpers.TwoChannelRxd()))
			{
				Assert.NotNull(main.rxd);
				Assert.Equal(new[] { "Speed", "Temp" }, main.exportScope.Channels.Select(c => c.Name));
				Assert.True(main.exportScope.Enabled);
			}
		}

		[Fact]
		public void OpenAfterAStartWithoutAFileListsTheChannels()
		{
			OscilloscopeSetup.ShowScope = true;
			using (FormRXD main = new FormRXD())
			{
				main.Show();
				// Showing the form and pumping pending messages before and after the open lets the
				// grid fill before it is read.
				Application.DoEvents();
				Assert.True(main.OpenFile(Helpers.TwoChannelRxd()));
				Application.DoEvents();
				DataGridView grid = main.exportScope.Get<DataGridView>("gridItems");
				// Column 2 holds the name, column 3 the units and column 0 the tick box.
				Assert.Equal(new[] { "Speed|km/h|True", "Temp|degC|True" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value + "|" + r.Cells[3].Value + "|" + r.Cells[0].Value));
				// Unticking a row hides only that channel's line series.
				grid.Rows[1].Cells[0].Value = false;
				Assert.False(main.exportScope.Channels[1].LineSeries.Enabled);
				Assert.True(main.exportScope.Channels[0].LineSeries.Enabled);
			}
		}

		[Fact]
		public void OpenOfFewerChannelsAfterALaterRowWasChosen()
		{
			OscilloscopeSetup.ShowScope = true;
			DoubleDataCollection data = new DoubleDataCollection { RealTime = Helpers.Start };
			DoubleData volt = new DoubleData(1, "Volt", "V");
			for (int i = 0; i <= 10; i++)
				volt.Add(i, i / 2.0);
			data.Add(volt);
			string single = Helpers.WriteRxd(data);
			using (FormRXD main = new FormRXD(Helpers.TwoChannelRxd()))
			{
				main.Show();
				Application.DoEvents();
				DataGridView grid = main.exportScope.Get<DataGridView>("gridItems");
				// The current cell is put on row 1, which the one-channel log opened next does not
				// have; the reopen must still list just Volt.
				grid.CurrentCell = grid.Rows[1].Cells[2];
				Assert.True(main.OpenFile(single));
				Application.DoEvents();
				Assert.Equal(new[] { "Volt" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
			}
		}

		[Fact]
		public void MissingOrForeignFilesAreReported()
		{
			using (FormRXD main = new FormRXD())
			{
				// This path has no file behind it.
				Assert.False(main.OpenFile(Helpers.TempFile(".rxd")));
				Assert.Contains("not found", main.status.Text);
				string text = Helpers.TempFile(".rxd");
				File.WriteAllText(text, "no log");
				Assert.False(main.OpenFile(text));
				Assert.Contains("not an RXD log", main.status.Text);
				Assert.Null(main.rxd);
				// A first load whose reading fails answers false and leaves the list disabled.
				BinRXD closed = new BinRXD(Helpers.TwoChannelRxd(), DateTime.Now);
				// Disposing the log before loading makes the read fail, and Result waits for
				// LoadFile's task.
				closed.Dispose();
				Assert.False(main.exportScope.LoadFile(closed).Result);
				Assert.False(main.exportScope.Enabled);
			}
		}

		[Fact]
		public void ScopePlotsEachChannelWithNameUnitsAndColour()
		{
			using (FormRXD main = new FormRXD(Helpers.TwoChannelRxd()))
			using (FormScope scope = OpenScope(main))
			{
				Assert.Equal(new[] { "km/h", "degC" }, scope.Channels.Select(c => c.Units));
				Assert.Equal(301, scope.Channels[1].LineSeries.Points.Count);
				// Temp's last sample is 20 + 300/100 = 23. Temp, the second channel, takes
				// HexPastelColors[1].
				Assert.Equal(20 + 3.0, scope.Channels[1].LineSeries.Points.Last().YValues[0], 6);
				Assert.Equal(System.Drawing.ColorTranslator.FromHtml(ChannelCollection.HexPastelColors[1]), scope.Channels[1].LineSeries.Color);
				Axis time = scope.Get<Axis>("TimeAxis");
				Assert.Equal(0, time.Minimum);
				Assert.Equal(10, time.Maximum, 6);
				Assert.Equal(2, scope.Get<DataGridView>("gridItems").Rows.Count);
				Assert.Equal(100, scope.Get<ProgressBar>("LoadingProgress").Value);
			}
		}

		[Fact]
		public void ZoomNarrowsTheChosenAxisAndStopsAtItsEnds()
		{
			using (FormRXD main = new FormRXD(Helpers.TwoChannelRxd()))
			using (FormScope scope = OpenScope(main))
			{
				Axis time = scope.Get<Axis>("TimeAxis");
				// One zoom in on the 10 s axis narrows it by 1 s at each end, to 1..9 s. The value
				// axis stays unzoomed, with a NaN size.
				scope.Press("btnZoomClick", "btnZoomIn");
				Assert.Equal(1, time.ScaleView.ViewMinimum, 6);
				Assert.Equal(9, time.ScaleView.ViewMaximum, 6);
				Assert.True(double.IsNaN(scope.Get<Axis>("ValueAxis").ScaleView.Size));
				HScrollBar bar = scope.Get<HScrollBar>("TimeScroll");
				// The 10 s axis gives a Maximum of 10000, and a view starting at 1 s gives a Value
				// of 1000, that is 1000 per second.
				Assert.Equal(10000, bar.Maximum);
				Assert.Equal(1000, bar.Value);

				// The view keeps its 8 s width and stops at the axis end, landing on 2..10 s.
				scope.Call("OnScrollbarChange", bar, new ScrollEventArgs(ScrollEventType.LargeIncrement, 1000, 5000));
				Assert.Equal(2, time.ScaleView.ViewMinimum, 6);
				Assert.Equal(10, time.ScaleView.ViewMaximum, 6);

				// Zooming out three times cannot pass the full 0..10 s range; with nothing left to
				// scroll, the bar's Maximum is 0.
				for (int i = 0; i < 3; i++)
					scope.Press("btnZoomClick", "btnZoomOut");
				Assert.Equal(0, time.ScaleView.ViewMinimum, 6);
				Assert.Equal(10, time.ScaleView.ViewMaximum, 6);
				Assert.Equal(0, bar.Maximum);

				// After one press of the axis button, zoom acts on the value axis and leaves the
				// time view at its full 10 s. The third press brings the axis back to Time.
				scope.Press("btnZoomAxis_Click", "btnZoomAxis");
				scope.Press("btnZoomClick", "btnZoomIn");
				Assert.Equal(10, time.ScaleView.Size, 6);
				Assert.False(double.IsNaN(scope.Get<Axis>("ValueAxis").ScaleView.Size));
				scope.Press("btnZoomAxis_Click", "btnZoomAxis");
				scope.Press("btnZoomAxis_Click", "btnZoomAxis");
				Assert.Equal("Time", scope.Get<object>("ZoomAxis").ToString());
			}
		}

		[Fact]
		public void MouseWheelAndSelectionZoomTheTimeAxis()
		{
			using (FormRXD main = new FormRXD(Helpers.TwoChannelRxd()))
			using (FormScope scope = OpenScope(main))
			{
				Axis time = scope.Get<Axis>("TimeAxis");
				// A wheel delta of 120 zooms one step, from 10 s to 8 s.
				scope.Call("ChartMouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
				Assert.Equal(8, time.ScaleView.Size, 6);

				Chart chart = scope.Get<Chart>("chart");
				// The plot spans from 70 px to 30 px before the right edge: select its first half.
				chart.Call("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 70, 100, 0));
				chart.Call("OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, (70 + chart.ClientSize.Width - 35) / 2, 100, 0));
				Assert.Equal(4, time.ScaleView.Size, 1);
				Assert.Equal(1000, scope.Get<HScrollBar>("TimeScroll").Value);
			}
		}

		[Fact]
		public void DateTimeAxisShowsTheRecordingTime()
		{
			using (FormRXD main = new FormRXD(Helpers.TwoChannelRxd()))
			using (FormScope scope = OpenScope(main))
			{
				// With TimeFormat, the value 0 is labelled in seconds as 0.000. Once the time axis
				// is on, the same value shows as the recording start.
				FormatNumberEventArgs label = new FormatNumberEventArgs(0, "TimeFormat", ChartElementType.AxisLabels);
				scope.Call("chart_FormatNumber", null, label);
				Assert.Equal("0.000", label.LocalizedValue);
				// Checked is set by hand because the handler is called directly, not through a
				// click.
				scope.Get<ToolStripButton>("btnTimeAxis").Checked = true;
				scope.Press("btnTimeAxis_Click", "btnTimeAxis");
				scope.Call("chart_FormatNumber", null, label);
				Assert.Equal(Helpers.Start.ToString(), label.LocalizedValue);
			}
		}

		[Fact]
		public void ChannelsAreHiddenAndSelectedChannelIsDrawnLast()
		{
			using (FormRXD main = new FormRXD(Helpers.TwoChannelRxd()))
			using (FormScope scope = OpenScope(main))
			{
				Chart chart = scope.Get<Chart>("chart");
				scope.Press("btnUncheckAllChannels_Click", "btnUncheckAllChannels");
				Assert.All(scope.Channels, c => Assert.False(c.LineSeries.Enabled || c.PointSeries.Enabled));
				// A channel with ShowPoints false gets only its line back from the check-all
				// button.
				scope.Channels[0].ShowPoints = false;
				scope.Press("btnCheckAllChannels_Click", "btnCheckAllChannels");
				Assert.True(scope.Channels[0].LineSeries.Enabled);
				Assert.False(scope.Channels[0].PointSeries.Enabled);
				Assert.True(scope.Channels[1].PointSeries.Enabled);

				// Making row 0 active moves its point series to the end of the chart's series, so
				// it is drawn last, over the others.
				scope.Call("SetActiveRow", 0);
				Assert.Same(scope.Channels[0].PointSeries, chart.Series.Last());
			}
		}

		[Fact]
		public void CreateYAxisAndStopLiveData()
		{
			using (FormRXD main = new FormRXD(Helpers.TwoChannelRxd()))
			using (FormScope scope = OpenScope(main))
			{
				Chart chart = scope.Get<Chart>("chart");
				ChannelData temp = scope.Channels[1];
				// The call leaves three chart areas, moves Temp's line to CAs_Temp and adds
				// Temp_Copy on the secondary Y axis with all 301 points. After rescaling, that
				// axis tops out at Temp's highest value, 23.
				scope.CreateYAxis(chart, chart.ChartAreas[0], temp, 5, 10, 2, false);
				Assert.Equal(3, chart.ChartAreas.Count);
				Assert.Equal("CAs_Temp", temp.LineSeries.ChartArea);
				Series copy = chart.Series.Single(s => s.Name == "Temp_Copy");
				Assert.Equal(AxisType.Secondary, copy.YAxisType);
				Assert.Equal(301, copy.Points.Count);
				chart.ChartAreas[2].RecalculateAxesScale();
				Assert.Equal(23, chart.ChartAreas[2].AxisY2.Maximum, 6);
			}
			// Once the scopes are gone, StopLiveData must finish within 5 s. It leaves
			// cancellation requested and the semaphore back at a count of 1.
			Assert.True(OscilloscopeSetup.StopLiveData().Wait(5000));
			Assert.True(OscilloscopeSetup.ctsLiveData.IsCancellationRequested);
			Assert.Equal(1, OscilloscopeSetup.ssLiveData.CurrentCount);
		}

		[Fact]
		public void FilteredViewSharesChannelsAndOnlyTheOwnerDisposesData()
		{
			using (BinRXD rxd = new BinRXD(Helpers.TwoChannelRxd(), DateTime.Now))
			{
				ChannelCollection all = rxd.ToDoubleData(null, null);
				// Reading one sample from each channel reads 2 of the 602 samples, so progress is
				// 100 * 2 / 602.
				all.DataCollection.InitReading();
				all[0].data.ReadNext();
				all[1].data.ReadNext();
				Assert.Equal(100.0 * 2 / 602, all.DataCollection.ReadingProgress, 6);
				// A view made with UID 2 holds the same ChannelData object as the full collection.
				ChannelCollection view = new ChannelCollection(all, new System.Collections.Generic.List<ushort> { 2 });
				Assert.Same(all[1], view.Single());
				Assert.Equal(new[] { "Temp" }, view.DataCollection.Select(d => d.ChannelName));
				// Disposing the view leaves the data in place; only disposing the owner empties
				// it.
				view.Dispose();
				Assert.Equal(301, all.DataCollection[1].Count);
				all.Dispose();
				Assert.Empty(all.DataCollection);
			}
		}

		[Fact]
		public void TruncatedLogKeepsWholeRecordsAndCutHeaderIsRefused()
		{
			string file = Helpers.TwoChannelRxd();
			byte[] bytes = File.ReadAllBytes(file);
			// Cutting the last 5 bytes breaks only the final record: 601 samples survive, and the
			// start time is still read.
			File.WriteAllBytes(file, bytes.Take(bytes.Length - 5).ToArray());
			using (BinRXD rxd = new BinRXD(file, DateTime.Now))
			{
				DoubleDataCollection data = rxd.ToDoubleData(null, null);
				Assert.Equal(301 * 2 - 1, data.Sum(d => d.Count));
				Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), data.RealTime);
			}
			// A file cut to 20 bytes is refused when the BinRXD is constructed.
			File.WriteAllBytes(file, bytes.Take(20).ToArray());
			Assert.Throws<InvalidDataException>(() => new BinRXD(file, DateTime.Now));
		}

		[Fact]
		public void NextWrapsFromTheLastValue()
		{
			// Saturday is the last DayOfWeek value, so Next wraps it to Sunday.
			Assert.Equal(DayOfWeek.Monday, DayOfWeek.Sunday.Next());
			Assert.Equal(DayOfWeek.Sunday, DayOfWeek.Saturday.Next());
		}
	}
}
