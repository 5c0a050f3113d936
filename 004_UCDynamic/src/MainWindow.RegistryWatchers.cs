/*
 * Turns WMI registry-change events under HKEY_LOCAL_MACHINE into UI updates for the lighting
 * control. StartWatcher builds a RegistryValueChangeEvent query for one registry value, chosen by
 * the callback's method name. StopWatcher tears the matching watcher down again, and the four
 * watcher fields are keyed by that same name. The LED_Sync handler reloads the current device's
 * profile into the UI when another component writes a listed code, then clears LED_Sync. The
 * LED_PreSync handler removes a device from its sync group and restarts the sync threads. Both
 * handlers send their UI work through a dispatcher, because ManagementEventWatcher raises
 * EventArrived on a background thread.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Win32;
using CS_DynamicLighting;
using System.Linq;
using Label = System.Windows.Controls.Label;
using TextBox = System.Windows.Controls.TextBox;

namespace UC_Dynamic
{
    public partial class MainWindow : System.Windows.Controls.UserControl
    {
        #region Watch Event

        /// <summary>
        /// Handles a change to LED_Sync under MultiDeviceKey. It reads the written code, checks it
        /// against the listed codes and the current part's tag, and reloads that device's profile
        /// on the UI thread.
        /// </summary>
        internal void RegEvent_MultiDeviceWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            // The whole handler does nothing unless the LED MultiDevice value reads "0".
            if (MainData.GetRegKey("LED", "MultiDevice") == "0")
            {
                // The value is read on the watcher thread, and the queued lambda captures this
                // copy, so clearing LED_Sync later does not change what gets loaded.
                string sReg = MainData.GetExternalKeyValue(MultiDeviceKey, "LED_Sync");

                //以下sReg值列出各PID是為了控管只有監控LED_Sync值為本UC PID的時候才會執行內部動作
                //以待其他UC也有使用相同LED_Sync值的時候不會有互相影響的情形發生
                if (sReg.IndexOf("0D20") > -1 || sReg.IndexOf("0B70") > -1 || sReg.IndexOf("0B80") > -1 ||
                    sReg.IndexOf("0B40") > -1 || sReg.IndexOf("0B50") > -1 || sReg.IndexOf("0B60") > -1 ||
                    sReg.IndexOf("0B30") > -1 || sReg.IndexOf("0B5A") > -1 || sReg.IndexOf("0B5B") > -1 ||
                    sReg.IndexOf("0B5C") > -1 || sReg.IndexOf("0B7A") > -1 || sReg.IndexOf("0D50") > -1 ||
                    sReg.IndexOf("0D60") > -1 || sReg.IndexOf("0D7A") > -1 || sReg.IndexOf("0D7B") > -1 ||
                    sReg.IndexOf("0D7C") > -1 || sReg.IndexOf("0D70") > -1 ||  sReg.IndexOf("0D11") > -1 ||
                    sReg.IndexOf("0D30") > -1 || sReg.IndexOf("0D41") > -1 || sReg.IndexOf("0D4B") > -1 ||
                    sReg.IndexOf("0750") > -1 ||
                    sReg.IndexOf("0D4C") > -1 || sReg.IndexOf("0D2E") > -1 || sReg.IndexOf("2871") > -1) 
                {
                    // The tag is split here, outside the lambda, so the queued work uses the tag
                    // as it stood when the event arrived. The second field, at index 1, must
                    // contain the written code for a reload to happen.
                    string[] strCheck = CurrentPartTag.Split('|');

                    // UI controls and the Multimedia loaders are touched only inside this call,
                    // which runs on the application's dispatcher thread.
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // A reload needs the AllSync box unchecked and the current part's tag to
                        // name the same device. For example, if the code is found in the tag's
                        // second field, IndexOf returns at least 0 and the branch runs.
                        if (AllSync.IsChecked == false && strCheck[1].IndexOf(sReg) > -1)
                        {
                            // The first branch that matches wins, so a value that contains several
                            // codes loads only the earliest one in this chain. Every code accepted
                            // by the outer test has a branch here.
                            if (sReg.IndexOf("0D20") > -1)
                                Multimedia.GM20_UILoadDataFromProfile();
                            else if (sReg.IndexOf("0B70") > -1)
                                Multimedia.GK70_UILoadDataFromProfile(CS_DynamicLighting.GK7080.GK70);
                            else if (sReg.IndexOf("0B80") > -1)
                                Multimedia.GK70_UILoadDataFromProfile(CS_DynamicLighting.GK7080.GK80);
                            else if (sReg.IndexOf("0B40") > -1)
                            {
                                // This pause blocks the dispatcher thread for 100 ms before the
                                // loader runs. The other pauses below do the same for 200 ms.
                                System.Threading.Thread.Sleep(100);
                                Multimedia.GK40_UILoadDataFromProfile();
                            }
                            else if (sReg.IndexOf("0B50") > -1)
                                Multimedia.GK50_UILoadDataFromProfile();
                            else if (sReg.IndexOf("0B60") > -1)
                            {
                                System.Threading.Thread.Sleep(200);
                                Multimedia.GK60_UILoadDataFromProfile();
                            }
                            else if (sReg.IndexOf("0B30") > -1)
                                Multimedia.GK30_LoadDataFromProfile();
                            else if (sReg.IndexOf("0B5A") > -1)
                            {
                                // Each IsSync flag is cleared just before its device loads. It
                                // stays false until the shared reset at the end of this lambda, so
                                // it covers the loader, the registry clears and the button click.
                                IsSyncGk50LP = false;
                                Multimedia.GK50LP_LoadDataFromProfile();
                            }
                            else if (sReg.IndexOf("0B5B") > -1)
                            {
                                IsSyncGk50E = false;
                                Multimedia.GK50E_LoadDataFromProfile();
                            }
                            else if (sReg.IndexOf("0B5C") > -1)
                            {
                                IsSyncGk50LP_TKL = false;
                                Multimedia.GK50LP_TKL_LoadDataFromProfile();
                            }
                            else if (sReg.IndexOf("0B7A") > -1)
                            {
                                IsSyncGk71 = false;
                                Multimedia.GK71_LoadDataFromProfile();
                            }
                            else if (sReg.IndexOf("0D11") > -1)
                            {
                                IsSyncGm11 = false;
                                System.Threading.Thread.Sleep(200);
                                Multimedia.GM11_LoadDataFromProfile();
                            }
                            else if (sReg.IndexOf("0D2E") > -1)
                                Multimedia.GM20Eilte_LoadDataFromProfile();
                            else if (sReg.IndexOf("0D30") > -1)
                            {
                                IsSyncGm30 = false;
                                System.Threading.Thread.Sleep(200);
                                Multimedia.GM30_LoadDataFromProfile();
                            }
                            else if (sReg.IndexOf("0D41") > -1)
                            {
                                IsSyncGm41 = false;
                                System.Threading.Thread.Sleep(200);
                                Multimedia.GM41_LoadDataFromProfile();
                            }
                            else if (sReg.IndexOf("0D4B") > -1 || sReg.IndexOf("0D4C") > -1)
                            {
                                System.Threading.Thread.Sleep(200);
                                // Both of these codes share one loader.
                                Multimedia.GM41W_LoadDataFromProfile();
                            }
                            else if (sReg.IndexOf("0D50") > -1)
                            {
                                IsSyncGm50 = false;
                                System.Threading.Thread.Sleep(200);
                                Multimedia.GM50_UILoadDataFromProfile_LED();
                                // This is the only branch that also clears SettingData after
                                // loading.
                                MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                            }
                            else if (sReg.IndexOf("0D60") > -1)
                                Multimedia.GM70_UILoadDataFromProfile("VID_0D22&PID_0D60");
                            else if (sReg.IndexOf("0D7A") > -1)
                                Multimedia.GM70_UILoadDataFromProfile("VID_0D22&PID_0D7A");
                            else if (sReg.IndexOf("0D7B") > -1)
                                Multimedia.GM70_UILoadDataFromProfile("VID_0D22&PID_0D7B");
                            else if (sReg.IndexOf("0D7C") > -1)
                                Multimedia.GM70_UILoadDataFromProfile("VID_0D22&PID_0D7C");
                            else if (sReg.IndexOf("0D70") > -1)
                                Multimedia.GM70_UILoadDataFromProfile("VID_0D22&PID_0D70");
                            else if(sReg.IndexOf("2871") > -1)
                                Multimedia.UiLoadDataFromProfile_GH70();
                            else if (sReg.IndexOf("0750") > -1)
                                Multimedia.UiLoadDataFromProfile_GH50();

                            // These three ML_UI values are cleared after whichever branch ran.
                            MainData.SetRegKey("LED", "ML_UI_Apply", "", RegistryValueKind.String);
                            MainData.SetRegKey("LED", "ML_UI_Switch", "", RegistryValueKind.String);
                            MainData.SetRegKey("LED", "ML_UI_ApplyProfile", "", RegistryValueKind.String);

                            //set button sync
                            MainData.SetSubSyncStatus(MainData.List_PartItem[CurrentPartIndex].MainDevice, 2, MainData.List_PartItem[CurrentPartIndex].Index);
                            SetAnimationOn();

                            // Simulates a click, with null event args, on each non-null stack
                            // button whose full tag equals CurrentPartTag. This refreshes that
                            // part's view after the sync status and animation are set.
                            for (int i = 0; i < StackButtonArray.Length; i++)
                            {
                                if(StackButtonArray[i] != null)
                                    if (StackButtonArray[i].stack_button.Tag.ToString() == CurrentPartTag)
                                    {
                                        stack_button_Click(StackButtonArray[i].stack_button, null);
                                    }
                            }

                            // All eight flags are set back to true whatever branch ran, including
                            // those the branch never cleared.
                            IsSyncGm50 = true;
                            IsSyncGm11 = true;
                            IsSyncGm30 = true;
                            IsSyncGm41 = true;
                            IsSyncGk50LP = true;
                            IsSyncGk50E = true;
                            IsSyncGk50LP_TKL = true;
                            IsSyncGk71 = true;
                        }
                    }));
                    // This clear runs as soon as the UI work is queued, possibly before that work
                    // runs. Writing the empty string can raise this event again, but an empty
                    // value contains none of the codes, so that pass does nothing.
                    MainData.SetExternalKeyValue(MultiDeviceKey, "LED_Sync", string.Empty, RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// Handles a change to LED_PreSync under MultiDeviceKey. If the named device belongs to a
        /// sync group, it is taken out of the group on the UI thread, with the sync threads stopped
        /// and restarted around the change.
        /// </summary>
        internal void RegEvent_LED_PreSync_Watcher_EventArrived(object sender, System.Management.EventArrivedEventArgs e)
        {
            //取得最新的 LED_PreSync 值
            string sReg = MainData.GetExternalKeyValue(MultiDeviceKey, "LED_PreSync");

            // An empty or null value means no device was named, so nothing happens.
            if (!string.IsNullOrEmpty(sReg))
            {
                //取得本身支援MultiDeviceLED的裝置在MainData.List_PartItem中的index
                int nSelIndex = MainData.List_PartItem.FindIndex(x => x.MainDevice.IndexOf(sReg) > -1);

                // FindIndex returns the first item whose MainDevice contains the value, or -1 if
                // there is none. Only that first match is handled.
                if (nSelIndex > -1 && nSelIndex < MainData.List_PartItem.Count)
                {
                    // list_All holds groups of List_PartItem indexes, and the first group that
                    // contains the index is acted on.
                    foreach (List<int> SyncList in list_All)
                    {
                        bool isInList = false;

                        for (int i = 0; i < SyncList.Count; i++)
                        {
                            if (SyncList[i] == nSelIndex)
                            {
                                isInList = true;
                                break;
                            }
                        }

                        if (isInList)
                        {
                            // Sync threads and checkboxes are UI-side state, so the change is
                            // queued to this control's dispatcher.
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                //先將服務中運作著的Sync的執行緒停止
                                StopAllSyncThread();

                                //由於list_ALL中的SyncCheck和OnOrOff狀態修改後會自行更動，故在此處Game Center作為最上層控制端將其改為off最為簡單
                                for (int i = 0; i < StackButtonArray.Length; i++)
                                {
                                    // The third tag field, at index 2, holds the item's index as
                                    // text. For example, nSelIndex 3 matches a tag whose third
                                    // field is "3". Only the first matching button is unchecked.
                                    if (StackButtonArray[i] != null && StackButtonArray[i].stack_button.Tag.ToString().Split('|')[2] == nSelIndex.ToString())
                                    {
                                        StackButtonArray[i].SyncCheck.IsChecked = false; //修改該裝置的Check屬性
                                        break;
                                    }
                                }

                                //重組SyncList清單，並經由ChangeAllLists()重新整理所有群組
                                List<int> newList = new List<int>();
                                // A one-element list holding just this index, passed with -1, is
                                // what ChangeAllLists receives to rebuild the groups.
                                newList.Add(nSelIndex);
                                // The threads are restarted after this call, so they pick up the
                                // rebuilt groups rather than the old ones.
                                ChangeAllLists(newList, -1);

                                //最後將所有Item的Sync迴圈再重新啟動執行
                                StartAllSyncThread();
                            }));

                            // Returning here means only one UI update is queued, even if the index
                            // appears in more than one group.
                            return; //跳出LED_PreSync_Watcher_EventArrived方法
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The HKEY_LOCAL_MACHINE subkey path of this project, used by the watchers' KeyPath
        /// filters.
        /// </summary>
        public static String PELRAVEL_Project_Path
        {
            get 
            {
                // On a 64-bit OS the path goes through Wow6432Node, where Windows redirects a
                // 32-bit process's HKLM\SOFTWARE writes. The watched path therefore follows that
                // redirected location.
                if (Environment.Is64BitOperatingSystem)
                {
                    return "SOFTWARE\\Wow6432Node\\PELRAVEL\\" + Project_Name;
                }
                else
                {
                    return "SOFTWARE\\PELRAVEL\\" + Project_Name;
                }
            }   
        }
        /// <summary>
        /// Starts a watcher for the callback's event, picked by a substring of the callback's
        /// method name. A name that matches none of the four substrings starts nothing.
        /// </summary>
        public void StartWatcher(Delegate_EventWatcher In_CallbackFun)
        {
            // MethodInfo.ToString gives the return type, method name and parameter types, for
            // example "Void RegEvent_LEDWatcher_EventArrived(...)". Each branch tests this text
            // for a substring.
            string sMethodName = Convert.ToString(In_CallbackFun.Method);
            // Any existing watcher for the same name is disposed first, so a repeated start
            // replaces it instead of running two watchers.
            StopWatcher(sMethodName);
            if (sMethodName.IndexOf("RegEvent_CorsairSDKWatcher") > -1)
            {
                // WQL string literals treat a backslash as an escape, so every backslash in
                // KeyPath is doubled. For example, SOFTWARE\PELRAVEL\X\LED is sent as
                // SOFTWARE\\PELRAVEL\\X\\LED.
                WqlEventQuery RegEvent_Corsair_SDK_Query = new WqlEventQuery("SELECT * FROM RegistryValueChangeEvent WHERE Hive = 'HKEY_LOCAL_MACHINE' AND KeyPath = '" + (PELRAVEL_Project_Path + "\\LED").Replace("\\", "\\\\") + "' AND ValueName = 'CORSAIR_SDK_FLAG'");
                // The callback is attached before Start, so the first change after Start can reach
                // it.
                RegEvent_Corsair_SDK_Watcher = new ManagementEventWatcher(RegEvent_Corsair_SDK_Query);
                RegEvent_Corsair_SDK_Watcher.EventArrived += new EventArrivedEventHandler(In_CallbackFun);
                RegEvent_Corsair_SDK_Watcher.Start();
            }

            //不同RGBMonitor object監控不同MultiDeviceKey的機制，如此RGBMonitor object才不會互相佔據event導致event無法觸發
            if (sMethodName.IndexOf("RegEvent_MultiDeviceWatcher") > -1)
            {
                WqlEventQuery RegEvent_MultiDevice_Query = new WqlEventQuery("SELECT * FROM RegistryValueChangeEvent WHERE Hive = 'HKEY_LOCAL_MACHINE' AND KeyPath = '" + MultiDeviceKey.Replace("\\", "\\\\") + "' AND ValueName = 'LED_Sync'");
                RegEvent_MultiDevice_Watcher = new ManagementEventWatcher(RegEvent_MultiDevice_Query);
                RegEvent_MultiDevice_Watcher.EventArrived += new EventArrivedEventHandler(In_CallbackFun);
                RegEvent_MultiDevice_Watcher.Start();
            }

            if (sMethodName.IndexOf("RegEvent_LED_PreSync_Watcher") > -1)
            {
                // This watcher and the LED_Sync watcher watch the same MultiDeviceKey, filtered by
                // different ValueName values.
                WqlEventQuery RegEvent_LED_PreSync_Query = new WqlEventQuery("SELECT * FROM RegistryValueChangeEvent WHERE Hive = 'HKEY_LOCAL_MACHINE' AND KeyPath = '" + MultiDeviceKey.Replace("\\", "\\\\") + "' AND ValueName = 'LED_PreSync'");
                RegEvent_LED_PreSync_Watcher = new ManagementEventWatcher(RegEvent_LED_PreSync_Query);
                RegEvent_LED_PreSync_Watcher.EventArrived += new EventArrivedEventHandler(In_CallbackFun);
                RegEvent_LED_PreSync_Watcher.Start();
            }

            if (sMethodName.IndexOf("RegEvent_LEDWatcher") > -1)
            {
                // Watches SettingData under the project's LED subkey, the same key the SDK-flag
                // watcher filters on.
                WqlEventQuery RegEvent_LED_Query = new WqlEventQuery("SELECT * FROM RegistryValueChangeEvent WHERE Hive = 'HKEY_LOCAL_MACHINE' AND KeyPath = '" + (PELRAVEL_Project_Path + "\\LED").Replace("\\", "\\\\") + "' AND ValueName = 'SettingData'");
                RegEvent_LED_Watcher = new ManagementEventWatcher(RegEvent_LED_Query);
                RegEvent_LED_Watcher.EventArrived += new EventArrivedEventHandler(In_CallbackFun);
                RegEvent_LED_Watcher.Start();
            }
        }
        /// <summary>
        /// Stops and releases the watcher whose name substring appears in MethodName. A missing
        /// watcher is skipped, so calling this when nothing is running is harmless.
        /// </summary>
        public void StopWatcher(string MethodName)
        {
            if (MethodName.IndexOf("RegEvent_CorsairSDKWatcher") > -1)
            {
                if (RegEvent_Corsair_SDK_Watcher != null)
                {
                    // The watcher is stopped before Dispose, and the field is then set to null, so
                    // later start and stop calls treat the watcher as absent.
                    RegEvent_Corsair_SDK_Watcher.Stop();
                    RegEvent_Corsair_SDK_Watcher.Dispose();
                    RegEvent_Corsair_SDK_Watcher = null;
                }
            }

            if (MethodName.IndexOf("RegEvent_MultiDeviceWatcher") > -1)
            {
                if (RegEvent_MultiDevice_Watcher != null)
                {
                    RegEvent_MultiDevice_Watcher.Stop();
                    RegEvent_MultiDevice_Watcher.Dispose();
                    RegEvent_MultiDevice_Watcher = null;
                }
            }

            if (MethodName.IndexOf("RegEvent_LED_PreSync_Watcher") > -1)
            {
                if (RegEvent_LED_PreSync_Watcher != null)
                {
                    RegEvent_LED_PreSync_Watcher.Stop();
                    RegEvent_LED_PreSync_Watcher.Dispose();
                    RegEvent_LED_PreSync_Watcher = null;
                }
            }

            if (MethodName.IndexOf("RegEvent_LEDWatcher") > -1)
            {
                if (RegEvent_LED_Watcher != null)
                {
                    RegEvent_LED_Watcher.Stop();
                    RegEvent_LED_Watcher.Dispose();
                    RegEvent_LED_Watcher = null;
                }
            }

        }
        #endregion

        #region Feedback & Show Values & Get Values

        //This function is system to load while sync from other component
        private void FeedBack_CurValue(int OptionIndex, int CurValue)
        {
            if (!StartFeedBack_CurValue)
            {
                StartFeedBack_CurValue = true;
                StartFeedBack_CurValue = false;
            }
        }
        #endregion
    }
}
