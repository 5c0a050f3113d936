#define CreateAccount
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;

using ixleRex;
using System.Globalization;

namespace UC_Dynamic
{
    /// <summary>
    /// UC_CreateAccount.xaml 的互動邏輯
    /// </summary>
    public partial class UC_CreateAccount : UserControl
    {
        private string g_source;
        private string g_source_id;

        public UC_CreateAccount(string source, string source_id)
        {
            InitializeComponent();
            if (Class_Login.Popup_flag == false) CreateAccount_Back_Btn.Visibility = Visibility.Hidden;
            g_source = source;
            g_source_id = source_id;
            if (!source.Equals("default"))
            {
				email_textbox.IsReadOnly = true;
				email_textbox.Text = UserData.Email;
			}
        }

        #region Properties
        string StrPassword = "";
        string StrPassword_TextBox = "";

        string StrPasswordRepeat = "";
        string StrPasswordRepeat_TextBox = "";
        string StrHideSymbol = "****************************************************************"; //64 digits

        bool ChangeHidden = false;
        System.Windows.Controls.TextChange TextChangeBuffer = null;

        string StrHideSymbol_Repeat = "****************************************************************"; //64 digits
        bool ChangeHidden_Repeat = false;
        System.Windows.Controls.TextChange TextChangeBuffer_Repeat = null;
        #endregion

        #region XAML Event
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
#if DEBUG
            Console.WriteLine(DateTime.Now.ToString(new CultureInfo("en-US")) + " : " + "UC_CreateAccount loaded");
#endif
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
            Class_Login.IsMyDevicePage = true;

            Class_Login.Check_WebInfo();

            /*---Country---*/
            if (country_box.Items.Count == 0)
            {
                if (Class_Login.vec_Country.Count == 0)
                {
                    if (Class_Login.CountryReturn == "True" || Class_Login.CountryReturn == "Ready")
                    {
                        Class_Login.Get_country();
                    }
                    else if (Class_Login.CountryReturn == "False")
                    {
                        Class_Login.Get_Countries();
                    }
                    else
                        Class_Login.Get_Countries(); //failsafe
                }

                foreach (string str in Class_Login.vec_Country)
                {
                    country_box.Items.Add(str);
                }
            }
            /*---End Country---*/

            DataCenter._W_RegisterPopContent.setWindowBackground((BitmapImage)Application.Current.Resources["DC_PNG_POP_BG"]);
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
#if DEBUG
            Console.WriteLine(DateTime.Now.ToString(new CultureInfo("en-US")) + " : " + "UC_CreateAccount Finished");
#endif
            Class_Login.Check_WebInfo();
        }

        private void Submit_Click(object sender, RoutedEventArgs e)
        {
            Class_Login.ClearAccount();
            C_Log.Print("Create Account submit click");
            bool Fail = false;

            if (!Class_Login.Check_Internet_Conn())
            {
                C_Log.Print("NoNetwork");
                DataCenter._W_RegisterPopContent.Show_Warning((string)TryFindResource("T_String_No_Network"));
                Fail = true;
            }
            else
            {
                if (!Fail)
                {
                    Class_Login._st_Account.csEmail = email_textbox.Text;
                    if (Class_Login._st_Account.csEmail == "" || Class_Login._st_Account.csEmail == (string)FindResource("T_Enter_email"))
                    {
                        Class_Login._st_Account.csEmail = "";
                        C_Log.Print("E-mail empty");
                        DataCenter._W_RegisterPopContent.Show_Warning((string)FindResource("T_Content_empty"));
                        Fail = true;
                    }
                }
                if (!Fail)
                {
                    Class_Login._st_Account.csPassword = StrPassword;
                    Class_Login._st_Account.csMD5Password = Class_MD5.getMd5Hash(StrPassword);
                    string Password_Without_space = StrPassword.Replace(" ", "");
                    Class_Login._st_Account.csConfirmPassword = StrPasswordRepeat;
                    if (string.IsNullOrWhiteSpace(Class_Login._st_Account.csPassword) || Class_Login._st_Account.csPassword == (string)FindResource("T_Enter_password"))
                    {
                        Class_Login._st_Account.csPassword = "";
                        C_Log.Print("Password empty");
                        DataCenter._W_RegisterPopContent.Show_Warning((string)FindResource("T_Content_empty"));
                        Fail = true;
                    }
                    else if (string.IsNullOrWhiteSpace(Class_Login._st_Account.csConfirmPassword) || Class_Login._st_Account.csConfirmPassword == (string)FindResource("T_Confirm_password"))
                    {
                        Class_Login._st_Account.csConfirmPassword = "";
                        C_Log.Print("Confirm Password empty");
                        DataCenter._W_RegisterPopContent.Show_Warning((string)FindResource("T_Confirm_password_error"));
                        Fail = true;
                    }
                    else if (Password_Without_space.Length < 6 || Class_Login._st_Account.csPassword == (string)FindResource("T_Enter_password"))
                    {
                        Class_Login._st_Account.csPassword = "";
                        C_Log.Print("Password less than 6");
                        DataCenter._W_RegisterPopContent.Show_Warning((string)FindResource("T_password_at_least"));
                        Fail = true;
                    }
                    else if (Class_Login._st_Account.csPassword != Class_Login._st_Account.csConfirmPassword)
                    {
                        C_Log.Print("Password is different");
                        DataCenter._W_RegisterPopContent.Show_Warning((string)FindResource("T_Confirm_password_error"));
                        Fail = true;
                    }
                }
                if (!Fail)
                {
                    Class_Login._st_Account.csUserName = username_textbox.Text;
                    if (Class_Login._st_Account.csUserName == "" || Class_Login._st_Account.csUserName == (string)FindResource("T_Enter_name"))
                    {
                        Class_Login._st_Account.csUserName = "";
                        C_Log.Print("UserName empty");
                        DataCenter._W_RegisterPopContent.Show_Warning((string)FindResource("T_Enter_name"));
                        Fail = true;
                    }
                }
                if (!Fail)
                {
                    if (country_box.SelectedItem == null)
                    {
                        C_Log.Print("Country is not selected");
                        DataCenter._W_RegisterPopContent.Show_Warning((string)FindResource("T_Enter_country"));
                        Fail = true;
                    }
                    else
                    {
                        Class_Login._st_Account.csCountry = country_box.SelectedItem.ToString();
                    }
                }
                if (!Fail)
                {
                    string result_string = "";

                    if (Class_Login.Check_Mail(Class_Login._st_Account.csEmail, "", "", ref result_string))
                    {
                        C_Log.Print("Email exist");
                        DataCenter._W_RegisterPopContent.Show_Warning((string)FindResource("T_Email_exist"));
                        Fail = true;
                    }
                }
                if (country_box.SelectedItem != null)
                {
                    if (!Fail)
                    {
                        string country_str = country_box.SelectedItem.ToString();
                        if (country_str.Equals("United States") || country_str.Equals("Canada"))
                        {
                            Class_Login._AddressDetail = new UC_AddressDetail(g_source, g_source_id);
                            DataCenter._W_RegisterPopContent.setUC(Class_Login._AddressDetail);
                        }
                        else
                        {
                            Class_Login._st_Account.csState = "";
                            Class_Login._st_Account.csStateCode = "";
                            Class_Login._st_Account.csCity = "";
                            Class_Login._st_Account.csZipcode = "";
                            Class_Login._st_Account.csAddress = "";
                            if (country_str.Equals("Russia") || country_str.Equals("Taiwan"))
                            {
                                if (!Fail)
                                {
                                    Class_Login._st_Account.csTelephone = phone_textbox.Text;
                                    if (Class_Login._st_Account.csTelephone == "" || Class_Login._st_Account.csTelephone == (string)FindResource("T_Enter_telephone"))
                                    {
                                        Class_Login._st_Account.csTelephone = "";
                                        C_Log.Print("Phone empty");
                                        DataCenter._W_RegisterPopContent.Show_Warning((string)FindResource("T_Enter_telephone"));
                                        Fail = true;
                                    }
                                }
                            }
                            if (!Fail)
                            {
                                if (reward_checkbox.IsChecked == true)
                                {
                                    Class_Login._st_Account.csReward = true;
                                }
                                else
                                {
                                    Class_Login._st_Account.csReward = false;
                                }

                                C_Log.Print("Create account in page CreateAccount");

                                string result = "";
                                Class_Login.Get_Language();
                                if (Class_Login.Create_Account(false, out result, g_source, g_source_id, Class_Login._st_Account.csReward))
                                #region Create Account Success
                                {
                                    Class_Login._st_Account.csEmail = Class_Login._st_Account.csEmail.Trim();
                                    Class_Login.Login_Status = true;
                                    Class_Login._st_Account.csLoginPlatform = "default";
                                    Class_Login.Create_Login_Status_File();
                                    Class_Login.Save_Login_Data(g_source);
                                    Class_Login.Clear_Registration();
                                    C_Log.Print("Create account success");
#if DEBUG
                                    Console.WriteLine("display register window");
#endif
                                    Class_Login.Check_WebInfo();
                                    Class_Login.Clear_Registration();
                                    bool Regist_Flag = false;
                                    Regist_Flag = DB.Create_DB_My_Device();
                                    Class_Login.Get_Product_Registration(true);
                                    Class_Login.RefreshData = true;
                                    if (Regist_Flag)
                                    {
                                        DataCenter._st_Registration = DB.Select_All_My_Device_New();
                                        if (DataCenter._st_Registration != null)
                                        {
                                            List<DataCenter.st_Registration> _hidden = DataCenter._st_Registration.FindAll(x => x.csVisible == "1");
                                            foreach (DataCenter.st_Registration s in _hidden)
                                            {
                                                DataCenter._st_Registration.Remove(s);
                                            }
                                            Class_Login.Check_Product_picture();
                                            Class_Login.Send_CMD_Login();
                                            Class_Login.Send_EmailData();
                                            List<DataCenter.st_Registration> listIsRegistered = DataCenter._st_Registration.FindAll(s => s.bIsRegistered == true);
                                            DataCenter._notRegister = DataCenter._st_Registration.FindAll(s => s.bIsRegistered == false);

                                            if (listIsRegistered.Count == DataCenter._st_Registration.Count)
                                            {
                                                //none of the products need to be registered
                                                DataCenter._W_RegisterPopContent.Close_Window();
#if DEBUG
                                                Console.WriteLine("CreateAccount close window " + DateTime.Now.ToString("hh:mm:tt", new CultureInfo("en-US")));
#endif
                                            }
                                            else
                                            {
                                                //start the registration ui flow by first uc being Product_Registration
                                                DataCenter._Product_Registration = new UC_Product_Registration(DataCenter._notRegister[0]);
                                                DataCenter._W_RegisterPopContent.setUC(DataCenter._Product_Registration);
                                                if (DataCenter._W_RegisterPopContent.Visibility == Visibility.Hidden)
                                                    DataCenter._W_RegisterPopContent.Show();
                                            }
                                            Class_Login.Popup_flag = false;
                                            Class_Login._RegisterLogin.Pop_Login.Visibility = Visibility.Collapsed;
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
                                #endregion
                                else
                                {
                                    Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
                                    C_Log.Print("Create account Fail");
                                    DataCenter._W_RegisterPopContent.Show_Warning((string)FindResource("T_Create_account_fail"));
                                }
                            }
                        }

                    }
                }
                C_Log.Print("Create Account Failed!");
            }
        }

        private void CreateAccount_Back_Click(object sender, RoutedEventArgs e)
        {
            C_Log.Print("CreateAccount Back click");
            DataCenter._W_RegisterPopContent.CloseWindow();
        }

        private void CreateAccount_Close_Click(object sender, RoutedEventArgs e)
        {
            C_Log.Print("CreateAccount Close click");
            DataCenter._W_RegisterPopContent.Close_Window();
        }

        private void Selection_Changed(object sender, SelectionChangedEventArgs e)
        {
            if ((sender as ComboBox).SelectedItem == null) return;
            Class_Login._st_Account.csCountry = (sender as ComboBox).SelectedItem.ToString();
            if (Class_Login._st_Account.csCountry.Equals("Russia") || Class_Login._st_Account.csCountry.Equals("Taiwan"))
            {
                phone_textblock_panel.Visibility = Visibility.Visible;
                phone_textbox_panel.Visibility = Visibility.Visible;
            }
            else
            {
                phone_textblock_panel.Visibility = Visibility.Hidden;
                phone_textbox_panel.Visibility = Visibility.Hidden;
                Class_Login._st_Account.csTelephone = "";
            }
        }

        private void CheckBox_Changed(object sender, RoutedEventArgs e)
        {
            if (agree_checkbox.IsChecked == true)
            {
                btn_next.IsEnabled = true;
            }
            else
            {
                btn_next.IsEnabled = false;
            }
        }

        private void Email_Got_Focus(object sender, RoutedEventArgs e)
        {
            Class_Login.MoveCustomCaret(sender as TextBox, this.Caret);
            Caret.Visibility = Visibility.Visible;
            if (email_textbox.Text == (string)FindResource("T_Enter_email"))
            {
                email_textbox.Text = "";
                email_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
            }
        }

        private void Email_Lost_Focus(object sender, RoutedEventArgs e)
        {
            Caret.Visibility = Visibility.Collapsed;
            if (email_textbox.Text == "")
            {
                email_textbox.Text = (string)FindResource("T_Enter_email");
                email_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_TextBox_Foreground"];
            }
        }

        private void Password_Got_Focus(object sender, RoutedEventArgs e)
        {
            Class_Login.MoveCustomCaret(sender as TextBox, this.Caret);
            Caret.Visibility = Visibility.Visible;
            if (password_textbox.Text == (string)FindResource("T_Enter_password"))
            {
                password_textbox.Text = "";
                password_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
            }
        }

        private void Password_Lost_Focus(object sender, RoutedEventArgs e)
        {
            Caret.Visibility = Visibility.Collapsed;
            if (password_textbox.Text == "")
            {
                password_textbox.Text = (string)FindResource("T_Enter_password");
                password_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_TextBox_Foreground"];
            }
        }

        private void Repeat_Got_Focus(object sender, RoutedEventArgs e)
        {
            Class_Login.MoveCustomCaret(sender as TextBox, this.Caret);
            Caret.Visibility = Visibility.Visible;
            if (repeat_textbox.Text == (string)FindResource("T_Confirm_password"))
            {
                repeat_textbox.Text = "";
                repeat_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
            }
        }

        private void Repeat_Lost_Focus(object sender, RoutedEventArgs e)
        {
            Caret.Visibility = Visibility.Collapsed;
            if (repeat_textbox.Text == "")
            {
                repeat_textbox.Text = (string)FindResource("T_Confirm_password");
                repeat_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_TextBox_Foreground"];
            }
        }

        private void UserName_Got_Focus(object sender, RoutedEventArgs e)
        {
            Class_Login.MoveCustomCaret(sender as TextBox, this.Caret);
            Caret.Visibility = Visibility.Visible;
            if (username_textbox.Text == (string)FindResource("T_Enter_name"))
            {
                username_textbox.Text = "";
                username_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
            }
        }

        private void UserName_Lost_Focus(object sender, RoutedEventArgs e)
        {
            Caret.Visibility = Visibility.Collapsed;
            if (username_textbox.Text == "")
            {
                username_textbox.Text = (string)FindResource("T_Enter_name");
                username_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_TextBox_Foreground"];
            }
        }

        private void Phone_Got_Focus(object sender, RoutedEventArgs e)
        {
            Class_Login.MoveCustomCaret(sender as TextBox, this.Caret);
            Caret.Visibility = Visibility.Visible;
            if (phone_textbox.Text == (string)FindResource("T_Enter_telephone"))
            {
                phone_textbox.Text = "";
                phone_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
            }
        }

        private void Phone_Lost_Focus(object sender, RoutedEventArgs e)
        {
            Caret.Visibility = Visibility.Collapsed;
            if (phone_textbox.Text == "")
            {
                phone_textbox.Text = (string)FindResource("T_Enter_telephone");
                phone_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_TextBox_Foreground"];
            }
        }

        private void Terms_Policy_Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            try
            {
                Process.Start(e.Uri.ToString());
            }
            catch
            {
#if DEBUG 
                Console.WriteLine("Terms_Policy_Hyperlink_RequestNaviage fail");
#endif
            }
        }
        private void Password_TextChanged(object sender, TextChangedEventArgs e)
        {
            if ((ChangeHidden == false) && (password_textbox.Text != (string)FindResource("T_Enter_password")))
            {
                password_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];

                ChangeHidden = true;
                TextChangeBuffer = e.Changes.FirstOrDefault();
                StrPassword_TextBox = password_textbox.Text.Substring(TextChangeBuffer.Offset, TextChangeBuffer.AddedLength);
                //remove the text
                if (TextChangeBuffer.RemovedLength > 0)
                {
                    if (string.IsNullOrEmpty(password_textbox.Text))
                    {
                        StrPassword = "";
                    }
                    else
                    {
                        StrPassword = StrPassword.Substring(0, TextChangeBuffer.Offset) +
                                        StrPassword.Substring(TextChangeBuffer.Offset + TextChangeBuffer.RemovedLength);
                    }

                    password_textbox.Text = StrHideSymbol.Substring(0, password_textbox.Text.Length);
                    password_textbox.CaretIndex = TextChangeBuffer.Offset;
                }
                //handle the add text
                if (TextChangeBuffer.AddedLength > 0)
                {
                    if (string.IsNullOrEmpty(StrPassword))
                    {
                        StrPassword = StrPassword_TextBox;
                    }
                    else
                    {
                        StrPassword = StrPassword.Substring(0, TextChangeBuffer.Offset) + StrPassword_TextBox + StrPassword.Substring(TextChangeBuffer.Offset);
                    }

                    password_textbox.Text = StrHideSymbol.Substring(0, password_textbox.Text.Length);
                    password_textbox.CaretIndex = TextChangeBuffer.Offset + TextChangeBuffer.AddedLength;

                }
                ChangeHidden = false;
            }
        }

        private void Repeat_TextChanged(object sender, TextChangedEventArgs e)
        {
            if ((ChangeHidden_Repeat == false) && (repeat_textbox.Text != (string)FindResource("T_Confirm_password")))
            {
                repeat_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
                ChangeHidden_Repeat = true;
                TextChangeBuffer_Repeat = e.Changes.FirstOrDefault();
                StrPasswordRepeat_TextBox = repeat_textbox.Text.Substring(TextChangeBuffer_Repeat.Offset, TextChangeBuffer_Repeat.AddedLength);
                //remove the text
                if (TextChangeBuffer_Repeat.RemovedLength > 0)
                {
                    if (string.IsNullOrEmpty(repeat_textbox.Text))
                    {
                        StrPasswordRepeat = "";
                    }
                    else
                    {
                        StrPasswordRepeat = StrPasswordRepeat.Substring(0, TextChangeBuffer_Repeat.Offset) +
                                        StrPasswordRepeat.Substring(TextChangeBuffer_Repeat.Offset + TextChangeBuffer_Repeat.RemovedLength);
                    }

                    repeat_textbox.Text = StrHideSymbol_Repeat.Substring(0, repeat_textbox.Text.Length);
                    repeat_textbox.CaretIndex = TextChangeBuffer_Repeat.Offset;
                }
                //handle the add text
                if (TextChangeBuffer_Repeat.AddedLength > 0)
                {
                    if (string.IsNullOrEmpty(StrPasswordRepeat))
                    {
                        StrPasswordRepeat = StrPasswordRepeat_TextBox;
                    }
                    else
                    {
                        StrPasswordRepeat = StrPasswordRepeat.Substring(0, TextChangeBuffer_Repeat.Offset) + StrPasswordRepeat_TextBox + StrPasswordRepeat.Substring(TextChangeBuffer_Repeat.Offset);
                    }

                    repeat_textbox.Text = StrHideSymbol_Repeat.Substring(0, repeat_textbox.Text.Length);
                    repeat_textbox.CaretIndex = TextChangeBuffer_Repeat.Offset + TextChangeBuffer_Repeat.AddedLength;

                }
                ChangeHidden_Repeat = false;
            }
        }

        private void Tearms_Polic_Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start("https://register.example/reward/terms_and_conditions?utm_source=dragon-center&utm_medium=utility&utm_campaign=rewards");
            }
            catch
            {
#if DEBUG 
                Console.WriteLine("Tearms_Polic_Hyperlink_Click fail");
#endif
            }
        }
        private void Reward_Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start("https://rewards.example/?utm_source=dragon-center&utm_medium=utility&utm_campaign=rewards");
            }
            catch
            {
#if DEBUG 
                Console.WriteLine("Reward_Hyperlink_Click fail");
#endif
            }
        }

        private void CreateAccount_SelectionChanged(object sender, RoutedEventArgs e)
        {
            Class_Login.MoveCustomCaret(sender as TextBox, this.Caret);
        }

        #endregion
    }
}
