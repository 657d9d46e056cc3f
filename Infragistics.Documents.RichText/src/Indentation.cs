namespace Infragistics.Documents.RichText {
	/// <summary>
	/// An indentation amount; two values are equal when their amounts are.
	/// </summary>
	public struct Indentation {
		private readonly double _amount;
		/// <summary>
		/// Creates an indentation of the given amount.
		/// </summary>
		public Indentation(double amount) {
			_amount = amount;
		}

		public override bool Equals(object obj) {
			return obj is Indentation && this == (Indentation)obj;
		}

		public override int GetHashCode() {
			return _amount.GetHashCode();
		}
		public override string ToString() {
			return _amount.ToString(System.Globalization.CultureInfo.CurrentCulture);
		}
		public static bool operator ==(Indentation indent1, Indentation indent2) {
			return indent1._amount == indent2._amount;
		}
		public static bool operator !=(Indentation indent1, Indentation indent2) {
			return !(indent1 == indent2);
		}
		/// <summary>
		/// The indentation amount.
		/// </summary>
		public double Amount {
			get { return _amount; }
		}
	}
}
