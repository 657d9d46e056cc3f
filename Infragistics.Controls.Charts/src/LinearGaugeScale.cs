using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Shapes;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Scale of a <see cref="XamLinearGauge"/>: a straight track from <see cref="StartValue"/> to
	/// <see cref="EndValue"/> with tick marks and labels along its label side (the bottom when
	/// horizontal, the left when vertical), carrying ranges and needles.
	/// </summary>
	public class LinearGaugeScale : GaugeScaleBase
	{
		/// <summary>
		/// Breadth kept for tick marks and labels beside the track.
		/// </summary>
		private const double LabelBreadth = 28;
		private const double TickLength = 5;

		private readonly Canvas _canvas = new Canvas();

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="LinearGaugeScale"/> class, from 0 to 100.
		/// </summary>
		public LinearGaugeScale()
		{
			this.RootElement.Children.Add(this._canvas);
			this.Ranges = new ObservableCollection<LinearGaugeRange>();
			this.Ranges.CollectionChanged += this.Ranges_CollectionChanged;
			this.Needles = new ObservableCollection<LinearGaugeNeedle>();
			this.Needles.CollectionChanged += this.Needles_CollectionChanged;
			this.ScaleEnd = 100;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Gets the ranges drawn on the track.
		/// </summary>
		public ObservableCollection<LinearGaugeRange> Ranges { get; }

		/// <summary>
		/// Gets the needles pointing at values on the scale.
		/// </summary>
		public ObservableCollection<LinearGaugeNeedle> Needles { get; }

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Returns the point at a value along the track and an extent (0 at the label-side edge,
		/// 1 at the far edge) across it.
		/// </summary>
		internal Point GetPoint(double value, double extent)
		{
			double trackBreadth = System.Math.Max(0, this.Breadth - LabelBreadth);
			double along = this.Map(value);
			return this.Orientation == Orientation.Horizontal ?
				new Point(along, trackBreadth * (1 - extent)) :
				new Point(LabelBreadth + trackBreadth * extent, along);
		}

		/// <summary>
		/// Redraws the track line, tick marks and labels, then puts the ranges under and the needles
		/// over them; nothing is drawn before the scale is hosted and has a size.
		/// </summary>
		internal override void PopulateRootElement()
		{
			this._canvas.Children.Clear();
			bool horizontal = this.Orientation == Orientation.Horizontal;
			this.Length = horizontal ? this.RenderSize.Width : this.RenderSize.Height;
			this.Breadth = horizontal ? this.RenderSize.Height : this.RenderSize.Width;
			if (!this.IsAttached || !this.IsValidScale || this.Length <= 0)
				return;

			foreach (LinearGaugeRange range in this.Ranges)
			{
				this._canvas.Children.Add(range);
				range.InvalidateMeasure();
				range.InvalidateVisual();
			}

			var stroke = new Binding() { Source = this, Path = new PropertyPath(TextElement.ForegroundProperty) };
			var toLabels = horizontal ? new Vector(0, 1) : new Vector(-1, 0);
			this.AddLine(this.GetPoint(this.ScaleStart, 0), this.GetPoint(this.ScaleEnd, 0), stroke);
			foreach (double value in this.GetTickValues(this.ScaleStart))
			{
				Point edge = this.GetPoint(value, 0);
				this.AddLine(edge, edge + toLabels * TickLength, stroke);
				AddLabel(this._canvas, value, edge + toLabels * ((LabelBreadth + TickLength) / 2));
			}

			foreach (LinearGaugeNeedle needle in this.Needles)
			{
				this._canvas.Children.Add(needle);
				needle.InvalidateMeasure();
				needle.InvalidateVisual();
			}
		}

		private void AddLine(Point from, Point to, Binding stroke)
		{
			var line = new Line() { X1 = from.X, Y1 = from.Y, X2 = to.X, Y2 = to.Y };
			line.SetBinding(Shape.StrokeProperty, stroke);
			this._canvas.Children.Add(line);
		}

		/// <summary>
		/// A new size changes the length and breadth, so the scale is redrawn.
		/// </summary>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
		{
			base.OnRenderSizeChanged(sizeInfo);
			this.PopulateRootElement();
		}

		private void Ranges_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null)
			{
				foreach (LinearGaugeRange range in e.NewItems)
					range.Scale = this;
			}
			this.InvalidateElements();
		}

		private void Needles_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null)
			{
				foreach (LinearGaugeNeedle needle in e.NewItems)
					needle.Scale = this;
			}
			this.InvalidateElements();
		}

		#endregion // Methods
	}
}
