// Stands in for the outside date-time input editor (not here): a masked text box for dates and
// times with a drop-down calendar (a WPF Calendar in its template).
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Calendar = System.Windows.Controls.Calendar;

namespace Infragistics.Controls.Editors
{
    /// <summary>
    /// An editor for a date and/or time: its <see cref="XamMaskedInput.Mask"/> is a date format
    /// ("MM/dd/yyyy", "HH:mm"), each letter of d M y H h m s one digit to type; its value is a
    /// <see cref="DateTime"/>, which the drop-down calendar can also pick.
    /// </summary>
    public class XamDateTimeInput : XamMaskedInput
    {
        private Popup _popup;
        private Calendar _calendar;
        private bool _opening;

        static XamDateTimeInput()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(XamDateTimeInput), new FrameworkPropertyMetadata(typeof(XamDateTimeInput)));
        }

        #region DropDownButtonDisplayMode

        /// <summary>
        /// Identifies the <see cref="DropDownButtonDisplayMode"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DropDownButtonDisplayModeProperty = DependencyProperty.Register("DropDownButtonDisplayMode",
            typeof(ButtonDisplayMode), typeof(XamDateTimeInput), new PropertyMetadata(ButtonDisplayMode.Always));

        /// <summary>
        /// When the button that opens the calendar shows; the default style's triggers read it.
        /// </summary>
        public ButtonDisplayMode DropDownButtonDisplayMode
        {
            get { return (ButtonDisplayMode)this.GetValue(DropDownButtonDisplayModeProperty); }
            set { this.SetValue(DropDownButtonDisplayModeProperty, value); }
        }

        #endregion

        #region MinCalendarMode

        /// <summary>
        /// Identifies the <see cref="MinCalendarMode"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MinCalendarModeProperty = DependencyProperty.Register("MinCalendarMode",
            typeof(CalendarMode), typeof(XamDateTimeInput), new PropertyMetadata(CalendarMode.Month));

        /// <summary>
        /// The finest view of the drop-down calendar: Month picks a day, Year a month (its first day),
        /// Decade a year. The calendar opens in this view.
        /// </summary>
        public CalendarMode MinCalendarMode
        {
            get { return (CalendarMode)this.GetValue(MinCalendarModeProperty); }
            set { this.SetValue(MinCalendarModeProperty, value); }
        }

        #endregion

        #region Drop-down

        /// <summary>
        /// Finds the template's popup and calendar (PART_Popup, PART_Calendar) and follows them.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this._popup = (Popup)this.GetTemplateChild("PART_Popup");
            this._calendar = (Calendar)this.GetTemplateChild("PART_Calendar");
            this._popup.Opened += this.OnDropDownOpened;
            this._calendar.SelectedDatesChanged += this.OnCalendarSelectedDatesChanged;
            this._calendar.DisplayModeChanged += this.OnCalendarDisplayModeChanged;
        }

        private void OnDropDownOpened(object sender, EventArgs e)
        {
            DateTime? value = this.Value as DateTime?;
            this._opening = true;
            this._calendar.DisplayMode = this.MinCalendarMode;
            this._calendar.SelectedDate = this.MinCalendarMode == CalendarMode.Month ? value : null;
            this._calendar.DisplayDate = value ?? DateTime.Today;
            this._opening = false;
        }

        private void OnCalendarSelectedDatesChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!this._opening && this._calendar.SelectedDate.HasValue)
                this.PickDate(this._calendar.SelectedDate.Value);
        }

        private void OnCalendarDisplayModeChanged(object sender, CalendarModeChangedEventArgs e)
        {
            // Choosing a month (or a year) zooms the calendar in; below MinCalendarMode that choice is the value.
            if (e.NewMode < this.MinCalendarMode)
                this.PickDate(this._calendar.DisplayDate);
        }

        private void PickDate(DateTime date)
        {
            this._popup.SetCurrentValue(Popup.IsOpenProperty, false);
            this.SetCurrentValue(ValueProperty, date);
        }

        #endregion

        #region Value conversion

        /// <summary>
        /// A digit position for each date letter; / and : stay the culture's separators, the rest literals.
        /// </summary>
        protected override string ToProviderMask(string mask)
        {
            return string.Concat(mask.Select(c => "dMyHhms".IndexOf(c) >= 0 ? "0" : c == '/' || c == ':' ? c.ToString() : "\\" + c));
        }

        /// <summary>
        /// An empty editor is no date (null); otherwise the complete text must be a date of the mask's format.
        /// </summary>
        protected override bool TryGetValue(MaskedTextProvider provider, out object value)
        {
            DateTime date = default(DateTime);
            bool valid = provider.MaskCompleted && DateTime.TryParseExact(provider.ToString(false, true), this.Mask,
                CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
            value = valid ? (object)date : null;
            return valid || provider.AssignedEditPositionCount == 0;
        }

        /// <summary>
        /// The date written in the mask's format.
        /// </summary>
        protected override string FormatValue(object value)
        {
            return ((DateTime)value).ToString(this.Mask, CultureInfo.CurrentCulture);
        }

        #endregion
    }
}
