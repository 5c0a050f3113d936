/*
 * Style entry in the main window's style combo box that remembers its position and, when its grid
 * or border is clicked, selects that position and closes the drop-down.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;

namespace UC_Dynamic
{
    public partial class UserControl_StyleCBItem : ComboBoxItem
    {
        public int index = -1;
        public UserControl_StyleCBItem(int _index)
        {
            InitializeComponent();
            index = _index;
        }

        /// <summary>
        /// Sets UI Automation names, e.g. "Rainbow" gives the item "Rainbow", its inner item part
        /// "LED style Rainbow" and its name part "LED style name Rainbow".
        /// </summary>
        public void SetNameProperty(String name_property)
        {
            this.SetValue(AutomationProperties.NameProperty, name_property);
            item.SetValue(AutomationProperties.NameProperty, ("LED style "+name_property));
            name.SetValue(AutomationProperties.NameProperty, ("LED style name " + name_property));
        }

        /// <summary>
        /// Selects by stored position, so with the default index of -1 a click would clear the
        /// combo box's selection.
        /// </summary>
        private void Grid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MainData.main_window.ComboBox_Style.SelectedIndex = index;
            MainData.main_window.ComboBox_Style.IsDropDownOpen = false; 
        }

        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MainData.main_window.ComboBox_Style.SelectedIndex = index;
            MainData.main_window.ComboBox_Style.IsDropDownOpen = false;
        }
    }
}
