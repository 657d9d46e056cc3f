using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Radial gauge: shows its <see cref="Scales"/>, each with its needles, one over another in the
	/// gauge's area.
	/// </summary>
	[ContentProperty("Scales")]
	[TemplatePart(Name = XAMGAUGE_elementRootName, Type = typeof(Panel))]
	public class XamRadialGauge : Control
	{
		private const string XAMGAUGE_elementRootName = "RootElement";

		private Panel _elementRoot;

		/// <summary>
		/// Initializes a new instance of the <see cref="XamRadialGauge"/> class.
		/// </summary>
		public XamRadialGauge()
		{
			this.DefaultStyleKey = typeof(XamRadialGauge);
			this.Scales = new ObservableCollection<RadialGaugeScale>();
			this.Scales.CollectionChanged += delegate { GaugeScaleBase.HostScales(this._elementRoot, this.Scales); };
		}

		/// <summary>
		/// Gets the scales of the gauge.
		/// </summary>
		public ObservableCollection<RadialGaugeScale> Scales { get; }

		/// <summary>
		/// Takes the template's root panel and hosts the scales in it.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			if (this._elementRoot != null)
				this._elementRoot.Children.Clear();
			this._elementRoot = this.GetTemplateChild(XAMGAUGE_elementRootName) as Panel;
			GaugeScaleBase.HostScales(this._elementRoot, this.Scales);
		}
	}
}
