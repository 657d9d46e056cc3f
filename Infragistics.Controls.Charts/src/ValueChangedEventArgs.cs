using System;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Event data of a ValueChanged event.
	/// </summary>
	public class ValueChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ValueChangedEventArgs"/> class.
		/// </summary>
		/// <param name="newValue">The value after the change.</param>
		public ValueChangedEventArgs(double newValue)
		{
			this.NewValue = newValue;
		}

		/// <summary>
		/// Gets the value after the change.
		/// </summary>
		public double NewValue { get; private set; }
	}
}
