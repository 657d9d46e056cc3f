/*
 * Lays out an org chart tree in two passes along horizontal and vertical axes. In MeasureItem,
 * each node's subtree box (AccumulatedSize) is built from its element size plus buffer and from
 * its children's boxes, which must already be measured. Children are laid side by side across one
 * axis, and the largest child is added along the other. In RenderWindowContent, the tree is walked
 * depth-first from the root using an explicit stack. Window coordinates are mapped to the viewport
 * by the scale, each element is placed inside its subtree box, its Bounds are set, and it is
 * rendered or derendered before its children's positions are pushed. IsVertical chooses top-down
 * or left-right growth, and a false IsLeftToRight reverses the direction.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// Layouts keep a reference to the chart and reach its nodes panel through it. The subclass
    /// computes sizes and positions, while the panel's RenderElement, Derender and ConnectToParent
    /// do the visual work.
    /// </summary>
    abstract class Layout
    {
        #region Sub-classes

        /// <summary>
        /// A pending item in the render walk: a node plus the top-left corner of its subtree box in
        /// viewport coordinates.
        /// </summary>
        internal struct Todo
        {
            public OrgChartNode Node;
            public double X;
            public double Y;
        }

        #endregion // Sub-classes

        #region Constructors

        protected Layout(XamOrgChart orgChart)
        {
            this.OrgChart = orgChart;
        }

        #endregion // Constructors

        #region Properties

        internal XamOrgChart OrgChart { get; private set; }

        /// <summary>
        /// The panel is read from the chart on each access, so this always returns the panel the
        /// chart currently holds.
        /// </summary>
        internal OrgChartNodesPanel NodesPanel
        {
            get
            {
                return this.OrgChart.NodesPanel;
            }
        }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// In OrthogonalLayout, MeasureItem returns true when the node's AccumulatedSize changed.
        /// RenderWindowContent returns false only for a root whose AccumulatedSize is Size.Empty.
        /// </summary>
        public abstract bool MeasureItem(OrgChartNode item);
        public abstract bool RenderWindowContent(OrgChartNode root, RenderContext context);

        #endregion // Methods
    }

    class OrthogonalLayout : Layout // Handles both the horizontal and the vertical orientation.
    {
        #region Constructors

        public OrthogonalLayout(XamOrgChart orgChart)
            : base(orgChart)
        {
        }

        #endregion // Constructors

        #region Methods

        #region Base class overrides

        #region MeasureItem
        /// <summary>
        /// Children's AccumulatedSize values are read as they stand, so each child must be measured
        /// before its parent; a stale child size makes the parent's size stale as well. Example,
        /// vertical: an element of 100x40 with a 20x20 buffer becomes 120x60. With children of
        /// 80x60 and 90x50, the result is (max(120, 80+90), 60+max(60,50)) = 170x120.
        /// </summary>
        public override bool MeasureItem(OrgChartNode item)
        {
            // Vertical and horizontal cases share one method because their code is mostly common
            bool isVertical = this.OrgChart.IsVertical;

            Size elementSize = this.NodesPanel.GetElementSize(item);

            Size buffer = item.ActualBuffer;
            // The buffer is added on both axes, so the subtree box reserves spacing around the
            // element. The render pass later offsets the element by half of this buffer.
            elementSize.Width += buffer.Width;
            elementSize.Height += buffer.Height;

            Size oldAccumulatedSize = item.AccumulatedSize;
            // Collapsed or childless nodes keep only their element-plus-buffer size, so hidden
            // subtrees take up no space.
            if (item.AreChildrenVisible && item.ChildItems.Count > 0)
            {
                double maxChildDim = 0, accumChildDim = 0;
                for (int i = 0; i < item.ChildItems.Count; i++)
                {
                    OrgChartNode child = item.ChildItems[i];

                    if (isVertical)
                    {
                        maxChildDim = Math.Max(maxChildDim, child.AccumulatedSize.Height);
                        accumChildDim += child.AccumulatedSize.Width;
                    }
                    else
                    {
                        // In horizontal mode the two accumulators swap roles: accumChildDim holds
                        // the widest child, and maxChildDim holds the sum of the children's
                        // heights.
                        accumChildDim = Math.Max(accumChildDim, child.AccumulatedSize.Width);
                        maxChildDim += child.AccumulatedSize.Height;
                    }
                }

                if (isVertical)
                {
                    item.AccumulatedSize = new Size(Math.Max(elementSize.Width, accumChildDim), elementSize.Height + maxChildDim);
                }
                else
                {
                    // Example, horizontal, with the same numbers as above: (120+max(80,90),
                    // max(60, 60+50)) = 210x110.
                    item.AccumulatedSize = new Size(elementSize.Width + accumChildDim, Math.Max(elementSize.Height, maxChildDim));
                }
            }
            else
                item.AccumulatedSize = elementSize;

            // Size inequality compares both width and height, so a change on either axis reports
            // true.
            return item.AccumulatedSize != oldAccumulatedSize;
        }
        #endregion // MeasureItem

        #region RenderWindowContent

        public override bool RenderWindowContent(OrgChartNode root, RenderContext context)
        {
            // Only Size.Empty stops the render; a measured 0x0 size is still laid out.
            if (root.AccumulatedSize.IsEmpty)
                return false;

            if (this.OrgChart.IsVertical)
            {
                return RenderVertically(root, context);
            }
            return RenderHorizontally(root, context);
        }

        #region Private methods
        private bool RenderVertically(OrgChartNode root, RenderContext context)
        {
            Rect viewportRect = context.ViewportRect;
            Clipper clipper = new Clipper(viewportRect, false) { Target = new List<Point>() };
            GeometryCollection coll = new GeometryCollection();

            double scale = context.Scale;
            Rect windowRect = context.WindowRect;

            // enumerate each item in the path and set its location
            double x = viewportRect.Left - windowRect.Left * scale;
            // This maps the window origin to the viewport. For example, with a viewport top of 10,
            // a window top of 30 and a scale of 2, y = 10 - 60 = -50, so window point 30 lands on
            // the viewport's top edge.
            double y = viewportRect.Top - windowRect.Top * scale;

            bool isLeftToRight = this.OrgChart.IsLeftToRight;
            // In bottom-to-top layout, the walk starts from the bottom edge of the root's subtree
            // box instead of its top.
            if (!isLeftToRight)
                y += root.AccumulatedSize.Height * scale;

            // Because of the depth-first stack, a node's Bounds are set before any of its children
            // are popped, so ConnectToParent for a child sees its parent's final bounds. Children
            // come off the stack last-first, but their positions are fixed at push time, so that
            // order does not change placement.
            Stack<Todo> placeholderTodo = new Stack<Todo>();
            placeholderTodo.Push(new Todo() { Node = root, X = x, Y = y });

            while (placeholderTodo.Count != 0)
            {
                Todo placeholder = placeholderTodo.Pop();
                OrgChartNode current = placeholder.Node;

                Rect elementRect = new Rect(placeholder.X, placeholder.Y, scale * current.AccumulatedSize.Width, scale * current.AccumulatedSize.Height);

                double elementWidth = scale * current.ElementSize.Width;
                double elementHeight = scale * current.ElementSize.Height;
                // The element is centered horizontally in its subtree box. For example, with a box
                // 170 wide and an element 100 wide at scale 1, the element starts 35 units from
                // the box's left edge.
                double elementX = elementRect.Left + 0.5 * (elementRect.Width - elementWidth);
                double elementY = elementRect.Top;
                // Offset the Y coordinate by half of the buffer
                elementY += isLeftToRight ? scale * current.ActualBuffer.Height / 2.0 : -scale * current.ActualBuffer.Height / 2.0;

                Rect elementBounds = new Rect(elementX, elementY, elementWidth, elementHeight);
                current.Bounds = elementBounds;

                // RootBounds is updated only during a real render, so a preview pass cannot change
                // it.
                if (current == this.OrgChart.RootNode && !context.IsPreview)
                {
                    this.OrgChart.RootBounds = elementBounds;
                }

                // Derenderization: nodes whose subtree rectangle misses the viewport or covers less
                // than 8 square units are derendered and not drawn, and previews never are.
                if (!context.IsPreview && (!elementRect.IntersectsWith(viewportRect) || RectUtil.GetArea(elementRect) < 8.0))
                    this.NodesPanel.Derender(current);
                else
                    this.NodesPanel.RenderElement(current, elementBounds, context);
                // The connection to the parent is made for every node, whether it was rendered or
                // derendered.
                this.NodesPanel.ConnectToParent(current, context);

                // Only direct children are derendered here; their descendants are never pushed, so
                // the walk does not reach them.
                if (!current.AreChildrenVisible)
                {
                    // We need the children to clean up their layout.
                    foreach (OrgChartNode child in current.ChildItems)
                    {
                        this.NodesPanel.Derender(child);
                    }
                }
                else if (current.ChildItems.Count > 0)
                {
                    double totalDistribution = 0.0;
                    foreach (OrgChartNode child in current.ChildItems)
                    {
                        totalDistribution += scale * child.AccumulatedSize.Width;
                    }

                    double childX, availableChildSpace;
                    childX = placeholder.X;
                    availableChildSpace = elementBounds.Width + scale * current.ActualBuffer.Width;
                    // Children narrower in total than the parent's element-plus-buffer are
                    // centered under it. For example, with an element 100 wide, a buffer of 20 and
                    // scale 1, the available space is 120. If the children total 80, the first
                    // child starts 20 units right of X. If they total more than 120, they start at
                    // X.
                    if (totalDistribution < availableChildSpace)
                        childX += (availableChildSpace - totalDistribution) / 2.0;

                    double childOffset = scale * current.ActualBuffer.Height / 2.0;
                    // The row of children starts half a buffer below the element's bottom. When
                    // the direction is reversed, it starts half a buffer above the element's top.
                    double topChildY = isLeftToRight ? elementBounds.Bottom + childOffset : elementBounds.Top - childOffset;
                    for (int i = 0; i < current.ChildItems.Count; i++)
                    {
                        OrgChartNode child = current.ChildItems[i];

                        double rowY = topChildY;
                        if (!isLeftToRight)
                            rowY -= scale * child.ElementSize.Height; // For bottom-to-top layout, we need to subtract child height from the bounds.

                        Rect childRect = new Rect(childX, rowY, scale * child.AccumulatedSize.Width, scale * child.AccumulatedSize.Height);

                        // Each child's corner is pushed, then childX moves by that child's scaled
                        // box width, so siblings sit edge to edge in measure order.
                        placeholderTodo.Push(new Todo() { Node = child, X = childX, Y = rowY });
                        childX += childRect.Width;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// This mirrors RenderVertically with the axes swapped: children form a column to the right
        /// of the element (to the left when reversed), and each element is centered vertically in
        /// its subtree box.
        /// </summary>
        private bool RenderHorizontally(OrgChartNode root, RenderContext context)
        {
            Rect viewportRect = context.ViewportRect;
            Clipper clipper = new Clipper(viewportRect, false) { Target = new List<Point>() };
            GeometryCollection coll = new GeometryCollection();

            double scale = context.Scale;
            Rect windowRect = context.WindowRect;

            // enumerate each item in the path and set its location
            double x = viewportRect.Left - windowRect.Left * scale;
            double y = viewportRect.Top - windowRect.Top * scale;
            // The root's starting x is shifted left by half of its scaled element width before any
            // placement.
            x -= scale * root.ElementSize.Width / 2.0;

            bool isLeftToRight = this.OrgChart.IsLeftToRight;

            if (!isLeftToRight)
                x += root.AccumulatedSize.Width * scale; // Right-to-left layout starts from the right edge

            Stack<Todo> placeholderTodo = new Stack<Todo>();
            placeholderTodo.Push(new Todo() { Node = root, X = x, Y = y });

            while (placeholderTodo.Count != 0)
            {
                Todo placeholder = placeholderTodo.Pop();
                OrgChartNode current = placeholder.Node;

                Rect elementRect = new Rect(placeholder.X, placeholder.Y, scale * current.AccumulatedSize.Width, scale * current.AccumulatedSize.Height);

                double elementWidth = scale * current.ElementSize.Width;
                double elementHeight = scale * current.ElementSize.Height;
                double elementX = elementRect.Left;
                // For example, with a box 110 high and an element 40 high at scale 1, the element
                // starts 35 units below the box's top.
                double elementY = elementRect.Top + 0.5 * (elementRect.Height - elementHeight);
                // Offset the X coordinate by half of the buffer
                elementX += isLeftToRight ? scale * current.ActualBuffer.Width / 2.0 : -scale * current.ActualBuffer.Width / 2.0;

                Rect elementBounds = new Rect(elementX, elementY, elementWidth, elementHeight);
                current.Bounds = elementBounds;

                if (current == this.OrgChart.RootNode && !context.IsPreview)
                {
                    this.OrgChart.RootBounds = elementBounds;
                }

                // Derenderization
                if (!context.IsPreview && (!elementRect.IntersectsWith(viewportRect) || RectUtil.GetArea(elementRect) < 8.0))
                    this.NodesPanel.Derender(current);
                else
                    this.NodesPanel.RenderElement(current, elementBounds, context);
                this.NodesPanel.ConnectToParent(current, context);

                if (!current.AreChildrenVisible)
                {
                    // We need the children to clean up their layout.
                    foreach (OrgChartNode child in current.ChildItems)
                    {
                        this.NodesPanel.Derender(child);
                    }
                }
                else if (current.ChildItems.Count > 0)
                {
                    double totalDistribution = 0.0;
                    foreach (OrgChartNode child in current.ChildItems)
                    {
                        totalDistribution += scale * child.AccumulatedSize.Height;
                    }

                    double childY, availableChildSpace;
                    childY = placeholder.Y;
                    availableChildSpace = elementBounds.Height + scale * current.ActualBuffer.Height;
                    // The children's total height is centered against the element height plus
                    // buffer. If the children need more space, they start at Y and extend
                    // downward.
                    if (totalDistribution < availableChildSpace)
                        childY += (availableChildSpace - totalDistribution) / 2.0;

                    double childOffset = scale * current.ActualBuffer.Width / 2.0;
                    // The column of children starts half a buffer past the element's right edge.
                    // When reversed, it starts half a buffer before its left edge.
                    double topChildX = isLeftToRight ? elementBounds.Right + childOffset : elementBounds.Left - childOffset;
                    for (int i = 0; i < current.ChildItems.Count; i++)
                    {
                        OrgChartNode child = current.ChildItems[i];

                        double rowX = topChildX;
                        if (!isLeftToRight)
                            rowX -= scale * child.ElementSize.Width; // For right-to-left layout, we need to subtract child width from the bounds.

                        Rect childRect = new Rect(rowX, childY, scale * child.AccumulatedSize.Width, scale * child.AccumulatedSize.Height);

                        placeholderTodo.Push(new Todo() { Node = child, X = rowX, Y = childY });
                        // childY advances by each child's scaled box height, so siblings are
                        // stacked without gaps in measure order.
                        childY += childRect.Height;
                    }
                }
            }

            return true;
        }
        #endregion // Private methods

        #endregion // RenderWindowContent

        #endregion // Base class overrides

        #endregion // Methods
    }
}
