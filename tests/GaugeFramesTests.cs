/*
 * Checks that the two gauge scale frames blend their geometry linearly between a previous and a
 * next frame. At 0 the result holds the previous values, at 1 the next values, and in between each
 * value moves by that fraction of the gap.
 */
using Infragistics.Controls.Gauges;
using Xunit;

namespace Program.Tests
{
    public class GaugeFramesTests
    {
        [Fact]
        public void BulletGraphScaleFrameBlendsTheBarFromPreviousToNext()
        {
            BulletGraphScaleFrame previous = new BulletGraphScaleFrame();
            previous.ActualValue = new LinearGraphRectFrame { Left = 0, Top = 10, Width = 40, Height = 20 };
            BulletGraphScaleFrame next = new BulletGraphScaleFrame();
            next.ActualValue = new LinearGraphRectFrame { Left = 8, Top = 2, Width = 80, Height = 60 };
            BulletGraphScaleFrame frame = new BulletGraphScaleFrame();

            // The same target frame takes all three calls, so each assertion sees only the values
            // from the latest call.
            frame.Interpolate(0, previous, next);
            Assert.Equal(new[] { 0.0, 10, 40, 20 }, Values(frame.ActualValue));
            frame.Interpolate(1, previous, next);
            Assert.Equal(new[] { 8.0, 2, 80, 60 }, Values(frame.ActualValue));
            // At 0.25 the values are left 0 + 0.25 × 8 = 2, top 10 − 0.25 × 8 = 8, width 40 + 0.25
            // × 40 = 50 and height 20 + 0.25 × 40 = 30.
            frame.Interpolate(0.25, previous, next);
            Assert.Equal(new[] { 2.0, 8, 50, 30 }, Values(frame.ActualValue));
        }

        [Fact]
        public void LinearGaugeScaleFrameBlendsTheNeedleFromPreviousToNext()
        {
            LinearGaugeScaleFrame previous = new LinearGaugeScaleFrame();
            previous.Needle = new LinearGraphNeedleFrame { Position = 100, InnerExtent = 0.25, OuterExtent = 0.5, Width = 4 };
            LinearGaugeScaleFrame next = new LinearGaugeScaleFrame();
            next.Needle = new LinearGraphNeedleFrame { Position = 20, InnerExtent = 0.75, OuterExtent = 1, Width = 12 };
            LinearGaugeScaleFrame frame = new LinearGaugeScaleFrame();

            frame.Interpolate(0, previous, next);
            Assert.Equal(new[] { 100, 0.25, 0.5, 4 }, Values(frame.Needle));
            frame.Interpolate(1, previous, next);
            Assert.Equal(new[] { 20, 0.75, 1, 12 }, Values(frame.Needle));
            // At 0.25 the position falls to 100 − 0.25 × 80 = 80, while the extents and width rise
            // to 0.375, 0.625 and 4 + 0.25 × 8 = 6.
            frame.Interpolate(0.25, previous, next);
            Assert.Equal(new[] { 80, 0.375, 0.625, 6 }, Values(frame.Needle));
        }

        private static double[] Values(LinearGraphRectFrame r)
        {
            return new[] { r.Left, r.Top, r.Width, r.Height };
        }

        private static double[] Values(LinearGraphNeedleFrame n)
        {
            return new[] { n.Position, n.InnerExtent, n.OuterExtent, n.Width };
        }
    }
}
