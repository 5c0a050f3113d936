/*
 * Displays one product registration record as a card. The constructor keeps the record in a field
 * and sets the labels and button visibility from it, and the Loaded handler shows the product
 * picture if its file exists. Clicking the registration button either shows a no-network warning
 * in the shared DataCenter pop-up window, or appends the record to DataCenter._notRegister and
 * hosts a new registration control for it in that window. The detail and survey buttons open web
 * pages through the default handler, with the survey page addressed by the escaped serial number.
 * DataCenter._W_RegisterPopContent must already exist before the registration button is clicked,
 * because it is used without a null check.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;
using ixleRex;
using System.IO;
using System.Diagnostics;
using System.Windows.Threading;
using System.Resources;

namespace UC_Dynamic
{
    /// <summary>
    /// UC_Device_Component.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Device_Component : UserControl
    {
        /// <summary>
        /// Record behind this card, read by every handler below and handed to the registration
        /// control and the pending list.
        /// </summary>
        private DataCenter.st_Registration    g_registration_data;

        public UC_Device_Component(DataCenter.st_Registration data)
        {
            InitializeComponent();
            g_registration_data = data;

            g_registration_data.bIsRegistered = data.bIsRegistered;

            // The category label comes from localized resources through Get_Display_Type_Name.
            component_type.Text = Get_Display_Type_Name(g_registration_data.type);
            component_product_name.Text = g_registration_data.csProductName;
            // The external code takes precedence as the displayed serial, and csSerialNumber is
            // used only when the external code is null or empty.
            if (!string.IsNullOrEmpty(g_registration_data.csExternalCode))
                component_sn.Text = g_registration_data.csExternalCode;
            else
                component_sn.Text = g_registration_data.csSerialNumber;
            // The date and warranty labels are filled only when csPurchaseDate is not the empty
            // string; otherwise these two labels are left untouched.
            if (g_registration_data.csPurchaseDate != "")
            {
                component_purchased_date.Text = g_registration_data.csPurchaseDate;
                component_warranty.Text = (string)FindResource("T_String_Warranty");
            }

            // Registered products swap the registration button for the survey detail panel; Hidden
            // rather than Collapsed keeps each element's layout space reserved.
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

            // OTHER and GEAR products never show the survey button, whatever their registration
            // state.
            if ((g_registration_data.type == DataCenter.REGISTER_PRODUCT_TYPE.OTHER) || (g_registration_data.type == DataCenter.REGISTER_PRODUCT_TYPE.GEAR))
                component_btn_survey.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// The picture is set only when csProductPicPath names an existing file; a missing file
        /// leaves img_product unchanged.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if(File.Exists(g_registration_data.csProductPicPath)) //img path exist or not
            {
                BitmapImage image = new BitmapImage(new Uri(g_registration_data.csProductPicPath, UriKind.Absolute));
                img_product.Source = image;
            }
        }

        private void Product_Registration_Click(object sender, RoutedEventArgs e)
        {
            C_Log.Print("Product Registration click");

            // 1. check internet
            if (Class_Login.Check_Internet_Conn() == false)
            {
                // Error window for no network            
                C_Log.Print("NoNetwork");
                // With no connection, the shared window gets an empty UserControl as content so
                // only the warning is shown, and the pop-up stack is cleared afterwards.
                DataCenter._W_RegisterPopContent.setUC(new UserControl());
                DataCenter._W_RegisterPopContent.Show();
                DataCenter._W_RegisterPopContent.Show_Warning((string)TryFindResource("T_String_No_Network"));
                Class_Login._PopWindow_Stack.Clear();
            }
            else
            {
                // The pending list is created on first use, and every click appends this card's
                // record, including repeat clicks for the same product.
                if (DataCenter._notRegister == null)
                    DataCenter._notRegister = new List<DataCenter.st_Registration>();
                
                DataCenter._notRegister.Add(g_registration_data);
                // A fresh registration control is built for this record on each click and stored
                // in DataCenter before the shared window hosts it.
                DataCenter._Product_Registration = new UC_Product_Registration(g_registration_data);
                DataCenter._W_RegisterPopContent.setUC(DataCenter._Product_Registration);
                DataCenter._W_RegisterPopContent.Show();
            }
        }

        /// <summary>
        /// Maps the product type to a localized category label through FindResource, which throws
        /// if the key is absent; OTHER and any unlisted value return the literal "Other". For
        /// example, VGA returns the T_Category_Graphics_Card resource string.
        /// </summary>
        private string Get_Display_Type_Name(DataCenter.REGISTER_PRODUCT_TYPE type)
        {
            string display_name = null;
            switch (type)
            {
                case DataCenter.REGISTER_PRODUCT_TYPE.MB:
                    display_name = (string)FindResource("T_Category_Motherboard");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.VGA:
                    display_name = (string)FindResource("T_Category_Graphics_Card");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.NB:
                    display_name = (string)FindResource("T_Category_NoteBook");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.MONITOR:
                    display_name = (string)FindResource("T_Category_Monitor");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.WORKSTATION:
                    display_name = (string)FindResource("T_Category_Workstation");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.DESKTOP:
                    display_name = (string)FindResource("T_Category_Desktop");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.VORTEX:
                    display_name = (string)FindResource("T_Category_Vortex");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.AIO:
                    display_name = (string)FindResource("T_Category_AIO");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.GEAR:
                    display_name = (string)FindResource("T_Category_Gaming_Gear");
                    break;
                case DataCenter.REGISTER_PRODUCT_TYPE.OTHER:
                    display_name = "Other";
                    break;
                default:
                    display_name = "Other";
                    break;
            }
            return display_name;
        }

        /// <summary>
        /// Opens a fixed web page with the system default handler; any exception from Process.Start
        /// is swallowed, so a failed launch shows nothing.
        /// </summary>
        private void Detail_Click(object sender, RoutedEventArgs e)
        {
            C_Log.Print("Detail click");

            try
            {
                Process.Start("https://www.vendor.example/");
            }
            catch
            {
            }
        }

        private void Survey_Click(object sender, RoutedEventArgs e)
        {
            C_Log.Print("Survey click");

            // The address is built from the current record; launch errors are ignored in the same
            // way as in Detail_Click.
            string url = Create_Survey_Link();
            try
            {
                Process.Start(url);
            }
            catch
            {
            }
        }


        private string Create_Survey_Link()
        {
            string type_name = "";
            // Short codes are chosen for MB and NB, localized category strings for the other
            // listed types, and "Other" for the rest.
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

            // The address depends only on the serial number: null becomes an empty segment, and
            // the value is percent-escaped, so a serial of "AB 12/3" becomes "AB%2012%2F3".
            string url = String.Format("https://register.vendor.example/page/goto_survey/{0}", Uri.EscapeDataString(g_registration_data.csSerialNumber ?? ""));
            return url;
        }
    }
}
