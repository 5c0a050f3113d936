/*
 * Serves a popup page where the user registers a product by serial number and product type. The
 * focus handlers swap a placeholder string from resources in and out of serial_textbox and keep a
 * custom caret in step. Selection_Changed turns the combo box label into g_other_type, which
 * Submit_Click later sends along with the serial. Submit_Click checks the input, refreshes the
 * device data, and then either shows a warning or hands the matching unregistered record to
 * UC_Product_Registration inside the shared _W_RegisterPopContent window. Once the checks pass,
 * the main container is rebuilt with a fresh UC_MyDevice.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Threading;
using ixleRex;
using Microsoft.Win32;

namespace UC_Dynamic
{
    using static DataCenter;

    /// <summary>
    /// Interaction logic for UC_Product_Registration_Help.xaml
    /// </summary>
    public partial class UC_Product_Registration_Help : UserControl
    {
        /// <summary>
        /// Product type chosen in type_box. It holds the enum default until Selection_Changed runs,
        /// but Submit_Click stops when nothing is selected, so the default is never sent.
        /// </summary>
        REGISTER_PRODUCT_TYPE g_other_type;
        
        public UC_Product_Registration_Help()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            _W_RegisterPopContent.setWindowBackground((BitmapImage)System.Windows.Application.Current.Resources["DC_PNG_POP_BG"]);
            Class_Login.IsMyDevicePage = true;
        }

        private void Product_Registration_Help_Close_Click(object sender, RoutedEventArgs e)
        {
            C_Log.Print("Product Registration Help Close click");
            _W_RegisterPopContent.Close_Window();
        }

        private void Serial_Got_Focus(object sender, RoutedEventArgs e)
        {
            Class_Login.MoveCustomCaret(sender as TextBox, Caret);
            Caret.Visibility = Visibility.Visible;
            // When the box is empty it shows the T_Serial_Number resource text as a placeholder.
            // Clearing it on focus keeps that text out of what the user types, and the foreground
            // switches to the caret color.
            if (serial_textbox.Text == (string)FindResource("T_Serial_Number"))
            {
                serial_textbox.Text = "";
                serial_textbox.Foreground = (SolidColorBrush)System.Windows.Application.Current.Resources["Style_Color_Caret"];
            }
        }

        private void Serial_Lost_Focus(object sender, RoutedEventArgs e)
        {
            Caret.Visibility = Visibility.Collapsed;
            // Puts the placeholder back when the box is left empty, so Submit_Click has to treat
            // the placeholder text as an empty serial.
            if (serial_textbox.Text == "")
            {
                serial_textbox.Text = (string)FindResource("T_Serial_Number");
                serial_textbox.Foreground = (SolidColorBrush)System.Windows.Application.Current.Resources["Style_Color_TextBox_Foreground"];
            }
        }

        private void Product_Registration_Help_btn_Click(object sender, RoutedEventArgs e)
        {
			C_Log.Print("Product Registration Help click");
            // Replaces the popup content with the category helper, kept in the shared field.
            _Registration_Helper_Category = new UC_Registration_Helper_Category();
            _W_RegisterPopContent.setUC(_Registration_Helper_Category);
        }

        private void SN_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Keeps the custom caret aligned as the text or cursor position changes.
            Class_Login.MoveCustomCaret(sender as TextBox, Caret);
        }

        private void Submit_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in order: network, then serial, then type. Each failure shows a warning
            // and returns before the wait cursor is set, so there is nothing to restore.
            if (!Class_Login.Check_Internet_Conn())
            {
                C_Log.Print("NoNetwork");
                _W_RegisterPopContent.Show_Warning((string)TryFindResource("T_String_No_Network"));
                return;
            }
            if (serial_textbox.Text == "" || serial_textbox.Text == (string)FindResource("T_Serial_Number"))
            {
                C_Log.Print("SN Empty");
                _W_RegisterPopContent.Show_Warning((string)FindResource("T_Enter_SN"));
                return;
            }
            if (type_box.SelectedItem==null)
            {
                C_Log.Print("No type");
                _W_RegisterPopContent.Show_Warning("Please select the product type.");
                return;
            }
            string email = Class_Login._st_Account.csEmail;
            // The wait cursor stays until the arrow is set at the end, which every branch below
            // reaches.
            Mouse.OverrideCursor = Cursors.Wait;                                  
            bool b = false;
            // The submission only goes ahead when DB.Create_DB_My_Device returns true; otherwise
            // only the device page is rebuilt.
            b=DB.Create_DB_My_Device();
            if(b)
            {
                Class_Login.Check_WebInfo();
                string sn = serial_textbox.Text;
                // Sends the serial with the selected type and "1". The records are then reloaded
                // from DB so the new entry can be found by its serial.
                Class_Login.Get_Other_Registration(sn, g_other_type, "1");
                Class_Login.Get_Product_StoreList();
                _st_Registration = DB.Select_All_My_Device_New();
                if (_st_Registration!=null)
                {
                    // Records with csVisible "1" are removed from the shared list before the
                    // lookup, so a serial that matches only such records ends in "Submit Fail".
                    List<st_Registration> hidden = _st_Registration.FindAll(x => x.csVisible == "1");
                    foreach (var child in hidden)
                    {
                        _st_Registration.Remove(child);
                    }
                    Class_Login.Check_Product_picture();
                    // When several records share the serial, only the first is examined.
                    var currentRegister = _st_Registration.FindAll(s => s.csSerialNumber == sn);
                    if (currentRegister.Count == 0)
                    {
                        _W_RegisterPopContent.Show_Warning("Submit Fail");
                    }
                    else if (currentRegister[0].bIsRegistered == true)
                    {
                        C_Log.Print("S/N already register");                        
                        _W_RegisterPopContent.Show_Warning("The Product is already registered");
                    }
                    else
                    {
                        // _notRegister becomes every unregistered record, and its first slot is
                        // set to the submitted record. UC_Product_Registration and the later
                        // thanks page then start from that serial.
                        _notRegister = _st_Registration.FindAll(s => s.bIsRegistered == false);
                        _notRegister[0] = currentRegister[0];
                        _Product_Registration = new UC_Product_Registration(_notRegister[0]);
                        _W_RegisterPopContent.setUC(_Product_Registration);
                    }
                    // The device page is rebuilt on every outcome so it shows the refreshed list.
                    Class_Login._Container.ReplaceUC(new UC_MyDevice());
                }
                else
                {
                    Class_Login._Container.ReplaceUC(new UC_MyDevice());
                }
            }
            else
            {
                Class_Login._Container.ReplaceUC(new UC_MyDevice());
            }
            Mouse.OverrideCursor = Cursors.Arrow;
        }

        private void Selection_Changed(object sender, SelectionChangedEventArgs e)
        {
            if ((sender as ComboBox).SelectedItem == null)
                return;
            // Matching uses the exact item text, so any label other than the three listed maps to
            // OTHER.
            var selected = (ComboBoxItem)type_box.SelectedValue;
            string content = (string)selected.Content;
            if (content.Equals("Monitor"))
                g_other_type = REGISTER_PRODUCT_TYPE.MONITOR;
            else if (content.Equals("Graphics Card"))
                g_other_type = REGISTER_PRODUCT_TYPE.VGA;
            else if (content.Equals("Desktop"))
                g_other_type = REGISTER_PRODUCT_TYPE.DESKTOP;
            else
                g_other_type = REGISTER_PRODUCT_TYPE.OTHER;
        }

    }
}
