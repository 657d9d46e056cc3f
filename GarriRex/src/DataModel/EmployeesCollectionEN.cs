using System.Collections.ObjectModel;

namespace GarriRex.Samples.DataModel
{
    /// <summary>
    /// The employees of an OrganizationEN; it tells bound views when employees are added or removed.
    /// </summary>
    public class EmployeesCollectionEN : ObservableCollection<EmployeeEN>
    {
    }
}
