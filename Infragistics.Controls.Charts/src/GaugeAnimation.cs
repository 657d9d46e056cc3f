using System.Windows;
using System.Windows.Media.Animation;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Describes how measures move to their values: a duration and an optional easing.
	/// </summary>
	public class GaugeAnimation : DependencyObject
	{
		#region Duration

		/// <summary>
		/// Identifies the <see cref="Duration"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DurationProperty = DependencyProperty.Register("Duration", typeof(Duration), typeof(GaugeAnimation), new PropertyMetadata(new Duration(System.TimeSpan.FromSeconds(1))));

		/// <summary>
		/// Gets or sets how long the animation runs.
		/// </summary>
		public Duration Duration
		{
			get { return (Duration)GetValue(DurationProperty); }
			set { SetValue(DurationProperty, value); }
		}

		#endregion // Duration

		#region EasingFunction

		/// <summary>
		/// Identifies the <see cref="EasingFunction"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EasingFunctionProperty = DependencyProperty.Register("EasingFunction", typeof(IEasingFunction), typeof(GaugeAnimation), new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the easing applied to the animation; null moves at constant speed.
		/// </summary>
		public IEasingFunction EasingFunction
		{
			get { return (IEasingFunction)GetValue(EasingFunctionProperty); }
			set { SetValue(EasingFunctionProperty, value); }
		}

		#endregion // EasingFunction

		/// <summary>
		/// Returns a new animation with this duration and easing; the caller sets From and To.
		/// </summary>
		public DoubleAnimation CreateDoubleAnimation()
		{
			return new DoubleAnimation() { Duration = this.Duration, EasingFunction = this.EasingFunction };
		}
	}
}
