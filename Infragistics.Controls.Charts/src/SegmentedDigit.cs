/*
 * Base control for a segmented character display. A character in Value is turned by the derived
 * GetProgram into a SegmentProgram bit mask, and each set bit lights the template shape at the
 * matching index of the elements array. A shape is lit by binding its Fill to TextForeground and
 * left unlit by binding it to TextForegroundUnlit, so later brush changes reach the shapes without
 * another update. A derived OnApplyTemplate must call this OnApplyTemplate first, then assign its
 * shapes through the protected Element properties, then call UpdateElements. The two dots follow
 * TrailingColon and TrailingDecimal, and a Canvas root is scaled to the control's size.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Infragistics.Controls.Charts.Util;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a single element in a seven-segment display. 
	/// </summary>
	[DesignTimeVisible(false)]
	[TemplatePart(Name = SEGMENTEDDIGIT_elementDotBottomName, Type = typeof(Shape))]
	[TemplatePart(Name = SEGMENTEDDIGIT_elementDotTopName, Type = typeof(Shape))]
	[TemplatePart(Name = SEGMENTEDDIGIT_elementRootName, Type = typeof(Panel))]
	public abstract class SegmentedDigit : Control, INotifyPropertyChanged
	{
		#region Constants
		/// <summary>
		/// Template part names looked up in OnApplyTemplate; a missing or wrongly typed part leaves
		/// the matching property null, and every later use checks for null.
		/// </summary>
		private const string SEGMENTEDDIGIT_elementRootName = "RootElement";
        private const string SEGMENTEDDIGIT_elementDotTopName = "dotTop";
        private const string SEGMENTEDDIGIT_elementDotBottomName = "dotBottom";
        #endregion // Constants

		#region Defaults

		
		/// <summary>
		/// Panel holding the drawn shapes; SizeChanged rescales it only when it is a Canvas.
		/// </summary>
		private Panel _ElementRoot;
		/// <summary>
		/// Current segment mask; it is written only through the Program property so that a change
		/// triggers UpdateElements.
		/// </summary>
		private SegmentProgram program;
		/// <summary>
		/// Maps a character to the segments to light. It is first called from the base constructor,
		/// so an override runs before the derived constructor's body and must not depend on state
		/// that body sets.
		/// </summary>
		protected abstract SegmentProgram GetProgram(char value);

		/// <summary>
		/// Segment shapes indexed by bit position: elements[x] is lit when bit 1 &lt;&lt; x of the
		/// program is set, so index 0 pairs with Top (0x1) and index 14 with LeftTopDiagonal
		/// (0x4000). Fifteen slots cover every flag of SegmentProgram, and unassigned slots stay
		/// null and are skipped.
		/// </summary>
		private Shape[] elements = new Shape[15];

		#endregion // Defaults

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="SegmentedDigit"/> class.
		/// </summary>
		protected SegmentedDigit()
		{
			// This runs before the bindings below exist, but no template shapes are assigned yet,
			// so UpdateElements has nothing to bind; if GetProgram(' ') returns None, the setter
			// sees no change and skips the update.
			this.Program = this.GetProgram(' ');
			// Both bindings use this control as their source and are shared by every segment and
			// dot, so a shape bound to one follows later changes to that brush property.
			this.TextForegroundBinding = new Binding() { Source = this, Path = new PropertyPath(SegmentedDigit.TextForegroundProperty) };
			this.TextForegroundUnlitBinding = new Binding() { Source = this, Path = new PropertyPath(SegmentedDigit.TextForegroundUnlitProperty) };

			// Rescales the template drawing whenever the control's size changes.
			this.SizeChanged += new SizeChangedEventHandler(this.SegmentedDigit_SizeChanged);
		}

		#endregion // Constructor

		#region Base Class Overrides

		#region MeasureOverride

		/// <summary>
		/// When implemented in a derived class, returns class-specific layout behavior.
		/// </summary>
		/// <param name="availableSize">The available size that the parent can give to the child. The child can decide to use any portion or all of the size given.</param>
		/// <returns>
		/// The size that the element computes for itself.
		/// </returns>
		protected override Size MeasureOverride(Size availableSize)
		{
			// Fills an unbounded dimension from the other one using MathUtil.PHI, and starts from
			// a height of 32 when both are unbounded.
			var widthInfinite = double.IsInfinity(availableSize.Width);
			var heightInfinite = double.IsInfinity(availableSize.Height);
			if (widthInfinite)
			{
				if (heightInfinite)
				{
					availableSize.Height = 32d;
				}

				availableSize.Width = (availableSize.Height / MathUtil.PHI);
			}

			// When both were infinite, width is already 32 / PHI, and because heightInfinite was
			// captured before any change, height becomes PHI * (32 / PHI), which is 32 again.
			if (heightInfinite)
			{
				availableSize.Height = MathUtil.PHI * availableSize.Width;
			}

			// The adjusted size is returned as the desired size, so in a bounded dimension the
			// control claims all it is offered.
			return availableSize;
		}

		#endregion // MeasureOverride

		#endregion // Base Class Overrides

		#region Methods

		#region Private
		/// <summary>
		/// Measures how far the Canvas children reach as designed, then stretches the root so that
		/// extent fills the new size. X and Y are scaled independently, so the aspect ratio is not
		/// kept.
		/// </summary>
		private void SegmentedDigit_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// try to figure out how much we were designed for
			if (this.ElementRoot is Canvas)
			{
				// Starts below any real extent; with no measurable children both values stay
				// negative and the guard below skips scaling.
				double maxHeight = double.MinValue;
				double maxWidth = double.MinValue;
				foreach (UIElement element in this.ElementRoot.Children)
				{
					Path path = element as Path;
					if (path != null)
					{
						// A Path without an explicit size is measured by the bottom and right of
						// its geometry bounds, so empty space above or left of the geometry counts
						// as part of the design.
						double height = (path.Height > 0d) ?
							path.Height :
							path.Data.Bounds.Bottom;
						double width = (path.Width > 0d) ?
							path.Width : path.Data.Bounds.Right;

						maxHeight = Math.Max(maxHeight, Canvas.GetTop(element) + height);
						maxWidth = Math.Max(maxWidth, Canvas.GetLeft(element) + width);
					}
					else
					{
						// Other elements use their laid-out size, which is zero before their first
						// layout pass.
						FrameworkElement fe = element as FrameworkElement;
						if (fe != null)
						{
							maxHeight = Math.Max(maxHeight, Canvas.GetTop(element) + fe.ActualHeight);
							maxWidth = Math.Max(maxWidth, Canvas.GetLeft(element) + fe.ActualWidth);
						}
					}
				}

				// Example: children reaching 50 wide by 100 high with a new size of 25 by 50 give
				// ScaleX and ScaleY of 0.5. Each call replaces the transform, so scales never
				// compound.
				if (maxHeight > 0d && maxWidth > 0d)
				{
					// there is somewhere to transform from
					double heightRatio = e.NewSize.Height / maxHeight;
					double widthRatio = e.NewSize.Width / maxWidth;

					this.ElementRoot.RenderTransform = new ScaleTransform() { ScaleX = widthRatio, ScaleY = heightRatio };
				}
			}
		}
		#endregion // Private

		#endregion // Methods

		#region Events

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised from the change callback of each of this class's dependency properties, in
		/// addition to the dependency-property change itself.
		/// </summary>
		private void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#endregion // Events

		#region Template

		/// <summary>
		/// Clears every segment slot so shapes from a previous template are not kept; derived
		/// classes refill the slots after calling this.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			for (int x = 0; x < this.elements.Length; x++)
			{
				this.elements[x] = null;
			}

			// Each lookup uses as, so a missing part or one of the wrong type gives null instead
			// of an exception.
			this.ElementRoot = this.GetTemplateChild(SEGMENTEDDIGIT_elementRootName) as Panel;
            this.ElementDotTop = this.GetTemplateChild(SEGMENTEDDIGIT_elementDotTopName) as Shape;
            this.ElementDotBottom = this.GetTemplateChild(SEGMENTEDDIGIT_elementDotBottomName) as Shape;
		}

		private Panel ElementRoot
		{
			get { return this._ElementRoot; }
			set
			{
				this._ElementRoot = value;
			}
		}

        private Shape ElementDotTop { get; set; }

        private Shape ElementDotBottom { get; set; }

		#endregion // Template

		#region Properties
		#region Public

		#region Value

		/// <summary>
		/// The Id of the <see cref="Value"/> Dependency Property.
		/// </summary>
		#region Member Variables

		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(char), typeof(SegmentedDigit), new PropertyMetadata(OnValuePropertyChanged));

		#endregion
		/// <summary>
		/// Gets/sets which character to display.
		/// </summary>
		public virtual char Value
		{
			get
			{
				return (char)GetValue(ValueProperty);
			}
			set
			{
				SetValue(ValueProperty, value);
			}
		}

		/// <summary>
		/// The program is recomputed on every change, but the Program setter rebinds only when the
		/// mask differs, for example between two characters that map alike. PropertyChanged is
		/// raised either way.
		/// </summary>
		private static void OnValuePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			(sender as SegmentedDigit).Program = (sender as SegmentedDigit).GetProgram((char)e.NewValue);
			(sender as SegmentedDigit).OnPropertyChanged("Value");
		}
		#endregion // Value

        #region TrailingDecimal

        /// <summary>
        /// The Id of the <see cref="TrailingDecimal"/> Dependency Property.
        /// </summary>
		#region Member Variables

		public static readonly DependencyProperty TrailingDecimalProperty = DependencyProperty.Register("TrailingDecimal", typeof(bool), typeof(SegmentedDigit), new PropertyMetadata(OnTrailingDecimalPropertyChanged));

		#endregion
		/// <summary>
		/// Gets/sets a boolean indicating whether to show a trailing decimal.
		/// </summary>
		public virtual bool TrailingDecimal
		{
			get
			{
				return (bool)GetValue(TrailingDecimalProperty);
			}
			set
			{
				SetValue(TrailingDecimalProperty, value);
			}
		}

		/// <summary>
		/// Only the dots depend on this flag, so only they are rebound.
		/// </summary>
		private static void OnTrailingDecimalPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			var item = sender as SegmentedDigit;
			item.UpdateDots();
			item.OnPropertyChanged("TrailingDecimal");
		}
		#endregion // TrailingDecimal

        #region TrailingColon

        /// <summary>
        /// The Id of the <see cref="TrailingColon"/> Dependency Property.
        /// </summary>
		#region Member Variables

		public static readonly DependencyProperty TrailingColonProperty = DependencyProperty.Register("TrailingColon", typeof(bool), typeof(SegmentedDigit), new PropertyMetadata(OnTrailingColonPropertyChanged));

		#endregion
		/// <summary>
		/// Gets/sets a boolean indicating whether to show a trailing colon.
		/// </summary>
		public virtual bool TrailingColon
		{
			get
			{
				return (bool)GetValue(TrailingColonProperty);
			}
			set
			{
				SetValue(TrailingColonProperty, value);
			}
		}

		/// <summary>
		/// A colon lights both dots, so both are rebound here.
		/// </summary>
		private static void OnTrailingColonPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			var item = sender as SegmentedDigit;
			item.UpdateDots();
			item.OnPropertyChanged("TrailingColon");
		}

		#endregion // TrailingColon
		#endregion
		#region TextForegroundUnlit

		/// <summary>
		/// The Id of the <see cref="TextForegroundUnlit"/> Dependency Property.
		/// </summary>
		#region Member Variables

		public static readonly DependencyProperty TextForegroundUnlitProperty = DependencyProperty.Register("TextForegroundUnlit", typeof(Brush), typeof(SegmentedDigit), new PropertyMetadata(null, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			(sender as SegmentedDigit).OnPropertyChanged("TextForegroundUnlit");
		}));

		#endregion
		/// <summary>
		/// Gets/sets a <see cref="Brush"/> used for unlit elements.
		/// </summary>
		public virtual Brush TextForegroundUnlit
		{
			get
			{
				return GetValue(TextForegroundUnlitProperty) as Brush;
			}
			set
			{
				SetValue(TextForegroundUnlitProperty, value);
			}
		}

		/// <summary>
		/// Fill binding given to unlit shapes; it is created once in the constructor.
		/// </summary>
		protected Binding TextForegroundUnlitBinding { get; private set; }
		#endregion // TextForegroundUnlit

		#region TextForeground

		/// <summary>
		/// The Id of the <see cref="TextForeground"/> Dependency Property.
		/// </summary>
		#region Member Variables

		public static readonly DependencyProperty TextForegroundProperty = DependencyProperty.Register("TextForeground", typeof(Brush), typeof(SegmentedDigit), new PropertyMetadata(null, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			(sender as SegmentedDigit).OnPropertyChanged("TextForeground");
		}));

		#endregion
		/// <summary>
		/// Gets/sets a <see cref="Brush"/> used for lit/on elements.
		/// </summary>
		public virtual Brush TextForeground
		{
			get
			{
				return GetValue(TextForegroundProperty) as Brush;
			}
			set
			{
				SetValue(TextForegroundProperty, value);
			}
		}

		protected Binding TextForegroundBinding { get; private set; }

		#endregion // TextForeground

		#region Internal

		/// <summary>
		/// A new mask rebinds every assigned segment; assigning an equal mask does nothing.
		/// </summary>
		private SegmentProgram Program
		{
			get { return this.program; }
			set
			{
				if (this.program != value)
				{
					this.program = value;
					this.UpdateElements();
				}
			}
		}

		/// <summary>
		/// The top dot is lit only for a colon, and the bottom dot for a colon or a decimal, so
		/// both flags together look the same as a colon alone. The null checks cover calls made
		/// before a template is applied.
		/// </summary>
		private void UpdateDots()
		{
			var on = this.TextForegroundBinding;
			var off = this.TextForegroundUnlitBinding;

			// check the template has been loaded
			if (this.ElementDotTop != null)
			{
				this.ElementDotTop.SetBinding(Shape.FillProperty, this.TrailingColon ? on : off);
			}
			
			if (this.ElementDotBottom != null)
			{
				this.ElementDotBottom.SetBinding(Shape.FillProperty, (this.TrailingColon || this.TrailingDecimal) ? on : off);
			}
		}

		/// <summary>
		/// Rebinds both dots and every non-null segment slot. Example: mask 0x50 (RightTop |
		/// RightBottom) binds elements[4] and elements[6] to the lit brush and every other assigned
		/// slot to the unlit one.
		/// </summary>
		protected void UpdateElements()
		{
			var on = this.TextForegroundBinding;
			var off = this.TextForegroundUnlitBinding;

			this.UpdateDots();

			for (int x = 0; x < this.elements.Length; x++)
			{
				if (this.elements[x] != null)
				{
					// This cast works because the flags are consecutive powers of two, from 0x1 at
					// x = 0 to 0x4000 at x = 14.
					var bit = (SegmentProgram)(1 << x);
					var binding = ((this.Program & bit) != 0) ? on : off;
					this.elements[x].SetBinding(Shape.FillProperty, binding);
				}
			}
		}
		#endregion // Internal

		#region Protected

		#region ElementTop

		/// <summary>
		/// Protected accessors for the slots of the elements array; each index equals the bit
		/// position of the same-named flag in SegmentProgram.
		/// </summary>
		protected Shape ElementTop
		{
			get { return this.elements[0]; }
			set { this.elements[0] = value; }
		}

		#endregion // ElementTop

		#region ElementMiddle

		protected Shape ElementMiddle
		{
			get { return this.elements[1]; }
			set { this.elements[1] = value; }
		}

		#endregion // ElementMiddle

		#region ElementBottom

		protected Shape ElementBottom
		{
			get { return this.elements[2]; }
			set { this.elements[2] = value; }
		}

		#endregion // ElementBottom

		#region ElementLeftTop

		protected Shape ElementLeftTop
		{
			get { return this.elements[3]; }
			set { this.elements[3] = value; }
		}

		#endregion // ElementLeftTop

		#region ElementRightTop

		protected Shape ElementRightTop
		{
			get { return this.elements[4]; }
			set { this.elements[4] = value; }
		}

		#endregion // ElementRightTop

		#region ElementLeftBottom

		protected Shape ElementLeftBottom
		{
			get { return this.elements[5]; }
			set { this.elements[5] = value; }
		}

		#endregion // ElementLeftBottom

		#region ElementRightBottom

		protected Shape ElementRightBottom
		{
			get { return this.elements[6]; }
			set { this.elements[6] = value; }
		}

		#endregion // ElementRightBottom

		#region ElementLeftBottomDiagonal

		protected Shape ElementLeftBottomDiagonal
		{
			get { return this.elements[7]; }
			set { this.elements[7] = value; }
		}

		#endregion // ElementLeftBottomDiagonal

		#region ElementRightTopDiagonal

		protected Shape ElementRightTopDiagonal
		{
			get { return this.elements[8]; }
			set { this.elements[8] = value; }
		}

		#endregion // ElementRightTopDiagonal

		#region ElementCenterLeft

		protected Shape ElementCenterLeft
		{
			get { return this.elements[9]; }
			set { this.elements[9] = value; }
		}

		#endregion // ElementCenterLeft

		#region ElementCenterRight

		protected Shape ElementCenterRight
		{
			get { return this.elements[10]; }
			set { this.elements[10] = value; }
		}

		#endregion // ElementCenterRight

		#region ElementCenterTop

		protected Shape ElementCenterTop
		{
			get { return this.elements[11]; }
			set { this.elements[11] = value; }
		}

		#endregion // ElementCenterTop

		#region ElementCenterBottom

		protected Shape ElementCenterBottom
		{
			get { return this.elements[12]; }
			set { this.elements[12] = value; }
		}

		#endregion // ElementCenterBottom

		#region ElementRightBottomDiagonal

		protected Shape ElementRightBottomDiagonal
		{
			get { return this.elements[13]; }
			set { this.elements[13] = value; }
		}

		#endregion // ElementRightBottomDiagonal

		#region ElementLeftTopDiagonal

		protected Shape ElementLeftTopDiagonal
		{
			get { return this.elements[14]; }
			set { this.elements[14] = value; }
		}

		#endregion // ElementLeftTopDiagonal

		#endregion // Protected

		#endregion // Properties

		#region Nested Types

		/// <summary>
		/// Flags combined per character. Each value's bit position is the elements index of the
		/// shape it lights, so a new flag needs a matching slot, and the array must grow if the
		/// flag goes past bit 14.
		/// </summary>
		[Flags]
		protected enum SegmentProgram
		{
			None = 0x0,

			Top = 0x1,
			Middle = 0x2,
			Bottom = 0x4,

			LeftTop = 0x8,
			RightTop = 0x10,

			LeftBottom = 0x20,
			RightBottom = 0x40,

			LeftBottomDiagonal = 0x80,
			RightTopDiagonal = 0x100,

			CenterLeft = 0x200,
			CenterRight = 0x400,
			CenterTop = 0x800,
			CenterBottom = 0x1000,


			RightBottomDiagonal = 0x2000,
			LeftTopDiagonal = 0x4000,
		}

		#endregion // Nested Types
	}
}
