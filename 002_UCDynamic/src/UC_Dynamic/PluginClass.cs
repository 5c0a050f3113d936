/*
 * Acts as the plugin entry point the host calls through IPlugin_UI, and each method copies values
 * into or out of DataCenter. MainEntry must run before MapToContent, because MainEntry creates the
 * control that MapToContent adds to the host grid. Transfer_Command reacts to a single command and
 * always returns null.
 */
using System;
using System.Windows.Controls;
using CS_CommonAPI;

namespace UC_Dynamic
{
    public class PluginClass : IPlugin_UI
    {
        public void ComponentID(int ID)
        {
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
        public int MainEntry() //Return 主頁按鈕順序
        {
            DataCenter._UwpApp = new UC_NB_MicrosoftAPP();
            return 3003;
        }
        public void MapToContent(string DisplayName, Grid Grid_Content)
        {
            Grid_Content.Children.Add(DataCenter._UwpApp);
        }
        public void Release()
        {

        }

        public void Transfer_StructData(Struct_PlatformInfo PlatformInfo)
        {
            DataCenter.PlatformInfo = PlatformInfo;
        }

        public byte[] Transfer_Command(byte[] SourceData)
        {
            if (SourceData == null) return null;
            // Acts only when C_API.CompareBytes, called with offset 0 and length 8, returns 0
            // against CMD_SendUWP_Version. The bytes after the first eight are read as UTF-8
            // version text.
            if (C_API.CompareBytes(SourceData, DataCenter.CMD_SendUWP_Version, 0, 8) == 0)
            {
                try
                {
                    var tmpTool = C_Registry.GetKeyValue("Component\\SDK", "Version");
                    if (tmpTool != null)
                    {
                        var tmpVer = new Version(tmpTool);
                        // The literal 0311 is the decimal number 311 in C#. A registry version of
                        // "2.2021.311.1" or higher passes, while "2.2020.999.0" fails because its
                        // second part, 2020, is below 2021.
                        if (tmpVer >= new Version(2, 2021, 0311, 1))
                        {
                            // The command is forwarded before the version text is parsed. If the
                            // text is not a valid version, it has still been sent, Version.Parse
                            // throws into the empty catch, and UWP_Version keeps its earlier
                            // value.
                            C_Client.SendData(DataCenter.ComponentID, SourceData);
                            byte[] UWP_Data = new byte[SourceData.Length - 8];
                            Array.Copy(SourceData, 8, UWP_Data, 0, UWP_Data.Length);
                            DataCenter.UWP_Version = Version.Parse(System.Text.Encoding.UTF8.GetString(UWP_Data));
                        }
                    }
                }
                catch { }
            }

            return null;
        }

        public void Transfer_ToUI(CommandHandler FeedBackHandler)
        {
            DataCenter.Transfer_ToUI = FeedBackHandler;
        }

        public void Execute_Command(EventHandler FeedBackHandler)
        {
            DataCenter.EventHandler_Command = FeedBackHandler;
        }
    }
}
