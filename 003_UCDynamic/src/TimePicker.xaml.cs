/*
 * Builds a date picker: a button shows the chosen date as "yyyy-MM-dd" and toggles a panel of
 * three list boxes for month names, days and years. The constructor puts today on the button and
 * starts a timer that fills the lists once on the UI thread. Clicking a month or a year rebuilds
 * the day list for that month and keeps the chosen day where it still fits; after any click, the
 * button text is rebuilt from the three selections. All month names and date formats use the en-US
 * culture.
 */
using ixleRex;
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Threading;




namespace UC_Dynamic
{
    /// <summary>
    /// timepicker.xaml 的互動邏輯
    /// </summary>
    public partial class TimePicker : UserControl
    {
        /// <summary>
        /// Kept as a field so that its own callback can stop it after the first run.
        /// </summary>
        private Timer WorkTimer_Load;

        public TimePicker()
        {
            InitializeComponent();

            // One wheel handler serves all three lists.
            time_picker_month.PreviewMouseWheel += uc_product_register_month_PreviewMouseWheel;
            time_picker_day.PreviewMouseWheel += uc_product_register_month_PreviewMouseWheel;
            time_picker_year.PreviewMouseWheel += uc_product_register_month_PreviewMouseWheel;

            // One click handler serves all three lists; it tells them apart by the sender's Name.
            time_picker_month.PreviewMouseLeftButtonUp += ListBoxPreviewMouseLeftButtonUp;
            time_picker_day.PreviewMouseLeftButtonUp += ListBoxPreviewMouseLeftButtonUp;
            time_picker_year.PreviewMouseLeftButtonUp += ListBoxPreviewMouseLeftButtonUp;

            // The button shows today before the lists are filled.
            time_picker1.Content = DateTime.Now.ToString("yyyy-MM-dd", new CultureInfo("en-US"));

            // A due time of 0 runs the callback at once on a pool thread; Dispatcher.Invoke moves
            // the list filling onto the UI thread, and Change(-1, -1) then cancels the 15-second
            // period, so the lists load only once.
            WorkTimer_Load = new Timer((state) => {

                Dispatcher.Invoke(new Action(() => {

                    LoadDateTimerList();
                }));

                WorkTimer_Load.Change(-1, -1);

            }, null, TimeSpan.FromMilliseconds(0), TimeSpan.FromMilliseconds(15000));

        }

        private void LoadDateTimerList()
        {
            try
            {
                // MonthNames holds 13 entries and the last one is empty; the filter leaves the 12
                // real names.
                var MonthList = new CultureInfo("en-US").DateTimeFormat.MonthNames;
                MonthList = MonthList.Where(x => string.IsNullOrEmpty(x) == false).ToArray();
                time_picker_month.ItemsSource = MonthList;
                // Days run from 1 to the length of the current month; for example, February 2024
                // gives 1 to 29.
                int[] numbers = Enumerable.Range(1, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month)).ToArray();
                time_picker_day.ItemsSource = numbers;
                // Thirteen years starting three years back; for example, in 2025 this gives 2022
                // to 2034.
                var YearList = Enumerable.Range(DateTime.Now.Year - 3, 13);
                time_picker_year.ItemsSource = YearList.ToArray();

                int nSelectedMonthIndex = 0;
                int nSelectedDayIndex = 0;
                int nSelectedYearIndex = 0;

                // Today's month, day and year are all inside the lists built above, so each
                // IndexOf finds an entry.
                nSelectedMonthIndex = time_picker_month.Items.IndexOf(new CultureInfo("en-US").DateTimeFormat.GetMonthName(DateTime.Now.Month));
                nSelectedDayIndex = time_picker_day.Items.IndexOf(DateTime.Now.Day);
                nSelectedYearIndex = time_picker_year.Items.IndexOf(DateTime.Now.Year);

                time_picker_month.SelectedItem = time_picker_month.Items[nSelectedMonthIndex];
                time_picker_day.SelectedItem = time_picker_day.Items[nSelectedDayIndex];
                time_picker_year.SelectedItem = time_picker_year.Items[nSelectedYearIndex];

                // 捲動到該月份(年份)為止
                time_picker_month.ScrollIntoView(time_picker_month.Items[nSelectedMonthIndex]);
                time_picker_day.ScrollIntoView(time_picker_day.Items[nSelectedDayIndex]);
                time_picker_year.ScrollIntoView(time_picker_year.Items[nSelectedYearIndex]);
            }
            catch
            {
                // On failure, only the month list is reset, and it uses the unfiltered names,
                // including the empty 13th entry; the day and year lists stay as they were.
                time_picker_month.ItemsSource = new CultureInfo("en-US").DateTimeFormat.MonthNames;
            }
        }

        private void Time_picker1_Click(object sender, RoutedEventArgs e)
        {
            if (time_picker1_listbox.Visibility == Visibility.Visible)
            {
                time_picker1_listbox.Visibility = Visibility.Hidden;
                // Closing the panel parses the button text back into a date and rebuilds the
                // lists, so the day list matches that date's month, while the year range still
                // follows the current year.
                DateTime dt = Convert.ToDateTime(time_picker1.Content, new CultureInfo("en-US"));
                var textList = new CultureInfo("en-US").DateTimeFormat.MonthNames;
                textList = textList.Where(x => string.IsNullOrEmpty(x) == false).ToArray();
                time_picker_month.ItemsSource = textList;
                int[] numbers = Enumerable.Range(1, DateTime.DaysInMonth(dt.Year, dt.Month)).ToArray();
                time_picker_day.ItemsSource = numbers;
                var YearList = Enumerable.Range(DateTime.Now.Year - 3, 13);
                time_picker_year.ItemsSource = YearList.ToArray();
                time_picker1.Content = dt.ToString("yyyy-MM-dd", new CultureInfo("en-US"));
            }
            else if (time_picker1_listbox.Visibility == Visibility.Hidden)
            {
                time_picker1_listbox.Visibility = Visibility.Visible;
                // Scrolling reads Items at each SelectedIndex, which would throw for an index of
                // -1, so it runs only when all three lists have a selection.
                if (time_picker_month.SelectedIndex >= 0 && time_picker_day.SelectedIndex >= 0 && time_picker_year.SelectedIndex >= 0)
                {
                    // 捲動到該月份(年份)為止
                    time_picker_month.ScrollIntoView(time_picker_month.Items[time_picker_month.SelectedIndex]);
                    time_picker_day.ScrollIntoView(time_picker_day.Items[time_picker_day.SelectedIndex]);
                    time_picker_year.ScrollIntoView(time_picker_year.Items[time_picker_year.SelectedIndex]);
                }
            }
        }

        private void ListBoxPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var ListBox = sender as ListBox;
            // Only a month or a year change can change the day count; a day click goes straight to
            // rebuilding the text.
            if (ListBox.Name == nameof(time_picker_month) || ListBox.Name == nameof(time_picker_year))
            {
                string nSelectedMonth = "";
                string nSelectedDay = "";
                string nSelectedYear = "";
                string nSelectedDate = "";
                try
                {
                    nSelectedMonth = time_picker_month.Items[time_picker_month.SelectedIndex].ToString();
                    // The full month name becomes its number without padding; for example,
                    // "February" gives "2".
                    nSelectedMonth = DateTime.ParseExact(nSelectedMonth, "MMMM", new CultureInfo("en-US")).Month.ToString();
                    // The day can be unselected, and then it is kept as null.
                    nSelectedDay = time_picker_day.SelectedIndex >= 0 ? time_picker_day.Items[time_picker_day.SelectedIndex].ToString() : null;
                    nSelectedYear = time_picker_year.Items[time_picker_year.SelectedIndex].ToString();
                    nSelectedDate = nSelectedYear + "-" + nSelectedMonth;
                    // A string like "2024-2" parses to the first of that month, and only its year
                    // and month are used.
                    DateTime dt = Convert.ToDateTime(nSelectedDate, new CultureInfo("en-US"));

                    int[] numbers = Enumerable.Range(1, DateTime.DaysInMonth(dt.Year, dt.Month)).ToArray();
                    // The day list is replaced by the new month's length; for example, 2024-2
                    // gives 1 to 29.
                    time_picker_day.ItemsSource = numbers;
                }
                catch (Exception ex)
                {
                    C_Log.Print("TimePicker(3):" + ex.ToString());
                }

                try
                {
                    //如果日期為閏月2月且day=29，year不能被4整除(28)，年份可被4整除(29)，若可被4整除但不能被100整除(28)，若 year能被400整除(29)
                    if (nSelectedMonth == "2" && Convert.ToInt32(nSelectedDay) >= 29)
                    {
                        if (Convert.ToInt32(nSelectedYear) % 4 != 0)
                        {
                            nSelectedDay = "28";
                        }
                        else if (Convert.ToInt32(nSelectedYear) % 4 == 0 && Convert.ToInt32(nSelectedYear) % 100 != 0)
                        {
                            nSelectedDay = "29";
                        }

                        else if (Convert.ToInt32(nSelectedYear) % 100 == 0 && Convert.ToInt32(nSelectedYear) % 400 != 0)
                        {
                            nSelectedDay = "28";
                        }
                        else if (Convert.ToInt32(nSelectedYear) % 400 == 0)
                        {
                            nSelectedDay = "29";
                        }
                    }
                    try
                    {
                        // Days start at 1, so the index is the day minus one. A day of 31 against
                        // a 30-day list, or a null day, throws here and is only logged.
                        time_picker_day.SelectedItem = time_picker_day.Items[int.Parse(nSelectedDay) - 1];
                        time_picker_day.ScrollIntoView(time_picker_day.Items[time_picker_day.SelectedIndex]);
                    }
                    catch (Exception ex)
                    {
                        C_Log.Print("TimerPickerEx(1):" + ex.ToString());
                    }
                }
                catch (Exception)
                {
                    //直接挑今天的日期
                    int nSelectedDayIndex = 0;
                    // Reached if parsing the saved strings throws; the day list then falls back to
                    // today's day number.
                    nSelectedDayIndex = time_picker_day.Items.IndexOf(DateTime.Now.Day);
                    time_picker_day.SelectedItem = time_picker_day.Items[nSelectedDayIndex];
                    time_picker_day.ScrollIntoView(time_picker_day.Items[time_picker_day.SelectedIndex]);
                }
            }

            try
            {
                // The text is built only when all three lists have a selection.
                if (time_picker_month.SelectedIndex >= 0 && time_picker_day.SelectedIndex >= 0 && time_picker_year.SelectedIndex >= 0)
                {
                    string textMonth = "";
                    string textDay = "";
                    string textYear = "";
                    string textDate = "";
                    // from full month name to digital number
                    textMonth = time_picker_month.Items[time_picker_month.SelectedIndex].ToString();
                    // The "00" format pads to two digits, so 2 becomes "02" and the text fits
                    // "yyyy-MM-dd".
                    textMonth = DateTime.ParseExact(textMonth, "MMMM", new CultureInfo("en-US")).Month.ToString("00");
                    // The day items come from Enumerable.Range, so each one unboxes as an int.
                    textDay = ((int)(time_picker_day.Items[time_picker_day.SelectedIndex])).ToString("00");
                    textYear = time_picker_year.Items[time_picker_year.SelectedIndex].ToString();
                    textDate = textYear + "-" + textMonth + "-" + textDay;
                    // A day list left from another month can hold a day past this month's end,
                    // e.g. "2026-04-31"; such a date throws here and is logged, so the button
                    // keeps a date that Time_picker1_Click can parse back.
                    DateTime.ParseExact(textDate, "yyyy-MM-dd", new CultureInfo("en-US"));
                    time_picker1.Content = textDate;
                }
            }
            catch (Exception ex)
            {
                C_Log.Print("TimePickerEx(2):" + ex.ToString());
            }
        }


        /// <summary>
        /// A positive delta runs LineDownCommand and a negative one runs LineUpCommand, each on the
        /// element under the pointer, so every wheel notch moves the list by one line.
        /// </summary>
        private void uc_product_register_month_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Delta > 0)
            {
                ScrollBar.LineDownCommand.Execute(null, e.OriginalSource as IInputElement);
            }
            if (e.Delta < 0)
            {
                ScrollBar.LineUpCommand.Execute(null, e.OriginalSource as IInputElement);
            }
            // Marking the event handled stops the list's own wheel scrolling from also running.
            e.Handled = true;
        }
    }
}
