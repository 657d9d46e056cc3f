using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Base class of the gauge scales: maps values between <see cref="ScaleStart"/> and
	/// <see cref="ScaleEnd"/> onto its length and hosts the elements it draws in a root grid.
	/// </summary>
	public abstract class GaugeScaleBase : FrameworkElement
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="GaugeScaleBase"/> class.
		/// </summary>
		protected GaugeScaleBase()
		{
			// The root grid is this element's only visual child; derived scales fill it.
			this.RootElement = new Grid();
			this.AddVisualChild(this.RootElement);
		}

		#endregion // Constructor

		#region Properties

		private double _scaleStart;
		private double _scaleEnd;

		/// <summary>
		/// Gets the value mapped to the start of the scale.
		/// </summary>
		public double ScaleStart
		{
			get { return this._scaleStart; }
			protected set
			{
				this._scaleStart = value;
				this.InvalidateElements();
			}
		}

		/// <summary>
		/// Gets the value mapped to the end of the scale.
		/// </summary>
		public double ScaleEnd
		{
			get { return this._scaleEnd; }
			protected set
			{
				this._scaleEnd = value;
				this.InvalidateElements();
			}
		}

		/// <summary>
		/// Gets the length of the scale along its axis, in pixels.
		/// </summary>
		public double Length { get; protected set; }

		/// <summary>
		/// Gets the breadth of the scale across its axis, in pixels.
		/// </summary>
		public double Breadth { get; protected set; }

		/// <summary>
		/// Gets the distance between tick marks; a non-positive <see cref="Interval"/> gives a tenth
		/// of the scale.
		/// </summary>
		public virtual double ActualInterval
		{
			get
			{
				if (this.Interval > 0)
					return this.Interval;
				return System.Math.Abs(this.ScaleEnd - this.ScaleStart) / 10;
			}
		}

		/// <summary>
		/// Gets the grid that holds everything the scale draws.
		/// </summary>
		protected Grid RootElement { get; private set; }

		/// <summary>
		/// True while the scale is hosted by an owner.
		/// </summary>
		internal bool IsAttached
		{
			get { return VisualTreeHelper.GetParent(this) != null; }
		}

		/// <summary>
		/// True when start and end are finite and distinct, so values can be mapped.
		/// </summary>
		internal bool IsValidScale
		{
			get
			{
				double span = this.ScaleEnd - this.ScaleStart;
				return span != 0 && !double.IsNaN(span) && !double.IsInfinity(span);
			}
		}

		/// <summary>
		/// Set by the owner while it inserts the scale, so the scale rebuilds once afterwards.
		/// </summary>
		internal bool AddingToParent { get; set; }

		#endregion // Properties

		#region Dependency Properties

		#region StartValue

		/// <summary>
		/// Identifies the <see cref="StartValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartValueProperty = DependencyProperty.Register("StartValue", typeof(double), typeof(GaugeScaleBase), new PropertyMetadata(0.0, OnStartValueChanged));

		/// <summary>
		/// Gets or sets the value at the start of the scale.
		/// </summary>
		public double StartValue
		{
			get { return (double)GetValue(StartValueProperty); }
			set { SetValue(StartValueProperty, value); }
		}

		private static void OnStartValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((GaugeScaleBase)d).OnStartValueChanged((double)e.OldValue, (double)e.NewValue);
		}

		/// <summary>
		/// Maps from the new start and redraws.
		/// </summary>
		protected virtual void OnStartValueChanged(double oldValue, double newValue)
		{
			this.ScaleStart = newValue;
		}

		#endregion // StartValue

		#region EndValue

		/// <summary>
		/// Identifies the <see cref="EndValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EndValueProperty = DependencyProperty.Register("EndValue", typeof(double), typeof(GaugeScaleBase), new PropertyMetadata(100.0, OnEndValueChanged));

		/// <summary>
		/// Gets or sets the value at the end of the scale.
		/// </summary>
		public double EndValue
		{
			get { return (double)GetValue(EndValueProperty); }
			set { SetValue(EndValueProperty, value); }
		}

		private static void OnEndValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((GaugeScaleBase)d).OnEndValueChanged((double)e.OldValue, (double)e.NewValue);
		}

		/// <summary>
		/// Maps to the new end and redraws.
		/// </summary>
		protected virtual void OnEndValueChanged(double oldValue, double newValue)
		{
			this.ScaleEnd = newValue;
		}

		#endregion // EndValue

		#region Interval

		/// <summary>
		/// Identifies the <see cref="Interval"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register("Interval", typeof(double), typeof(GaugeScaleBase), new PropertyMetadata(0.0, OnIntervalChanged));

		/// <summary>
		/// Gets or sets the distance between tick marks; 0 means automatic.
		/// </summary>
		public double Interval
		{
			get { return (double)GetValue(IntervalProperty); }
			set { SetValue(IntervalProperty, value); }
		}

		private static void OnIntervalChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((GaugeScaleBase)d).OnIntervalChanged((double)e.OldValue, (double)e.NewValue);
		}

		/// <summary>
		/// Called when <see cref="Interval"/> changes; redraws the scale.
		/// </summary>
		protected virtual void OnIntervalChanged(double oldValue, double newValue)
		{
			this.InvalidateElements();
		}

		#endregion // Interval

		#region Orientation

		/// <summary>
		/// Identifies the <see cref="Orientation"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(GaugeScaleBase), new PropertyMetadata(Orientation.Horizontal, OnOrientationChanged));

		/// <summary>
		/// Gets or sets whether the scale runs left to right or bottom to top.
		/// </summary>
		public Orientation Orientation
		{
			get { return (Orientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}

		private static void OnOrientationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((GaugeScaleBase)d).OnOrientationChanged((Orientation)e.OldValue, (Orientation)e.NewValue);
		}

		/// <summary>
		/// Called when <see cref="Orientation"/> changes; redraws the scale.
		/// </summary>
		protected virtual void OnOrientationChanged(Orientation oldValue, Orientation newValue)
		{
			this.InvalidateElements();
		}

		#endregion // Orientation

		#region IsReversed

		/// <summary>
		/// Identifies the <see cref="IsReversed"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsReversedProperty = DependencyProperty.Register("IsReversed", typeof(bool), typeof(GaugeScaleBase), new PropertyMetadata(false, OnIsReversedChanged));

		/// <summary>
		/// Gets or sets whether the scale runs from its end back to its start.
		/// </summary>
		public bool IsReversed
		{
			get { return (bool)GetValue(IsReversedProperty); }
			set { SetValue(IsReversedProperty, value); }
		}

		private static void OnIsReversedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((GaugeScaleBase)d).OnIsReversedChanged((bool)e.OldValue, (bool)e.NewValue);
		}

		/// <summary>
		/// Called when <see cref="IsReversed"/> changes; redraws the scale.
		/// </summary>
		protected virtual void OnIsReversedChanged(bool oldValue, bool newValue)
		{
			this.InvalidateElements();
		}

		#endregion // IsReversed

		#endregion // Dependency Properties

		#region Methods

		/// <summary>
		/// Maps a value to its pixel position along the scale: 0 is the left (horizontal) or top
		/// (vertical) edge, so a vertical scale grows upwards. Values outside the scale are not clamped.
		/// </summary>
		public double Map(double value)
		{
			double fraction = (value - this.ScaleStart) / (this.ScaleEnd - this.ScaleStart);
			if (this.IsReversed)
				fraction = 1 - fraction;
			if (this.Orientation == Orientation.Vertical)
				fraction = 1 - fraction;
			return fraction * this.Length;
		}

		/// <summary>
		/// Returns the tick values from <paramref name="first"/> up to <see cref="ScaleEnd"/>, one
		/// <see cref="ActualInterval"/> apart; none when the scale cannot be mapped.
		/// </summary>
		internal List<double> GetTickValues(double first)
		{
			var values = new List<double>();
			double interval = this.ActualInterval;
			if (!this.IsValidScale || !(interval > 0))
				return values;
			// Each value is computed from its index, so rounding errors do not pile up.
			for (int i = 0; first + i * interval <= this.ScaleEnd + interval * 1e-9; i++)
				values.Add(first + i * interval);
			return values;
		}

		/// <summary>
		/// Adds a label for <paramref name="value"/> to the canvas, centred on <paramref name="center"/>.
		/// </summary>
		internal static void AddLabel(Canvas canvas, double value, Point center)
		{
			var label = new TextBlock() { Text = value.ToString() };
			canvas.Children.Add(label);
			label.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
			Canvas.SetLeft(label, center.X - label.DesiredSize.Width / 2);
			Canvas.SetTop(label, center.Y - label.DesiredSize.Height / 2);
		}

		/// <summary>
		/// Hosts the scales of a gauge in its template panel; each scale is rebuilt once after insertion.
		/// </summary>
		internal static void HostScales(Panel panel, IEnumerable scales)
		{
			if (panel == null)
				return;

			panel.Children.Clear();
			foreach (GaugeScaleBase scale in scales)
			{
				scale.AddingToParent = true;
				panel.Children.Add(scale);
				scale.AddingToParent = false;
				scale.PopulateRootElement();
			}
		}

		/// <summary>
		/// Returns a closed, filled polygon through the given points.
		/// </summary>
		internal static Geometry CreatePolygon(params Point[] points)
		{
			return new PathGeometry(new[] { new PathFigure(points[0], new[] { new PolyLineSegment(points.Skip(1), true) }, true) });
		}

		/// <summary>
		/// Redraws the scale's elements; while the owner is inserting the scale, the owner rebuilds
		/// it afterwards instead.
		/// </summary>
		protected virtual void InvalidateElements()
		{
			if (!this.AddingToParent)
				this.PopulateRootElement();
		}

		/// <summary>
		/// Rebuilds the content of <see cref="RootElement"/>.
		/// </summary>
		internal abstract void PopulateRootElement();

		#endregion // Methods

		#region Base Class Overrides

		/// <summary>
		/// Gets the number of visual children: the root grid.
		/// </summary>
		protected override int VisualChildrenCount
		{
			get { return 1; }
		}

		/// <summary>
		/// Returns the root grid.
		/// </summary>
		protected override Visual GetVisualChild(int index)
		{
			return this.RootElement;
		}

		/// <summary>
		/// Measures the root grid.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize)
		{
			this.RootElement.Measure(availableSize);
			return this.RootElement.DesiredSize;
		}

		/// <summary>
		/// Gives the root grid the whole area of the scale.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize)
		{
			this.RootElement.Arrange(new Rect(finalSize));
			return finalSize;
		}

		/// <summary>
		/// A scale moved to another parent redraws its elements.
		/// </summary>
		protected override void OnVisualParentChanged(DependencyObject oldParent)
		{
			base.OnVisualParentChanged(oldParent);
			this.InvalidateElements();
		}

		#endregion // Base Class Overrides
	}
}
