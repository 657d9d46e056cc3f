namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// The bar of a <see cref="XamBulletGraph"/>: it runs from the scale's origin to its value,
	/// across the middle third of the scale.
	/// </summary>
	public class FeaturedMeasure : BulletGraphMeasure
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FeaturedMeasure"/> class.
		/// </summary>
		public FeaturedMeasure()
		{
			this.DefaultStyleKey = typeof(FeaturedMeasure);
			this.StartExtent = 1.0 / 3;
			this.EndExtent = 2.0 / 3;
		}

		internal override void Place(QuantitativeScale scale, double value)
		{
			this.PlaceBetween(scale, scale.Map(GetOrigin(scale)), scale.Map(value));
		}
	}
}
