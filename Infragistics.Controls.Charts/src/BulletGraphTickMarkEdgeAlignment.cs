namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Specifies where a bullet graph draws its tick marks.
	/// </summary>
	public enum BulletGraphTickMarkEdgeAlignment
	{
		/// <summary>
		/// Inside the scale, along its label-side edge; the ranges give up that breadth.
		/// </summary>
		Scale,

		/// <summary>
		/// Outside the scale, beyond its label-side edge; the ranges keep the whole breadth.
		/// </summary>
		Outside
	}
}
