/*
 * Sets up a property grid page that shows one sample employee, an EmployeeJA under the ja-JP
 * culture and an EmployeeEN otherwise. The file also defines a template selector for the grid's
 * editors. The selector substitutes the resource keyed SliderIntEditor for the property named
 * Level and returns the context's own EditTemplate for every other property.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Infragistics.Samples.Framework;
using GarriRex.Samples.DataModel;
using System.Threading;
using Infragistics.Controls.Editors;

namespace GarriRex.Samples.Editing
{
    public partial class EditingTemplateSelector : SampleContainer
    {
        public EditingTemplateSelector()
        {
            InitializeComponent();
            InitializeSampleData();
        }

        private void InitializeSampleData()
        {
            // Only the full culture name ja-JP, in any letter case, selects EmployeeJA.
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

    public class CustomDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The item is expected to be a PropertyGridTemplateSelectorContext, which carries the
            // property being edited and its default EditTemplate.
            PropertyGridTemplateSelectorContext templateSelectorContext = item as PropertyGridTemplateSelectorContext;

            // String.Equals here is ordinal and case-sensitive, so only a property named exactly
            // Level gets the slider.
            if (templateSelectorContext.PropertyItem.PropertyName.Equals("Level"))
            {
                XamPropertyGrid propGrid = container as XamPropertyGrid;

                // TryFindResource looks up SliderIntEditor in the grid's resources and its
                // ancestors' resources. When the key is not found, it returns null instead of
                // throwing.
                return (System.Windows.DataTemplate)propGrid.TryFindResource("SliderIntEditor");
            }
            return templateSelectorContext.EditTemplate;
        }
    }
}
