using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Shapes;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// The tick marks of a bullet graph's scale: one line across the scale per interval, drawn in
	/// the inherited foreground brush.
	/// </summary>
	public class BulletGraphTickMarkGroup : Canvas
	{
		/// <summary>
		/// Gets or sets the scale whose values are marked.
		/// </summary>
		internal QuantitativeScale Scale { get; set; }

		#region EdgeAlignment

		/// <summary>
		/// Identifies the <see cref="EdgeAlignment"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EdgeAlignmentProperty = DependencyProperty.Register("EdgeAlignment", typeof(BulletGraphTickMarkEdgeAlignment), typeof(BulletGraphTickMarkGroup), new PropertyMetadata(BulletGraphTickMarkEdgeAlignment.Scale, OnEdgeAlignmentChanged));

		/// <summary>
		/// Gets or sets whether the ticks are drawn inside or outside the scale.
		/// </summary>
		public BulletGraphTickMarkEdgeAlignment EdgeAlignment
		{
			get { return (BulletGraphTickMarkEdgeAlignment)GetValue(EdgeAlignmentProperty); }
			set { SetValue(EdgeAlignmentProperty, value); }
		}

		private static void OnEdgeAlignmentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((BulletGraphTickMarkGroup)d).OnEdgeAlignmentChanged((BulletGraphTickMarkEdgeAlignment)e.OldValue, (BulletGraphTickMarkEdgeAlignment)e.NewValue);
		}

		/// <summary>
		/// The range breadth depends on the alignment, so the whole scale is repositioned.
		/// </summary>
		protected virtual void OnEdgeAlignmentChanged(BulletGraphTickMarkEdgeAlignment oldValue, BulletGraphTickMarkEdgeAlignment newValue)
		{
			if (this.Scale != null)
				this.Scale.PositionMarkers();
		}

		#endregion // EdgeAlignment

		#region Length

		/// <summary>
		/// Identifies the <see cref="Length"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LengthProperty = DependencyProperty.Register("Length", typeof(double), typeof(BulletGraphTickMarkGroup), new PropertyMetadata(6.0, OnLengthChanged));

		/// <summary>
		/// Gets or sets the length of a tick mark across the scale, in pixels.
		/// </summary>
		public double Length
		{
			get { return (double)GetValue(LengthProperty); }
			set { SetValue(LengthProperty, value); }
		}

		private static void OnLengthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((BulletGraphTickMarkGroup)d).OnLengthChanged((double)e.OldValue, (double)e.NewValue);
		}

		/// <summary>
		/// The range breadth depends on the tick length, so the whole scale is repositioned.
		/// </summary>
		protected virtual void OnLengthChanged(double oldValue, double newValue)
		{
			if (this.Scale != null)
				this.Scale.PositionMarkers();
		}

		#endregion // Length

		/// <summary>
		/// Recreates the ticks at the scale's current tick values. The label side is the bottom of a
		/// horizontal scale and the left of a vertical one.
		/// </summary>
		internal void Draw()
		{
			this.Children.Clear();
			QuantitativeScale scale = this.Scale;
			if (scale == null)
				return;

			bool horizontal = scale.Orientation == Orientation.Horizontal;
			bool inside = this.EdgeAlignment == BulletGraphTickMarkEdgeAlignment.Scale;
			// Distance of the tick's inner end from the label-side edge, measured into the scale.
			double from = inside ? this.Length : 0;
			double to = inside ? 0 : -this.Length;
			var stroke = new Binding() { Source = this, Path = new PropertyPath(TextElement.ForegroundProperty) };

			foreach (double value in scale.GetTickValues(scale.IntervalStart))
			{
				double position = System.Math.Round(scale.Map(value));
				Line line = horizontal ?
					new Line() { X1 = position, X2 = position, Y1 = scale.Breadth - from, Y2 = scale.Breadth - to } :
					new Line() { Y1 = position, Y2 = position, X1 = from, X2 = to };
				line.SetBinding(Shape.StrokeProperty, stroke);
				this.Children.Add(line);
			}
		}
	}
}
