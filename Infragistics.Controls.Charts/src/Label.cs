namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A scale label; the label panel centres it on the position of its <see cref="Value"/>.
	/// Internal, so it does not clash with the WPF Label where both namespaces are imported.
	/// </summary>
	internal class Label : System.Windows.Controls.Label
	{
		/// <summary>
		/// Gets or sets the scale value this label stands for.
		/// </summary>
		public double Value { get; set; }
	}
}
