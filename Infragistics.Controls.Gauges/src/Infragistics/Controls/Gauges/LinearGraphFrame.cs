namespace Infragistics.Controls.Gauges
{
	/// <summary>
	/// A frame that holds the state of a linear graph (a linear gauge or a bullet graph) for animation.
	/// </summary>
	public abstract class LinearGraphFrame
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the frame of the graph's scale.
		/// </summary>
		public abstract LinearGraphScaleFrame ScaleFrame
		{
			get;
			set;
		}

		#endregion
	}
}
