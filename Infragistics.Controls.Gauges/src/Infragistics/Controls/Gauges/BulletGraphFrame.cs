/*
 * Linear graph frame that starts with a bullet-graph scale frame, though the overridden property
 * accepts any LinearGraphScaleFrame.
 */
namespace Infragistics.Controls.Gauges
{
	public class BulletGraphFrame : LinearGraphFrame
	{
		public BulletGraphFrame()
		{
			this.ScaleFrame = new BulletGraphScaleFrame();
		}

		public override LinearGraphScaleFrame ScaleFrame
		{
			get;
			set;
		}
	}
}
