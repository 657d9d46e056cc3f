/*
 * Models an organization whose constructor seeds two sample employees, and exposes them through a
 * read-only Employees property. That property is marked with EmployeeCollectionCustomizer as its
 * TypeConverter, so code that looks up converters through TypeDescriptor gets that converter for
 * it.
 */
using GarriRex.Samples.DataModel;
using System.ComponentModel;

namespace GarriRex.Samples.DataModel
{
    public class OrganizationEN
    {
        /// <summary>
        /// The collection is created along with the object, so Employees never returns null. The
        /// getter hands out this same instance, so anything added through it stays in the
        /// organization.
        /// </summary>
        private EmployeesCollectionEN employees = new EmployeesCollectionEN();
        public OrganizationEN()
        {
            // create some sample data
            employees.Add(new EmployeeEN   // with object initializer
            {
                FirstName = Resources.PropertyGridStrings.person1FirstName,
                LastName = Resources.PropertyGridStrings.person1LastName,
                Age = 42,
                Gender = Genders.M,
                Department = Departments.Engineering,
                Company = "Fabrikam"
            });
            employees.Add(new EmployeeEN  // with object initializer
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
        public EmployeesCollectionEN Employees
        {
            get
            {
                return this.employees;
            }
        }
    }
}
