namespace Infragistics.Controls.Gauges
{
	/// <summary>
	/// A frame that holds the state of a linear graph's scale for animation.
	/// </summary>
	public class LinearGraphScaleFrame
	{
		#region Public Methods

		/// <summary>
		/// Sets this frame to the blend of <paramref name="previous"/> and <paramref name="next"/> at
		/// <paramref name="p"/>: <paramref name="previous"/> at 0, <paramref name="next"/> at 1. The base
		/// frame holds no values of its own; derived frames blend theirs after calling it.
		/// </summary>
		public virtual void Interpolate(double p, LinearGraphScaleFrame previous, LinearGraphScaleFrame next)
		{
		}

		#endregion
	}
}
