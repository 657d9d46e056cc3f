/*
 * Extends the seven-segment digit with eight more template segments and a larger character table.
 * OnApplyTemplate lets the base class take its own parts first, then looks up the centre and
 * diagonal shapes by name and calls UpdateElements. GetProgram turns one character into a set of
 * SegmentProgram flags, combined with bitwise OR, naming the segments to light.
 */
using System.Windows;
using System.Windows.Shapes;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A fourteen-segment digit: the outer segments of a seven-segment digit, the middle bar split
	/// into two halves, two centre bars and four diagonals, enough to show letters.
	/// </summary>
	[TemplatePart(Name = FOURTEENSEGMENTDIGIT_elementCenterLeftName, Type = typeof(Shape))]
	[TemplatePart(Name = FOURTEENSEGMENTDIGIT_elementCenterRightName, Type = typeof(Shape))]
	[TemplatePart(Name = FOURTEENSEGMENTDIGIT_elementCenterTopName, Type = typeof(Shape))]
	[TemplatePart(Name = FOURTEENSEGMENTDIGIT_elementCenterBottomName, Type = typeof(Shape))]
	[TemplatePart(Name = FOURTEENSEGMENTDIGIT_elementLeftTopDiagonalName, Type = typeof(Shape))]
	[TemplatePart(Name = FOURTEENSEGMENTDIGIT_elementRightTopDiagonalName, Type = typeof(Shape))]
	[TemplatePart(Name = FOURTEENSEGMENTDIGIT_elementLeftBottomDiagonalName, Type = typeof(Shape))]
	[TemplatePart(Name = FOURTEENSEGMENTDIGIT_elementRightBottomDiagonalName, Type = typeof(Shape))]
	public class FourteenSegmentDigit : SevenSegmentDigit
	{
		#region Constants
		/// <summary>
		/// These names must match the names of parts in the control template. A name that is
		/// missing, or a part that is not a Shape, leaves the matching property null, because
		/// GetTemplateChild returns null for an unknown name and the as cast gives null for any
		/// other type.
		/// </summary>
		private const string FOURTEENSEGMENTDIGIT_elementCenterLeftName = "centerLeft";
		private const string FOURTEENSEGMENTDIGIT_elementCenterRightName = "centerRight";
		private const string FOURTEENSEGMENTDIGIT_elementCenterTopName = "centerTop";
		private const string FOURTEENSEGMENTDIGIT_elementCenterBottomName = "centerBottom";
		private const string FOURTEENSEGMENTDIGIT_elementLeftTopDiagonalName = "leftTopDiagonal";
		private const string FOURTEENSEGMENTDIGIT_elementRightTopDiagonalName = "rightTopDiagonal";
		private const string FOURTEENSEGMENTDIGIT_elementLeftBottomDiagonalName = "leftBottomDiagonal";
		private const string FOURTEENSEGMENTDIGIT_elementRightBottomDiagonalName = "rightBottomDiagonal";
		#endregion // Constants

		/// <summary>
		/// Initializes a new instance of the <see cref="FourteenSegmentDigit"/> class.
		/// </summary>
		public FourteenSegmentDigit()
		{
			// Pointing DefaultStyleKey at this type makes the default style for
			// FourteenSegmentDigit, not the seven-segment one, supply the template that holds the
			// extra parts.
			this.DefaultStyleKey = typeof(FourteenSegmentDigit);
		}

		/// <summary>
		/// Takes the outer segments through the base class, then the centre and diagonal ones.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			this.ElementCenterLeft = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementCenterLeftName) as Shape;
			this.ElementCenterRight = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementCenterRightName) as Shape;
			this.ElementCenterTop = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementCenterTopName) as Shape;
			this.ElementCenterBottom = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementCenterBottomName) as Shape;
			this.ElementLeftTopDiagonal = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementLeftTopDiagonalName) as Shape;
			this.ElementRightTopDiagonal = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementRightTopDiagonalName) as Shape;
			this.ElementLeftBottomDiagonal = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementLeftBottomDiagonalName) as Shape;
			this.ElementRightBottomDiagonal = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementRightBottomDiagonalName) as Shape;
			// UpdateElements is called only after all eight properties are assigned, so it sees
			// every shape from the newly applied template.
			this.UpdateElements();
		}

		/// <summary>
		/// Lights digits, letters (either case) and - + / \; the middle bar is drawn as its two
		/// halves. Runs from the base constructor, so it reads no instance state.
		/// </summary>
		protected override SegmentProgram GetProgram(char value)
		{
			// These short aliases keep each table row on one line. Each one is a single
			// SegmentProgram flag, and a character's program is the OR of its segments.
			const SegmentProgram T = SegmentProgram.Top, B = SegmentProgram.Bottom;
			const SegmentProgram LT = SegmentProgram.LeftTop, LB = SegmentProgram.LeftBottom;
			const SegmentProgram RT = SegmentProgram.RightTop, RB = SegmentProgram.RightBottom;
			const SegmentProgram CL = SegmentProgram.CenterLeft, CR = SegmentProgram.CenterRight;
			const SegmentProgram CT = SegmentProgram.CenterTop, CB = SegmentProgram.CenterBottom;
			const SegmentProgram LTD = SegmentProgram.LeftTopDiagonal, RTD = SegmentProgram.RightTopDiagonal;
			const SegmentProgram LBD = SegmentProgram.LeftBottomDiagonal, RBD = SegmentProgram.RightBottomDiagonal;

			// ToUpperInvariant folds lower-case letters onto the upper-case cases, so 'a' and 'A'
			// give the same program. Digits and symbols pass through unchanged. The invariant
			// culture avoids culture-specific mappings such as the Turkish dotted i.
			switch (char.ToUpperInvariant(value))
			{
				// The '0' row adds the RTD and LBD diagonals to the six outer segments. This draws
				// a slash through the zero and sets it apart from 'O', whose row has only the
				// outer six.
				case '0': return T | B | LT | LB | RT | RB | RTD | LBD;
				case '1': return RT | RB | RTD;
				// Where a middle bar is wanted, the row lights CL and CR together. For example,
				// '2' lights T, RT, CL, CR, LB and B.
				case '2': return T | RT | CL | CR | LB | B;
				case '3': return T | RT | CR | RB | B;
				case '4': return LT | CL | CR | RT | RB;
				case '5': return T | LT | CL | CR | RB | B;
				case '6': return T | LT | LB | B | RB | CL | CR;
				case '7': return T | RT | RB;
				case '8': return T | B | LT | LB | RT | RB | CL | CR;
				case '9': return T | LT | RT | CL | CR | RB | B;
				case 'A': return T | LT | RT | LB | RB | CL | CR;
				// 'B' and 'D' draw their stem with the centre verticals CT and CB instead of LT
				// and LB, which keeps them distinct from '8' and '0'.
				case 'B': return T | RT | RB | B | CT | CB | CR;
				case 'C': return T | LT | LB | B;
				case 'D': return T | RT | RB | B | CT | CB;
				case 'E': return T | LT | LB | B | CL;
				case 'F': return T | LT | LB | CL;
				case 'G': return T | LT | LB | B | RB | CR;
				case 'H': return LT | LB | RT | RB | CL | CR;
				// 'I' and 'T' both draw their stem with CT and CB. 'I' adds B as its foot.
				case 'I': return T | B | CT | CB;
				case 'J': return RT | RB | B | LB;
				case 'K': return LT | LB | CL | RTD | RBD;
				case 'L': return LT | LB | B;
				case 'M': return LT | LB | RT | RB | LTD | RTD;
				case 'N': return LT | LB | RT | RB | LTD | RBD;
				case 'O': return T | B | LT | LB | RT | RB;
				case 'P': return T | LT | LB | RT | CL | CR;
				case 'Q': return T | B | LT | LB | RT | RB | RBD;
				case 'R': return T | LT | LB | RT | CL | CR | RBD;
				// 'S' uses the LTD diagonal for its upper stroke, where '5' uses LT and CL.
				case 'S': return T | LTD | CR | RB | B;
				case 'T': return T | CT | CB;
				case 'U': return LT | LB | RT | RB | B;
				case 'V': return LT | LB | LBD | RTD;
				case 'W': return LT | LB | RT | RB | LBD | RBD;
				case 'X': return LTD | RTD | LBD | RBD;
				// 'Y' joins the two upper diagonals to a lower centre stem, CB.
				case 'Y': return LTD | RTD | CB;
				case 'Z': return T | RTD | LBD | B;
				case '-': return CL | CR;
				case '+': return CL | CR | CT | CB;
				case '/': return RTD | LBD;
				// The backslash must be escaped in a character literal. It lights LTD and RBD, the
				// mirror of '/'.
				case '\\': return LTD | RBD;
				// Anything else, including the space the base constructor passes, lights nothing.
				default: return SegmentProgram.None;
			}
		}
	}
}
