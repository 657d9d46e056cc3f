using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Gauges
{
	/// <summary>
	/// A frame that holds the state of a linear gauge.
	/// </summary>
	public class LinearGaugeFrame : LinearGraphFrame
	{
		#region Constructors

		/// <summary>
		/// Initializes a new <see cref="LinearGaugeFrame"/>. 
		/// </summary>
		public LinearGaugeFrame()
		{
			// The scale frame is created as the gauge-specific subtype, so code that casts frames
			// to LinearGaugeScaleFrame finds the needle state.
			this.ScaleFrame = new LinearGaugeScaleFrame();
		}

		#endregion

		#region Public Properties

		public override LinearGraphScaleFrame ScaleFrame
		{
			get;
			set;
		}

		#endregion
	}
}
