/*
 * Drives the Smart RGB settings panel, which switches between a temperature and a weather lighting
 * type and turns the feature on or off. initial() reads the LED registry values and sets the
 * matching check states, preview visibility and icons. The check-box and radio-button handlers
 * redraw the same controls and write each change back through MainData.SetRegKey. All handlers
 * share bInitial and selectedRGBType, and they save nothing until initial() has run. Clicks on the
 * type images and labels go through the radio buttons, so one handler per type owns the redraw and
 * the save.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace UC_Dynamic
{
    /// <summary>
    /// UC_Panel_SmartRGB.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_SmartRGB : UserControl
    {
        /// <summary>
        /// Preloaded icons for each type in default, pressed and disabled states. The selected type
        /// shows its down icon and the other its default icon, and both show their disable icons
        /// while the feature is off.
        /// </summary>
        ImageSource Icon_TypeTempDefault;
        ImageSource Icon_TypeTempDisable;
        ImageSource Icon_TypeTempDown;
        ImageSource Icon_TypeWeatDefault;
        ImageSource Icon_TypeWeatDisable;
        ImageSource Icon_TypeWeatDown;
        
        /// <summary>
        /// 0 means temperature and 1 means weather; any other value is saved as temperature by the
        /// start handler's default case.
        /// </summary>
        int selectedRGBType = 0;

        /// <summary>
        /// False while initial() sets check states, so the Checked and Unchecked handlers this
        /// triggers neither write the registry nor call SmartRGB_Break_Chan; also false until
        /// initial() has first been called.
        /// </summary>
        bool bInitial = false;

        public UC_Panel_SmartRGB()
        {
            InitializeComponent();
            
            // Each resource key must resolve to a value whose string form is an absolute URI,
            // since a missing key gives null from TryFindResource and the call chain then fails.
            Icon_TypeTempDefault = new System.Windows.Media.Imaging.BitmapImage(new Uri(TryFindResource("ML_SmartRGB_Icon_TypeTemp_default").ToString()));
            Icon_TypeTempDown = new System.Windows.Media.Imaging.BitmapImage(new Uri(TryFindResource("ML_SmartRGB_Icon_TypeTemp_down").ToString()));
            Icon_TypeTempDisable = new System.Windows.Media.Imaging.BitmapImage(new Uri(TryFindResource("ML_SmartRGB_Icon_TypeTemp_disable").ToString()));
            Icon_TypeWeatDefault = new System.Windows.Media.Imaging.BitmapImage(new Uri(TryFindResource("ML_SmartRGB_Icon_TypeWeat_default").ToString()));
            Icon_TypeWeatDown = new System.Windows.Media.Imaging.BitmapImage(new Uri(TryFindResource("ML_SmartRGB_Icon_TypeWeat_down").ToString()));
            Icon_TypeWeatDisable = new System.Windows.Media.Imaging.BitmapImage(new Uri(TryFindResource("ML_SmartRGB_Icon_TypeWeat_disable").ToString()));
        }

        /// <summary>
        /// Rebuilds the panel from the registry and must be called before user changes are saved.
        /// Only the exact string Weather selects weather; any other value falls back to
        /// temperature.
        /// </summary>
        public void initial()
        {
            // Cleared first so the IsChecked changes below raise their events without saving or
            // redrawing a second time.
            bInitial = false;

            // type
            if (MainData.GetRegKey("LED", "SmartRGB_Type") == "Weather")
            {                
                // Weather
                rdbTypeWeat.IsChecked = true;

                imgTemperature.Visibility = Visibility.Hidden;
                tblTemp.Visibility = Visibility.Hidden;
                imgWeather.Visibility = Visibility.Visible;
                tblWeat.Visibility = Visibility.Visible;

                selectedRGBType = 1;
            }
            else
            {
                // Temperature
                rdbTypeTemp.IsChecked = true;

                imgTemperature.Visibility = Visibility.Visible;
                tblTemp.Visibility = Visibility.Visible;
                imgWeather.Visibility = Visibility.Hidden;
                tblWeat.Visibility = Visibility.Hidden;

                selectedRGBType = 0;
            }

            // start
            if (MainData.GetRegKey("LED", "SmartRGB_Mode").IndexOf("Enabled") > -1)
            {
                // The mode test is a substring match, so a saved value of *Enabled counts as on
                // while *Disabled does not.
                CheckBox_Start.IsChecked = true;

                // enable
                rdbTypeTemp.IsEnabled = true;
                rdbTypeWeat.IsEnabled = true;

                lblTemp.IsEnabled = true;
                lblWeat.IsEnabled = true;
                lblTemp.Foreground = TryFindResource("Cb_forground_default") as System.Windows.Media.SolidColorBrush;
                lblWeat.Foreground = TryFindResource("Cb_forground_default") as System.Windows.Media.SolidColorBrush;
                imgTemp.IsEnabled = true;
                imgWeat.IsEnabled = true;

                // Example: with selectedRGBType 1 (weather) the temperature image gets its default
                // icon and the weather image its down icon; with 0 it is the reverse.
                imgTemp.Source = selectedRGBType == 1 ? Icon_TypeTempDefault : Icon_TypeTempDown;
                imgWeat.Source = selectedRGBType == 1 ? Icon_TypeWeatDown : Icon_TypeWeatDefault;
            }
            else
            {                
                // When the mode is enabled, the enabled state and icons are drawn above; the
                // disabled state is drawn here.
                CheckBox_Start.IsChecked = false;

                // disable
                rdbTypeTemp.IsEnabled = false;
                rdbTypeWeat.IsEnabled = false;

                lblTemp.Foreground = TryFindResource("ML_SmartRGB_Icon_Type_disable_Foreground") as System.Windows.Media.SolidColorBrush;
                lblWeat.Foreground = TryFindResource("ML_SmartRGB_Icon_Type_disable_Foreground") as System.Windows.Media.SolidColorBrush;
                lblTemp.IsEnabled = false;
                lblWeat.IsEnabled = false;

                imgTemp.Source = Icon_TypeTempDisable;
                imgWeat.Source = Icon_TypeWeatDisable;
                imgTemp.IsEnabled = false;
                imgWeat.IsEnabled = false;              
            }

            // Set last, so only later user changes reach the registry.
            bInitial = true;
        }
        // ----- main drag -----
        private void ThumbTop_Move(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Moves the first window in Application.Current.Windows, not necessarily the one
            // hosting this panel; DragMove needs the left mouse button held, which this
            // mouse-button event provides.
            System.Windows.Window win = System.Windows.Application.Current.Windows.OfType<System.Windows.Window>().FirstOrDefault();
            win.DragMove();
        }

        private void Button_Back_Click(object sender, RoutedEventArgs e)
        {
            // Leaves the panel by hiding the main window's grid_oled container; every change has
            // already been saved by the handlers.
            MainData.main_window.grid_oled.Visibility = Visibility.Hidden;
        }

        #region ----- 位置存取權限 -----
        private void Button_Location_Click(object sender, RoutedEventArgs e)
        {
            using (System.Diagnostics.Process proc = new System.Diagnostics.Process())
            {
                // Opens the Windows location privacy settings page through its ms-settings URI;
                // disposing the Process object afterwards does not close that page.
                proc.StartInfo.FileName = "ms-settings:privacy-location";
                proc.Start();
            }
        }
        #endregion

        #region ----- start -----
        private void CheckBox_Start_Checked(object sender, RoutedEventArgs e)
        {
            // Skipped during initial(), which sets IsChecked itself.
            if (bInitial) 
            {
                MainData.main_window.SmartRGB_Break_Chan();

                // enable
                rdbTypeTemp.IsEnabled = true;
                rdbTypeWeat.IsEnabled = true;

                lblTemp.IsEnabled = true;
                lblWeat.IsEnabled = true;
                lblTemp.Foreground = TryFindResource("Cb_forground_default") as System.Windows.Media.SolidColorBrush;
                lblWeat.Foreground = TryFindResource("Cb_forground_default") as System.Windows.Media.SolidColorBrush;
                imgTemp.IsEnabled = true;
                imgWeat.IsEnabled = true;

                // The radio button that is already checked decides which icon shows pressed,
                // matching selectedRGBType.
                if (rdbTypeTemp.IsChecked == true)
                {                    
                    imgTemp.Source = Icon_TypeTempDown;
                    imgWeat.Source = Icon_TypeWeatDefault;
                }
                else if (rdbTypeWeat.IsChecked == true)
                {
                    imgTemp.Source = Icon_TypeTempDefault;
                    imgWeat.Source = Icon_TypeWeatDown;
                }

                // save
                switch (selectedRGBType)
                {
                    case 1: // weat                        
                        MainData.SetRegKey("LED", "SmartRGB_Type", "Weather", RegistryValueKind.String);
                        break;
                    default: // temp                        
                        MainData.SetRegKey("LED", "SmartRGB_Type", "Temperature", RegistryValueKind.String);
                        break;
                }
                // The leading asterisk is part of the stored value and is harmless to initial(),
                // which only looks for the word inside it.
                MainData.SetRegKey("LED", "SmartRGB_Mode", "*Enabled", RegistryValueKind.String);
            }
        }
        /// <summary>
        /// Only disables and greys out the controls and saves the mode; the stored type is left
        /// alone, so turning the feature back on restores it.
        /// </summary>
        private void CheckBox_Start_Unchecked(object sender, RoutedEventArgs e)
        {
            if (bInitial) 
            {
                // disable
                rdbTypeTemp.IsEnabled = false;
                rdbTypeWeat.IsEnabled = false;

                lblTemp.Foreground = TryFindResource("ML_SmartRGB_Icon_Type_disable_Foreground") as System.Windows.Media.SolidColorBrush;
                lblWeat.Foreground = TryFindResource("ML_SmartRGB_Icon_Type_disable_Foreground") as System.Windows.Media.SolidColorBrush;
                lblTemp.IsEnabled = false;
                lblWeat.IsEnabled = false;

                imgTemp.Source = Icon_TypeTempDisable;
                imgWeat.Source = Icon_TypeWeatDisable;
                imgTemp.IsEnabled = false;
                imgWeat.IsEnabled = false;

                // save
                MainData.SetRegKey("LED", "SmartRGB_Mode", "*Disabled", RegistryValueKind.String);
            }
        }
        #endregion

        #region ----- type -----
        /// <summary>
        /// Runs only when the radio button changes to checked, from a direct click or from the
        /// image and label handlers below; it redraws the icons and previews, updates
        /// selectedRGBType and saves the type at once.
        /// </summary>
        private void RdbTypeTemp_Checked(object sender, RoutedEventArgs e)
        {
            if (bInitial)
            {
                imgTemp.Source = Icon_TypeTempDown;
                imgWeat.Source = Icon_TypeWeatDefault;

                imgTemperature.Visibility = Visibility.Visible;
                tblTemp.Visibility = Visibility.Visible;
                imgWeather.Visibility = Visibility.Hidden;
                tblWeat.Visibility = Visibility.Hidden;

                selectedRGBType = 0;

                MainData.SetRegKey("LED", "SmartRGB_Type", "Temperature", RegistryValueKind.String);
            }
        }

        /// <summary>
        /// Mirror of the temperature handler for the weather type, setting selectedRGBType to 1.
        /// </summary>
        private void RdbTypeWeat_Checked(object sender, RoutedEventArgs e)
        {
            if (bInitial)
            {
                imgTemp.Source = Icon_TypeTempDefault;
                imgWeat.Source = Icon_TypeWeatDown;

                imgTemperature.Visibility = Visibility.Hidden;
                tblTemp.Visibility = Visibility.Hidden;
                imgWeather.Visibility = Visibility.Visible;
                tblWeat.Visibility = Visibility.Visible;

                selectedRGBType = 1;

                MainData.SetRegKey("LED", "SmartRGB_Type", "Weather", RegistryValueKind.String);
            }
        }

        /// <summary>
        /// Checking the radio button lets RdbTypeTemp_Checked do the work; setting it when it is
        /// already checked raises no event, and while the feature is off the image is disabled and
        /// receives no mouse events.
        /// </summary>
        private void ImgTemp_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            rdbTypeTemp.IsChecked = true;
        }
        private void ImgWeat_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            rdbTypeWeat.IsChecked = true;
        }
        /// <summary>
        /// The labels behave as their images do, including being disabled while the feature is off.
        /// </summary>
        private void LblTemp_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            rdbTypeTemp.IsChecked = true;
        }
        private void LblWeat_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            rdbTypeWeat.IsChecked = true;
        }
        #endregion
    }
}
