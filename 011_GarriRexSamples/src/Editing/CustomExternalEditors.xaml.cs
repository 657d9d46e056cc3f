using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Controls.Editors;
using Infragistics.Samples.Framework;
using GarriRex.Samples.DataModel;

namespace GarriRex.Samples.Editing
{
    public partial class CustomExternalEditors : SampleContainer
    {
        /// <summary>
        /// No sample object is assigned here, so the grid starts with nothing selected.
        /// </summary>
        public CustomExternalEditors()
        {
            InitializeComponent();
        }
    }
}
