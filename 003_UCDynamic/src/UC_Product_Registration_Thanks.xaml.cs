/*
 * Shows a thank-you page after a product registration, built from the serial number and product
 * type. The constructor picks the second benefits line by type, and for VGA, GEAR and OTHER it
 * closes the shared popup window at once. The questionnaire button opens the survey page for the
 * serial, then moves on to the next record in the shared _notRegister list. When that list is
 * empty, it closes the popup and refreshes the device page instead.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Diagnostics;
using ixleRex;
using Microsoft.Win32;

namespace UC_Dynamic
{
    using static DataCenter;
  
    /// <summary>
    /// Interaction logic for UC_Product_Registration_Thanks.xaml
    /// </summary>
    public partial class UC_Product_Registration_Thanks : UserControl
    {
        /// <summary>
        /// Serial number used to build the survey address in Questionnaire_Click.
        /// </summary>
        private string g_sn;
        REGISTER_PRODUCT_TYPE g_type;
        public UC_Product_Registration_Thanks(string sn,REGISTER_PRODUCT_TYPE type)
        {
            InitializeComponent();
            g_sn = sn;
            g_type = type;            
            C_Log.Print(string.Format( "Thanks, type: {0}" ,type));
            // Only MB depends on the platform: Platform_Type 2 selects T_Enjoy_Benefits2_2, and
            // any other value selects T_Enjoy_Benefits2_1. Every other case that sets the text,
            // including default, uses T_Enjoy_Benefits2_2.
            switch (type)
            {
                case REGISTER_PRODUCT_TYPE.MB:
                    if (PlatformInfo.Platform_Type == 2)
                        Enjoy_Benefits2.Text = (string)FindResource("T_Enjoy_Benefits2_2");
                    else
                        Enjoy_Benefits2.Text = (string)FindResource("T_Enjoy_Benefits2_1");
                    break;
                case REGISTER_PRODUCT_TYPE.VGA:
                    // Closes the popup while the page is still being constructed, so the thank-you
                    // content is not kept open for this type.
                    _W_RegisterPopContent.Close_Window();
                    break;
                case REGISTER_PRODUCT_TYPE.NB:
                    Enjoy_Benefits2.Text = (string)FindResource("T_Enjoy_Benefits2_2");
                    break;
                case REGISTER_PRODUCT_TYPE.MONITOR:
                    Enjoy_Benefits2.Text = (string)FindResource("T_Enjoy_Benefits2_2");
                    break;
                case REGISTER_PRODUCT_TYPE.AIO:
                    Enjoy_Benefits2.Text = (string)FindResource("T_Enjoy_Benefits2_2");
                    break;
                case REGISTER_PRODUCT_TYPE.DESKTOP:
                    Enjoy_Benefits2.Text = (string)FindResource("T_Enjoy_Benefits2_2");
                    break;
                case REGISTER_PRODUCT_TYPE.GEAR:
                    _W_RegisterPopContent.Close_Window();
                    break;
                case REGISTER_PRODUCT_TYPE.VORTEX:
                    Enjoy_Benefits2.Text = (string)FindResource("T_Enjoy_Benefits2_2");
                    break;
                case REGISTER_PRODUCT_TYPE.WORKSTATION:
                    Enjoy_Benefits2.Text = (string)FindResource("T_Enjoy_Benefits2_2");
                    break;
                case REGISTER_PRODUCT_TYPE.OTHER:
                    _W_RegisterPopContent.Close_Window();
                    break;
                default:
                    Enjoy_Benefits2.Text = (string)FindResource("T_Enjoy_Benefits2_2");
                    break;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Uses the same popup background as the registration help page.
            _W_RegisterPopContent.setWindowBackground((BitmapImage)System.Windows.Application.Current.Resources["DC_PNG_POP_BG"]);
        }

        private void Product_Registration_Thanks_Close_Click(object sender, RoutedEventArgs e)
        {
            C_Log.Print("Product Registration Thanks Close click");
            _W_RegisterPopContent.Close_Window();
        }

        private void Questionnaire_Click(object sender, RoutedEventArgs e)
        {
            C_Log.Print("Questionnaire click");
            string link = string.Format("https://register.vendor.example/page/goto_survey/{0}", g_sn);
            // Process.Start opens the address through the shell. Launch errors are swallowed so
            // the flow still moves to the next registration step.
            try
            {
                Process.Start(link);
            }
            catch
            {
            }
            // When unregistered records remain, the first one is shown for registration in the
            // same popup.
            if (_notRegister.Any())
            {
                _Product_Registration = new UC_Product_Registration(_notRegister[0]);
                _W_RegisterPopContent.setUC(_Product_Registration);
            }
            else
            {
                // With nothing left to register, closes the popup and rebuilds the device page so
                // it reflects the finished registrations.
                _W_RegisterPopContent.Close_Window();
                Class_Login._Container.ReplaceUC(new UC_MyDevice());
                _W_RegisterPopContent.setUC(_Product_Registration_Thanks);
            }
        }

        private void Extends_Warranty_Click(object sender, RoutedEventArgs e)
        {
            // Opens the warranty page through the shell; any launch error is ignored and the page
            // stays as it is.
            try
            {
                Process.Start("https://www.vendor.example/page/warranty");
            }
            catch
            {
            }
        }
    }
}
