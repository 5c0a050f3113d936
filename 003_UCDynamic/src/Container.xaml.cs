/*
 * Builds the host control that shows one page at a time and decides on load whether that page is
 * the register/login view or the device list. The constructor merges a language dictionary and a
 * platform style dictionary into the application resources before InitializeComponent, so the XAML
 * and later TryFindResource calls can resolve their keys. It then prepares the shared login
 * control and starts a background country lookup. When the control loads, the presence of the
 * account and login files, the saved login state and the local device database choose the page.
 * Most state lives in static fields of Class_Login and DataCenter, which several steps read and
 * write.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Navigation;
using CS_CommonAPI;
using ixleRex;

namespace UC_Dynamic
{    
    /// <summary>
    /// UC_Container.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Container : UserControl
    {
        #region 自定義變數
        /// <summary>
        /// Merged into Application.Current.Resources by the constructor; holds the strings for the
        /// OS language.
        /// </summary>
        private ResourceDictionary MultiLang = null;
        private ResourceDictionary rStyleDictionary = null;
        /// <summary>
        /// Background thread that sets Class_Login.bWeb; Loaded starts it and may stop it before
        /// the device list is shown.
        /// </summary>
        private Thread _internet = null;
        private Thread _CMD_Login = null;
        /// <summary>
        /// Remembers whether the first database creation in Loaded succeeded, so the login path
        /// retries creation only when it failed.
        /// </summary>
        private bool Create_DB = false;
        #endregion
        #region 初始化程式
        public UC_Container()
        {
            
            // The pop-up registration window is created first, with an empty UserControl as its
            // content.
            DataCenter._W_RegisterPopContent = new W_RegisterPopContent(new UserControl(),ref DataCenter._W_RegisterPopContent);
            C_Log.Print("Enter Container");
            // Clears any pop-up windows left on the shared stack, so this container starts with
            // none open.
            Class_Login._PopWindow_Stack.Clear();
            MultiLang = new ResourceDictionary();
            string lang = DataCenter.PlatformInfo.OS_LCID.ToString();
           
            try
            {
                // Picks the language file by locale ID, so an OS_LCID of 1033 loads
                // MultiLang/1033.xaml; if setting this source throws, the catch loads 1033.xaml
                // instead.
                MultiLang.Source = new Uri(string.Format("pack://application:,,,/UC_My Device;Component/MultiLang/{0}.xaml", lang), UriKind.RelativeOrAbsolute);
            }
            catch (Exception)
            {
                MultiLang.Source = new Uri(string.Format("pack://application:,,,/UC_My Device;Component/MultiLang/1033.xaml", lang), UriKind.RelativeOrAbsolute);
            }
            C_Log.Print("Get Lang");
            Application.Current.Resources.MergedDictionaries.Add(MultiLang);
            rStyleDictionary = new ResourceDictionary();
            try
            {
                // UI_Platform selects the style set: 2 loads CreateCenter, 1 loads Gaming, 3 loads
                // the business set, and any other value, or an exception, falls back to Gaming.
                if (DataCenter.PlatformInfo.UI_Platform == 2u) // creator
                {
                    rStyleDictionary.Source = new Uri(string.Format("pack://application:,,,/UC_My Device;Component/Resources/Img/CreateCenter.xaml"), UriKind.RelativeOrAbsolute);
                }
                else if(DataCenter.PlatformInfo.UI_Platform == 1u) // gaming
                {
                    rStyleDictionary.Source = new Uri(string.Format("pack://application:,,,/UC_My Device;Component/Resources/Img/Gaming.xaml"), UriKind.RelativeOrAbsolute);
                }
                else if (DataCenter.PlatformInfo.UI_Platform == 3u) // business
                {
                    rStyleDictionary.Source = new Uri(string.Format("pack://application:,,,/UC_My Device;Component/Resources/Img/PELRAVELBusiness.xaml"), UriKind.RelativeOrAbsolute);
                }
                else
                {
                    rStyleDictionary.Source = new Uri(string.Format("pack://application:,,,/UC_My Device;Component/Resources/Img/Gaming.xaml"), UriKind.RelativeOrAbsolute);
                }
            }
            catch (Exception)
            {
                rStyleDictionary.Source = new Uri("pack://application:,,,/UC_My Device;Component/Resources/Img/Gaming.xaml", UriKind.RelativeOrAbsolute);
            }



            // Added after the language dictionary, so where both define the same key, the style
            // dictionary's value wins.
            Application.Current.Resources.MergedDictionaries.Add(rStyleDictionary);

            // Key and IV read later by DESEncrypt when the saved email is encrypted in Loaded.
            Class_Login.DKey = "YOUR_DES_KEY";
            Class_Login.Div = "YOUR_DES_IV";

            // Runs only after both dictionaries are merged, so resource references in the XAML can
            // resolve.
            InitializeComponent();
            
            // Loaded configures and shows this shared login control, so it has to exist before the
            // control loads.
            Class_Login._RegisterLogin = new UC_RegisterLogin();
            Class_Login.Check_WebInfo();
            Class_Login.User_Buy();

            C_Log.Print("Open DC Send Email");
            Class_Login.Send_EmailData();

            
            // The country request runs off the UI thread so that waiting for its reply does not
            // block construction.
            Thread catlang = new Thread(Get_country);
            catlang.Start();
             



            // Loaded checks this flag before calling Send_EmailData again on the login path.
            DataCenter.Login_SendData = false;
        }
        /// <summary>
        /// Sends the two-byte request {0, 8} to the component and, when the reply is longer than
        /// one byte, decodes it with the system default code page into Class_Login.CountryReturn; a
        /// shorter reply leaves the old value, and any exception is swallowed.
        /// </summary>
        private void Get_country()
        {
            try
            {
                C_Log.Print("Init Country");
                byte[] Buffer;
                Buffer = CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, new byte[] { 0, 8 });
                if (Buffer.Length > 1)
                {
                    Class_Login.CountryReturn = System.Text.Encoding.Default.GetString(Buffer);
                }
                C_Log.Print("CountryReturn:" + Class_Login.CountryReturn);
            }catch
            {

            }
        }
        #endregion
        #region 控制項function
        /// <summary>
        /// Chooses the first page: with no account file the login view is shown; otherwise login
        /// state decides between the login view, the device list and a logout.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // A false result is retried once more on the login path before the device rows are
            // read.
            Create_DB = DB.Create_DB_My_Device();
            
            // No account file: show the login control, with its pop-up only when Popup_flag is set
            // and "never show" is not.
            if (!File.Exists(Class_Login.accountPath))
            {
                if (Class_Login.Popup_flag && !Class_Login.Check_Never_Show_Status())
                {
                    Class_Login._Container.ReplaceUC(Class_Login._RegisterLogin);

                    // Builds the forgot-password link from resource strings; clearing Inlines
                    // first keeps repeated loads from adding a second link.
                    Run LinkTitle = new Run((string)TryFindResource("T_String_Forgot"));
                    Hyperlink link = new Hyperlink(LinkTitle) { NavigateUri = new Uri(@"https://register.example/home/forget_password") };
                    link.Style = (Style)TryFindResource("Style_Hyperlink_Forgot_Password");
                    link.RequestNavigate += new RequestNavigateEventHandler(Class_Login._RegisterLogin.Forget_Password_Hyperlink_RequestNavigate);

                    Class_Login._RegisterLogin.POP_Link_ForgotPW.Inlines.Clear();
                    Class_Login._RegisterLogin.POP_Link_ForgotPW.Inlines.Add(link);

                    Class_Login._RegisterLogin.Pop_Login.Visibility = Visibility.Visible;
                    Class_Login._RegisterLogin.POP_Link_ForgotPW.Visibility = Visibility;

                }
                else
                {
                    // Pop-up suppressed: the flag is cleared and the login control is shown
                    // without making Pop_Login visible.
                    Class_Login.Popup_flag = false;
                    Class_Login._Container.ReplaceUC(Class_Login._RegisterLogin);
                }

                // A login status file without an account file is treated as stale: it is deleted
                // and a logout command is sent.
                if (File.Exists(Class_Login.loginPath))
                {
                    Class_Login.Login_Status = false;
                    Class_Login.Delete_Login_Status_File();

                    Class_Login.Send_CMD_Logout();
                }

            }
            else
            {
                if (DB.Check_Table_my_device())
                {
                    string Email = "";
                    if (!string.IsNullOrEmpty(Class_Login._st_Account.csEmail))
                        Email = Class_Login._st_Account.csEmail;
                    else
                        Email = Class_Login.Read_Login_Email(false);

                    if (Email != "none")
                    {
                        DB.Exe_DB_Cmd("ALTER TABLE 'my_device' RENAME TO \"" + Email.Replace("@", "_").Replace(".", "_").Replace("\"", "\"\"") + "\"");  
                    }

                }


               
                // Account file exists but the saved status is logged out, so the login view is
                // shown again.
                if (!Class_Login.Check_Login_Status())
                {
                    if (Class_Login.Popup_flag && !Class_Login.Check_Never_Show_Status())
                    {
                        Run LinkTitle = new Run((string)TryFindResource("T_String_Forgot"));
                        Hyperlink link = new Hyperlink(LinkTitle) { NavigateUri = new Uri(@"https://register.example/home/forget_password") };
                        link.Style = (Style)TryFindResource("Style_Hyperlink_Forgot_Password");
                        link.RequestNavigate += new RequestNavigateEventHandler(Class_Login._RegisterLogin.Forget_Password_Hyperlink_RequestNavigate);

                        Class_Login._RegisterLogin.POP_Link_ForgotPW.Inlines.Clear();
                        Class_Login._RegisterLogin.POP_Link_ForgotPW.Inlines.Add(link);

                        // Unlike TryFindResource, FindResource throws when the key is missing.
                        Class_Login._RegisterLogin.POP_login_password_textbox.Text = (string)FindResource("T_String_Pwd");

                        Class_Login._Container.ReplaceUC(Class_Login._RegisterLogin);
                        Class_Login._RegisterLogin.Pop_Login.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Class_Login.Popup_flag = false;
                        
                        Class_Login._RegisterLogin.Pop_Login.Visibility = Visibility.Collapsed;
                        Class_Login._Container.ReplaceUC(Class_Login._RegisterLogin);
                    }
                }
                else
                {
                    C_Log.Print("Status Login");
                    // The connectivity check runs only while no data refresh has been flagged.
                    if (!Class_Login.RefreshData)
                    {
                        _internet = new Thread(Thread_CheckInternet);
                        _internet.Start();
                    }

                    Class_Login.bLogin = false;
                    Class_Login.Popup_flag = false;
                    Class_Login._RegisterLogin.Pop_Login.Visibility = Visibility.Collapsed;

                    // Saved login data is read only when there is no user ID, no password and no
                    // MD5 password in memory; a failed read clears bLoginflog and leads to the
                    // logout branch below.
                    if (string.IsNullOrEmpty(UserData.Id) && string.IsNullOrEmpty(Class_Login._st_Account.csPassword) && string.IsNullOrEmpty(Class_Login._st_Account.csMD5Password))
                    {
                        if (!Class_Login.Read_Login_Data(false))
                            Class_Login.bLoginflog = false;
                    }

                    if (Class_Login.bLoginflog)
                    {
                        // A null email sets bLogin, which sends control to the logout branch
                        // instead of the device list.
                        if (Class_Login._st_Account.csEmail == null)
                            Class_Login.bLogin = true;
                        string Email = "";
                        if (!string.IsNullOrEmpty(Class_Login._st_Account.csEmail))
                            Email = Class_Login._st_Account.csEmail;
                        else
                            Email = Class_Login.Read_Login_Email(true);

                        if (Email != "none" && !Class_Login.bLogin)
                        {

                            Class_Login._st_Account.csEmail = Class_Login._st_Account.csEmail.Trim();
                            // The trimmed email is encrypted with the key and IV from the
                            // constructor; the result is only written to the log.
                            string temp = Class_Login.DESEncrypt(Class_Login._st_Account.csEmail, Class_Login.DKey, Class_Login.Div);
                            C_Log.Print("contain"+ temp);
                            if (!DataCenter.Login_SendData)
                            {
                                Class_Login.Send_EmailData();

                            }
                            C_Log.Print("login");
                            Class_Login.Check_WebInfo();
                            Class_Login.Get_Language();

                            // Login_Status keeps the login command from being sent a second time
                            // while it stays true.
                            if (!Class_Login.Login_Status)
                            {
                                Class_Login.Send_CMD_Login();
                                Class_Login.Login_Status = true;
                            }

                            // Wait cursor during the registration sync; it is reset before the
                            // rows are read and again at the end of the method.
                            Mouse.OverrideCursor = Cursors.Wait;
                            Class_Login.Clear_Registration();
                            string LastDate = Class_Login.Read_Last_Login_Date();
                            string Today = DateTime.Today.ToShortDateString();
                            Class_Login.Create_Login_Status_File();
                            
                            if(!Create_DB)
                                Create_DB = DB.Create_DB_My_Device();

                            // Plain string comparison of the stored date with today's short date:
                            // on a new day the product registration is fetched again, and
                            // RefreshData copies bWeb; on the same day new products are detected
                            // only if no refresh is flagged.
                            if (!LastDate.Equals(Today))
                            {
                                C_Log.Print("change time");
                                // bWeb holds whatever the connectivity thread has set so far, or
                                // its earlier value.
                                if (Class_Login.bWeb)
                                    Class_Login.RefreshData = true;
                                else
                                    Class_Login.RefreshData = false;

                                Class_Login.Get_Product_Registration(false);

                            }
                            else
                            {
                                C_Log.Print("same time");

                                if (!Class_Login.RefreshData)
                                {
                                    C_Log.Print("Refresh Data");
                                    Class_Login.Detect_NewProduct(Class_Login.bWeb);
                                }
                            }

                            // The connectivity thread is stopped here if it has not already been
                            // aborted.
                            if (_internet != null && _internet.ThreadState != System.Threading.ThreadState.Aborted)
                            {
                                _internet.Abort();
                            }

                            Mouse.OverrideCursor = Cursors.Arrow;

                            // A null list triggers one rebuild: recreate the database, fetch the
                            // registration and read the rows again; a second null logs the user
                            // out and returns without showing the device list.
                            DataCenter._st_Registration = DB.Select_All_My_Device_New();

                            if (DataCenter._st_Registration == null)
                            {
                                C_Log.Print("_st Null");
                                DB.Create_DB_My_Device();

                                Class_Login.Get_Product_Registration(false);

                                DataCenter._st_Registration = DB.Select_All_My_Device_New();

                                if (DataCenter._st_Registration == null)
                                {
                                    Class_Login.bLogin = false;
                                    Class_Login.bLoginflog = true;
                                    Class_Login.Send_CMD_Logout();
                                    Class_Login.logout();
                                    return;
                                }
                               
                                // Rows whose csVisible is "1" are collected first and then
                                // removed, so the list is not changed while it is being
                                // enumerated.
                                var withValueX = DataCenter._st_Registration.FindAll(x => x.csVisible == "1");
                                foreach (DataCenter.st_Registration i in withValueX)
                                {
                                    DataCenter._st_Registration.Remove(i);
                                }
                               
                            }
                            else
                            {
                                
                                var withValueX = DataCenter._st_Registration.FindAll(x => x.csVisible == "1");
                                foreach (DataCenter.st_Registration i in withValueX)
                                {
                                    DataCenter._st_Registration.Remove(i);
                                }
                            }
                            // After the device list is shown, bLogin and bLoginflog return to
                            // their idle values of false and true.
                            Class_Login._Container.ReplaceUC(new UC_MyDevice());
                            Class_Login.bLogin = false;
                            Class_Login.bLoginflog = true;
                            
                        }
                        else
                        {
                            // No usable email, or bLogin set: both flags are reset and the user is
                            // logged out.
                            Class_Login.bLogin = false;
                            Class_Login.bLoginflog = true;
                            Class_Login.Send_CMD_Logout();
                            Class_Login.logout();

                        }
                    }
                    else
                    {
                        // Saved login data could not be read: the pop-up flag is cleared and the
                        // user is logged out.
                        Class_Login.Popup_flag = false;
                        Class_Login.bLogin = false;
                        Class_Login.bLoginflog = true;
                        
                        Class_Login.Send_CMD_Logout();
                        Class_Login.logout();
                        
                    }
                }
                Mouse.OverrideCursor = Cursors.Arrow;
                
            }
        }
        /// <summary>
        /// Keeps exactly one page in Grid_Container by clearing its children before adding the new
        /// control.
        /// </summary>
        public void ReplaceUC(UserControl uc)
        {
            Grid_Container.Children.Clear();
            Grid_Container.Children.Add(uc);
        }

        /// <summary>
        /// Runs on the worker thread and records the result of the connectivity check in the shared
        /// bWeb flag.
        /// </summary>
        private void Thread_CheckInternet()
        {
            if (Class_Login.Check_Internet_Conn())
            {
                Class_Login.bWeb = true;
            }
            else
            {
                Class_Login.bWeb = false;
            }
        }
       
        #endregion
    }
}
