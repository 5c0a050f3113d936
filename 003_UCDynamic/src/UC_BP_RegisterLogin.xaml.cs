/*
 * Drives a login screen that runs in two modes chosen by Class_Login.Popup_flag: an embedded set
 * of controls and a parallel set of POP_ controls shown as a popup. Nearly every handler branches
 * on that flag to pick which controls to touch. Text boxes show resource placeholder text until
 * focused, and the password boxes display only asterisks while the real characters are rebuilt in
 * private string fields from each TextChanged edit. Login_Click reads those fields, fills
 * Class_Login._st_Account, asks Class_Login to authenticate, then loads device registrations from
 * DB and replaces the container content with UC_MyDevice. Other buttons open account creation,
 * Facebook or Google sign-in, toggle a never-show file, or hide the popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Navigation;
using System.Diagnostics;
using System.Windows.Input;
using System.Windows.Threading;

namespace UC_Dynamic
{
    /// <summary>
    /// UC_BP_RegisterLogin.xaml 的互動邏輯
    /// </summary>
    public partial class UC_BP_RegisterLogin : UserControl
    {
        /// <summary>
        /// Real password typed in the embedded box. The box itself holds only mask characters, so
        /// Login_Click reads this field instead of the box text.
        /// </summary>
        string StrPassword = "";
        /// <summary>
        /// Characters inserted by the latest edit in the embedded box, cut out of the box text
        /// before it is re-masked.
        /// </summary>
        string StrPassword_TextBox = "";

        /// <summary>
        /// Popup-mode counterpart of StrPassword; the two modes keep separate passwords.
        /// </summary>
        string POP_StrPassword = "";
        string POP_StrPassword_TextBox = "";

        /// <summary>
        /// Source of the mask: the displayed text is replaced by a prefix of this string as long as
        /// the box text.
        /// </summary>
        string StrHideSymbol = "****************************************************************";

        /// <summary>
        /// Re-entrancy guard. Password_TextChanged sets this while it rewrites the box text, so the
        /// TextChanged raised by that rewrite is ignored instead of being treated as a new edit. It
        /// is shared by both modes.
        /// </summary>
        bool ChangeHidden = false;
        /// <summary>
        /// Change currently being processed; only the first entry of TextChangedEventArgs.Changes
        /// is used.
        /// </summary>
        TextChange TextChangeBuffer = null;

        public UC_BP_RegisterLogin()
        {
            InitializeComponent();
            // Both password boxes share one handler, which picks the box by Popup_flag rather than
            // by sender.
            login_password_textbox.TextChanged += new TextChangedEventHandler(Password_TextChanged);
            POP_login_password_textbox.TextChanged += new TextChangedEventHandler(Password_TextChanged);
           
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Popup_flag false means the embedded controls are in use; the else branch sets up the
            // POP_ controls the same way.
            if (!Class_Login.Popup_flag)
            {
                // Placeholders are set on load. The password placeholder equals the T_String_Pwd
                // resource, so Password_TextChanged skips it and it stays readable instead of
                // being masked.
                login_email_textbox.Text = (string)TryFindResource("T_String_Email");
                login_password_textbox.Text = (string)TryFindResource("T_String_Pwd");
                // The checkbox mirrors the stored never-show status each time the control loads.
                if (Class_Login.Check_Never_Show_Status())
                    never_show_checkbox.IsChecked = true;
                else
                    never_show_checkbox.IsChecked = false;
                // The Facebook and Google sign-in buttons are collapsed when the OS locale ID is
                // 2052.
                if (DataCenter.PlatformInfo.OS_LCID == 2052) //2052 是中國
                {
                    fb_btn.Visibility = Visibility.Collapsed;//設定透明或Hide
                    google_btn.Visibility = Visibility.Collapsed;
                }
                ixleRex.C_Log.Print("Embedded login loaded");
            }
            else
            {
                POP_login_email_textbox.Text = (string)TryFindResource("T_String_Email");
                POP_login_password_textbox.Text = (string)TryFindResource("T_String_Pwd");
                // Only popup mode sets the background of the shared register pop window, taken
                // from the DC_PNG_POP_BG application resource.
                DataCenter._W_RegisterPopContent.setWindowBackground((System.Windows.Media.Imaging.BitmapImage)Application.Current.Resources["DC_PNG_POP_BG"]);
                if (Class_Login.Check_Never_Show_Status())
                    POP_never_show_checkbox.IsChecked = true;
                else
                    POP_never_show_checkbox.IsChecked = false;
                if (DataCenter.PlatformInfo.OS_LCID == 2052) //2052 是中國
                {
                    POP_fb_btn.Visibility = Visibility.Collapsed;//設定透明或Hide
                    POP_google_btn.Visibility = Visibility.Collapsed;
                }
                ixleRex.C_Log.Print("Pop login loaded");
            }
        }

        /// <summary>
        ///  於帳號輸入框取得焦點時 若預設文字為輸入文字:清除輸入文字,將文字色碼設為預設色碼
        /// </summary>
        private void Login_Email_Got_Focus(object sender, RoutedEventArgs e)
        {
            if (!Class_Login.Popup_flag)
            {
                // Any earlier wrong account/password message is hidden as soon as the user returns
                // to an input.
                if (account_password_error.Visibility == System.Windows.Visibility.Visible)
                    account_password_error.Visibility = Visibility.Collapsed;
                // A custom caret element is moved to this box and shown; lost focus hides it
                // again.
                Class_Login.MoveCustomCaret(sender as TextBox, Caret);// Global Function
                Caret.Visibility = Visibility.Visible;
                // The placeholder is cleared only if the box still shows it, so text the user
                // already typed is kept when focus returns.
                if (login_email_textbox.Text == (string)FindResource("T_String_Email"))
                {
                    login_email_textbox.Text = "";
                    // Typed text uses the Style_Color_Caret brush, while the placeholder uses
                    // Style_Color_TextBox_Foreground.
                    login_email_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
                }
            }
            else
            {
                if (POP_account_password_error.Visibility == System.Windows.Visibility.Visible)
                    POP_account_password_error.Visibility = Visibility.Collapsed;
                Class_Login.MoveCustomCaret(sender as TextBox, POP_Caret);// Global Function
                POP_Caret.Visibility = Visibility.Visible;
                if (POP_login_email_textbox.Text == (string)FindResource("T_String_Email"))
                {
                    POP_login_email_textbox.Text = "";
                    POP_login_email_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
                }
            }
        }

        /// <summary>
        /// 於帳號輸入框失去焦點時 如無輸入文字:將預設文字帶入輸入框,將文字色碼設為預設色碼
        /// </summary>
        private void Login_Email_Lost_Focus(object sender, RoutedEventArgs e)
        {
            if (!Class_Login.Popup_flag)
            {
                Caret.Visibility = Visibility.Hidden;
                // An empty box gets the placeholder back in the normal foreground color, and
                // Login_Click later treats that text as empty input.
                if (login_email_textbox.Text == "")
                {
                    login_email_textbox.Text = (string)FindResource("T_String_Email");
                    login_email_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_TextBox_Foreground"];
                }
            }
            else
            {
                POP_Caret.Visibility = Visibility.Hidden;
                if (POP_login_email_textbox.Text == "")
                {
                    POP_login_email_textbox.Text = (string)FindResource("T_String_Email");
                    POP_login_email_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_TextBox_Foreground"];
                }
            }
        }

        /// <summary>
        /// 於密碼輸入框取得焦點時 若預設文字為輸入文字:清除輸入文字,將文字色碼設為預設色碼
        /// </summary>
        private void Login_Password_Got_Focus(object sender, RoutedEventArgs e)
        {
            if (!Class_Login.Popup_flag)
            {
                if (account_password_error.Visibility == System.Windows.Visibility.Visible)
                    account_password_error.Visibility = Visibility.Collapsed;
                Class_Login.MoveCustomCaret(sender as TextBox, Caret);// Global Function
                Caret.Visibility = Visibility.Visible;
                // Clearing the placeholder here raises TextChanged with a removal and empty text,
                // which resets StrPassword to an empty string.
                if (login_password_textbox.Text == (string)FindResource("T_String_Pwd"))
                {
                    login_password_textbox.Text = "";
                    login_password_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
                }
            }
            else
            {
                if (POP_account_password_error.Visibility == System.Windows.Visibility.Visible)
                    POP_account_password_error.Visibility = Visibility.Collapsed;
                Class_Login.MoveCustomCaret(sender as TextBox, POP_Caret);// Global Function
                POP_Caret.Visibility = Visibility.Visible;
                if (POP_login_password_textbox.Text == (string)FindResource("T_String_Pwd"))
                {
                    POP_login_password_textbox.Text = "";
                    POP_login_password_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
                }
            }
        }

        /// <summary>
        /// 於密碼輸入框失去焦點時，如無輸入文字:將預設文字帶入輸入框,將文字色碼設為預設色碼
        /// </summary>
        private void Login_Password_Lost_Focus(object sender, RoutedEventArgs e)
        {
            if (!Class_Login.Popup_flag)
            {
                Caret.Visibility = Visibility.Hidden;
                // The box text here is the mask, so an empty box means deletion edits also emptied
                // the stored password. Password_TextChanged skips the placeholder written back
                // below.
                if (login_password_textbox.Text == "")
                {
                    login_password_textbox.Text = (string)FindResource("T_String_Pwd");
                    login_password_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_TextBox_Foreground"];
                }
            }
            else
            {
                POP_Caret.Visibility = Visibility.Hidden;
                if (POP_login_password_textbox.Text == "")
                {
                    POP_login_password_textbox.Text = (string)FindResource("T_String_Pwd");
                    POP_login_password_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_TextBox_Foreground"];
                }
            }
        }

        /// <summary>
        /// Keeps the real password in StrPassword (or POP_StrPassword) and shows asterisks. For
        /// each edit it takes the inserted characters from the box and applies the removal and
        /// insertion to the stored string at the change offset. It then rewrites the box with that
        /// many mask characters and puts the caret back. Example: stored "ab", box "**"; typing "c"
        /// at the end gives box "**c", Offset 2, AddedLength 1. Stored becomes "ab"+"c"+"" = "abc",
        /// the box becomes "***" and the caret goes to 3.
        /// </summary>
        private void Password_TextChanged(object sender, TextChangedEventArgs e)
        {
            
            if (!Class_Login.Popup_flag)
            {
                // Skips the handler's own rewrites (ChangeHidden) and the placeholder, so neither
                // one changes the stored password.
                if (!ChangeHidden && login_password_textbox.Text != (string)FindResource("T_String_Pwd"))
                {
                    // The foreground switches to the typing color on any user edit, including one
                    // made without a prior focus event.
                    login_password_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
                    ChangeHidden = true;
                    TextChangeBuffer = e.Changes.FirstOrDefault();
                    // Right after the user's edit, the box still contains the raw inserted
                    // characters at Offset, before they are masked.
                    StrPassword_TextBox = login_password_textbox.Text.Substring(TextChangeBuffer.Offset, TextChangeBuffer.AddedLength);
                    // Removal runs before insertion. When a selection is replaced by typing, the
                    // removed range must leave the stored string first so that Offset then points
                    // at the insertion spot. Example: stored "abc", select "b" and type "x";
                    // removal gives "ac", then insertion gives "axc".
                    if (TextChangeBuffer.RemovedLength > 0)
                    {
                        // An empty box means everything was removed, for example by select-all and
                        // delete or by the placeholder being cleared on focus, so the stored
                        // password is reset.
                        if (string.IsNullOrEmpty(login_password_textbox.Text))
                        {
                            StrPassword = "";
                        }
                        else
                        {
                            // Backspace example: stored "abc", box "***" becomes "**" with Offset
                            // 2 and RemovedLength 1, giving "ab" + "" = "ab".
                            StrPassword = StrPassword.Substring(0, TextChangeBuffer.Offset) + StrPassword.Substring(TextChangeBuffer.Offset + TextChangeBuffer.RemovedLength);
                        }
                        // Setting Text raises TextChanged again; ChangeHidden is still true at
                        // this point, so that nested call does nothing.
                        login_password_textbox.Text = StrHideSymbol.Substring(0, login_password_textbox.Text.Length);
                        login_password_textbox.CaretIndex = TextChangeBuffer.Offset;
                    }
                    if (TextChangeBuffer.AddedLength > 0)
                    {
                        // With no stored text, the inserted characters become the whole password,
                        // as on the first keystroke or a paste into an empty box.
                        if (string.IsNullOrEmpty(StrPassword))
                        {
                            StrPassword = StrPassword_TextBox;
                        }
                        else
                        {
                            // Insert example: stored "ac", Offset 1, inserted "x" gives "a" + "x"
                            // + "c" = "axc".
                            StrPassword = StrPassword.Substring(0, TextChangeBuffer.Offset) + StrPassword_TextBox + StrPassword.Substring(TextChangeBuffer.Offset);
                        }
                        login_password_textbox.Text = StrHideSymbol.Substring(0, login_password_textbox.Text.Length);
                        // The caret goes after the inserted characters; in the removal-only case
                        // it stays at Offset.
                        login_password_textbox.CaretIndex = TextChangeBuffer.Offset + TextChangeBuffer.AddedLength;
                    }
                    // Cleared only after both rewrites, so the next user edit is processed again.
                    ChangeHidden = false;
                }
            }
            else
            {
                // Same algorithm as the embedded branch, applied to the POP_ box and
                // POP_StrPassword.
                if (!ChangeHidden && POP_login_password_textbox.Text != (string)FindResource("T_String_Pwd"))
                {
                    POP_login_password_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
                    ChangeHidden = true;
                    TextChangeBuffer = e.Changes.FirstOrDefault();
                    POP_StrPassword_TextBox = POP_login_password_textbox.Text.Substring(TextChangeBuffer.Offset, TextChangeBuffer.AddedLength);
                    if (TextChangeBuffer.RemovedLength > 0)
                    {
                        if (string.IsNullOrEmpty(POP_login_password_textbox.Text))
                        {
                            POP_StrPassword = "";
                        }
                        else
                        {
                            POP_StrPassword = POP_StrPassword.Substring(0, TextChangeBuffer.Offset) + POP_StrPassword.Substring(TextChangeBuffer.Offset + TextChangeBuffer.RemovedLength);
                        }
                        POP_login_password_textbox.Text = StrHideSymbol.Substring(0, POP_login_password_textbox.Text.Length);
                        POP_login_password_textbox.CaretIndex = TextChangeBuffer.Offset;
                    }
                    if (TextChangeBuffer.AddedLength > 0)
                    {
                        if (string.IsNullOrEmpty(POP_StrPassword))
                        {
                            POP_StrPassword = POP_StrPassword_TextBox;
                        }
                        else
                        {
                            POP_StrPassword = POP_StrPassword.Substring(0, TextChangeBuffer.Offset) + POP_StrPassword_TextBox + POP_StrPassword.Substring(TextChangeBuffer.Offset);
                        }
                        POP_login_password_textbox.Text = StrHideSymbol.Substring(0, POP_login_password_textbox.Text.Length);
                        POP_login_password_textbox.CaretIndex = TextChangeBuffer.Offset + TextChangeBuffer.AddedLength;
                    }
                    ChangeHidden = false;
                }
            }
        }

        /// <summary>
        /// 主要登入方式處理:檢查是否符合登入參數->登入成功->檢查產品資訊->切換UC至產品首頁
        /// 登入失敗 則顯示錯誤訊息
        /// </summary>
        private void Login_Click(object sender, RoutedEventArgs e)
        {
            // Account data in Class_Login is cleared first, so an attempt that stops early does
            // not keep fields from an earlier login.
            Class_Login.ClearAccount();
            ixleRex.C_Log.Print("Login click");
            if (!Class_Login.Popup_flag)
            {
                if (account_password_error.Visibility == System.Windows.Visibility.Visible)
                    account_password_error.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (POP_account_password_error.Visibility == System.Windows.Visibility.Visible)
                    POP_account_password_error.Visibility = Visibility.Collapsed;
            }

            // Without a connection, only the warning panel is shown; it stays until Warning_Click
            // hides it.
            if (Class_Login.Check_Internet_Conn() == false)
            {
                ixleRex.C_Log.Print("NoNetwork");
                warning_text.Text = "No NetWork";
                ShowWarning.Visibility = Visibility.Visible;
            }
            else
            {
                if (!Class_Login.Popup_flag)
                {
                    // Empty or placeholder input ends the click with only a log line and shows no
                    // error message. The password check reads the box, which holds mask characters
                    // whenever a password was typed.
                    if (login_email_textbox.Text == "" || login_email_textbox.Text == (string)FindResource("T_String_Email"))
                    {
                        ixleRex.C_Log.Print("E-mail empty");
                        return;
                    }
                    else if (string.IsNullOrWhiteSpace(login_password_textbox.Text) || login_password_textbox.Text == (string)FindResource("T_String_Pwd"))
                    {
                        ixleRex.C_Log.Print("Password empty");
                        return;
                    }
                    // The value stored in the account is StrPassword, not the masked box text, and
                    // its hash comes from Class_MD5.getMd5Hash.
                    Class_Login._st_Account.csEmail = login_email_textbox.Text;
                    Class_Login._st_Account.csPassword = StrPassword;
                    Class_Login._st_Account.csMD5Password = Class_MD5.getMd5Hash(StrPassword);
                    // The same "default" platform value is passed to Return_Login_Account and
                    // Save_Login_Data below.
                    Class_Login._st_Account.csLoginPlatform = "default";
                    ixleRex.C_Log.Print("login");
                }
                else
                {
                    if (POP_login_email_textbox.Text == "" || POP_login_email_textbox.Text == (string)FindResource("T_String_Email"))
                    {
                        ixleRex.C_Log.Print("E-mail empty");
                        return;
                    }
                    else if (string.IsNullOrWhiteSpace(POP_login_password_textbox.Text) || POP_login_password_textbox.Text == (string)FindResource("T_String_Pwd"))
                    {
                        ixleRex.C_Log.Print("Password empty");
                        return;
                    }
                    Class_Login._st_Account.csEmail = POP_login_email_textbox.Text;
                    Class_Login._st_Account.csPassword = POP_StrPassword;
                    Class_Login._st_Account.csMD5Password = Class_MD5.getMd5Hash(POP_StrPassword);
                    Class_Login._st_Account.csLoginPlatform = "default";
                    ixleRex.C_Log.Print("poplogin");
                }

                // Language and web info are fetched before the account check, in both modes.
                Class_Login.Get_Language();
                Class_Login.Check_WebInfo();

                // Authentication passes UserData.Email, a freshly computed hash of the stored
                // password and the "default" platform. A false result shows the wrong
                // account/password message for the current mode.
                if (Class_Login.Return_Login_Account(UserData.Email, Class_MD5.getMd5Hash(Class_Login._st_Account.csPassword), "default", ""))
                {
                    // The email is trimmed only after a successful check.
                    Class_Login._st_Account.csEmail = Class_Login._st_Account.csEmail.Trim();
                    if (Class_Login.Popup_flag == true)
                        Class_Login._st_Account.csMD5Password = Class_MD5.getMd5Hash(Class_Login._st_Account.csPassword);

                    // A successful login is persisted: status flag and status file, login data
                    // saved under "default", then registration state cleared.
                    Class_Login.Login_Status = true;
                    Class_Login.Create_Login_Status_File();
                    Class_Login.Save_Login_Data("default");
                    Class_Login.Clear_Registration();
                    // The wait cursor covers the database and server work below; the branches that
                    // reach UC_MyDevice set it back to Arrow.
                    Mouse.OverrideCursor = Cursors.Wait;
                    bool bIsSuccess = false;
                    // The result of creating the device database decides the path: on failure the
                    // pop window closes and the user is logged out.
                    bIsSuccess = DB.Create_DB_My_Device();
                    Class_Login.Get_Product_Registration(true);
                    Class_Login.RefreshData = true;
                    if(bIsSuccess)
                    {
                        Class_Login.Send_CMD_Login();
                        Class_Login.Send_EmailData();
                        // The device list is reloaded from the database after
                        // Get_Product_Registration and the login commands have run.
                        DataCenter._st_Registration = DB.Select_All_My_Device_New();

                        if (DataCenter._st_Registration != null)
                        {
                            // Entries whose csVisible is "1" are removed before the registration
                            // check. They are collected first because a List cannot be modified
                            // while a foreach enumerates it.
                            List<DataCenter.st_Registration> withData = DataCenter._st_Registration.FindAll(x => x.csVisible == "1");

                            foreach (DataCenter.st_Registration _d in withData)
                            {
                                DataCenter._st_Registration.Remove(_d);
                            }

                            Class_Login.Check_Product_picture();


                            // Check All Product Are Registered?
                            var Null_Value1 = DataCenter._st_Registration.FindAll(s => s.bIsRegistered == true);
                            // Check have Un Register product
                            DataCenter._notRegister = DataCenter._st_Registration.FindAll(s => s.bIsRegistered == false);

                            // If every remaining entry is registered, the pop window closes; this
                            // includes an empty list, where both counts are 0. Otherwise the first
                            // unregistered device is shown in UC_BP_Product_Registration. Example:
                            // 3 entries with 2 registered gives 2 != 3, so _notRegister[0] is
                            // opened; the empty case never reaches index 0.
                            if (Null_Value1.Count == DataCenter._st_Registration.Count)
                            {
                                DataCenter._W_RegisterPopContent.Close_Window();
                            }
                            else
                            {
                                DataCenter._BP_Product_Registration = new UC_BP_Product_Registration(DataCenter._notRegister[0]);
                                DataCenter._W_RegisterPopContent.setUC(DataCenter._BP_Product_Registration);
                                DataCenter._W_RegisterPopContent.Show();
                            }

                            // After a successful login the control leaves popup mode and hides the
                            // popup, whichever mode started the login.
                            Class_Login.Popup_flag = false;
                            Pop_Login.Visibility = Visibility.Hidden;

                            Class_Login._Container.ReplaceUC(new UC_MyDevice());
                            Mouse.OverrideCursor = Cursors.Arrow;
                        }
                        else
                        {
                            // A null list still moves to the device page, but without the
                            // registration check.
                            Class_Login._Container.ReplaceUC(new UC_MyDevice());
                            Mouse.OverrideCursor = Cursors.Arrow;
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
                    if (!Class_Login.Popup_flag)
                    {
                        ixleRex.C_Log.Print("Return Login Account fail");
                        account_password_error.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        ixleRex.C_Log.Print("Return Login Account fail");
                        POP_account_password_error.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Opens account creation in the shared register pop window. In popup mode it also hides
        /// Pop_Login so the two do not overlap. Both modes show the same warning controls when
        /// offline.
        /// </summary>
        private void Join_PELRAVEL_Member_Click(object sender, RoutedEventArgs e)
        {
            if (!Class_Login.Popup_flag)
            {
                ixleRex.C_Log.Print("Join PELRAVEL Member click");
                if (Class_Login.Check_Internet_Conn() == false)
                {
                    ixleRex.C_Log.Print("NoNetwork");
                    warning_text.Text = "No NetWork";
                    ShowWarning.Visibility = Visibility.Visible;
                }
                else
                {
                    Class_Login._CreateAccount = new UC_CreateAccount("default", "");
                    DataCenter._W_RegisterPopContent.setUC(Class_Login._CreateAccount);
                    DataCenter._W_RegisterPopContent.Show();
                }
            }
            else
            {
                ixleRex.C_Log.Print("Join PELRAVEL Member click");
                if (Class_Login.Check_Internet_Conn() == false)
                {
                    ixleRex.C_Log.Print("NoNetwork");
                    warning_text.Text = "No NetWork";
                    ShowWarning.Visibility = Visibility.Visible;
                }
                else
                {
                    Class_Login._CreateAccount = new UC_CreateAccount("default", "");
                    DataCenter._W_RegisterPopContent.setUC(Class_Login._CreateAccount);
                    DataCenter._W_RegisterPopContent.Show();
                    Pop_Login.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// There is no Popup_flag branch here, so both modes open the same dialog. ShowDialog
        /// blocks until the W_Oauth2 window closes, and that window receives a ref to
        /// Class_Login._W_FaceBook.
        /// </summary>
        private void FaceBook_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("FaceBook click");

            if (Class_Login.Check_Internet_Conn() == false)
            {
                ixleRex.C_Log.Print("NoNetwork");
                warning_text.Text = "No NetWork";
                ShowWarning.Visibility = Visibility.Visible;
            }
            else
            {
                Class_Login._FaceBook = new UC_FaceBook();
                W_Oauth2 dialog = new W_Oauth2(Class_Login._FaceBook, ref Class_Login._W_FaceBook);
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Instead of opening a window, this creates UC_Google and sends a fixed byte command to
        /// the "MainUI" target through DataCenter.Transfer_ToUI. Both branches send the same bytes.
        /// </summary>
        private void Google_Click(object sender, RoutedEventArgs e)
        {
            if (!Class_Login.Popup_flag)
            {
                ixleRex.C_Log.Print("Google click");
                if (Class_Login.Check_Internet_Conn() == false)
                {
                    ixleRex.C_Log.Print("NoNetwork");
                    warning_text.Text = "No NetWork";
                    ShowWarning.Visibility = Visibility.Visible;
                }
                else
                {
                    Class_Login._Google = new UC_Google();
                    byte[] data = new byte[] { 0x05, 0x03, 0x01, 0x08, 0x07, 0x01, 0x00, 0x03 };
                    DataCenter.Transfer_ToUI("MainUI", data);
                }
            }
            else
            {
                ixleRex.C_Log.Print("Google click");
                if (Class_Login.Check_Internet_Conn() == false)
                {
                    ixleRex.C_Log.Print("NoNetwork");
                    warning_text.Text = "No NetWork";
                    ShowWarning.Visibility = Visibility.Visible;
                }
                else
                {
                    Class_Login._Google = new UC_Google();
                    byte[] data = new byte[] { 0x05, 0x03, 0x01, 0x08, 0x07, 0x01, 0x00, 0x03 };
                    DataCenter.Transfer_ToUI("MainUI", data);
                }
            }
        }

        /// <summary>
        /// Opens the hyperlink's URI through Process.Start. Any exception is swallowed, so a
        /// failure shows nothing to the user.
        /// </summary>
        private void Forget_Password_Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            ixleRex.C_Log.Print("Forget Password click");
            try
            {
                Process.Start(e.Uri.ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Leaves popup mode. The go-to-main command is sent only when the popup was active, and
        /// the flag is cleared in either case.
        /// </summary>
        private void Login_Skip_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Skip click");
            if (Class_Login.Popup_flag)
            {
                Class_Login.Send_CMD_GotoMainFunction();
            }
            Class_Login.Popup_flag = false;
        }

        /// <summary>
        /// Keeps the custom caret in step with the text caret as the selection changes.
        /// </summary>
        private void Login_SelectionChanged(object sender, RoutedEventArgs e)
        {
            if (!Class_Login.Popup_flag)
            {
                Class_Login.MoveCustomCaret(sender as TextBox,Caret);
            }
            else
            {
                Class_Login.MoveCustomCaret(sender as TextBox, POP_Caret);
            }
        }

        /// <summary>
        /// The never-show preference is kept as the presence of a file: created when checked,
        /// deleted when unchecked. Loaded reads it back through Check_Never_Show_Status.
        /// </summary>
        private void CheckBox_Changed(object sender, RoutedEventArgs e)
        {
            if (!Class_Login.Popup_flag)
            {
                if (never_show_checkbox.IsChecked == true)
                {
                    Class_Login.Create_Never_Show_File();
                }
                else
                {
                    Class_Login.Delete_Never_Show_File();
                }
            }
            else
            {
                if (POP_never_show_checkbox.IsChecked == true)
                {
                    Class_Login.Create_Never_Show_File();
                }
                else
                {
                    Class_Login.Delete_Never_Show_File();
                }
            }
        }

        /// <summary>
        /// Hides the popup and, like Login_Skip_Click, sends the go-to-main command only if popup
        /// mode was active, then clears the flag.
        /// </summary>
        private void Login_Close_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Login_Close click");
            Pop_Login.Visibility = Visibility.Hidden;
            if (Class_Login.Popup_flag)
            {
                Class_Login.Send_CMD_GotoMainFunction();
            }
            Class_Login.Popup_flag = false;
        }

        private void Pop_Login_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Dragging the popup moves the first window in Application.Current.Windows, which is
            // not necessarily the one hosting this control.
            Window window = Application.Current.Windows.OfType<Window>().FirstOrDefault();
            window.DragMove();
        }

        /// <summary>
        /// Dismisses the no-network warning shown by the login and sign-in handlers.
        /// </summary>
        private void Warning_Click(object sender, RoutedEventArgs e)
        {
            ShowWarning.Visibility = Visibility.Hidden;
        }
    }
}
