/*
 * Settings panel that binds four switches to values under the LED registry key and mirrors the
 * voice switch onto the main window's voice icon. initial() loads every switch and only then sets
 * bInit. The guarded handlers ignore changes until then, so loading a value does not write it
 * straight back, and Button_Back_Click clears bInit again. Every handler briefly disables its
 * checkbox and re-enables it from a worker task through the dispatcher. Turning voice control on
 * for platform 2 after the version check uses the VoiceDownload registry value as a state shared
 * with outside code. The panel waits for that state to change and reports the result through
 * MainData.main_window and DataCenter.Transfer_ToUI.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Threading;
using Microsoft.Win32;


namespace UC_Dynamic
{
    /// <summary>
    /// UC_Panel_Settings.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_Settings : UserControl
    {        
        /// <summary>
        /// The message box is hosted in Canvas_Info and stays collapsed until the voice download
        /// reports NoInternet.
        /// </summary>
        private UC_Panel_ML_MessageBox messagebox = new UC_Panel_ML_MessageBox();

        /// <summary>
        /// bInit is false until initial() finishes and is cleared again by Button_Back_Click. While
        /// it is false, the guarded handlers return without touching the registry.
        /// </summary>
        private bool bInit = false;

        public UC_Panel_Settings()
        {
            InitializeComponent();
            Canvas_Info.Children.Add(messagebox);
            messagebox.Visibility = Visibility.Collapsed;
        }

        public void initial()
        {
            CheckBox_KeepSwitch.IsChecked = (MainData.GetRegKey("LED", "SW_KEEP") == "1") ? true : false;
            CheckBox_VoiceSwitch.IsChecked = (MainData.GetRegKey("LED", "VoiceMLSwitch") == "True") ? true : false;

            string strCheck = MainData.GetRegKey("LED", "LED_PowerSaveMode");
            // A value of "Disabled" hides the whole power-save section and gives the voice command
            // title and borders fixed new margins. Any other value only sets the checkbox, where
            // "1" means checked.
            if ( strCheck == "Disabled" )
            {
                canPowerSaveMode.Visibility = Visibility.Collapsed;
                lblVoiceCMDTitle.Margin = new Thickness(0x5ED, 234, 0, 0);
                VoiceCMD_Border_Shadow.Margin = new Thickness(0x5ED, 301, 0, 0);
                VoiceCMD_Border.Margin = new Thickness(0x5ED, 301, 0, 0);
            }
            else
                CheckBox_PowerSaveModeSwitch.IsChecked = (strCheck == "1") ? true : false;
            
            // The voice command section is shown only when the main window is in DQA mode.
            if (MainData.main_window.bDQA_Mode)
                canVoiceCMD.Visibility = Visibility.Visible;
            else
                canVoiceCMD.Visibility = Visibility.Collapsed;

            // Power save can only be changed while the keep switch is on. The Keep handlers
            // enforce the same rule when the user toggles it.
            if (CheckBox_KeepSwitch.IsChecked == false)
                CheckBox_PowerSaveModeSwitch.IsEnabled = false;
            else
                CheckBox_PowerSaveModeSwitch.IsEnabled = true;

            // This is set last so that the IsChecked assignments above are not handled as user
            // changes.
            bInit = true;
        }

        private void ThumbTop_Move(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Pressing this area calls DragMove on the first window in the application's window
            // list.
            System.Windows.Application.Current.Windows
            .OfType<System.Windows.Window>()
            .FirstOrDefault()
            .DragMove();
        }
                
        private void Button_Back_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the flag makes the handlers ignore changes until initial() runs again the
            // next time the panel opens.
            bInit = false;
            MainData.main_window.grid_option.Visibility = Visibility.Collapsed;
        }

        private void CheckBox_KeepSwitch_Checked(object sender, RoutedEventArgs e)
        {
            if (!bInit)
                return;

            CheckBox_KeepSwitch.IsEnabled = false;
            // Turning keep on also unlocks the power-save checkbox, matching the rule applied in
            // initial().
            CheckBox_PowerSaveModeSwitch.IsEnabled = true;
            MainData.SetRegKey("LED", "SW_KEEP", "1", RegistryValueKind.String);

            Task.Factory.StartNew(() =>
            {
                Thread.Sleep(50);
                Application.Current.Dispatcher.BeginInvoke(
                    new Action(() =>
                    {
                        CheckBox_KeepSwitch.IsEnabled = true;
                    })
                );
            }
            );
        }

        private void CheckBox_KeepSwitch_Unchecked(object sender, RoutedEventArgs e)
        {
            if(!bInit)
                return;

            CheckBox_KeepSwitch.IsEnabled = false;
            // The power-save checkbox is locked here, and the timer below re-enables only the keep
            // checkbox, so power save stays locked while keep is off.
            CheckBox_PowerSaveModeSwitch.IsEnabled = false;
            MainData.SetRegKey("LED", "SW_KEEP", "0", RegistryValueKind.String);

            Task.Factory.StartNew(() =>
            {
                Thread.Sleep(50);
                Application.Current.Dispatcher.BeginInvoke(
                    new Action(() =>
                    {
                        CheckBox_KeepSwitch.IsEnabled = true;
                    })
                );
            }
            );
        }

        private void CheckBox_PowerSaveModeSwitch_Checked(object sender, RoutedEventArgs e)
        {
            if (!bInit)
                return;

            CheckBox_PowerSaveModeSwitch.IsEnabled = false;
            // Power save is stored as "1" or "0", the same values initial() reads back.
            MainData.SetRegKey("LED", "LED_PowerSaveMode", "1", RegistryValueKind.String);

            Task.Factory.StartNew(() =>
            {
                Thread.Sleep(50);
                Application.Current.Dispatcher.BeginInvoke(
                    new Action(() =>
                    {
                        CheckBox_PowerSaveModeSwitch.IsEnabled = true;
                    })
                );
            }
            );
        }

        private void CheckBox_PowerSaveModeSwitch_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!bInit)
                return;

            CheckBox_PowerSaveModeSwitch.IsEnabled = false;
            MainData.SetRegKey("LED", "LED_PowerSaveMode", "0", RegistryValueKind.String);

            Task.Factory.StartNew(() =>
            {
                Thread.Sleep(50);
                Application.Current.Dispatcher.BeginInvoke(
                    new Action(() =>
                    {
                        CheckBox_PowerSaveModeSwitch.IsEnabled = true;
                    })
                );
            }
            );
        }

        private void CheckBox_VoiceSwitch_Checked(object sender, RoutedEventArgs e)
        {
            if (!bInit)
                return;

            // The download path is used only when the main window's version check flag is set and
            // the platform value is 2. Every other case just stores the switch.
            if (MainData.main_window.bVC_VersionChecked && DataCenter.PlatformInfo.UI_Platform == 2u)
            {
                // A non-empty VoiceDownload value means an earlier download has not finished and
                // been cleared, so this click does nothing further.
                if (MainData.GetRegKey("LED", "VoiceDownload") != "")
                    return;

                CheckBox_VoiceSwitch.IsEnabled = false;
                CheckBox_VoiceSwitch.Opacity = 0.3;
                // Writing "Downloading" marks the download as started. Outside code must replace
                // this value to end the wait loop below.
                MainData.SetRegKey("LED", "VoiceDownload", "Downloading", RegistryValueKind.String);
                MainData.SetRegKey("LED", "VoiceMLSwitch", "True", RegistryValueKind.String);
                MainData.main_window.SettingZone.icon_Voice.IsChecked = true;


                Task.Factory.StartNew(() =>
                {
                    // The updating notice is only sent if the download is still running after 4
                    // seconds, so short downloads show no notice.
                    Thread.Sleep(4000);
                    string strResult = MainData.GetRegKey("LED", "VoiceDownload");
                    if (strResult == "Downloading")
                    {
                        Application.Current.Dispatcher.BeginInvoke(
                            new Action(() =>
                            {
                                byte[] operation_result = new byte[8];
                                Array.Copy(MainData.CMD_UPDATE_UI_SHOW, 0, operation_result, 0, 8);
                                byte[] strContent = ASCIIEncoding.ASCII.GetBytes(",Voice Control updating");
                                // The message is the 8-byte header copied from CMD_UPDATE_UI_SHOW
                                // followed by the ASCII text. ",Voice Control updating" is 23
                                // bytes, so the array grows to 31 bytes.
                                Array.Resize(ref operation_result, 8 + strContent.Length);
                                Array.Copy(strContent, 0, operation_result, 8, strContent.Length);
                                DataCenter.Transfer_ToUI.Invoke("MainUI", operation_result);
                            })
                        );
                    }

                    // The task polls every 100 ms and has no time limit, so it waits until
                    // VoiceDownload holds something other than "Downloading".
                    while (strResult == "Downloading")
                    {
                        Thread.Sleep(100);
                        strResult = MainData.GetRegKey("LED", "VoiceDownload");
                    }

                    Thread.Sleep(200);
                    // The hide command is sent even when the updating notice was never shown.
                    DataCenter.Transfer_ToUI.Invoke("MainUI", MainData.CMD_UPDATE_UI_HIDE);
                    Application.Current.Dispatcher.BeginInvoke(
                    new Action(() =>
                    {
                        // Clearing VoiceDownload lets the check at the start of this handler pass
                        // on the next attempt.
                        MainData.SetRegKey("LED", "VoiceDownload", "", RegistryValueKind.String);
                        // On "NoInternet" the switch is turned back off and the localized
                        // no-internet text is shown in the hosted message box. Any other result
                        // leaves the switch on.
                        if (strResult == "NoInternet")
                        {
                            CheckBox_VoiceSwitch.IsChecked = false;
                            messagebox.tbxMsg.Text = (string)TryFindResource("StringSentenceMsgNoInternetML");
                            messagebox.Visibility = Visibility.Visible;
                        }
                        CheckBox_VoiceSwitch.IsEnabled = true;
                        CheckBox_VoiceSwitch.Opacity = 1;
                    }));
                });
            }
            else
            {
                // Outside the download path, the switch is stored as "True" and locked for only
                // 100 ms.
                CheckBox_VoiceSwitch.IsEnabled = false;
                MainData.SetRegKey("LED", "VoiceMLSwitch", "True", RegistryValueKind.String);
                MainData.main_window.SettingZone.icon_Voice.IsChecked = true;
                Task.Factory.StartNew(() =>
                {
                    Thread.Sleep(100);
                    Application.Current.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            CheckBox_VoiceSwitch.IsEnabled = true;
                        })
                    );
                }
                );
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one has no bInit check.
        /// </summary>
        private void CheckBox_VoiceSwitch_Unchecked(object sender, RoutedEventArgs e)
        {
            // The checkbox is dimmed as well as disabled while the change settles.
            CheckBox_VoiceSwitch.IsEnabled = false;
            CheckBox_VoiceSwitch.Opacity = 0.3;
            MainData.SetRegKey("LED", "VoiceMLSwitch", "False", RegistryValueKind.String);
            MainData.main_window.SettingZone.icon_Voice.IsChecked = false;
            Task.Factory.StartNew(() =>
            {
                // The lock lasts 2 seconds when the download path applies and 100 ms otherwise.
                if (MainData.main_window.bVC_VersionChecked && DataCenter.PlatformInfo.UI_Platform == 2u)
                    Thread.Sleep(2000);
                else
                    Thread.Sleep(100);
                Application.Current.Dispatcher.BeginInvoke(
                    new Action(() =>
                    {
                        CheckBox_VoiceSwitch.IsEnabled = true;
                        CheckBox_VoiceSwitch.Opacity = 1;
                    })
                );
            }
            );
        }

        /// <summary>
        /// The voice info view is opened here and closed by Button_VoiceInfo_Close_Click.
        /// </summary>
        private void Button_VoiceInfo_Click(object sender, RoutedEventArgs e)
        {
            canVoiceInfo.Visibility = Visibility.Visible;
        }

        private void Button_VoiceInfo_Close_Click(object sender, RoutedEventArgs e)
        {
            canVoiceInfo.Visibility = Visibility.Collapsed;
        }
    }
}
