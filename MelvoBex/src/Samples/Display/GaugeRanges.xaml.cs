/*
 * Lets sliders edit the first range of the first scale on a horizontal and a vertical linear gauge
 * at the same time. The SampleLoaded handler seeds the start and end values and three extents. The
 * shared ValueChanged handler then copies all five slider values onto both gauges and into text
 * labels.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Infragistics.Samples.Framework;

namespace MelvoBex.Samples.Display
{
	/// <summary>
	/// Interaction logic for GaugeRanges.xaml
	/// </summary>

	public partial class GaugeRanges : SampleContainer
	{
		public GaugeRanges()
		{
			// Required to initialize variables
			InitializeComponent();
			this.SampleLoaded += new System.EventHandler(GaugeRanges_SampleLoaded);
		}

		private void GaugeRanges_SampleLoaded(object sender, System.EventArgs e)
		{
			// Start and end are scale values, here 25 to 75, while the extents are fractions: .25,
			// .5 and .75.
			this.startValueSlider.Value = 25;
			this.endValueSlider.Value = 75;
			this.innerExtentStartSlider.Value = .25;
			this.innerExtentEndSlider.Value = .5;
			this.outerExtentSlider.Value = .75;
		}

		/// <summary>
		/// Reads every slider regardless of which one moved, so this one handler keeps all five
		/// properties of both ranges in step.
		/// </summary>
		private void sliders_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			var innerExtentStart = this.innerExtentStartSlider.Value;
			var innerExtentEnd = this.innerExtentEndSlider.Value;
			var outerExtent = this.outerExtentSlider.Value;
			var startValue = this.startValueSlider.Value;
			var endValue = this.endValueSlider.Value;
			this.linearHorizontal.Scales[0].Ranges[0].InnerExtentStart = innerExtentStart;
			this.linearVertical.Scales[0].Ranges[0].InnerExtentStart = innerExtentStart;
			// The "#.##" format renders zero as an empty string, hence the explicit "0"; .25 shows
			// as ".25" and 75 as "75".
			this.innerExtentStartLabel.Text = innerExtentStart == 0 ? "0" : innerExtentStart.ToString("#.##");
			this.linearHorizontal.Scales[0].Ranges[0].InnerExtentEnd = innerExtentEnd;
			this.linearVertical.Scales[0].Ranges[0].InnerExtentEnd = innerExtentEnd;
			this.innerExtentEndLabel.Text = innerExtentEnd == 0 ? "0" : innerExtentEnd.ToString("#.##");
			this.linearHorizontal.Scales[0].Ranges[0].OuterExtent = outerExtent;
			this.linearVertical.Scales[0].Ranges[0].OuterExtent = outerExtent;
			this.outerExtentLabel.Text = outerExtent == 0 ? "0" : outerExtent.ToString("#.##");
			this.linearHorizontal.Scales[0].Ranges[0].StartValue = startValue;
			this.linearVertical.Scales[0].Ranges[0].StartValue = startValue;
			this.startValueLabel.Text = startValue == 0 ? "0" : startValue.ToString("#.##");
			this.linearHorizontal.Scales[0].Ranges[0].EndValue = endValue;
			this.linearVertical.Scales[0].Ranges[0].EndValue = endValue;
			this.endValueLabel.Text = endValue == 0 ? "0" : endValue.ToString("#.##");
		}
	}
}
