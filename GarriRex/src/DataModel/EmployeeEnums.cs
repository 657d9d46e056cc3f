/*
 * Declares two enums: Genders with two values and Departments with five.
 */
using System.Windows.Markup;
using Infragistics.Samples.Shared.Resources;

namespace GarriRex.Samples.DataModel
{
    public enum Genders { M, F }

    public enum Departments { Accounting, Engineering, Testing, Documentation, Infrastructure }
}
