/*
 * Scale frame that adds an actual-value rectangle, which is blended together with the base scale
 * state whenever frames are interpolated.
 */
namespace Infragistics.Controls.Gauges
{
	public class BulletGraphScaleFrame : LinearGraphScaleFrame
	{
		public BulletGraphScaleFrame()
		{
			this.ActualValue = new LinearGraphRectFrame();
		}

		public LinearGraphRectFrame ActualValue
		{
			get;
			set;
		}

		public override void Interpolate(double p, LinearGraphScaleFrame previous, LinearGraphScaleFrame next)
		{
			base.Interpolate(p, previous, next);
			// Both neighbours must be bullet-graph scale frames or the casts throw; p and 1 - p go
			// in as the two blend weights.
			this.ActualValue = LinearGraphRectFrame.Interpolate(p, 1.0 - p, ((BulletGraphScaleFrame)previous).ActualValue, ((BulletGraphScaleFrame)next).ActualValue);
		}
	}
}
