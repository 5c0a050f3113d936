/*
 * Implements the host's plugin interface for the Mystic Light component. The host passes in the
 * component id, platform info and a feedback handler, asks for names, starts the component, places
 * its control into a grid, forwards byte commands and releases it. MainEntry creates the control,
 * then fetches the part list from the service on a background task before running the control's
 * own start-up. Transfer_Command matches the first 8 bytes of each incoming command against known
 * headers. It reacts to device plug events, a virtual key request, a version update and show/hide
 * notices.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using CS_CommonAPI;
using Microsoft.Win32;

namespace UC_Dynamic
{
    public class PluginClass : IPlugin_UI
    {
        public void ComponentID(int ID)
        {

            // Every later C_Client.SendData call uses this value, so the host must set it before
            // MainEntry sends its first request.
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
        /// MainEntry - 執行啓始
        /// </summary>
        /// <returns></returns>
        public int MainEntry()
        {
            Byte[] ByteBuffer;

            Int32 GetInitialized = 0;
            // The control is created on the calling thread before the task starts, so MapToContent
            // can add it to the grid right away.
            DataCenter._Mystic_Light = new UC_Mystic_Light();

            Byte[] CMD_UI_Get_List_PartItem = new Byte[] { 0x01, 0x01 };
            Int32 GetDataCount = 0;

            Task.Factory.StartNew(() =>
            {
                DataCenter.List_Struct_PartItem = new List<Struct_PartItem>();

                // Polls up to 90 times with a 1 second pause, so the wait for the part list lasts
                // about 90 seconds at most. A non-empty SSimulationData registry value ends the
                // wait early without data.
                while (GetDataCount < 90)
                {
                    ByteBuffer = C_Client.SendData(DataCenter.ComponentID, CMD_UI_Get_List_PartItem);
                    // A reply of 2 bytes or fewer is treated as not ready. Anything longer is
                    // parsed as an ASCII JSON list of Struct_PartItem.
                    if (ByteBuffer.Length > 2)
                    {
                        DataCenter.List_Struct_PartItem = C_JSON.JSONDeSerializer<List<Struct_PartItem>>(System.Text.Encoding.ASCII.GetString(ByteBuffer));
                        break;
                    }
                    else
                    {
                        if (C_Registry.GetKeyValue(@"Component\Mystic_Light\LED", "SSimulationData") != "")
                        {
                            break;
                        }
                        else
                        {
                            GetDataCount++;
                            Thread.Sleep(1000);
                        }
                    }
                }

                // Runs after the loop whether or not a list arrived. Its result goes only into the
                // captured local, so the caller never sees it.
                GetInitialized = DataCenter._Mystic_Light.MainEntry();          
            });

            // The method returns 9999 at once, without waiting for the task.
            GetInitialized = 9999;
            return GetInitialized;
        }

        public void MapToContent(String DisplayName, Grid Grid_Content)
        {
            Grid_Content.Children.Add(DataCenter._Mystic_Light);
        }

        public void Release()
        {
            // Only the first chipset of the first part item is checked for the NUC126_B931 case.
            if(MainData.List_PartItem.Count > 0 )
            {
                if(MainData.List_PartItem[0].Chipest[0] == EnumChipest.NUC126_B931)
                {
                    MainData.SetRegKey("LED", "Ti5_UI", "0", RegistryValueKind.String);
                }
            }

            if(MainData.List_PartItem.FindIndex(x => x.MainDevice == "VID_1038&PID_1136") > -1)
            {
                MainData.SetRegKey("LED", "MEG38_UI", "0", RegistryValueKind.String);
                try
                {
                    // The name contains MEG38_OLEDBTNEventWatcher, which is how StopWatcher picks
                    // that watcher. Any exception is ignored.
                    C_Watcher.StopWatcher("MEG38_OLEDBTNEventWatcher_EventArrived");
                }
                catch { }

            }
        }

        public void Transfer_StructData(Struct_PlatformInfo PlatformInfo)
        {
            DataCenter.PlatformInfo = PlatformInfo;
        }

        public byte[] Transfer_Command(byte[] SourceData)
        {
            if (SourceData != null)
            {
                Byte[] ListenMagic;

                #region Detect Device Status
                // A zero result from CompareBytes counts as a header match. The bytes after the
                // 8-byte header are the ASCII PnP device id.
                if (C_API.CompareBytes(SourceData, MainData.CMD_USB_CreationEvent, 0, 8) == 0)
                {
                    String STR_PNPDeviceID = Encoding.ASCII.GetString(SourceData, 8, SourceData.Length - 8);
                    if (MainData.main_window != null)
                    {
                        // Part item types 1 and 2 route to different handlers, and any other type
                        // drops the event.
                        switch (MainData.iPartItemType)
                        {
                            case 1:
                                MainData.main_window.USBEventWatcher_EventArrived("__InstanceCreationEvent", STR_PNPDeviceID);
                                break;

                            case 2:
                                MainData.main_window.PELRAVEL_USBEventWatcher_EventArrived("__InstanceCreationEvent", STR_PNPDeviceID);
                                break;
                        }
                    }
                }
                else if (C_API.CompareBytes(SourceData, MainData.CMD_USB_DeletionEvent, 0, 8) == 0)
                {
                    String STR_PNPDeviceID = Encoding.ASCII.GetString(SourceData, 8, SourceData.Length - 8);
                    if (MainData.main_window != null)
                    {
                        switch (MainData.iPartItemType)
                        {
                            case 1:
                                MainData.main_window.USBEventWatcher_EventArrived("__InstanceDeletionEvent", STR_PNPDeviceID);
                                break;

                            case 2:
                                MainData.main_window.PELRAVEL_USBEventWatcher_EventArrived("__InstanceDeletionEvent", STR_PNPDeviceID);
                                break;
                        }
                    }
                }

                #endregion

                #region Fn+VV Support
                /***CMD: Get Virtual key***/
                ListenMagic = new byte[] { 0x03, 0, 0, 0x01, 0xFF, 0xFF, 0xFF, 0x01 };
                // The reply reuses this header. The array grows to 8 plus the UTF-8 length of
                // str_device, which is copied in after the header. For example, a 5-byte string
                // gives a 13-byte reply sent to MainUI.
                if (C_API.CompareBytes(SourceData, ListenMagic, 0, 8) == 0)
                {
                    Byte[] Byte_feedback = Encoding.UTF8.GetBytes(DataCenter.str_device);
                    Array.Resize(ref ListenMagic, 8 + Byte_feedback.Length);
                    Array.Copy(Byte_feedback, 0, ListenMagic, 8, Byte_feedback.Length);
                    DataCenter.Transfer_ToUI("MainUI", ListenMagic);
                    MainData.SetRegKey("LED", "Show_ML_AB", DataCenter.str_device, RegistryValueKind.String);
                }
                #endregion
                
                #region Device Control
                /***CMD: Set UWP version***/
                if (C_API.CompareBytes(SourceData, DataCenter.CMD_SendUWP_Version, 0, 8) == 0)
                {
                    C_Client.SendData(DataCenter.ComponentID, SourceData);
                    Byte[] tmpByte = new Byte[SourceData.Length - 8];
                    Array.Copy(SourceData, 8, tmpByte, 0, tmpByte.Length);
                    DataCenter.sUWP_Version = Version.Parse(System.Text.Encoding.UTF8.GetString(tmpByte));
                  }
                #endregion
                #region DC2.0

                // These checks are not chained to the blocks above, so each header is tested on
                // every call.
                if (C_API.CompareBytes(SourceData, MainData.CMD_DCv2_Hide, 0, 8) == 0)
                {
                    try
                    {
                        if (MainData.main_window != null)
                        {
                            MainData.main_window.SetAnimationState(false);
                        }
                    }
                    catch { }
                }
                else if (C_API.CompareBytes(SourceData, MainData.CMD_DCv2_Show, 0, 8) == 0)
                {
                    try
                    {
                        if (MainData.main_window != null)
                        {
                            MainData.main_window.SetAnimationState(true);
                        }
                    }
                    catch { }
                }
                #endregion
            }

            // Every command gets a null return value. The only reply path here is the
            // Transfer_ToUI call in the virtual key branch.
            return null;
        }

        public void Transfer_ToUI(CommandHandler FeedBackHandler)
        {
            // This handler must be set before a virtual key request arrives, since that branch
            // calls it without a null check.
            DataCenter.Transfer_ToUI = FeedBackHandler;
        }
    }
}
