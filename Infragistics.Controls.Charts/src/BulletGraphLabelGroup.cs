using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// The labels of a bullet graph's scale, one per tick mark, laid out by a label panel beside
	/// the scale.
	/// </summary>
	public class BulletGraphLabelGroup : Decorator
	{
		private readonly LabelPanel _panel = new LabelPanel();

		/// <summary>
		/// Initializes a new instance of the <see cref="BulletGraphLabelGroup"/> class.
		/// </summary>
		public BulletGraphLabelGroup()
		{
			this.Child = this._panel;
		}

		/// <summary>
		/// Gets or sets the scale whose values are labelled.
		/// </summary>
		internal QuantitativeScale Scale { get; set; }

		/// <summary>
		/// Recreates the labels for the scale's current tick values.
		/// </summary>
		internal void Draw()
		{
			this._panel.Scale = this.Scale;
			this._panel.Children.Clear();
			if (this.Scale == null)
				return;

			foreach (double value in this.Scale.GetTickValues(this.Scale.IntervalStart))
				this._panel.Children.Add(new Label() { Value = value, Content = value.ToString() });
		}
	}
}
