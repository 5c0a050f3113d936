/*
 * Drives a product registration form for one registration record. On load it shows the product
 * picture and name, fills the country and store lists from Class_Login, and either shows a known
 * serial number or offers an input box with a search button. Focus handlers swap placeholder
 * resource text in and out of the serial and store boxes. The three where-to-buy check boxes act
 * as a single choice kept in tmp_where_to_buy. Submit validates serial, purchase date, store and
 * purchase place in that order, checks local records and GoWebsite for an existing registration,
 * then posts the form and moves the popup to a completion control on success.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace UC_Dynamic
{
    public partial class UC_BP_Product_Registration : UserControl
    {
        /// <summary>
        /// Country picked in the country combo box. It stays null until a selection is made, and is
        /// handed to the post-data builder on submit.
        /// </summary>
        string g_country;
        /// <summary>
        /// Content text of the most recently checked where-to-buy box, or empty after the handler
        /// runs for an unchecked box. It is null if no box was ever checked.
        /// </summary>
        private string tmp_where_to_buy;
        private List<ProductItem> radio_Product_List = new List<ProductItem>();
        /// <summary>
        /// Record handed in by the creator. Load reads it to set up the display, and Submit and
        /// Search_SN_Click start from it.
        /// </summary>
        DataCenter.st_Registration g_reg;

        /// <summary>
        /// Keeps the record and logs its picture path before the control is shown.
        /// </summary>
        public UC_BP_Product_Registration(DataCenter.st_Registration reg)
        {
            InitializeComponent();
            g_reg = reg;
            ixleRex.C_Log.Print(g_reg.csProductPicPath);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The picture is set only when the file exists; otherwise img_product keeps whatever
            // source the markup gives it.
            if (System.IO.File.Exists(g_reg.csProductPicPath))
            {
                // UriKind.Absolute requires csProductPicPath to be a full path; a relative path
                // would make the Uri constructor throw.
                BitmapImage bitmap = new BitmapImage(new Uri(g_reg.csProductPicPath, UriKind.Absolute));
                img_product.Source = bitmap;
            }

            Class_Login.Check_WebInfo();

            // The combo box is filled only while it is empty, so a second load does not add the
            // countries twice. The shared country list is also fetched only when it is still
            // empty.
            if (wherebuy_country_combo.Items.Count == 0)
            {
                if (Class_Login.vec_Country.Count == 0)
                    Class_Login.Get_Countries();
                
                foreach (string l_str in Class_Login.vec_Country)
                {
                    wherebuy_country_combo.Items.Add(l_str);
                }
            }

            // The store list is fetched each time the combo box is empty, unlike the country list,
            // which is reused once filled. Country_Selection_Changed later replaces these items
            // with the stores for the chosen country.
            if (store_combobox.Items.Count == 0)
            {
                Class_Login.Get_Product_StoreList();
                foreach (string l_str in Class_Login.vec_Store)
                {
                    store_combobox.Items.Add(l_str);
                }
            }

            DataCenter._W_RegisterPopContent.setWindowBackground(
               (BitmapImage)System.Windows.Application.Current.Resources["DC_PNG_POP_BG"]);

            // Only an unregistered product with a name changes the form; otherwise the name and
            // serial widgets keep their markup state. All four type branches apply the same rule.
            // A known serial shows the with_sn panel and hides the entry box, search button and
            // image. An empty serial does the reverse, so the user must type or search for one.
            if (g_reg.csProductName != "" && !g_reg.bIsRegistered)
            {
                product_name_textblock.Text = g_reg.csProductName;
                if (g_reg.type == DataCenter.REGISTER_PRODUCT_TYPE.MB)
                {
                    if (!String.IsNullOrEmpty(g_reg.csSerialNumber))
                    {
                        with_sn.Visibility = System.Windows.Visibility.Visible;
                        // A non-empty external code is shown in place of the raw serial. For
                        // example, serial A1 with external code B2 displays B2, and with no
                        // external code it displays A1.
                        if (!String.IsNullOrEmpty(g_reg.csExternalCode))
                            with_sn_number.Text = g_reg.csExternalCode;
                        else
                            with_sn_number.Text = g_reg.csSerialNumber;
                        image_sn.Visibility = System.Windows.Visibility.Hidden;
                        btn_sn_search.Visibility = System.Windows.Visibility.Hidden;
                        enter_sn.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        with_sn.Visibility = System.Windows.Visibility.Hidden;
                        image_sn.Visibility = System.Windows.Visibility.Visible;
                        btn_sn_search.Visibility = System.Windows.Visibility.Visible;
                        enter_sn.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                else if (g_reg.type == DataCenter.REGISTER_PRODUCT_TYPE.VGA)
                {
                    if (!String.IsNullOrEmpty(g_reg.csSerialNumber))
                    {
                        with_sn.Visibility = System.Windows.Visibility.Visible;
                        if (!String.IsNullOrEmpty(g_reg.csExternalCode))
                            with_sn_number.Text = g_reg.csExternalCode;
                        else
                            with_sn_number.Text = g_reg.csSerialNumber;
                        image_sn.Visibility = System.Windows.Visibility.Hidden;
                        btn_sn_search.Visibility = System.Windows.Visibility.Hidden;
                        enter_sn.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        with_sn.Visibility = System.Windows.Visibility.Hidden;
                        image_sn.Visibility = System.Windows.Visibility.Visible;
                        btn_sn_search.Visibility = System.Windows.Visibility.Visible;
                        enter_sn.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                else if (g_reg.type == DataCenter.REGISTER_PRODUCT_TYPE.NB)
                {
                    // Display serial number if it was not empty
                    if (g_reg.csSerialNumber != "")
                    {
                        with_sn.Visibility = System.Windows.Visibility.Visible;
                        if (!String.IsNullOrEmpty(g_reg.csExternalCode))
                            with_sn_number.Text = g_reg.csExternalCode;
                        else
                            with_sn_number.Text = g_reg.csSerialNumber;
                        image_sn.Visibility = System.Windows.Visibility.Hidden;
                        btn_sn_search.Visibility = System.Windows.Visibility.Hidden;
                        enter_sn.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        with_sn.Visibility = System.Windows.Visibility.Hidden;
                        image_sn.Visibility = System.Windows.Visibility.Visible;
                        btn_sn_search.Visibility = System.Windows.Visibility.Visible;
                        enter_sn.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                else
                {
                	// Display serial number if it was not empty
                    if (g_reg.csSerialNumber != "")
                    {
                        with_sn.Visibility = System.Windows.Visibility.Visible;
                        if (!String.IsNullOrEmpty(g_reg.csExternalCode))
                            with_sn_number.Text = g_reg.csExternalCode;
                        else
                            with_sn_number.Text = g_reg.csSerialNumber;
                        image_sn.Visibility = System.Windows.Visibility.Hidden;
                        btn_sn_search.Visibility = System.Windows.Visibility.Hidden;
                        enter_sn.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        with_sn.Visibility = System.Windows.Visibility.Hidden;
                        image_sn.Visibility = System.Windows.Visibility.Visible;
                        btn_sn_search.Visibility = System.Windows.Visibility.Visible;
                        enter_sn.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// A click anywhere on the canvas outside the time picker hides its drop-down list, so the
        /// list does not stay open after the user moves on.
        /// </summary>
        private void Canvas_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!timePicker.IsMouseOver)
                timePicker.time_picker1_listbox.Visibility = System.Windows.Visibility.Hidden;
        }

        private void Product_Registration_Close_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Product Registration Close click");
            // The shared _notRegister entry is set to null before the popup window is closed.
            DataCenter._notRegister = null;
            DataCenter._W_RegisterPopContent.Close_Window();
        }

        private void Store_Selection_Changed(object sender, SelectionChangedEventArgs e)
        {
            // If user unselect, do nothing
            if ((sender as ComboBox).SelectedItem == null)
                return;

            string str_store = (sender as ComboBox).SelectedItem.ToString();

            // Only the exact item text "Other" reveals the free-text store box; Submit reads that
            // box instead of the combo text in the same case.
            if (str_store.Equals("Other"))
            {
                store_textbox.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                store_textbox.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        private void Store_Got_Focus(object sender, RoutedEventArgs e)
        {
            // While empty, the box shows the localized hint text. Focus clears it only when the
            // text still equals that hint, and switches to the caret colour for typed input.
            if (store_textbox.Text == (string)FindResource("T_Enter_store_name"))
            {
            	store_textbox.Text = "";
                store_textbox.Foreground = (SolidColorBrush)System.Windows.Application.Current.Resources["Style_Color_Caret"];
            }
        }

        private void Store_Lost_Focus(object sender, RoutedEventArgs e)
        {
            // Leaving the box empty puts the hint text and the normal text-box foreground back, so
            // Submit can recognise an untouched box by comparing with the hint.
            if (store_textbox.Text == "")
            {
                store_textbox.Text = (string)FindResource("T_Enter_store_name");
                store_textbox.Foreground = (SolidColorBrush)System.Windows.Application.Current.Resources["Style_Color_TextBox_Foreground"];
            }
        }

        private void Serial_Got_Focus(object sender, RoutedEventArgs e)
        {
            // The custom caret is placed over the text box and shown. Serial_Lost_Focus collapses
            // it again, and SN_SelectionChanged keeps it following the selection.
            Class_Login.MoveCustomCaret((sender as TextBox), Caret);
            Caret.Visibility = System.Windows.Visibility.Visible;

            // Same hint handling as the store box, using the serial-number hint resource.
            if (serial_text_enter.Text == (string)FindResource("T_Enter_SN"))
            {
                serial_text_enter.Text = "";
                serial_text_enter.Foreground = (SolidColorBrush)System.Windows.Application.Current.Resources["Style_Color_Caret"];
            }

        }

        private void Serial_Lost_Focus(object sender, RoutedEventArgs e)
        {
            Caret.Visibility = System.Windows.Visibility.Collapsed;

            // An empty serial box gets its hint text and normal foreground back.
            if (serial_text_enter.Text == "")
            {
                serial_text_enter.Text = (string)FindResource("T_Enter_SN");
                serial_text_enter.Foreground = (SolidColorBrush)System.Windows.Application.Current.Resources["Style_Color_TextBox_Foreground"];
            }
        }

        /// <summary>
        /// All work runs only when Check_Internet_Conn succeeds. Each later block is guarded by
        /// isErr, so the first failing check shows a single warning and skips every following check
        /// and the post.
        /// </summary>
        private void Submit_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Product Registration submit click");

            if (Class_Login.Check_Internet_Conn())
            {
                bool isErr = false;
                // All form values are written into TmpRegister, which starts from g_reg, and it is
                // this record that is validated and posted.
                var TmpRegister = g_reg;

                // For MB the form fields are read only when the stored serial is null or empty.
                // For the other types they are read whenever the serial is not null. A visible
                // entry box supplies the serial; otherwise with_sn_number is used, and only while
                // the serial is still null or empty.
                if (TmpRegister.type == DataCenter.REGISTER_PRODUCT_TYPE.MB)
                {
                    if (String.IsNullOrEmpty(TmpRegister.csSerialNumber))
                    {
                        if (!isErr)
                        {
                            if (enter_sn.IsVisible)
                                TmpRegister.csSerialNumber = serial_text_enter.Text;
                            else
                            {
                                if (String.IsNullOrEmpty(TmpRegister.csSerialNumber))
                                    TmpRegister.csSerialNumber = with_sn_number.Text;
                            }

                            // An empty serial after these steps means no source supplied one,
                            // which stops the submit with a warning.
                            if (TmpRegister.csSerialNumber == "")
                            {
                                ixleRex.C_Log.Print("Enter_SN");
                                DataCenter._W_RegisterPopContent.Show_Warning("Enter Serial Number");
                                isErr = true;
                            }
                        }
                    }
                }
                else if (TmpRegister.type == DataCenter.REGISTER_PRODUCT_TYPE.VGA)
                {
                    if (TmpRegister.csSerialNumber != null)
                    {
                        if (!isErr)
                        {
                            if (enter_sn.IsVisible)
                                TmpRegister.csSerialNumber = serial_text_enter.Text;
                            else
                            {
                                if (String.IsNullOrEmpty(TmpRegister.csSerialNumber))
                                    TmpRegister.csSerialNumber = with_sn_number.Text;
                            }

                            if (TmpRegister.csSerialNumber == "")
                            {
                                ixleRex.C_Log.Print("Enter_SN");
                                DataCenter._W_RegisterPopContent.Show_Warning("Enter Serial Number");
                                isErr = true;
                            }
                        }
                    }
                }
                else if (TmpRegister.type == DataCenter.REGISTER_PRODUCT_TYPE.NB)
                {
                    if (TmpRegister.csSerialNumber != null)
                    {
                        if (!isErr)
                        {
                            if (enter_sn.IsVisible)
                                TmpRegister.csSerialNumber = serial_text_enter.Text;
                            else
                            {
                                if (String.IsNullOrEmpty(TmpRegister.csSerialNumber))
                                    TmpRegister.csSerialNumber = with_sn_number.Text;
                            }

                            if (TmpRegister.csSerialNumber == "")
                            {
                                ixleRex.C_Log.Print("Enter_SN");
                                DataCenter._W_RegisterPopContent.Show_Warning("Enter Serial Number");
                                isErr = true;
                            }
                        }
                    }
                }
                else
                {
                    if (TmpRegister.csSerialNumber != null)
                    {
                        if (!isErr)
                        {
                            if (enter_sn.IsVisible)
                                TmpRegister.csSerialNumber = serial_text_enter.Text;
                            else
                            {
                                if (String.IsNullOrEmpty(TmpRegister.csSerialNumber))
                                    TmpRegister.csSerialNumber = with_sn_number.Text;

                            }

                            if (TmpRegister.csSerialNumber == "")
                            {
                                ixleRex.C_Log.Print("Enter_SN");
                                DataCenter._W_RegisterPopContent.Show_Warning("Enter Serial Number");
                                isErr = true;
                            }
                        }
                    }
                }

                if (!isErr)
                {
                    // The date is read from the time picker's button content. Empty content or the
                    // literal YYYY-MM-DD pattern counts as no date chosen.
                    TmpRegister.csPurchaseDate = timePicker.time_picker1.Content.ToString();
                    if (TmpRegister.csPurchaseDate == "" || TmpRegister.csPurchaseDate == "YYYY-MM-DD")
                    {
                        DataCenter._W_RegisterPopContent.Show_Warning("Enter Purchase Date");
                        isErr = true;
                    }
                    else
                    {
                        DateTime checkDate;
                        string[] formats = { "yyyy-MM-dd" };

                        try
                        {
                            // Parsing uses the invariant culture and the exact yyyy-MM-dd pattern,
                            // so a month written with one digit or a day that does not exist in
                            // its month is rejected with a warning. checkDate itself is not used
                            // afterwards.
                            if (!DateTime.TryParseExact(TmpRegister.csPurchaseDate, formats, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out checkDate))
                            {
                                DataCenter._W_RegisterPopContent.Show_Warning("Enter Valid Purchase Date");
                                isErr = true;
                            }
                        }
                        catch
                        {
                            // Any exception from the parse also marks the date invalid, but no
                            // warning is shown in that case.
                            isErr = true;
                        }
                    }
                }

                if (!isErr)
                {
                    // A store must be selected. With "Other", the typed name is used unless it is
                    // empty or still the hint text. Any other item's text becomes csStore
                    // directly.
                    if (store_combobox.SelectedItem == null)
                    {
                        ixleRex.C_Log.Print("Store is not selected");
                        DataCenter._W_RegisterPopContent.Show_Warning("Store is not selected");
                        isErr = true;
                    }
                    else if (store_combobox.SelectedItem.ToString() == "Other")
                    {
                        if (store_textbox.Text == "" || store_textbox.Text == (string)FindResource("T_Enter_store_name"))
                        {
                            ixleRex.C_Log.Print("Store name empty");
                            DataCenter._W_RegisterPopContent.Show_Warning("Store name empty");
                            isErr = true;
                        }
                        else
                        {
                            TmpRegister.csStore = store_textbox.Text;
                        }
                    }
                    else
                    {
                        TmpRegister.csStore = store_combobox.SelectedItem.ToString();
                    }

                }

                if (!isErr)
                {
                    // At least one box must be checked. Checking a box unchecks the other two, and
                    // its content text is held in tmp_where_to_buy.
                    if (Retail_Store_checkbox.IsChecked == false && Online_Shopping_checkbox.IsChecked == false && _3C_Store_checkbox.IsChecked == false)
                    {
                        ixleRex.C_Log.Print("Where to Buy is not selected");
                        DataCenter._W_RegisterPopContent.Show_Warning("Where to Buy is not selected");
                        isErr = true;
                    }
                    else
                    {
                        TmpRegister.csWhere_to_buy = tmp_where_to_buy;
                    }
                }

                if (!isErr)
                {
                    string str = "";
                    // The post body is built from the validated record and g_country before the
                    // duplicate checks run. If no country was picked, g_country is passed as null.
                    str = Class_Login.Product_Registration_PoseData(TmpRegister, g_country);
                    string tmpStr = "";

                    // The wait cursor set here is put back to the arrow on each return path below
                    // and at the end of the block.
                    Mouse.OverrideCursor = Cursors.Wait;
                    // The shared device list is reloaded from the database, so the duplicate check
                    // below sees the current rows.
                    DataCenter._st_Registration = DB.Select_All_My_Device_New();
                    DataCenter.REGISTER_PRODUCT_TYPE tmpRegisterType;

                    // The encrypted serial is used only for the log line that follows.
                    string s1 = Class_Login.DESEncrypt(TmpRegister.csSerialNumber, Class_Login.DKey, Class_Login.Div);

                    ixleRex.C_Log.Print("Enter :" + s1);

                    // Local duplicates are matched on the exact serial string.
                    var tmpSN = DataCenter._st_Registration.FindAll(x => x.csSerialNumber == TmpRegister.csSerialNumber);

                    if (tmpSN.Count == 0)
                    {
                        // For a serial not stored locally, GoWebsite receives the record by
                        // reference and can fill it in. If the record comes back marked
                        // registered, an existing local row for the displayed product name is
                        // deleted when the returned name contains that name. The returned record
                        // is then inserted, and the popup closes onto the device list without
                        // posting.
                        if (Class_Login.GoWebsite(ref TmpRegister))
                        {
                            if (TmpRegister.bIsRegistered == true)
                            {
                                ixleRex.C_Log.Print("The Product is already registered in Net");
                                if (TmpRegister.csProductName.Contains(product_name_textblock.Text))
                                {
                                    DB.Delete_AlreadyReg(product_name_textblock.Text, "");
                                }
                                TmpRegister.csReserve = "noen";
                                DB.Insert_My_Device(TmpRegister);
                                DataCenter._st_Registration = DB.Select_All_My_Device_New();
                                ixleRex.C_Log.Print("The Product is already registered");
                                DataCenter._W_RegisterPopContent.Close_Window();
                                Class_Login._Container.ReplaceUC(new UC_MyDevice());
                                Mouse.OverrideCursor = Cursors.Arrow;
                                return;
                            }
                        }
                    }
                    else if (tmpSN.Count != 0)
                    {
                        // A locally stored serial whose first matching row is already registered
                        // closes the popup without posting. A row that is not registered falls
                        // through to the post.
                        if (tmpSN[0].bIsRegistered == true)
                        {
                            ixleRex.C_Log.Print("The Product is already registered in DB");
                            DataCenter._W_RegisterPopContent.Close_Window();
                            Class_Login._Container.ReplaceUC(new UC_MyDevice());
                            Mouse.OverrideCursor = Cursors.Arrow;
                            return;
                        }
                    }

                    // Registration_Product receives the post body and product name and returns a
                    // response text and a product type. On success, the database row for the
                    // product name gets the serial from whichever input is visible, the returned
                    // type and the purchase date.
                    if (Class_Login.Registration_Product(str, TmpRegister.csProductName, out tmpStr, out tmpRegisterType))
                    {
                        if (enter_sn.Visibility == System.Windows.Visibility.Visible)
                        {
                            DB.Update_DB_SN(serial_text_enter.Text, TmpRegister.csProductName);
                            DB.Update_DB_Type(tmpRegisterType, TmpRegister.csProductName);
                            DB.Update_DB_PurchaseDate(TmpRegister.csPurchaseDate, TmpRegister.csProductName);
                        }
                        else
                        {
                            DB.Update_DB_SN(with_sn_number.Text, TmpRegister.csProductName);
                            DB.Update_DB_Type(tmpRegisterType, TmpRegister.csProductName);
                            DB.Update_DB_PurchaseDate(TmpRegister.csPurchaseDate, TmpRegister.csProductName);
                        }

                        ixleRex.C_Log.Print("Update Success");
                        bool data_det = false;
                        // The returned flag decides whether the list is reloaded and the
                        // completion control shown. When it is false the popup stays on this form
                        // after the updates.
                        data_det = DB.Create_DB_My_Device();

                        // The returned type replaces the record's type before the follow-up calls.
                        // Types NONE and NB skip Get_Other_Registration.
                        TmpRegister.type = tmpRegisterType;
                        Class_Login.Get_Product_Registration(true);
                        if (TmpRegister.type != DataCenter.REGISTER_PRODUCT_TYPE.NONE
                            && TmpRegister.type != DataCenter.REGISTER_PRODUCT_TYPE.NB)
                            Class_Login.Get_Other_Registration(TmpRegister.csSerialNumber, TmpRegister.type,
                                TmpRegister.csReserve);
                        if (data_det)
                        {
                            DataCenter._st_Registration = DB.Select_All_My_Device_New();

                            if (DataCenter._st_Registration != null)
                            {
                                // Rows whose csVisible is "1" are dropped from the in-memory list.
                                // FindAll builds a separate list first, so removing from
                                // _st_Registration inside the loop does not alter the sequence
                                // being enumerated.
                                var itemInvisible =
                                    DataCenter._st_Registration.FindAll(x => x.csVisible == "1");
                                foreach (var item in itemInvisible)
                                {
                                    DataCenter._st_Registration.Remove(item);
                                }
                                Class_Login.Check_Product_picture();

                                // The popup's content is replaced with a new completion control,
                                // which is also kept in DataCenter.
                                DataCenter._Registration_Complete = new UC_Registration_Complete();
                                DataCenter._W_RegisterPopContent.setUC(DataCenter._Registration_Complete);
                                ixleRex.C_Log.Print("Complete");
                            }
                        }
                    }
                    else
                    {
                        // A failed registration call leaves the database untouched and shows a
                        // warning that points the user to registering in a browser.
                        ixleRex.C_Log.Print("Registration Product Fail");
                        DataCenter._W_RegisterPopContent.Show_Warning("Product registration error. Please go to https://register.example by browser to do registration.");
                    }
                    Mouse.OverrideCursor = Cursors.Arrow;
                }

            }
            else
            {
                ixleRex.C_Log.Print("NoNetwork");
                // Without a connection, nothing is validated or sent, and a localized no-network
                // warning is shown.
                DataCenter._W_RegisterPopContent.Show_Warning((string)FindResource("T_String_No_Network"));
            }
        }

        /// <summary>
        /// Swaps the popup content for a helper control built from the record's type. Only the type
        /// is passed, not the values typed into this form.
        /// </summary>
        private void Search_SN_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Search SN click");
            var TmpRegister = g_reg;
            DataCenter._Registration_Helper = new UC_Registration_Helper(TmpRegister.type);
            DataCenter._W_RegisterPopContent.setUC(DataCenter._Registration_Helper);
        }

        /// <summary>
        /// Collects the physical address of each Ethernet adapter in the order
        /// GetAllNetworkInterfaces reports them, and returns the first one.
        /// </summary>
        private static string Get_MAC_Address()
        {
            List<string> tmp = new List<string>();
            NetworkInterface[] fNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            foreach (NetworkInterface adapter in fNetworkInterfaces)
            {
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    tmp.Add(adapter.GetPhysicalAddress().ToString());
            }

            return tmp[0].ToString();
        }

        private void SN_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Keeps the custom caret aligned with the text box as the selection or cursor position
            // changes.
            Class_Login.MoveCustomCaret((sender as TextBox), Caret);
        }

        /// <summary>
        /// Makes the three boxes behave as one choice. Checking a box stores its content text and
        /// unchecks the other two by name. When the handler runs for a box that is not checked, the
        /// stored choice is reset to empty.
        /// </summary>
        private void Where_to_Buy_Checked(object sender, RoutedEventArgs e)
        {
            if ((sender as CheckBox).IsChecked == true)
            {
                tmp_where_to_buy = (sender as CheckBox).Content.ToString();
                if ((sender as CheckBox).Name.Equals("Retail_Store_checkbox"))
                {
                    Online_Shopping_checkbox.IsChecked = false;
                    _3C_Store_checkbox.IsChecked = false;
                }
                else if ((sender as CheckBox).Name.Equals("Online_Shopping_checkbox"))
                {
                    Retail_Store_checkbox.IsChecked = false;
                    _3C_Store_checkbox.IsChecked = false;
                     
                }
                else if ((sender as CheckBox).Name.Equals("_3C_Store_checkbox"))
                {
                    Retail_Store_checkbox.IsChecked = false;
                    Online_Shopping_checkbox.IsChecked = false;
                }
            }
            else
            {
                tmp_where_to_buy = "";
            }
        }

        private void Country_Selection_Changed(object sender, SelectionChangedEventArgs e)
        {
            // If user unselect, do nothing
            if ((sender as ComboBox).SelectedItem == null)
                return;

            // The chosen country is kept for Submit. The store combo items and the shared
            // Class_Login.vec_Store are both emptied before being refilled for that country, so
            // any store selected earlier is lost.
            g_country = (sender as ComboBox).SelectedItem.ToString();

            store_combobox.Items.Clear();
            Class_Login.vec_Store.Clear();
            Class_Login.Get_Product_StoreListByCountry(g_country);
            foreach (string l_str in Class_Login.vec_Store)
            {
                store_combobox.Items.Add(l_str);
            }
        }

        /// <summary>
        /// Holder with no behaviour of its own; every member is an auto-property.
        /// </summary>
        public class ProductItem
        {
            public int ID { get; set; }
            public int type { get; set; }
            public string csProductName { get; set; }
            public string csProductPicPath { get; set; }
            public string csSerialNumber { get; set; }
            public string csExternalCode { get; set; }
            public string csPurchaseDate { get; set; }
            public string csWhere_to_buy { get; set; }
            public string csStore { get; set; }
            public RadioButton radioBtn { get; set; }
            public Thickness Margin { get; set; }
            public Style UIStyle { get; set; }
            public string CName { get; set; }
        }
    }
}
