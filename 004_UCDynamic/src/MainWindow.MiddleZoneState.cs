using System.Windows;
using System.Windows.Controls;

namespace UC_Dynamic
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Passing true for hide hides the device selector, its label, frame and LED caption;
        /// false shows them.
        /// </summary>
        private void MiddleZoneState(bool hide)
        {
            if (hide)
            {
                // Collapsed rather than Hidden, so the hidden parts give up their layout space.
                ComboBox_Device.Visibility = Visibility.Collapsed;
                TextBlock_Device.Visibility = Visibility.Collapsed;
                Border_tbDevice.Visibility = Visibility.Collapsed;
                tbLED.Visibility = Visibility.Collapsed;
            }
            else
            {
                ComboBox_Device.Visibility = Visibility.Visible;
                TextBlock_Device.Visibility = Visibility.Visible;
                Border_tbDevice.Visibility = Visibility.Visible;
                tbLED.Visibility = Visibility.Visible;
            }
        }

    }
}
