using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Infragistics.Controls.Charts;
using Infragistics.Samples.Framework;

namespace MelvoBex.Samples.Data
{
    public partial class BindingLiveData : SampleContainer
    {
        #region Members

        private DispatcherTimer Timer { get; set; }
        private readonly Random _rnd = new Random();

        #endregion // Members

        #region Constructor

        public BindingLiveData()
        {
            this.InitializeComponent();
            // The timer starts before InitGauge runs, but the first tick cannot fire until the
            // constructor returns.
            InitTimer();
            InitGauge();
        } // BindingLiveData

        #endregion // Constructor

        #region Methods

        /// <summary>
        /// Runs on the UI thread once per second and shows a new random wind speed and
        /// temperature.
        /// </summary>
        void OnTimerTick(object sender, EventArgs e)
        {
            // Two digits each, e.g. "07": wind 0-99 km/h, temperature 10-35 degrees.
            this.spdGauge.Text = _rnd.Next(0, 100).ToString("00");
            this.tmpGauge.Text = _rnd.Next(10, 36).ToString("00");
        } // OnTimerTick

        void InitTimer()
        {
            this.Timer = new DispatcherTimer();
            this.Timer.Tick += OnTimerTick;
            // TimeSpan(0, 0, 1) is hours, minutes, seconds: one second.
            this.Timer.Interval = new TimeSpan(0, 0, 1);
            this.Timer.Start();
            // The timer ticks only while the page is shown, so a page that is left can be freed.
            this.Unloaded += (s, e) => this.Timer.Stop();
            this.Loaded += (s, e) => this.Timer.Start();
        } // InitTimer

        void InitGauge()
        {
            // The captions hold letters, which only fourteen segments draw; the readings keep the
            // default seven. The first reading is shown at once, not after a second.
            this.spdDisplay.SegmentMode = SegmentMode.FourteenSegment;
            this.spdDisplay.Text = "WIND";
            this.tmpDisplay.SegmentMode = SegmentMode.FourteenSegment;
            this.tmpDisplay.Text = "TEMP";
            OnTimerTick(this, EventArgs.Empty);
        } // InitGauge

        #endregion // Methods
    }
}
