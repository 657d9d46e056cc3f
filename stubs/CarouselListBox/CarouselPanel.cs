// Stands in for the outside carousel list box library: the panel that sets the items on a ring.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Windows.Controls
{
    /// <summary>
    /// Lays out the items of a <see cref="XamCarouselListBox"/> on an ellipse seen from the front:
    /// the selected item at the bottom centre, the others around the ring behind it.
    /// </summary>
    public class CarouselPanel : Panel
    {
        /// <summary>
        /// Measures each item at its natural size and takes all the room given.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement child in this.InternalChildren)
                child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));

            return new Size(double.IsInfinity(availableSize.Width) ? 400 : availableSize.Width,
                double.IsInfinity(availableSize.Height) ? 300 : availableSize.Height);
        }

        /// <summary>
        /// Places each item by its distance from the selected one, taken the short way round the ring;
        /// only the owner's ItemsPerPage items nearest the front are shown.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            XamCarouselListBox owner = ItemsControl.GetItemsOwner(this) as XamCarouselListBox;
            CarouselViewSettings settings = (owner == null ? null : owner.ViewSettings) ?? new CarouselViewSettings();
            int count = this.InternalChildren.Count;
            int front = owner == null ? 0 : Math.Max(owner.SelectedIndex, 0);
            int shown = Math.Max(1, Math.Min(settings.ItemsPerPage, count));

            for (int i = 0; i < count; i++)
            {
                UIElement child = this.InternalChildren[i];
                int offset = ((i - front) % count + count) % count;
                if (offset > count / 2)
                    offset -= count;

                double angle = 2 * Math.PI * offset / shown;
                double depth = (1 + Math.Cos(angle)) / 2;
                bool visible = offset > -shown / 2.0 && offset <= shown / 2.0;
                double scale = settings.ScaleItems ? 0.5 + 0.5 * depth : 1;

                child.RenderTransformOrigin = new Point(0.5, 0.5);
                child.RenderTransform = new ScaleTransform(scale, scale);
                child.Opacity = !visible ? 0 : settings.FadeItems ? 0.3 + 0.7 * depth : 1;
                child.IsHitTestVisible = visible;
                Panel.SetZIndex(child, (int)(depth * 100));

                Size size = child.DesiredSize;
                double x = (finalSize.Width - size.Width) / 2 * (1 + Math.Sin(angle));
                double y = (finalSize.Height - size.Height) / 2 * depth * 2;
                child.Arrange(new Rect(new Point(x, y), size));
            }

            return finalSize;
        }
    }
}
