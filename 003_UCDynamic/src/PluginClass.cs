/*
 * Implements the IPlugin_UI contract for a device page by keeping all its state in static fields
 * on DataCenter and Class_Login. The host pushes in the component ID, platform info and a feedback
 * handler, calls MainEntry to set up logging and build the shared container, and then calls
 * MapToContent to place that container in a grid. Transfer_Command reads incoming byte commands,
 * clears the login state, or opens a registration or account popup. A popup opens from
 * MapToContent or from the show command, whichever finds both the page flag and the show flag set;
 * resetting IsLoginGoogle to "No" keeps the other path from opening it again.
 */
using CS_CommonAPI;
using ixleRex;
using System;
using System.Text;
using System.Windows.Controls;
using System.Windows;

namespace UC_Dynamic
{
    public class PluginClass : IPlugin_UI
    {
        // ComponentID: 元件模組 ID（唯一碼): Enum 每新增一功能就一定要新增ID
        // e.g. 所有OSD 定義為ID = 1
        //      圖形 與 影音都是 ID = 2  
        public void ComponentID(int ID)
        {
            // Kept in DataCenter so that Transfer_Command can tag the data it forwards through
            // C_Client.SendData.
            DataCenter.ComponentID = ID;
        }

        public string ComponentName()
        {
            return DataCenter.ComponentName;
        }

        public string[] FeatureName()
        {
            return DataCenter.FeatureName;
        }

        public string[] DisplayName()
        {
            return DataCenter.DisplayName;
        }

        /// <summary>
        /// Dyanmic Call
        /// </summary>
        /// <returns></returns>
        public int MainEntry()
        {
            // Logging is set up here first, so every later C_Log.Print call in this class writes
            // into a folder under the common application data path.
            C_Log.Init(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "\\\\PELRAVEL\\\\One Dragon Center\\\\MyDevice", "MyDevice");
            C_Log.Print("Enter My Device MainEntry");
          
            // Nothing below changes this, so the method always reports 1.
            int ret = 1;  // 1: Pass, -1: Fail    

            // MapToContent adds this same instance to the host grid, and the logout path in
            // Transfer_Command swaps its content, so MainEntry has to run before either of them.
            Class_Login._Container = new UC_Container();

            return ret;
        }

        // 當 UC 被 Load 在 Content 上的時候被 Call
        /// <summary>
        /// Dyanmic Call
        /// </summary>
        /// <param name="DisplayName"></param>
        /// <param name="Grid_Content"></param>
        public void MapToContent(string DisplayName, Grid Grid_Content)
        {
           
            // A later show command in Transfer_Command reads this to know the page is loaded;
            // nothing in this file sets it back to false.
            Class_Login.IsMyDevicePage = true;
           
            C_Log.Print("Enter My Device MapToContent");
            Grid_Content.Children.Add(Class_Login._Container);

            // The popup opens here only if a show command has already set IsDCv2Show to 1;
            // otherwise the matching branch in Transfer_Command opens it when that command
            // arrives.
            if (Class_Login.IsLoginGoogle == "PELRAVEL" && Class_Login.IsDCv2Show == 1)
            {
                C_Log.Print("Show PELRAVEL(1)");
                // This reads the first entry of _notRegister, so that collection must hold at
                // least one entry.
                DataCenter._Product_Registration = new UC_Product_Registration(DataCenter._notRegister[0]);
                DataCenter._W_RegisterPopContent.setUC(DataCenter._Product_Registration);
                DataCenter._W_RegisterPopContent.Show();
                // Resetting the marker keeps both this method and Transfer_Command from opening
                // the popup a second time.
                Class_Login.IsLoginGoogle = "No";
            }
            else if (Class_Login.IsLoginGoogle == "Google" && Class_Login.IsDCv2Show == 1)
            {
                C_Log.Print("Show Google(1)");
                Class_Login._CreateAccount = new UC_CreateAccount(UserData.LoginPlatform, UserData.Id);
                DataCenter._W_RegisterPopContent.setUC(Class_Login._CreateAccount);
                DataCenter._W_RegisterPopContent.Show();
                Class_Login.IsLoginGoogle = "No";
            }

            // The window is closed once and the flag is cleared, so a later mapping does not try
            // to close it again.
            if (Class_Login.IsFacebook)
            {
                Class_Login._W_FaceBook.Close();
                Class_Login.IsFacebook = false;
            }
        }

        /// <summary>
        /// Server Call
        /// </summary>
        public void Release()
        {
           
        }

        // 傳送 Struct Data 進來
        /// <summary>
        /// Dyanmic Call
        /// </summary>
        /// <param name="PlatformInfo"></param>
        public void Transfer_StructData(Struct_PlatformInfo PlatformInfo)
        {
            DataCenter.PlatformInfo = PlatformInfo;
        }

        // 小螢幕 Plugin 之間的 Data 交換
        /// <summary>
        /// Dynamic Call
        /// </summary>
        /// <param name="SourceData"></param>
        /// <returns></returns>
        public byte[] Transfer_Command(byte[] SourceData)
        {
            // A fixed 8-byte command; the check below compares it against the whole of SourceData,
            // so any extra trailing byte stops the match.
            byte[] CmdPictureInPictureOff = { 0x02, 0x00, 0x00, 0x01, 0xff, 0xff, 0xff, 0x03 };
            
            if (C_API.CompareBytes(SourceData, CmdPictureInPictureOff) == 0)
            {
                C_Log.Print("logout");
                
                // Only a session that is logged in gets cleared: both flags, the stored status
                // file, and the container content, which is switched to _RegisterLogin.
                if(Class_Login.Check_Login_Status() == true)
                {
                    Class_Login.Login_Status = false;
                    Class_Login.Popup_flag = false;
                    Class_Login.Delete_Login_Status_File();
                    Class_Login._Container.ReplaceUC(Class_Login._RegisterLogin);
                }
            }

            // Only the first 8 bytes are compared here, so the bytes after that header are a
            // payload.
            if (C_API.CompareBytes(SourceData, DataCenter.CMD_SendUWP_Version, 0, 8) == 0)
            {
                try
                {
                    // The raw command is forwarded before parsing, so a payload that fails to
                    // parse is still sent on.
                    C_Client.SendData(DataCenter.ComponentID, SourceData);
                    // The payload after the 8-byte header is decoded as UTF-8 and parsed as a
                    // version; for example, the header followed by "10.0.1" gives 10.0.1. An input
                    // that is too short or has a bad format throws and is logged.
                    byte[] Display = new byte[SourceData.Length - 8];
                    Array.Copy(SourceData, 8, Display, 0, Display.Length);
                    var Version = System.Version.Parse(Encoding.UTF8.GetString(Display));
                    
                }
                catch (Exception e)
                {
                    C_Log.Print("UWP Version Ex:" + e.ToString());
                }
            }

            if (C_API.CompareBytes(SourceData, DataCenter.CMD_DCv2_Show, 0, 8) == 0)
            {

                // MapToContent checks this flag, so a page mapped after this command still opens
                // its popup.
                Class_Login.IsDCv2Show = 1;
                
                C_Log.Print("DCv2 Show IsMyDevicePage:" + Class_Login.IsMyDevicePage.ToString());
                
                // These branches mirror the ones in MapToContent, but they need the page to be
                // mapped already; unlike that path, they set the window Uid to "2" before showing
                // it.
                if(Class_Login.IsLoginGoogle == "PELRAVEL" && Class_Login.IsMyDevicePage == true)
                {
                    C_Log.Print("Show PELRAVEL(2)");
                        
                    
                    DataCenter._Product_Registration = new UC_Product_Registration(DataCenter._notRegister[0]);
                    DataCenter._W_RegisterPopContent.setUC(DataCenter._Product_Registration);
                    DataCenter._W_RegisterPopContent.Uid = "2";
                    DataCenter._W_RegisterPopContent.Show();
                    Class_Login.IsLoginGoogle = "No";
                    

                }
                else if(Class_Login.IsLoginGoogle == "Google" && Class_Login.IsMyDevicePage == true)
                {
                    C_Log.Print("Show Google(2)");
                    Class_Login._CreateAccount = new UC_CreateAccount(UserData.LoginPlatform, UserData.Id);
                        
                        
                    DataCenter._W_RegisterPopContent.setUC(Class_Login._CreateAccount);
                    DataCenter._W_RegisterPopContent.Uid = "2";
                    DataCenter._W_RegisterPopContent.Show();
                    Class_Login.IsLoginGoogle = "No";
                   

                }
            }

            if (C_API.CompareBytes(SourceData, DataCenter.CMD_DCv2_Hide, 0, 8) == 0)
            {
                // Hiding only clears the flag; a popup that is already open stays open.
                Class_Login.IsDCv2Show = 0;
                C_Log.Print("DCv2 Hide");
            }


            // No reply bytes are returned for any command.
            return null;
        }

        // 小螢幕 Plugin 與 Main UI 之間的 Data 交換
        /// <summary>
        /// Dyanmic Call
        /// </summary>
        /// <param name="FeedBackHandler"></param>
        public void Transfer_ToUI(CommandHandler FeedBackHandler)
        {
            DataCenter.Transfer_ToUI = FeedBackHandler;
        }
    }
}
