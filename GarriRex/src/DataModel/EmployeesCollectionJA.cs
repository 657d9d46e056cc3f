using System.Collections.ObjectModel;

namespace GarriRex.Samples.DataModel
{
    /// <summary>
    /// The employees of an OrganizationJA; it tells bound views when employees are added or removed.
    /// </summary>
    public class EmployeesCollectionJA : ObservableCollection<EmployeeJA>
    {
    }
}
