using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Scale of a <see cref="XamRadialGauge"/>: an arc from <see cref="StartValue"/> at
	/// <see cref="StartAngle"/> sweeping <see cref="SweepAngle"/> degrees clockwise to
	/// <see cref="EndValue"/>, with tick marks and labels inside it, carrying needles.
	/// </summary>
	public class RadialGaugeScale : GaugeScaleBase
	{
		private readonly Canvas _canvas = new Canvas();

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="RadialGaugeScale"/> class, from 0 to 100.
		/// </summary>
		public RadialGaugeScale()
		{
			this.RootElement.Children.Add(this._canvas);
			this.Needles = new ObservableCollection<RadialGaugeNeedle>();
			this.Needles.CollectionChanged += this.Needles_CollectionChanged;
			this.ScaleEnd = 100;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Gets the needles pointing at values on the scale.
		/// </summary>
		public ObservableCollection<RadialGaugeNeedle> Needles { get; }

		/// <summary>
		/// Gets the radius of the scale: half the smaller side of its area.
		/// </summary>
		internal double Radius
		{
			get { return Math.Min(this.RenderSize.Width, this.RenderSize.Height) / 2; }
		}

		#endregion // Properties

		#region Dependency Properties


		#region StartAngle

		/// <summary>
		/// Identifies the <see cref="StartAngle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartAngleProperty = DependencyProperty.Register("StartAngle", typeof(double), typeof(RadialGaugeScale), new PropertyMetadata(135.0, OnAngleChanged));

		/// <summary>
		/// Gets or sets the angle of the start of the arc, in degrees clockwise from the right.
		/// </summary>
		public double StartAngle
		{
			get { return (double)GetValue(StartAngleProperty); }
			set { SetValue(StartAngleProperty, value); }
		}

		#endregion // StartAngle

		#region SweepAngle

		/// <summary>
		/// Identifies the <see cref="SweepAngle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SweepAngleProperty = DependencyProperty.Register("SweepAngle", typeof(double), typeof(RadialGaugeScale), new PropertyMetadata(270.0, OnAngleChanged));

		/// <summary>
		/// Gets or sets how many degrees the arc sweeps clockwise.
		/// </summary>
		public double SweepAngle
		{
			get { return (double)GetValue(SweepAngleProperty); }
			set { SetValue(SweepAngleProperty, value); }
		}

		#endregion // SweepAngle

		private static void OnAngleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((RadialGaugeScale)d).OnAngleChanged((double)e.OldValue, (double)e.NewValue);
		}

		/// <summary>
		/// Redraws the scale along its new arc.
		/// </summary>
		protected virtual void OnAngleChanged(double oldValue, double newValue)
		{
			this.InvalidateElements();
		}

		#endregion // Dependency Properties

		#region Methods

		/// <summary>
		/// Returns the angle of a value on the arc, in radians clockwise from the right.
		/// </summary>
		internal double GetAngle(double value)
		{
			double fraction = (value - this.ScaleStart) / (this.ScaleEnd - this.ScaleStart);
			if (this.IsReversed)
				fraction = 1 - fraction;
			return (this.StartAngle + fraction * this.SweepAngle) * Math.PI / 180;
		}

		/// <summary>
		/// Returns the point at an angle (radians) and an extent (fraction of the radius) from the centre.
		/// </summary>
		internal Point GetPoint(double angle, double extent)
		{
			double radius = this.Radius * extent;
			return new Point(this.RenderSize.Width / 2 + radius * Math.Cos(angle), this.RenderSize.Height / 2 + radius * Math.Sin(angle));
		}

		/// <summary>
		/// Redraws the arc, tick marks and labels, then puts the needles over them; nothing is drawn
		/// before the scale is hosted and has a size.
		/// </summary>
		internal override void PopulateRootElement()
		{
			this._canvas.Children.Clear();
			if (!this.IsAttached || !this.IsValidScale || this.Radius <= 0)
				return;

			var stroke = new Binding() { Source = this, Path = new PropertyPath(TextElement.ForegroundProperty) };
			double start = this.GetAngle(this.ScaleStart);
			double end = this.GetAngle(this.ScaleEnd);
			var arc = new ArcSegment(this.GetPoint(end, 0.95), new Size(this.Radius * 0.95, this.Radius * 0.95), 0, Math.Abs(end - start) > Math.PI, end > start ? SweepDirection.Clockwise : SweepDirection.Counterclockwise, true);
			var path = new Path() { Data = new PathGeometry(new[] { new PathFigure(this.GetPoint(start, 0.95), new[] { arc }, false) }) };
			path.SetBinding(Shape.StrokeProperty, stroke);
			this._canvas.Children.Add(path);

			foreach (double value in this.GetTickValues(this.ScaleStart))
			{
				double angle = this.GetAngle(value);
				Point from = this.GetPoint(angle, 0.85), to = this.GetPoint(angle, 0.95);
				var line = new Line() { X1 = from.X, Y1 = from.Y, X2 = to.X, Y2 = to.Y };
				line.SetBinding(Shape.StrokeProperty, stroke);
				this._canvas.Children.Add(line);
				AddLabel(this._canvas, value, this.GetPoint(angle, 0.72));
			}

			foreach (RadialGaugeNeedle needle in this.Needles)
			{
				this._canvas.Children.Add(needle);
				needle.InvalidateMeasure();
				needle.InvalidateVisual();
			}
		}

		/// <summary>
		/// A new size changes the centre and radius, so the scale is redrawn.
		/// </summary>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
		{
			base.OnRenderSizeChanged(sizeInfo);
			this.PopulateRootElement();
		}

		private void Needles_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null)
			{
				foreach (RadialGaugeNeedle needle in e.NewItems)
					needle.Scale = this;
			}
			this.InvalidateElements();
		}

		#endregion // Methods
	}
}
