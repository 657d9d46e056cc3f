namespace Infragistics.Controls.Gauges
{
	/// <summary>
	/// A frame that holds a bar's rectangle for animation.
	/// </summary>
	public class LinearGraphRectFrame
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the left edge of the rectangle.
		/// </summary>
		public double Left
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the top edge of the rectangle.
		/// </summary>
		public double Top
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the width of the rectangle.
		/// </summary>
		public double Width
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the height of the rectangle.
		/// </summary>
		public double Height
		{
			get;
			set;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns a new rectangle frame that weights <paramref name="next"/> by <paramref name="p"/> and
		/// <paramref name="previous"/> by <paramref name="q"/> (callers pass q = 1 - p).
		/// </summary>
		public static LinearGraphRectFrame Interpolate(double p, double q, LinearGraphRectFrame previous, LinearGraphRectFrame next)
		{
			return new LinearGraphRectFrame
			{
				Left = previous.Left * q + next.Left * p,
				Top = previous.Top * q + next.Top * p,
				Width = previous.Width * q + next.Width * p,
				Height = previous.Height * q + next.Height * p
			};
		}

		#endregion
	}
}
