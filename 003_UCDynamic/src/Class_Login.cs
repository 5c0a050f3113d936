/*
 * Handles account sign-in, account creation and product registration against a web service, and
 * keeps the local device list in step with the hardware detected on this machine. Every request is
 * a query string appended to inter_URL and sent through WebPost. Each reply is wrapped in brackets
 * and read with JsonDeserialize as a one-element list, so an empty or unreadable reply fails when
 * index 0 is read and lands in the method's catch. Check_WebInfo must fill the URL and credentials
 * first, and _Container must be set before Check_Internet_Conn or logout run. State is shared
 * through static fields: the _st_Account record, UserData, DataCenter's registration list and the
 * DB device table. Login data is kept in small files under local app data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Management;
using System.Windows.Threading;
using System.Threading;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using UC_Dynamic;
using System.Data.SQLite;
using System.Net.NetworkInformation;
using CS_CommonAPI;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Proxies;
using System.Runtime.InteropServices;
using System.Windows.Media.Effects;

namespace UC_Dynamic
{
    class Class_Login
    {
		#region PopWindow
		/// <summary>
		/// Win32 values: the WM_SYSCOMMAND message id, and the SC_KEYMENU command that message
		/// carries when the window menu is opened from the keyboard.
		/// </summary>
		internal const int SC_KEYMENU = 0xF100;
		internal const int WM_SYSCOMMAND = 0x0112;
		#endregion

		#region 全域參數
		internal static bool Running = true;
        internal static bool SupportMB = false;
        internal static bool SupportVGA = false;
        internal static bool SupportLANManager = false;
        /// <summary>
        /// The path is built once, when the class is first used, so the date in the file name stays
        /// the same for the whole process even if it runs past midnight. LogFilePath below is built
        /// the same way.
        /// </summary>
        internal static string logPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"MyDeviceLog//Log-" + DateTime.Today.ToString("MM-dd-yyyy") + ".txt");
        internal static string dbPath_New = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"DC2_My_Device_new.db");       
        /// <summary>
        /// The older device database. Get_Old_DB_Data copies rows from it into the table behind
        /// dbPath_New and then deletes this file, so it exists only until the first migration.
        /// </summary>
        internal static string dbPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"DC2_My_Device.db");
        /// <summary>
        /// The account file holds three lines separated by '\n': the e-mail, then the password hash
        /// (e-mail sign-in) or the source id (google/facebook), then the source name.
        /// Save_Login_Data writes it and the Read_Login_* methods read it back by line index.
        /// </summary>
        internal static string accountPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"DC2_Account.dat");
        /// <summary>
        /// The existence of this file is the logged-in flag tested by Check_Login_Status. Its only
        /// content is the short date written by Create_Login_Status_File, which
        /// Read_Last_Login_Date returns.
        /// </summary>
        internal static string loginPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"DC2_Login.dat");
		/// <summary>
		/// The never-show flag works the same way: only the file's existence is tested, and its
		/// content is the creation date.
		/// </summary>
		internal static string nevershowPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "nevershow.txt");
		public const int Infinite = -1;
		/// <summary>
		/// The account record shared by every request builder. csPassword holds a typed password,
		/// which is hashed each time it is sent. csMD5Password holds a hash read back from the
		/// account file when no plain password is known. csLoginPlatform is "default" for e-mail
		/// sign-in or the social source name. Because this is a struct held in a static field,
		/// fields are assigned on _st_Account directly. A local copy would not change the shared
		/// record.
		/// </summary>
		public struct st_Account
        {
            public string csEmail;
            public string csPassword;
            public string csConfirmPassword;
            public string csMD5Password;
            public string csUserName;
            public string csCountry;
            public string csTelephone;
            public string csState;
            public string csStateCode;
            public string csCity;
            public string csZipcode;
            public string csAddress;
            public string csLanguageCodes;
            public bool csReward;
            public string csLoginPlatform;
            public string csId;
        };
        /// <summary>
        /// A state name and code pair, as filled by Get_State_USA and Get_State_Canada.
        /// </summary>
        public struct st_State
        {
            public string csName;
            public string csCode;
        }
        /// <summary>
        /// The country and state lists are cleared before each refill. Get_Product_StoreList and
        /// Get_Product_StoreListByCountry only append to vec_Store and never clear it here.
        /// </summary>
        public static List<string> vec_Store = new List<string>();
        public static List<string> vec_Country = new List<string>();
        public static List<st_State> vec_State_UnitedStates = new List<st_State>();
        public static List<st_State> vec_State_Canada = new List<st_State>();
        /// <summary>
        /// The single current account. ClearAccount resets it, and UserData_To_Account and
        /// Read_Login_Data fill it from the social identity or the account file.
        /// </summary>
        public static st_Account _st_Account;
        /// <summary>
        /// Every request is this base text followed directly by a query such as
        /// "action=Login&amp;email=...". It stays empty until Check_WebInfo fills it from
        /// Define_Dll.
        /// </summary>
        internal static string inter_URL = "";
        internal static string commonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        /// <summary>
        /// The target of Write_Log, under the common application data folder rather than the
        /// per-user folder used by logPath.
        /// </summary>
        internal static string LogFilePath = Path.Combine(commonAppData + @"\MSI\One Dragon Center\MyDevice\Log-" + DateTime.Today.ToString("MM-dd-yyyy") + ".txt");


		/// <summary>
		/// GetKeyValue resolves every key path relative to HKEY_LOCAL_MACHINE.
		/// </summary>
		static Microsoft.Win32.RegistryKey Registry_Base = Microsoft.Win32.Registry.LocalMachine;
		/// <summary>
		/// Credentials set by Check_WebInfo. WebPost and the picture download in
		/// Check_Product_picture attach them to every request.
		/// </summary>
		public static string sWebUser = "";
        public static string sWebPassword = "";
        /// <summary>
        /// Nested type that hides System.Net.WebClient inside this class, so every "new
        /// WebClient()" here gets a settable timeout. Callers set Timeout before use: 20000 ms in
        /// WebPost and 15000 ms for pictures.
        /// </summary>
        private class WebClient : System.Net.WebClient
        {
            public int Timeout { get; set; }

            /// <summary>
            /// Applies Timeout both to waiting for the response and to each read or write on the
            /// stream. The cast to HttpWebRequest holds only for http and https URIs; any other
            /// scheme makes it throw.
            /// </summary>
            protected override WebRequest GetWebRequest(Uri uri)
            {
                WebRequest lWebRequest = base.GetWebRequest(uri);                
				lWebRequest.Timeout = Timeout;
				((HttpWebRequest)lWebRequest).ReadWriteTimeout = Timeout;
                return lWebRequest;
            }
        }
		/// <summary>
		/// Set true only after a successful social sign-in in Social_Login_Result, and set false by
		/// logout.
		/// </summary>
		public static bool Login_Status = false;
        internal static bool Popup_flag = true;
        internal static W_Warning _W_Warning = null;
        /// <summary>
        /// Check_Internet_Conn and logout call through this reference without a null check, so it
        /// must be assigned before either runs.
        /// </summary>
        internal static UC_Container _Container = null;
        /// <summary>
        /// The sign-in page. logout shows it again, and Social_Login_Result hides its Pop_Login
        /// panel once sign-in succeeds.
        /// </summary>
        internal static UC_RegisterLogin _RegisterLogin = null;
        internal static UC_BP_RegisterLogin _BP_RegisterLogin = null;
        internal static UC_Login _Login = null;
        internal static UC_CreateAccount _CreateAccount = null;
        internal static UC_AddressDetail _AddressDetail = null;
        internal static UC_MyDevice _MyDevice = null;

        /// <summary>
        /// FaceBook
        /// </summary>
        
		internal static UC_FaceBook _FaceBook = null;
        internal static W_Oauth2 _W_FaceBook = null;

        /// <summary>
        /// Google
        /// </summary>

        internal static UC_Google _Google = null;
        internal static Class_Google cs_Google = null;
        internal static W_Oauth _W_Google = null;

        internal static Stack<System.Windows.Controls.UserControl> _PopWindow_Stack = null;

        internal static Class_UserBuy _User_Buy = null;

        /// <summary>
        /// Lock object for Write_Log. Each log call runs on its own thread, and the lock keeps two
        /// threads from opening the log file at the same time.
        /// </summary>
        private static readonly object _syncObject = new object();
        


        /// <summary>
        /// When this is 1, Get_Product_Registration and Detect_NewProduct take the desktop (SPB)
        /// path on platform type 3. Product_Registration_PoseData then also sends the sType "MIA"
        /// in place of the type reported by the server.
        /// </summary>
        public static int IsMIA = -1;

        internal static W_SC_PopContent _W_PopContent = null;

        

       

        #endregion

        #region my device test
        public static string PID1 = null;
        public static string PID2 = null;
        /// <summary>
        /// Set true by Social_Login_Result and by Detect_NewProduct when it runs online. It is not
        /// cleared in this class.
        /// </summary>
        public static bool RefreshData = false;
        public static bool Test = false;


        public static bool bDownload = false;

        /// <summary>
        /// inet
        /// </summary>

        public static int iWait = 0;
        public static String browserName = null;
        public static Type oType = null;

        /// <summary>
        /// Read by Read_Login_Email. While it is false, a bad e-mail line in the account file is
        /// rewritten from the current account before giving up.
        /// </summary>
        public static bool bLogin = false;
        public static bool bLoginflog = true;
		internal static string DriverPath = @"C:\Windows\System32\";//Driver path
		#endregion

        /// <summary>
        /// Login
        /// </summary>
        public static bool Return_Login_Account(string csMail, string password_md5, string cssource, string cssource_id)
        {
            // Signs in and reports whether the server accepted it. For the "default" source, the
            // e-mail is taken from _st_Account.csEmail, not from csMail, and password_md5 is sent
            // unchanged, so the caller must pass an already hashed password. For any other source,
            // csMail is sent with the source and source id. On success, the server's country is
            // copied into the account.
            ixleRex.C_Log.Print("Get To Login");

            string posdata = null;
            string Encode = "";
            if (cssource == "default")
            {
                posdata = "action=Login&email=" + Enc_Query(_st_Account.csEmail) + "&password=" + password_md5;
                // The encrypted form is used only for the log line below, so the log carries an
                // encoded address rather than the plain one.
                Encode = DESEncrypt(_st_Account.csEmail, DKey, Div);
            }
            else
            {
                posdata = "action=login&email=" + Enc_Query(csMail) + "&source=" + cssource + "&source_id=" + cssource_id;
                Encode = DESEncrypt(csMail, DKey, Div);
            }

            string inter_URL_AllInfo = inter_URL + posdata;
            ixleRex.C_Log.Print("Login:" + Encode);

            string strdownloadstring = String.Empty;
            strdownloadstring = WebPost(inter_URL_AllInfo);
            // The reply is a single JSON object, and the brackets turn it into a list of one. An
            // empty reply from WebPost becomes "[]", an empty list, and a malformed one becomes
            // null. In both cases login_Info[0] throws inside the try and the method returns
            // false.
            List<Struct.login_account> login_Info = JsonDeserialize<List<Struct.login_account>>("[" + strdownloadstring + "]");
            try
            {
                // Only the exact status "success" counts. Any other status, such as "error",
                // returns false and logs the raw reply.
                if (login_Info[0].status == "success")
                {
                    _st_Account.csCountry = login_Info[0].data.country;
                    ixleRex.C_Log.Print("login success");
                    return true;
                }
                ixleRex.C_Log.Print("login fail:" + strdownloadstring);
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool Check_Mail(string csMail, string cssource, string cssource_id, ref string message)
        {
            // Checks an e-mail against the server and hands the raw reply back through message so
            // the caller can show the server's text. It returns false only when the status is
            // "error" or the reply cannot be read. Any other status, "success" included, returns
            // true.
            ixleRex.C_Log.Print("Check Email Exist");

            string posdata = null;
            // A null source id is not equal to "", so it also takes the social login branch and
            // sends an empty source_id. Only an exact empty string sends check_email.
            if (cssource_id != "")
                posdata = "action=login&email=" + Enc_Query(csMail) + "&source=" + cssource + "&source_id=" + cssource_id;
            else
                posdata = "action=check_email&email=" + Enc_Query(csMail);

            string inter_URL_AllInfo = inter_URL + posdata;
            string strdownloadstring = String.Empty;
            strdownloadstring = WebPost(inter_URL_AllInfo);
            message = strdownloadstring;
            ixleRex.C_Log.Print("Check Email Exist :" + strdownloadstring);

            List<Struct.create_account> mail_Info = JsonDeserialize<List<Struct.create_account>>("[" + strdownloadstring + "]");
            try
            {
                // An empty reply deserializes to an empty list, so mail_Info[0] throws here and
                // the catch returns false.
                if (mail_Info[0].status == "error")
                {
                    ixleRex.C_Log.Print("Check_Mail false");
                    return false;
                }
                ixleRex.C_Log.Print("Check_Mail true");
                return true;
            }
            catch (Exception)
            {
                ixleRex.C_Log.Print("Check_Mail exception");
                return false;
            }
        }

        public static List<Struct.login_product> Product_SN_Registration(string SN)
        {
            // Asks the server about one serial number under the current account's credentials. The
            // reply reports the product name, its category, whether it is registered and the
            // purchase date. GoWebsite, GoGetProductType, GoWebsite_CheckSN, Get_All_VGA,
            // Get_Other_Registration and the VGA part of Detect_NewProduct all call this method.
            // It returns the parsed list unchecked: it may be empty or null, and every caller
            // reads index 0 inside a try.
            ixleRex.C_Log.Print("Get Product Info");

            string posdata = null;
            // A null LoginPlatform means e-mail sign-in. The plain password is hashed if one is
            // held, otherwise the stored hash from the account file is sent.
            if (UserData.LoginPlatform == null)
            {
                if (_st_Account.csPassword != null)
                    posdata = "action=Login&email=" + Enc_Query(_st_Account.csEmail) + "&password=" + Class_MD5.getMd5Hash(_st_Account.csPassword) + "&product_sn=" + SN;
                else
                    posdata = "action=Login&email=" + Enc_Query(_st_Account.csEmail) + "&password=" + _st_Account.csMD5Password + "&product_sn=" + SN;
            }
            else
            {
                // Inside this branch LoginPlatform is already non-null, so the condition holds and
                // the source id sent is UserData.Id.
                if (UserData.Id != null || UserData.LoginPlatform != null)
                    posdata = "action=Login&email=" + Enc_Query(_st_Account.csEmail) + "&product_sn=" + SN + "&source=" + UserData.LoginPlatform + "&source_id=" + UserData.Id;
                else
                    posdata = "action=Login&email=" + Enc_Query(_st_Account.csEmail) + "&product_sn=" + SN + "&source=" + UserData.LoginPlatform + "&source_id=" + _st_Account.csMD5Password;
            }

            string inter_URL_AllInfo = inter_URL + posdata;
            string Encode = DESEncrypt(SN, DKey, Div);
            ixleRex.C_Log.Print("Product Registration(1) :" + Encode);

            string strdownloadstring = String.Empty;
            strdownloadstring = WebPost(inter_URL_AllInfo);
            // The serial is logged only in its DES-encoded form (see Encode above) before this
            // call.
            List<Struct.login_product> product_Info = JsonDeserialize<List<Struct.login_product>>("[" + strdownloadstring + "]");
            return product_Info;
        }

        public static void UserData_To_Account()
        {
            // Copies the social identity into the shared account and sets the language code from
            // the current UI culture.
            _st_Account.csEmail = UserData.Email;
            _st_Account.csId = UserData.Id;
            _st_Account.csLoginPlatform = UserData.LoginPlatform;
            // This is set to an empty string, not null. A later "csPassword != null" test is
            // therefore true and would hash the empty string.
            _st_Account.csPassword = "";
            Get_Language();
        }

        /// <summary>
        /// End of a Google or Facebook sign-in. A known account is logged in as the e-mail sign-in
        /// does, and its first unregistered product is left for the registration pop-up
        /// ("PELRAVEL"); an unknown one is left for the create-account pop-up ("Google").
        /// PluginClass opens either once this page and the main window are showing.
        /// </summary>
        public static void Social_Login_Result(OAuthToken_New token, string platform)
        {
            UserData.AccessToken = token.AccessToken;
            UserData.Email = token.Email;
            UserData.Id = token.Id;
            UserData.LoginPlatform = platform;
            // The account must be filled and Check_WebInfo must set inter_URL and the credentials
            // before the login request below is built.
            UserData_To_Account();
            Check_WebInfo();
            // The server does not know this social account. Only the marker string is set,
            // Login_Status stays false, and nothing is written to disk.
            if (!Return_Login_Account(UserData.Email, "", platform, UserData.Id))
            {
                IsLoginGoogle = "Google";
                return;
            }
            // The order matters. The status file and account file are written before the device
            // table is touched, so a failure further on still leaves the user recorded as signed
            // in until logout runs.
            Login_Status = true;
            Create_Login_Status_File();
            Save_Login_Data(platform);
            Clear_Registration();
            // Without the device table the rest cannot work, so sign-in is undone through logout,
            // which deletes the status file and returns to the sign-in page.
            if (!DB.Create_DB_My_Device())
            {
                logout();
                return;
            }
            // Reconciles the device table with the detected hardware and the server, then notifies
            // the main UI and sends the e-mail and MAC list to the other component.
            Get_Product_Registration(true);
            RefreshData = true;
            Send_CMD_Login();
            Send_EmailData();
            // Reloads the list from the table because Get_Product_Registration changed the table
            // directly. Entries whose csVisible is "1" are dropped from the displayed list, and
            // their pictures are fetched for the rest.
            DataCenter._st_Registration = DB.Select_All_My_Device_New();
            if (DataCenter._st_Registration != null)
            {
                // csVisible "1" marks rows that DB_compare or the Get_*_Registration methods hid.
                // They stay in the table but are never shown.
                DataCenter._st_Registration.RemoveAll(x => x.csVisible == "1");
                Check_Product_picture();
                DataCenter._notRegister = DataCenter._st_Registration.FindAll(s => s.bIsRegistered == false);
                if (DataCenter._notRegister.Count > 0)
                    IsLoginGoogle = "PELRAVEL";
            }
            // The page switch comes last, after the marker string and the device list are both
            // final.
            Popup_flag = false;
            _RegisterLogin.Pop_Login.Visibility = Visibility.Collapsed;
            _Container.ReplaceUC(new UC_MyDevice());
        }

        public static void Get_Old_DB_Data()
        {
            // Moves rows from the older database into the new table once. An old row is inserted
            // only when no new row has the same product name, and it gets csVisible "2" so it can
            // be told apart. The old file is then deleted. When there is no old file, this only
            // makes sure the new table exists.
            if (File.Exists(dbPath))
            {
                ixleRex.C_Log.Print("Have Old DB");
                List<DataCenter.st_Registration> Device_Old = DB.Select_All_My_Device();
                if (Device_Old != null)
                {
                    ixleRex.C_Log.Print("& Device");
                    for (int i = 0; i < Device_Old.Count; i++)
                    {
                        // The new table is read again on every pass, so a row inserted on an
                        // earlier pass counts. For example, two old rows both named "ABC" produce
                        // a single new row.
                        List<DataCenter.st_Registration> Device_New = DB.Select_All_My_Device_New();
                        string sOldName = Device_Old[i].csProductName;
                        List<DataCenter.st_Registration> SameName = Device_New.FindAll(s => s.csProductName == sOldName);
                        if (SameName.Count == 0)
                        {
                            DataCenter.st_Registration OldDevice = Device_Old[i];
                            OldDevice.csVisible = "2";
                            DB.Insert_My_Device(OldDevice);
                        }
                    }
                }
                // The old file is deleted even when it held no device rows, so the migration runs
                // at most once per old file.
                File.Delete(dbPath);
            }
            else
            {
                if (!File.Exists(dbPath_New))
                    DB.Create_DB_My_Device();
            }
        }

        public static bool GoWebsite(ref DataCenter.st_Registration Product)
        {
            // Refreshes one product record from the server by its serial number and fetches its
            // picture path. It returns true only on a "success" reply, and only then is the ref
            // record changed. If the server knows the product under another name, rows with the
            // server's name are removed through DB.Delete_Data first, because the caller then
            // inserts the record again under that name. For example, "ABC" becomes "ABC2" and old
            // "ABC2" rows are cleared.
            ixleRex.C_Log.Print("Website To Get Product Info");
            List<Struct.login_product> getInfo = Product_SN_Registration(Product.csSerialNumber);
            try
            {
                if (getInfo[0].status == "success")
                {
                    ixleRex.C_Log.Print("Get Info success");
                    if (getInfo[0].data.product_name != Product.csProductName)
                    {
                        DB.Delete_Data(getInfo[0].data.product_name);
                    }
                    // Only the exact lowercase "yes" counts as registered. Get_All_VGA lowercases
                    // the reply first, and this method does not.
                    Product.bIsRegistered = (getInfo[0].data.is_registered == "yes") ? true : false;
                    Product.csCountry = getInfo[0].data.country;
                    Product.csExternalCode = getInfo[0].data.product_sn;
                    Product.csProductName = getInfo[0].data.product_name;
                    Product.csPurchaseDate = getInfo[0].data.purchase_date;
                    Product.type = Compare_Type(getInfo[0].data.product);

                    string PicPath = "";
                    // Platform type 1 (notebook) uses the notebook picture lookup. Every other
                    // type uses the general one.
                    if (DataCenter.PlatformInfo.Platform_Type == 1)
                        Define_Dll.Return_DownLoad_ProductPic_NB(Product.csProductName, out PicPath);
                    else
                        Define_Dll.Return_DownLoad_ProductPic(Product.csProductName, out PicPath);
                    Product.csProductPicPath = PicPath;
                    return true;
                }
                if (getInfo[0].status == "error")
                {
                    ixleRex.C_Log.Print("Get Info error");
                    return false;
                }
            }
            catch (Exception)
            {
                ixleRex.C_Log.Print("Get Info Exception");
                return false;
            }
            return false;
        }

        public static string GoGetProductType(string SerialNumber)
        {
            // Returns the server's product category text for a serial number. An error status, an
            // empty or unreadable reply, and any unexpected status all become "Other".
            ixleRex.C_Log.Print("Get Product Type");
            List<Struct.login_product> getInfo = Product_SN_Registration(SerialNumber);
            try
            {
                if (getInfo[0].status == "success")
                {
                    ixleRex.C_Log.Print("Get Product success");
                    return getInfo[0].data.product;
                }
                if (getInfo[0].status == "error")
                {
                    ixleRex.C_Log.Print("Get Info error");
                    return "Other";
                }
            }
            catch (Exception)
            {
                ixleRex.C_Log.Print("Get Info Exception");
                return "Other";
            }
            return "Other";
        }

        public static int GoWebsite_CheckSN(string SN, ref DataCenter.st_Registration Product)
        {
            // Three-way result for checking a serial number. 1 means the server knows it, and
            // Product is filled without a picture path. 0 means the server answered with status
            // "error". -1 means the reply was empty, unreadable or had another status. DB_compare
            // retries once on -1 and treats 0 as an invalid serial.
            ixleRex.C_Log.Print("Website To Get Check SN Product Info");
            List<Struct.login_product> getInfo = Product_SN_Registration(SN);
            try
            {
                if (getInfo[0].status == "success")
                {
                    ixleRex.C_Log.Print("CheckSN success");
                    if (getInfo[0].data.product_name != Product.csProductName)
                    {
                        DB.Delete_Data(getInfo[0].data.product_name);
                    }
                    Product.bIsRegistered = (getInfo[0].data.is_registered == "yes") ? true : false;
                    Product.csCountry = getInfo[0].data.country;
                    Product.csExternalCode = getInfo[0].data.product_sn;
                    Product.csProductName = getInfo[0].data.product_name;
                    Product.csPurchaseDate = getInfo[0].data.purchase_date;
                    Product.type = Compare_Type(getInfo[0].data.product);
                    return 1;
                }
                if (getInfo[0].status == "error")
                {
                    ixleRex.C_Log.Print("CheckSN error");
                    return 0;
                }
            }
            catch (Exception)
            {
                ixleRex.C_Log.Print("CheckSN Exception");
                return -1;
            }
            // Reached when the status is neither "success" nor "error", so an unexpected status
            // counts like a failed request.
            return -1;
        }

        public static void DB_compare(string PN, string SN, DataCenter.REGISTER_PRODUCT_TYPE type)
        {
            // Reconciles one detected product, given as product name PN and serial SN, with the
            // device table, leaving at most one visible row (csVisible "0") for it. First the
            // serial is validated with the server and may be cleared. Then the method branches on
            // whether the table is null or empty, whether SN is empty, and whether rows match SN
            // exactly, PN exactly, or contain PN and have a serial. Each branch deletes the stale
            // rows before inserting, so the insert does not duplicate an entry.
            DataCenter.st_Registration Device = new DataCenter.st_Registration();
            DataCenter.st_Registration WebDevice = new DataCenter.st_Registration();
            int iCheckSN = 0;

            if (!string.IsNullOrEmpty(SN))
            {
                WebDevice.csSerialNumber = SN;
                WebDevice.csProductName = PN;
                // Offline, the serial is cleared, so the product is handled as a name-only entry
                // in the branches below.
                if (Check_Internet_Conn())
                {
                    iCheckSN = GoWebsite_CheckSN(SN, ref WebDevice);
                    // The server rejected the serial. Its rows are deleted and the product
                    // continues as a name-only entry.
                    if (iCheckSN == 0)
                    {
                        DB.Delete_Data_New_BySN(SN);
                        SN = "";
                        ixleRex.C_Log.Print("Invalid");
                    }
                    else if (iCheckSN == -1)
                    {
                        // The request failed rather than being rejected. If the table already
                        // holds a registered row for this serial, nothing is changed, so a
                        // registered product is not lost to a network error.
                        ixleRex.C_Log.Print("Invalid Exception");
                        List<DataCenter.st_Registration> Registered = DB.Select_All_My_Device_New();
                        Registered = Registered.FindAll(s => s.csSerialNumber.Equals(SN) && s.bIsRegistered);
                        if (Registered.Count != 0)
                        {
                            ixleRex.C_Log.Print("Exception Already Reg");
                            return;
                        }
                        // One retry. Anything but 1 on the second try deletes the serial's rows
                        // and clears SN, exactly as a rejection does.
                        iCheckSN = GoWebsite_CheckSN(SN, ref WebDevice);
                        if (iCheckSN != 1)
                        {
                            ixleRex.C_Log.Print("Invalid or Exception");
                            DB.Delete_Data_New_BySN(SN);
                            SN = "";
                        }
                    }
                }
                else
                    SN = "";
            }

            // Read after the deletions above, so rows just deleted for an invalid serial are not
            // matched below.
            List<DataCenter.st_Registration> AllDevice = DB.Select_All_My_Device_New();
            Device.type = type;
            WebDevice.type = type;

            if (AllDevice != null)
            {
                if (AllDevice.Count != 0)
                {
                    // Rows whose name contains PN and that carry a serial, for example "ABC PRO"
                    // with a serial when PN is "ABC". These are products found under a longer name
                    // that take the place of a serial-less PN row.
                    List<DataCenter.st_Registration> ContainPN = AllDevice.FindAll(s => s.csProductName.Contains(PN) && !string.IsNullOrEmpty(s.csSerialNumber));
                    // With no usable serial, the product can be matched only by name.
                    if (string.IsNullOrEmpty(SN))
                    {
                        List<DataCenter.st_Registration> SamePN = AllDevice.FindAll(s => s.csProductName == PN);
                        // No row has exactly this name.
                        if (SamePN.Count == 0)
                        {
                            // Nothing matches either way, so a new serial-less row is inserted
                            // with its picture path.
                            if (ContainPN.Count == 0)
                            {
                                ixleRex.C_Log.Print("SN e. PN e. contain No");
                                DB.Delete_Data(PN);
                                Device.csSerialNumber = SN;
                                Device.csProductName = PN;
                                Device.type = type;
                                // csVisible "0" is the shown state. Social_Login_Result drops only
                                // "1" rows from the display list.
                                Device.csVisible = "0";

                                string PicPath = "";
                                if (DataCenter.PlatformInfo.Platform_Type == 1)
                                    Define_Dll.Return_DownLoad_ProductPic_NB(Device.csProductName, out PicPath);
                                else
                                    Define_Dll.Return_DownLoad_ProductPic(Device.csProductName, out PicPath);
                                ixleRex.C_Log.Print("Pic Path : " + PicPath);
                                Device.csProductPicPath = PicPath;

                                DB.Insert_My_Device(Device);
                                ixleRex.C_Log.Print("Insert Device to DataBase");
                            }
                            else
                            {
                                // A longer-named row with a serial exists. The plain PN row is
                                // stored hidden ("1"), and the first containing row is refreshed
                                // from the server and stored visible in its place.
                                ixleRex.C_Log.Print("SN e. PN e. contain yes");
                                Device.csSerialNumber = SN;
                                Device.csProductName = PN;
                                // Hidden, so the serial-less name entry does not show next to the
                                // matching serial entry.
                                Device.csVisible = "1";
                                DB.Delete_Data(PN);
                                DB.Insert_My_Device(Device);

                                // Only the first containing row is refreshed. It is inserted again
                                // even if GoWebsite fails, and then it keeps its earlier fields.
                                DataCenter.st_Registration FoundDevice = ContainPN[0];
                                DB.Delete_Data(FoundDevice.csProductName);
                                FoundDevice.csVisible = "0";
                                GoWebsite(ref FoundDevice);
                                DB.Insert_My_Device(FoundDevice);
                            }
                        }
                        else
                        {
                            // The name matches exactly, and a longer-named row with a serial also
                            // exists. This is handled as in the branch above.
                            if (ContainPN.Count != 0)
                            {
                                ixleRex.C_Log.Print("SN e. PN yes contain yes");
                                DB.Delete_Data(PN);
                                Device.csSerialNumber = SN;
                                Device.csProductName = PN;
                                Device.type = type;
                                Device.csVisible = "1";
                                DB.Insert_My_Device(Device);

                                DataCenter.st_Registration FoundDevice = ContainPN[0];
                                FoundDevice.type = type;
                                DB.Delete_Data(FoundDevice.csProductName);
                                FoundDevice.csVisible = "0";
                                GoWebsite(ref FoundDevice);
                                DB.Insert_My_Device(FoundDevice);
                                ixleRex.C_Log.Print("SN e. PN yes contain yes");
                            }
                            else
                            {
                                // Exactly one name matches and nothing longer does. A serial-less
                                // row is reinserted with a fresh picture path. A row with a serial
                                // is refreshed from the server first.
                                if (string.IsNullOrEmpty(SamePN[0].csSerialNumber))
                                {
                                    ixleRex.C_Log.Print("SN(sys)X SN(DB)X PN yes contain no Read PN SN null");
                                    DB.Delete_Data(PN);
                                    Device = SamePN[0];
                                    Device.csVisible = "0";
                                    Device.type = type;

                                    string PicPath = "";
                                    if (DataCenter.PlatformInfo.Platform_Type == 1)
                                        Define_Dll.Return_DownLoad_ProductPic_NB(Device.csProductName, out PicPath);
                                    else
                                        Define_Dll.Return_DownLoad_ProductPic(Device.csProductName, out PicPath);
                                    ixleRex.C_Log.Print("Pic Path : " + PicPath);
                                    Device.csProductPicPath = PicPath;

                                    DB.Insert_My_Device(Device);
                                    ixleRex.C_Log.Print("Insert Device to DataBase");
                                }
                                else
                                {
                                    ixleRex.C_Log.Print("SN(sys)X SN(DB)X PN yes contain no Read PN SN yes");
                                    DataCenter.st_Registration FoundDevice = SamePN[0];
                                    DB.Delete_Data(FoundDevice.csProductName);
                                    FoundDevice.csVisible = "0";
                                    GoWebsite(ref FoundDevice);
                                    DB.Insert_My_Device(FoundDevice);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A usable serial is known. Rows are matched both by exact serial and by
                        // exact name.
                        List<DataCenter.st_Registration> SameSN = AllDevice.FindAll(s => s.csSerialNumber == SN);
                        List<DataCenter.st_Registration> SamePN = AllDevice.FindAll(s => s.csProductName == PN);
                        // The serial is not yet in the table.
                        if (SameSN.Count == 0)
                        {
                            if (SamePN.Count == 0)
                            {
                                ixleRex.C_Log.Print("SN(sys)O SN(DB)X PN(X) contain no");
                                Device.csSerialNumber = SN;
                                Device.csProductName = PN;
                                Device.csVisible = "0";
                                Device.type = type;
                                // Old rows with this serial are deleted first. If the check above
                                // returned 1, WebDevice already holds the server's data and no
                                // second request is made. Otherwise GoWebsite is asked, and the
                                // row is inserted even if that call fails.
                                DB.Delete_Data_New_BySN(SN);
                                // WebDevice comes from GoWebsite_CheckSN, which fetches no picture
                                // path, so a row inserted from it has none.
                                if (iCheckSN == 1)
                                {
                                    WebDevice.csVisible = "0";
                                    DB.Insert_My_Device(WebDevice);
                                }
                                else
                                {
                                    GoWebsite(ref Device);
                                    DB.Insert_My_Device(Device);
                                }
                            }
                            else
                            {
                                // The name is known but no longer-named row has a serial. The old
                                // name rows and serial rows are replaced by one entry for this
                                // serial.
                                if (ContainPN.Count == 0)
                                {
                                    ixleRex.C_Log.Print("SN(sys)O SN(DB)X PNO(SN\"\") contain no");
                                    Device.csSerialNumber = SN;
                                    Device.csProductName = PN;
                                    Device.csVisible = "0";
                                    DB.Delete_Data(PN);
                                    DB.Delete_Data_New_BySN(SN);
                                    if (iCheckSN == 1)
                                    {
                                        WebDevice.csVisible = "0";
                                        DB.Insert_My_Device(WebDevice);
                                    }
                                    else
                                    {
                                        GoWebsite(ref Device);
                                        DB.Insert_My_Device(Device);
                                    }
                                }
                                else
                                {
                                    ixleRex.C_Log.Print("SN(sys)O SN(DB)X PNO contain yes");
                                    // Each longer-named row is looked up again by its own serial.
                                    // Its old row is deleted, and it is inserted again only if the
                                    // server still knows it.
                                    bool bNoneFound = true;
                                    foreach (DataCenter.st_Registration OldDevice in ContainPN)
                                    {
                                        // Device is reused across passes. Fields that GoWebsite
                                        // set on an earlier pass stay unless the next reply
                                        // replaces them, but a record is inserted only on success.
                                        Device.csSerialNumber = OldDevice.csSerialNumber;
                                        Device.csProductName = OldDevice.csProductName;
                                        Device.csVisible = "0";
                                        bool bFound = GoWebsite(ref Device);
                                        DB.Delete_Data_New_BySN(Device.csSerialNumber);
                                        if (bFound)
                                        {
                                            DB.Insert_My_Device(Device);
                                            bNoneFound = false;
                                        }
                                    }
                                    // If the server knew none of them, a single serial-less row
                                    // for PN takes their place. For example, two longer-named rows
                                    // both rejected leave one "ABC" row with no serial.
                                    if (bNoneFound)
                                    {
                                        ixleRex.C_Log.Print("SN e. PN e. contain No");
                                        DB.Delete_Data_New_BySN(SN);
                                        DB.Delete_Data(PN);
                                        Device.csSerialNumber = "";
                                        Device.csProductName = PN;
                                        Device.csVisible = "0";
                                        Device.type = type;

                                        string PicPath = "";
                                        if (DataCenter.PlatformInfo.Platform_Type == 1)
                                            Define_Dll.Return_DownLoad_ProductPic_NB(Device.csProductName, out PicPath);
                                        else
                                            Define_Dll.Return_DownLoad_ProductPic(Device.csProductName, out PicPath);
                                        ixleRex.C_Log.Print("Pic Path : " + PicPath);
                                        Device.csProductPicPath = PicPath;

                                        DB.Insert_My_Device(Device);
                                        ixleRex.C_Log.Print("Insert Device to DataBase");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The serial is already in the table and no longer-named row has a
                            // serial, so the existing row is replaced with the server's current
                            // data.
                            if (ContainPN.Count == 0)
                            {
                                ixleRex.C_Log.Print("SN(sys)O SN(DB)O contain no ");
                                Device = SameSN[0];
                                Device.csVisible = "0";
                                DB.Delete_Data_New_BySN(SN);
                                Device.type = type;
                                if (iCheckSN == 1)
                                {
                                    WebDevice.csVisible = "0";
                                    DB.Insert_My_Device(WebDevice);
                                }
                                else
                                {
                                    GoWebsite(ref Device);
                                    DB.Insert_My_Device(Device);
                                }
                            }
                            else
                            {
                                // As in the loop above, but each pass also calls
                                // DB.Delete_AlreadyReg for PN, so the name entry is cleared
                                // whichever longer-named rows survive.
                                ixleRex.C_Log.Print("SN yes PN yes: Find SN contain yes");
                                bool bNoneFound = true;
                                foreach (DataCenter.st_Registration OldDevice in ContainPN)
                                {
                                    Device.csSerialNumber = OldDevice.csSerialNumber;
                                    Device.csProductName = OldDevice.csProductName;
                                    Device.csVisible = "0";
                                    bool bFound = GoWebsite(ref Device);
                                    DB.Delete_Data_New_BySN(Device.csSerialNumber);
                                    // This call is repeated on every pass of the loop, once for
                                    // each containing row.
                                    DB.Delete_AlreadyReg(PN, "");
                                    if (bFound)
                                    {
                                        DB.Insert_My_Device(Device);
                                        bNoneFound = false;
                                    }
                                }
                                if (bNoneFound)
                                {
                                    ixleRex.C_Log.Print("SN e. PN e. contain No");
                                    DB.Delete_Data_New_BySN(SN);
                                    DB.Delete_Data(PN);
                                    Device.csSerialNumber = "";
                                    Device.csProductName = PN;
                                    Device.csVisible = "0";
                                    Device.type = type;

                                    string PicPath = "";
                                    if (DataCenter.PlatformInfo.Platform_Type == 1)
                                        Define_Dll.Return_DownLoad_ProductPic_NB(Device.csProductName, out PicPath);
                                    else
                                        Define_Dll.Return_DownLoad_ProductPic(Device.csProductName, out PicPath);
                                    ixleRex.C_Log.Print("Pic Path : " + PicPath);
                                    Device.csProductPicPath = PicPath;

                                    DB.Insert_My_Device(Device);
                                    ixleRex.C_Log.Print("Insert Device to DataBase");
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The table exists but is empty, so the product is inserted with no matching
                    // step.
                    ixleRex.C_Log.Print("No Old,No New");
                    if (string.IsNullOrEmpty(SN))
                    {
                        ixleRex.C_Log.Print("No Old&New,SN \"\" PN yes ");
                        Device.csSerialNumber = SN;
                        Device.csProductName = PN;
                        Device.csVisible = "0";
                        Device.type = type;
                        DB.Delete_Data(PN);

                        string PicPath = "";
                        ixleRex.C_Log.Print("Trace:" + SN + "|" + PN + "|" + Device.csSerialNumber + "|" + Device.csProductName + "|" + Device.type);
                        if (DataCenter.PlatformInfo.Platform_Type == 1)
                            Define_Dll.Return_DownLoad_ProductPic_NB(Device.csProductName, out PicPath);
                        else
                            Define_Dll.Return_DownLoad_ProductPic(Device.csProductName, out PicPath);
                        ixleRex.C_Log.Print("Pic Path : " + PicPath);
                        Device.csProductPicPath = PicPath;

                        DB.Insert_My_Device(Device);
                        ixleRex.C_Log.Print("Insert Device to DataBase");
                    }
                    else
                    {
                        ixleRex.C_Log.Print("No Old&New,SN yes PN yes");
                        Device.csSerialNumber = SN;
                        Device.csProductName = PN;
                        Device.csVisible = "0";
                        DB.Delete_Data_New_BySN(SN);
                        // With a validated serial, WebDevice is stored. Otherwise the server is
                        // asked again through GoWebsite.
                        if (iCheckSN == 1)
                        {
                            WebDevice.csVisible = "0";
                            DB.Insert_My_Device(WebDevice);
                        }
                        else
                        {
                            GoWebsite(ref Device);
                            DB.Insert_My_Device(Device);
                        }
                    }
                }
            }
            else
            {
                // The table could not be read (null). The product is handled as for an empty
                // table, except that the serial path always calls GoWebsite.
                if (string.IsNullOrEmpty(SN))
                {
                    ixleRex.C_Log.Print("No Old&New,SN \"\" PN yes ");
                    Device.csSerialNumber = SN;
                    Device.csProductName = PN;
                    Device.csVisible = "0";
                    Device.type = type;
                    DB.Delete_Data(PN);

                    string PicPath = "";
                    if (DataCenter.PlatformInfo.Platform_Type == 1)
                        Define_Dll.Return_DownLoad_ProductPic_NB(Device.csProductName, out PicPath);
                    else
                        Define_Dll.Return_DownLoad_ProductPic(Device.csProductName, out PicPath);
                    ixleRex.C_Log.Print("Pic Path : " + PicPath);
                    Device.csProductPicPath = PicPath;

                    DB.Insert_My_Device(Device);
                    ixleRex.C_Log.Print("Insert Device to DataBase");
                }
                else
                {
                    ixleRex.C_Log.Print("No Old&New,SN yes PN yes");
                    Device.csSerialNumber = SN;
                    Device.csProductName = PN;
                    Device.csVisible = "0";
                    DB.Delete_Data_New_BySN(SN);
                    // iCheckSN is not consulted here, so a serial already validated above is
                    // looked up a second time.
                    GoWebsite(ref Device);
                    DB.Insert_My_Device(Device);
                }
            }
            Device.clean();
        }

		/// <summary>
		/// Reads a string value under HKEY_LOCAL_MACHINE. It returns "" when the key or value is
		/// missing, or when the value is of any kind other than String (ExpandString and
		/// MultiString included).
		/// </summary>
		public static string GetKeyValue(string KeyPath, string KeyName)
        {
            using (RegistryKey lKey = Registry_Base.OpenSubKey(KeyPath))
            {
                if (lKey != null)
                {
                    object lObj = lKey.GetValue(KeyName);
                    if (lObj != null)
                    {
                        if (lKey.GetValueKind(KeyName).Equals(RegistryValueKind.String))
                        {
                            // Cuts the text at the first NUL character, so "ABC\0xyz" is returned
                            // as "ABC".
                            if (lObj.ToString().IndexOf('\0') > -1)
                                return lObj.ToString().Remove(lObj.ToString().IndexOf('\0'));
                            else
                                return (lObj.ToString());
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Starts Class_UserBuy.LightUp on its own thread, so the caller does not wait for it.
        /// </summary>
        public static void User_Buy()
        {

            _User_Buy = new Class_UserBuy();
            _User_Buy.Init();
            Thread id = new Thread(_User_Buy.LightUp);
            id.Start();
            _User_Buy.Dispose();

        }
        /// <summary>
        /// Sends the request as an HTTP GET (DownloadString) and returns the body. An empty result
        /// means every attempt failed. It tries up to 3 times, but an attempt is counted only when
        /// the server returns an empty body. No connection, or any exception, ends the loop at once
        /// and returns "". For example, three empty replies give 3 attempts and return "".
        /// </summary>
        public static string WebPost(String command)
        {
            ixleRex.C_Log.Print("Start Web");
            WebClient myWebClient = new WebClient();
            myWebClient.Timeout = 20000; 
            // Credentials come from Check_WebInfo. If it has not run yet, they are empty strings.
            myWebClient.Credentials = new NetworkCredential(sWebUser, sWebPassword);

            string result = String.Empty;
            int i = 0;
            // The loop also ends as soon as result is non-empty, so a non-empty first reply
            // returns after a single request.
            while (i < 3 && string.IsNullOrEmpty(result))
            {
                try
                {
                    // Each attempt first runs Check_Internet_Conn, which downloads a file, and
                    // then the sensapi check. So every request also costs an extra download.
                    if (Check_Internet_Conn() && IsNetworkAlive())
                    {
                        result = myWebClient.DownloadString(command);

                        // An empty body is counted as a failed attempt and retried after the short
                        // sleep below.
                        if (result == "")
                        {
                            i++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    ixleRex.C_Log.Print(ex.Message.ToString());
                    // A timeout or HTTP error is logged and not retried.
                    break;
                }
                Thread.Sleep(1);
            }
            return result;
        }
        /// <summary>
        /// Must run before any method that calls WebPost, since it fills inter_URL and the request
        /// credentials from Define_Dll.
        /// </summary>
        public static void Check_WebInfo()
        {
            inter_URL = Define_Dll.Return_URL();
            Define_Dll.Return_WebInfo(out sWebUser, out sWebPassword);
        }
        /// <summary>
        /// Tests connectivity by downloading a small file from a fixed server into local app data.
        /// It returns true only if C_Web.Download reports success, and any exception counts as
        /// offline. The downloaded file is overwritten on every call.
        /// </summary>
        public static bool Check_Internet_Conn()
        {
            bool bStatus = false;
            string webstatuc_SecondUrl = "http://liveupdate.example/autobios/OneDC";
            // Path.Combine with a single part returns that folder unchanged, so the file is saved
            // directly in local app data.
            string savePath2 = Path.Combine(new string[] { System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) });
            // BeginInvoke only queues the cursor changes on the UI thread. When called on the UI
            // thread itself, both queued changes run after this method returns, so the wait cursor
            // does not show during the download.
            _Container.Dispatcher.BeginInvoke(new Action(() => { Mouse.OverrideCursor = Cursors.Wait; }));
            try
            {
                // Every WebPost attempt repeats this download before making its own request.
                bStatus = C_Web.Download(webstatuc_SecondUrl + "/" + "BaseUrl.dat", savePath2, "BaseUrl.dat");
            }
            catch
            {
                bStatus = false;
            }
            if (bStatus)
            {
                iWait = 0;
                _Container.Dispatcher.BeginInvoke(new Action(() => { Mouse.OverrideCursor = Cursors.Arrow; }));
                return true;
            }
            else
            {
                iWait = 0;
                _Container.Dispatcher.BeginInvoke(new Action(() => { Mouse.OverrideCursor = Cursors.Arrow; }));
                return false;
            }

        }
        /// <summary>
        /// Ends the session in the UI and deletes the status file. The account record and the
        /// account file stay as they are, so Read_Login_Email can still return the saved e-mail.
        /// </summary>
        public static void logout()
        {
            Login_Status = false;
			Delete_Login_Status_File();
            Popup_flag = false;
            _Container.ReplaceUC(_RegisterLogin);
        }

        /// <summary>
        /// NetWork
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

        /// <summary>
        /// The sensapi export reports whether any network connection is up. Its flags argument
        /// receives the kind of connection.
        /// </summary>
        [DllImport("sensapi.dll", EntryPoint = "IsNetworkAlive")]
        private static extern bool IsNetworkAlive(ref int flags);

        /// <summary>
        /// The connection kind written back into flag is discarded; only the true or false result
        /// is used by WebPost.
        /// </summary>
        private static bool IsNetworkAlive()
        {
            int flag = 1;
            return IsNetworkAlive(ref flag);
        }

        /// <summary>
        /// JsonDeserialize
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        /// 

        public static T JsonDeserialize<T>(string jsonString)
        {
            // Parses JSON into T with the data-contract serializer. The text is passed as UTF-16
            // bytes, an encoding the serializer's reader detects. Any parse failure returns
            // default(T), which is null for the list types used here. Callers therefore meet the
            // failure when they read index 0.
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));
            MemoryStream msMemoryStream = new MemoryStream(Encoding.Unicode.GetBytes(jsonString));
            try
            {
                T obj = (T)ser.ReadObject(msMemoryStream);

                return obj;
            }
            catch
            {
                // A null result is not logged here. Each caller's own try block handles it.
                return default(T);
            }

        }



        /// <summary>
        /// Create Account
        /// </summary>
        /// 
        public static bool Create_Account(bool bUS_Canada,out string sError,string source, string source_id,bool reward)
        {
            // Signs up a new account from _st_Account and reports the server's error message
            // through sError. It returns false only for status "error" or an unreadable reply, and
            // any other status counts as success. For an unreadable reply, sError holds the
            // exception text, such as an index-out-of-range message for an empty reply.
            ixleRex.C_Log.Print("Create User Account");

            string inter_URL_AllInfo = "";
            string posdata = "";
            sError = "";

            // US and Canada sign-ups also send state, city, zip code and address, and other
            // countries send only the shorter form. The caller chooses which through bUS_Canada.
            if (bUS_Canada)
            {
                // The password and its confirmation are hashed separately, so the server compares
                // the two hashes.
                posdata = "action=sign_up&email=" +
                 Enc_Query(_st_Account.csEmail)
                               + "&password=" + Class_MD5.getMd5Hash(_st_Account.csPassword)
                               + "&confirm_password=" + Class_MD5.getMd5Hash(_st_Account.csConfirmPassword)
                               + "&first_name=" + Enc_Query(_st_Account.csUserName)
                               + "&country=" + Enc_Query(_st_Account.csCountry)
                               + "&state=" + Enc_Query(_st_Account.csState)
                               + "&city=" + Enc_Query(_st_Account.csCity)
                               + "&zipcode=" + Enc_Query(_st_Account.csZipcode)
                               + "&address=" + Enc_Query(_st_Account.csAddress)
                               + "&tel=" + Enc_Query(_st_Account.csTelephone)
                               + "&edm=0"
                               + "&language=" + Enc_Query(_st_Account.csLanguageCodes);

            }
            else
            {
                posdata = "action=sign_up&email=" +
                 Enc_Query(_st_Account.csEmail)
                               + "&password=" + Class_MD5.getMd5Hash(_st_Account.csPassword)
                               + "&confirm_password=" + Class_MD5.getMd5Hash(_st_Account.csConfirmPassword)
                               + "&first_name=" + Enc_Query(_st_Account.csUserName)
                               + "&country=" + Enc_Query(_st_Account.csCountry)
                               + "&tel=" + Enc_Query(_st_Account.csTelephone)
                               + "&edm=0"
                               + "&language=" + Enc_Query(_st_Account.csLanguageCodes);
            }
            // A social sign-up also sends its source and source id. An e-mail sign-up, with source
            // "default", sends neither.
            if (!source.Equals("default"))
            {
                posdata = posdata + "&source=" + source + "&source_id=" + source_id;
            }
            // The reward flag is always sent, as 1 or 0.
            if (reward)
			{
				posdata = posdata + "&reward=1";
			}
			else
			{
				posdata = posdata + "&reward=0";
			}
            inter_URL_AllInfo = inter_URL + posdata;

            string strdownloadstring = String.Empty;
            strdownloadstring = WebPost(inter_URL_AllInfo);
            ixleRex.C_Log.Print("Create_Account downloadstring:" + strdownloadstring);
            List<Struct.create_account> login_Info = JsonDeserialize<List<Struct.create_account>>("[" + strdownloadstring + "]");
            try
            {
                // The server's message is passed back to the caller for display.
                if (login_Info[0].status == "error")
                {
                    sError = login_Info[0].message;
                    ixleRex.C_Log.Print("Create Account error:" + sError);
                    return false;
                }
                else
                {
                    ixleRex.C_Log.Print("Create Account success");
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Also reached when the reply is empty (an index error) or null (a null
                // reference), so sError then holds exception text rather than a server message.
                sError = ex.Message.ToString();
                ixleRex.C_Log.Print("Create Account exception:" + sError);
                return false;
            }

        }

        /// <summary>
        /// Percent-encodes one query value, so characters such as '@', '&amp;' or '+' do not break
        /// the query. For example, "a+b@c" becomes "a%2Bb%40c". A null value becomes "".
        /// </summary>
        private static string Enc_Query(string value)
        {
            return value == null ? "" : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// Product_Registration
        /// </summary>
        /// <param name="ss">product info</param>
        /// <returns></returns>

        public static string Product_Registration_PoseData(DataCenter.st_Registration ss,string g_country)
        {

            // Builds the product_registration query for one product. As a side effect it also
            // writes DataCenter.Register_ForAI, a JSON text that Registration_Product parses and
            // forwards to another component. This method must therefore run before
            // Registration_Product for the same product. It also makes one server request through
            // GoGetProductType.
            string s_pretext = "";

            // This tests the account's own platform field, not UserData. An e-mail sign-in
            // restored from the account file sets this field to "default".
            if(_st_Account.csLoginPlatform == "default")
            {
                if(_st_Account.csPassword != null)
                    s_pretext = "action=product_registration&email=" + Enc_Query(_st_Account.csEmail) + "&password=" + Class_MD5.getMd5Hash(_st_Account.csPassword);
                else
                    s_pretext = "action=product_registration&email=" + Enc_Query(_st_Account.csEmail) + "&password=" + _st_Account.csMD5Password;

            }
            else
            {
                s_pretext = "action=product_registration&email=" + Enc_Query(_st_Account.csEmail)+"&source="+UserData.LoginPlatform+"&source_id="+UserData.Id;
            }
            // Fields common to every product type. The type-specific serial fields are appended
            // below.
            s_pretext =
            s_pretext
            + "&purchase_date=" + ss.csPurchaseDate
            + "&where_to_buy=" + ss.csWhere_to_buy
            + "&store_name=" + Enc_Query(ss.csStore)
            + "&country=" + g_country
            + "&language=" + _st_Account.csLanguageCodes;


            // Boards, notebooks and desktops send their serial number plus the first Ethernet MAC
            // address.
            if (ss.type == DataCenter.REGISTER_PRODUCT_TYPE.MB 
                || ss.type == DataCenter.REGISTER_PRODUCT_TYPE.NB
                || ss.type == DataCenter.REGISTER_PRODUCT_TYPE.DESKTOP)
            {
                s_pretext += "&product_sn=" + ss.csSerialNumber +"&mac="+ Get_MAC_Address();
            }
            else if (ss.type == DataCenter.REGISTER_PRODUCT_TYPE.VGA)
            {
                // Graphics cards send the server's external code as product_sn and the detected
                // serial as sid, the reverse of other types.
                s_pretext += "&product_sn=" + ss.csExternalCode + "&sid=" + ss.csSerialNumber;
            }

            else
            {
                s_pretext += "&product_sn=" + ss.csSerialNumber;
            }

            // Register_ForAI is built as open JSON text. The fields below are appended, and the
            // closing quote and brace are added only at the end of the method.
            DataCenter.Register_ForAI = "{"+string.Format("\"email\":\"{0}\",\"purchase_date\":\"{1}\",\"where_to_buy\":\"{2}\",\"store_name\":\"{3}\",\"country\":\"{4}\",\"language\":\"{5}\""
                ,_st_Account.csEmail,ss.csPurchaseDate,ss.csWhere_to_buy,ss.csStore,g_country,_st_Account.csLanguageCodes);

            if(ss.type==DataCenter.REGISTER_PRODUCT_TYPE.MB || ss.type == DataCenter.REGISTER_PRODUCT_TYPE.NB || ss.type == DataCenter.REGISTER_PRODUCT_TYPE.DESKTOP)
            {
                DataCenter.Register_ForAI = string.Format("{0},\"SN\":\"{1}\",\"mac\":\"{2}\",\"sid\":\"{3}\"", DataCenter.Register_ForAI,ss.csSerialNumber,Get_MAC_Address(),ss.csExternalCode);
            }
            else if(ss.type == DataCenter.REGISTER_PRODUCT_TYPE.VGA)
            {
				DataCenter.Register_ForAI = string.Format("{0},\"SN\":\"{1}\",\"sid\":\"{2}\"", DataCenter.Register_ForAI, ss.csExternalCode,ss.csSerialNumber);
			}
            else
            {               
            DataCenter.Register_ForAI = string.Format("{0},\"SN\":\"{1}\",\"sid\":\"{2}\"", DataCenter.Register_ForAI,ss.csSerialNumber,ss.csExternalCode);
            }
            // A separate server request, made only to learn the category for the sType field.
            string sType = GoGetProductType(ss.csSerialNumber);	
			ixleRex.C_Log.Print("GetProductType :" + sType);
            // This leaves the sType value's quote open, so the suffix below ends the value and
            // closes the object.
            if (IsMIA == 1)
			{
				DataCenter.Register_ForAI = string.Format("{0},\"sType\":\"MIA", DataCenter.Register_ForAI);
			}
			else
			{
				DataCenter.Register_ForAI = string.Format("{0},\"sType\":\"{1}", DataCenter.Register_ForAI, sType);
			}
            // The suffix "_non" marks a product whose external code equals its serial, and "_auto"
            // marks one where they differ. For example, category "MB" with code "X1" and serial
            // "X2" ends the text with ,"sType":"MB_auto"}.
            if(ss.csExternalCode==ss.csSerialNumber)
                DataCenter.Register_ForAI += "_non\"}";
            else
                DataCenter.Register_ForAI += "_auto\"}";


            return s_pretext;
        }
        /// <summary>
        /// Returns the address of the first Ethernet adapter in enumeration order, as hex digits
        /// without separators (for example "001122AABBCC"), or "" when there is none.
        /// </summary>
        public static string Get_MAC_Address()
        {
            List<string> MAC = new List<string>();
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in nics)
            {
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    MAC.Add(adapter.GetPhysicalAddress().ToString());
                }
            }
            return MAC.Count > 0 ? MAC[0].ToString() : "";
        }
        /// <summary>
        /// Same filter as Get_MAC_Address, but it returns every Ethernet address. Send_EmailData
        /// sends all of them.
        /// </summary>
        private static List<string> Get_MAC_Address1()
        {
            List<string> MAC = new List<string>();
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in nics)
            {
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    MAC.Add(adapter.GetPhysicalAddress().ToString());
                }
            }
            return MAC;
        }
        /// <summary>
        /// Reconciles the device table with this machine's hardware. It migrates the old database
        /// and deletes reserved rows through DB.Delete_Data_ByReserve, then branches on platform
        /// type. Type 1 (notebook) checks only the notebook. Type 2 checks the desktop, the
        /// graphics cards and the store list. Any other type checks the board, or the desktop when
        /// IsMIA is 1, and then the graphics cards and store list.
        /// </summary>
        public static void Get_Product_Registration(bool GetCountry)
        {

            // Migration runs first so old rows are in the new table before DB_compare matches
            // against it.
            Get_Old_DB_Data();
            DB.Delete_Data_ByReserve();

            if (DataCenter._st_Registration == null)
                DataCenter._st_Registration = new List<DataCenter.st_Registration>();
            // Notebooks skip the graphics card and store list steps.
            if (DataCenter.PlatformInfo.Platform_Type == 1)
            {
                Get_NB_Registration();
            }
            else if (DataCenter.PlatformInfo.Platform_Type == 2)
            {
                Get_SPB_Registration();
                Get_All_VGA();
                Get_Product_StoreList();

            }
            else
            {
				// IsMIA 1 treats the machine as a desktop (DB_compare with type DESKTOP) rather
				// than as a board.
				if (IsMIA == 1) //MIA
					Get_SPB_Registration();
				else
					Get_MB_Registration();
                Get_All_VGA();
                Get_Product_StoreList();
            }
        }
        /// <summary>
        /// Requests the account's product list and walks the products the server marks as not
        /// verified. For the board, notebook, desktop, all-in-one and graphics card categories, it
        /// builds a record from the reply.
        /// </summary>
        public static void Check_Verification()
        {
            ixleRex.C_Log.Print("Check");
            string posdata = "";
            /*  Category: MB, VGA, NB */
            if(UserData.LoginPlatform == null)
            {
                if (_st_Account.csPassword != null)
                    posdata = "action=product_list&email=" + Enc_Query(_st_Account.csEmail) + "&password=" + Class_MD5.getMd5Hash(_st_Account.csPassword);
                else
                    posdata = "action=product_list&email=" + Enc_Query(_st_Account.csEmail) + "&password=" + _st_Account.csMD5Password;


            }
            else
            {
                if(UserData.Id != null||UserData.LoginPlatform!=null)
                    posdata = "action=product_list&email=" + Enc_Query(_st_Account.csEmail) + "&source=" + UserData.LoginPlatform + "&source_id=" + UserData.Id;

				else
				{
					posdata = "action=product_list&email=" + Enc_Query(_st_Account.csEmail) + "&source=" + UserData.LoginPlatform + "&source_id=" + _st_Account.csMD5Password;
				}
			}

            string inter_URL_AllInfo = inter_URL + posdata;
            string strdownloadstring = String.Empty;
            strdownloadstring = WebPost(inter_URL_AllInfo);
            List<Struct.product_list> product_Info = JsonDeserialize<List<Struct.product_list>>("[" + strdownloadstring + "]");
            try
            {
                if (product_Info[0].status == "success")
                {
                    ixleRex.C_Log.Print("Get Info success");
                    

                    foreach (var getData in product_Info[0].data)
                    {
                        DataCenter.REGISTER_PRODUCT_TYPE tmpType = Compare_Type(getData.product_category);

                        // Only entries whose verification flag is false are handled.
                        if (!getData.verification)
                        {
                            if (tmpType == DataCenter.REGISTER_PRODUCT_TYPE.AIO ||
                                tmpType == DataCenter.REGISTER_PRODUCT_TYPE.NB ||
                                tmpType == DataCenter.REGISTER_PRODUCT_TYPE.MB ||
                                tmpType == DataCenter.REGISTER_PRODUCT_TYPE.DESKTOP ||
                                tmpType == DataCenter.REGISTER_PRODUCT_TYPE.VGA)
                            {
                                DataCenter.st_Registration ll = new DataCenter.st_Registration();

                                ll.csProductName = getData.product_name;
                                ll.csExternalCode = getData.product_sn;
                                ll.csPurchaseDate = getData.buy_date;

                                ll.csVerification = getData.verification;
                                ll.csHave_Survey = getData.have_survey;
                                ll.csFree_Warranty_With_Survey = getData.free_warranty_with_survey;
                                ll.type = Compare_Type(getData.product_category);
                                // Packs three flags into one text field as
                                // "verification|free_warranty|have_survey". For example, all false
                                // gives "False|False|False", using bool's ToString.
                                ll.csReserve = ll.csVerification + "|" + ll.csFree_Warranty_With_Survey + "|" + ll.csHave_Survey;


                            }
                           
                        }
                        
                        

                    }
                    
                }
            }
            catch (Exception ex)
            {
                ixleRex.C_Log.Print("Check Exception{0}:" + ex.ToString());
            }

        }
        /// <summary>
        /// Sends a product_verification request for one serial under the current credentials. On a
        /// success reply it reads the device table and walks the returned entries. Failures and
        /// unreadable replies only reach the log.
        /// </summary>
        public static void Send_Redeem(DataCenter.st_Registration Redeem_product)
        {
            ixleRex.C_Log.Print("Send Redeem");

            string posdata = "";
            /*  Category: MB, VGA, NB */
            if (UserData.LoginPlatform == null)
            {
                if (_st_Account.csPassword != null)
                    posdata = "action=product_verification&email=" + Enc_Query(_st_Account.csEmail) + "&password=" + Class_MD5.getMd5Hash(_st_Account.csPassword) + "&product_sn=" + Redeem_product.csSerialNumber;
                else
                    posdata = "action=product_verification&email=" + Enc_Query(_st_Account.csEmail) + "&password=" + _st_Account.csMD5Password + "&product_sn=" + Redeem_product.csSerialNumber;


            }
            else
            {
                if (UserData.Id != null || UserData.LoginPlatform != null)
                    posdata = "action=product_verification&email=" + Enc_Query(_st_Account.csEmail) + "&source=" + UserData.LoginPlatform + "&source_id=" + UserData.Id + "&product_sn=" + Redeem_product.csSerialNumber;
                else
                {
                    posdata = "action=product_verification&email=" + Enc_Query(_st_Account.csEmail) + "&source=" + UserData.LoginPlatform + "&source_id=" + _st_Account.csMD5Password + "&product_sn=" + Redeem_product.csSerialNumber;
                }
            }

            string inter_URL_AllInfo = inter_URL + posdata;
            string strdownloadstring = String.Empty;
            strdownloadstring = WebPost(inter_URL_AllInfo);
            List<Struct.product_list> product_Info = JsonDeserialize<List<Struct.product_list>>("[" + strdownloadstring + "]");
            try
            {
                if (product_Info[0].status == "success")
                {
                    ixleRex.C_Log.Print("Get Info success");
                    List<DataCenter.st_Registration> NewtmpData = DB.Select_All_My_Device_New();


                    foreach (var getData in product_Info[0].data)
                    {
                       
                    }

                }
            }
            catch (Exception ex)
            {
                ixleRex.C_Log.Print("Check Exception{0}:" + ex.ToString());
            }
        }
        /// <summary>
        /// Detects this machine's products again. Online it uses the server-backed
        /// Get_*_Registration methods. Offline it inserts a serial-less local row, but only if the
        /// table has no serial-less row whose name contains the product name. After the main
        /// product, non-notebook platforms also look up each graphics card serial, online only.
        /// </summary>
        public static void Detect_NewProduct(bool Internet)
        {
            ixleRex.C_Log.Print("Start NewDetect");

            // Reserved rows are deleted and the list is reloaded first, so the offline checks
            // below test the current table.
            DB.Delete_Data_ByReserve();
            DataCenter._st_Registration = DB.Select_All_My_Device_New();

            bool bInternet;

			// Going online also sets RefreshData.
			if (Internet)
			{
                RefreshData = true;
                bInternet = true;
            }
            else
			{
                bInternet = false;
            }


            ixleRex.C_Log.Print(string.Format("Net:", bInternet));
            string type = "";

            ixleRex.C_Log.Print(DataCenter.PlatformInfo.Platform_Type.ToString());
            // Platform type 1 is a notebook, type 3 a board (or a desktop when IsMIA is 1), and
            // type 2 a desktop.
            if (DataCenter.PlatformInfo.Platform_Type == 1)
            {
                ixleRex.C_Log.Print("New Detect NB");
                type = "NB";
				try
				{
					if (bInternet)
                        Get_NB_Registration();
					else
					{
						try
						{

							ixleRex.C_Log.Print("No Network & Detect NB");
							// The check looks for a serial-less row, but the row inserted below
							// carries the platform serial. Once that row exists, later offline
							// runs keep inserting while no serial-less match is found.
							List<DataCenter.st_Registration> tmpData2 = DataCenter._st_Registration.FindAll(x => x.csProductName.Contains(DataCenter.PlatformInfo.MKT) && x.csSerialNumber == "");
							if (tmpData2.Count == 0)
							{
								ixleRex.C_Log.Print("No Network & Add Detect NB");
								int lNBDel = DataCenter.PlatformInfo.Platform_Manufacturer.IndexOf(@"PELRAVEL", StringComparison.OrdinalIgnoreCase);
								int lNBDel10 = DataCenter.PlatformInfo.Platform_Manufacturer.IndexOf(@"SyvaNo", StringComparison.OrdinalIgnoreCase);

								ixleRex.C_Log.Print("Detect NB " + DataCenter.PlatformInfo.Platform_Manufacturer + string.Format(" {0} {1}", lNBDel, lNBDel10));

								// Either manufacturer string found anywhere in
								// Platform_Manufacturer, ignoring case, allows the product. "!(x <
								// 0)" is the same test as "x >= 0".
								if (lNBDel >= 0 || !(lNBDel10 < 0))
								{
									ixleRex.C_Log.Print("No Network & Detect NB New Start");
									// Inserted with no picture path, unlike the offline board
									// case.
									DataCenter.st_Registration tmpPNNonSN_2 = new DataCenter.st_Registration() { csProductName = DataCenter.PlatformInfo.MKT, csSerialNumber = DataCenter.PlatformInfo.SN, csVisible = "0", type = DataCenter.REGISTER_PRODUCT_TYPE.NB };
									DB.Insert_My_Device(tmpPNNonSN_2);
									ixleRex.C_Log.Print("End");
								}
							}
						}
						catch
						{
							ixleRex.C_Log.Print("No Network & Detect NB Exception");
						}
					}
					

                }
				catch
				{
                    ixleRex.C_Log.Print("New Detect NB Exception");
                    
                }
            }
            else if (DataCenter.PlatformInfo.Platform_Type == 3)
            {
				// A board machine flagged by IsMIA is stored as a desktop, with the desktop
				// serial.
				if (IsMIA == 1)
				{
					ixleRex.C_Log.Print("New Detect MIA SPB");
					type = "SPB";
					try
					{
						if (bInternet)
						{
							Get_SPB_Registration();
						}
						else
						{
							try
							{

								ixleRex.C_Log.Print("No Network & Detect MIA");
								// Matches rows whose name contains sProductName and whose serial
								// is empty.
								List<DataCenter.st_Registration> tmpData2 = DataCenter._st_Registration.FindAll(x => x.csProductName.Contains(DataCenter.sProductName) && x.csSerialNumber == "");
								if (tmpData2.Count == 0)
								{
									ixleRex.C_Log.Print("No Network & Detect MIA New Start");
									DataCenter.st_Registration tmpPNNonSN_2 = new DataCenter.st_Registration()
									{
										csProductName = DataCenter.sProductName,
										csSerialNumber = DataCenter.sSPB_SerialNumber,
										csVisible = "0",
										type = DataCenter.REGISTER_PRODUCT_TYPE.DESKTOP // MIA is Desktop
									};
									DB.Insert_My_Device(tmpPNNonSN_2);
									ixleRex.C_Log.Print("End");
								}
							}
							catch
							{
								ixleRex.C_Log.Print("No Network & Detect MIA Exception");
							}
						}
					}
					catch
					{
						ixleRex.C_Log.Print("New Detect MIA Exception");
					}
				}
				else
				{
					ixleRex.C_Log.Print("New Detect MB");
					type = "MB";
					try
					{
						if (bInternet)
                            Get_MB_Registration();
						else
						{
							try
							{

								ixleRex.C_Log.Print("No Network & Detect MB");
								List<DataCenter.st_Registration> tmpData2 = DataCenter._st_Registration.FindAll(x => x.csProductName.Contains(DataCenter.sProductName) && x.csSerialNumber == "");
								if (tmpData2.Count == 0)
								{
									ixleRex.C_Log.Print("No Network & Add Detect MB");
									DataCenter.st_Registration tmpPNNonSN_2 = new DataCenter.st_Registration();
									tmpPNNonSN_2.csProductName = DataCenter.sProductName;
									tmpPNNonSN_2.csSerialNumber = "";
									tmpPNNonSN_2.csVisible = "0";
									tmpPNNonSN_2.type = DataCenter.REGISTER_PRODUCT_TYPE.MB;

									string PicPath2 = "";



									// Only the offline board path fetches a picture path. The
									// offline notebook and desktop paths leave it empty.
									string cRV_PIC2 = Define_Dll.Return_DownLoad_ProductPic(tmpPNNonSN_2.csProductName, out PicPath2);

									tmpPNNonSN_2.csProductPicPath = PicPath2;



									DB.Insert_My_Device(tmpPNNonSN_2);
									ixleRex.C_Log.Print("End");
								}
							}
							catch
							{
								ixleRex.C_Log.Print("No Network & Detect MB Exception");
							}
						}
					}
					catch
					{
						ixleRex.C_Log.Print("New Detect MB Exception");
					}
				}
			}
			else if (DataCenter.PlatformInfo.Platform_Type == 2) // SPB
			{
                // The desktop path is the same as the IsMIA branch above, with the same offline
                // row.
                ixleRex.C_Log.Print("New Detect SPB");
                type = "SPB";
                try
                {
                    if (bInternet)
					{
                        Get_SPB_Registration();
					}
                    else
                    {
                        try
                        {

                            ixleRex.C_Log.Print("No Network & Detect MB");
                            List<DataCenter.st_Registration> tmpData2 = DataCenter._st_Registration.FindAll(x => x.csProductName.Contains(DataCenter.sProductName) && x.csSerialNumber == "");
                            if (tmpData2.Count == 0)
                            {
                                ixleRex.C_Log.Print("No Network & Detect SPB New Start");

                                DataCenter.st_Registration tmpPNNonSN_2 = new DataCenter.st_Registration()
                                {
                                    csProductName = DataCenter.sProductName,
                                    csSerialNumber = DataCenter.sSPB_SerialNumber,
                                    csVisible = "0",
                                    type = DataCenter.REGISTER_PRODUCT_TYPE.DESKTOP
                                };

                                DB.Insert_My_Device(tmpPNNonSN_2);

                                ixleRex.C_Log.Print("End");
                            }
                        }
                        catch
                        {
                            ixleRex.C_Log.Print("No Network & Detect SPB Exception");
                        }
                    }
                }
                catch
				{
                    ixleRex.C_Log.Print("New Detect SPB Exception");
                }
            }
            // Graphics cards are checked for every platform but the notebook, and only when
            // online.
            if (DataCenter.PlatformInfo.Platform_Type != 1)
            {
                ixleRex.C_Log.Print("New Detect VGA");
                if (bInternet)
				{
                    string sVGA_SerialNumber = DataCenter.sVGA_SerialNumber;
                    if (sVGA_SerialNumber != null)
                    {
                        ixleRex.C_Log.Print("SN ! null");
                        // The serials are one comma-separated text, for example "A,UNKNOWN,B".
                        // Each part is looked up on its own.
                        string[] VGA_SNs = sVGA_SerialNumber.Split(',');

                        bool bDB_Created = false;

                        bDB_Created = DB.Create_DB_My_Device();

                        if (bDB_Created)
                        {
                            foreach (string VGA_SN in VGA_SNs)
                            {
                                try
                                {
                                    // The placeholder "UNKNOWN" is skipped. Get_All_VGA does not
                                    // skip it.
                                    if (VGA_SN != "UNKNOWN")
                                    {

                                        DataCenter.st_Registration tmpRegistration = new DataCenter.st_Registration();

                                        string Encode = DESEncrypt(VGA_SN, DKey, Div);
                                        ixleRex.C_Log.Print("VGA SN:" + Encode);

                                        ixleRex.C_Log.Print("Add New Detect VGA & Have Net");
                                        List<Struct.login_product> getInfo = Product_SN_Registration(VGA_SN);

                                        try
                                        {
                                            if (getInfo[0].status == "success")
                                            {
                                                try
                                                {
                                                    // Deletes through Delete_Data_New_BySN using the
                                                    // server's external code rather than the detected
                                                    // serial. Errors from the delete are ignored.
                                                    DB.Delete_Data_New_BySN(getInfo[0].data.product_sn);
                                                }
                                                catch
                                                {

                                                }


                                                tmpRegistration.bIsRegistered = (getInfo[0].data.is_registered.ToLower() == "yes") ? true : false;
                                                tmpRegistration.csSerialNumber = VGA_SN;
                                                tmpRegistration.csCountry = getInfo[0].data.country;
                                                tmpRegistration.csProductName = getInfo[0].data.product_name;
                                                tmpRegistration.csExternalCode = getInfo[0].data.product_sn;
                                                tmpRegistration.type = DataCenter.REGISTER_PRODUCT_TYPE.VGA;
                                                tmpRegistration.csPurchaseDate = getInfo[0].data.purchase_date;


                                                string PicPath = string.Empty;
                                                string csRet = Define_Dll.Return_DownLoad_ProductPic(tmpRegistration.csProductName, out PicPath);
                                                tmpRegistration.csProductPicPath = PicPath;


                                                // Added both to the in-memory list and to the table,
                                                // so the displayed list sees the card without a
                                                // reload.
                                                DataCenter._st_Registration.Add(tmpRegistration);

                                                DB.Insert_My_Device(tmpRegistration);


                                            }
                                        }
                                        catch(Exception)
										{
                                            // An empty or unreadable reply stops the whole loop.
                                            // With "A,B", a failed lookup for A means B is never
                                            // queried.
                                            break;
										}

                                    }

                                }
                                catch
                                {
                                    ixleRex.C_Log.Print("Find New VGA Exception");
                                }
                            }
                        }
                    }
                }
            }
            return ;
        }
		/// <summary>
		/// Runs DB_compare for the notebook only when the manufacturer check passes and
		/// C_NB_Features reports support. If the manufacturer check fails, the notebook's rows are
		/// hidden instead.
		/// </summary>
		public static void Get_NB_Registration()
		{
			int lNBDel = DataCenter.PlatformInfo.Platform_Manufacturer.IndexOf(@"PELRAVEL", StringComparison.OrdinalIgnoreCase);
			int lNBDel10 = DataCenter.PlatformInfo.Platform_Manufacturer.IndexOf(@"SyvaNo", StringComparison.OrdinalIgnoreCase);
			ixleRex.C_Log.Print("Detect NB " + DataCenter.PlatformInfo.Platform_Manufacturer + string.Format(" {0} {1}", lNBDel, lNBDel10));

			// Same manufacturer test as in Detect_NewProduct: either string, in any case, anywhere
			// in Platform_Manufacturer.
			if (lNBDel >= 0 || !(lNBDel10 < 0))
			{
				C_NB_Features lNB_Features = new C_NB_Features();
				// A supported manufacturer with an unsupported notebook type is only logged, and
				// its rows are not changed.
				if (lNB_Features.IsSupport())
				{
					DataCenter.st_Registration tmpInfo = new DataCenter.st_Registration
					{
						type = DataCenter.REGISTER_PRODUCT_TYPE.NB,
						csProductName = DataCenter.PlatformInfo.MKT
					};
					tmpInfo = DB.Get_DB_DataByPName(tmpInfo);

					ixleRex.C_Log.Print("NB ProductName:" + DataCenter.PlatformInfo.MKT);
					string Encode = DESEncrypt(DataCenter.PlatformInfo.SN, DKey, Div);
					ixleRex.C_Log.Print("sys NB " + Encode);

					// The notebook is matched by its marketing name (MKT) and platform serial.
					DB_compare(DataCenter.PlatformInfo.MKT, DataCenter.PlatformInfo.SN, DataCenter.REGISTER_PRODUCT_TYPE.NB);
				}
				else
				{
					ixleRex.C_Log.Print("NB Type Not Support");
				}
			}
			else
			{
				ixleRex.C_Log.Print("NB Not Support");
				// An unsupported manufacturer gets "1" (hidden) on every row with this name, so it
				// drops out of the displayed list.
				DB.Update_DB_Visible("1", DataCenter.PlatformInfo.MKT);
			}
		}

        /// <summary>
        /// Board version of Get_NB_Registration, without the feature check. It uses sProductName
        /// and the board serial, and hides the rows when the manufacturer test fails.
        /// </summary>
        public static void Get_MB_Registration()
        {
            int lMBDel = DataCenter.PlatformInfo.Platform_Manufacturer.IndexOf(@"PELRAVEL", StringComparison.OrdinalIgnoreCase);
            int lMBDel10 = DataCenter.PlatformInfo.Platform_Manufacturer.IndexOf(@"SyvaNo", StringComparison.OrdinalIgnoreCase);
            ixleRex.C_Log.Print("Detect MB " + DataCenter.PlatformInfo.Platform_Manufacturer + string.Format(" {0} {1}", lMBDel, lMBDel10));

            if (lMBDel >= 0 || !(lMBDel10 < 0))
            {
                DataCenter.st_Registration tmpInfo = new DataCenter.st_Registration
                {
                    type = DataCenter.REGISTER_PRODUCT_TYPE.MB,
                    csProductName = DataCenter.sProductName
                };
                tmpInfo = DB.Get_DB_DataByPName(tmpInfo);

                ixleRex.C_Log.Print("MB ProductName:" + DataCenter.sProductName);
                string Encode = DESEncrypt(DataCenter.sMB_SerialNumber, DKey, Div);
                ixleRex.C_Log.Print("sys MB " + Encode);

                // The board is reconciled with type MB, so DB_compare stores its rows as boards.
                DB_compare(DataCenter.sProductName, DataCenter.sMB_SerialNumber, DataCenter.REGISTER_PRODUCT_TYPE.MB);
            }
            else
            {
                ixleRex.C_Log.Print("MB Not Support");
                // Hides every row with this name by setting csVisible to "1".
                DB.Update_DB_Visible("1", DataCenter.sProductName);
            }
        }

		/// <summary>
		/// Desktop version, with the same manufacturer test. It reconciles sProductName and the
		/// desktop serial as type DESKTOP, or hides the rows.
		/// </summary>
		public static void Get_SPB_Registration()
		{
			int lSPBDel = DataCenter.PlatformInfo.Platform_Manufacturer.IndexOf(@"PELRAVEL", StringComparison.OrdinalIgnoreCase);
			int lSPBDel10 = DataCenter.PlatformInfo.Platform_Manufacturer.IndexOf(@"SyvaNo", StringComparison.OrdinalIgnoreCase);
			ixleRex.C_Log.Print("Detect SPB " + DataCenter.PlatformInfo.Platform_Manufacturer + string.Format(" {0} {1}", lSPBDel, lSPBDel10));

			if (lSPBDel >= 0 || !(lSPBDel10 < 0))
			{
				DataCenter.st_Registration tmpInfo = new DataCenter.st_Registration
				{
					type = DataCenter.REGISTER_PRODUCT_TYPE.DESKTOP,
					csProductName = DataCenter.sProductName
				};
				tmpInfo = DB.Get_DB_DataByPName(tmpInfo);

				ixleRex.C_Log.Print("SPB ProductName:" + DataCenter.sProductName);
				string Encode = DESEncrypt(DataCenter.sSPB_SerialNumber, DKey, Div);
				ixleRex.C_Log.Print("sys SPB " + Encode);

				// Also used for board machines when IsMIA is 1.
				DB_compare(DataCenter.sProductName, DataCenter.sSPB_SerialNumber, DataCenter.REGISTER_PRODUCT_TYPE.DESKTOP);
			}
			else
			{
				ixleRex.C_Log.Print("SPB Not Support");
				DB.Update_DB_Visible("1", DataCenter.sProductName);
			}
		}

		/// <summary>
		/// Looks up each comma-separated graphics card serial on the server and stores every card
		/// it reports, replacing older rows by serial and by external code. Nothing happens if no
		/// serial text is held or the device table cannot be created. DataCenter._st_Registration
		/// must not be null; Get_Product_Registration ensures this before calling here.
		/// </summary>
		public static void Get_All_VGA()
        {
            ixleRex.C_Log.Print("Detect All VGA");

            string sVGA_SerialNumber = (DataCenter.sVGA_SerialNumber);
            if (sVGA_SerialNumber != null)
            {
                string[] VGA_SNs = sVGA_SerialNumber.Split(',');

                bool bDB_Created = false;

                bDB_Created = DB.Create_DB_My_Device();

                if (bDB_Created)
                {
                    foreach (string VGA_SN in VGA_SNs)
                    {
                        string PicPath = "";

                        DataCenter.st_Registration tmpInfo = new DataCenter.st_Registration();

                        // An empty part, as in "A,,B", skips the table lookup but is still sent to
                        // the server.
                        if(!string.IsNullOrEmpty(VGA_SN))
                            tmpInfo = DB.Get_DB_DataByPsn(tmpInfo, VGA_SN);

                        string Encode = DESEncrypt(VGA_SN, DKey, Div);
                        ixleRex.C_Log.Print("VGA SN:" + Encode);

                        // The serial is sent to the server as is. The placeholder "UNKNOWN" is not
                        // filtered in this method.
                        List<Struct.login_product> getInfo = Product_SN_Registration(VGA_SN);

                        try
                        {
                            if (getInfo[0].status == "success")
                            {

                                // Both kinds of old rows are cleared so the card appears once
                                // after the insert below.
                                DB.Delete_Data_New_BySN(VGA_SN);
                                DB.Delete_Data_New_ByExCode(getInfo[0].data.product_sn);
                                tmpInfo.bIsRegistered = (getInfo[0].data.is_registered.ToLower() == "yes") ? true : false;
                                tmpInfo.csSerialNumber = VGA_SN;
                                tmpInfo.csCountry = getInfo[0].data.country;
                                tmpInfo.csProductName = getInfo[0].data.product_name;
                                tmpInfo.csExternalCode = getInfo[0].data.product_sn;
                                tmpInfo.type = DataCenter.REGISTER_PRODUCT_TYPE.VGA;
                                tmpInfo.csPurchaseDate = getInfo[0].data.purchase_date;


                                PicPath = string.Empty;

                                string csRet = Define_Dll.Return_DownLoad_ProductPic(tmpInfo.csProductName, out PicPath);

                                tmpInfo.csProductPicPath = PicPath;

                                DataCenter._st_Registration.Add(tmpInfo);

                                DB.Insert_My_Device(tmpInfo);


                            }
                        }
                        catch(Exception)
                        {

                            // As in Detect_NewProduct, one empty or unreadable reply ends the loop
                            // for all remaining serials.
                            break;                          
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Adds a product that the user entered by serial number. The table is searched by serial
		/// first, so an existing row can be replaced. The server is then asked for the product's
		/// details. If the server reports status "error", nothing is stored. A lookup that leaves
		/// the serial null skips the server and stores the record with only a picture path.
		/// </summary>
		public static void Get_Other_Registration(string sn, DataCenter.REGISTER_PRODUCT_TYPE g_other_type, string Reserve)
        {

            ixleRex.C_Log.Print("Get Other Product");


            DataCenter.st_Registration tmpInfo = new DataCenter.st_Registration();
            tmpInfo.type = g_other_type;

            tmpInfo.csSerialNumber = sn;
            // The record returned by the table lookup replaces the one built above, including the
            // type and serial set just before.
            tmpInfo = DB.Get_DB_DataByPsn(tmpInfo, sn);
            if (!string.IsNullOrEmpty(tmpInfo.csProductName))
            {

                DB.Delete_Data(tmpInfo.csProductName);
                if (!(string.IsNullOrEmpty(tmpInfo.csSerialNumber)))
                {
                    DB.Delete_Data(tmpInfo.csProductName);
                }
                else
                {
                    tmpInfo.csSerialNumber = sn;
                }
            }

            string Encode = DESEncrypt(tmpInfo.csSerialNumber, DKey, Div);
            ixleRex.C_Log.Print("Other SN:" + Encode);

            tmpInfo.csExternalCode = "";
            // Reserve "1" is stored with the row, and rows with a reserve value are what
            // DB.Delete_Data_ByReserve removes at the start of the next detection.
            if (Reserve == "1")
                tmpInfo.csReserve = "1";



            bool bDB_Created = false;

            // Nothing is stored if the device table cannot be created.
            bDB_Created = DB.Create_DB_My_Device();

            if (bDB_Created)
            {


                // An empty serial still takes the server path. Only null goes to the local branch
                // below.
                if (tmpInfo.csSerialNumber != null)//SN != null
                {
                    List<Struct.login_product> getInfo = Product_SN_Registration(tmpInfo.csSerialNumber);
                    try
                    {
                        if (getInfo[0].status == "success")
                        {
                            // If the server reports another name, rows with that name are cleared
                            // first, so the insert below does not duplicate them.
                            if (getInfo[0].data.product_name != tmpInfo.csProductName)
                            {
                                DB.Delete_Data(getInfo[0].data.product_name);
                            }
                            ixleRex.C_Log.Print("Post success");


                            tmpInfo.bIsRegistered = (getInfo[0].data.is_registered == "yes") ? true : false;
                            tmpInfo.csCountry = getInfo[0].data.country;
                            tmpInfo.csExternalCode = getInfo[0].data.product_sn;
                            tmpInfo.csProductName = getInfo[0].data.product_name;
                            tmpInfo.csPurchaseDate = getInfo[0].data.purchase_date;
                            tmpInfo.type = Compare_Type(getInfo[0].data.product);


                            string PicPath = "";



                            string csRet = Define_Dll.Return_DownLoad_ProductPic(tmpInfo.csProductName, out PicPath);

                            tmpInfo.csProductPicPath = PicPath;


                            DataCenter._st_Registration.Add(tmpInfo);

                            DB.Insert_My_Device(tmpInfo);
                        }
                        else if (getInfo[0].status == "error")
                        {
                            // The server rejected the serial. Nothing is added and the caller is
                            // not told.
                            ixleRex.C_Log.Print("Post error");

                        }
                    }
                    catch(Exception)
					{
                        // An empty or unreadable reply ends the method without storing anything.
                        return;
                    }
                }
				else      // For Re-Detect Not Supported Other ProductPN
				{
					// Local entry with no server data: only the picture path is looked up before
					// the insert.
					string PicPath = "";

					string csRet = Define_Dll.Return_DownLoad_ProductPic(tmpInfo.csProductName, out PicPath);
					ixleRex.C_Log.Print("Pic Path : " + csRet);
					tmpInfo.csProductPicPath = PicPath;

					DataCenter._st_Registration.Add(tmpInfo);
					DB.Insert_My_Device(tmpInfo);

					ixleRex.C_Log.Print("Insert Other to DataBase");
				}
            }
        }

        /// <summary>
        /// Requests the language menu list and checks the reply's status. The parsed list and the
        /// split pieces stay local to this method.
        /// </summary>
        public static void Get_List_Language()
        {
            string posdata = "action=list&list=language_menu";

            string inter_URL_AllInfo = inter_URL + posdata;
            string strdownloadstring = String.Empty;
            strdownloadstring = WebPost(inter_URL_AllInfo);
            List<Struct.language> country_List = JsonDeserialize<List<Struct.language>>("[" + strdownloadstring + "]");
            string[] substrings = strdownloadstring.Split(new Char[] { ',', '{', '}' }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (country_List[0].status == "success")
                {
                }
            }
            catch (System.Exception)
            {

            }

        }

        /// <summary>
        /// Stores the current UI culture name in lowercase, for example "en-US" becomes "en-us".
        /// This is the language code that sign-up and registration requests send.
        /// </summary>
        public static void Get_Language()
        {
            try
            {
                string currentCulture = System.Globalization.CultureInfo.CurrentUICulture.ToString().ToLower();
                _st_Account.csLanguageCodes = currentCulture;
                ixleRex.C_Log.Print("Language :" + currentCulture);
            }
            catch
            {

            }

        }

        /// <summary>
        /// Asks another component, through C_Client, for the country list instead of the web
        /// service, and refills vec_Country from the reply.
        /// </summary>
        public static void Get_country()
        {

            byte[] Response = C_Client.SendData(DataCenter.ComponentID, DataCenter.CMD_GetCountry);

            // A reply of one byte or less is ignored, and the list is left as it was.
            if (Response.Length > 1)
            {

                // Decoded as ASCII, so any byte above 127 becomes '?'. There is no try here, so an
                // unreadable reply throws to the caller.
                string Product_Info = Encoding.ASCII.GetString(Response);

                List<Struct.list_country> country_List = JsonDeserialize<List<Struct.list_country>>("[" + Product_Info + "]");






                if (country_List[0].status == "success")
                {
                    vec_Country.Clear();

                    string strLine = string.Empty;
                    for (int i = 0; i < country_List[0].data.Count(); i++)
                    {
                        vec_Country.Add(country_List[0].data[i].name.Trim());
                    }
                }
            }

        }

        /// <summary>
        /// Web-service version of Get_country. It clears vec_Country only on a success reply and
        /// adds each name trimmed. A failed request leaves the earlier list in place.
        /// </summary>
        public static void Get_Countries()
        {
            string posdata = "action=list&list=countries";

            string inter_URL_AllInfo = inter_URL + posdata;
            string strdownloadstring = String.Empty;
            strdownloadstring = WebPost(inter_URL_AllInfo);
            List<Struct.list_country> country_List = JsonDeserialize<List<Struct.list_country>>("[" + strdownloadstring + "]");
            try
            {
                if (country_List[0].status == "success")
                {
                    vec_Country.Clear();

                    string strLine = string.Empty;
                    for (int i = 0; i < country_List[0].data.Count(); i++)
                    {
                        vec_Country.Add(country_List[0].data[i].name.Trim());
                    }
                }
            }
            catch (Exception ex)
            {
                ixleRex.C_Log.Print(ex.ToString());
            }

        }

		/// <summary>
		/// Fetches the store list for the account's country once, but only when some product in the
		/// list is not yet registered. The first unregistered product triggers the one request, and
		/// the loop then ends whatever the outcome. If every product is registered, or the list is
		/// null, no request is made. Names are appended to vec_Store.
		/// </summary>
		public static void Get_Product_StoreList()
		{
			if (DataCenter._st_Registration != null)
			{
				foreach (var ss in DataCenter._st_Registration)
				{

					// Registered products need no store, so they are skipped.
					if (ss.bIsRegistered)
					{

					}
					else
					{
						string posdata = "action=list&list=store" + "&country=" + _st_Account.csCountry;

						string inter_URL_AllInfo = inter_URL + posdata;
						string strdownloadstring = String.Empty;
						strdownloadstring = WebPost(inter_URL_AllInfo);
						List<Struct.list_store> store_List = JsonDeserialize<List<Struct.list_store>>("[" + strdownloadstring + "]");
						try
						{
							if (store_List[0].status == "success")
							{
								string strLine = string.Empty;
								for (int i = 0; i < store_List[0].data.Count(); i++)
								{
									vec_Store.Add(store_List[0].data[i].name);
								}

								// A single store list serves every unregistered product, so the
								// loop stops after the first request.
								break;
							}
							break;
						}
						catch(Exception)
                        {
							return;
                        }
					}

				}

			}
		}


        /// <summary>
        /// Same as Get_Product_StoreList, but for the given country.
        /// </summary>
        public static void Get_Product_StoreListByCountry(string country)
        {
            // No null check here, unlike Get_Product_StoreList, so the registration list must
            // already exist.
            foreach (var ss in DataCenter._st_Registration)
            {
                if (ss.bIsRegistered)
                {

                }
                else
                {
                    string posdata = "action=list&list=store" + "&country=" + country;

                    string inter_URL_AllInfo = inter_URL + posdata;
                    string strdownloadstring = String.Empty;
                    strdownloadstring = WebPost(inter_URL_AllInfo);
                    List<Struct.list_store> store_List = JsonDeserialize<List<Struct.list_store>>("[" + strdownloadstring + "]");
                    try
                    {
                        if (store_List[0].status == "success")
                        {
                            string strLine = string.Empty;
                            for (int i = 0; i < store_List[0].data.Count(); i++)
                            {
                                vec_Store.Add(store_List[0].data[i].name);
                            }

                            break;
                        }
                        break;
                    }
					catch(Exception)
                    {
                        return;
                    }
                }

            }

        }



        /// <summary>
        /// Refills vec_State_UnitedStates from the server. The list is cleared only on a success
        /// reply, so a failed request keeps the earlier states.
        /// </summary>
        public static void Get_State_USA()
        {
            string posdata = "action=list&list=state&country=United States";

            string inter_URL_AllInfo = inter_URL + posdata;
            string strdownloadstring = String.Empty;
            strdownloadstring = WebPost(inter_URL_AllInfo);

            List<Struct.list_state> state_List = JsonDeserialize<List<Struct.list_state>>("[" + strdownloadstring + "]");
            try
            {
                if (state_List[0].status == "success")
                {
                    vec_State_UnitedStates.Clear();



                    // st_State is a struct, so each Add stores a copy. Reusing ss on the next pass
                    // does not change entries already added.
                    st_State ss;
                    for (int i = 0; i < state_List[0].data.Count(); i++)
                    {

                        ss.csName = state_List[0].data[i].name.Trim();
                        ss.csCode = state_List[0].data[i].code.Trim();
                        vec_State_UnitedStates.Add(ss);
                    }
                }
            }
            catch(System.Exception)
			{

            }
		}

        /// <summary>
        /// Canada version of Get_State_USA, with the same clear-on-success rule.
        /// </summary>
        public static void Get_State_Canada()
        {
            string posdata = "action=list&list=state&country=Canada";


            string inter_URL_AllInfo = inter_URL + posdata;
            string strdownloadstring = String.Empty;
            strdownloadstring = WebPost(inter_URL_AllInfo);

            List<Struct.list_state> state_List = JsonDeserialize<List<Struct.list_state>>("[" + strdownloadstring + "]");
            try
            {
                if (state_List[0].status == "success")
                {
                    vec_State_Canada.Clear();
                    st_State ss;
                    for (int i = 0; i < state_List[0].data.Count(); i++)
                    {
                        ss.csName = state_List[0].data[i].name.Trim();
                        ss.csCode = state_List[0].data[i].code.Trim();
                        vec_State_Canada.Add(ss);
                    }
                }
            }
            catch (System.Exception)
            {

            }

        }

        /// <summary>
        /// Makes sure each product in the registration list has its picture on disk. Define_Dll
        /// returns both the query that asks the server for the picture link and the local file
        /// path. Products with an existing file or an empty name are skipped. A failure for one
        /// product is logged and the loop moves on.
        /// </summary>
        public static void Check_Product_picture()
        {
            ixleRex.C_Log.Print("Get Product picture");
            foreach (var ss in DataCenter._st_Registration)
            {
                string strPath = string.Empty;
                string inter_URL_AllInfo;

                
                if (DataCenter.PlatformInfo.Platform_Type == 1)
                {
                    // The notebook lookup is used for every product on a notebook platform,
                    // graphics cards included.
                    inter_URL_AllInfo = Define_Dll.Return_DownLoad_ProductPic_NB(ss.csProductName, out strPath);
                }
                else
                {
                    inter_URL_AllInfo = Define_Dll.Return_DownLoad_ProductPic(ss.csProductName, out strPath);
                }


                // The folder is created before the existence check, so even a product that is
                // skipped leaves its folder in place.
                string strDirPath = Path.GetDirectoryName(strPath);
                if (!Directory.Exists(strDirPath))
                {
                    Directory.CreateDirectory(strDirPath);
                }
                ixleRex.C_Log.Print("Find PIC");
                // An existing file is never downloaded again, so a changed picture on the server
                // is not picked up.
                if (File.Exists(strPath)||ss.csProductName=="")
                {
                    continue;
                }
                else
                {
                    string strdownloadstring = String.Empty;

                    if (ss.type == DataCenter.REGISTER_PRODUCT_TYPE.VGA)
                    {
                        // Graphics cards use the same query with the product type switched from
                        // board to graphics card.
                        string VGAPIC = inter_URL_AllInfo.Replace("product_type=MB", "product_type=VGA");
                        strdownloadstring = WebPost(VGAPIC);
                        ixleRex.C_Log.Print("VGA PIC :"+VGAPIC);
                    }
                    else
                    {
                        strdownloadstring = WebPost(inter_URL_AllInfo);
                        ixleRex.C_Log.Print("Else PIC :");
                    }
                    ixleRex.C_Log.Print(strdownloadstring);
                    List<Struct.product_pic> pic_url = JsonDeserialize<List<Struct.product_pic>>("[" + strdownloadstring + "]");
                    try
                    {
                        if (pic_url[0].status == "success")
                        {
                            if (Check_Internet_Conn())
                            {
                                string pic_download_Url = "http:" + pic_url[0].data;
                            WebClient wc2 = new WebClient();

							// A shorter timeout than WebPost's 20 seconds, with the same
							// credentials.
							wc2.Timeout = 15000;
							wc2.Credentials = new NetworkCredential(sWebUser, sWebPassword);
                                wc2.DownloadFile(new Uri(pic_download_Url), strPath);
                                ixleRex.C_Log.Print(strPath + ", check download picture  ," + DateTime.Now);
                                wc2.Dispose();
                            }
                        }
                        else
                        {
                            ixleRex.C_Log.Print("pic error " + DateTime.Now);
                        }
                    }
                    catch (Exception ex)
                    {
                        ixleRex.C_Log.Print("pic error=" + ex.Message.ToString() + DateTime.Now);
                    }

                }
            }

        }

        /// <summary>
        /// Resets every field of the shared account to null or false, so no request built afterward
        /// carries the old user's data.
        /// </summary>
        public static void ClearAccount()
        {
            _st_Account.csEmail = null;
            _st_Account.csPassword = null;
            _st_Account.csConfirmPassword = null;
            _st_Account.csMD5Password = null;
            _st_Account.csUserName = null;
            _st_Account.csCountry = null;
            _st_Account.csTelephone = null;
            _st_Account.csState = null;
            _st_Account.csStateCode = null;
            _st_Account.csCity = null;
            _st_Account.csZipcode = null;
            _st_Account.csAddress = null;
            _st_Account.csLanguageCodes = null;
            _st_Account.csReward = false;
            _st_Account.csLoginPlatform = null;
            _st_Account.csId = null;
        }
        /// <summary>
        /// Sends a registration query built by Product_Registration_PoseData. On success it marks
        /// the first product in the list with the given name as registered and sets its type from
        /// the reply. When that product was not already registered, the JSON held in Register_ForAI
        /// is also forwarded to another component. It returns true on success even when no product
        /// in the list has that name, and product_type then stays OTHER.
        /// </summary>
        public static bool Registration_Product(string csPostData, string sProductName, out string error_string, out DataCenter.REGISTER_PRODUCT_TYPE product_type)
        {
            ixleRex.C_Log.Print("Start Registry Product");
            error_string = "";


            product_type = DataCenter.REGISTER_PRODUCT_TYPE.OTHER;

            string inter_URL_AllInfo = inter_URL + csPostData;

            string strdownloadstring = String.Empty;
            strdownloadstring = WebPost(inter_URL_AllInfo);


            List<Struct.create_product> stRegisitry = JsonDeserialize<List<Struct.create_product>>("[" + strdownloadstring + "]");
            // Register_ForAI must hold the text for this same product, or the wrong data is
            // forwarded.
            List<Struct.registration_product> stforAIRegisitry = JsonDeserialize<List<Struct.registration_product>>("[" + DataCenter.Register_ForAI + "]");

            try
            {
                if (stRegisitry[0].status.ToLower() == "success")
                {
                    ixleRex.C_Log.Print("Registry Product success");
                    

                    // Only the first entry with a matching name is updated.
                    for (int i = 0; i < DataCenter._st_Registration.Count; i++)
                    {

                        if (DataCenter._st_Registration[i].csProductName == sProductName)
                        {
                            DataCenter.st_Registration Next_reg_ss = DataCenter._st_Registration[i];

                            // The data is forwarded only for a product that was not registered
                            // before, so repeating the call does not send it again.
                            if (Next_reg_ss.bIsRegistered)
                            {


                            }
                            else
                            {
                                if (stforAIRegisitry != null)
                                {
                                    ixleRex.C_Log.Print("Product Success");                                
                                    byte[] cRV_Registry1 = System.Text.Encoding.UTF8.GetBytes(CS_CommonAPI.C_JSON.JSONSerializer(stforAIRegisitry));
                                    // Array.Resize keeps the array's first 8 bytes and sizes it to
                                    // fit the payload. For example, a 120-byte payload gives a
                                    // 128-byte command with the payload at bytes 8 to 127.
                                    Array.Resize(ref DataCenter.CMD_LU_RegisterData, 8 + cRV_Registry1.Length);
                                    Array.Copy(cRV_Registry1, 0, DataCenter.CMD_LU_RegisterData, 8, cRV_Registry1.Length);
                                    CS_CommonAPI.C_Client.SendData(9999, DataCenter.CMD_LU_RegisterData);





                            }
                            }
                            // Set after the forwarding, whether or not the product was already
                            // registered.
                            Next_reg_ss.bIsRegistered = true;
                            Next_reg_ss.type = Compare_Type(stRegisitry[0].data.product);

                            product_type = Next_reg_ss.type;
                            // The list holds structs, so the changed copy has to be written back
                            // or the change would be lost.
                            DataCenter._st_Registration[i] = Next_reg_ss;
                            break;
                        }

                    }
                    // Also reached when no entry matched the name.
                    return true;
                }
                else
                {
                    error_string = stRegisitry[0].message;
                    ixleRex.C_Log.Print("Registry Product error:" + error_string);
                    return false;
                }
            }
            catch (Exception)
            {
                ixleRex.C_Log.Print("Registry Product exception");
                return false;
            }

        }


        /// <summary>
        /// Same request and reply handling as Registration_Product, but it only reports success and
        /// the product type. The registration list is not changed and nothing is forwarded.
        /// </summary>
        public static bool For_Reregistration_Product(string csPostData, string sProductName, out string error_string, out DataCenter.REGISTER_PRODUCT_TYPE product_type)
        {
            ixleRex.C_Log.Print("Start Reregistration Product");
            error_string = "";


            product_type = DataCenter.REGISTER_PRODUCT_TYPE.OTHER;

            string inter_URL_AllInfo = inter_URL + csPostData;

            string strdownloadstring = String.Empty;
            strdownloadstring = WebPost(inter_URL_AllInfo);


            List<Struct.create_product> stRegisitry = JsonDeserialize<List<Struct.create_product>>("[" + strdownloadstring + "]");
            List<Struct.registration_product> stforAIRegisitry = JsonDeserialize<List<Struct.registration_product>>("[" + DataCenter.Register_ForAI + "]");

            try
            {
                if (stRegisitry[0].status.ToLower() == "success")
                {
                    ixleRex.C_Log.Print("Reregistration success");

					product_type = Compare_Type(stRegisitry[0].data.product);
					return true;
                }
                else
                {
                    error_string = stRegisitry[0].message;
                    ixleRex.C_Log.Print("Reregistration error:" + error_string);
                    return false;
                }
            }
            catch (Exception)
            {
                ixleRex.C_Log.Print("Reregistration exception");
                return false;
            }

        }

        /// <summary>
        /// Returns the status file's text, which is the short date Create_Login_Status_File wrote,
        /// or "" when signed out.
        /// </summary>
        public static string Read_Last_Login_Date()
        {
            if (File.Exists(loginPath))
            {

                string time = File.ReadAllText(loginPath);
                return time;
            }
            else
            {
                return "";
            }
        }

        //Custom Caret

        public static void MoveCustomCaret(System.Windows.Controls.TextBox textbox, System.Windows.Controls.Border Caret)
        {

            // Positions a Border on a Canvas as a drawn caret at the text box's caret index.
            // Horizontally it is clamped between 20 units from the box's left and the inner right
            // edge. Vertically it follows the character's top. Both are offset by the box's margin
            // and Canvas position.
            double lTextBoxPadding = textbox.Padding.Right;
            Point lCoordinate = textbox.GetRectFromCharacterIndex(textbox.CaretIndex).Location;
            Thickness lTextBoxMargin = textbox.Margin;
            if (!Double.IsInfinity(lCoordinate.X))
            {
                // For example, with Width 200 and right padding 10 the limit is 189. A character
                // at X 195 puts the caret at 189, one at X 5 puts it at 20, and one at X 50 puts
                // it at 50 (before the margin and Canvas offsets).
                if (lCoordinate.X < 20)
                    Canvas.SetLeft(Caret, lTextBoxMargin.Left + 20 + Canvas.GetLeft(textbox));
                else if (lCoordinate.X > textbox.Width - lTextBoxPadding - 1)
                    Canvas.SetLeft(Caret, textbox.Width - lTextBoxPadding - 1 + lTextBoxMargin.Left + Canvas.GetLeft(textbox));
                else
                    Canvas.SetLeft(Caret, lCoordinate.X + lTextBoxMargin.Left + Canvas.GetLeft(textbox));
            }
            // An infinite coordinate, as in an empty Rect, leaves that axis where it was.
            if (!Double.IsInfinity(lCoordinate.Y))
            {
                Canvas.SetTop(Caret, lCoordinate.Y + lTextBoxMargin.Top + Canvas.GetTop(textbox));
            }
        }

        /* Compare Type String with DataCenter.REGISTER_PRODUCT_TYPE */

        public static DataCenter.REGISTER_PRODUCT_TYPE Compare_Type(string csType)
        {
            // Maps the server's category text to the product type enum. The match is exact and
            // case-sensitive, and several spellings map to the same type. Any other text, null
            // included, gives OTHER. For example, "Graphics Card" gives VGA, but "motherboard"
            // gives OTHER.
            DataCenter.REGISTER_PRODUCT_TYPE type = DataCenter.REGISTER_PRODUCT_TYPE.OTHER;
            switch (csType)
            {
                case "MB":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.MB;
                    break;
                case "Motherboard":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.MB;
                    break;
                case "VGA":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.VGA;
                    break;
                case "Graphics Card":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.VGA;
                    break;
                case "Notebook":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.NB;
                    break;
                case "NB":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.NB;
                    break;
                case "Monitor":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.MONITOR;
                    break;
                case "MONITOR":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.MONITOR;
                    break;
                case "AIO":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.AIO;
                    break;
                case "All-in-One PC":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.AIO;
                    break;
                case "All-in-One":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.AIO;
                    break;
                case "DESKTOP":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.DESKTOP;
                    break;
                case "Desktop":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.DESKTOP;
                    break;
                case "Gaming Gear":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.GEAR;
                    break;
                case "Vortex":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.VORTEX;
                    break;
                case "VORTEX":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.VORTEX;
                    break;
                case "Workstation":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.WORKSTATION;
                    break;
                case "WORKSTATION":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.WORKSTATION;
                    break;
                case "OTHER":
                    type = DataCenter.REGISTER_PRODUCT_TYPE.OTHER;
                    break;
                default:
                    break;
            }

            return type;
        }

        /// <summary>
        /// Empties the shared registration list in place. The same list object is kept, so every
        /// holder of a reference sees it empty.
        /// </summary>
        public static void Clear_Registration()
        {
            if (DataCenter._st_Registration != null)
            {
                if (DataCenter._st_Registration.Count != 0)
                    DataCenter._st_Registration.Clear();
            }

            return;
        }

        public static void Save_Login_Data(string source)
        {
			ixleRex.C_Log.Print("Save Login Data(1)");
			string inputData = _st_Account.csEmail;
            try
            {
                // Opening the writer empties the file first. Any other source name writes nothing,
                // so the file is left empty.
                StreamWriter sw = new StreamWriter(accountPath);
                if (source == "default")
                {
                    string inputData2 = null;
                    // A social sign-in that went through UserData_To_Account has csPassword ""
                    // (not null), but it is written by the social branch below, which does not
                    // read the password.
                    if (_st_Account.csPassword != null)
                    {
                        inputData2 = Class_MD5.getMd5Hash(_st_Account.csPassword);
                    }
                    else
                    {
                        inputData2 = _st_Account.csMD5Password;
                    }

                    sw.Write(inputData + "\n" + inputData2 + "\n" + source);
                    ixleRex.C_Log.Print("Save Login Data(2)");

                    
                }
                else if (source == "google" || source == "facebook")
                {
                    // The source id takes the place of the password hash on the second line.
                    string inputData2 = UserData.Id;
                    sw.Write(inputData + "\n" + inputData2 + "\n" + source);
					ixleRex.C_Log.Print("Save Login Data(3)");

				}



                sw.Close();
                sw.Dispose();
            }
            catch (Exception ex)
            {
				ixleRex.C_Log.Print("Save Login Data EX(1) " + ex.ToString());
			}
        }

        /// <summary>
        /// Returns the signed-in e-mail, or "none". An address already held in the account is
        /// returned without reading the file. Otherwise the file's first line must contain '@'. A
        /// missing file, a short file or any read error also gives "none".
        /// </summary>
        public static string Read_Login_Email(bool bLogined = false)
        {
            ixleRex.C_Log.Print("ReadLoginEmail(1)");
            if (File.Exists(accountPath))
            {
                ixleRex.C_Log.Print("ReadLoginEmail(2)");
                try
                {
                    // A held address without '@' is ignored and the file is read instead.
                    if (_st_Account.csEmail != null && _st_Account.csEmail.Contains('@'))
                    {
                        ixleRex.C_Log.Print("ReadLoginEmail(3)");
                        return _st_Account.csEmail;
                    }

                    string lines = File.ReadAllText(accountPath);
                    string[] em = lines.Split('\n');
                    // If the first line lacks '@' while bLogin is false, the file is rewritten
                    // from the current account using its saved source and read once more. A file
                    // with fewer than three lines throws at em[2], and the catch returns "none".
                    if (!em[0].Contains('@'))
                    {
                        if (!bLogin)
                        {
                            // Save_Login_Data empties the file when the source is neither
                            // "default" nor google/facebook, so the second read then finds no '@'.
                            Save_Login_Data(em[2]);
                            lines = File.ReadAllText(accountPath);
                            em = lines.Split('\n');
                            if (!em[0].Contains('@'))
                            {
                                ixleRex.C_Log.Print("ReadLoginEmail(4)");
                                return "none";

                            }
                        }
                        else
                        {
                            ixleRex.C_Log.Print("ReadLoginEmail(5)");
                            return "none";

                        }
                    }
                    string pdata = em[0];
                    // The '\r' of a CRLF file is removed before the address is stored in the
                    // account.
                    pdata = pdata.Replace("\r", string.Empty);
                    _st_Account.csEmail = pdata;

                    ixleRex.C_Log.Print("ReadLoginEmail(6)");


                    return pdata;
                }
                catch
                {
                    ixleRex.C_Log.Print("ReadLoginEmail EX(1)");
                    return "none";
                }
            }
            else
            {
                ixleRex.C_Log.Print("ReadLoginEmail(7)");
                return "none";
            }
        }

        /// <summary>
        /// Restores the saved sign-in from the account file. It needs '@' on the first line, a
        /// non-empty second line and a third line. "default" restores the e-mail and password hash,
        /// and google or facebook restore the social identity. It returns true even for another
        /// source name, with only the e-mail restored.
        /// </summary>
        public static bool Read_Login_Data(bool bLogined = false)
        {
            ixleRex.C_Log.Print("ReadLoginData(1)");
            if (File.Exists(accountPath))
            {
                ixleRex.C_Log.Print("ReadLoginData(2)");
                try
                {
                    string lines = File.ReadAllText(accountPath);
                    string[] em = lines.Split('\n');
                    // A file missing its third line throws at em[2] further down, and the catch
                    // returns false.
                    if (!em[0].Contains('@'))
                    {
                        ixleRex.C_Log.Print("ReadLoginData(3)");
                        return false;
                    }
                    // The second line holds the hash or source id. Without it, the sign-in cannot
                    // be restored.
                    if (String.IsNullOrEmpty(em[1]))
                    {
                        ixleRex.C_Log.Print("ReadLoginData(4)");
                        return false;
                    }

                    _st_Account.csEmail = em[0];

                    // The source is compared exactly, so a trailing '\r' from a CRLF file matches
                    // neither branch.
                    if (em[2] == "default")
                    {
                        _st_Account.csLoginPlatform = "default";
                        _st_Account.csMD5Password = em[1];
                    }
                    else if (em[2] == "google" || em[2] == "facebook")
                    {
                        // The social identity goes into UserData first, and UserData_To_Account
                        // then copies it into the account.
                        UserData.Email = em[0];
                        UserData.Id = em[1];
                        UserData.LoginPlatform = em[2];


                        UserData_To_Account();
                    }
                    ixleRex.C_Log.Print("ReadLoginData(5)");


                    // The e-mail line is stored as read, without the '\r' removal done in
                    // Read_Login_Email.
                    return true;
                }
                catch
                {
                    ixleRex.C_Log.Print("ReadLoginData EX(1)");
                    return false;
                }
            }
            else
            {
                ixleRex.C_Log.Print("ReadLoginData(6)");
                return false;
            }
        }

        /// <summary>
        /// Returns the second line of the account file with '\r' removed: the password hash, or the
        /// source id for social sign-in. A missing or one-line file gives "".
        /// </summary>
        public static string Read_Login_Password()
        {
			ixleRex.C_Log.Print("ReadLoginPW(1)");
			if (File.Exists(accountPath))
            {
				ixleRex.C_Log.Print("ReadLoginPW(2)");
				try
                {

                    string lines = File.ReadAllText(accountPath);
                    string[] em = lines.Split('\n');
                    string pdata = em[1];
                    pdata = pdata.Replace("\r", string.Empty);
                    return pdata;
                }
                catch
                {
					ixleRex.C_Log.Print("ReadLoginPassword EX(1)");
					return "";
                }
            }
            else
            {
				ixleRex.C_Log.Print("ReadLoginPW(3)");
				return "";
            }
        }
        /// <summary>
        /// Returns the third line, the source name, with '\r' removed, or "" when the file is
        /// missing or shorter than three lines.
        /// </summary>
        public static string Read_Login_Source()
        {
			ixleRex.C_Log.Print("ReadLoginSource(1)");
			if (File.Exists(accountPath))
            {
				ixleRex.C_Log.Print("ReadLoginSource(2)");
				try
                {
                    string lines = File.ReadAllText(accountPath);
                    string[] em = lines.Split('\n');
                    string pdata = em[2];



                    pdata = pdata.Replace("\r", string.Empty);

                    return pdata;
                }
                catch
                {
					ixleRex.C_Log.Print("ReadLoginSource EX(1)");
					return "";
                }
            }
            else
            {
				ixleRex.C_Log.Print("ReadLoginSource(3)");
				return "";
            }
        }
        /// <summary>
        /// Only the file's existence is tested, not its date, so a sign-in stays valid until the
        /// file is deleted.
        /// </summary>
        public static bool Check_Login_Status()
        {
            if (File.Exists(loginPath))
                return true;
            else
                return false;
        }
        /// <summary>
        /// File.Create replaces any existing file, so the stored date is always the latest sign-in,
        /// in the current culture's short date format.
        /// </summary>
        public static void Create_Login_Status_File()
        {
            using (FileStream fs = System.IO.File.Create(loginPath))
            {
                StreamWriter sw = new StreamWriter(fs);
                sw.Write(DateTime.Today.ToShortDateString());
                sw.Close();
                sw.Dispose();
            }
        }
        /// <summary>
        /// File.Delete does not throw when the file is already gone. Other errors, such as a locked
        /// file, are logged and the file is left in place.
        /// </summary>
        public static void Delete_Login_Status_File()
        {
			try
			{
				File.Delete(loginPath);
			}
			catch (Exception ex)
			{
				ixleRex.C_Log.Print("Delete Loginfile"+ex.ToString());
			}
        }
        /// <summary>
        /// Same existence flag as the login status file, for the never-show setting.
        /// </summary>
        public static bool Check_Never_Show_Status()
        {
			if (File.Exists(nevershowPath))
				return true;
			else
				return false;
		}
		/// <summary>
		/// Overwrites any existing flag file with today's short date.
		/// </summary>
		public static void Create_Never_Show_File()
		{
			using (FileStream fs = System.IO.File.Create(nevershowPath))
			{
				StreamWriter sw = new StreamWriter(fs);
				sw.Write(DateTime.Today.ToShortDateString());
				sw.Close();
				sw.Dispose();
			}
		}
		/// <summary>
		/// Clears the flag, and any error is only logged.
		/// </summary>
		public static void Delete_Never_Show_File()
		{
			try
			{
				File.Delete(nevershowPath);
			}
			catch (Exception ex)
			{
				ixleRex.C_Log.Print("Delete nevershow " + ex.ToString());
			}
		}

		/// <summary>
		/// The commands below differ only in their last byte. This one and the two after it go to
		/// the "MainUI" target.
		/// </summary>
		public static void Send_CMD_GotoMainFunction()
        {
            byte[] CMD_GotoMainFunction = new byte[] { 0x02, 0x00, 0x00, 0x01, 0xFF, 0xFF, 0xFF, 0x01 };
            DataCenter.Transfer_ToUI("MainUI", CMD_GotoMainFunction);


        }
        public static void Send_CMD_Login_GotoMainFunction()
        {
            byte[] CMD_LoginSuccess = new byte[] { 0x02, 0x00, 0x00, 0x01, 0xFF, 0xFF, 0xFF, 0x02 };
            DataCenter.Transfer_ToUI("MainUI", CMD_LoginSuccess);


        }
        public static void Send_CMD_Login()
        {
            byte[] CMD_Login_Status = new byte[] { 0x02, 0x00, 0x00, 0x01, 0xFF, 0xFF, 0xFF, 0x04 };
            DataCenter.Transfer_ToUI("MainUI", CMD_Login_Status);

        }
        /// <summary>
        /// Unlike the three commands above, this one goes to the "My Device" target.
        /// </summary>
        public static void Send_CMD_Logout()
        {
            byte[] CMD_Clear_LoginInfo = new byte[] { 0x02, 0x00, 0x00, 0x01, 0xFF, 0xFF, 0xFF, 0x03 };
            DataCenter.Transfer_ToUI("My Device", CMD_Clear_LoginInfo);





        }
        /// <summary>
        /// Appends one timestamped line to LogFilePath and writes the text to the console. Each
        /// call starts a new thread, so the caller never waits on file access. Lines from calls
        /// made close together may reach the file in any order.
        /// </summary>
        public static void Write_Log(string strLog)
        {
            new System.Threading.Thread(delegate ()
            {

                string Content = (DateTime.Now) + "\t" + strLog;
                Console.WriteLine(strLog);

                FileStream fs = null;
                DirectoryInfo dir = null;
                // Only one thread opens and writes the file at a time, so lines are never
                // interleaved.
                lock (_syncObject)
                {
                    FileInfo file = new FileInfo(LogFilePath);
                    dir = file.Directory;

                    if (!dir.Exists)
                        dir.Create();


                    // The first write creates the file. Later writes open it in Append mode.
                    if (!file.Exists)
                    {
                        fs = file.Create();
                    }
                    else
                    {
                        fs = new System.IO.FileStream(LogFilePath, System.IO.FileMode.Append);
                    }
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
                    sw.WriteLine(Content);
                    sw.Close();
                }
            }).Start();
        }
        /// <summary>
        ///   Send Email   
        /// </summary>
        public static void Send_EmailData()
        {

            string fill_Email = _st_Account.csEmail;
            // String.IsNullOrWhiteSpace already covers the empty string, so only a null or
            // whitespace-only address changes here.
            if (String.IsNullOrWhiteSpace(fill_Email)||fill_Email=="")
            {
                fill_Email = "";
            }

            ixleRex.C_Log.Print("Send Email(1) " + fill_Email);
            try
            {
                // An error while listing adapters is ignored, and whatever was built so far is
                // sent.
                foreach (string Mac in Get_MAC_Address1())
                {
                    fill_Email = fill_Email + "," + Mac;
                }
            }
			catch (Exception)
			{
			}
			try
            {
                byte[] cRV_SendEmail = System.Text.Encoding.UTF8.GetBytes(fill_Email);
                // Same framing as in Registration_Product: the command's first 8 bytes are kept
                // and the UTF-8 text follows from byte 8.
                Array.Resize(ref DataCenter.CMD_LU_RegisterData_SendEmail, 8 + cRV_SendEmail.Length);
                Array.Copy(cRV_SendEmail, 0, DataCenter.CMD_LU_RegisterData_SendEmail, 8, cRV_SendEmail.Length);
                CS_CommonAPI.C_Client.SendData(9999, DataCenter.CMD_LU_RegisterData_SendEmail);
                // Set only when the send returned without an exception.
                DataCenter.Login_SendData = true;
                ixleRex.C_Log.Print("Send Email(3) Done");
            }
            catch (Exception ex)
            {
                ixleRex.C_Log.Print("Send Email EX(2)" + ex.ToString());
            }
        }

        /// <summary>
        /// Encodes text with DES for log lines only, returning Base64. The text is written through
        /// a StreamWriter (UTF-8) into the encryptor, in the default CBC mode with PKCS7 padding.
        /// Any failure returns the literal "exception" rather than throwing.
        /// </summary>
        public static string DESEncrypt(string data, string key, string iv)
        {
            // The fixed suffixes are appended before ASCII encoding. The combined key and IV must
            // each come to 8 bytes, the DES key and block size, or CreateEncryptor throws and
            // "exception" is returned.
            key += "KEY0";
            iv += "IV00";

            byte[] bKey = System.Text.Encoding.ASCII.GetBytes(key);
            byte[] bIV = System.Text.Encoding.ASCII.GetBytes(iv);
            ixleRex.C_Log.Print("Start Code");
            try
            {
                System.Security.Cryptography.DESCryptoServiceProvider DES = new System.Security.Cryptography.DESCryptoServiceProvider();

                int KeySize = DES.KeySize;

                System.IO.MemoryStream mStream = new System.IO.MemoryStream();

                // FlushFinalBlock is called after the writer is flushed, so the last padded block
                // is in the memory stream before it is read.
                System.Security.Cryptography.CryptoStream cStream = new System.Security.Cryptography.CryptoStream(mStream, DES.CreateEncryptor(bKey, bIV), System.Security.Cryptography.CryptoStreamMode.Write);
                System.IO.StreamWriter sw = new System.IO.StreamWriter(cStream);
                sw.Write(data);
                sw.Flush();
                cStream.FlushFinalBlock();
                sw.Flush();

                ixleRex.C_Log.Print("End Code");

                // GetBuffer can be larger than the data written, so only the first Length bytes
                // are encoded.
                return Convert.ToBase64String(mStream.GetBuffer(), 0, (int)mStream.Length);

            }
            catch (Exception ex)
            {
                // Callers log this result directly, so a failed encoding shows up in the log as
                // "exception".
                ixleRex.C_Log.Print("En :" + ex);
                return "exception";
            }

        }

		
		/// <summary>
		/// The key and IV prefixes that DESEncrypt extends with its fixed suffixes. Every
		/// log-encoding call in this class passes these two fields.
		/// </summary>
		public static string DKey = "";
		public static string Div = "";

		public static string CountryReturn = "";

		public static bool bWeb = false;

		public static bool IsMyDevicePage = false;

		/// <summary>
		/// Stays "No" until Social_Login_Result sets one of its two marker values: one for an
		/// unknown social account and one for a signed-in account with unregistered products.
		/// </summary>
		public static string IsLoginGoogle = "No";
		public static bool IsFacebook = false;
		public static int IsDCv2Show = 1;


    }
}
