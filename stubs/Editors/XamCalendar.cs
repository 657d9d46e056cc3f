// Stands in for the outside calendar control (not here).
namespace Infragistics.Controls.Editors
{
    /// <summary>
    /// The calendar a page shows: a <see cref="CalendarBase"/>.
    /// </summary>
    public class XamCalendar : CalendarBase
    {
    }
}
