/*
 * Shows a registration-complete screen and moves on after three seconds. A DispatcherTimer then
 * swaps the main container back to UC_MyDevice. It also points the register popup at a thanks
 * control built from the first entry of DataCenter._notRegister, and removes that entry.
 */
using MonitorControlLibrary_MyDevice;
using ixleRex;
using System;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace UC_Dynamic
{
    /// <summary>
    /// UC_Registration_Complete.xaml
    /// </summary>
    public partial class UC_Registration_Complete : System.Windows.Controls.UserControl
    {
        public UC_Registration_Complete()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            DataCenter._W_RegisterPopContent.setWindowBackground((BitmapImage)System.Windows.Application.Current.Resources["DC_PNG_POP_BG"]);
            // The timer lives only in this local, so TimerTick reaches it through sender; stopping
            // and unhooking it there makes the switch run once per load.
            System.Windows.Threading.DispatcherTimer _time_close = new System.Windows.Threading.DispatcherTimer();
            _time_close.Interval = TimeSpan.FromSeconds(3);
            _time_close.Tick += new EventHandler(TimerTick);
            _time_close.Start();
        }
        private void TimerTick(object sender, EventArgs e)
        {
            System.Windows.Threading.DispatcherTimer _time_close = (System.Windows.Threading.DispatcherTimer)sender;
            _time_close.Stop();
            _time_close.Tick -= new EventHandler(TimerTick);
            Class_Login._Container.ReplaceUC(new UC_MyDevice());
            // Entry 0 is read before RemoveAt(0) below, and the list must hold at least one entry;
            // swapping the two lines would build the thanks control for the next product.
            DataCenter._Product_Registration_Thanks = new UC_Product_Registration_Thanks(DB.Get_DB_SN(DataCenter._notRegister[0].csProductName), DataCenter._notRegister[0].type);
            DataCenter._notRegister.RemoveAt(0);
            DataCenter._W_RegisterPopContent.setUC(DataCenter._Product_Registration_Thanks);
        }
    }
}
