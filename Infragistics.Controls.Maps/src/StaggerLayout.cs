/*
 * Lays out an org-chart subtree so that each parent's visible children sit in floor(sqrt(n)) lanes
 * beside the parent (horizontal) or below it (vertical), with neighbouring lanes staggered by half
 * a child. MeasureItem computes each child's offset relative to its parent and the node's
 * AccumulatedSize from the children's AccumulatedSize, so children must be measured before their
 * parent. RenderWindowContent then walks the tree from the root with an explicit stack. It turns
 * those relative offsets into scaled viewport rectangles, renders nodes whose subtree rectangle
 * meets the viewport and derenders the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using Infragistics.Controls.Primitives;
using Infragistics.Controls;
using Infragistics.Collections;

namespace Infragistics.Controls.Maps
{
    internal class StaggerLayout : Layout
    {
        public StaggerLayout(XamOrgChart orgChart) : base(orgChart) { }

        /// <summary>
        /// Dispatches on the chart orientation and returns true only when the node's
        /// AccumulatedSize differs from its previous value.
        /// </summary>
        public override bool MeasureItem(OrgChartNode item)
        {
            if (this.OrgChart.IsVertical)
                return this.MeasureItemVertically(item);
            return this.MeasureItemHorizontally(item);
        }

        private bool MeasureItemHorizontally(OrgChartNode item)
        {
            // The node's own footprint is its element size plus its buffer on both axes; a leaf or
            // collapsed node's accumulated size is exactly this.
            var size = NodesPanel.GetElementSize(item);
            var sizeBuffer = item.ActualBuffer;
            size.Width += sizeBuffer.Width;
            size.Height += sizeBuffer.Height;

            var oldSize = item.AccumulatedSize;

            if (item.AreChildrenVisible && item.ChildItems.Count > 0)
            {
                // The lane count is floor(sqrt(n)) clamped to at least 1: 3 children give one
                // column, 4 to 8 give two, and 9 give three.
                var  columns = Math.Max(1, (int)Math.Floor(Math.Sqrt(item.ChildItems.Count)));
                var columnWidths = new double[columns];
                var columnX = new double[columns];

                double[] columnY, columnYBottom;
                double maxYBottom, totalWidth;

                for (int i = 0; i < item.ChildItems.Count; i++)
                {
                    // Children are dealt round-robin, so child i lands in column i % columns, and
                    // each column is as wide as its widest child subtree.
                    int column = i % columns;

                    columnWidths[column] = Math.Max(columnWidths[column], item.ChildItems[i].AccumulatedSize.Width);
                }

                // The first column starts right after the parent's own width, so children never
                // overlap the parent along X.
                columnX[0] = size.Width;
                for (int i = 1; i < columns; i++)
                    columnX[i] = columnX[i - 1] + columnWidths[i - 1];

                columnY = new double[columns];
                columnYBottom = new double[columns];

                maxYBottom = double.NegativeInfinity;

                for (int i = 0; i < item.ChildItems.Count; i++)
                {
                    int column = i % columns;

                    // childY is the largest of three limits: half a child above the bottom of any
                    // earlier column, below the last child in its own column, and below the
                    // midpoint of the last child in any later column. With 2 columns and heights
                    // of 10, children land at Y 0, 5, 10 and 15, giving a total height of 25.
                    double childY = double.NegativeInfinity;
                    for (int j = 0; j < column; j++)
                        childY = Math.Max(childY, columnYBottom[j] - 0.5 * item.ChildItems[i].AccumulatedSize.Height);

                    childY = Math.Max(childY, columnYBottom[column]);

                    for (int j = column + 1; j < columns; j++)
                        childY = Math.Max(childY, columnY[j]);

                    item.ChildItems[i].Y = childY;
                    item.ChildItems[i].X = columnX[column];

                    // columnY keeps the midpoint of the last child in each column and
                    // columnYBottom its bottom; both feed the limits for the children placed after
                    // it.
                    columnY[column] = childY + 0.5 * item.ChildItems[i].AccumulatedSize.Height;
                    columnYBottom[column] = childY + item.ChildItems[i].AccumulatedSize.Height;

                    maxYBottom = Math.Max(maxYBottom, columnYBottom[column]);
                }

                // When the parent is taller than the children's block, every child shifts down by
                // half the difference so the block is centred on the parent, and the parent height
                // becomes the total height.
                if (size.Height > maxYBottom)
                {
                    for (int i = 0; i < item.ChildItems.Count; i++)
                        item.ChildItems[i].Y += 0.5 * (size.Height - maxYBottom);

                    maxYBottom = size.Height;
                }

                // The total width is the parent width plus the sum of all column widths.
                totalWidth = columnX[columns - 1] + columnWidths[columns - 1];

                item.AccumulatedSize = new System.Windows.Size(totalWidth, maxYBottom);
            }
            else
            {
                item.AccumulatedSize = size;
            }

            return item.AccumulatedSize != oldSize;
        }

        /// <summary>
        /// Mirrors the horizontal measure with the axes swapped: rows sit below the parent at a
        /// fixed Y, and children are staggered along X by half a child width against the other
        /// rows.
        /// </summary>
        private bool MeasureItemVertically(OrgChartNode item)
        {
            var size = NodesPanel.GetElementSize(item);
            var sizeBuffer = item.ActualBuffer;
            size.Width += sizeBuffer.Width;
            size.Height += sizeBuffer.Height;

            var oldSize = item.AccumulatedSize;

            if (item.AreChildrenVisible && item.ChildItems.Count > 0)
            {
                var rows = Math.Max(1, (int)Math.Floor(Math.Sqrt(item.ChildItems.Count)));
                var rowHeights = new double[rows];
                var rowY = new double[rows];

                double[] rowX, rowXRight;
                double maxXRight, totalHeight;

                for (int i = 0; i < item.ChildItems.Count; i++)
                {
                    int row = i % rows;

                    rowHeights[row] = Math.Max(rowHeights[row], item.ChildItems[i].AccumulatedSize.Height);
                }

                // Rows start below the parent's own height; each row is as tall as its tallest
                // child subtree.
                rowY[0] = size.Height;
                for (int i = 1; i < rows; i++)
                    rowY[i] = rowY[i - 1] + rowHeights[i - 1];

                rowX = new double[rows];
                rowXRight = new double[rows];

                maxXRight = double.NegativeInfinity;

                for (int i = 0; i < item.ChildItems.Count; i++)
                {
                    int row = i % rows;

                    // The same three limits as the horizontal case apply, using X positions and
                    // widths instead of Y positions and heights.
                    double childX = double.NegativeInfinity;
                    for (int j = 0; j < row; j++)
                        childX = Math.Max(childX, rowXRight[j] - 0.5 * item.ChildItems[i].AccumulatedSize.Width);

                    childX = Math.Max(childX, rowXRight[row]);

                    for (int j = row + 1; j < rows; j++)
                        childX = Math.Max(childX, rowX[j]);

                    item.ChildItems[i].X = childX;
                    item.ChildItems[i].Y = rowY[row];

                    rowX[row] = childX + 0.5 * item.ChildItems[i].AccumulatedSize.Width;
                    rowXRight[row] = childX + item.ChildItems[i].AccumulatedSize.Width;

                    maxXRight = Math.Max(maxXRight, rowXRight[row]);
                }

                // Centres the children horizontally under a parent that is wider than them.
                if (size.Width > maxXRight)
                {
                    for (int i = 0; i < item.ChildItems.Count; i++)
                        item.ChildItems[i].X += 0.5 * (size.Width - maxXRight);

                    maxXRight = size.Width;
                }

                totalHeight = rowY[rows - 1] + rowHeights[rows - 1];

                item.AccumulatedSize = new System.Windows.Size(maxXRight, totalHeight);
            }
            else
            {
                item.AccumulatedSize = size;
            }

            return item.AccumulatedSize != oldSize;
        }

        /// <summary>
        /// Positions and renders the tree for the current window, and returns false without doing
        /// anything when the root's AccumulatedSize is empty.
        /// </summary>
        public override bool RenderWindowContent(OrgChartNode root, RenderContext context)
        {
            if (root.AccumulatedSize.IsEmpty)
                return false;

            Rect viewportRect = context.ViewportRect;
            Clipper clipper = new Clipper(viewportRect, false);
            clipper.Target = new List<Point>();

            var scale = context.Scale;
            // x0 and y0 map layout coordinates into the viewport, so a layout point p appears at
            // x0 + scale * p.
            var x0 = viewportRect.Left - context.WindowRect.Left * scale;
            var y0 = viewportRect.Top - context.WindowRect.Top * scale;

            // For Left and Above, the root anchor moves to the far end of its accumulated extent,
            // because each subtree rectangle is later flipped to extend back from its anchor; for
            // Right and Below, it moves back by half the root element.
            switch (this.OrgChart.NodeFlowDirection)
            {
                case NodeFlowDirection.Left:
                    x0 += (root.AccumulatedSize.Width - root.ElementSize.Width) * scale;
                    break;
                case NodeFlowDirection.Above:
                    y0 += (root.AccumulatedSize.Height - root.ElementSize.Height) * scale;
                    break;

                case NodeFlowDirection.Right:
                    x0 -= scale * root.ElementSize.Width / 2;
                    break;
                case NodeFlowDirection.Below:
                    y0 -= scale * root.ElementSize.Height / 2;
                    break;
            }

            bool isLeftToRight = this.OrgChart.IsLeftToRight, vertical = this.OrgChart.IsVertical;

            // An explicit stack replaces recursion. Each entry carries a node and its anchor in
            // viewport coordinates.
            Stack<Layout.Todo> work = new Stack<Layout.Todo>();
            work.Push(new Layout.Todo { Node = root, X = x0, Y = y0 });

            while (work.Count != 0)
            {
                var todo = work.Pop();
                var item = todo.Node;

                // rc is the node's whole scaled subtree. For Left and Above it is flipped to end
                // at the anchor, and the element sits just before the anchor less half the buffer;
                // for Right and Below the element is pushed in by half the buffer.
                var rc = new Rect(todo.X, todo.Y, scale * item.AccumulatedSize.Width, scale * item.AccumulatedSize.Height);

                var elementWidth = scale * item.ElementSize.Width;
                var elementHeight = scale * item.ElementSize.Height;

                var elementX = rc.Left;
                var elementY = rc.Top;

                switch (this.OrgChart.NodeFlowDirection)
                {
                    case NodeFlowDirection.Left:
                        rc.X -= rc.Width;
                        elementX -= elementWidth + scale * item.ActualBuffer.Width / 2;
                        break;
                    case NodeFlowDirection.Above:
                        rc.Y -= rc.Height;
                        elementY -= elementHeight + scale * item.ActualBuffer.Height / 2;
                        break;
                    case NodeFlowDirection.Right:
                        elementX += scale * item.ActualBuffer.Width / 2;
                        break;
                    case NodeFlowDirection.Below:
                        elementY += scale * item.ActualBuffer.Height / 2;
                        break;
                }

                // Across the flow axis, the element is centred within its subtree extent.
                if (vertical)
                    elementX += 0.5 * (rc.Width - elementWidth);
                else
                    elementY += 0.5 * (rc.Height - elementHeight);

                var elementRect = new Rect(elementX, elementY, elementWidth, elementHeight);
                item.Bounds = elementRect;

                // RootBounds is updated only for real renders, not for previews.
                if (item == this.OrgChart.RootNode && !context.IsPreview)
                    this.OrgChart.RootBounds = elementRect;

                NodesPanel.ConnectToParent(item, context);

                // Outside preview, a subtree whose rectangle misses the viewport or has an area
                // under 8 is derendered, and its children are not visited.
                if (!context.IsPreview && (!rc.IntersectsWith(viewportRect) || RectUtil.GetArea(rc) < 8))
                {
                    NodesPanel.Derender(item);
                    continue;
                }

                NodesPanel.RenderElement(item, elementRect, context);

                // .. and recurse into child items
                if (!item.AreChildrenVisible)
                {
                    foreach (var child in item.ChildItems)
                    {
                        NodesPanel.Derender(child);
                    }
                }
                else if (item.ChildItems.Count > 0)
                {
                    foreach (var child in item.ChildItems)
                    {
                        // Child offsets are scaled and added to this node's anchor. Along the flow
                        // axis (Y when vertical, X otherwise), the offset is subtracted when
                        // IsLeftToRight is false, which mirrors the subtree. Children are pushed
                        // in order, so they are popped and rendered last first.
                        var childY = vertical ? todo.Y + (isLeftToRight ? scale * child.Y : -scale * child.Y) : todo.Y + scale * child.Y;
                        var childX = vertical ? todo.X + scale * child.X : todo.X + (isLeftToRight ? scale * child.X : -scale * child.X);

                        work.Push(new Layout.Todo { Node = child, X = childX, Y = childY });
                    }
                }
            }

            return true;
        }
    }
}
