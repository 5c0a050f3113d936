/*
 * Drives a WPF login control that has two layouts, an embedded page and a popup, with
 * Class_Login.Popup_flag deciding which set of controls (the POP_-prefixed ones for the popup)
 * each handler works on. The email and password boxes show placeholder text from resources until
 * they get focus. The password box only ever displays asterisks, while Password_TextChanged
 * rebuilds the real password in private fields from each text change. Login_Click checks the
 * input, stores the credentials in Class_Login._st_Account and verifies them through Class_Login,
 * then builds the local device database, loads registration records and switches the container to
 * UC_MyDevice. Other handlers open account creation, Facebook or Google sign-in and the
 * forgot-password page, and pass the never-show checkbox state to Class_Login.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ixleRex;
using System.Windows.Media.Imaging;
using System.Diagnostics;
using System.Windows.Navigation;
using System.Windows.Documents;

namespace UC_Dynamic
{
    /// <summary>
    /// UC_RegisterLogin.xaml 的互動邏輯
    /// </summary>
    public partial class UC_RegisterLogin : UserControl
    {
        #region Private Members

        /// <summary>
        /// Real password typed in the embedded layout, rebuilt change by change in
        /// Password_TextChanged because the box itself holds only mask characters. Login_Click
        /// reads it and its hash from here, not from the box.
        /// </summary>
        private string StrPassword = "";
        /// <summary>
        /// Characters inserted by the latest change to the embedded password box, cut from the box
        /// before it is re-masked.
        /// </summary>
        private string StrPassword_TextBox = "";
        /// <summary>
        /// Popup counterpart of StrPassword, filled from POP_login_password_textbox.
        /// </summary>
        private string POP_StrPassword = "";
        /// <summary>
        /// Popup counterpart of StrPassword_TextBox.
        /// </summary>
        private string POP_StrPassword_TextBox = "";
        /// <summary>
        /// Mask source: Password_TextChanged takes a prefix of this string as long as the box's
        /// current text, so the box shows one asterisk per character.
        /// </summary>
        private string StrHideSymbol = "****************************************************************";    //密碼隱碼
        /// <summary>
        /// Re-entrancy guard for Password_TextChanged. Assigning the masked Text inside the handler
        /// raises TextChanged again, and while this is true those nested calls are ignored. It is
        /// shared by both password boxes.
        /// </summary>
        private bool ChangeHidden = false;                                                                      //是否改變隱碼
        /// <summary>
        /// Holds the first TextChange of the event being handled, so its Offset, AddedLength and
        /// RemovedLength stay available while the box's Text is rewritten.
        /// </summary>
        private TextChange TextChangeBuffer = null;

        #endregion

        #region Public Methods

        /// <summary>
        /// UC_RegisterLogin page
        /// </summary>
        public UC_RegisterLogin()
        {
            // InitializeComponent must run first, because the named controls used below are
            // created by it.
            this.InitializeComponent();
            // Both password boxes share one handler; it picks the box by Popup_flag, not by
            // sender.
            login_password_textbox.TextChanged += Password_TextChanged;
            POP_login_password_textbox.TextChanged += Password_TextChanged;

            // The forgot-password link is built in code and put into the Link_ForgotPW container,
            // replacing whatever inlines the XAML gave it. The text comes from the T_String_Forgot
            // resource.
            Run run = new Run((string)TryFindResource("T_String_Forgot"));
            Hyperlink link_ForgotPW = new Hyperlink(run)
            {
                NavigateUri = new Uri("https://register.example/home/forget_password")
            };
            // The style is looked up with TryFindResource, so a missing resource leaves the
            // hyperlink with a null style rather than throwing.
            link_ForgotPW.Style = (Style)TryFindResource("Style_Hyperlink_Forgot_Password");
            // A WPF Hyperlink outside a navigation host does not open its NavigateUri by itself,
            // so RequestNavigate is handled to launch the address.
            link_ForgotPW.RequestNavigate += Forget_Password_Hyperlink_RequestNavigate;
            // Clear before Add so the container holds exactly one hyperlink.
            Link_ForgotPW.Inlines.Clear();
            Link_ForgotPW.Inlines.Add(link_ForgotPW);
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// 畫面初始化時設定值
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //MyDevice 執行時須為 True
            Class_Login.IsMyDevicePage = true;

            //Main Login
            if (Class_Login.Popup_flag == false)
            {
                // Both boxes start with their placeholder strings. The focus handlers recognise a
                // placeholder by comparing Text with these same resources.
                login_email_textbox.Text = (string)TryFindResource("T_String_Email");
                // Putting the placeholder in the password box raises Password_TextChanged, which
                // skips text equal to T_String_Pwd, so the placeholder is not masked or copied
                // into StrPassword.
                login_password_textbox.Text = (string)TryFindResource("T_String_Pwd");

                //判斷 Never Show 的狀態
                if (Class_Login.Check_Never_Show_Status())
                    this.never_show_checkbox.IsChecked = true;
                else
                    this.never_show_checkbox.IsChecked = false;

                // For this locale the social sign-in buttons are hidden. They still take up layout
                // space because Hidden, unlike Collapsed, keeps it.
                if (DataCenter.PlatformInfo.OS_LCID == 2052)    //zh-CN
                {
                    fb_btn.Visibility = Visibility.Hidden;
                    google_btn.Visibility = Visibility.Hidden;
                }
                C_Log.Print("Embedded login loaded");
            }
            //Popup Login
            else
            {
                // Popup layout: same placeholders as the embedded branch, plus the popup window
                // gets its background image from the DC_PNG_POP_BG application resource.
                POP_login_email_textbox.Text = (string)TryFindResource("T_String_Email");
                POP_login_password_textbox.Text = (string)TryFindResource("T_String_Pwd");
                // This casts the resource to BitmapImage, so it throws if DC_PNG_POP_BG is missing
                // or of another type.
                DataCenter._W_RegisterPopContent.setWindowBackground((BitmapImage)Application.Current.Resources["DC_PNG_POP_BG"]);

                //判斷 Never Show 的狀態
                if (Class_Login.Check_Never_Show_Status())
                    this.POP_never_show_checkbox.IsChecked = true;
                else
                    this.POP_never_show_checkbox.IsChecked = false;

                if (DataCenter.PlatformInfo.OS_LCID == 2052)    //zh-CN
                {
                    POP_fb_btn.Visibility = Visibility.Hidden;
                    POP_google_btn.Visibility = Visibility.Hidden;
                }
                C_Log.Print("Pop login loaded");
            }

        }

        /// <summary>
        /// 【Email輸入框】取得/失去焦點事件
        /// </summary>
        private void Login_Email_Got_Focus(object sender, RoutedEventArgs e)
        {
            // Focus on the email box first hides any earlier credential error, then shows the
            // custom caret and clears the placeholder so typing starts in an empty box.
            if(Class_Login.Popup_flag == false)
            {
                //Hide the error label
                if (account_password_error.Visibility == Visibility.Visible)
                    account_password_error.Visibility = Visibility.Hidden;

                // The custom caret is positioned from the focused TextBox, since sender is the box
                // that received focus.
                Class_Login.MoveCustomCaret(sender as TextBox, Caret);
                Caret.Visibility = Visibility.Visible;

                //當輸入的內容是"Email"時，執行
                if (login_email_textbox.Text == (string)FindResource("T_String_Email"))
                {
                    // Only the exact placeholder string is cleared. Text the user typed stays, and
                    // its colour is switched to the caret colour.
                    login_email_textbox.Text = "";
                    //設定文字內容的顏色
                    login_email_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
                }
            }
            else
            {
                if (POP_account_password_error.Visibility == Visibility.Visible)
                    POP_account_password_error.Visibility = Visibility.Hidden;

                // Popup branch: same steps, for the POP_ controls.
                Class_Login.MoveCustomCaret(sender as TextBox, Caret);
                POP_Caret.Visibility = Visibility.Visible;

                if (POP_login_email_textbox.Text == (string)FindResource("T_String_Email"))
                {
                    POP_login_email_textbox.Text = "";
                    POP_login_email_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
                }
            }
        }

        /// <summary>
        /// Restores the placeholder when the email box loses focus while empty, using the default
        /// foreground so it looks different from typed text. Non-empty input is left unchanged.
        /// </summary>
        private void Login_Email_Lost_Focus(object sender, RoutedEventArgs e)
        {
            if (Class_Login.Popup_flag == false)
            {
                // Collapsed hides the custom caret and gives up its layout space until the next
                // focus.
                Caret.Visibility = Visibility.Collapsed;

                if (login_email_textbox.Text == "")
                {
                    login_email_textbox.Text = (string)FindResource("T_String_Email");
                    login_email_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_TextBox_Foreground"];
                }
            }
            else
            {
                POP_Caret.Visibility = Visibility.Collapsed;

                // Only an exactly empty box gets the placeholder back; whitespace-only input stays
                // as typed.
                if (POP_login_email_textbox.Text == "")
                {
                    POP_login_email_textbox.Text = (string)FindResource("T_String_Email");
                    POP_login_email_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_TextBox_Foreground"];
                }
            }
        }
        
        /// <summary>
        /// 【密碼輸入框】取得/失去焦點事件
        /// </summary>
        private void Login_Password_Got_Focus(object sender, RoutedEventArgs e)
        {
            // Same placeholder handling as the email box, using T_String_Pwd. Clearing the
            // placeholder raises Password_TextChanged with a removal that leaves the box empty,
            // which resets StrPassword to "".
            if (Class_Login.Popup_flag == false)
            {
                //Hide the error label
                if (account_password_error.Visibility == Visibility.Visible)
                    account_password_error.Visibility = Visibility.Hidden;

                // Error label and caret handling match Login_Email_Got_Focus.
                Class_Login.MoveCustomCaret(sender as TextBox, Caret);
                Caret.Visibility = Visibility.Visible;

                //當輸入的內容是"密碼"時，執行
                if (login_password_textbox.Text == (string)FindResource("T_String_Pwd"))
                {
                    login_password_textbox.Text = "";
                    //設定文字內容的顏色
                    login_password_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
                }
            }
            else
            {
                // Popup branch: same steps on POP_login_password_textbox, which resets
                // POP_StrPassword the same way.
                if (POP_account_password_error.Visibility == Visibility.Visible)
                    POP_account_password_error.Visibility = Visibility.Hidden;

                Class_Login.MoveCustomCaret(sender as TextBox, Caret);
                POP_Caret.Visibility = Visibility.Visible;

                if (POP_login_password_textbox.Text == (string)FindResource("T_String_Pwd"))
                {
                    POP_login_password_textbox.Text = "";
                    POP_login_password_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
                }
            }
        }

        /// <summary>
        /// Putting the placeholder back in an empty password box raises Password_TextChanged, but
        /// the handler skips text equal to T_String_Pwd, so the stored password stays empty.
        /// </summary>
        private void Login_Password_Lost_Focus(object sender, RoutedEventArgs e)
        {
            if (Class_Login.Popup_flag == false)
            {
                // Hides the custom caret when the password box loses focus.
                Caret.Visibility = Visibility.Collapsed;

                if (login_password_textbox.Text == "")
                {
                    login_password_textbox.Text = (string)FindResource("T_String_Pwd");
                    login_password_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_TextBox_Foreground"];
                }
            }
            else
            {
                // Popup branch: hides POP_Caret and restores the popup placeholder the same way.
                POP_Caret.Visibility = Visibility.Collapsed;

                if (POP_login_password_textbox.Text == "")
                {
                    POP_login_password_textbox.Text = (string)FindResource("T_String_Pwd");
                    POP_login_password_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_TextBox_Foreground"];
                }
            }
        }

        /// <summary>
        /// 密碼隱藏 - 改密碼文字為亂碼 *
        /// </summary>
        private void Password_TextChanged(object sender, TextChangedEventArgs e)
        {
            //main login
            if (Class_Login.Popup_flag == false)
            {
                // Nested TextChanged calls raised by this handler's own Text assignments land here
                // while ChangeHidden is true and are ignored.
                if (ChangeHidden == false)
                {
                    // Placeholder text is never treated as password input.
                    if (login_password_textbox.Text != (string)FindResource("T_String_Pwd"))
                    {
                        //If the password box still has message, it should be in black.
                        login_password_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
                        // Set before any Text assignment below, so the re-masking does not run
                        // this logic again.
                        ChangeHidden = true;

                        //目前只有用改值的方式比較好判斷使用者在索引些什麼，所以先把舊的值存起來
                        TextChangeBuffer = e.Changes.FirstOrDefault();
                        // The added characters are read from the box before it is re-masked,
                        // because only the newly inserted characters are still plain text there.
                        // Example: real "abc", box "***", typing X at position 1 gives box "*X**"
                        // with Offset 1 and AddedLength 1, so "X" is stored.
                        StrPassword_TextBox = login_password_textbox.Text.Substring(TextChangeBuffer.Offset, TextChangeBuffer.AddedLength);

                        //如果有刪除動作，刪除真實密碼
                        if (TextChangeBuffer.RemovedLength > 0)
                        {
                            // If the box is now empty, the whole password is dropped. Otherwise
                            // RemovedLength characters are cut out at Offset. Example: real "abc",
                            // selecting the last two asterisks and typing Y gives Offset 1,
                            // RemovedLength 2, so the real password becomes "a" here.
                            if (String.IsNullOrEmpty(login_password_textbox.Text))
                            {
                                StrPassword = "";
                            }
                            else
                            {
                                // This works because every masked box character matches one
                                // character of StrPassword at the same index.
                                StrPassword = StrPassword.Substring(0, TextChangeBuffer.Offset) + StrPassword.Substring(TextChangeBuffer.Offset + TextChangeBuffer.RemovedLength);
                            }

                            //外觀顯示遮罩符號
                            login_password_textbox.Text = StrHideSymbol.Substring(0, login_password_textbox.Text.Length);
                            //光標移回刪除位置
                            login_password_textbox.CaretIndex = TextChangeBuffer.Offset;

                        }

                        //如果有新增動作 計算真實密碼
                        if (TextChangeBuffer.AddedLength > 0)
                        {
                            // Insertion step, also run after a removal when a selection was
                            // overtyped. Continuing the Y example: "a".Substring(0,1) + "Y" +
                            // "a".Substring(1) gives "aY".
                            if (String.IsNullOrEmpty(StrPassword))
                            {
                                // With no stored password, the inserted text is the whole
                                // password, for example the first key pressed or a paste into an
                                // empty box.
                                StrPassword = StrPassword_TextBox;
                            }
                            else
                            {
                                // Insertion at Offset keeps the real password aligned with the
                                // mask. Example: "abc" with X at 1 becomes "aXbc".
                                StrPassword = StrPassword.Substring(0, TextChangeBuffer.Offset) + StrPassword_TextBox + StrPassword.Substring(TextChangeBuffer.Offset);
                            }

                            //外觀顯示遮罩符號
                            login_password_textbox.Text = StrHideSymbol.Substring(0, login_password_textbox.Text.Length);
                            //光標移回添加位置
                            login_password_textbox.CaretIndex = TextChangeBuffer.Offset + TextChangeBuffer.AddedLength;
                        }
                        // Cleared only after both steps, so the next user edit is processed again.
                        this.ChangeHidden = false;
                    }
                }
            }
            //popup login
            else
            {
                // Popup branch: the same masking and rebuild logic, applied to
                // POP_login_password_textbox and POP_StrPassword with the shared ChangeHidden
                // guard.
                if (ChangeHidden == false)
                {
                    // Popup placeholder text is skipped here as well.
                    if (POP_login_password_textbox.Text != (string)FindResource("T_String_Pwd"))
                    {
                        //If the password box still has message, it should be in black.
                        POP_login_password_textbox.Foreground = (SolidColorBrush)Application.Current.Resources["Style_Color_Caret"];
                        // Guards the Text assignments below from re-entering this logic.
                        ChangeHidden = true;

                        //目前只有用改值的方式比較好判斷使用者在索引些什麼，所以先把舊的值存起來
                        TextChangeBuffer = e.Changes.FirstOrDefault();
                        // Reads the newly added plain characters from the popup box before it is
                        // re-masked.
                        POP_StrPassword_TextBox = POP_login_password_textbox.Text.Substring(TextChangeBuffer.Offset, TextChangeBuffer.AddedLength);

                        //如果有刪除動作，刪除真實密碼
                        if (TextChangeBuffer.RemovedLength > 0)
                        {
                            // Removal step for the popup password, same as the embedded branch.
                            if (String.IsNullOrEmpty(POP_login_password_textbox.Text))
                            {
                                POP_StrPassword = "";
                            }
                            else
                            {
                                // Cuts RemovedLength characters out of the stored popup password
                                // at Offset.
                                POP_StrPassword = POP_StrPassword.Substring(0, TextChangeBuffer.Offset) + POP_StrPassword.Substring(TextChangeBuffer.Offset + TextChangeBuffer.RemovedLength);
                            }

                            //外觀顯示遮罩符號
                            POP_login_password_textbox.Text = StrHideSymbol.Substring(0, POP_login_password_textbox.Text.Length);
                            //光標移回刪除位置
                            POP_login_password_textbox.CaretIndex = TextChangeBuffer.Offset;

                        }

                        //如果有新增動作 計算真實密碼
                        if (TextChangeBuffer.AddedLength > 0)
                        {
                            // Insertion step for the popup password.
                            if (String.IsNullOrEmpty(POP_StrPassword))
                            {
                                // With no stored popup password, the inserted text becomes the
                                // whole password.
                                POP_StrPassword = POP_StrPassword_TextBox;
                            }
                            else
                            {
                                // Inserts the new characters at Offset so the stored popup
                                // password stays aligned with the mask.
                                POP_StrPassword = POP_StrPassword.Substring(0, TextChangeBuffer.Offset) + POP_StrPassword_TextBox + POP_StrPassword.Substring(TextChangeBuffer.Offset);
                            }

                            //外觀顯示遮罩符號
                            POP_login_password_textbox.Text = StrHideSymbol.Substring(0, POP_login_password_textbox.Text.Length);
                            //光標移回添加位置
                            POP_login_password_textbox.CaretIndex = TextChangeBuffer.Offset + TextChangeBuffer.AddedLength;
                        }
                        // Re-enables processing for the next edit of either box.
                        this.ChangeHidden = false;
                    }
                }
            }
        }

        /// <summary>
        /// 【Login按鈕】點擊事件
        /// </summary>
        private void Login_Click(object sender, RoutedEventArgs e)
        {
            //Clear account info first.
            Class_Login.ClearAccount();

            //click log
            C_Log.Print("Login click");
            
            //Hide account password error label
            if (Class_Login.Popup_flag == false)
            {
                
                // Any earlier credential error is hidden before a new attempt.
                if (account_password_error.Visibility == Visibility.Visible)
                    account_password_error.Visibility = Visibility.Hidden;
            }
            else
            {
                // Popup branch: hides the popup's error label instead.
                if (POP_account_password_error.Visibility == Visibility.Visible)
                    POP_account_password_error.Visibility = Visibility.Hidden;
            }
           
            //Check Internet connection
            if (Class_Login.Check_Internet_Conn() == false)
            {
                // With no connection the warning overlay is shown and nothing else happens. The
                // account was already cleared above.
                C_Log.Print("NoNetwork");
                warning_text.Text = (string)TryFindResource("T_String_No_Network");
                ShowWarning.Visibility = Visibility.Visible;
            }
            else
            {
                // Validation: an empty box or one still showing its placeholder ends the click
                // silently, with only a log line and no message on screen.
                if (Class_Login.Popup_flag == false)
                {
                    if ((login_email_textbox.Text == "") || (login_email_textbox.Text == (string)FindResource("T_String_Email")))
                    {
                        C_Log.Print("E-mail empty");
                        return;
                    }

                    // The password check reads the box, which holds asterisks, not StrPassword;
                    // the two have the same length.
                    if ((String.IsNullOrWhiteSpace(login_password_textbox.Text)) || (login_password_textbox.Text == (string)FindResource("T_String_Pwd")))
                    {
                        C_Log.Print("Password empty");
                        return;
                    }

                    // The credentials go into the shared Class_Login._st_Account: the plain
                    // password from StrPassword, its hash from Class_MD5.getMd5Hash, and the
                    // platform tag "default".
                    Class_Login._st_Account.csEmail = login_email_textbox.Text;
                    Class_Login._st_Account.csPassword = StrPassword;
                    Class_Login._st_Account.csMD5Password = Class_MD5.getMd5Hash(StrPassword);
                    Class_Login._st_Account.csLoginPlatform = "default";
                    C_Log.Print("login");
                }
                else
                {
                    // Popup branch: the same validation on the POP_ boxes.
                    if ((POP_login_email_textbox.Text == "") || (POP_login_email_textbox.Text == (string)FindResource("T_String_Email")))
                    {
                        C_Log.Print("E-mail empty");
                        return;
                    }

                    // Like the embedded branch, this checks the masked popup box rather than
                    // POP_StrPassword.
                    if ((String.IsNullOrWhiteSpace(POP_login_password_textbox.Text)) || (POP_login_password_textbox.Text == (string)FindResource("T_String_Pwd")))
                    {
                        C_Log.Print("Password empty");
                        return;
                    }

                    // Popup branch: stores POP_StrPassword and its hash instead.
                    Class_Login._st_Account.csEmail = POP_login_email_textbox.Text;
                    Class_Login._st_Account.csPassword = POP_StrPassword;
                    Class_Login._st_Account.csMD5Password = Class_MD5.getMd5Hash(POP_StrPassword);
                    Class_Login._st_Account.csLoginPlatform = "default";
                    C_Log.Print("poplogin");
                }
                
                // These two calls run before the account check. Return_Login_Account decides
                // between success and the error label below; it is passed the email from UserData
                // and a fresh hash of the stored password.
                Class_Login.Get_Language();
          
                Class_Login.Check_WebInfo();
                if (Class_Login.Return_Login_Account(UserData.Email, Class_MD5.getMd5Hash(Class_Login._st_Account.csPassword), "default", ""))
                {
                    // On success the stored email is trimmed, and the popup branch recomputes the
                    // hash from the stored password.
                    Class_Login._st_Account.csEmail = Class_Login._st_Account.csEmail.Trim();
                    if (Class_Login.Popup_flag)
                        Class_Login._st_Account.csMD5Password = Class_MD5.getMd5Hash(Class_Login._st_Account.csPassword);

                    // Login state is recorded before the database is built, and then the wait
                    // cursor is shown for the slow part.
                    Class_Login.Login_Status = true;            //登入成功 設定登入狀態=>成功
                    Class_Login.Create_Login_Status_File();     //Create the login status file
                    Class_Login.Save_Login_Data("default");    //儲存(出廠設定值)勾選的資訊至.ini檔

                    Class_Login.Clear_Registration();
                    Mouse.OverrideCursor = Cursors.Wait;        //游標變為Loading狀態

                    // Whether the local device database could be created decides between loading
                    // data and logging out.
                    bool IsDBCreated = false;
                    IsDBCreated = DB.Create_DB_My_Device();
                    // RefreshData is set after Get_Product_Registration(true).
                    Class_Login.Get_Product_Registration(true);
                    Class_Login.RefreshData = true;             //將判斷資料是否從雲端撈取或本機端撈取的flag設定為true, 從雲端撈取資料

                    if (IsDBCreated)
                    {
                        // With the database ready, the other parts of the program are notified
                        // before the device records are read.
                        Class_Login.Send_CMD_Login();               //通知系統更新介面
                        Class_Login.Send_EmailData();               //通知Widget登入狀態轉變

                        // The device records are reloaded into DataCenter._st_Registration. A null
                        // result skips filtering and goes straight to UC_MyDevice.
                        DataCenter._st_Registration = DB.Select_All_My_Device_New();                  //撈取記錄檔資料

                        if (DataCenter._st_Registration != null)
                        {
                            // Records with csVisible "1" are gathered first and removed in a
                            // separate loop, because removing items from a List while enumerating
                            // it would throw.
                            List<DataCenter.st_Registration> TempHide =
                                DataCenter._st_Registration.FindAll(x => x.csVisible == "1");

                            foreach (var temp in TempHide)
                            {
                                // Removal is done item by item on the shared list, so later
                                // readers of DataCenter._st_Registration do not see these records.
                                DataCenter._st_Registration.Remove(temp);
                            }

                            //Check the image path is exist, if not then download the default image
                            Class_Login.Check_Product_picture();

                            //撈取完資料後進行判斷
                            List<DataCenter.st_Registration> Regstered =
                                DataCenter._st_Registration.FindAll(s => s.bIsRegistered == true);

                            // The unregistered records are kept in DataCenter._notRegister for the
                            // product registration screen.
                            DataCenter._notRegister =
                                DataCenter._st_Registration.FindAll(s => s.bIsRegistered == false);

                            // Equal counts also hold when the list is empty (0 == 0), so having no
                            // devices closes the popup window as well.
                            if (Regstered.Count == DataCenter._st_Registration.Count)    //All products were registered
                            {
                                // Closes the popup window because no product is waiting for
                                // registration.
                                DataCenter._W_RegisterPopContent.Close_Window();
                            }
                            else
                            {
                                // This branch runs only when at least one record is unregistered,
                                // so _notRegister has an entry at index 0.
                                DataCenter._Product_Registration = new UC_Product_Registration(DataCenter._notRegister[0]);       //第1個未註冊裝置為預設顯示值
                                // The registration control is placed in the popup window before it
                                // is shown.
                                DataCenter._W_RegisterPopContent.setUC(DataCenter._Product_Registration);
                                DataCenter._W_RegisterPopContent.Show();
                            }

                            // Whatever layout started the login, the control goes back to embedded
                            // mode with the popup panel hidden before the container switches to
                            // UC_MyDevice.
                            Class_Login.Popup_flag = false;
                            Pop_Login.Visibility = Visibility.Collapsed;
                            // ReplaceUC receives a new UC_MyDevice each time.
                            Class_Login._Container.ReplaceUC(new UC_MyDevice());
                            // Restores the normal cursor once the container has switched.
                            Mouse.OverrideCursor = Cursors.Arrow;      //游標恢復正常
                        }
                        else
                        {
                            // With no records, the container switches directly to UC_MyDevice and
                            // the normal cursor returns.
                            Class_Login._Container.ReplaceUC(new UC_MyDevice());
                            Mouse.OverrideCursor = Cursors.Arrow;      //游標恢復正常
                        }
                    }
                    else    //建立本機資料庫失敗
                    {
                        // If the database could not be created, the popup window is closed and
                        // Class_Login.logout is called.
                        DataCenter._W_RegisterPopContent.Close_Window();
                        Class_Login.logout();
                    }
                }
                else    //account password error
                {
                    // A failed check shows the error label of the active layout. Focusing either
                    // box hides it again.
                    if (Class_Login.Popup_flag == false)
                    {
                        C_Log.Print("Return Login Account fail");
                        account_password_error.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        // Popup branch: logs the failure and shows the popup's error label.
                        C_Log.Print("Return Login Account fail");
                        POP_account_password_error.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// 【完成註冊】按鈕 點擊事件
        /// </summary>
        private void Join_PELRAVEL_Member_Click(object sender, RoutedEventArgs e)
        {
            // Both layouts check the connection first and then show UC_CreateAccount, with
            // "default" and "", in the shared popup window. Only the popup branch also hides
            // Pop_Login.
            if(Class_Login.Popup_flag == false)
            {
                C_Log.Print("Join PELRAVEL Member click");
                
                // Without a connection the shared warning overlay is shown and no account screen
                // opens.
                if (Class_Login.Check_Internet_Conn() == false)
                {
                    C_Log.Print("NoNetwork");
                    warning_text.Text = (string)TryFindResource("T_String_No_Network");
                    ShowWarning.Visibility = Visibility.Visible;
                    return; 
                }

                // A new UC_CreateAccount is made on each click and stored in
                // Class_Login._CreateAccount before being shown.
                Class_Login._CreateAccount = new UC_CreateAccount("default", "");
                DataCenter._W_RegisterPopContent.setUC(Class_Login._CreateAccount);
                DataCenter._W_RegisterPopContent.Show();
            }
            else
            {
                // Popup branch: the same connection check and account screen.
                C_Log.Print("Join PELRAVEL Member click");

                // The warning overlay is shared by both layouts, so warning_text is used here too.
                if (Class_Login.Check_Internet_Conn() == false)
                {
                    C_Log.Print("NoNetwork");
                    warning_text.Text = (string)TryFindResource("T_String_No_Network");
                    ShowWarning.Visibility = Visibility.Visible;
                    return;
                }

                // Also stored in Class_Login._CreateAccount and shown in the popup window.
                Class_Login._CreateAccount = new UC_CreateAccount("default", "");
                DataCenter._W_RegisterPopContent.setUC(Class_Login._CreateAccount);
                DataCenter._W_RegisterPopContent.Show();
                // Hides the popup login panel so only the account creation window stays visible.
                Pop_Login.Visibility = Visibility.Collapsed;

            }
        }

        /// <summary>
        /// 【FaceBook/Google】按鈕 點擊事件
        /// </summary>
        private void FaceBook_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other handlers, this one does not branch on Popup_flag.
            C_Log.Print("FaceBook click");

            // Without a connection the warning overlay is shown and no sign-in window opens.
            if (Class_Login.Check_Internet_Conn() == false)
            {
                C_Log.Print("NoNetwork");
                warning_text.Text = (string)TryFindResource("T_String_No_Network");
                ShowWarning.Visibility = Visibility.Visible;
                return;
            }

            // Sets IsFacebook and makes a new UC_FaceBook on every click, then shows it in a
            // W_Oauth2 window.
            Class_Login.IsFacebook = true;
            Class_Login._FaceBook = new UC_FaceBook();

            // Class_Login._W_FaceBook is passed by ref, so the window's constructor can assign
            // that shared field.
            W_Oauth2 OauthWindow = new W_Oauth2(Class_Login._FaceBook, ref Class_Login._W_FaceBook);
            // ShowDialog blocks this handler until the sign-in window closes.
            OauthWindow.ShowDialog();
            
        }

        /// <summary>
        /// Both branches do the same steps. The Google helper is created once, on first use, and
        /// kept in Class_Login.cs_Google, while Init is called again on every click.
        /// </summary>
        private void Google_Click(object sender, RoutedEventArgs e)
        {
            // Embedded branch: logs the click, then checks the connection.
            if(Class_Login.Popup_flag == false)
            {
                C_Log.Print("Google click");

                // Without a connection the warning overlay is shown and no sign-in starts.
                if (Class_Login.Check_Internet_Conn() == false)
                {
                    C_Log.Print("NoNetwork");
                    warning_text.Text = (string)TryFindResource("T_String_No_Network");
                    ShowWarning.Visibility = Visibility.Visible;
                    return;
                }

                // Creates the shared Class_Google only if none exists yet.
                if (Class_Login.cs_Google == null)
                    Class_Login.cs_Google = new Class_Google();

                // Init is called on every click, including when the helper already existed.
                Class_Login.cs_Google.Init();
            }
            else
            {
                // Popup branch: the same steps as above.
                C_Log.Print("Google click");

                // Same connection check and warning as the embedded branch.
                if (Class_Login.Check_Internet_Conn() == false)
                {
                    C_Log.Print("NoNetwork");
                    warning_text.Text = (string)TryFindResource("T_String_No_Network");
                    ShowWarning.Visibility = Visibility.Visible;
                    return;
                }

                // The popup branch reuses the same shared Class_Google instance.
                if (Class_Login.cs_Google == null)
                    Class_Login.cs_Google = new Class_Google();

                // Starts Google sign-in again on each click.
                Class_Login.cs_Google.Init();
            }
        }

        /// <summary>
        /// 【忘記密碼】超連結 點擊事件
        /// </summary>
        public void Forget_Password_Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // The click is logged before the browser is launched.
            C_Log.Print("Forget Password click");
            
            // The hyperlink's URI is handed to Process.Start. Any exception is swallowed, so a
            // failed launch has no visible effect.
            try
            {
                // The URI comes from the event arguments, so the hyperlink built in the
                // constructor decides which address opens.
                Process.Start(e.Uri.ToString());
            }
            catch
            {

            }
        }

        /// <summary>
        /// 【Skip Login】按鈕 點擊事件
        /// </summary>
        private void Login_Skip_Click(object sender, RoutedEventArgs e)
        {
            // Closes the login panel. If the control was in popup mode, the main function is
            // signalled first, and then the container shows Class_Login._RegisterLogin in embedded
            // mode.
            C_Log.Print("Skip click");

            // Pop_Login is collapsed in both modes.
            Pop_Login.Visibility = Visibility.Collapsed;

            // GotoMainFunction is sent only when the popup login was active.
            if (Class_Login.Popup_flag == true)
            {
                Class_Login.Send_CMD_GotoMainFunction();
            }
            
            // Reset after the signal, so the next load of the control uses the embedded layout.
            Class_Login.Popup_flag = false;
            // The container shows the shared Class_Login._RegisterLogin instance, not a new
            // control.
            Class_Login._Container.ReplaceUC(Class_Login._RegisterLogin);
        }

        /// <summary>
        /// Keeps the custom caret in step with selection and cursor moves inside the box that
        /// raised the event, using the caret of the active layout.
        /// </summary>
        private void Login_SelectionChanged(object sender, RoutedEventArgs e)
        {
            if (Class_Login.Popup_flag == false)
            {
                // Embedded layout: moves Caret.
                Class_Login.MoveCustomCaret(sender as TextBox, Caret);
            }
            else
            {
                // Popup layout: moves POP_Caret instead.
                Class_Login.MoveCustomCaret(sender as TextBox, POP_Caret);
            }
        }

        /// <summary>
        /// Reads the checkbox of the active layout and creates or deletes the never-show file to
        /// match it. Setting IsChecked in UserControl_Loaded can run this handler too, but that
        /// only repeats the state already on disk.
        /// </summary>
        private void CheckBox_Changed(object sender, RoutedEventArgs e)
        {
            if (Class_Login.Popup_flag == false)
            {
                // Embedded layout: reads never_show_checkbox.
                if (this.never_show_checkbox.IsChecked == true)
                {
                    // Checked: creates the never-show file.
                    Class_Login.Create_Never_Show_File();                       //建立never_show.dat檔
                }
                else
                {
                    // Unchecked: deletes the never-show file.
                    Class_Login.Delete_Never_Show_File();                       //刪除never_show.dat檔
                }
            }
            else
            {
                // Popup layout: reads POP_never_show_checkbox instead.
                if (this.POP_never_show_checkbox.IsChecked == true)
                {
                    // Checked: creates the never-show file.
                    Class_Login.Create_Never_Show_File();                       //建立never_show.dat檔
                }
                else
                {
                    // Unchecked: deletes the never-show file.
                    Class_Login.Delete_Never_Show_File();                       //刪除never_show.dat檔
                }
            }
        }

        /// <summary>
        /// Like Login_Skip_Click, but it leaves the container's current content in place.
        /// </summary>
        private void Login_Close_Click(object sender, RoutedEventArgs e)
        {
            //click log
            C_Log.Print("Login_Close click");

            // Hides the popup login panel in both modes.
            Pop_Login.Visibility = Visibility.Collapsed;

            // Sends GotoMainFunction only when the popup login was active.
            if (Class_Login.Popup_flag == true)
            {
                Class_Login.Send_CMD_GotoMainFunction();
            }

            // Reset so the next load uses the embedded layout.
            Class_Login.Popup_flag = false;
        }
        /// <summary>
        /// Pressing the popup's background drags the first window in Application.Current.Windows,
        /// and DragMove needs the left button held down.
        /// </summary>
        private void Pop_Login_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // FirstOrDefault picks the first open window in the application's list.
            Window window = Application.Current.Windows.OfType<Window>().FirstOrDefault();
            // DragMove moves that window with the mouse until the button is released.
            window.DragMove();
        }

        /// <summary>
        /// Device Error Message 的 OK 按鈕 的處理事件
        /// </summary>
        private void Warning_Click(object sender, RoutedEventArgs e)
        {
            // Closes the warning overlay that the connection checks opened.
            ShowWarning.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Undoes the IsMyDevicePage flag that UserControl_Loaded sets to true.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            //MyDevice 結束時設為 False.
            Class_Login.IsMyDevicePage = false;
        }
        #endregion
    }
}
