/*
 * Animates two clock readouts and two scrolling text displays while the page is shown. A
 * background worker started on load wakes every half second and posts a UI update through the
 * Dispatcher, and the unload handler asks it to stop.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Infragistics.Controls.Charts;
using Infragistics.Samples.Framework;

namespace MelvoBex.Samples.Display
{
	/// <summary>
	/// Interaction logic for GaugeGalleryPage3.xaml
	/// </summary>

	public partial class GaugeGalleryPage3 : SampleContainer
	{
		public GaugeGalleryPage3()
		{
			// Required to initialize variables
            InitializeComponent(); 
            this.Loaded += new RoutedEventHandler(GaugeGalleryPage3Loaded);
            this.Unloaded += new RoutedEventHandler(GaugeGalleryPage3Unloaded);
		}

		private BackgroundWorker backgroundWorker;

		private void GaugeGalleryPage3Unloaded(object sender, RoutedEventArgs evt)
		{
			// The next load starts a new worker.
			this.backgroundWorker.CancelAsync();
		}

		private void GaugeGalleryPage3Loaded(object sender, RoutedEventArgs evt)
		{
			// The loop below runs until the page unloads and cancels the worker.
			backgroundWorker = new BackgroundWorker() { WorkerSupportsCancellation = true };

			backgroundWorker.DoWork += new DoWorkEventHandler((s, e) =>
				{
					// Cancellation is checked only between ticks, so stopping can lag by up to one
					// 500 ms sleep.
					while (!((BackgroundWorker) s).CancellationPending)
					{
						// Controls are touched only inside BeginInvoke because DoWork runs off the
						// UI thread.
						Dispatcher.BeginInvoke((Action) (() =>
							{
								time7.Text = DateTime.Now.ToString("HH : mm : ss");
								time14.Text = DateTime.Now.ToString("HH : mm : ss");

								// Rotates the text left by one character, so "ABC" becomes "BCA"
								// on the next tick.
								var splice = slide7.Text.ToList();
								var first = splice[0];
								splice.RemoveAt(0);
								splice.Add(first);
								slide7.Text = new string(splice.ToArray());
								splice = slide14.Text.ToList();
								first = splice[0];
								splice.RemoveAt(0);
								splice.Add(first);
								slide14.Text = new string(splice.ToArray());
							}
							));

						Thread.Sleep(500);
					}
				});

			backgroundWorker.RunWorkerAsync();
		}
	}
}
