using System.Windows;

namespace Infragistics
{
    /// <summary>
    /// Measures of rectangles.
    /// </summary>
    public static class RectUtil
    {
        /// <summary>
        /// Returns the point in the middle of the rectangle.
        /// </summary>
        public static Point GetCenter(Rect rect)
        {
            return new Point(rect.X + 0.5 * rect.Width, rect.Y + 0.5 * rect.Height);
        }

        /// <summary>
        /// Returns width times height, or 0 for an empty rectangle.
        /// </summary>
        public static double GetArea(Rect rect)
        {
            return rect.IsEmpty ? 0.0 : rect.Width * rect.Height;
        }
    }
}
