/*
 * Two one-way XAML binding converters: one joins two bound values into a single "value:value" text
 * for an automation name, the other collapses an element unless it is bound to a non-empty string.
 * ConvertBack throws in both.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace UC_Dynamic.Converters
{
    #region UwpDescToAutomationNameConverter
    public class UwpDescToAutomationNameConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type TargetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null input or any count other than two gives an empty name; for example, a single
            // bound value gives "".
            if (values == null)
            { return ""; }

            if (values.Length != 2)
            {
                return "";
            }

            // Each value is turned into text before joining, so "Photos" and "Free" give
            // "Photos:Free".
            string strVal = System.Convert.ToString(values[0]);
            string strVar = System.Convert.ToString(values[1]);

            return strVal + ":" + strVar;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
    #endregion

    #region StringToVisibleConverter
    public class StringToVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type TargetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a non-empty string is Visible. Null, a non-string value or "" collapse the
            // element, while whitespace such as " " stays Visible.
            if (value == null)
            { return Visibility.Collapsed; }

            if (value is string)
            {
                if (string.IsNullOrEmpty((string)value))
                {
                    return Visibility.Collapsed;
                }
            }
            else
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
    #endregion
}
