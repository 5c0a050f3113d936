/*
 * Keeps one checkbox in step with the LED registry value SW_KEEP. The constructor loads it, where
 * "1" means checked and any other value means unchecked, and each toggle writes "1" or "0" back.
 */
using Microsoft.Win32;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace UC_Dynamic
{
    /// <summary>
    /// UC_Panel_Option.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_Option : UserControl
    {
        public UC_Panel_Option()
        {
            InitializeComponent();

            CheckBox_KeepSwitch.IsChecked = (MainData.GetRegKey("LED", "SW_KEEP") == "1") ? true : false;
        }

        private void CheckBox_KeepSwitch_Checked(object sender, RoutedEventArgs e)
        {
            // The checkbox stays disabled while the value is written and is re-enabled about 50 ms
            // later, so a second click cannot land in the middle of the write.
            CheckBox_KeepSwitch.IsEnabled = false;
            MainData.SetRegKey("LED", "SW_KEEP", "1", RegistryValueKind.String);

            Task.Factory.StartNew(() =>
                {
                    Thread.Sleep(50);
                    // The re-enable goes through the dispatcher because the task runs off the UI
                    // thread, and WPF controls may only be changed on the thread that owns them.
                    Application.Current.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            CheckBox_KeepSwitch.IsEnabled = true;
                        })
                    );
                }
            );
        }

        /// <summary>
        /// This handler mirrors the Checked handler, storing "0" with the same 50 ms lock.
        /// </summary>
        private void CheckBox_KeepSwitch_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox_KeepSwitch.IsEnabled = false;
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
    }
}
