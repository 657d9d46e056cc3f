/*
 * Draws an org chart on a Canvas in three layers. Nodes that are large enough and in view get a
 * live OrgChartNodeControl, placed by a shared scale transform plus its own translate. Smaller
 * nodes, and every node in the overview thumbnail, are painted as gray rectangles into a
 * RenderTargetBitmap shown by an Image. Connector lines and their end caps are gathered as
 * geometry and shown by one pooled Path. Render and RenderThumbnail each build a RenderContext and
 * pass it to the layout's RenderWindowContent; RenderElement, ConnectToParent and RenderArrow work
 * against that context. The OrgChart setter must run before rendering or measuring.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Primitives;
using Infragistics.Collections;
using Infragistics;

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// The panel which defines the area in which the XamOrgChart control will 
    /// render its visual elements.
    /// </summary>
    [DesignTimeVisible(false)]
    public class OrgChartNodesPanel : Canvas
    {
        #region Members

        /// <summary>
        /// ConnectToParent draws no connector when the two node centres are less than this far
        /// apart on both axes.
        /// </summary>
        private const double MinLineDistance = 3.0d;
        private XamOrgChart _orgChart;
        /// <summary>
        /// Pool of connector Paths. Create binds the stroke to the chart, Activate adds the Path to
        /// Children, Deactivate removes it, and Destroy clears its bindings. The only Pop is in the
        /// OrgChart setter.
        /// </summary>
        private readonly StackPool<Path> ArrowPool;

        #endregion Members

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public OrgChartNodesPanel()
        {
            ArrowPool = new StackPool<Path>
                            {
                                Create = CreateArrow,
                                Activate = ActivateArrow,
                                Deactivate = DeactivateArrow,
                                Destroy = DestroyArrow
                            };

            // Shows the bitmap that Render rasterizes small nodes into; hit testing is off so the
            // image takes no mouse input.
            Image = new Image();
            Image.IsHitTestVisible = false;
            Children.Add(this.Image);

            // Holds the node layout objects once AddSettingsToVisualTree runs; it does not take
            // part in hit testing.
            SettingsPanel = new Grid();
            SettingsPanel.IsHitTestVisible = false;
            Children.Add(this.SettingsPanel);

            // Not added to this panel; RenderThumbnail places it in the overview pane's preview
            // canvas. The gray rectangle is what gets rasterized for any node not shown as a
            // control.
            PreviewImage = new Image();
            PreviewRectangle = new Rectangle()
            {
                Fill = new SolidColorBrush(Colors.Gray),
            };
            PreviewRectangleTransform = new TranslateTransform();
            // One ScaleTransform instance is shared by the transform group of every node control,
            // so setting its scale in Render rescales all controls at once.
            ElementScaleTransform = new ScaleTransform();
        }

        #endregion Constructor

        #region Properties

        #region Public

        /// <summary>
        /// Assigning the chart also pops the connector Path from the pool and adds a hidden
        /// OrgChartNodeControl to Children. Both must exist before Render, which sets Arrows.Data,
        /// or GetElementSize, which measures with SecretItem.
        /// </summary>
        internal XamOrgChart OrgChart
        {
            get { return _orgChart; }
            set
            {
                _orgChart = value;
                Arrows = ArrowPool.Pop();
                // Zero opacity, no hit testing and no tab stop keep the measuring control
                // invisible and out of input, while it still takes part in layout.
                SecretItem = new OrgChartNodeControl();
                SecretItem.Opacity = 0.0d;
                SecretItem.IsHitTestVisible = false;
                SecretItem.IsTabStop = false;
                Children.Add(SecretItem);
            }
        }

        #endregion Public

        #region Private

        /// <summary>
        /// Area threshold set by CalculateMinArea. An in-view node whose area is at or below it
        /// gets a rasterized rectangle instead of a control.
        /// </summary>
        private int MinArea { get; set; }

        private OrgChartNodeControl SecretItem { get; set; }

        private Panel SettingsPanel { get; set; }

        private Path Arrows { get; set; }

        private Image Image { get; set; }

        private Image PreviewImage { get; set; }

        private Rectangle PreviewRectangle { get; set; }

        private TranslateTransform PreviewRectangleTransform { get; set; }

        private ScaleTransform ElementScaleTransform { get; set; }

        #endregion Private

        #endregion Properties

        #region Methods

        #region Internal

        /// <summary>
        /// Rebuilds SettingsPanel's children from the chart's global layouts first, then its local
        /// ones. Each layout is expanded through GetAllLayouts, and a layout already present is
        /// skipped. Without a chart nothing is changed.
        /// </summary>
        internal void AddSettingsToVisualTree()
        {
            if (null == OrgChart)
                return;
            // Clearing first keeps layouts from an earlier call out of the panel.
            RemoveSettingsFromVisualTree();

            // Add Global Node Layouts
            if (OrgChart.GlobalNodeLayouts != null)
            {
                foreach (OrgChartNodeLayout nodeLayout in OrgChart.GlobalNodeLayouts)
                {
                    foreach (OrgChartNodeLayout layout in nodeLayout.GetAllLayouts())
                    {
                        // The same layout can come from both collections or from several
                        // GetAllLayouts results. WPF throws when an element is added twice to the
                        // same panel, hence the check.
                        if (!this.SettingsPanel.Children.Contains(layout))
                        {
                            this.SettingsPanel.Children.Add(layout);
                        }
                    }
                }
            }

            // Add Local Node Layouts
            if (OrgChart.NodeLayouts != null)
            {
                foreach (OrgChartNodeLayout nodeLayout in OrgChart.NodeLayouts)
                {
                    foreach (OrgChartNodeLayout layout in nodeLayout.GetAllLayouts())
                    {
                        if (!this.SettingsPanel.Children.Contains(layout))
                        {
                            this.SettingsPanel.Children.Add(layout);
                        }
                    }
                }
            }
        }

        internal void RemoveSettingsFromVisualTree()
        {
            SettingsPanel.Children.Clear();
        }

        /// <summary>
        /// Returns the node's unscaled size and stores it in node.ElementSize. The root always gets
        /// 0×0. Any other node loads its content into the hidden SecretItem, which is laid out, and
        /// SecretItem's DesiredSize becomes the result.
        /// </summary>
        internal Size GetElementSize(OrgChartNode node)
        {
            if (OrgChart.RootNode == node)
            {
                node.ElementSize = new Size(0, 0);
            }
            else
            {
                // Resetting the style, template and content first keeps settings from the
                // previously measured node out of this measurement.
                SecretItem.ClearValue(OrgChartNodeControl.StyleProperty);
                SecretItem.ClearValue(OrgChartNodeControl.ContentTemplateProperty);
                SecretItem.Content = null;

                node.InitializeContent(SecretItem);
                // When the node left no content or an empty string, the control is laid out, moved
                // to index 0 of Children and laid out again before its size is read.
                if (SecretItem.Content == null || SecretItem.Content as string == string.Empty)
                {
                    SecretItem.UpdateLayout();
                    Children.Remove(SecretItem);
                    Children.Insert(0, SecretItem);
                }
                SecretItem.UpdateLayout();

                node.ElementSize = SecretItem.DesiredSize;
            }
            return node.ElementSize;
        }

        /// <summary>
        /// Appends a connector segment and any end-cap shapes to geometryCollection and returns
        /// that same collection. Segments of length 1 or less are dropped. If either end lies
        /// outside the viewport, the segment is clipped to it; when the clip does not leave exactly
        /// two points, nothing is added.
        /// </summary>
        internal GeometryCollection RenderArrow(GeometryCollection geometryCollection, Point startPoint, LineCap startCap, Point endPoint, LineCap endCap, RenderContext context)
        {
            if (MathUtil.Hypot(endPoint.X - startPoint.X, endPoint.Y - startPoint.Y) <= 1.0d)
                return geometryCollection;

            var startInBounds = context.ViewportRect.Contains(startPoint);
            var endInBounds = context.ViewportRect.Contains(endPoint);

            if (false == (endInBounds && startInBounds))
            {
                // The clipped result is read from target only after Target has been set to null
                // and back to the same list.
                var target = context.Clipper.Target;
                target.Clear();

                context.Clipper.Add(startPoint);
                context.Clipper.Add(endPoint);
                context.Clipper.Target = null;
                context.Clipper.Target = target;

                // A segment entirely outside the viewport leaves fewer than two points and is not
                // drawn.
                if (target.Count != 2)
                    return geometryCollection;

                startPoint = target[0];
                endPoint = target[1];
            }

            // An end that was clipped no longer marks a real node edge, so its cap is dropped.
            endCap = endInBounds ? endCap : LineCap.None;
            startCap = startInBounds ? startCap : LineCap.None;

            // Cap box size in screen units, or 0 when neither end has a cap; e.g. LineCapSize 10
            // at zoom 0.5 gives 5.
            var boxSize = context.Scale * OrgChart.LineCapSize;
            if (endCap != LineCap.None || startCap != LineCap.None)
                boxSize = OrgChart.LineCapSize * context.Scale;
            else
                boxSize = 0.0d;

            // Caps of 2 units or smaller are not drawn; only the plain line is added.
            if (boxSize > 2.0d)
            {
                // (dx, dy) points along the line with length boxSize/2. Example: start (0,0), end
                // (100,0), boxSize 10 gives delta 0.05, dx 5, dy 0, so a start cap is centred at
                // (5,0).
                var delta = 0.5 * boxSize / MathUtil.Hypot(endPoint.X - startPoint.X, endPoint.Y - startPoint.Y);
                var dx = delta * (endPoint.X - startPoint.X);
                var dy = delta * (endPoint.Y - startPoint.Y);
                // Most start caps move the line start a full box inward, so with the example it
                // begins at (10,0) and does not run through the shape. Tee leaves the start
                // unchanged and Cross moves it half a box.
                switch (startCap)
                {
                    case LineCap.None:
                        break;

                    case LineCap.Arrow:
                        RenderArrow(geometryCollection, startPoint.X + dx, startPoint.Y + dy, dx, dy);
                        startPoint.X += 2.0d * dx;
                        startPoint.Y += 2.0d * dy;
                        break;

                    case LineCap.SolidArrow:
                        RenderSolidArrow(geometryCollection, startPoint.X + dx, startPoint.Y + dy, dx, dy);
                        startPoint.X += 2.0d * dx;
                        startPoint.Y += 2.0d * dy;
                        break;

                    case LineCap.Diamond:
                        RenderDiamond(geometryCollection, startPoint.X + dx, startPoint.Y + dy, dx, dy);
                        startPoint.X += 2.0d * dx;
                        startPoint.Y += 2.0d * dy;
                        break;

                    case LineCap.Round:
                        RenderEllipse(geometryCollection, startPoint.X + dx, startPoint.Y + dy, 0.5 * boxSize);
                        startPoint.X += 2.0d * dx;
                        startPoint.Y += 2.0d * dy;
                        break;

                    case LineCap.Tee:
                        RenderTee(geometryCollection, startPoint.X + dx, startPoint.Y + dy, dx, dy);
                        break;

                    case LineCap.Square:
                        RenderSquare(geometryCollection, startPoint.X + dx, startPoint.Y + dy, dx, dy);
                        startPoint.X += 2.0d * dx;
                        startPoint.Y += 2.0d * dy;
                        break;

                    case LineCap.Cross:
                        RenderCross(geometryCollection, startPoint.X + dx, startPoint.Y + dy, dx, dy);
                        startPoint.X += dx;
                        startPoint.Y += dy;
                        break;

                    default:
                        // Any LineCap value not listed here throws.
                        throw new NotImplementedException();
                }

                // End caps mirror the start: each is centred half a box back from the end. Arrow
                // and Tee leave the end point unchanged, and Cross pulls it back half a box.
                switch (endCap)
                {
                    case LineCap.None:
                        break;

                    case LineCap.Arrow:
                        RenderArrow(geometryCollection, endPoint.X - dx, endPoint.Y - dy, dx, dy);
                        break;

                    case LineCap.SolidArrow:
                        RenderSolidArrow(geometryCollection, endPoint.X - dx, endPoint.Y - dy, dx, dy);
                        endPoint.X -= 2.0d * dx;
                        endPoint.Y -= 2.0d * dy;
                        break;

                    case LineCap.Round:
                        RenderEllipse(geometryCollection, endPoint.X - dx, endPoint.Y - dy, 0.5 * boxSize);
                        endPoint.X -= 2.0d * dx;
                        endPoint.Y -= 2.0d * dy;
                        break;

                    case LineCap.Diamond:
                        RenderDiamond(geometryCollection, endPoint.X - dx, endPoint.Y - dy, dx, dy);
                        endPoint.X -= 2.0d * dx;
                        endPoint.Y -= 2.0d * dy;
                        break;

                    case LineCap.Tee:
                        RenderTee(geometryCollection, endPoint.X - dx, endPoint.Y - dy, dx, dy);
                        break;

                    case LineCap.Square:
                        RenderSquare(geometryCollection, endPoint.X - dx, endPoint.Y - dy, dx, dy);
                        endPoint.X -= 2.0d * dx;
                        endPoint.Y -= 2.0d * dy;
                        break;

                    case LineCap.Cross:
                        RenderCross(geometryCollection, endPoint.X - dx, endPoint.Y - dy, dx, dy);
                        endPoint.X -= dx;
                        endPoint.Y -= dy;
                        break;

                    default:
                        throw new NotImplementedException();
                }
            }

            // The remaining, possibly shortened, line is added after the cap shapes.
            geometryCollection.Add(new LineGeometry() { StartPoint = startPoint, EndPoint = endPoint });
            return geometryCollection;
        }

        /// <summary>
        /// Draws the elbow connector from a node's parent to the node as three segments. The start
        /// cap goes at the parent end, the end cap at the child end, and the inner joints get no
        /// caps. Nodes without a parent, or whose parent is the root, get no connector.
        /// </summary>
        internal void ConnectToParent(OrgChartNode node, RenderContext context)
        {
            var parent = node.ParentNode;
            if (parent == null || parent == OrgChart.RootNode)
                return;

            var parentBounds = parent.Bounds;
            var bounds = node.Bounds;
            var p1 = RectUtil.GetCenter(parentBounds);
            var p2 = RectUtil.GetCenter(bounds);
            if (Math.Abs(p1.X - p2.X) < MinLineDistance && Math.Abs(p1.Y - p2.Y) < MinLineDistance)
                return;

            var startCap = OrgChart.LineStartCap;
            var endCap = OrgChart.LineEndCap;
            // The parent's ActualBuffer sets how far from the parent the bend sits.
            var points = GetLinePoints(parentBounds, bounds, context.Scale, parent.ActualBuffer);
            RenderArrow(context.Arrows, points[0], startCap, points[1], LineCap.None, context);
            RenderArrow(context.Arrows, points[1], LineCap.None, points[2], LineCap.None, context);
            RenderArrow(context.Arrows, points[2], LineCap.None, points[3], endCap, context);
        }

        /// <summary>
        /// Draws one node in the form its size and mode call for. In preview mode only a gray
        /// rectangle is rasterized, when its area is over 2. Otherwise an in-view node with area
        /// above MinArea keeps or gets a positioned control. An in-view node with area over 2 is
        /// rasterized, and every node that ends without a control being kept has its control
        /// detached.
        /// </summary>
        internal void RenderElement(OrgChartNode node, Rect elementRect, RenderContext context)
        {
            if (node == OrgChart.RootNode)
                return;
            var area = RectUtil.GetArea(elementRect);

            if (context.IsPreview)
            {
                if (area > 2.0d)
                {
                    PreviewRectangle.Width = elementRect.Width;
                    PreviewRectangle.Height = elementRect.Height;
                    PreviewRectangle.Arrange(elementRect);
                    BitmapRender(PreviewRectangle, context);
                }
            }
            else
            {
                if (context.ViewportRect.IntersectsWith(elementRect))
                {
                    if (area > MinArea)
                    {
                        // Controls are created only when a node first needs one, and the attached
                        // event is raised after node.Control is set.
                        if (node.Control == null)
                        {
                            var item = new OrgChartNodeControl();
                            ActivateItem(item);
                            node.Control = item;

                            OrgChartNodeEventArgs ev = new OrgChartNodeEventArgs(node.Control);
                            OrgChart.RaiseNodeControlAttachedEvent(ev);
                        }

                        node.Control.UpdateExpansionIndicatorVisibility();
                        node.Control.UpdateExpansionIndicatorStyle();

                        // The group applies the shared zoom scale first, then moves the control to
                        // the rectangle's corner. At zoom 0.5 with the rectangle at (200,100),
                        // local point (40,20) goes to (20,10), then to (220,110).
                        var transforms = node.Control.RenderTransform as TransformGroup;
                        if (transforms == null)
                        {
                            transforms = new TransformGroup();
                            var translate = new TranslateTransform() { X = elementRect.X, Y = elementRect.Y };
                            transforms.Children.Add(ElementScaleTransform);
                            transforms.Children.Add(translate);
                            node.Control.RenderTransform = transforms;
                        }
                        else
                        {
                            // Index 1 is the translate only because this method builds every group
                            // as [scale, translate].
                            var translate = transforms.Children[1] as TranslateTransform;
                            translate.X = elementRect.X;
                            translate.Y = elementRect.Y;
                        }
                        // Returning here is what keeps the control; every other path falls through
                        // to detaching it.
                        return;
                    }
                    else if (area > 2.0d)
                    {
                        PreviewRectangle.Width = elementRect.Width;
                        PreviewRectangle.Height = elementRect.Height;
                        PreviewRectangle.Arrange(elementRect);
                        BitmapRender(PreviewRectangle, context);
                    }
                }

                // Reached for nodes that are off-screen or too small, so only visible, large nodes
                // keep controls.
                if (node.Control != null)
                    DeactivateItem(node.Control);
            }
        }

        /// <summary>
        /// Detaches the controls of a node and all its descendants; recursion depth equals the
        /// depth of the subtree.
        /// </summary>
        internal void Derender(OrgChartNode node)
        {
            if (node.Control != null)
            {
                DeactivateItem(node.Control);
            }

            foreach (OrgChartNode childNode in node.ChildItems)
            {
                Derender(childNode);
            }
        }

        /// <summary>
        /// Redraws the main view. If the viewport, window or world rectangle is empty, all controls
        /// are detached and the lines cleared. Otherwise MinArea and depth are updated, a fresh
        /// context is built, and the layout walks the tree. If RenderWindowContent returns false,
        /// Arrows keeps its earlier geometry.
        /// </summary>
        internal void Render(OrgChartNode root)
        {
            if (OrgChart.ViewportRect.IsEmpty ||
                OrgChart.WindowRect.IsEmpty ||
                OrgChart.WorldRect.IsEmpty)
            {
                Derender(root);
                Arrows.Data = new GeometryGroup();
            }
            else
            {
                CalculateMinArea();
                OrgChart.UpdateActualDepth();

                var viewportRect = OrgChart.ViewportRect;
                var width = (int)viewportRect.Width;
                // Viewport sizes are truncated to whole pixels, e.g. 640.7 becomes 640, for the
                // bitmap and Image size.
                var height = (int)viewportRect.Height;
                var context = new RenderContext();
                context.Scale = OrgChart.ZoomLevel;
                context.ViewportRect = viewportRect;
                context.WindowRect = OrgChart.WindowRect;
                // A new 96-DPI bitmap each pass means rectangles from the previous pass are not
                // carried over.
                context.Bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(width, height, 96, 96, PixelFormats.Default);
                // Lines are clipped to the same viewport rectangle that the bitmap covers.
                context.Clipper = new Clipper(viewportRect, false);
                context.Clipper.Target = new List<Point>();
                context.Arrows = new GeometryCollection();

                ElementScaleTransform.ScaleX = context.Scale;
                ElementScaleTransform.ScaleY = context.Scale;

                Image.Source = context.Bitmap;
                Image.Width = width;
                Image.Height = height;

                // The bitmap will only not render when the window is highly zoomed
                // beyond the point of where double's can handle large magnitude
                if (false == OrgChart.Layout.RenderWindowContent(root, context))
                    return;

                // All connector geometry gathered during the pass is shown at once through the
                // single pooled Path.
                Arrows.Data = new GeometryGroup() { Children = context.Arrows };
            }
        }

        /// <summary>
        /// Paints the whole chart into the overview pane's preview canvas. It returns early without
        /// a chart, a visible pane, a sized canvas or a non-empty pane window. Nodes become gray
        /// rectangles because IsPreview is set, and connectors are drawn into the same bitmap as
        /// gray lines.
        /// </summary>
        internal void RenderThumbnail(OrgChartNode root)
        {
            if (OrgChart == null)
                return;

            var overviewPlusDetailPane = OrgChart.OverviewPlusDetailPane;
            if (overviewPlusDetailPane == null || overviewPlusDetailPane.Visibility != Visibility.Visible)
                return;

            if (double.IsNaN(overviewPlusDetailPane.PreviewCanvas.Width) ||
                double.IsNaN(overviewPlusDetailPane.PreviewCanvas.Height) ||
                 overviewPlusDetailPane.Window.IsEmpty)
            {
                return;
            }

            var viewportRect = overviewPlusDetailPane.World;

            int width = (int)overviewPlusDetailPane.PreviewCanvas.Width;

            int height = (int)overviewPlusDetailPane.PreviewCanvas.Height;
            // Maps world units to thumbnail pixels; the int width is divided as a double. A world
            // 2000 wide shown in a canvas 200 wide gives 0.1.
            double scale = width / OrgChart.WorldRect.Width;
			if (width == 0 || height == 0)
				return;
            var context = new RenderContext() { IsPreview = true };
            // The origin is the pane window scaled into thumbnail pixels, but the size is the
            // chart's window size unscaled.
            context.ViewportRect = new Rect(
                scale * overviewPlusDetailPane.Window.X,
                scale * overviewPlusDetailPane.Window.Y,
                OrgChart.WindowRect.Width,
                OrgChart.WindowRect.Height);
            context.WindowRect = overviewPlusDetailPane.Window;
            context.Scale = scale;
            context.Bitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Default);
            // Thumbnail lines are clipped to the pane's World rectangle, not to
            // context.ViewportRect.
            context.Clipper = new Clipper(viewportRect, false);
            context.Clipper.Target = new List<Point>();
            context.Arrows = new GeometryCollection();

            PreviewImage.Width = width;
            PreviewImage.Height = height;
            PreviewImage.Source = context.Bitmap;

            // The preview image is added to the canvas once; later calls only replace its Source.
            if (false == overviewPlusDetailPane.PreviewCanvas.Children.Contains(PreviewImage))
            {
                overviewPlusDetailPane.PreviewCanvas.Children.Add(PreviewImage);
            }

            OrgChart.Layout.RenderWindowContent(root, context);

            // A fresh Path, not taken from the pool and never added to Children, is arranged to
            // the thumbnail size so it can be rendered into the bitmap.
            var previewArrow = CreateArrow();
            previewArrow.Stroke = new SolidColorBrush(Colors.Gray);
            previewArrow.StrokeStartLineCap = PenLineCap.Round;
            previewArrow.StrokeEndLineCap = PenLineCap.Round;
            previewArrow.Data = new GeometryGroup() { Children = context.Arrows };
            previewArrow.Arrange(new Rect(0, 0, width, height));
            BitmapRender(previewArrow, context);
        }

        /// <summary>
        /// Returns the node of each control in Children other than the hidden measuring control, in
        /// Children order. These are the nodes shown as live controls.
        /// </summary>
        internal List<OrgChartNode> GetNodes()
        {
            var nodes = new List<OrgChartNode>();
            foreach (UIElement element in Children)
            {
                var nodeControl = element as OrgChartNodeControl;
                if (nodeControl != null && SecretItem != nodeControl)
                {
                    nodes.Add(nodeControl.Node);
                }
            }
            return nodes;
        }

        #endregion Internal

        #region Private

        /// <summary>
        /// IsRendering is set before the control joins the visual tree.
        /// </summary>
        private void ActivateItem(OrgChartNodeControl item)
        {
            item.IsRendering = true;
            Children.Add(item);
        }

        /// <summary>
        /// The detached event fires first, while the control is still linked to its node and still
        /// in Children. Then both directions of the node-control link are cleared, the content
        /// dropped and the control removed.
        /// </summary>
        private void DeactivateItem(OrgChartNodeControl item)
        {
            this.OrgChart.RaiseNodeControlDetachedEvent(new OrgChartNodeEventArgs(item));

            if (item.Node != null)
            {
                item.Node.Control = null;
                item.Node = null;
            }
            item.Content = null;
            Children.Remove(item);
        }

        #region Arrows

        /// <summary>
        /// Stroke, thickness and effect are bound to the chart's Line, LineThickness and
        /// LineEffect, so changes there restyle the connectors without a re-render.
        /// </summary>
        private Path CreateArrow()
        {
            var path = new Path();
            path.SetBinding(Path.StrokeProperty, new System.Windows.Data.Binding("Line") { Source = OrgChart });
            path.SetBinding(Path.StrokeThicknessProperty, new System.Windows.Data.Binding("LineThickness") { Source = OrgChart });
            path.SetBinding(Path.EffectProperty, new System.Windows.Data.Binding("LineEffect") { Source = OrgChart });
            path.StrokeStartLineCap = PenLineCap.Round;
            path.StrokeEndLineCap = PenLineCap.Round;
            return path;
        }

        private void ActivateArrow(Path arrow)
        {
            Children.Add(arrow);
        }

        private void DeactivateArrow(Path arrow)
        {
            Children.Remove(arrow);
        }

        private void DestroyArrow(Path arrow)
        {
            // Clears the stroke and thickness bindings set in CreateArrow.
            arrow.SetBinding(Path.StrokeThicknessProperty, (System.Windows.Data.BindingBase)null);
            arrow.SetBinding(Path.StrokeProperty, (System.Windows.Data.BindingBase)null);
        }

        /// <summary>
        /// (cx, cy) is the cap centre and (dx, dy) half the box along the line; (ey, ex) = (-dy,
        /// dx) is the same length at right angles. The tip is at centre + d. With centre (5,0) and
        /// d (5,0), the points are (0,-5), (10,0) and (0,5).
        /// </summary>
        private void RenderArrow(GeometryCollection geometryCollection, double cx, double cy, double dx, double dy)
        {
            var ey = -dy;
            var ex = dx;
            var c1x = cx - dx - ey;
            var c1y = cy - dy - ex;
            var c2x = cx + dx;
            var c2y = cy + dy;
            var c3x = cx - dx + ey;
            var c3y = cy - dy + ex;

            geometryCollection.Add(new LineGeometry() { StartPoint = new Point(c1x, c1y), EndPoint = new Point(c2x, c2y) });
            geometryCollection.Add(new LineGeometry() { StartPoint = new Point(c2x, c2y), EndPoint = new Point(c3x, c3y) });
        }

        /// <summary>
        /// Same three points as the open arrow plus a closing edge, so a full triangle outline is
        /// added.
        /// </summary>
        private void RenderSolidArrow(GeometryCollection geometryCollection,  double cx, double cy, double dx, double dy)
        {
            var ey = -dy;
            var ex = dx;
            var c1x = cx - dx - ey;
            var c1y = cy - dy - ex;
            var c2x = cx + dx;
            var c2y = cy + dy;
            var c3x = cx - dx + ey;
            var c3y = cy - dy + ex;
            geometryCollection.Add(new LineGeometry() { StartPoint = new Point(c1x, c1y), EndPoint = new Point(c2x, c2y) });
            geometryCollection.Add(new LineGeometry() { StartPoint = new Point(c2x, c2y), EndPoint = new Point(c3x, c3y) });
            geometryCollection.Add(new LineGeometry() { StartPoint = new Point(c3x, c3y), EndPoint = new Point(c1x, c1y) });
        }

        /// <summary>
        /// A circle with diameter boxSize, centred on the cap centre.
        /// </summary>
        private void RenderEllipse(GeometryCollection geometryCollection, double cx, double cy, double radius)
        {
            geometryCollection.Add(new EllipseGeometry() { RadiusX = radius, RadiusY = radius, Center = new Point(cx, cy) });
        }

        /// <summary>
        /// Corners lie half a box from the centre along the line and across it, so the diamond's
        /// diagonals are each boxSize long.
        /// </summary>
        private void RenderDiamond(GeometryCollection geometryCollection, double cx, double cy, double dx, double dy)
        {
            var ey = -dy;
            var ex = dx;
            var p1 = new Point(cx - dx, cy - dy);
            var p2 = new Point(cx - ey, cy - ex);
            var p3 = new Point(cx + dx, cy + dy);
            var p4 = new Point(cx + ey, cy + ex);

            geometryCollection.Add(new LineGeometry() { StartPoint = p1, EndPoint = p2 });
            geometryCollection.Add(new LineGeometry() { StartPoint = p2, EndPoint = p3 });
            geometryCollection.Add(new LineGeometry() { StartPoint = p3, EndPoint = p4 });
            geometryCollection.Add(new LineGeometry() { StartPoint = p4, EndPoint = p1 });
        }

        /// <summary>
        /// A single bar across the line through the centre, boxSize long.
        /// </summary>
        private void RenderTee(GeometryCollection geometryCollection, double cx, double cy, double dx, double dy)
        {
            var ey = -dy;
            var ex = dx;

            var p1 = new Point(cx - ey, cy - ex);
            var p2 = new Point(cx + ey, cy + ex);
            geometryCollection.Add(new LineGeometry() { StartPoint = p1, EndPoint = p2 });
        }

        /// <summary>
        /// A square with side boxSize centred on the cap centre, with edges parallel and
        /// perpendicular to the line.
        /// </summary>
        private void RenderSquare(GeometryCollection geometryCollection, double cx, double cy, double dx, double dy)
        {
            var ey = -dy;
            var ex = dx;

            var p1 = new Point(cx - dx - ey, cy - dy - ex);
            var p2 = new Point(cx + dx - ey, cy + dy - ex);
            var p3 = new Point(cx + dx + ey, cy + dy + ex);
            var p4 = new Point(cx - dx + ey, cy - dy + ex);
            geometryCollection.Add(new LineGeometry() { StartPoint = p1, EndPoint = p2 });
            geometryCollection.Add(new LineGeometry() { StartPoint = p2, EndPoint = p3 });
            geometryCollection.Add(new LineGeometry() { StartPoint = p3, EndPoint = p4 });
            geometryCollection.Add(new LineGeometry() { StartPoint = p4, EndPoint = p1 });
        }

        /// <summary>
        /// The two diagonals of the square RenderSquare would draw.
        /// </summary>
        private void RenderCross(GeometryCollection geometryCollection, double cx, double cy, double dx, double dy)
        {
            var ey = -dy;
            var ex = dx;

            var p1 = new Point(cx - dx - ey, cy - dy - ex);
            var p2 = new Point(cx + dx - ey, cy + dy - ex);
            var p3 = new Point(cx + dx + ey, cy + dy + ex);
            var p4 = new Point(cx - dx + ey, cy - dy + ex);
            geometryCollection.Add(new LineGeometry() { StartPoint = p1, EndPoint = p3 });
            geometryCollection.Add(new LineGeometry() { StartPoint = p2, EndPoint = p4 });
        }

        #endregion Arrows

        /// <summary>
        /// More nodes raise the area a node needs before it gets a live control, which limits how
        /// many controls exist. For example, 1200 nodes gives 80, and 50 or fewer gives 1.
        /// </summary>
        private void CalculateMinArea()
        {
            int count = OrgChart.TotalNodesCount;
            if (count > 2000)
                MinArea = 100;
            else if (count > 1000)
                MinArea = 80;
            else if (count > 500)
                MinArea = 40;
            else if (count > 50)
                MinArea = 20;
            else
                MinArea = 1;
        }

        /// <summary>
        /// Returns four points for an orthogonal elbow: the parent's edge midpoint, two bend
        /// points, and the child's facing edge midpoint. The bend sits half the parent's buffer
        /// from the parent, scaled by zoom. Example for Below: parent (0,0,100,50), child
        /// (150,100,100,50), buffer height 40, scale 1 give (50,50), (50,70), (200,70), (200,100).
        /// </summary>
        private List<Point> GetLinePoints(Rect parentNodeBounds, Rect nodeBounds, double scale, Size actualBuffer)
        {
            var points = new List<Point>();
            Point parent, p1, p2, child;
            double offsetX, offsetY, dist;
            switch (OrgChart.NodeFlowDirection)
            {
                case NodeFlowDirection.Below:
                    parent = new Point(parentNodeBounds.X + parentNodeBounds.Width / 2.0, parentNodeBounds.Bottom);
                    child = new Point(nodeBounds.X + nodeBounds.Width / 2.0, nodeBounds.Y);
                    dist = actualBuffer.Height / 2.0;
                    offsetY = parent.Y + scale * dist;
                    p1 = new Point(parent.X, offsetY);
                    p2 = new Point(child.X, p1.Y);
                    break;

                case NodeFlowDirection.Right:
                    parent = new Point(parentNodeBounds.Right, parentNodeBounds.Y + parentNodeBounds.Height / 2.0);
                    child = new Point(nodeBounds.X, nodeBounds.Y + nodeBounds.Height / 2.0);
                    dist = actualBuffer.Width / 2.0;
                    offsetX = parent.X + scale * dist;
                    p1 = new Point(offsetX, parent.Y);
                    p2 = new Point(offsetX, child.Y);
                    break;

                case NodeFlowDirection.Above:
                    parent = new Point(parentNodeBounds.X + parentNodeBounds.Width / 2.0, parentNodeBounds.Top);
                    child = new Point(nodeBounds.X + nodeBounds.Width / 2.0, nodeBounds.Bottom);
                    dist = actualBuffer.Height / 2.0;
                    offsetY = parent.Y - scale * dist;
                    p1 = new Point(parent.X, offsetY);
                    p2 = new Point(child.X, p1.Y);
                    break;

                case NodeFlowDirection.Left:
                // Unknown directions are treated as Left.
                default:
                    parent = new Point(parentNodeBounds.Left, parentNodeBounds.Y + parentNodeBounds.Height / 2.0);
                    child = new Point(nodeBounds.Right, nodeBounds.Y + nodeBounds.Height / 2.0);
                    dist = actualBuffer.Width / 2.0;
                    offsetX = parent.X - scale * dist;
                    p1 = new Point(offsetX, parent.Y);
                    p2 = new Point(offsetX, child.Y);
                    break;
            }
            points.Add(parent);
            points.Add(p1);
            points.Add(p2);
            points.Add(child);
            return points;
        }

        /// <summary>
        /// The element must already be measured or arranged, as every caller does, or it renders at
        /// the wrong size.
        /// </summary>
        private void BitmapRender(FrameworkElement element, RenderContext context)
        {
            context.Bitmap.Render(element);
        }

        #endregion Private

        #endregion Methods
    }

    /// <summary>
    /// State for one render pass: the viewport and window rectangles, zoom scale, preview mode, the
    /// raster target for small nodes, the clipper for lines, and the geometry collection that
    /// gathers every connector segment.
    /// </summary>
    internal class RenderContext
    {
        public Rect ViewportRect { get; set; }

        public Rect WindowRect { get; set; }

        public double Scale { get; set; }

        public bool IsPreview { get; set; }

        public RenderTargetBitmap Bitmap { get; set; }

        public Clipper Clipper { get; set; }

        public GeometryCollection Arrows { get; set; }
    }
}
