using System.Collections.Generic;
using System.Windows;

namespace Infragistics
{
    /// <summary>
    /// Clips a polyline, given point by point through <see cref="Add"/>, against a rectangle and
    /// writes the visible parts to <see cref="Target"/>. Each segment that shows adds its clipped
    /// ends, the start left out when it repeats the last point written; a hidden segment adds nothing.
    /// </summary>
    public class Clipper
    {
        #region Members

        private readonly Rect _clip;
        private readonly bool _isClosed;
        private IList<Point> _target;
        private bool _hasPoint;
        private Point _firstPoint;
        private Point _lastPoint;

        #endregion Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Clipper"/> class.
        /// </summary>
        /// <param name="clip">The rectangle to clip against.</param>
        /// <param name="isClosed">True when the polyline is a polygon, whose closing segment back to its
        /// first point is added when <see cref="Target"/> is next assigned.</param>
        public Clipper(Rect clip, bool isClosed)
        {
            this._clip = clip;
            this._isClosed = isClosed;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets or sets the list the clipped points go to. Assigning it ends the current polyline
        /// (closing it into the old list for a polygon) and starts a new one.
        /// </summary>
        public IList<Point> Target
        {
            get
            {
                return this._target;
            }
            set
            {
                if (this._isClosed && this._hasPoint && this._target != null)
                {
                    this.AddSegment(this._lastPoint, this._firstPoint);
                }
                this._target = value;
                this._hasPoint = false;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Adds the next point of the polyline.
        /// </summary>
        public void Add(Point point)
        {
            if (this._hasPoint)
            {
                this.AddSegment(this._lastPoint, point);
            }
            else
            {
                this._firstPoint = point;
                this._hasPoint = true;
            }
            this._lastPoint = point;
        }

        /// <summary>
        /// Liang-Barsky: the segment a + t(b - a), 0 &lt;= t &lt;= 1, is cut down to the part inside each
        /// of the four edges in turn.
        /// </summary>
        private void AddSegment(Point a, Point b)
        {
            if (this._clip.IsEmpty || this._target == null)
            {
                return;
            }

            double dx = b.X - a.X;
            double dy = b.Y - a.Y;
            double t0 = 0.0;
            double t1 = 1.0;
            if (!Cut(-dx, a.X - this._clip.Left, ref t0, ref t1) ||
                !Cut(dx, this._clip.Right - a.X, ref t0, ref t1) ||
                !Cut(-dy, a.Y - this._clip.Top, ref t0, ref t1) ||
                !Cut(dy, this._clip.Bottom - a.Y, ref t0, ref t1))
            {
                return;
            }

            Point start = new Point(a.X + t0 * dx, a.Y + t0 * dy);
            if (this._target.Count == 0 || this._target[this._target.Count - 1] != start)
            {
                this._target.Add(start);
            }
            this._target.Add(new Point(a.X + t1 * dx, a.Y + t1 * dy));
        }

        /// <summary>
        /// Narrows [t0, t1] to where p * t &lt;= q; false when nothing is left.
        /// </summary>
        private static bool Cut(double p, double q, ref double t0, ref double t1)
        {
            if (p == 0.0)
            {
                return q >= 0.0;
            }

            double t = q / p;
            if (p < 0.0)
            {
                if (t > t1)
                {
                    return false;
                }
                if (t > t0)
                {
                    t0 = t;
                }
            }
            else
            {
                if (t < t0)
                {
                    return false;
                }
                if (t < t1)
                {
                    t1 = t;
                }
            }
            return true;
        }

        #endregion Methods
    }
}
