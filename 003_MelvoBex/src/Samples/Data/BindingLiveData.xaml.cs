using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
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
        /// Runs on the UI thread once per second; the handler is empty, so the displays never
        /// change.
        /// </summary>
        void OnTimerTick(object sender, EventArgs e)
        {
        } // OnTimerTick

        void InitTimer()
        {
            this.Timer = new DispatcherTimer();
            this.Timer.Tick += OnTimerTick;
            // TimeSpan(0, 0, 1) is hours, minutes, seconds: one second.
            this.Timer.Interval = new TimeSpan(0, 0, 1);
            this.Timer.Start();
        } // InitTimer

        void InitGauge()
        {
        } // InitGauge

        #endregion // Methods
    }
}
