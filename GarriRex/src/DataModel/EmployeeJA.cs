namespace GarriRex.Samples.DataModel
{
    /// <summary>
    /// A sample employee that the property grid and the data presenters edit.
    /// </summary>
    public class EmployeeJA
    {
        /// <summary>
        /// The employee's first name.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// The employee's last name.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// The employee's age in years.
        /// </summary>
        public int Age { get; set; }

        /// <summary>
        /// The employee's gender; M unless set.
        /// </summary>
        public Genders Gender { get; set; }

        /// <summary>
        /// The department the employee works in.
        /// </summary>
        public Departments Department { get; set; }

        /// <summary>
        /// The name of the employee's company.
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// The employee's level; the EditingTemplateSelector page edits it with a slider.
        /// </summary>
        public int Level { get; set; }
    }
}
