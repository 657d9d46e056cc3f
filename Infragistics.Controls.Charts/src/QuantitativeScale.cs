/*
 * A linear scale for a bullet graph. It builds its visual tree inside RootElement and positions
 * the background band, the ranges, the measures, the tick marks and the labels. Property changes
 * call ArrangeElements, which rebuilds the tree through PopulateRootElement and then calls
 * PositionMarkers. A size change of ElementsContainer sets Length and Breadth and calls
 * PositionMarkers. PositionMarkers draws labels and tick marks, places every element, and then
 * restarts the shared Storyboard through SetAnimations. Nearly everything is skipped until
 * BulletGraph is set and IsValidScale is true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using Infragistics.Controls.Charts.AutomationPeers;
using System.Windows.Automation.Peers;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Collections;
namespace Infragistics.Controls.Charts
{
	
	
	public class QuantitativeScale :  GaugeScaleBase
	{
        #region Dependency Properties


        /// <summary>
        /// The default end of the scale, used both for ScaleEnd in the constructor and for
        /// Maximum's default value.
        /// </summary>
        private const double ScaleMaximum = 100.0;
        protected const double MaximumAxisIntervals = 8f;

        /// <summary>
        /// Creates default tick mark and label groups, the background band and the storyboard.
        /// ElementsContainer is created once here and reused on every rebuild, so its SizeChanged
        /// handler is attached only once.
        /// </summary>
        public QuantitativeScale()
            : base()
        {
            this.ScaleEnd = ScaleMaximum;
            this.Ranges = new ObservableCollection<QualitativeRange>();

            this.InnerTickMarkGroup = new BulletGraphTickMarkGroup();
            this.InnerTickMarkGroup.Scale = this;

            this.InnerLabelGroup = new BulletGraphLabelGroup();
            this.InnerLabelGroup.Scale = this;
            
            this.ScaleBackground = new QualitativeRange();
            this.ScaleBackground.Scale = this;
            // The background band takes its brush from this scale's Background through a one-way
            // binding.
            this.ScaleBackground.SetBinding(QualitativeRange.BackgroundProperty, new Binding("Background") { Source = this, Mode = BindingMode.OneWay });

            this.Storyboard = new Storyboard();

            this.ElementsContainer = new Grid();
            this.ElementsContainer.SizeChanged += ElementsContainer_SizeChanged;
        }

        public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background",
                                                                                                   typeof(Brush),
                                                                                                   typeof(QuantitativeScale),
                                                                                                   new PropertyMetadata(new SolidColorBrush(Colors.LightGray)));
        public Brush Background
        {
            get { return (Brush)GetValue(BackgroundProperty); }
            set { SetValue(BackgroundProperty, value); }
        }

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum",
                                                                                                   typeof(double),
                                                                                                   typeof(QuantitativeScale),
                                                                                                   new PropertyMetadata(0.0, OnMinimumChanged));
        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }
        private static void OnMinimumChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((QuantitativeScale)d).OnMinimumChanged((double)e.OldValue, (double)e.NewValue);
        }
        /// <summary>
        /// Minimum is copied into ScaleStart, which GaugeScaleBase mapping uses, and then the tree
        /// is rebuilt.
        /// </summary>
        protected virtual void OnMinimumChanged(double oldValue, double newValue)
        {
            this.ScaleStart = newValue;

            this.ArrangeElements();
        }

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum",
                                                                                                   typeof(double),
                                                                                                   typeof(QuantitativeScale),
                                                                                                   new PropertyMetadata(ScaleMaximum, OnMaximumChanged));
        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }
        private static void OnMaximumChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((QuantitativeScale)d).OnMaximumChanged((double)e.OldValue, (double)e.NewValue);
        }
        /// <summary>
        /// Maximum is copied into ScaleEnd in the same way that Minimum feeds ScaleStart.
        /// </summary>
        protected virtual void OnMaximumChanged(double oldValue, double newValue)
        {
            this.ScaleEnd = newValue;

            this.ArrangeElements();
        }

        public static readonly DependencyProperty TickMarkGroupProperty = DependencyProperty.Register("TickMarkGroup",
                                                                                                   typeof(BulletGraphTickMarkGroup),
                                                                                                   typeof(QuantitativeScale),
                                                                                                   new PropertyMetadata(null, OnTickMarkGroupChanged));
        public BulletGraphTickMarkGroup TickMarkGroup
        {
            get { return (BulletGraphTickMarkGroup)GetValue(TickMarkGroupProperty); }
            set { SetValue(TickMarkGroupProperty, value); }
        }
        private static void OnTickMarkGroupChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((QuantitativeScale)d).OnTickMarkGroupChanged((BulletGraphTickMarkGroup)e.OldValue, (BulletGraphTickMarkGroup)e.NewValue);
        }
        /// <summary>
        /// A null new value keeps the previous inner group, so setting TickMarkGroup to null still
        /// leaves tick marks drawn.
        /// </summary>
        private void OnTickMarkGroupChanged(BulletGraphTickMarkGroup oldValue, BulletGraphTickMarkGroup newValue)
        {
            if(newValue != null)
            {
                this.InnerTickMarkGroup = newValue;
                newValue.Scale = this;
            }
            
            this.ArrangeElements();
        }

        public static readonly DependencyProperty LabelGroupProperty = DependencyProperty.Register("LabelGroup",
                                                                                                   typeof(BulletGraphLabelGroup),
                                                                                                   typeof(QuantitativeScale),
                                                                                                   new PropertyMetadata(null, OnLabelGroupChanged));
        public BulletGraphLabelGroup LabelGroup
        {
            get { return (BulletGraphLabelGroup)GetValue(LabelGroupProperty); }
            set { SetValue(LabelGroupProperty, value); }
        }
        private static void OnLabelGroupChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((QuantitativeScale)d).OnLabelGroupChanged((BulletGraphLabelGroup)e.OldValue, (BulletGraphLabelGroup)e.NewValue);
        }
        /// <summary>
        /// As with tick marks, a null group leaves the previous InnerLabelGroup in place.
        /// </summary>
        private void OnLabelGroupChanged(BulletGraphLabelGroup oldValue, BulletGraphLabelGroup newValue)
        {
            if (newValue != null)
            {
                this.InnerLabelGroup = newValue;
                newValue.Scale = this;
            }

            this.ArrangeElements();
        }

        public static readonly DependencyProperty RangesProperty = DependencyProperty.Register("Ranges",
                                                                                                   typeof(ObservableCollection<QualitativeRange>),
                                                                                                   typeof(QuantitativeScale),
                                                                                                   new PropertyMetadata(null, OnRangesChanged));
        public ObservableCollection<QualitativeRange> Ranges
        {
            get { return (ObservableCollection<QualitativeRange>)GetValue(RangesProperty); }
            set { SetValue(RangesProperty, value); }
        }
        private static void OnRangesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((QuantitativeScale)d).OnRangesChanged((ObservableCollection<QualitativeRange>)e.OldValue, (ObservableCollection<QualitativeRange>)e.NewValue);
        }
        /// <summary>
        /// The collection-changed handler moves from the old collection to the new one, so edits to
        /// a replaced collection no longer rebuild the scale. Every range in the new collection is
        /// pointed at this scale.
        /// </summary>
        private void OnRangesChanged(ObservableCollection<QualitativeRange> oldValue, ObservableCollection<QualitativeRange> newValue)
        {
            if (oldValue != null)
                oldValue.CollectionChanged -= Ranges_CollectionChanged;
            if (newValue != null)
            {
                newValue.CollectionChanged += Ranges_CollectionChanged;
                SetRangesScale(newValue);
            }

            this.ArrangeElements();
        }

        /// <summary>
        /// Only added and replacing items get their Scale set. Every action, including Remove and
        /// Reset, rebuilds the tree.
        /// </summary>
        private void Ranges_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Replace:
                    SetRangesScale(e.NewItems);
                    break;
            }
            this.ArrangeElements();
        }
        /// <summary>
        /// A null list is ignored; each item is cast to QualitativeRange.
        /// </summary>
        private void SetRangesScale(IList items)
        {
            if (items == null)
                return;
            foreach (QualitativeRange item in items)
            {
                item.Scale = this;
            }
        }

        public static readonly DependencyProperty AnimationProperty = DependencyProperty.Register("Animation",
                                                                                                   typeof(GaugeAnimation),
                                                                                                   typeof(QuantitativeScale),
                                                                                                   new PropertyMetadata(null, OnAnimationChanged));
        public GaugeAnimation Animation
        {
            get { return (GaugeAnimation)GetValue(AnimationProperty); }
            set { SetValue(AnimationProperty, value); }
        }
        private static void OnAnimationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((QuantitativeScale)d).OnAnimationChanged((GaugeAnimation)e.OldValue, (GaugeAnimation)e.NewValue);
        }
        private void OnAnimationChanged(GaugeAnimation oldValue, GaugeAnimation newValue)
        {
            // Animations are only rebuilt while the scale is attached to a graph and valid.
            if (this.BulletGraph == null || this.IsValidScale == false)
                return;

            SetAnimations();
        }
        #endregion

        public override double ActualInterval
        {
            get
            {
                // Any positive Interval is used as is; zero or a negative value falls back to the
                // automatic interval.
                if (Interval > 0)
                    return Interval;

                return DetermineAutoInterval(this.ScaleStart, this.ScaleEnd);
            }
        }
        private XamBulletGraph _bulletGraph;
        private Storyboard _storyboard;

        private Grid _elementsContainer;

        #region Parts

        #region InnerTickMarkGroup
        /// <summary>
        /// The tick mark group that is actually drawn: the default from the constructor, or the
        /// last non-null TickMarkGroup.
        /// </summary>
        private BulletGraphTickMarkGroup InnerTickMarkGroup { get; set; }
        #endregion InnerTickMarkGroup

        #region InnerLabelGroup
        private BulletGraphLabelGroup InnerLabelGroup { get; set; }
        #endregion InnerLabelGroup

        #region ScaleBackground
        private QualitativeRange _scaleBackground;
        /// <summary>
        /// A range that always spans the whole scale and is drawn beneath the user's ranges.
        /// </summary>
        private QualitativeRange ScaleBackground
        {
            get { return _scaleBackground; }
            set { _scaleBackground = value; }
        }
        #endregion ScaleBackground

        #region AnimationStoryboard
        /// <summary>
        /// The owning graph, whose FeaturedMeasures and ComparativeMeasures this scale positions;
        /// most methods do nothing while it is null.
        /// </summary>
        internal XamBulletGraph BulletGraph
        {
            get { return _bulletGraph; }
            set { _bulletGraph = value; }
        }

        /// <summary>
        /// One storyboard shared by every measure animation on this scale; SetAnimations stops and
        /// refills it.
        /// </summary>
        internal Storyboard Storyboard
        {
            get { return _storyboard; }
            set { _storyboard = value; }
        }

        #endregion AnimationStoryboard

        #region ElementsContainer
        internal bool IsNegativePositiveRange
        {
            get
            {
                // True only when zero lies strictly inside the scale, e.g. -10 to 10 but not 0 to
                // 10.
                return ScaleStart < 0 && ScaleEnd > 0;
            }
        }

        /// <summary>
        /// returns the real breadth of the ranges, except the TickMarks, which may have been drwan outside of the bounds
        /// </summary>
        internal double RangeBreadth
        {
            get
            {
                // Example: Breadth 50 with a visible, scale-aligned tick group of Length 10 gives
                // 40.
                var result = this.Breadth;
                if (this.InnerTickMarkGroup != null && this.InnerTickMarkGroup.EdgeAlignment == BulletGraphTickMarkEdgeAlignment.Scale && this.InnerTickMarkGroup.Visibility == Visibility.Visible)
                    result = result - InnerTickMarkGroup.Length;
                return result;
            }
        }

        internal double IntervalStart
        {
            get
            {
                // When the scale spans zero, ticks start at a multiple of the interval so one
                // falls exactly on 0. Example: start -25, interval 10 gives wholeIntervals -2, remainder -5,
                // result -20.
                if (ScaleStart < 0 && ScaleEnd > 0)
                {
                    double interval = this.ActualInterval;
                    // The int cast truncates toward zero, so the remainder keeps the sign of
                    // ScaleStart and the result is the nearest multiple of the interval at or
                    // above ScaleStart. A scale that does not span zero, such as 5 to 95, starts
                    // ticks at 5.
                    int wholeIntervals = (int)(ScaleStart / interval);
                    double remainder = ScaleStart - interval * wholeIntervals;
                    return ScaleStart - remainder;
                }

                return ScaleStart;
            }
        }


        private Grid ElementsContainer
        {
            get { return _elementsContainer; }
            set { _elementsContainer = value; }
        }
        #endregion ElementsContainer
        #endregion

        #region Overrides

        protected override void OnOrientationChanged(System.Windows.Controls.Orientation oldValue, System.Windows.Controls.Orientation newValue)
        {
            base.OnOrientationChanged(oldValue, newValue);

            // The grid switches between rows and columns, so the tree has to be rebuilt for the
            // new orientation.
            this.ArrangeElements();

            this.PositionMarkers();
        }

        protected override void OnIsReversedChanged(bool oldValue, bool newValue)
        {
            base.OnIsReversedChanged(oldValue, newValue);

            this.ArrangeElements();
        }

        protected override void OnIntervalChanged(double oldValue, double newValue)
        {
            this.ArrangeElements();
        }

        /// <summary>
        /// Redraws and invalidates the existing elements without rebuilding the tree. It is skipped
        /// while the scale is being added to its parent.
        /// </summary>
        protected override void InvalidateElements()
        {
            if (BulletGraph == null || IsValidScale == false || this.AddingToParent )
                return;

            if (InnerLabelGroup != null)
                InnerLabelGroup.Draw();
            if (InnerTickMarkGroup != null)
                InnerTickMarkGroup.Draw();

            if (this.BulletGraph.FeaturedMeasures != null)
            {
                foreach (FeaturedMeasure measure in this.BulletGraph.FeaturedMeasures)
                    measure.Invalidate();
            }
            ScaleBackground.Invalidate();
            if (Ranges != null)
                Ranges.ToList().ForEach(el => el.Invalidate());
            if (this.BulletGraph.ComparativeMeasures != null)
            {
                foreach (ComparativeMeasure measure in this.BulletGraph.ComparativeMeasures)
                    measure.Invalidate();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// A full rebuild followed by positioning; it does nothing until the scale belongs to a
        /// bullet graph.
        /// </summary>
        internal void ArrangeElements()
        {
            if (this.BulletGraph != null)
            {
                this.PopulateRootElement();
                this.PositionMarkers();
            }
        }

        /// <summary>
        /// Horizontal: row 0 takes the star size for the elements and row 1 sizes to the labels.
        /// Vertical: column 0 sizes to the labels and column 1 takes the rest for the elements,
        /// which matches the Grid.SetColumn and Grid.SetRow calls in PopulateRootElement.
        /// </summary>
        private void PrepareGrid()
        {
            this.RootElement.ColumnDefinitions.Clear();
            this.RootElement.RowDefinitions.Clear();

            if (this.Orientation == System.Windows.Controls.Orientation.Horizontal)
            {
                this.RootElement.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                this.RootElement.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
            }
            else
            {
                this.RootElement.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
                this.RootElement.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            }
        }

        /// <summary>
        /// Children of ElementsContainer are added in drawing order, since later children of a Grid
        /// render above earlier ones: background, ranges, tick marks, featured measures, then
        /// comparative measures.
        /// </summary>
        internal override void PopulateRootElement()
        {
            if (!IsAttached || this.IsValidScale == false || this.BulletGraph == null)
                return;

            // The same element instances are re-added on every rebuild. A WPF element can have
            // only one parent, so everything is detached first.
            this.ClearElements();

            this.PrepareGrid();

            if (this.Orientation == System.Windows.Controls.Orientation.Vertical)
                Grid.SetColumn(this.ElementsContainer, 1);

            this.RootElement.Children.Add(this.ElementsContainer);

            Canvas backgroundCanvas = new Canvas();
            this.ElementsContainer.Children.Add(backgroundCanvas);

            // The background band's Value is set to whichever end is last in drawing direction, so
            // it covers the full scale; suspension keeps Invalidate from repositioning ranges
            // mid-rebuild.
            ScaleBackground.SuspendUpdates = true;
            if (IsReversed)
                ScaleBackground.Value = ScaleStart;
            else
                ScaleBackground.Value = ScaleEnd;
            ScaleBackground.SuspendUpdates = false;
            backgroundCanvas.Children.Add(ScaleBackground);

            if (Ranges != null)
            {
                Canvas rangesContainer = new Canvas();
                this.ElementsContainer.Children.Add(rangesContainer);
                // Updates are suspended while each range is added, so adding
                // one does not reposition all the ranges (PositionRanges)
                foreach (QualitativeRange range in this.Ranges)
                {
                    range.SuspendUpdates = true;
                    rangesContainer.Children.Add(range);
                    range.SuspendUpdates = false;
                }
                rangesContainer.Children.Clear();
                // to make sure that the shorter bands
                // stay on top of the longer ones, the ranges
                // must be sorted in the descending order
                // of their value (ascending when reversed)
                List<QualitativeRange> ranges;
                if (this.IsReversed == true)
                    ranges = new List<QualitativeRange>(from el in Ranges orderby el.Value ascending select el);
                else
                    ranges = new List<QualitativeRange>(from el in Ranges orderby el.Value descending select el);

                foreach (QualitativeRange range in ranges)
                {
                    // Updates are suspended while each range is added, so adding
                    // one does not reposition all the ranges (PositionRanges)
                    range.SuspendUpdates = true;
                    rangesContainer.Children.Add(range);
                    range.SuspendUpdates = false;
                }
            }

            if (this.InnerTickMarkGroup != null)
                this.ElementsContainer.Children.Add(this.InnerTickMarkGroup);

            if (this.BulletGraph.FeaturedMeasures != null)
            {
                foreach (FeaturedMeasure measure in this.BulletGraph.FeaturedMeasures)
                {
                    // Each measure gets its own Canvas, so that Canvas.SetLeft and Canvas.SetTop
                    // in its UpdatePosition take effect.
                    Canvas measuresContainer = new Canvas();
                    this.ElementsContainer.Children.Add(measuresContainer);
                    measuresContainer.Children.Add(measure);
                }
            }

            if (this.BulletGraph.ComparativeMeasures != null)
            {
                foreach (ComparativeMeasure measure in this.BulletGraph.ComparativeMeasures)
                {
                    Canvas measuresContainer = new Canvas();
                    this.ElementsContainer.Children.Add(measuresContainer);
                    measuresContainer.Children.Add(measure);
                }
            }

            if (this.InnerLabelGroup != null)
            {
                // The label group sits in RootElement beside ElementsContainer, not inside it. In
                // vertical layout it stays in column 0 by default.
                this.RootElement.Children.Add(this.InnerLabelGroup);
                if (this.Orientation == System.Windows.Controls.Orientation.Horizontal)
                    Grid.SetRow(this.InnerLabelGroup, 1);
            }
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new QuantitativeScaleAutomationPeer(this);
        }

        #region ClearElements
        /// <summary>
        /// Canvas children are cleared first so that ranges and measures leave the canvases, which
        /// are then discarded. Clearing RootElement last detaches ElementsContainer and the label
        /// group.
        /// </summary>
        internal void ClearElements()
        {
            if (ElementsContainer != null)
            {
                foreach (UIElement element in ElementsContainer.Children)
                {
                    Canvas canvas = element as Canvas;
                    if (canvas != null)
                        canvas.Children.Clear();
                }

                ElementsContainer.Children.Clear();
            }

            this.RootElement.Children.Clear();
        }
        #endregion ClearElements
        #region PositionMarkers

        /// <summary>
        /// Z-indices 1 to n follow the sorted order, so a later band draws on top. Example with
        /// values 30, 70, 50, not reversed: the order is 70, 50, 30 with z 1, 2, 3, leaving 30
        /// topmost. LINQ ordering is stable, so equal values keep collection order.
        /// </summary>
        internal void PositionRanges()
        {
            if (Ranges != null)
            {
                // to make sure that the shorter bands
                // stay on top of the longer ones, the ranges
                // must be sorted in the descending order
                // of their value (ascending when reversed)

                List<QualitativeRange> ranges;
                if (this.IsReversed == true)
                    ranges = new List<QualitativeRange>(from el in Ranges orderby el.Value ascending select el);
                else
                    ranges = new List<QualitativeRange>(from el in Ranges orderby el.Value descending select el);

                int i = 1;
                foreach (QualitativeRange range in ranges)
                {
                    Panel.SetZIndex(range, i);
                    i++;
                    range.UpdatePosition(this);
                }
            }
        }

        /// <summary>
        /// Labels and tick marks are drawn first, then the positions of the background, ranges and
        /// measures are set. Measures are only placed directly when neither they nor the scale have
        /// an Animation; otherwise SetAnimations handles them.
        /// </summary>
        internal void PositionMarkers()
        {
            if (this.BulletGraph == null || this.IsValidScale == false)
                return;

            if (InnerLabelGroup != null)
                InnerLabelGroup.Draw();
            if (InnerTickMarkGroup != null)
                InnerTickMarkGroup.Draw();

            if (this.BulletGraph.FeaturedMeasures != null)
            {
                foreach (FeaturedMeasure measure in this.BulletGraph.FeaturedMeasures)
                {
                    // When either Animation is set, this measure is left to SetAnimations.
                    if (measure.Animation == null && this.Animation == null)
                        measure.UpdatePosition(this);
                }
            }

            ScaleBackground.UpdatePosition(this);
            PositionRanges();
            if (this.BulletGraph.ComparativeMeasures != null)
            {
                foreach (ComparativeMeasure measure in this.BulletGraph.ComparativeMeasures)
                {
                    if (measure.Animation == null && this.Animation == null)
                        measure.UpdatePosition(this);
                }
            }

            this.SetAnimations();
        }

        private void SetAnimations()
        {
            // Stopping and clearing first means every call restarts all the animations from
            // scratch instead of stacking new ones onto running ones.
            this.Storyboard.Stop(this);
            this.Storyboard.Children.Clear();

            GaugeAnimation animation = this.Animation;
            // Callers check BulletGraph before this point. A measure's own animation wins;
            // otherwise the scale's Animation builds one from AnimationFromValue to Value; with
            // neither, the measure is not animated.
            if (this.BulletGraph.ComparativeMeasures != null)
            {
                foreach (ComparativeMeasure measure in this.BulletGraph.ComparativeMeasures)
                {
                    DoubleAnimation measureAnimation = measure.GetDoubleAnimation();
                    if (measureAnimation != null)
                    {
                        measure.StartAnimation(Storyboard, measureAnimation);
                    }
                    else if (animation != null)
                    {

                        measureAnimation = animation.CreateDoubleAnimation();
                        measure.StartAnimation(Storyboard, measureAnimation, measure.AnimationFromValue, measure.Value);
                    }
                }
            }

            if (this.BulletGraph.FeaturedMeasures != null)
            {
                foreach (FeaturedMeasure measure in this.BulletGraph.FeaturedMeasures)
                {
                    DoubleAnimation measureAnimation = measure.GetDoubleAnimation();
                    if (measureAnimation != null)
                    {
                        measure.StartAnimation(Storyboard, measureAnimation);
                    }
                    else if (animation != null)
                    {

                        measureAnimation = animation.CreateDoubleAnimation();
                        measure.StartAnimation(Storyboard, measureAnimation, measure.AnimationFromValue, measure.Value);
                    }
                }
            }

            this.Storyboard.Begin(this);
        }

        #endregion PositionMarkers
        #region Autoscaling

        /// <summary>
        /// Steps down from the power of ten at or above the span in a 5-2-1 pattern while the
        /// number of intervals fits within Length / 200 * 6.4. Example: Length 400 gives a budget
        /// of 12.8, and span 80 goes 100, 50, 20, 10; the next step, 5, would need 16 intervals, so
        /// the result is 10.
        /// </summary>
        private double DetermineAutoInterval(double minimum, double maximum)
        {
            System.Func<double, double> Exponent = x => System.Math.Ceiling(System.Math.Log(x, 10));
            System.Func<double, double> Mantissa = x => x / System.Math.Pow(10, Exponent(x) - 1);

            const double MinimumAxisLabelWidth = 6.4; //in a similar fashion as the chart does.
            double intervalBudget = Length / 200 * MinimumAxisLabelWidth;
            double diff = System.Math.Abs(minimum - maximum);

            double candidateInterval = System.Math.Pow(10, Exponent(diff));
            double result = candidateInterval;
            while (true)
            {
                int mantissa = (int)Mantissa(candidateInterval);

                // Dividing by 2.5 turns 5 into 2 of the same decade.
                if (mantissa == 5)
                {
                    candidateInterval = RemoveNoiseFromDoubleMath(candidateInterval / 2.5);
                }
                else if (mantissa == 2 || mantissa == 1 || mantissa == 10)
                {
                    candidateInterval = RemoveNoiseFromDoubleMath(candidateInterval / 2.0);
                }
                else
                    break;

                // The candidate is rejected once it would need more intervals than the budget
                // allows, so result holds the smallest interval that fits.
                if (diff / candidateInterval > intervalBudget)
                    break;

                result = candidateInterval;
            }

            return result;
        }

        // The basic idea is that double has enough accuracy to represent the numbers
        // that people care about, such as 1 / 3.0 * 3d, which would result in 2.9999999999996
        // so we want to get rid of that. So the idea is to use ToString to capture the last few
        // digits of the internal precision representation. We are using this over Round because of
        // the "weird" numbers that double exhibits at times.
        private static double RemoveNoiseFromDoubleMath(double value)
        {
            // For nonzero magnitudes between about 1e-27 and 1e27, the round trip through decimal
            // keeps at most 15 significant digits, which drops trailing noise. Outside that band,
            // where decimal could overflow or underflow, the invariant-culture string round trip
            // is used instead.
            if (value == 0 || System.Math.Abs(System.Math.Log10(System.Math.Abs(value))) < 27)
                return (double)(decimal)value;
            return double.Parse(value.ToString(System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);

        }
        #endregion Autoscaling

        /// <summary>
        /// Length runs along the orientation and Breadth across it. For example, a horizontal
        /// container of 300 by 40 gives Length 300 and Breadth 40. Everything is then repositioned
        /// for the new size.
        /// </summary>
        private void ElementsContainer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (Orientation == System.Windows.Controls.Orientation.Horizontal)
            {
                Length = e.NewSize.Width;
                Breadth = e.NewSize.Height;
            }
            else
            {
                Length = e.NewSize.Height;
                Breadth = e.NewSize.Width;
            }

            this.PositionMarkers();
        }

        #endregion Methods
    }


}
