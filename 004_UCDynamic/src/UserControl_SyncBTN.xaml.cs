/*
 * Builds a small WPF control that places a toggle button and a sync check box on main_canvas,
 * using a style key and a pipe-separated descriptor. The constructor splits the descriptor into
 * device, start index and count, then copies it into the toggle button's Tag with the style key in
 * front. ModifyTag later lowers the start index by one and rewrites the Tag to match. For the
 * "VID_1462&PID_1562" device, checking or unchecking the sync box swaps which of two color
 * palettes on the main window is visible.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;
using System.Windows.Threading;




namespace UC_Dynamic
{
    /// <summary>
    /// UserControl_SyncBTN.xaml 的互動邏輯
    /// </summary>
    public partial class UserControl_SyncBTN : UserControl
    {
        public int iCount = 0;
        public System.Windows.Controls.Primitives.ToggleButton stack_button = new System.Windows.Controls.Primitives.ToggleButton();
        public System.Windows.Controls.CheckBox SyncCheck = new System.Windows.Controls.CheckBox();
        public int iKeepPartIndex = 0;
        public string ButtonStyle = "";
        public int iStartIndex = -1;
        public bool bSelectAll = false;
        public string sMainDevice = "";
        /// <summary>
        /// _ButtonName needs at least three '|' parts, with whole numbers in the second and third,
        /// or the indexing or Convert.ToInt32 throws. For example, "dev|3|5" gives sMainDevice
        /// "dev", iStartIndex 3 and iCount 5.
        /// </summary>
        public UserControl_SyncBTN(string _ButtonStyle, string _ButtonName)
        {
            InitializeComponent();
            ButtonStyle = _ButtonStyle;

            string[] array = _ButtonName.Split('|');
            sMainDevice = array[0];
            iStartIndex = Convert.ToInt32(array[1]);
            iCount = Convert.ToInt32(array[2]);
           
            
            main_canvas.Children.Clear();
         
            stack_button.Width = 120;
            stack_button.Height = 120;
            stack_button.Style = (Style)this.FindResource(_ButtonStyle);
            stack_button.Margin = new Thickness(0, 21, 0, 0);
            // The Tag becomes style|device|start|count, the layout ModifyTag depends on. If
            // _ButtonName has extra parts they land here too, but ModifyTag rebuilds only the
            // first four.
            stack_button.Tag = _ButtonStyle + "|" + _ButtonName;
            stack_button.IsChecked = false;
            string ButtonName = "";
            // Drops the first 13 characters of the style key, so "Style_Button_MB" yields "MB" and
            // then "motherboard". A key shorter than 13 characters throws. The result becomes the
            // button's UI automation name.
            switch (_ButtonStyle.Substring(13))
            {
                case "MB":
                    ButtonName = "motherboard";
                    break;
                case "NB":
                    ButtonName = "notebook";
                    break;
                default:
                    ButtonName = _ButtonStyle.Substring(13);
                    break;
            }
            stack_button.SetValue(AutomationProperties.NameProperty, "Switch " + ButtonName + " setting");
            main_canvas.Children.Add(stack_button);
        
            SyncCheck.Width = 52;
            SyncCheck.Height = 52;
            if (_ButtonStyle == "Style_Button_AmbiMode")
            {
                SyncCheck.Style = (Style)this.FindResource("Style_Button_AmbiConnect");              
            }
            else
            {
                SyncCheck.Style = (Style)this.FindResource("Style_Button_Sync");
            }
            SyncCheck.Margin = new Thickness(82, 0, 0, 0);
            SyncCheck.IsChecked = false;
            // The handlers are attached only for this device. Each one also needs b1562SpFW on the
            // main window before it changes the palettes.
            if (sMainDevice == "VID_1462&PID_1562")
            {
                SyncCheck.Checked += SyncCheck_Checked;
                SyncCheck.Unchecked += SyncCheck_Unchecked;
            }
                
            SyncCheck.SetValue(AutomationProperties.NameProperty, ButtonName + " sync");

            main_canvas.Children.Add(SyncCheck);

            
           
        }

        private void SyncCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            if (sMainDevice == "VID_1462&PID_1562" && MainData.main_window.b1562SpFW)
            {
                MainData.main_window.ColorPalette.Visibility = Visibility.Visible;
                MainData.main_window.ColorPalette1562.Visibility = Visibility.Hidden;
            }
        }

        private void SyncCheck_Checked(object sender, RoutedEventArgs e)
        {
            if (sMainDevice == "VID_1462&PID_1562" && MainData.main_window.b1562SpFW)
            {
                MainData.main_window.ColorPalette.Visibility = Visibility.Hidden;
                MainData.main_window.ColorPalette1562.Visibility = Visibility.Visible;
            }
        }

        public void ModifyTag()
        {
            // Index 2 is the start index because the style key takes index 0. For example, Tag
            // "S|dev|3|5" becomes "S|dev|2|5". The Tag must have at least four parts.
            string[] mouse_tip = ((string)stack_button.Tag).Split('|');
            iStartIndex--;
            mouse_tip[2] = iStartIndex.ToString();
            stack_button.Tag = mouse_tip[0] + "|" + mouse_tip[1] + "|" + mouse_tip[2] + "|" + mouse_tip[3];
        }
    }
}
