/*
 * Seven-segment form of the digit: it finds its seven named segment shapes in the template and
 * maps '-', the digits 0 to 9 and the letters A to F in either case onto masks of those seven
 * segments. Any other character, including the space used during construction, lights nothing. The
 * diagonal and center flags of the base mask are never produced here.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a segmented digit similar to those found in digital displays.
	/// </summary>
	[TemplatePart(Name = SEVENSEGMENTDIGIT_elementLeftBottomName, Type = typeof(Shape))]
	[TemplatePart(Name = SEVENSEGMENTDIGIT_elementLeftTopName, Type = typeof(Shape))]
	[TemplatePart(Name = SEVENSEGMENTDIGIT_elementTopName, Type = typeof(Shape))]
	[TemplatePart(Name = SEVENSEGMENTDIGIT_elementRightBottomName, Type = typeof(Shape))]
	[TemplatePart(Name = SEVENSEGMENTDIGIT_elementRightTopName, Type = typeof(Shape))]
	[TemplatePart(Name = SEVENSEGMENTDIGIT_elementMiddleName, Type = typeof(Shape))]
	[TemplatePart(Name = SEVENSEGMENTDIGIT_elementBottomName, Type = typeof(Shape))]
	public class SevenSegmentDigit : SegmentedDigit
	{
		#region Constants
		private const string SEVENSEGMENTDIGIT_elementTopName = "top";
		private const string SEVENSEGMENTDIGIT_elementMiddleName = "middle";
		private const string SEVENSEGMENTDIGIT_elementBottomName = "bottom";
		private const string SEVENSEGMENTDIGIT_elementLeftTopName = "leftTop";
		private const string SEVENSEGMENTDIGIT_elementLeftBottomName = "leftBottom";
		private const string SEVENSEGMENTDIGIT_elementRightTopName = "rightTop";
		private const string SEVENSEGMENTDIGIT_elementRightBottomName = "rightBottom";
		#endregion // Constants

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="SevenSegmentDigit"/> class.
		/// </summary>
		public SevenSegmentDigit()
		{
			// Selects the default style keyed by this type, whose template is expected to supply
			// the named parts.
			this.DefaultStyleKey = typeof(SevenSegmentDigit);
		}
		#endregion // Constructor

		#region Base Class Overrides
		#region OnApplyTemplate
		/// <summary>
		/// Invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays an application. For more information, see Remarks.
		/// </summary>
		public override void OnApplyTemplate()
		{
			// The base call has to come first because it clears every slot and finds the root and
			// dot shapes; the assignments below then refill slots 0 to 6.
			base.OnApplyTemplate();
			this.ElementTop = this.GetTemplateChild(SEVENSEGMENTDIGIT_elementTopName) as Shape;
			this.ElementMiddle = this.GetTemplateChild(SEVENSEGMENTDIGIT_elementMiddleName) as Shape;
			this.ElementBottom = this.GetTemplateChild(SEVENSEGMENTDIGIT_elementBottomName) as Shape;
			this.ElementLeftTop = this.GetTemplateChild(SEVENSEGMENTDIGIT_elementLeftTopName) as Shape;
			this.ElementLeftBottom = this.GetTemplateChild(SEVENSEGMENTDIGIT_elementLeftBottomName) as Shape;
			this.ElementRightTop = this.GetTemplateChild(SEVENSEGMENTDIGIT_elementRightTopName) as Shape;
			this.ElementRightBottom = this.GetTemplateChild(SEVENSEGMENTDIGIT_elementRightBottomName) as Shape;

			// Value may have been set before any template existed, when there were no shapes to
			// bind, so the current program is applied here.
			this.UpdateElements();
		}
		#endregion // OnApplyTemplate
		#endregion // Base Class Overrides
		/// <summary>
		/// Example: '7' gives Top | RightTop | RightBottom, which is 0x1 | 0x10 | 0x40 = 0x51,
		/// lighting slots 0, 4 and 6. Upper and lower case letters share one mask.
		/// </summary>
		protected override SegmentProgram GetProgram(char value)
		{
			switch (value)
			{
				case '-':
					return SegmentProgram.Middle;
				case '0':
					// The mask for '0' is the mask for '8' without Middle.
					return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom;
				case '1':
					return SegmentProgram.RightTop | SegmentProgram.RightBottom;
				case '2':
					return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.RightTop | SegmentProgram.LeftBottom;
				case '3':
					return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.RightTop | SegmentProgram.RightBottom;
				case '4':
					return SegmentProgram.Middle | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.RightBottom;
				case '5':
					return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.RightBottom;
				case '6':
					return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom;
				case '7':
					return SegmentProgram.Top | SegmentProgram.RightTop | SegmentProgram.RightBottom;
				case '8':
					return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom;
				case '9':
					return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.RightBottom;
				case 'A':
				case 'a':
					return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom;
				case 'B':
				case 'b':
					// The masks for 'b' and 'd' have lowercase shapes, so they stay distinct from
					// the masks for '8' and '0'.
					return SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom;
				case 'C':
				case 'c':
					return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.LeftBottom;
				case 'D':
				case 'd':
					return SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom;
				case 'E':
				case 'e':
					return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.LeftBottom;
				case 'F':
				case 'f':
					return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.LeftTop | SegmentProgram.LeftBottom;
				// An unmapped character blanks every segment instead of throwing.
				default:
					return SegmentProgram.None;
			}
		}
	}
}
