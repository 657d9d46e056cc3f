using System;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Base class of the bands and markers placed on a scale at a <see cref="Value"/>, across the
	/// part of the scale's breadth between <see cref="StartExtent"/> and <see cref="EndExtent"/>.
	/// </summary>
	public abstract class GaugeBarMarkerBase : Control
	{
		#region Properties

		/// <summary>
		/// Gets or sets the scale this element is placed on.
		/// </summary>
		public GaugeScaleBase Scale { get; set; }

		#endregion // Properties

		#region Dependency Properties

		#region Value

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(GaugeBarMarkerBase), new PropertyMetadata(0.0, OnValueChanged));

		/// <summary>
		/// Gets or sets the value on the scale where this element ends.
		/// </summary>
		public double Value
		{
			get { return (double)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((GaugeBarMarkerBase)d).OnValueChanged((double)e.OldValue, (double)e.NewValue);
		}

		/// <summary>
		/// Repositions the element and raises <see cref="ValueChanged"/>.
		/// </summary>
		protected virtual void OnValueChanged(double oldValue, double newValue)
		{
			this.Invalidate();

			EventHandler<ValueChangedEventArgs> handler = this.ValueChanged;
			if (handler != null)
				handler(this, new ValueChangedEventArgs(newValue));
		}

		#endregion // Value

		#region StartExtent

		/// <summary>
		/// Identifies the <see cref="StartExtent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartExtentProperty = DependencyProperty.Register("StartExtent", typeof(double), typeof(GaugeBarMarkerBase), new PropertyMetadata(0.0, OnStartExtentChanged));

		/// <summary>
		/// Gets or sets where the element starts across the scale, as a fraction (0..1) of its breadth.
		/// </summary>
		public double StartExtent
		{
			get { return (double)GetValue(StartExtentProperty); }
			set { SetValue(StartExtentProperty, value); }
		}

		private static void OnStartExtentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((GaugeBarMarkerBase)d).OnStartExtentChanged((double)e.OldValue, (double)e.NewValue);
		}

		/// <summary>
		/// Repositions the element.
		/// </summary>
		protected virtual void OnStartExtentChanged(double oldValue, double newValue)
		{
			this.Invalidate();
		}

		#endregion // StartExtent

		#region EndExtent

		/// <summary>
		/// Identifies the <see cref="EndExtent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EndExtentProperty = DependencyProperty.Register("EndExtent", typeof(double), typeof(GaugeBarMarkerBase), new PropertyMetadata(1.0, OnEndExtentChanged));

		/// <summary>
		/// Gets or sets where the element ends across the scale, as a fraction (0..1) of its breadth.
		/// </summary>
		public double EndExtent
		{
			get { return (double)GetValue(EndExtentProperty); }
			set { SetValue(EndExtentProperty, value); }
		}

		private static void OnEndExtentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((GaugeBarMarkerBase)d).OnEndExtentChanged((double)e.OldValue, (double)e.NewValue);
		}

		/// <summary>
		/// Repositions the element.
		/// </summary>
		protected virtual void OnEndExtentChanged(double oldValue, double newValue)
		{
			this.Invalidate();
		}

		#endregion // EndExtent

		#endregion // Dependency Properties

		#region Events

		/// <summary>
		/// Occurs when <see cref="Value"/> changes.
		/// </summary>
		public event EventHandler<ValueChangedEventArgs> ValueChanged;

		#endregion // Events

		#region Methods

		/// <summary>
		/// Repositions the element after a change; the base does nothing.
		/// </summary>
		internal virtual void Invalidate()
		{
		}

		/// <summary>
		/// Places the element on the given scale; the base does nothing.
		/// </summary>
		internal virtual void UpdatePosition(GaugeScaleBase scale)
		{
		}

		/// <summary>
		/// Re-parenting runs during Children.Add, so the element repositions itself right there.
		/// </summary>
		protected override void OnVisualParentChanged(DependencyObject oldParent)
		{
			base.OnVisualParentChanged(oldParent);
			this.Invalidate();
		}

		#endregion // Methods
	}
}
