namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// The target marker of a <see cref="XamBulletGraph"/>: a short line across the scale at its value.
	/// </summary>
	public class ComparativeMeasure : BulletGraphMeasure
	{
		private const double MarkerThickness = 3;

		/// <summary>
		/// Initializes a new instance of the <see cref="ComparativeMeasure"/> class.
		/// </summary>
		public ComparativeMeasure()
		{
			this.DefaultStyleKey = typeof(ComparativeMeasure);
			this.StartExtent = 0.2;
			this.EndExtent = 0.8;
		}

		internal override void Place(QuantitativeScale scale, double value)
		{
			double position = scale.Map(value);
			this.PlaceBetween(scale, position - MarkerThickness / 2, position + MarkerThickness / 2);
		}
	}
}
