/*
 * Japanese-typed counterpart of OrganizationEN, with the same two seeded employees built as
 * EmployeeJA inside an EmployeesCollectionJA. Its Employees property also carries
 * EmployeeCollectionCustomizer as its TypeConverter.
 */
using GarriRex.Samples.DataModel;
using System.ComponentModel;

namespace GarriRex.Samples.DataModel
{
   public class OrganizationJA
    {
        /// <summary>
        /// The collection is initialized with the object, so Employees is never null.
        /// </summary>
        private EmployeesCollectionJA employees = new EmployeesCollectionJA();
        public OrganizationJA()
        {
            //Create Sample data
            employees.Add(new EmployeeJA
            {
                FirstName = Resources.PropertyGridStrings.person1FirstName,
                LastName = Resources.PropertyGridStrings.person1LastName,
                Age = 42,
                Gender = Genders.M,
                Department = Departments.Engineering,
                Company = "Fabrikam"
            });
            employees.Add(new EmployeeJA
            {
                FirstName = Resources.PropertyGridStrings.person2FirstName,
                LastName = Resources.PropertyGridStrings.person2LastName,
                Age = 24,
                Gender = Genders.F,
                Department = Departments.Accounting,
                Company = "Fabrikam"
            });
        }

        [TypeConverter(typeof(EmployeeCollectionCustomizer))]
        public EmployeesCollectionJA Employees
        {
            // This returns the live collection, not a copy, so callers edit the organization's own
            // list.
            get { return this.employees; }
        }
    }
}
