// Stands in for the sample host's framework (outside code that is not here): the base class of
// every sample page.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Samples.Framework
{
    /// <summary>
    /// The base class of a sample page; the sample browser shows one at a time.
    /// </summary>
    public class SampleContainer : UserControl
    {
        private bool _sampleLoaded;

        /// <summary>
        /// Creates the page and waits for its first Loaded to raise <see cref="SampleLoaded"/>.
        /// </summary>
        public SampleContainer()
        {
            this.Loaded += this.OnLoaded;
        }

        /// <summary>
        /// Raised once, when the page has first loaded.
        /// </summary>
        public event EventHandler SampleLoaded;

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // A page that is shown again is loaded again; the sample has loaded only once.
            if (this._sampleLoaded)
                return;

            this._sampleLoaded = true;
            EventHandler handler = this.SampleLoaded;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
