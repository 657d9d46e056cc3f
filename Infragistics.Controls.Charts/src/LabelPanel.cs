using System.Windows;
using System.Windows.Controls;
namespace Infragistics.Controls.Charts
{
	
	/// <summary>
	/// Lays out scale labels along the scale axis, centring each label on the position its value
	/// maps to; the cross-axis size is the largest label's breadth.
	/// </summary>
	internal class LabelPanel : Panel
	{
		public LabelPanel()
         : base()
		{
		}
		
		internal QuantitativeScale Scale { get; set; }
		
		private double MaxBreadth { get; set; }
		
		private const int LabelGap = 2;

        /// <summary>
        /// Provides the behavior for the Measure pass of layout. Classes can override this method to define their own Measure pass behavior.
        /// </summary>
        /// <param name="availableSize">The available size that this object can give to child objects. Infinity (Double.PositiveInfinity) can be specified as a value to indicate that the object will size to whatever content is available. </param>
        /// <returns>The size that this object determines it needs during layout, based on its calculations of child object allocated sizes.</returns>
		protected override System.Windows.Size MeasureOverride(System.Windows.Size availableSize)
		{
			if (Scale == null)
				return base.MeasureOverride(availableSize);
			
			// Reset every pass so a shrinking label set or smaller font lets the panel shrink too.
			MaxBreadth = 0;
			foreach (Label label in this.Children)
			{
				label.Measure(availableSize);

				if (Scale.Orientation == System.Windows.Controls.Orientation.Horizontal)
				{
					if (MaxBreadth < label.DesiredSize.Height)
						MaxBreadth = label.DesiredSize.Height;
				}
				else
				{
					if (MaxBreadth < label.DesiredSize.Width)
						MaxBreadth = label.DesiredSize.Width;
				}
			}

			if (Scale.Orientation == System.Windows.Controls.Orientation.Horizontal)
			{
				// Returned as the desired size, so the cross-axis is exactly the tallest label; an
				// infinite length becomes 0 because a desired size may not be infinite.
				availableSize.Height = MaxBreadth;
				if (double.IsInfinity(availableSize.Width))
					availableSize.Width = 0;				
			}
			else
			{
				// Vertical labels get a 2-pixel gap from the scale; ArrangeOverride subtracts the
				// same offset to right-align them against it.
				MaxBreadth += LabelGap;
				availableSize.Width = MaxBreadth;
				if (double.IsInfinity(availableSize.Height))
					availableSize.Height = 0;
			}

			base.MeasureOverride(availableSize);
			return availableSize;
		}
		
        /// <summary>
        /// Provides the behavior for the Arrange pass of layout. Classes can override this method to define their own Arrange Pass behavior. 
        /// </summary>
        /// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
        /// <returns>The actual size of the object calculated in the Arrange pass.</returns>
		protected override System.Windows.Size ArrangeOverride(System.Windows.Size finalSize)
		{
			if (Scale == null)
				return base.ArrangeOverride(finalSize);

			
			foreach (Label label in this.Children)
			{
				System.Windows.Size labelSize = label.DesiredSize;
				if (Scale.Orientation == System.Windows.Controls.Orientation.Horizontal)
				{
					// Centred on the mapped value, so end labels can extend half their width
					// outside the panel.
					double left = Scale.Map(label.Value) - labelSize.Width / 2; 
					System.Windows.Rect labelBounds = new Rect(new System.Windows.Point(left, 0), labelSize);
					label.Arrange(labelBounds);
				}
				else
				{
					double top = Scale.Map(label.Value) - labelSize.Height / 2;
					// Right-aligns each label so that all labels end the same offset short of the
					// scale, whatever their widths.
					double left = MaxBreadth - labelSize.Width - LabelGap; 
					System.Windows.Rect labelBounds = new Rect(new System.Windows.Point(left, top), labelSize);
					label.Arrange(labelBounds);
				}
			}

			if (Scale.Orientation == System.Windows.Controls.Orientation.Horizontal)
				finalSize.Height = MaxBreadth;
			else
				finalSize.Width = MaxBreadth;

			base.ArrangeOverride(finalSize);
			return finalSize;
		}
	}
}
