/*
 * Implements the login pop-up panel: email and password fields with placeholder text, a custom
 * caret, masked password entry, a "never show" checkbox, and buttons for email login, sign-up,
 * social login, skip and close. Password keystrokes are caught in Password_TextChanged, which
 * keeps the real characters in StrPassword and writes only asterisks back into the TextBox.
 * Login_Click reads that buffer, checks the account through Class_Login, then prepares the device
 * database and replaces the container's content. Other actions pass control to
 * DataCenter._W_RegisterPopContent or Class_Login._Container. InitializeComponent must run first,
 * because it loads the markup that calls Connect to bind the named fields and attach every
 * handler.
 */
namespace UC_Dynamic
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Navigation;

    public class UC_Login : UserControl, IComponentConnector
    {
        internal Viewbox viewbox_Main;
        internal Border Caret;
        internal Canvas Canvas_PopContent;
        internal TextBox login_email_textbox;
        internal TextBox login_password_textbox;
        internal TextBlock account_password_error;
        internal CheckBox never_show_checkbox;
        internal Button fb_btn;
        internal Button google_btn;
        private bool _contentLoaded;
        /// <summary>
        /// Real password typed so far; the TextBox itself only ever holds asterisks or the
        /// placeholder, so this is what gets hashed and sent at login.
        /// </summary>
        private string StrPassword = "";
        /// <summary>
        /// Characters added by the latest text change, cut from the TextBox before it is re-masked.
        /// </summary>
        private string StrPassword_TextBox = "";
        /// <summary>
        /// Source of the mask: the shown text is a prefix of this string as long as the TextBox's
        /// current text.
        /// </summary>
        private string StrHideSymbol = "****************************************************************";
        /// <summary>
        /// Re-entrancy guard: set while Password_TextChanged rewrites the TextBox, so the
        /// TextChanged event that rewrite raises is ignored.
        /// </summary>
        private bool ChangeHidden = false;
        /// <summary>
        /// First change of the current TextChanged event, giving the offset and the added and
        /// removed lengths used to edit StrPassword.
        /// </summary>
        private TextChange TextChangeBuffer = null;

        public UC_Login()
        {
            ixleRex.C_Log.Print("UC_Login");
            this.InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Setting IsChecked can raise Checked or Unchecked, which CheckBox_Changed answers by
            // writing the same never-show file state that was just read.
            if (Class_Login.Check_Never_Show_Status())
                this.never_show_checkbox.IsChecked = new bool?(true);
            else
                this.never_show_checkbox.IsChecked = new bool?(false);

            #region [ Simplified Chinese ]
            // For this LCID the Facebook and Google buttons are collapsed, leaving email login and
            // sign-up as the only ways in.
            if (DataCenter.PlatformInfo.OS_LCID == 0x804)
            {
                this.fb_btn.Visibility = System.Windows.Visibility.Collapsed;
                this.google_btn.Visibility = System.Windows.Visibility.Collapsed;
            }
            #endregion

            ixleRex.C_Log.Print("Pop login loaded");
        }

        private void Login_Close_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Login_Close click");
            DataCenter._W_RegisterPopContent.Close_Window();
        }

        private void Login_Email_Got_Focus(object sender, RoutedEventArgs e)
        {
            // Any earlier failed-login message is hidden once the user starts editing again.
            if (this.account_password_error.Visibility == System.Windows.Visibility.Visible)
                this.account_password_error.Visibility = System.Windows.Visibility.Collapsed;

            // Positions the Border named Caret at this TextBox's insertion point;
            // Login_SelectionChanged keeps it following later moves.
            Class_Login.MoveCustomCaret(sender as System.Windows.Controls.TextBox, this.Caret);
            this.Caret.Visibility = System.Windows.Visibility.Visible;
            // The placeholder is held as real text, so it is found by comparing with the localized
            // resource and is cleared before typing, with the foreground switched to the input
            // colour.
            if (this.login_email_textbox.Text == (string)this.FindResource("T_String_Email"))
            {
                this.login_email_textbox.Text = "";
                this.login_email_textbox.Foreground = (Brush)((System.Windows.Application.Current.Resources["Style_Color_Caret"]) as SolidColorBrush);
            }
        }

        private void Login_Email_Lost_Focus(object sender, RoutedEventArgs e)
        {
            this.Caret.Visibility = System.Windows.Visibility.Hidden;
            // An empty field gets the placeholder text and placeholder colour back when focus
            // leaves.
            if (this.login_email_textbox.Text == "")
            {
                this.login_email_textbox.Text = (string)this.FindResource("T_String_Email");
                this.login_email_textbox.Foreground = (Brush)((System.Windows.Application.Current.Resources["Style_Color_TextBox_Foreground"]) as SolidColorBrush);
            }
        }

        private void Login_Password_Got_Focus(object sender, RoutedEventArgs e)
        {
            if (this.account_password_error.Visibility == System.Windows.Visibility.Visible)
                this.account_password_error.Visibility = System.Windows.Visibility.Collapsed;

            Class_Login.MoveCustomCaret(sender as System.Windows.Controls.TextBox, this.Caret);
            this.Caret.Visibility = System.Windows.Visibility.Visible;
            // Clearing the placeholder raises Password_TextChanged with text removed and an empty
            // box, which resets StrPassword to empty.
            if (this.login_password_textbox.Text == (string)this.FindResource("T_String_Pwd"))
            {
                this.login_password_textbox.Text = "";
                this.login_password_textbox.Foreground = (Brush)((System.Windows.Application.Current.Resources["Style_Color_Caret"]) as SolidColorBrush);
            }
        }

        private void Login_Password_Lost_Focus(object sender, RoutedEventArgs e)
        {
            this.Caret.Visibility = System.Windows.Visibility.Hidden;
            if (this.login_password_textbox.Text == "")
            {
                // Password_TextChanged skips text equal to this placeholder, so it is shown
                // unmasked and StrPassword is left unchanged.
                this.login_password_textbox.Text = (string)this.FindResource("T_String_Pwd");
                this.login_password_textbox.Foreground = (Brush)((System.Windows.Application.Current.Resources["Style_Color_TextBox_Foreground"]) as SolidColorBrush);
            }
        }

        private void Password_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Runs only for user edits: the guard drops the event raised by the masking write, and
            // placeholder text is left as is.
            if (!ChangeHidden && login_password_textbox.Text != (string)this.FindResource("T_String_Pwd"))
            {
                login_password_textbox.Foreground = (Brush)((System.Windows.Application.Current.Resources["Style_Color_Caret"]) as SolidColorBrush);
                this.ChangeHidden = true;
                // Only the first change is read; the code assumes one contiguous insert and/or
                // removal per event.
                this.TextChangeBuffer = e.Changes.FirstOrDefault<TextChange>();
                // Taken before any rewrite, while the TextBox still holds the new characters in
                // clear text at the change offset.
                this.StrPassword_TextBox = this.login_password_textbox.Text.Substring(this.TextChangeBuffer.Offset, this.TextChangeBuffer.AddedLength);

                // Removal is applied before insertion so a replaced selection works; e.g.
                // StrPassword "abc" shown "***", selecting position 1 and typing "x" gives offset
                // 1, removed 1, added 1: removal makes "ac", insertion makes "axc".
                if (this.TextChangeBuffer.RemovedLength > 0)
                {
                    // An empty TextBox means everything was deleted, so the buffer is reset rather
                    // than spliced.
                    if (string.IsNullOrEmpty(this.login_password_textbox.Text))
                    {
                        this.StrPassword = "";
                    }
                    else
                    {
                        this.StrPassword = this.StrPassword.Substring(0, this.TextChangeBuffer.Offset) + this.StrPassword.Substring(this.TextChangeBuffer.Offset + this.TextChangeBuffer.RemovedLength);
                    }
                    // Writing the text again raises TextChanged, and ChangeHidden stops that event
                    // from being treated as input. The caret is put back at the edit point because
                    // replacing Text moves it.
                    login_password_textbox.Text = this.StrHideSymbol.Substring(0, this.login_password_textbox.Text.Length);
                    login_password_textbox.CaretIndex = this.TextChangeBuffer.Offset;
                }

                // E.g. StrPassword "ab", box "**", typing "c" at the end: offset 2, added 1,
                // StrPassword_TextBox "c", result "ab" + "c" + "" = "abc", box "***", caret at 3.
                if (this.TextChangeBuffer.AddedLength > 0)
                {
                    if (string.IsNullOrEmpty(this.StrPassword))
                    {
                        this.StrPassword = this.StrPassword_TextBox;
                    }
                    else
                    {
                        this.StrPassword = this.StrPassword.Substring(0, this.TextChangeBuffer.Offset) + this.StrPassword_TextBox + this.StrPassword.Substring(this.TextChangeBuffer.Offset);
                    }
                    login_password_textbox.Text = this.StrHideSymbol.Substring(0, this.login_password_textbox.Text.Length);
                    login_password_textbox.CaretIndex = this.TextChangeBuffer.Offset + this.TextChangeBuffer.AddedLength;
                }

                // Released only after both branches, so the guard covers every masking write in
                // this call.
                this.ChangeHidden = false;
            }
        }

        private void Login_Click(object sender, RoutedEventArgs e)
        {
            // Any previously held account data is cleared before the inputs are checked, even if
            // the checks then stop the login.
            Class_Login.ClearAccount();
            ixleRex.C_Log.Print("Login click");
            if (!Class_Login.Check_Internet_Conn())
            {
                ixleRex.C_Log.Print("NoNetwork");
                DataCenter._W_RegisterPopContent.Show_Warning((string)this.FindResource("T_String_No_Network"));
            }
            else if (this.login_email_textbox.Text == "" || this.login_email_textbox.Text == (string)FindResource("T_String_Email"))
            {
                ixleRex.C_Log.Print("E-mail empty");
            }
            else if (string.IsNullOrWhiteSpace(this.login_password_textbox.Text) || this.login_password_textbox.Text == (string)FindResource("T_String_Pwd"))
            {
                ixleRex.C_Log.Print("Password empty");
            }
            else
            {
                Class_Login._st_Account.csEmail = this.login_email_textbox.Text;
                Class_Login._st_Account.csPassword = this.StrPassword;
                // Only the hash of the buffered password is passed to the account check; the plain
                // value is also kept on _st_Account.
                Class_Login._st_Account.csMD5Password = Class_MD5.getMd5Hash(this.StrPassword);
                Class_Login._st_Account.csLoginPlatform = "default";
                ixleRex.C_Log.Print("poplogin");
                Class_Login.Get_Language();
                Class_Login.Check_WebInfo();
                #region [ Return_Login_Account ]
                // On success the session is stored and the device list is loaded; on failure the
                // inline account/password error is shown.
                if (Class_Login.Return_Login_Account(Class_Login._st_Account.csEmail, Class_MD5.getMd5Hash(Class_Login._st_Account.csPassword), "default", ""))
                {
                    Class_Login._st_Account.csMD5Password = Class_MD5.getMd5Hash(Class_Login._st_Account.csPassword);
                    Class_Login.Login_Status = true;
                    Class_Login.Create_Login_Status_File();
                    Class_Login.Save_Login_Data("default");
                    #region [ Avoid The Cache Data Pass To Login ]
                    // Registration data cached before login is cleared so it does not pass into
                    // the new session.
                    Class_Login.Clear_Registration();
                    #endregion
                    Class_Login.Read_Login_Email(false);
                    // The wait cursor is set here and put back to the arrow after all three
                    // outcomes below.
                    Mouse.OverrideCursor = Cursors.Wait;
                    bool t = false;
                    // Any further device work needs the local device table; if it cannot be
                    // created, the popup closes and the session is logged out.
                    t = DB.Create_DB_My_Device();
                    if (t == true)
                    {
                        Class_Login.Get_Product_Registration(false);
                        DataCenter._st_Registration = DB.Select_All_My_Device_New();
                        if (DataCenter._st_Registration != null)
                        {
                            // The loop enumerates the separate list that FindAll returns, so
                            // removing entries from _st_Registration does not change the list
                            // being walked.
                            var listInstalled = DataCenter._st_Registration.FindAll(x => x.csVisible == "1");
                            foreach (DataCenter.st_Registration item in listInstalled)
                            {
                                DataCenter._st_Registration.Remove(item);
                            }

                            Class_Login.Send_CMD_Login();
                            Class_Login.Check_Product_picture();
                            var listRegistered = DataCenter._st_Registration.FindAll(s => s.bIsRegistered == true);
                            DataCenter._notRegister = DataCenter._st_Registration.FindAll(s => s.bIsRegistered == false);
                            // If every remaining device is registered, including when none remain
                            // (0 equals 0), the popup closes; otherwise it shows the registration
                            // form for the first unregistered device.
                            if (listRegistered.Count == DataCenter._st_Registration.Count)
                            {
                                DataCenter._W_RegisterPopContent.Close_Window();
                            }
                            else
                            {
                                DataCenter._Product_Registration = new UC_Product_Registration(DataCenter._notRegister[0]);
                                DataCenter._W_RegisterPopContent.setUC(DataCenter._Product_Registration);
                            }
                            // The main container switches to the device view whether or not the
                            // registration popup stays open.
                            Class_Login._Container.ReplaceUC(new UC_MyDevice());
                        }
                        else
                        {
                            DataCenter._W_RegisterPopContent.Close_Window();
                            // With no device list, the popup closes and Popup_flag is cleared
                            // before the device view is shown.
                            Class_Login.Popup_flag = false;
                            Class_Login._Container.ReplaceUC(new UC_MyDevice());
                        }
                    }
                    else
                    {
                        DataCenter._W_RegisterPopContent.Close_Window();
                        Class_Login.logout();
                    }

                    Mouse.OverrideCursor = Cursors.Arrow;
                }
                #endregion
                else
                {
                    ixleRex.C_Log.Print("Return Login Account fail");
                    this.account_password_error.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }

        private void Join_PELRAVEL_Member_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Join PELRAVEL Member click");
            // Like the other actions here, sign-up first checks connectivity and shows the
            // localized no-network warning in the popup window if there is none.
            if (!Class_Login.Check_Internet_Conn())
            {
                ixleRex.C_Log.Print("NoNetwork");
                DataCenter._W_RegisterPopContent.Show_Warning((string)this.FindResource("T_String_No_Network"));
            }
            else
            {
                // The sign-up form replaces this control inside the same popup window, with
                // platform "default" and an empty second argument.
                Class_Login._CreateAccount = new UC_CreateAccount("default", "");
                DataCenter._W_RegisterPopContent.setUC(Class_Login._CreateAccount);
            }
        }

        private void FaceBook_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("FaceBook click");
            if (!Class_Login.Check_Internet_Conn())
            {
                ixleRex.C_Log.Print("NoNetwork");
                DataCenter._W_RegisterPopContent.Show_Warning((string)this.FindResource("T_String_No_Network"));
            }
            else
            {
                Class_Login._FaceBook = new UC_FaceBook();
                // The OAuth window gets the new control and a ref to Class_Login._W_FaceBook.
                // ShowDialog blocks here until that window closes.
                W_Oauth2 W_FaceBook = new W_Oauth2(Class_Login._FaceBook, ref Class_Login._W_FaceBook);
                W_FaceBook.ShowDialog();
            }
        }

        private void Google_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Google click");
            if (!Class_Login.Check_Internet_Conn())
            {
                ixleRex.C_Log.Print("NoNetwork");
                DataCenter._W_RegisterPopContent.Show_Warning((string)this.FindResource("T_String_No_Network"));
            }
            else
            {
                // Google login only stores a new UC_Google and asks the popup window to show; it
                // opens no window of its own.
                Class_Login._Google = new UC_Google();
                DataCenter._W_RegisterPopContent.Show_Pop();
            }
        }

        private void Forget_Password_Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            ixleRex.C_Log.Print("Forget Password submit click");
            #region [ Open website to remind password ]
            try
            {
                // The hyperlink's target URI is opened with the shell, and any exception from the
                // launch is caught and ignored so the login panel stays open.
                Process.Start(e.Uri.ToString());
            }
            catch
            {

            }
            #endregion
        }

        private void Login_Skip_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Skip click");
            // Skip closes the popup and puts Class_Login._RegisterLogin into the main container
            // without logging in.
            DataCenter._W_RegisterPopContent.Close_Window();
            Class_Login._Container.ReplaceUC(Class_Login._RegisterLogin);
        }

        private void Login_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Caret and selection moves in either text field move the custom caret too.
            Class_Login.MoveCustomCaret(sender as System.Windows.Controls.TextBox, this.Caret);
        }

        private void CheckBox_Changed(object sender, RoutedEventArgs e)
        {
            // The never-show state is kept as a file on disk, created when checked and deleted
            // when unchecked, and Class_Login.Check_Never_Show_Status reads it on load.
            if (this.never_show_checkbox.IsChecked == true)
            {
                Class_Login.Create_Never_Show_File();
            }
            else
            {
                Class_Login.Delete_Never_Show_File();
            }
        }

        [DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            Uri resourceLocator = new Uri("/UC_My Device;component/uc_login.xaml", UriKind.Relative);
            Application.LoadComponent(this, resourceLocator);
        }

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            // Each connection id matches one element in the login markup; ids that also store a
            // field set the internal references the handlers above depend on.
            switch (connectionId)
            {
                case 1:
                    ((UC_Login)target).Loaded += new RoutedEventHandler(this.UserControl_Loaded);
                    return;
                case 2:
                    this.viewbox_Main = (Viewbox)target;
                    return;
                case 3:
                    this.Canvas_PopContent = (Canvas)target;
                    return;
                case 4:
                    ((Button)target).Click += new RoutedEventHandler(this.Login_Close_Click);
                    return;
                case 5:
                    this.login_email_textbox = (TextBox)target;
                    this.login_email_textbox.GotFocus += new RoutedEventHandler(this.Login_Email_Got_Focus);
                    this.login_email_textbox.LostFocus += new RoutedEventHandler(this.Login_Email_Lost_Focus);
                    this.login_email_textbox.SelectionChanged += new RoutedEventHandler(this.Login_SelectionChanged);
                    return;
                case 6:
                    this.login_password_textbox = (TextBox)target;
                    this.login_password_textbox.GotFocus += new RoutedEventHandler(this.Login_Password_Got_Focus);
                    this.login_password_textbox.LostFocus += new RoutedEventHandler(this.Login_Password_Lost_Focus);
                    this.login_password_textbox.TextChanged += new TextChangedEventHandler(this.Password_TextChanged);
                    this.login_password_textbox.SelectionChanged += new RoutedEventHandler(this.Login_SelectionChanged);
                    return;
                case 7:
                    this.never_show_checkbox = (CheckBox)target;
                    this.never_show_checkbox.Checked += new RoutedEventHandler(this.CheckBox_Changed);
                    this.never_show_checkbox.Unchecked += new RoutedEventHandler(this.CheckBox_Changed);
                    return;
                case 8:
                    ((Hyperlink)target).RequestNavigate += new RequestNavigateEventHandler(this.Forget_Password_Hyperlink_RequestNavigate);
                    return;
                case 9:
                    ((Button)target).Click += new RoutedEventHandler(this.Login_Click);
                    return;
                case 10:
                    ((Button)target).Click += new RoutedEventHandler(this.Join_PELRAVEL_Member_Click);
                    return;
                case 11:
                    this.fb_btn = (Button)target;
                    this.fb_btn.Click += new RoutedEventHandler(this.FaceBook_Click);
                    return;
                case 12:
                    this.google_btn = (Button)target;
                    this.google_btn.Click += new RoutedEventHandler(this.Google_Click);
                    return;
                case 13:
                    this.account_password_error = (TextBlock)target;
                    return;
                case 14:
                    ((Button)target).Click += new RoutedEventHandler(this.Login_Skip_Click);
                    return;
                case 15:
                    this.Caret = (Border)target;
                    return;
            }
            // Reached only for an id with no case, because every case returns early.
            this._contentLoaded = true;
        }
    }
}
