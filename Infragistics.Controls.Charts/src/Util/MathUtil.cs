using System;

namespace Infragistics.Controls.Charts.Util
{
	/// <summary>
	/// Math helpers shared by the chart and map controls.
	/// </summary>
	public static class MathUtil
	{
		/// <summary>
		/// The golden ratio, (1 + √5) / 2.
		/// </summary>
		public const double PHI = 1.6180339887498948482;

		/// <summary>
		/// Returns the length of the hypotenuse of a right triangle with the given legs, √(x² + y²).
		/// </summary>
		public static double Hypot(double x, double y)
		{
			return Math.Sqrt(x * x + y * y);
		}
	}
}
