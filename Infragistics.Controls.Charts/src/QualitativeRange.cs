/*
 * Draws a band on a bullet graph's scale that runs from the scale's start edge to the pixel
 * position of Value; UpdatePosition sizes and places it on its parent Canvas. Invalidate hands
 * repositioning to the owning QuantitativeScale, which repositions every range at once.
 * SuspendUpdates lets the scale add ranges without setting off that repositioning. StartExtent and
 * EndExtent are fractions of the range breadth that set where the band starts and ends across the
 * scale; the defaults 0 and 1 fill the whole breadth.
 */
using System.Windows.Controls;
using Infragistics.Controls.Charts.AutomationPeers;
using System.Windows.Automation.Peers;
namespace Infragistics.Controls.Charts
{
	
	
	public class QualitativeRange : GaugeBarMarkerBase
	{
		public QualitativeRange()
		{
			this.DefaultStyleKey = typeof(QualitativeRange);
			SnapsToDevicePixels = true;
			this.StartExtent = 0;
			this.EndExtent = 1;
		}
		
		/// <summary>
		/// While this is true, Invalidate returns at once. The scale sets it around adding a range
		/// to a panel and around setting the background's Value.
		/// </summary>
		private bool _suspendUpdates;
        internal bool SuspendUpdates
        {
            get { return _suspendUpdates; }
            set { _suspendUpdates = value; }
        }

        internal override void Invalidate()
        {
            if (SuspendUpdates)
                return;

            // Nothing is repositioned until the scale belongs to a bullet graph that has been
            // arranged.
            var scale = this.Scale as QuantitativeScale;
            if (scale != null && scale.BulletGraph != null && scale.BulletGraph.IsArranged)
                scale.PositionRanges();
        }
        
        /// <summary>
        /// Example for a horizontal scale with Breadth 50, RangeBreadth 40, StartExtent 0.25,
        /// EndExtent 0.75 and a Value that maps to 120: width 120, top 10, height 20.
        /// </summary>
        internal override void UpdatePosition(GaugeScaleBase gaugeScale)
        {
            var scale = this.Scale as QuantitativeScale;

            var markerPosition = System.Math.Round(gaugeScale.Map(Value));

            var canvasBreadth = scale.RangeBreadth;
            // This is the part of Breadth that tick marks take up; only the vertical layout uses
            // it, to shift the band past them.
            var tickMarkOffset = System.Math.Round(scale.Breadth - canvasBreadth);
            double startExtent = System.Math.Round(scale.RangeBreadth * StartExtent);
            double endExtent = System.Math.Round(scale.RangeBreadth * EndExtent);

            // Max keeps the thickness at zero when EndExtent is below StartExtent.
            canvasBreadth = System.Math.Round(System.Math.Max(0, endExtent - startExtent));
            if (canvasBreadth < 0)
                canvasBreadth = 0;

            if (gaugeScale.Orientation == System.Windows.Controls.Orientation.Horizontal)
            {
                if (markerPosition < 0)
                    markerPosition = 0;
                else if (markerPosition > scale.Length)
                    markerPosition = scale.Length;

                this.Width = markerPosition; // markerPosition represents distance from scale minimum

                Canvas.SetTop(this, startExtent);
                Canvas.SetLeft(this, 0);

                this.Height = canvasBreadth;
            }
            else
            {
                if (markerPosition > gaugeScale.Length)
                    markerPosition = gaugeScale.Length;
                else if (markerPosition < 0)
                    markerPosition = 0;

                // The vertical band fills from markerPosition down to Length. For example, Length
                // 200 and marker 50 give height 150 with its top at 50.
                this.Height = gaugeScale.Length - markerPosition; // markerPosition represents distance from scale minimum

                // this element will stretch from the top of the scale to the measure,
                this.Width = canvasBreadth;

                Canvas.SetLeft(this, tickMarkOffset + startExtent);
                Canvas.SetTop(this, markerPosition); // position at the top of this element, so that it would appear from the top of the scale going down
            }
        }        

		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new QualitativeRangeAutomationPeer(this);
		}
    }
}
