using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Infragistics.Controls.Charts.AutomationPeers;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Shows its <see cref="Text"/> as a row of segmented digits, seven- or fourteen-segment as
	/// <see cref="SegmentMode"/> chooses. A '.' or ':' lights the decimal point or colon of the digit
	/// before it instead of taking a digit of its own.
	/// </summary>
	[TemplatePart(Name = XAMSEGMENTEDDISPLAY_elementRootName, Type = typeof(Panel))]
	public class XamSegmentedDisplay : Control, INotifyPropertyChanged
	{
		private const string XAMSEGMENTEDDISPLAY_elementRootName = "RootElement";

		private Panel _elementRoot;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="XamSegmentedDisplay"/> class.
		/// </summary>
		public XamSegmentedDisplay()
		{
			this.DefaultStyleKey = typeof(XamSegmentedDisplay);
		}

		#endregion // Constructor

		#region Dependency Properties

		#region Text

		/// <summary>
		/// Identifies the <see cref="Text"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(XamSegmentedDisplay), new PropertyMetadata(string.Empty, OnTextChanged));

		/// <summary>
		/// Gets or sets the text shown.
		/// </summary>
		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((XamSegmentedDisplay)d).OnTextChanged((string)e.OldValue, (string)e.NewValue);
		}

		/// <summary>
		/// Rebuilds the digits and raises PropertyChanged("Text"), which the automation peer reports.
		/// </summary>
		protected virtual void OnTextChanged(string oldValue, string newValue)
		{
			this.CreateDigits();
			this.OnPropertyChanged("Text");
		}

		#endregion // Text

		#region SegmentMode

		/// <summary>
		/// Identifies the <see cref="SegmentMode"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SegmentModeProperty = DependencyProperty.Register("SegmentMode", typeof(SegmentMode), typeof(XamSegmentedDisplay), new PropertyMetadata(SegmentMode.SevenSegment, OnSegmentModeChanged));

		/// <summary>
		/// Gets or sets whether the digits have seven or fourteen segments.
		/// </summary>
		public SegmentMode SegmentMode
		{
			get { return (SegmentMode)GetValue(SegmentModeProperty); }
			set { SetValue(SegmentModeProperty, value); }
		}

		private static void OnSegmentModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((XamSegmentedDisplay)d).OnSegmentModeChanged((SegmentMode)e.OldValue, (SegmentMode)e.NewValue);
		}

		/// <summary>
		/// Rebuilds the digits in the new mode.
		/// </summary>
		protected virtual void OnSegmentModeChanged(SegmentMode oldValue, SegmentMode newValue)
		{
			this.CreateDigits();
			this.OnPropertyChanged("SegmentMode");
		}

		#endregion // SegmentMode

		#region TextForeground

		/// <summary>
		/// Identifies the <see cref="TextForeground"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TextForegroundProperty = DependencyProperty.Register("TextForeground", typeof(Brush), typeof(XamSegmentedDisplay), new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the brush of lit segments; every digit binds to it.
		/// </summary>
		public Brush TextForeground
		{
			get { return (Brush)GetValue(TextForegroundProperty); }
			set { SetValue(TextForegroundProperty, value); }
		}

		#endregion // TextForeground

		#region TextForegroundUnlit

		/// <summary>
		/// Identifies the <see cref="TextForegroundUnlit"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TextForegroundUnlitProperty = DependencyProperty.Register("TextForegroundUnlit", typeof(Brush), typeof(XamSegmentedDisplay), new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the brush of unlit segments; every digit binds to it.
		/// </summary>
		public Brush TextForegroundUnlit
		{
			get { return (Brush)GetValue(TextForegroundUnlitProperty); }
			set { SetValue(TextForegroundUnlitProperty, value); }
		}

		#endregion // TextForegroundUnlit

		#endregion // Dependency Properties

		#region Methods

		/// <summary>
		/// Takes the template's digit panel and fills it.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			if (this._elementRoot != null)
				this._elementRoot.Children.Clear();
			this._elementRoot = this.GetTemplateChild(XAMSEGMENTEDDISPLAY_elementRootName) as Panel;
			this.CreateDigits();
		}

		/// <summary>
		/// Replaces the digits with one per character of <see cref="Text"/>; '.' and ':' set the
		/// trailing decimal or colon of the digit before them (of a blank digit when none is).
		/// </summary>
		private void CreateDigits()
		{
			if (this._elementRoot == null)
				return;

			this._elementRoot.Children.Clear();
			SegmentedDigit digit = null;
			foreach (char c in this.Text ?? string.Empty)
			{
				bool dot = c == '.' || c == ':';
				if (!dot || digit == null)
				{
					digit = this.SegmentMode == SegmentMode.FourteenSegment ? new FourteenSegmentDigit() : new SevenSegmentDigit();
					digit.Value = dot ? ' ' : c;
					digit.SetBinding(SegmentedDigit.TextForegroundProperty, new Binding("TextForeground") { Source = this });
					digit.SetBinding(SegmentedDigit.TextForegroundUnlitProperty, new Binding("TextForegroundUnlit") { Source = this });
					this._elementRoot.Children.Add(digit);
				}

				if (c == '.')
					digit.TrailingDecimal = true;
				else if (c == ':')
					digit.TrailingColon = true;
			}
		}

		/// <summary>
		/// Returns the peer that exposes <see cref="Text"/> to automation clients.
		/// </summary>
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new SegmentedDisplayAutomationPeer(this);
		}

		#endregion // Methods

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion // INotifyPropertyChanged Members
	}
}
