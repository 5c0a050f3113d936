/*
 * Collects the state, city, zip code and street address for a new account, then creates the
 * account and moves the user on. On load, the state list is filled from the account's country;
 * only the United States and Canada have lists. Each text box shows a localized hint string while
 * empty: the focus handlers swap that hint in and out and move the shared custom caret. On submit,
 * the fields are checked in order and written into Class_Login._st_Account, and the first missing
 * one stops the rest. The account is then created and the login data saved. The user is sent to
 * product registration for the first unregistered device, the pop-up window is closed, or the user
 * is logged out when the device database is unavailable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace UC_Dynamic
{
    /// <summary>
    /// Interaction logic for UC_AddressDetail.xaml
    /// </summary>
    public partial class UC_AddressDetail : UserControl
    {
        /// <summary>
        /// Registration source, passed to Create_Account and Save_Login_Data after a successful
        /// submit.
        /// </summary>
        string g_source = "";
        /// <summary>
        /// Source id, passed only to Create_Account.
        /// </summary>
        string g_source_id = "";
        public UC_AddressDetail(string source, string source_id)
        {
            InitializeComponent();
            g_source = source;
            g_source_id = source_id;
        }
        /// <summary>
        /// Check_WebInfo is called first so the country is read after it runs.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Class_Login.Check_WebInfo();

            if (Class_Login._st_Account.csCountry.Equals("United States"))
            {
                // The list is rebuilt only when it is empty or its Tag does not name the same
                // country, so the items are not reloaded each time the page loads. For any other
                // country the list is left as it is.
                if (state_box.Items.Count == 0 || state_box.Tag.ToString() != "USA")
                {
                    state_box.Items.Clear();
                    // Get_State_USA is called before vec_State_UnitedStates is read, so the loop
                    // adds the names it produced.
                    Class_Login.Get_State_USA();
                    foreach (Class_Login.st_State state in Class_Login.vec_State_UnitedStates)
                    {
                        state_box.Items.Add(state.csName);
                    }
                }
            }
            else if (Class_Login._st_Account.csCountry.Equals("Canada"))
            {
                if (state_box.Items.Count == 0 || state_box.Tag.ToString() != "Canada")
                {
                    state_box.Items.Clear();
                    // Get_State_Canada is called before vec_State_Canada is read, in the same way
                    // as the United States branch.
                    Class_Login.Get_State_Canada();
                    foreach (Class_Login.st_State state in Class_Login.vec_State_Canada)
                    {
                        state_box.Items.Add(state.csName);
                    }
                }
            }
            // The shared registration pop-up takes its background image from the application
            // resource DC_PNG_POP_BG.
            DataCenter._W_RegisterPopContent.setWindowBackground((BitmapImage)Application.Current.Resources["DC_PNG_POP_BG"]);
        }
        private void AddressDetail_Close_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("AddressDetail Close click");
            DataCenter._W_RegisterPopContent.Close_Window();            
        }

        private void AddressDetail_Back_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("AddressDetail Back click");
            DataCenter._W_RegisterPopContent.BackUC();
        }

        /// <summary>
        /// Validation runs in a fixed order: connection, state, city, zip code, address. The flag
        /// stops later checks after the first failure, so only one warning is shown per click.
        /// </summary>
        private void Submit_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("AddressDetail submit click");
            bool bIsCreateAccountFailed = false;

            // Without a connection, nothing from the form is copied into the account record.
            if (!Class_Login.Check_Internet_Conn())
            {
                ixleRex.C_Log.Print("NoNetwork");
                DataCenter._W_RegisterPopContent.Show_Warning((string)TryFindResource("T_String_No_Network"));
                bIsCreateAccountFailed = true;
            }
            else
            {
                //State
                if (!bIsCreateAccountFailed)
                {
                    if (state_box.SelectedItem == null)
                    {
                        ixleRex.C_Log.Print("State is not selected");
                        DataCenter._W_RegisterPopContent.Show_Warning((string)FindResource("T_Enter_state"));
                        bIsCreateAccountFailed = true;
                    }
                    else
                    {
                        // The state is also kept current by State_Selection_Changed. This
                        // assignment covers a selection made before that handler ran.
                        Class_Login._st_Account.csState = state_box.SelectedItem.ToString();
                    }
                }

                //City
                if (!bIsCreateAccountFailed)
                {
                    // Each text field is copied into the shared account record before it is
                    // checked. On failure it is reset to "", so a hint string is never left stored
                    // as a value.
                    Class_Login._st_Account.csCity = city_textbox.Text;

                    // A box still showing its hint text counts as empty. For example, an untouched
                    // city box holds the T_Enter_city text and fails here just as "" does.
                    if (Class_Login._st_Account.csCity == "" || Class_Login._st_Account.csCity == (string)FindResource("T_Enter_city"))
                    {
                        Class_Login._st_Account.csCity = "";
                        ixleRex.C_Log.Print("City empty");
                        DataCenter._W_RegisterPopContent.Show_Warning((string)FindResource("T_Enter_city"));
                        bIsCreateAccountFailed = true;
                    }
                }

                //Zip code
                if (!bIsCreateAccountFailed)
                {
                    Class_Login._st_Account.csZipcode = zipcode_textbox.Text;

                    if (Class_Login._st_Account.csZipcode == "" || Class_Login._st_Account.csZipcode == (string)FindResource("T_Enter_zipcode"))
                    {
                        Class_Login._st_Account.csZipcode = "";
                        ixleRex.C_Log.Print("Zip code empty");
                        DataCenter._W_RegisterPopContent.Show_Warning((string)FindResource("T_Enter_zipcode"));
                        bIsCreateAccountFailed = true;
                    }
                }

                //Address
                if (!bIsCreateAccountFailed)
                {
                    Class_Login._st_Account.csAddress = address_textbox.Text;

                    if (Class_Login._st_Account.csAddress == "" || Class_Login._st_Account.csAddress == (string)FindResource("T_Enter_address"))
                    {
                        Class_Login._st_Account.csAddress = "";
                        ixleRex.C_Log.Print("Address empty");
                        DataCenter._W_RegisterPopContent.Show_Warning((string)FindResource("T_Enter_address"));
                        bIsCreateAccountFailed = true;
                    }
                }
                if (!bIsCreateAccountFailed)
                {
                    ixleRex.C_Log.Print("Create account in page AddressDetail");
                    string result_code = "";
                    // Get_Language runs just before Create_Account. The account call also passes
                    // the stored reward value.
                    Class_Login.Get_Language();
                    if (Class_Login.Create_Account(true, out result_code, g_source, g_source_id, Class_Login._st_Account.csReward))
                    {
                        // The email is trimmed, the login platform set, and the MD5 hash of the
                        // password stored before the login flag, the status file and the saved
                        // login data are written.
                        Class_Login._st_Account.csEmail = Class_Login._st_Account.csEmail.Trim();
                        Class_Login._st_Account.csLoginPlatform = "default";
                        Class_Login._st_Account.csMD5Password = Class_MD5.getMd5Hash(Class_Login._st_Account.csPassword);
                        Class_Login.Login_Status = true;
                        Class_Login.Create_Login_Status_File();
                        Class_Login.Save_Login_Data(g_source);
                        ixleRex.C_Log.Print("Create account success");

                        // Web info is checked again and the registration data cleared once the
                        // login state has been saved.
                        Class_Login.Check_WebInfo();
                        Class_Login.Clear_Registration();

                        bool bIsDeviceAvailable = false;
                        // Whether the device database could be created decides the next step. If
                        // it fails, the window closes and the user is logged out.
                        bIsDeviceAvailable = DB.Create_DB_My_Device();
                        Class_Login.Get_Product_Registration(true);
                        Class_Login.RefreshData = true;

                        if (bIsDeviceAvailable)
                        {
                            DataCenter._st_Registration = DB.Select_All_My_Device_New();
                            if (DataCenter._st_Registration != null)
                            {
                                // Entries whose csVisible is "1" are removed from the device list
                                // before it is split into registered and unregistered entries.
                                List<DataCenter.st_Registration> RemoveRegistration = DataCenter._st_Registration.FindAll(x => x.csVisible == "1");

                                foreach (DataCenter.st_Registration remove in RemoveRegistration)
                                {
                                    DataCenter._st_Registration.Remove(remove);
                                }

                                Class_Login.Check_Product_picture();
                                Class_Login.Send_CMD_Login();
                                
                                Class_Login.Send_EmailData();
                                // _notRegister holds the unregistered entries, which the
                                // registration page below starts from.
                                List<DataCenter.st_Registration> data = DataCenter._st_Registration.FindAll(s => s.bIsRegistered == true);
                                DataCenter._notRegister = DataCenter._st_Registration.FindAll(s => s.bIsRegistered == false);

                                // When every remaining device is registered, the pop-up closes; an
                                // empty list also counts, since 0 equals 0. Otherwise, for example
                                // with 2 registered entries out of 3, the counts differ. The
                                // registration page then opens for _notRegister[0].
                                if (data.Count == DataCenter._st_Registration.Count)
                                {
                                    DataCenter._W_RegisterPopContent.Close_Window();                                
                                }
                                else
                                {
                                    DataCenter._Product_Registration = new UC_Product_Registration(DataCenter._notRegister[0]);
                                    DataCenter._W_RegisterPopContent.setUC(DataCenter._Product_Registration);
                                    // The pop-up is shown again only when it is hidden. A visible
                                    // window just has its content swapped.
                                    if (DataCenter._W_RegisterPopContent.Visibility == Visibility.Hidden)
                                        DataCenter._W_RegisterPopContent.Show();
                                }

                                Class_Login.Popup_flag = false;
                                Class_Login._RegisterLogin.Pop_Login.Visibility = Visibility.Collapsed;
                                // In every branch that keeps the user logged in, the main
                                // container is switched to the device page and the login pop-up
                                // flag is cleared.
                                Class_Login._Container.ReplaceUC(new UC_MyDevice());
                            }
                            else
                            {
                                DataCenter._W_RegisterPopContent.Close_Window();
                                Class_Login.Popup_flag = false;
                                Class_Login._Container.ReplaceUC(new UC_MyDevice());
                            }
                        }
                        else
                        {
                            DataCenter._W_RegisterPopContent.Close_Window();
                            Class_Login.logout();                        
                        }
                    }
                    else
                    {
                        ixleRex.C_Log.Print("Create account fail");
                        DataCenter._W_RegisterPopContent.Show_Warning((string)FindResource("T_Create_account_fail"));
                    }
                }
                ixleRex.C_Log.Print("Address Page Create Account Failed");
            }
        }

        private void State_Selection_Changed(object sender, SelectionChangedEventArgs e)
        {
            // A selection change to no item, such as when the list is cleared, leaves the stored
            // state unchanged.
            if ((sender as ComboBox).SelectedItem == null) return;

            Class_Login._st_Account.csState = (sender as ComboBox).SelectedItem.ToString();
        }

        /// <summary>
        /// Focus moves the custom caret onto the box. If the box holds the hint, it is cleared and
        /// given the caret colour for typing.
        /// </summary>
        private void City_Got_Focus(object sender, RoutedEventArgs e)
        {
            Class_Login.MoveCustomCaret(sender as TextBox, Caret);
            Caret.Visibility = Visibility.Visible;

            if (city_textbox.Text == (string)FindResource("T_Enter_city"))
            {
                city_textbox.Text = "";
                city_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
            }
        }

        /// <summary>
        /// Leaving an empty box puts the hint back in the default foreground colour, which
        /// Submit_Click treats as empty.
        /// </summary>
        private void City_Lost_Focus(object sender, RoutedEventArgs e)
        {
            Caret.Visibility = Visibility.Collapsed;

            if (city_textbox.Text == "")
            {
                city_textbox.Text = (string)FindResource("T_Enter_city");
                city_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_TextBox_Foreground"];
            }
        }

        private void ZipCode_Got_Focus(object sender, RoutedEventArgs e)
        {
            Class_Login.MoveCustomCaret(sender as TextBox, Caret);
            Caret.Visibility = Visibility.Visible;

            if (zipcode_textbox.Text == (string)FindResource("T_Enter_zipcode"))
            {
                zipcode_textbox.Text = "";
                zipcode_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
            }
        }

        private void ZipCode_Lost_Focus(object sender, RoutedEventArgs e)
        {
            Caret.Visibility = Visibility.Collapsed;

            if (zipcode_textbox.Text == "")
            {
                zipcode_textbox.Text = (string)FindResource("T_Enter_zipcode");
                zipcode_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_TextBox_Foreground"];
            }
        }

        private void Address_Got_Focus(object sender, RoutedEventArgs e)
        {
            Class_Login.MoveCustomCaret(sender as TextBox, Caret);
            Caret.Visibility = Visibility.Visible;

            if (address_textbox.Text == (string)FindResource("T_Enter_address"))
            {
                address_textbox.Text = "";
                address_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
            }
        }

        private void Address_Lost_Focus(object sender, RoutedEventArgs e)
        {
            Caret.Visibility = Visibility.Collapsed;

            if (address_textbox.Text == "")
            {
                address_textbox.Text = (string)FindResource("T_Enter_address");
                address_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_TextBox_Foreground"];
            }
        }

        /// <summary>
        /// Keeps the custom caret following the selection inside whichever text box raised the
        /// event.
        /// </summary>
        private void AddressDetail_SelectionChanged(object sender, RoutedEventArgs e)
        {
            Class_Login.MoveCustomCaret(sender as TextBox, Caret);
        }
    }
}
