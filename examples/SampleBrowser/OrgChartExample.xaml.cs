using System.Collections.ObjectModel;
using Infragistics.Samples.Framework;

namespace SampleBrowser
{
    /// <summary>
    /// The org chart's example page: a few people and their reports, drawn with one node layout.
    /// </summary>
    public partial class OrgChartExample : SampleContainer
    {
        public OrgChartExample()
        {
            InitializeComponent();
            var head = new Person("Ann Lee", "Director");
            var sales = new Person("Tom Ruiz", "Sales lead");
            var build = new Person("Mia Chen", "Engineering lead");
            head.Reports.Add(sales);
            head.Reports.Add(build);
            sales.Reports.Add(new Person("Sam Ode", "Sales"));
            build.Reports.Add(new Person("Ivo Marr", "Engineer"));
            build.Reports.Add(new Person("Lu Park", "Engineer"));
            this.orgChart.ItemsSource = new ObservableCollection<Person> { head };
        }
    }

    /// <summary>
    /// A person on the example chart, with the people who report to them.
    /// </summary>
    public class Person
    {
        public Person(string name, string title)
        {
            this.Name = name;
            this.Title = title;
            this.Reports = new ObservableCollection<Person>();
        }

        public string Name { get; private set; }

        public string Title { get; private set; }

        public ObservableCollection<Person> Reports { get; private set; }
    }
}
