/*
 * Sets up a property grid page that shows one sample employee chosen by the current culture. For
 * ja-JP the grid gets an EmployeeJA, and for any other culture an EmployeeEN. Both carry the same
 * names, department, company and age 31.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Samples.Framework;
using GarriRex.Samples.DataModel;
using System.Threading;

namespace GarriRex.Samples.Editing
{
    public partial class ChangeDefaultEditor : SampleContainer
    {
        public ChangeDefaultEditor()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because xamPropertyGrid1 is assigned while the
            // markup loads.
            InitializeSampleData();
        }

        private void InitializeSampleData()
        {
            // Lowercasing the name makes the test ignore case. "ja-JP" becomes "ja-jp" and picks
            // the JA type, while "en-US" or the neutral "ja" fall through to EN.
            if (Thread.CurrentThread.CurrentCulture.Name.ToLower() == "ja-jp")
            {
                xamPropertyGrid1.SelectedObject = new EmployeeJA
                {
                    FirstName = GarriRex.Resources.PropertyGridStrings.person1FirstName,
                    LastName = GarriRex.Resources.PropertyGridStrings.person1LastName,
                    Department = Departments.Engineering,
                    Company = GarriRex.Resources.PropertyGridStrings.companyName,
                    Age = 31,
                };
            }
            else
            {
                xamPropertyGrid1.SelectedObject = new EmployeeEN
                {
                    FirstName = GarriRex.Resources.PropertyGridStrings.person1FirstName,
                    LastName = GarriRex.Resources.PropertyGridStrings.person1LastName,
                    Department = Departments.Engineering,
                    Company = GarriRex.Resources.PropertyGridStrings.companyName,
                    Age = 31,
                };
            }
        }


    }
}
