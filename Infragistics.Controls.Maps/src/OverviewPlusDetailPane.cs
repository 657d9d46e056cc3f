using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Infragistics.Controls.Primitives
{
    /// <summary>
    /// The overview pane of a chart: a thumbnail of the whole chart on <see cref="PreviewCanvas"/>, with a
    /// rectangle marking the part the chart shows. Dragging the rectangle moves <see cref="Window"/>,
    /// which pans the chart.
    /// </summary>
    [TemplatePart(Name = PreviewCanvasName, Type = typeof(Canvas))]
    [TemplatePart(Name = WindowRectangleName, Type = typeof(FrameworkElement))]
    public class OverviewPlusDetailPane : Control
    {
        #region Members

        private const string PreviewCanvasName = "PreviewCanvas";
        private const string WindowRectangleName = "WindowRectangle";
        private FrameworkElement _windowRectangle;
        private Point _dragStart;
        private Rect _dragStartWindow;

        #endregion Members

        #region Constructors

        static OverviewPlusDetailPane()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(OverviewPlusDetailPane), new FrameworkPropertyMetadata(typeof(OverviewPlusDetailPane)));
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Occurs when <see cref="Window"/> changes.
        /// </summary>
        public event EventHandler WindowChanged;

        #endregion Events

        #region Properties

        /// <summary>
        /// Gets the canvas, sized by the template, that the thumbnail is drawn on.
        /// </summary>
        public Canvas PreviewCanvas { get; private set; }

        #region World

        /// <summary>
        /// Identifies the <see cref="World"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty WorldProperty = DependencyProperty.Register("World", typeof(Rect), typeof(OverviewPlusDetailPane), new PropertyMetadata(Rect.Empty, OnWorldChanged));

        /// <summary>
        /// Gets or sets the extent of the whole chart, in chart units; its width spans the preview canvas.
        /// </summary>
        public Rect World
        {
            get { return (Rect)this.GetValue(WorldProperty); }
            set { this.SetValue(WorldProperty, value); }
        }

        private static void OnWorldChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((OverviewPlusDetailPane)d).OnWorldChanged((Rect)e.OldValue, (Rect)e.NewValue);
        }

        private void OnWorldChanged(Rect oldValue, Rect newValue)
        {
            if (this.PreviewCanvas != null)
            {
                this.PreviewCanvas.Visibility = newValue.IsEmpty ? Visibility.Hidden : Visibility.Visible;
            }
            this.UpdateWindowRectangle();
        }

        #endregion World

        #region Window

        /// <summary>
        /// Identifies the <see cref="Window"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty WindowProperty = DependencyProperty.Register("Window", typeof(Rect), typeof(OverviewPlusDetailPane), new PropertyMetadata(Rect.Empty, OnWindowChanged));

        /// <summary>
        /// Gets or sets the part of the chart that is shown, in chart units.
        /// </summary>
        public Rect Window
        {
            get { return (Rect)this.GetValue(WindowProperty); }
            set { this.SetValue(WindowProperty, value); }
        }

        private static void OnWindowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((OverviewPlusDetailPane)d).OnWindowChanged((Rect)e.OldValue, (Rect)e.NewValue);
        }

        private void OnWindowChanged(Rect oldValue, Rect newValue)
        {
            this.UpdateWindowRectangle();
            EventHandler handler = this.WindowChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion Window

        #endregion Properties

        #region Methods

        /// <summary>
        /// Finds the preview canvas and the window rectangle, and hooks the rectangle's dragging.
        /// </summary>
        public override void OnApplyTemplate()
        {
            if (this._windowRectangle != null)
            {
                this._windowRectangle.MouseLeftButtonDown -= this.OnWindowRectangleMouseLeftButtonDown;
                this._windowRectangle.MouseMove -= this.OnWindowRectangleMouseMove;
                this._windowRectangle.MouseLeftButtonUp -= this.OnWindowRectangleMouseLeftButtonUp;
            }

            base.OnApplyTemplate();

            this.PreviewCanvas = this.GetTemplateChild(PreviewCanvasName) as Canvas;
            this._windowRectangle = this.GetTemplateChild(WindowRectangleName) as FrameworkElement;
            if (this._windowRectangle != null)
            {
                this._windowRectangle.MouseLeftButtonDown += this.OnWindowRectangleMouseLeftButtonDown;
                this._windowRectangle.MouseMove += this.OnWindowRectangleMouseMove;
                this._windowRectangle.MouseLeftButtonUp += this.OnWindowRectangleMouseLeftButtonUp;
            }
            this.OnWorldChanged(this.World, this.World);
        }

        /// <summary>
        /// Chart units per canvas pixel are World.Width / canvas width; NaN when either is unknown.
        /// </summary>
        private double GetScale()
        {
            if (this.PreviewCanvas == null || this.World.IsEmpty || this.World.Width == 0)
            {
                return double.NaN;
            }
            return this.PreviewCanvas.Width / this.World.Width;
        }

        private void UpdateWindowRectangle()
        {
            if (this._windowRectangle == null)
            {
                return;
            }

            double scale = this.GetScale();
            Rect window = this.Window;
            if (double.IsNaN(scale) || window.IsEmpty)
            {
                this._windowRectangle.Visibility = Visibility.Collapsed;
                return;
            }

            this._windowRectangle.Visibility = Visibility.Visible;
            Canvas.SetLeft(this._windowRectangle, scale * (window.X - this.World.X));
            Canvas.SetTop(this._windowRectangle, scale * (window.Y - this.World.Y));
            this._windowRectangle.Width = scale * window.Width;
            this._windowRectangle.Height = scale * window.Height;
        }

        private void OnWindowRectangleMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this._dragStart = e.GetPosition(this.PreviewCanvas);
            this._dragStartWindow = this.Window;
            e.Handled = this._windowRectangle.CaptureMouse();
        }

        private void OnWindowRectangleMouseMove(object sender, MouseEventArgs e)
        {
            double scale = this.GetScale();
            if (!this._windowRectangle.IsMouseCaptured || double.IsNaN(scale) || scale == 0)
            {
                return;
            }

            Vector offset = e.GetPosition(this.PreviewCanvas) - this._dragStart;
            Rect window = this._dragStartWindow;
            window.Offset(offset / scale);
            this.Window = window;
        }

        private void OnWindowRectangleMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this._windowRectangle.ReleaseMouseCapture();
        }

        #endregion Methods
    }
}
