/*
 * Builds the list of sample objects for the page, one Button and one TextBox with localized
 * default content. The list becomes the ItemsSource of ListOfTypes, and the first entry is
 * selected.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Controls.Editors;
using Infragistics.Samples.Framework;
using System.Collections;
using GarriRex.Samples.DataModel;

namespace GarriRex.Samples.Data
{
    public partial class SingleObjectEditing :SampleContainer
    {
        public SingleObjectEditing()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because ListOfTypes is assigned while the
            // markup loads.
            InitializeSampleData();
        }

        private void InitializeSampleData()
        {
            ArrayList data = new ArrayList();
            data.Add(new Button { Content = GarriRex.Resources.PropertyGridStrings.buttonDefaultContent });
            data.Add(new TextBox { Text = GarriRex.Resources.PropertyGridStrings.textBoxDefaultContent });

            ListOfTypes.ItemsSource = data;
            // Index 0 is the Button, since it was added first.
            ListOfTypes.SelectedIndex = 0;
        }


    }
}
