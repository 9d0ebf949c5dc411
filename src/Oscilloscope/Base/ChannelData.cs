using FennoRel.FileObjects;
using Syncfusion.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms.DataVisualization.Charting;

using System.Drawing;
using System.Windows.Forms;


namespace Oscilloscope.Base
{
    /// <summary>
    /// List of channels that may own its DoubleDataCollection; only an owning instance disposes it.
    /// </summary>
    public class ChannelCollection : List<ChannelData>, IDisposable
    {
        private bool disposedValue;

        /// <summary>
        ///     Gets the <see cref="DoubleDataCollection"/> this instance is bound to.
        ///     If instance is not bound to a data collection, this will be null.
        /// </summary>
        public readonly DoubleDataCollection DataCollection;

        /// <summary>
        ///     Gets a list of pastel HexColors used to color the channels.
        /// </summary>
        /// <returns></returns>
        public static List<string> HexPastelColors
        {
            get
            {
                // Builds a new list on every read, so a caller can change the result without
                // affecting later reads.
                return new List<string>()
                {
                    "#87CEEB", "#32CD32", "#BA55D3", "#F08080", "#4682B4", "#9ACD32", "#40E0D0", "#FF69B4", "#F0E68C", "#D2B48C", "#8FBC8B", "#6495ED", "#DDA0DD", "#5F9EA0", "#FFDAB9", "#FFA07A"
                };

            }
        }

        /// <summary>
        ///     Gets a list of bright pastel HexColors.
        /// </summary>
        /// <returns></returns>
        public static List<string> HexBrightPastelColors
        {
            get
            {
                return new List<string>()
                {
                    "#418CF0", "#FCB441", "#E0400A" ,"#056492", "#BFBFBF", "#1A3B69", "#FFE382", "#129CDD", "#CA6B4B", "#005CDB", "#F3D288", "#506381", "#F1B9A8", "#E0830A", "#7893BE"
                };

            }
        }

        /// <summary>
        ///     Enables implicit conversion of a <see cref="DoubleDataCollection"/> into a <see cref="ChannelCollection"/>.
        /// </summary>
        /// <param name="ddc"></param>
        public static implicit operator ChannelCollection(DoubleDataCollection ddc)
        {
            // Each conversion creates a new owning collection, so disposing the result also
            // disposes ddc.
            return new ChannelCollection(ddc);
        }

        /// <summary>
        /// False for filtered views, which share their data with the master.
        /// </summary>
        internal bool ObjectOwner = true;

        /// <summary>
        /// Constructs a new <see cref="ChannelCollection"/> from <see cref="DoubleDataCollection"/>.
        /// </summary>
        /// <param name="ddata"></param>
        public ChannelCollection(DoubleDataCollection ddata = null)
        {
            // With null, the list stays empty and DataCollection stays null, so Dispose releases
            // nothing.
            if (ddata != null)
            {
                DataCollection = ddata;

                foreach (DoubleData d in ddata)
                {
                    ChannelData nd = new ChannelData(d)
                    {
                        SeriesColor = ColorTranslator.FromHtml(HexPastelColors[Count % HexPastelColors.Count])
                    };
                    Add(nd);
                }
            }
        }

        /// <summary>
        /// A view holds the same ChannelData objects as the master, so a color or visibility change
        /// made here shows in both.
        /// </summary>
        public ChannelCollection(ChannelCollection MasterCollection, List<ushort> IdentifierFilter)
        {
            DataCollection = MasterCollection.DataCollection.Filtered(IdentifierFilter);
            ObjectOwner = false;

            foreach (ChannelData ch in MasterCollection)
            {
                // The cast keeps only the low 16 bits of Identifier, e.g. 0x10005 compares as 5.
                if (IdentifierFilter.Contains((ushort)ch.Identifier))
                {
                    Add(ch);
                }
            }
        }

        /// <summary>
        ///     Event handler for Dispose pattern
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Only the bound DataCollection is released; the channels and their Series are
                // left untouched.
                if (disposing && ObjectOwner && DataCollection != null)
                {
                    DataCollection.Dispose();
                }
                disposedValue = true;
            }
        }


        /// <summary>
        ///     Dispose method for ChannelCollection.
        /// </summary>
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// A chart channel with a line series and a point series. Without DoubleData both series stay
    /// null and the setters only store values.
    /// </summary>
    public class ChannelData
    {
        /// <summary>
        /// Gets the <see cref="DoubleData"/> instance this instance is bound to, or null.
        /// </summary>
        public readonly DoubleData data;

        bool _Visible = true;

        bool _ShowPoints = true;

		public readonly Series LineSeries;

		public readonly Series PointSeries;

        public ulong Identifier;

        /// <summary>
        ///     Gets or sets the Name of this instance.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     Gets or sets the Units of this instance.
        /// </summary>
        public string Units { get; set; }

		/// <summary>
		///     Gets or sets a boolean indicating if this instance should be visible.
		///     If <see cref="DoubleData"/> is not bound, the value is only stored.
		/// </summary>
		public bool Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                _Visible = value;
                if (data != null)
                {
                    LineSeries.Enabled = value;
                    // Points follow visibility only while ShowPoints is set, so showing a channel
                    // with points off keeps the markers hidden.
                    if (_ShowPoints)
                        PointSeries.Enabled = value;
				}
            }
        }

        /// <summary>
        ///     Gets or Sets the Color to draw this channel in.
        ///     If <see cref="DoubleData"/> is not bound, the value is only stored.
        /// </summary>
        private Color _SeriesColor;
		public Color SeriesColor
		{
			get
			{
				return _SeriesColor;
			}
			set
			{
				_SeriesColor = value;
				if (data != null)
				{
					LineSeries.Color = _SeriesColor;
					PointSeries.Color = _SeriesColor;
				}
			}
		}

        /// <summary>
        ///     Gets or sets a boolean indicating if the points of this instance should be shown.
        /// </summary>
        public bool ShowPoints
        {
            get
            {
                return _ShowPoints;
            }
            set
            {
				_ShowPoints = value;
				// On a hidden channel the flag is only stored; the Visible setter applies it once
				// the channel is shown.
				if (_Visible && data != null)
					PointSeries.Enabled = value;
			}
        }

		/// <summary>
		/// Constructs a <see cref="ChannelData"/> instance from <see cref="DoubleData"/>.
		/// </summary>
		/// <param name="data"></param>
		public ChannelData(DoubleData data=null)
		{
            this.data = data;

            if (data != null)
            {
                Identifier = data.identifier;

                Name = data.ChannelName;
                Units = data.ChannelUnits;

                LineSeries = new Series(Name)
                {
                    ChartType = SeriesChartType.FastLine
                };

                // The suffix keeps the point series' name apart from the line series' name.
                PointSeries = new Series(Name+"_pts")
				{
					ChartType = SeriesChartType.FastPoint,
					MarkerStyle = MarkerStyle.Circle,
					MarkerSize = 6
				};
            }
		}
    }

	public static class OscilloscopeSetup
	{
		public delegate void FormInitEvent(MetroForm form);
		public delegate MetroForm InitDbcLibraryInstanceEvent(Control ParentControl, out Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeView libTree);


		public static bool ShowScope = false;

		/// <summary>
		/// Cancels the stream, waits until ssLiveData can be taken, meaning its holder has
		/// finished, then frees it. ctsLiveData is not replaced, so it stays cancelled afterwards.
		/// </summary>
		public static async Task StopLiveData()
		{
			ctsLiveData.Cancel();

			// Wait(0) never blocks; awaiting 10 ms between tries keeps the caller from blocking
			// its thread.
			while (!ssLiveData.Wait(0))
			{
				await Task.Delay(10);
			}

			ssLiveData.Release();
		}


		public static FormInitEvent OnFormInit = null;

        public static InitDbcLibraryInstanceEvent OnInitDbcLibraryInstance = null;


		/// <summary>
		/// Count 1: only one holder of the live data session at a time.
		/// </summary>
		public static SemaphoreSlim ssLiveData = new SemaphoreSlim(1, 1);

		public static CancellationTokenSource ctsLiveData = new CancellationTokenSource();

		public delegate byte DllGetLiveDataStructEvent(string fnStructure);
		public static DllGetLiveDataStructEvent CommandGetLiveDataStruct = null;


		public delegate byte DllCommand(byte Channel);
		/// <summary>
		/// Delegate for the Command to start live data stream from device.
		/// Parameter is the 1 indexed channel.
		/// 0 means all channels.
		/// Return's byte is return code.
		/// </summary>
		public static DllCommand CommandStartLiveData = null;
		/// <summary>
		/// Delegate for the Command to stop live data stream from device.
		/// Parameter is the 1 indexed channel.
		/// 0 means all channels.
		/// Return's byte is return code.
		/// </summary>
		public static DllCommand CommandStopLiveData = null;

		public delegate byte DllGetLiveDataBuffer(byte Channel, IntPtr LiveData);
		/// <summary>
		/// Delegate for the Command to get the live data buffer from device.
		/// Parameter is the 1 indexed channel.
		/// Return's byte is return code.
		/// </summary>
		public static DllGetLiveDataBuffer CommandGetLiveDataBuffer = null;
	}
}
