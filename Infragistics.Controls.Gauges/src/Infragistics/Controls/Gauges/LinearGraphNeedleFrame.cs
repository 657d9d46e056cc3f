namespace Infragistics.Controls.Gauges
{
	/// <summary>
	/// A frame that holds a linear gauge needle's position and shape for animation.
	/// </summary>
	public class LinearGraphNeedleFrame
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the needle's position along the scale.
		/// </summary>
		public double Position
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets where the needle starts across the scale.
		/// </summary>
		public double InnerExtent
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets where the needle ends across the scale.
		/// </summary>
		public double OuterExtent
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the needle's width along the scale.
		/// </summary>
		public double Width
		{
			get;
			set;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns a new needle frame that weights <paramref name="next"/> by <paramref name="p"/> and
		/// <paramref name="previous"/> by <paramref name="q"/> (callers pass q = 1 - p).
		/// </summary>
		public static LinearGraphNeedleFrame Interpolate(double p, double q, LinearGraphNeedleFrame previous, LinearGraphNeedleFrame next)
		{
			return new LinearGraphNeedleFrame
			{
				Position = previous.Position * q + next.Position * p,
				InnerExtent = previous.InnerExtent * q + next.InnerExtent * p,
				OuterExtent = previous.OuterExtent * q + next.OuterExtent * p,
				Width = previous.Width * q + next.Width * p
			};
		}

		#endregion
	}
}
