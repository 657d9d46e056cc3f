/*
 * Pairs an Indentation amount with a flag saying whether the first line hangs, and gives the pair
 * value equality. Equals, the operators and GetHashCode all use both fields.
 */
namespace Infragistics.Documents.RichText {
	public struct FirstLineIndentation {
		private readonly Indentation _indentation;
		private readonly bool _isHanging;
		public FirstLineIndentation(Indentation indentation, bool isHanging) {
			_indentation = indentation;
			_isHanging = isHanging;
		}

		public override bool Equals(object obj) {
			// The nullable cast gives no value for null or any other type, so those compare
			// unequal.
			FirstLineIndentation? other = obj as FirstLineIndentation?;
			if (!other.HasValue) {
				return false;
			}

			return _indentation == other.Value._indentation &&
				_isHanging == other.Value._isHanging;
		}

		public override int GetHashCode() {
			// XOR with a fixed mask when hanging lets equal amounts differing only in the flag
			// usually hash apart.
			return _indentation.GetHashCode() ^ (_isHanging ? 268435455 : 0);
		}
		public override string ToString() {

			// Only the amount is shown, so hanging and non-hanging values of one amount print
			// alike.
			return _indentation.ToString();
		}
		public static bool operator ==(FirstLineIndentation indent1, FirstLineIndentation indent2) {
			return indent1._indentation == indent2._indentation &&
				indent1._isHanging == indent2._isHanging;
		}
		public static bool operator !=(FirstLineIndentation indent1, FirstLineIndentation indent2) {
			return !(indent1 == indent2);
		}
		public Indentation Indentation {
			get { return _indentation; }
		}
		public bool IsHanging {
			get { return _isHanging; }
		}
	}
}
