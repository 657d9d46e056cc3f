using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Bullet graph: a <see cref="QuantitativeScale"/> with its qualitative ranges, plus featured
	/// measures (bars) and comparative measures (target markers) placed on it.
	/// </summary>
	[TemplatePart(Name = XAMBULLETGRAPH_elementRootName, Type = typeof(Decorator))]
	public class XamBulletGraph : Control
	{
		private const string XAMBULLETGRAPH_elementRootName = "RootElement";

		private Decorator _elementRoot;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="XamBulletGraph"/> class with an empty scale.
		/// </summary>
		public XamBulletGraph()
		{
			this.DefaultStyleKey = typeof(XamBulletGraph);
			this.FeaturedMeasures = new ObservableCollection<FeaturedMeasure>();
			this.FeaturedMeasures.CollectionChanged += this.Measures_CollectionChanged;
			this.ComparativeMeasures = new ObservableCollection<ComparativeMeasure>();
			this.ComparativeMeasures.CollectionChanged += this.Measures_CollectionChanged;
			this.Scale = new QuantitativeScale();
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Gets the bars shown on the scale.
		/// </summary>
		public ObservableCollection<FeaturedMeasure> FeaturedMeasures { get; }

		/// <summary>
		/// Gets the target markers shown on the scale.
		/// </summary>
		public ObservableCollection<ComparativeMeasure> ComparativeMeasures { get; }

		/// <summary>
		/// True once the graph has been arranged, so its scale has a size to place ranges in.
		/// </summary>
		internal bool IsArranged { get; private set; }

		#endregion // Properties

		#region Scale

		/// <summary>
		/// Identifies the <see cref="Scale"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ScaleProperty = DependencyProperty.Register("Scale", typeof(QuantitativeScale), typeof(XamBulletGraph), new PropertyMetadata(null, OnScaleChanged));

		/// <summary>
		/// Gets or sets the scale of the graph.
		/// </summary>
		public QuantitativeScale Scale
		{
			get { return (QuantitativeScale)GetValue(ScaleProperty); }
			set { SetValue(ScaleProperty, value); }
		}

		private static void OnScaleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((XamBulletGraph)d).OnScaleChanged((QuantitativeScale)e.OldValue, (QuantitativeScale)e.NewValue);
		}

		/// <summary>
		/// Hands the graph to the new scale and hosts it; the old scale lets go of the measures.
		/// </summary>
		protected virtual void OnScaleChanged(QuantitativeScale oldValue, QuantitativeScale newValue)
		{
			if (oldValue != null)
			{
				oldValue.ClearElements();
				oldValue.BulletGraph = null;
			}
			if (newValue != null)
				newValue.BulletGraph = this;

			this.SetMeasuresScale();
			this.HostScale();
		}

		#endregion // Scale

		#region Methods

		/// <summary>
		/// Takes the template's root decorator and hosts the scale in it.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			if (this._elementRoot != null)
				this._elementRoot.Child = null;
			this._elementRoot = this.GetTemplateChild(XAMBULLETGRAPH_elementRootName) as Decorator;
			this.HostScale();
		}

		/// <summary>
		/// Marks the graph arranged after its first arrange pass.
		/// </summary>
		protected override Size ArrangeOverride(Size arrangeBounds)
		{
			Size size = base.ArrangeOverride(arrangeBounds);
			this.IsArranged = true;
			return size;
		}

		private void HostScale()
		{
			if (this._elementRoot == null)
				return;

			QuantitativeScale scale = this.Scale;
			if (scale == null)
			{
				this._elementRoot.Child = null;
				return;
			}

			// The scale skips its own rebuild while it is being inserted and is rebuilt once after.
			scale.AddingToParent = true;
			this._elementRoot.Child = scale;
			scale.AddingToParent = false;
			scale.ArrangeElements();
		}

		private void SetMeasuresScale()
		{
			foreach (FeaturedMeasure measure in this.FeaturedMeasures)
				measure.Scale = this.Scale;
			foreach (ComparativeMeasure measure in this.ComparativeMeasures)
				measure.Scale = this.Scale;
		}

		private void Measures_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Measures are re-parented only when the scale rebuilds its elements.
			this.SetMeasuresScale();
			if (this.Scale != null)
				this.Scale.ArrangeElements();
		}

		#endregion // Methods
	}
}
