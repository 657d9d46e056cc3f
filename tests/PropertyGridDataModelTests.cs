/*
 * Checks that an organization's Employees property, through its type converter, shows one row per
 * employee, named by first and last name from the string table.
 */
using System.ComponentModel;
using System.Linq;
using GarriRex.Resources;
using GarriRex.Samples.DataModel;
using Xunit;

namespace Program.Tests
{
    public class PropertyGridDataModelTests
    {
        [Fact]
        public void OrganizationShowsItsTwoEmployeesByNameThroughItsConverter()
        {
            OrganizationEN organization = new OrganizationEN();
            PropertyDescriptor employees = TypeDescriptor.GetProperties(organization)["Employees"];

            PropertyDescriptorCollection rows = employees.Converter.GetProperties(employees.GetValue(organization));

            Assert.Equal(new[]
            {
                PropertyGridStrings.person1FirstName + " " + PropertyGridStrings.person1LastName,
                PropertyGridStrings.person2FirstName + " " + PropertyGridStrings.person2LastName
            }, rows.Cast<PropertyDescriptor>().Select(row => row.Name));
            // A row reads its value from the employee collection and gives back the very object
            // stored there.
            Assert.Same(organization.Employees[1], rows[1].GetValue(organization.Employees));
        }
    }
}
