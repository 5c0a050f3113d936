/*
 * Shows one device registration record as a card: the localized category, the product name, the
 * external code or serial number, the purchase date and the product picture. An unregistered
 * record shows a register button, and a registered one shows its survey details instead. The
 * survey button is hidden for the OTHER and GEAR types. The register button adds the record to
 * DataCenter._notRegister and opens the registration page in the shared pop-up, or shows a
 * no-network warning on a blank page. The detail and survey buttons open web pages and ignore any
 * failure to launch them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using System.IO;

namespace UC_Dynamic
{
    /// <summary>
    /// Interaction logic for UC_BP_Device_Component.xaml
    /// </summary>
    public partial class UC_BP_Device_Component : UserControl
    {
        /// <summary>
        /// Record shown by this card; the click handlers and the survey link all read from it.
        /// </summary>
        DataCenter.st_Registration g_registration_data;
        public UC_BP_Device_Component(DataCenter.st_Registration data)
        {
            InitializeComponent();

            g_registration_data = data;
            g_registration_data.bIsRegistered = data.bIsRegistered;
            component_type.Text = Get_Display_Type_Name(g_registration_data.type);
            component_product_name.Text = g_registration_data.csProductName;

            // A non-empty external code is shown in place of the serial number.
            if (!string.IsNullOrEmpty(g_registration_data.csExternalCode))
                component_sn.Text = g_registration_data.csExternalCode;
            else
                component_sn.Text = g_registration_data.csSerialNumber;

            // The purchase date and the warranty label are filled only when a date is stored.
            // Otherwise they keep their XAML defaults.
            if (g_registration_data.csPurchaseDate != "")
            {
                component_purchased_date.Text = g_registration_data.csPurchaseDate;
                component_warranty.Text = (string)FindResource("T_String_Warranty");                
            }

            // Registration state decides which of the register button and the survey detail panel
            // is visible.
            if (g_registration_data.bIsRegistered)
            {
                component_btn_registration.Visibility = Visibility.Hidden;
                component_survey_detail.Visibility = Visibility.Visible;
            }
            else
            {
                component_btn_registration.Visibility = Visibility.Visible;
                component_survey_detail.Visibility = Visibility.Hidden;
            }

            if (g_registration_data.type == DataCenter.REGISTER_PRODUCT_TYPE.OTHER || g_registration_data.type == DataCenter.REGISTER_PRODUCT_TYPE.GEAR)
                component_btn_survey.Visibility = Visibility.Hidden;

            // The picture is loaded only if the file exists, from an absolute path. Loaded repeats
            // the same step.
            if (File.Exists(g_registration_data.csProductPicPath))
            {
                BitmapImage bi = new BitmapImage(new Uri(g_registration_data.csProductPicPath, UriKind.Absolute));
                img_product.Source = bi;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (File.Exists(g_registration_data.csProductPicPath))
            {
                BitmapImage bi = new BitmapImage(new Uri(g_registration_data.csProductPicPath, UriKind.Absolute));
                img_product.Source = bi;
            }
        }

        private void Product_Registration_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Product Registration click");
            // Offline, the pop-up gets an empty UserControl so the warning shows without a page,
            // and the pop-up window stack is cleared.
            if (!Class_Login.Check_Internet_Conn())
            {
                ixleRex.C_Log.Print("NoNetwork");
                DataCenter._W_RegisterPopContent.setUC(new UserControl());
                DataCenter._W_RegisterPopContent.Show();
                DataCenter._W_RegisterPopContent.Show_Warning((string)TryFindResource("T_String_No_Network"));
                Class_Login._PopWindow_Stack.Clear();
            }
            else
            {
                // The list is created here if no earlier step set it.
                if (DataCenter._notRegister == null)
                    DataCenter._notRegister = new List<DataCenter.st_Registration>();

                // Nothing checks for an existing entry, so each click appends this record again
                // before the registration page opens with it.
                DataCenter._notRegister.Add(g_registration_data);
                DataCenter._BP_Product_Registration = new UC_BP_Product_Registration(g_registration_data);
                DataCenter._W_RegisterPopContent.setUC(DataCenter._BP_Product_Registration);
                DataCenter._W_RegisterPopContent.Show();
            }
        }

        /// <summary>
        /// Maps the product type to a localized category string from resources. OTHER and any type
        /// not listed give the literal text "Other".
        /// </summary>
        private string Get_Display_Type_Name(DataCenter.REGISTER_PRODUCT_TYPE type)
        {
            string type_name = null;

            switch (type)
            {
                case DataCenter.REGISTER_PRODUCT_TYPE.MB:
                    type_name = (string)FindResource("T_Category_Motherboard");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.VGA:
                    type_name = (string)FindResource("T_Category_Graphics_Card");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.NB:
                    type_name = (string)FindResource("T_Category_NoteBook");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.MONITOR:
                    type_name = (string)FindResource("T_Category_Monitor");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.WORKSTATION:
                    type_name = (string)FindResource("T_Category_Workstation");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.DESKTOP:
                    type_name = (string)FindResource("T_Category_Desktop");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.VORTEX:
                    type_name = (string)FindResource("T_Category_Vortex");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.AIO:
                    type_name = (string)FindResource("T_Category_AIO");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.GEAR:
                    type_name = (string)FindResource("T_Category_Gaming_Gear");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.OTHER:
                    type_name = "Other";
                    break;
                default:
                    type_name = "Other";
                    break;
            }
            return type_name;
        }

        private void Detail_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Detail click");
            // The address is handed to the system to open. Any exception from the launch is caught
            // and dropped, so the user sees nothing if it fails.
            try
            {
                System.Diagnostics.Process.Start("https://www.pelravel.com/");
            }
            catch
            {
                
            }
        }

        private void Survey_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Survey click");

            string link = Create_Survey_Link();

            try
            {
                System.Diagnostics.Process.Start(link);
            }
            catch
            {

            }
        }

        /// <summary>
        /// The survey address ends in the serial number, even when the card shows the external
        /// code. For example, serial ABC123 gives a link ending in goto_survey/ABC123.
        /// </summary>
        private string Create_Survey_Link()
        {
            string type_name;
            switch (g_registration_data.type)
            {
                case DataCenter.REGISTER_PRODUCT_TYPE.MB:
                    type_name = "mb";
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.VGA:
                    type_name = (string)FindResource("T_Category_Graphics_Card");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.NB:
                    type_name = "nb";
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.MONITOR:
                    type_name = (string)FindResource("T_Category_Monitor");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.WORKSTATION:
                    type_name = (string)FindResource("T_Category_Workstation");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.DESKTOP:
                    type_name = (string)FindResource("T_Category_Desktop");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.VORTEX:
                    type_name = (string)FindResource("T_Category_Vortex");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.AIO:
                    type_name = (string)FindResource("T_Category_AIO");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.GEAR:
                    type_name = (string)FindResource("T_Category_Gaming_Gear");
                    break;
                default:
                    type_name = "Other";
                    break;
            }

            string link = string.Format("https://register.pelravel.com/page/goto_survey/{0}", g_registration_data.csSerialNumber);

            return link;
        }
    }
}
