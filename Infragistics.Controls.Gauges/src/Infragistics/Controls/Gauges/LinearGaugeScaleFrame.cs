/*
 * Extends the scale frame with a needle frame, created in the constructor, and interpolates it
 * after the base scale state.
 */
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Gauges
{
	public class LinearGaugeScaleFrame : LinearGraphScaleFrame
	{

		#region Constructor

        public LinearGaugeScaleFrame()
        {
			this.Needle = new LinearGraphNeedleFrame();
        }

        #endregion //Constructor

        #region Public Properties

        public LinearGraphNeedleFrame Needle
        {
            get;
            set;
        }

		#endregion

		#region Public Methods

		/// <summary>
		/// Defines an interpolation of the current values, including the needle.
		/// </summary>
		public override void Interpolate(double p, LinearGraphScaleFrame previous, LinearGraphScaleFrame next)
		{
			base.Interpolate(p, previous, next);
			// Both neighbours must be LinearGaugeScaleFrame instances or the casts throw. The
			// needle gets p and its complement, so p = 0.25 passes 0.25 and 0.75.
			this.Needle = LinearGraphNeedleFrame.Interpolate(p, 1.0 - p, ((LinearGaugeScaleFrame)previous).Needle, ((LinearGaugeScaleFrame)next).Needle);
		}

		#endregion
	}
}
