/*
 * A WPF user control that registers one product from a registration record passed to its
 * constructor. UserControl_Loaded shows the product picture, fills the country and store lists,
 * and decides whether to show a known serial number or an entry box for one. Submit_Click then
 * checks the serial, purchase date, country, store and purchase channel in that order. Only if all
 * of them pass does it consult the local device database and the website, register the product and
 * update the database. g_country and tmp_where_to_buy are written by the country and channel
 * handlers and read at submit, and the focus handlers fake placeholder text that submit treats as
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using System.Net.Mail;
using System.Net.NetworkInformation;

namespace UC_Dynamic
{
    /// <summary>
    /// UC_Product_Registration.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Product_Registration : UserControl
    {
        /// <summary>
        /// Country picked in wherebuy_country_combo. Only Country_Selection_Changed sets it, and it
        /// stays null until a country is selected; Submit_Click passes it to
        /// Product_Registration_PoseData.
        /// </summary>
        private string g_country;
        /// <summary>
        /// Purchase channel, holding the Content text of the checkbox last checked, or "" once a
        /// box is unchecked; Submit_Click copies it into reg.csWhere_to_buy.
        /// </summary>
        private string tmp_where_to_buy;

        /// <summary>
        /// Record handed to the constructor, supplying the picture path, product name, type, serial
        /// and external code; each submit starts from it.
        /// </summary>
        private DataCenter.st_Registration g_reg;

        /// <summary>
        /// Row model that pairs a product's registration fields with a RadioButton, its margin and
        /// style, and CName for the radio GroupName.
        /// </summary>
        public class ProductItem
        {
            /// <summary>
            /// 產品在列表中的編號,按照列表的次序自動加1即可
            /// </summary>
            public int ID { get; set; }

            public int type { get; set; }

            public string csProductName { get; set; }

            public string csProductPicPath { get; set; }

            public string csSerialNumber { get; set; }

            public string csExternalCode { get; set; }

            public string csPurchaseDate { get; set; }

            public string csWhere_to_buy { get; set; }

            public string csStore { get; set; }

            /// <summary>
            /// RadioButton控件
            /// </summary>
            public RadioButton radioBtn { get; set; }

            /// <summary>
            /// RadioButton控件的样式
            /// </summary>
            public Thickness Margin { get; set; }

            /// <summary>
            /// RadioButton控件的样式
            /// </summary>
            public Style UIStyle { get; set; }

            /// <summary>
            /// Its value save the radio GroupName
            /// </summary>
            public string CName { get; set; }
        }

        private List<ProductItem> radio_Product_List = new List<ProductItem>();

        /// <summary>
        /// Only stores the record and logs its picture path; filling the controls waits for
        /// UserControl_Loaded.
        /// </summary>
        public UC_Product_Registration(DataCenter.st_Registration reg)
        {
            this.InitializeComponent();

            g_reg = reg;
            ixleRex.C_Log.Print(g_reg.csProductPicPath);
        }
        /// <summary>
        /// Runs each time the control is loaded, so each list is guarded by an item count to avoid
        /// adding its entries twice.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Sets the shared Class_Login.IsMyDevicePage flag before any control is filled.
            Class_Login.IsMyDevicePage = true;
            // The picture is loaded only when the file exists, otherwise img_product keeps its
            // XAML source; UriKind.Absolute means a relative path would make the Uri constructor
            // throw.
            if (File.Exists(g_reg.csProductPicPath) == true)
            {
                var code = new BitmapImage(new Uri(g_reg.csProductPicPath, UriKind.Absolute));
                img_product.Source = code;
            }

            Class_Login.Check_WebInfo();
            // Countries come from the shared Class_Login.vec_Country, which is fetched only when
            // empty, so later instances reuse the list already loaded.
            if (wherebuy_country_combo.Items.Count == 0)
            {
                if (Class_Login.vec_Country.Count == 0)
                    Class_Login.Get_Countries();
                foreach (string _country in Class_Login.vec_Country)
                {
                    wherebuy_country_combo.Items.Add(_country);
                }
            }
            // Stores are loaded here only if the country combo already has a selection; otherwise
            // the list is filled later by Country_Selection_Changed.
            if (store_combobox.Items.Count == 0)
            {
                if (wherebuy_country_combo.SelectedIndex != -1)
                {
                    Class_Login.Get_Product_StoreList();
                    foreach (string _store in Class_Login.vec_Store)
                    {
                        store_combobox.Items.Add(_store);
                    }
                }
            }
            DataCenter._W_RegisterPopContent.setWindowBackground((BitmapImage)Application.Current.Resources["DC_PNG_POP_BG"]);
            // The serial layout is only chosen for an unregistered product with a name that is not
            // ""; in other cases the XAML default visibilities stay.
            if (g_reg.csProductName != "" && g_reg.bIsRegistered == false)
            {
                product_name_textblock.Text = g_reg.csProductName;
                // Each type branch applies one rule. With a serial, with_sn is shown, preferring
                // the external code over the serial, and the entry box, image and search button
                // are hidden; without one the visibilities are reversed. Example: serial "A1" with
                // external code "" makes with_sn_number show "A1".
                if (g_reg.type == DataCenter.REGISTER_PRODUCT_TYPE.MB)
                {
                    if (!String.IsNullOrEmpty(g_reg.csSerialNumber))
                    {
                        ixleRex.C_Log.Print("Ex:" + g_reg.csExternalCode);
                        with_sn.Visibility = System.Windows.Visibility.Visible;
                        if (!String.IsNullOrEmpty(g_reg.csExternalCode))
                            with_sn_number.Text = g_reg.csExternalCode;
                        else
                            with_sn_number.Text = g_reg.csSerialNumber;
                        // Hidden, not Collapsed, so the hidden controls keep their layout space
                        // and the panel does not shift.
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
                    // NB and the fallback branch compare with "" instead of IsNullOrEmpty, so a
                    // null serial there takes the "serial known" layout.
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
        /// Preview is a tunneling event, so it runs before child controls handle the click; any
        /// click in the canvas outside the time picker closes its drop-down list.
        /// </summary>
        private void Canvas_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!timePicker.IsMouseOver)
                timePicker.time_picker1_listbox.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Clears DataCenter._notRegister before closing the popup window.
        /// </summary>
        private void Product_Registration_Close_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Product Registration Close click");
            DataCenter._notRegister = null;
            DataCenter._W_RegisterPopContent.Close_Window();
        }

        /// <summary>
        /// SelectedItem is null when the list is cleared by Country_Selection_Changed, and the
        /// early return avoids calling ToString on it.
        /// </summary>
        private void Store_Selection_Changed(Object sender, SelectionChangedEventArgs e)
        {
            if ((sender as ComboBox).SelectedItem == null) return;
            string _store = (sender as ComboBox).SelectedItem.ToString();
            // Only the "Other" entry reveals store_textbox for a free-typed store name, which
            // Submit_Click then reads instead of the combo text.
            if (_store.Equals("Other"))
            {
                store_textbox.Visibility = Visibility.Visible;
            }
            else
            {
                store_textbox.Visibility = Visibility.Hidden;
            }
        }

        private void Store_Got_Focus(Object sender, RoutedEventArgs e)
        {
            // Placeholder emulation: an empty box holds the T_Enter_store_name resource text.
            // Focus clears it and switches to the caret colour, and Store_Lost_Focus puts it back
            // when the box is left empty.
            if (store_textbox.Text == FindResource("T_Enter_store_name") as string)
            {
                store_textbox.Text = "";
                store_textbox.Foreground = Application.Current.Resources["Style_Color_Caret"] as SolidColorBrush;
            }
        }

        private void Store_Lost_Focus(Object sender, RoutedEventArgs e)
        {
            if (store_textbox.Text == "")
            {
                store_textbox.Text = FindResource("T_Enter_store_name") as string;
                store_textbox.Foreground = Application.Current.Resources["Style_Color_TextBox_Foreground"] as SolidColorBrush;
            }
        }

        private void Serial_Got_Focus(Object sender, RoutedEventArgs e)
        {
            // The serial box draws a separate Caret element, positioned by MoveCustomCaret and
            // visible only while the box has focus.
            Class_Login.MoveCustomCaret(sender as TextBox, Caret);
            Caret.Visibility = System.Windows.Visibility.Visible;

            // Same placeholder scheme as the store box, using the T_Enter_SN resource text.
            if (serial_text_enter.Text == FindResource("T_Enter_SN") as string)
            {
                serial_text_enter.Text = "";
                serial_text_enter.Foreground = Application.Current.Resources["Style_Color_Caret"] as SolidColorBrush;
            }
        }

        private void Serial_Lost_Focus(Object sender, RoutedEventArgs e)
        {
            // Collapses the custom caret, then restores the placeholder if nothing was typed.
            Caret.Visibility = System.Windows.Visibility.Collapsed;
            if (serial_text_enter.Text == "")
            {
                serial_text_enter.Text = FindResource("T_Enter_SN") as string;
                serial_text_enter.Foreground = Application.Current.Resources["Style_Color_TextBox_Foreground"] as SolidColorBrush;
            }
        }

        /// <summary>
        /// Every check after the network test runs only while bReturn is false, so the first
        /// failing check shows its warning and later checks, and the registration itself, are
        /// skipped.
        /// </summary>
        private void Submit_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Product Registration submit click");
            // Without a connection only a warning is shown; nothing is validated or written.
            if (!Class_Login.Check_Internet_Conn())
            {
                ixleRex.C_Log.Print("NoNetwork");
                DataCenter._W_RegisterPopContent.Show_Warning(FindResource("T_String_No_Network") as string);
            }
            else
            {
                bool bReturn = false;
                // reg starts from the constructor's record; the serial, date, country, store and
                // channel fields are filled on it below before it is posted.
                DataCenter.st_Registration reg = g_reg;

                // MB reads user input only when the record has no serial. It takes the entry box
                // if that is visible, otherwise with_sn_number, and rejects "" as well as the
                // T_Enter_SN placeholder text.
                if (reg.type == DataCenter.REGISTER_PRODUCT_TYPE.MB)
                {
                    if (String.IsNullOrEmpty(reg.csSerialNumber))
                    {
                        if (!bReturn)
                        {
                            if (enter_sn.IsVisible)
                                reg.csSerialNumber = serial_text_enter.Text;
                            else
                            {
                                if (String.IsNullOrEmpty(reg.csSerialNumber))
                                    reg.csSerialNumber = with_sn_number.Text;
                            }
                            if (reg.csSerialNumber == ""
                                || reg.csSerialNumber == TryFindResource("T_Enter_SN") as string)
                            {
                                ixleRex.C_Log.Print("Enter_SN");
                                DataCenter._W_RegisterPopContent.Show_Warning(TryFindResource("T_Enter_SN") as string);
                                bReturn = true;
                            }
                        }
                    }
                }
                else if (reg.type == DataCenter.REGISTER_PRODUCT_TYPE.VGA)
                {
                    // For VGA, NB and other types, whenever the serial is not null the visible
                    // entry box's text replaces it; a resulting "" is rejected.
                    if (reg.csSerialNumber != null)
                    {
                        if (!bReturn)
                        {
                            if (enter_sn.IsVisible)
                                reg.csSerialNumber = serial_text_enter.Text;
                            else
                            {
                                if (String.IsNullOrEmpty(reg.csSerialNumber))
                                    reg.csSerialNumber = with_sn_number.Text;
                            }
                            if (reg.csSerialNumber == "")
                            {
                                ixleRex.C_Log.Print("Enter_SN");
                                DataCenter._W_RegisterPopContent.Show_Warning(TryFindResource("T_Enter_SN") as string);
                                bReturn = true;
                            }
                        }
                    }
                }
                else if (reg.type == DataCenter.REGISTER_PRODUCT_TYPE.NB)
                {
                    if (reg.csSerialNumber != null)
                    {
                        if (!bReturn)
                        {
                            if (enter_sn.IsVisible)
                                reg.csSerialNumber = serial_text_enter.Text;
                            else
                            {
                                if (String.IsNullOrEmpty(reg.csSerialNumber))
                                    reg.csSerialNumber = with_sn_number.Text;
                            }
                            if (reg.csSerialNumber == "")
                            {
                                ixleRex.C_Log.Print("Enter_SN");
                                DataCenter._W_RegisterPopContent.Show_Warning(TryFindResource("T_Enter_SN") as string);
                                bReturn = true;
                            }
                        }
                    }
                }
                else
                {
                    if (reg.csSerialNumber != null)
                    {
                        if (!bReturn)
                        {
                            if (enter_sn.IsVisible)
                                reg.csSerialNumber = serial_text_enter.Text;
                            else
                            {
                                if (String.IsNullOrEmpty(reg.csSerialNumber))
                                    reg.csSerialNumber = with_sn_number.Text;
                            }
                            if (reg.csSerialNumber == "")
                            {
                                ixleRex.C_Log.Print("Enter_SN");
                                DataCenter._W_RegisterPopContent.Show_Warning(TryFindResource("T_Enter_SN") as string);
                                bReturn = true;
                            }
                        }
                    }
                }
                if (!bReturn)
                {
                    // The date is the text of the time picker's button; "" or the "YYYY-MM-DD"
                    // prompt means no date was picked.
                    reg.csPurchaseDate = timePicker.time_picker1.Content.ToString();
                    if (reg.csPurchaseDate == "" || reg.csPurchaseDate == "YYYY-MM-DD")
                    {
                        DataCenter._W_RegisterPopContent.Show_Warning(TryFindResource("T_Enter_purchase_date") as string);
                        bReturn = true;
                    }
                    else
                    {
                        DateTime selectDate;
                        // Needs an exact four-digit year, two-digit month and two-digit day; a
                        // single-digit month without a leading zero fails the parse and shows the
                        // date warning.
                        string[] _date = { "yyyy-MM-dd" };
                        try
                        {
                            if (!DateTime.TryParseExact(reg.csPurchaseDate, _date, CultureInfo.InvariantCulture, DateTimeStyles.None, out selectDate))
                            {
                                DataCenter._W_RegisterPopContent.Show_Warning(TryFindResource("T_Enter_purchase_date") as string);
                                bReturn = true;
                            }
                        }
                        catch
                        {
                            // An exception here stops the submit without showing any warning.
                            bReturn = true;
                        }
                    }
                }
                //检查国家是否已选
                if (!bReturn)
                {
                    // A purchase country is required; its text is saved in reg.csCountry.
                    if (wherebuy_country_combo.SelectedItem == null)
                    {
                        ixleRex.C_Log.Print("Location is not selected");
                        DataCenter._W_RegisterPopContent.Show_Warning(TryFindResource("T_Registration_Select_Purchase_Country") as string);
                        bReturn = true;
                    }
                    else
                    {
                        reg.csCountry = wherebuy_country_combo.SelectedItem.ToString();
                    }
                }
                if (!bReturn)//检查店家是否填写
                {
                    // A store is required. For "Other", the typed name must be neither empty nor
                    // the placeholder text; any other entry's text becomes reg.csStore.
                    if (store_combobox.SelectedItem == null)
                    {
                        ixleRex.C_Log.Print("Store is not selected");
                        DataCenter._W_RegisterPopContent.Show_Warning(TryFindResource("T_Enter_store_name") as string);
                        bReturn = true;
                    }
                    else if (store_combobox.SelectedItem.ToString() == "Other")
                    {
                        if (store_textbox.Text == "" || store_textbox.Text == FindResource("T_Enter_store_name") as string)
                        {
                            ixleRex.C_Log.Print("Store name empty");
                            DataCenter._W_RegisterPopContent.Show_Warning(TryFindResource("T_Enter_store_name") as string);
                            bReturn = true;
                        }
                        else
                        {
                            reg.csStore = store_textbox.Text;
                        }
                    }
                    else
                    {
                        reg.csStore = store_combobox.SelectedItem.ToString();
                    }
                }

                //检查where to buy方式是否已选
                if (!bReturn)
                {
                    // At least one channel checkbox must be checked, and its value comes from
                    // tmp_where_to_buy, set by Where_to_Buy_Checked.
                    if (Retail_Store_checkbox.IsChecked == false
                        && Online_Shopping_checkbox.IsChecked == false
                        && _3C_Store_checkbox.IsChecked == false)
                    {
                        ixleRex.C_Log.Print("Where to Buy is not selected");
                        DataCenter._W_RegisterPopContent.Show_Warning(TryFindResource("T_Enter_purchase_store") as string);
                        bReturn = true;
                    }
                    else
                    {
                        reg.csWhere_to_buy = tmp_where_to_buy;
                    }
                }
                if (!bReturn)
                {
                    string url_rev = "";
                    // Builds the post data from reg and g_country before the duplicate checks; it
                    // is used later by Registration_Product.
                    url_rev = Class_Login.Product_Registration_PoseData(reg, g_country);

                    //注册产品
                    string csPrivateProductName = "";
                    // Wait cursor while the database and network calls run; each of the three
                    // exits below sets it back to Arrow.
                    Mouse.OverrideCursor = Cursors.Wait;
                    // Reloads the local device list so the duplicate check below uses current
                    // rows.
                    DataCenter._st_Registration = DB.Select_All_My_Device_New();
                    DataCenter.REGISTER_PRODUCT_TYPE _type;


                    // Encrypts the serial with Class_Login's key and vector; here the result is
                    // only written to the log.
                    string encodestr = Class_Login.DESEncrypt(reg.csSerialNumber, Class_Login.DKey, Class_Login.Div);
                    ixleRex.C_Log.Print("Enter :" + encodestr);

                    // Local duplicates are found by exact serial match.
                    List<DataCenter.st_Registration> st_reg = DataCenter._st_Registration.FindAll(x => x.csSerialNumber == reg.csSerialNumber);
                    if (st_reg.Count == 0)
                    {
                        // For a serial not stored locally, GoWebsite may update reg by ref. If it
                        // reports the product as registered, the local row for this product name
                        // is deleted when the names match, reg is inserted, and the device page is
                        // shown without calling Registration_Product.
                        if (Class_Login.GoWebsite(ref reg))
                        {
                            if (reg.bIsRegistered)
                            {
                                ixleRex.C_Log.Print("The Product is already registered in Net");
                                if (reg.csProductName.Contains(product_name_textblock.Text))
                                {
                                    DB.Delete_AlreadyReg(product_name_textblock.Text, "");
                                }
                                DB.Insert_My_Device(reg);
                                DataCenter._st_Registration = DB.Select_All_My_Device_New();
                                ixleRex.C_Log.Print("The Product is already registered");
                                DataCenter._W_RegisterPopContent.Close_Window();
                                Class_Login._Container.ReplaceUC(new UC_MyDevice());
                                Mouse.OverrideCursor = Cursors.Arrow;
                                return;
                            }
                        }
                    }
                    else if(st_reg.Count != 0 && st_reg[0].bIsRegistered ==true)
                    {
                        ixleRex.C_Log.Print("The Product is already registered in DB");
                        DataCenter._W_RegisterPopContent.Close_Window();
                        Class_Login._Container.ReplaceUC(new UC_MyDevice());
                        Mouse.OverrideCursor = Cursors.Arrow;
                        return;
                    }

                    // On success, the database rows keyed by reg.csProductName get the serial from
                    // whichever serial control is visible, the type returned by the service, and
                    // the purchase date.
                    if (Class_Login.Registration_Product(url_rev, reg.csProductName, out csPrivateProductName, out _type))
                    {
                        if (enter_sn.Visibility == Visibility.Visible)
                        {
                            DB.Update_DB_SN(serial_text_enter.Text, reg.csProductName);
                            DB.Update_DB_Type(_type, reg.csProductName);
                            DB.Update_DB_PurchaseDate(reg.csPurchaseDate, reg.csProductName);
                        }
                        else
                        {
                            DB.Update_DB_SN(with_sn_number.Text, reg.csProductName);
                            DB.Update_DB_Type(_type, reg.csProductName);
                            DB.Update_DB_PurchaseDate(reg.csPurchaseDate, reg.csProductName);
                        }

                        ixleRex.C_Log.Print("Update Success");
                        bool bCreate = false;
                        // The completion screen below depends on this result; when it is false
                        // only the cursor is reset.
                        bCreate = DB.Create_DB_My_Device();
                        // Takes the type returned by the service, so the next type test uses it
                        // instead of the original type.
                        reg.type = _type;

                        Class_Login.Get_Product_Registration(true);
                        // Get_Other_Registration is called for every type except MB and NB.
                        if (reg.type != DataCenter.REGISTER_PRODUCT_TYPE.MB
                            && reg.type != DataCenter.REGISTER_PRODUCT_TYPE.NB)
                            Class_Login.Get_Other_Registration(reg.csSerialNumber, reg.type, reg.csReserve);
                        if (bCreate)
                        {
                            DataCenter._st_Registration = DB.Select_All_My_Device_New();
                            if (DataCenter._st_Registration != null)
                            {
                                // Entries whose csVisible is "1" are collected with FindAll first
                                // and then removed from the in-memory list, because removing items
                                // while enumerating that same list would throw.
                                List<DataCenter.st_Registration> _visiblefalse_reg = DataCenter._st_Registration.FindAll(x => (x.csVisible == "1"));
                                foreach (DataCenter.st_Registration _false_reg in _visiblefalse_reg)
                                {
                                    DataCenter._st_Registration.Remove(_false_reg);
                                }
                                Class_Login.Check_Product_picture();
                                // The completion control is kept in DataCenter and becomes the
                                // popup's content, replacing this control.
                                DataCenter._Registration_Complete = new UC_Registration_Complete();
                                DataCenter._W_RegisterPopContent.setUC(DataCenter._Registration_Complete);
                                ixleRex.C_Log.Print("Complete");
                            }
                        }
                    }
                    else
                    {
                        ixleRex.C_Log.Print("Registration Product Fail");
                        // Failed registration shows a fixed English message and leaves the form
                        // open for another try.
                        DataCenter._W_RegisterPopContent.Show_Warning("Product registration error. Please go to https://register.vendor.example by browser to do registration.");
                    }
                    Mouse.OverrideCursor = Cursors.Arrow;
                }
            }
        }
        /// <summary>
        /// Replaces the popup content with a serial-number helper for this product's type.
        /// </summary>
        private void Search_SN_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Search SN click");
            DataCenter.st_Registration reg = g_reg;
            DataCenter._Registration_Helper = new UC_Registration_Helper(reg.type);
            DataCenter._W_RegisterPopContent.setUC(DataCenter._Registration_Helper);
        }

        /// <summary>
        /// Collects the physical addresses of Ethernet interfaces in enumeration order and returns
        /// the first one as hex digits without separators.
        /// </summary>
        private static string Get_MAC_Address()
        {
            List<string> type = new List<string>();
            foreach (NetworkInterface network in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                if (network.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    type.Add(network.GetPhysicalAddress().ToString());
            return type[0].ToString();
        }

        private void SN_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Keeps the custom caret following the cursor as the text or selection changes.
            Class_Login.MoveCustomCaret(sender as TextBox, Caret);
        }

        /// <summary>
        /// The three checkboxes act as one group: checking one stores its Content text and unchecks
        /// the other two, so at most one stays checked. A call with the box unchecked clears the
        /// stored value.
        /// </summary>
        private void Where_to_Buy_Checked(Object sender, RoutedEventArgs e)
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

        /// <summary>
        /// Ignores a null selection. Clearing the store list drops any earlier store choice, so the
        /// user must pick a store again for the new country.
        /// </summary>
        private void Country_Selection_Changed(Object sender, SelectionChangedEventArgs e)
        {
            if ((sender as ComboBox).SelectedItem == null) return;
            g_country = (sender as ComboBox).SelectedItem.ToString();
            store_combobox.Items.Clear();
            // The shared vec_Store is emptied before the fetch by country, so the combo is
            // refilled only with that country's stores.
            Class_Login.vec_Store.Clear();
            Class_Login.Get_Product_StoreListByCountry(g_country);
            foreach (string _store in Class_Login.vec_Store)
            {
                store_combobox.Items.Add(_store);
            }
        }
    }
}
