/*
 * Tests for the logger's main and configuration forms, run against the static `TCUsbDriver` state
 * that stands in for the USB device. Each test gets a freshly shown `FormMain`, and `Dispose` puts
 * the shared static driver fields back to a connected TC32. The tests cover four things: which
 * rate controls are enabled for each device model and connection state, sending settings and
 * reading them back, and a settings-file save, reopen and rejected-file round trip.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TCComm;
using TCLogger.Forms;
using Xunit;

namespace Tests
{
	public class TCLoggerTests : IDisposable
	{
		/// <summary>
		/// The order matters: the TC08 check compares enabled flags position by position against
		/// this array.
		/// </summary>
		static readonly string[] Boxes = { "cbRateTC03", "cbRateTC47", "cbRateTC811", "cbRateTC1215", "cbRateTC1619", "cbRateTC2023", "cbRateTC2427", "cbRateTC2831" };

		readonly FormMain main;
		readonly FormConfiguration config;

		public TCLoggerTests()
		{
			// Set before `FormMain` is built because the first test expects the configuration to
			// be already loaded at startup.
			TCUsbDriver.Connected = true;
			TCUsbDriver.DeviceType = (uint)KDeviceType.TC32;
			main = new FormMain();
			main.Show();
			config = main.Configuration;
		}

		public void Dispose()
		{
			main.Dispose();
			// The driver fields are static and outlive this instance, so they are reset after
			// every test.
			TCUsbDriver.Connected = true;
			TCUsbDriver.DeviceType = (uint)KDeviceType.TC32;
		}

		ComboBox Box(string name) => config.Get<ComboBox>(name);

		[Fact]
		public void StartShowsTheSettingsReadFromTheLogger()
		{
			Assert.True(config.Visible);
			Assert.All(Boxes, b => Assert.True(Box(b).Enabled));
			Assert.True(config.Get<ToolStripButton>("btnSendConfig").Enabled);
			Assert.Equal("60", config.Get<NumericUpDown>("tbMaxLogTime").Text);
		}

		[Fact]
		public void RateBoxesFollowTheLoggerModelAndTheDriver()
		{
			TCUsbDriver.DeviceType = (uint)KDeviceType.TC08;
			// `ConfigLoad` is called after each driver change so the form reflects the new model
			// or connection state.
			config.ConfigLoad();
			Assert.Equal(new[] { true, true, false, false, false, false, false, false }, Boxes.Select(b => Box(b).Enabled));
			Assert.Equal("Not Use", Box("cbRateTC811").SelectedItem);
			Assert.False(config.Get<Label>("lRateTC811").Enabled);
			Assert.True(config.Get<Label>("lRateTC47").Enabled);

			TCUsbDriver.DeviceType = (uint)KDeviceType.KBox;
			config.ConfigLoad();
			Assert.All(Boxes, b => Assert.False(Box(b).Enabled));
			Assert.True(config.Get<ToolStripButton>("btnSendConfig").Enabled);

			TCUsbDriver.Connected = false;
			config.ConfigLoad();
			Assert.False(config.Get<ToolStripButton>("btnSendConfig").Enabled);
			Assert.False(config.Get<NumericUpDown>("tbMaxLogTime").Enabled);

			TCUsbDriver.Connected = true;
			TCUsbDriver.DeviceType = (uint)KDeviceType.TC32;
			// With `true`, every box shows "Not Use" and is disabled, even for a connected TC32.
			config.ConfigLoad(true);
			Assert.All(Boxes, b => Assert.Equal("Not Use", Box(b).SelectedItem));
			Assert.All(Boxes, b => Assert.False(Box(b).Enabled));
		}

		[Fact]
		public void SentSettingsAreReadBackFromTheLogger()
		{
			Box("cbRateTC03").SelectedItem = "1 sec";
			Box("cbRateTC2831").SelectedItem = "100 ms";
			config.Get<NumericUpDown>("tbMaxLogTime").Text = "90";
			config.Press("btnSendConfig_Click", "btnSendConfig");
			// Changed after sending so the reload proves the value came back from the logger, not
			// from the untouched control.
			Box("cbRateTC03").SelectedItem = "10 min";
			config.ConfigLoad();
			Assert.Equal("1 sec", Box("cbRateTC03").SelectedItem);
			Assert.Equal("100 ms", Box("cbRateTC2831").SelectedItem);
			Assert.Equal("90", config.Get<NumericUpDown>("tbMaxLogTime").Text);
		}

		[Fact]
		public void NamesAndRatesGoToTheSettingsFileAndBack()
		{
			DataGridView grid = config.Get<DataGridView>("gridNames");
			Assert.Equal(Enumerable.Range(0, 32).Select(i => "TC" + i), grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
			grid.Rows[5].Cells[1].Value = "Oven";
			Assert.Equal("Oven", config.TCChannels[5].TCName);
			Box("cbRateTC03").SelectedItem = "1 sec";

			string file = Helpers.TempFile(".xml");
			Assert.True(main.SaveSettings(file));
			// The rate is written as a number, not as the text shown in the box.
			Assert.Contains("<Rate0003>3</Rate0003>", File.ReadAllText(file));
			// Both values are altered before reopening so the assertions prove the file restored
			// them.
			Box("cbRateTC03").SelectedItem = "1 min";
			grid.Rows[5].Cells[1].Value = "Kiln";
			Assert.True(main.OpenSettings(file));
			Assert.Equal("1 sec", Box("cbRateTC03").SelectedItem);
			Assert.Equal("Oven", grid.Rows[5].Cells[1].Value);

			// With one of the 32 channel names removed, `OpenSettings` returns false and reports
			// the failure in the status text.
			File.WriteAllText(file, File.ReadAllText(file).Replace("<string>TC31</string>", ""));
			Assert.False(main.OpenSettings(file));
			Assert.Contains("Cannot open", main.Status.Text);
		}
	}
}
