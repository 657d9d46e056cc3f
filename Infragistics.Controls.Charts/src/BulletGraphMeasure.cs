using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Base class of the measures a <see cref="XamBulletGraph"/> shows on its scale; a measure can
	/// move to its value with an animation.
	/// </summary>
	public abstract class BulletGraphMeasure : GaugeBarMarkerBase
	{
		#region Dependency Properties

		#region Animation

		/// <summary>
		/// Identifies the <see cref="Animation"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AnimationProperty = DependencyProperty.Register("Animation", typeof(GaugeAnimation), typeof(BulletGraphMeasure), new PropertyMetadata(null, OnAnimationChanged));

		/// <summary>
		/// Gets or sets the animation of this measure; it takes precedence over the scale's.
		/// </summary>
		public GaugeAnimation Animation
		{
			get { return (GaugeAnimation)GetValue(AnimationProperty); }
			set { SetValue(AnimationProperty, value); }
		}

		private static void OnAnimationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((BulletGraphMeasure)d).OnAnimationChanged((GaugeAnimation)e.OldValue, (GaugeAnimation)e.NewValue);
		}

		/// <summary>
		/// Repositions the measure.
		/// </summary>
		protected virtual void OnAnimationChanged(GaugeAnimation oldValue, GaugeAnimation newValue)
		{
			this.Invalidate();
		}

		#endregion // Animation

		#region AnimatedValue

		/// <summary>
		/// The value the measure is shown at; animations run on it, and NaN means not shown yet.
		/// </summary>
		private static readonly DependencyProperty AnimatedValueProperty = DependencyProperty.Register("AnimatedValue", typeof(double), typeof(BulletGraphMeasure), new PropertyMetadata(double.NaN, OnAnimatedValueChanged));

		private static void OnAnimatedValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((BulletGraphMeasure)d).OnAnimatedValueChanged();
		}

		private void OnAnimatedValueChanged()
		{
			var scale = this.Scale as QuantitativeScale;
			double value = (double)GetValue(AnimatedValueProperty);
			if (scale != null && scale.IsValidScale && !double.IsNaN(value))
				this.Place(scale, value);
		}

		#endregion // AnimatedValue

		#endregion // Dependency Properties

		#region Properties

		/// <summary>
		/// Gets the value an animation starts from: where the measure is shown, or the scale's
		/// origin when it has not been shown yet.
		/// </summary>
		internal double AnimationFromValue
		{
			get
			{
				double value = (double)GetValue(AnimatedValueProperty);
				if (!double.IsNaN(value))
					return value;
				var scale = this.Scale as QuantitativeScale;
				return scale == null ? 0 : GetOrigin(scale);
			}
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Returns the value bars grow from: 0 on a scale that spans zero, else the scale start.
		/// </summary>
		internal static double GetOrigin(QuantitativeScale scale)
		{
			return scale.IsNegativePositiveRange ? 0 : scale.ScaleStart;
		}

		/// <summary>
		/// Returns an animation built from this measure's own <see cref="Animation"/>, or null.
		/// </summary>
		internal DoubleAnimation GetDoubleAnimation()
		{
			return this.Animation == null ? null : this.Animation.CreateDoubleAnimation();
		}

		/// <summary>
		/// Adds an animation from where the measure is shown to its <see cref="GaugeBarMarkerBase.Value"/>.
		/// </summary>
		internal void StartAnimation(Storyboard storyboard, DoubleAnimation animation)
		{
			this.StartAnimation(storyboard, animation, this.AnimationFromValue, this.Value);
		}

		/// <summary>
		/// Adds an animation of the shown value from <paramref name="from"/> to <paramref name="to"/>
		/// to the storyboard; the caller begins it, replacing any animation still running on it.
		/// </summary>
		internal void StartAnimation(Storyboard storyboard, DoubleAnimation animation, double from, double to)
		{
			animation.From = from;
			animation.To = to;
			Storyboard.SetTarget(animation, this);
			Storyboard.SetTargetProperty(animation, new PropertyPath(AnimatedValueProperty));
			storyboard.Children.Add(animation);
			// An animation that leaves the shown value as it is raises no change, so the measure
			// is placed here for the scale's current size (after a resize, for example).
			this.OnAnimatedValueChanged();
		}

		/// <summary>
		/// Moves the measure to its value after a change, animated when this measure or its scale
		/// has an animation; nothing happens before the bullet graph has been arranged.
		/// </summary>
		internal override void Invalidate()
		{
			var scale = this.Scale as QuantitativeScale;
			if (scale == null || scale.BulletGraph == null || !scale.BulletGraph.IsArranged)
				return;

			GaugeAnimation animation = this.Animation ?? scale.Animation;
			if (animation == null || this.AnimationFromValue == this.Value)
			{
				this.UpdatePosition(scale);
				return;
			}

			var storyboard = new Storyboard();
			this.StartAnimation(storyboard, animation.CreateDoubleAnimation(), this.AnimationFromValue, this.Value);
			storyboard.Begin(this);
		}

		/// <summary>
		/// Places the measure at its value at once.
		/// </summary>
		internal override void UpdatePosition(GaugeScaleBase scale)
		{
			// A finished animation holds its end value until it is removed.
			this.BeginAnimation(AnimatedValueProperty, null);
			this.SetValue(AnimatedValueProperty, this.Value);
			this.OnAnimatedValueChanged();
		}

		/// <summary>
		/// Places the measure for the given shown value.
		/// </summary>
		internal abstract void Place(QuantitativeScale scale, double value);

		/// <summary>
		/// Sizes and places the measure between two pixel positions along the scale, within the
		/// scale's length, and across StartExtent..EndExtent of the range breadth, as
		/// <see cref="QualitativeRange"/> does.
		/// </summary>
		internal void PlaceBetween(QuantitativeScale scale, double from, double to)
		{
			double start = Math.Round(Math.Max(0, Math.Min(from, to)));
			double end = Math.Round(Math.Min(scale.Length, Math.Max(from, to)));
			double startExtent = Math.Round(scale.RangeBreadth * this.StartExtent);
			double breadth = Math.Max(0, Math.Round(scale.RangeBreadth * this.EndExtent) - startExtent);

			if (scale.Orientation == Orientation.Horizontal)
			{
				Canvas.SetLeft(this, start);
				Canvas.SetTop(this, startExtent);
				this.Width = Math.Max(0, end - start);
				this.Height = breadth;
			}
			else
			{
				// Vertical bands sit after the tick marks, as the ranges do.
				Canvas.SetTop(this, start);
				Canvas.SetLeft(this, Math.Round(scale.Breadth - scale.RangeBreadth) + startExtent);
				this.Width = breadth;
				this.Height = Math.Max(0, end - start);
			}
		}

		#endregion // Methods
	}
}
