/*
 * Keeps MainData.List_PartItem, the stack of device buttons and the sync panels in step with USB
 * lighting devices as they are plugged in or removed. The handler takes a WMI event class name and
 * a "VID_xxxx&PID_xxxx" ID. A first switch, on the calling thread, filters, probes or normalizes
 * the ID; the list is then changed and a closure is queued on the WPF dispatcher. That closure
 * checks firmware against rows of DataCenter.List_FileContent, adds or removes the button, and
 * rebuilds DataCenter.str_device, which it sends to "MainUI" and saves in the registry.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace UC_Dynamic
{
    public partial class MainWindow : UserControl
    {        
        #region --- Arduino ---
        /// <summary>
        /// Entry point for one device event. action is either "__InstanceCreationEvent" or
        /// "__InstanceDeletionEvent"; any other value does nothing. The support lookup and the list
        /// change run on the calling thread. All UI work is posted with BeginInvoke, so this method
        /// returns before the buttons change, and the queued closure sees the list as it is when it
        /// finally runs.
        /// </summary>
        internal void PELRAVEL_USBEventWatcher_EventArrived(string action, string ID)
        {
            // While bSuspend is true every event is dropped. A device plugged or unplugged during
            // that time leaves List_PartItem unchanged by this handler.
            if (bSuspend == true)
            {
                return;
            }
            // -1 means no supported entry, and it stays so unless VerifySupportDevice finds the
            // ID.
            int UIndex = -1;
            switch (action)
            {
                // Arrival path. The inner switch may return early to ignore the event, or rewrite
                // ID so that several hardware IDs share one entry. Any ID it does not list falls
                // through unchanged to the support lookup.
                case "__InstanceCreationEvent":
                    switch (ID)
                    {
                        // Monitor IDs are confirmed through Device_PELRAVEL_MLC. Init is called
                        // again on every event, and the event is ignored unless the matching count
                        // is at least one, so a plug event for a unit that Init does not find adds
                        // nothing.
                        case "VID_1038&PID_1126":   //MPG27Q
                            MainData.Device_PELRAVEL_MLC.Init();
                            if (MainData.Device_PELRAVEL_MLC.DeviceCount_MPG27 < 1)
                                return;                            
                            break;
                        // Same test as the case above, against DeviceCount_MPG34.
                        case "VID_1038&PID_1128":   //MPG34Q
                            MainData.Device_PELRAVEL_MLC.Init();
                            if (MainData.Device_PELRAVEL_MLC.DeviceCount_MPG34 < 1)
                                return;
                            break;
                        // Both IDs are rewritten to "VID_1038&PID_1136", so they share one support
                        // entry, one button tag and one removal path. The event goes ahead when
                        // DeviceCount_MEG38 or DeviceCount_MEG38_2 is at least one, and it is
                        // ignored only when both are zero.
                        case "VID_1038&PID_1136":   //MEG38Q
                        case "VID_1038&PID_1142":   //MEG38QX
                            ID = "VID_1038&PID_1136";
                            #region Init box
                            MainData.Device_PELRAVEL_MLC.Init();
                            if (MainData.Device_PELRAVEL_MLC.DeviceCount_MEG38 < 1 && MainData.Device_PELRAVEL_MLC.DeviceCount_MEG38_2 < 1)
                                return;
                            #endregion
                            #region MEG38 OLED
                            // Extra setup for this pair of IDs. An external registry DWORD named
                            // "Apply" is set to 2, and the OLED button watcher is started with
                            // MEG38_OLEDBTNEventWatcher_EventArrived as its callback. The LED key
                            // "MEG38_UI" is then set to "1". Any exception is caught and ignored,
                            // so the entry is still added below; the removal path stops the same
                            // watcher.
                            try
                            {
                                MainData.SetExternalKeyIntValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Device\MEG381CQR_Knob\MysticLightSync\", "Apply", 2, Microsoft.Win32.RegistryValueKind.DWord);
                                C_Watcher.StartWatcher(new C_Watcher.Delegate_EventWatcher(MEG38_OLEDBTNEventWatcher_EventArrived));                                
                                MainData.SetRegKey("LED", "MEG38_UI", "1", Microsoft.Win32.RegistryValueKind.String);
                            }
                            catch { }
                            #endregion
                            break;
                        // This ID leaves the handler at once, so its arrival never reaches the
                        // support lookup.
                        case "VID_1462&PID_3FA4":   //BLACKHAWK                                                        
                            {                              
                                return;
                            } 
                        // Blocks the calling thread for 2000 ms before the support lookup. The
                        // firmware read for this ID happens later, in the dispatched closure.
                        case "VID_0DB0&PID_0750":   //GH50
                            System.Threading.Thread.Sleep(2000);
                            break;
                        #region GM41W
                        // Both hardware versions go through one check. Init must succeed, and then
                        // GetVersion is called. Class_GM41W.Version must then equal field 1 of the
                        // "GM41W" row. On a match ID becomes the V1 ID, so both versions share one
                        // entry. A mismatch, a failed Init or an exception returns without adding
                        // anything.
                        case "VID_0DB0&PID_0D4B":   //GM41W V1
                        case "VID_0DB0&PID_0D4C":   //GM41W V2
                            {
                                if (Multimedia.Device_GM41W.Init())
                                {
                                    Multimedia.Device_GM41W.GetVersion();
                                    try
                                    {
                                        string VerSupportList = "";
                                        // Each row is split on commas into the shared
                                        // DataCenter.Array_StrValue. For a row "GM41W,1.02" the
                                        // text "1.02" is kept. If several rows start with "GM41W",
                                        // the last one wins, because the loop never stops early.
                                        foreach (string strGet in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = strGet.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GM41W")
                                            {
                                                VerSupportList = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        if (Class_GM41W.Version == VerSupportList)
                                        {
                                            //Avoid adding GM41W twice when V1 is removed and V2 is added.
                                            if (MainData.List_PartItem.FindIndex(x => x.MainDevice == "VID_0DB0&PID_0D4B") > -1)
                                            {
                                                return;
                                            }                                            
                                            // The ID is rewritten only after the duplicate check
                                            // above. A V2 arrival is therefore stored under the V1
                                            // ID, which is also the ID the second switch and the
                                            // removal path use.
                                            ID = "VID_0DB0&PID_0D4B";
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    catch
                                    {
                                        // Any exception in the scan or the compare ends the event
                                        // with nothing added.
                                        return;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                                break;
                            }
                        #endregion
                    }
                    #region /*USB Add Add Add*/
                    // Support lookup for the ID, after any rewrite above. In mode 0 the result is
                    // an index that GetPartItemByID turns into a new part item. -1 means the ID is
                    // not supported, and the event ends with no change.
                    UIndex = -1;
                    UIndex = MainData.VerifySupportDevice(0, ID);
                    if (UIndex > -1)
                    {
                        // The new item is always appended last. Its position is taken here for
                        // the button tag below, before the dispatched action runs.
                        MainData.List_PartItem.Add(MainData.GetPartItemByID(UIndex));
                        int iPartIndex = MainData.List_PartItem.Count - 1;
                        // iUSB_Flag is set to 1 before the UI work is queued, on the removal path
                        // as well as here.
                        iUSB_Flag = 1;
                        // The closure runs later on the UI thread. It captures ID and iPartIndex.
                        // ID is not changed after this point, so the closure sees the rewritten
                        // value.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // CheckSupportAmbientLink runs first on every arrival, before any
                            // button is made.
                            CheckSupportAmbientLink();
                            // image names the button style resource, and bShow decides whether a
                            // button is added at all. Any case that leaves bShow false adds no
                            // button.
                            string image = "";
                            bool bShow = false;
                            // Second switch: device checks per ID. A case that rejects the device
                            // calls VerifySupportDevice in mode 1 and returns, so nothing after
                            // the switch runs, including the str_device update. Cases with no
                            // check only pick an icon style.
                            switch (ID)
                            {
                                #region GM60
                                // Rejected without a firmware read when the external
                                // LED_FWUpdateSync value under MultiDeviceKey contains "0D60".
                                // Otherwise GM70.activatingDevice(0) is called first, and the
                                // firmware version, an int, is turned into decimal text for the
                                // compare. For example, 105 becomes "105".
                                case "VID_0D22&PID_0D60": // GM60
                                    if (MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D60") > -1)
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    GM70.activatingDevice(0);
                                    int nVersion = GM70.getFirmwareVersion();
                                    string strVersion = nVersion.ToString();
                                    string VerSupportList = "";
                                    // Field 1 of the last "GM60" row becomes the accepted version.
                                    // The same scan is repeated in every checked case below, each
                                    // with its own row key.
                                    foreach (string strGet in DataCenter.List_FileContent)
                                    {
                                        DataCenter.Array_StrValue = strGet.Split(',');
                                        if (DataCenter.Array_StrValue[0] == "GM60")
                                        {
                                            VerSupportList = DataCenter.Array_StrValue[1];
                                        }
                                    }
                                    // The match must be exact. A version of 105 passes against
                                    // "105" but not against "0105" or "1.05".
                                    if (strVersion == VerSupportList)
                                    {
                                        image = "Style_Button_Mouse";
                                        bShow = true;
                                    }
                                    else
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    break;
                                #endregion 

                                #region GM70ALL
                                #region GM70_ND
                                // Both the GM70_ND and GM70_NDWL IDs are turned away when
                                // LED_FWUpdateSync contains either "0D70" or "0D7A", so either PID
                                // of the pair blocks both. After that the version is compared with
                                // the "GM70_ND" row.
                                case "VID_0D22&PID_0D7A": // GM70_ND
                                    if (MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D70") > -1 ||
                                        MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D7A") > -1)
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    GM70.activatingDevice(0);
                                    // nVersion, strVersion and VerSupportList were declared in the
                                    // GM60 case. All cases share one switch block in C#, so they
                                    // are reassigned here, not declared again.
                                    nVersion = GM70.getFirmwareVersion();
                                    strVersion = nVersion.ToString();
                                    VerSupportList = "";
                                    foreach (string strGet in DataCenter.List_FileContent)
                                    {
                                        DataCenter.Array_StrValue = strGet.Split(',');
                                        if (DataCenter.Array_StrValue[0] == "GM70_ND")
                                        {
                                            VerSupportList = DataCenter.Array_StrValue[1];
                                        }
                                    }
                                    if (strVersion == VerSupportList)
                                    {
                                        image = "Style_Button_Mouse";
                                        bShow = true;
                                    }
                                    else
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    break;
                                #endregion
                                #region GM70_NDWL
                                // Same pair test as the GM70_ND case, with the version compared
                                // against the "GM70_NDWL" row.
                                case "VID_0D22&PID_0D70": // GM70_NDWL
                                    if (MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D70") > -1 ||
                                        MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D7A") > -1)
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    GM70.activatingDevice(0);
                                    nVersion = GM70.getFirmwareVersion();
                                    strVersion = nVersion.ToString();
                                    VerSupportList = "";
                                    foreach (string strGet in DataCenter.List_FileContent)
                                    {
                                        DataCenter.Array_StrValue = strGet.Split(',');
                                        if (DataCenter.Array_StrValue[0] == "GM70_NDWL")
                                        {
                                            VerSupportList = DataCenter.Array_StrValue[1];
                                        }
                                    }
                                    if (strVersion == VerSupportList)
                                    {
                                        image = "Style_Button_Mouse";
                                        bShow = true;
                                    }
                                    else
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    break;
                                #endregion
                                #region GM70_TIWL
                                // This pair is tested against "0D7B" and "0D7C". Either one in
                                // LED_FWUpdateSync rejects both GM70_TIWL and GM70_TI. The version
                                // row used is "GM70_TIWL".
                                case "VID_0D22&PID_0D7B": // GM70_TIWL
                                    if (MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D7B") > -1 ||
                                        MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D7C") > -1)
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    GM70.activatingDevice(0);
                                    nVersion = GM70.getFirmwareVersion();
                                    strVersion = nVersion.ToString();
                                    VerSupportList = "";
                                    foreach (string strGet in DataCenter.List_FileContent)
                                    {
                                        DataCenter.Array_StrValue = strGet.Split(',');
                                        if (DataCenter.Array_StrValue[0] == "GM70_TIWL")
                                        {
                                            VerSupportList = DataCenter.Array_StrValue[1];
                                        }
                                    }
                                    if (strVersion == VerSupportList)
                                    {
                                        image = "Style_Button_Mouse";
                                        bShow = true;
                                    }
                                    else
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    break;
                                #endregion
                                #region GM70_TI
                                // Same pair test as the GM70_TIWL case, with the "GM70_TI" row.
                                case "VID_0D22&PID_0D7C": // GM70_TI
                                    if (MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D7B") > -1 ||
                                        MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D7C") > -1)
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    GM70.activatingDevice(0);
                                    nVersion = GM70.getFirmwareVersion();
                                    strVersion = nVersion.ToString();
                                    VerSupportList = "";
                                    foreach (string strGet in DataCenter.List_FileContent)
                                    {
                                        DataCenter.Array_StrValue = strGet.Split(',');
                                        if (DataCenter.Array_StrValue[0] == "GM70_TI")
                                        {
                                            VerSupportList = DataCenter.Array_StrValue[1];
                                        }
                                    }
                                    if (strVersion == VerSupportList)
                                    {
                                        image = "Style_Button_Mouse";
                                        bShow = true;
                                    }
                                    else
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    break;
                                #endregion
                                #endregion
                                #region JARVANSGL
                                // Shown with no firmware check.
                                case "VID_0DB0&PID_0D20":   //JARVANSGL
                                    image = "Style_Button_Mouse";
                                    bShow = true;
                                    break;
                                #endregion
                                #region GM08
                                // Shown with no firmware check. The block that follows changes
                                // only the saved style of the part item, never whether the button
                                // appears.
                                case "VID_0DB0&PID_0D08": // GM08                                    
                                    image = "Style_Button_Mouse";
                                    bShow = true;
                                    {
                                        // If the saved style is "Off", this entry starts at style
                                        // index 0. The entry is looked up in List_PartItem by its
                                        // device ID.
                                        string strSaveStyle = MainData.GetRegKey("LED", "GM08_SaveStyle");
                                        if (!string.IsNullOrEmpty(strSaveStyle))
                                        {
                                            if (strSaveStyle == "Off")
                                            {
                                                // FindIndex returns the first item whose MainDevice
                                                // equals ID. With two entries of this ID, only the
                                                // first gets the reset.
                                                int partIndex = MainData.List_PartItem.FindIndex(x => x.MainDevice == ID);
                                                if (partIndex > -1)
                                                    MainData.List_PartItem[partIndex].StyleSelectIndex = 0;
                                            }
                                        }
                                    }
                                    break;
                                #endregion
                                #region DM07
                                // Handled like the GM08 case, but reads the LED key
                                // "DM07_SaveStyle". A value of "Off" sets StyleSelectIndex to 0 on
                                // the first part item with this ID. Any other value leaves the
                                // style alone.
                                case "VID_0DB0&PID_CD07": // DM07       
                                    image = "Style_Button_Mouse";
                                    bShow = true;                                    
                                    {
                                        string strSaveStyle = MainData.GetRegKey("LED", "DM07_SaveStyle");
                                        if (!string.IsNullOrEmpty(strSaveStyle))
                                        {
                                            if (strSaveStyle == "Off")
                                            {
                                                int partIndex = MainData.List_PartItem.FindIndex(x => x.MainDevice == ID);
                                                if (partIndex > -1)
                                                    MainData.List_PartItem[partIndex].StyleSelectIndex = 0;
                                            }
                                        }
                                    }
                                    break;
                                #endregion
                                #region GM20
                                // ReadFWVersion is called first. The version is then compared as
                                // hex text: ToString("X4") gives four upper-case digits, so 0x1A
                                // reads "001A" and 0x2B07 reads "2B07". The result must equal
                                // field 1 of the "GM20Elite" row.
                                case "VID_0DB0&PID_0D2E": // GM20 
                                    Multimedia.Device_GM20Elite.ReadFWVersion();
                                    try
                                    {
                                        VerSupportList = "";
                                        foreach (string strGet in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = strGet.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GM20Elite")
                                            {
                                                VerSupportList = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        if (Class_Mouse_GM20Elite.Version.ToString("X4") == VerSupportList)
                                        {
                                            // Only on a match, isHIDOpened and isInit on
                                            // Device_GM20Elite are both set to false before the
                                            // button is made.
                                            Multimedia.Device_GM20Elite.isHIDOpened = false;
                                            Multimedia.Device_GM20Elite.isInit = false;

                                            image = "Style_Button_Mouse";
                                            bShow = true;
                                        }
                                        else
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                    }
                                    catch
                                    {
                                        // An exception in the scan or the compare rejects the
                                        // device the same way as a version mismatch does.
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    break;
                                #endregion
                                #region GM50_TI
                                // Multimedia.GM50_UILoadDataFromProfile_LED is called before the
                                // check, even when the version later fails. Device_GM50.Version is
                                // then compared with the "GM50" row.
                                case "VID_0DB0&PID_0D50": // GM50
                                    Multimedia.GM50_UILoadDataFromProfile_LED();
                                    try
                                    {
                                        VerSupportList = "";
                                        foreach (string strGet in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = strGet.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GM50")
                                            {
                                                VerSupportList = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        if (Multimedia.Device_GM50.Version == VerSupportList)
                                        {
                                            image = "Style_Button_Mouse";
                                            bShow = true;
                                        }
                                        else
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                    }
                                    catch
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    break;
                                #endregion
                                #region GM11
                                // When Init returns false, break leaves the switch with bShow
                                // still false, so no button is made, and VerifySupportDevice(1,
                                // ID) is not called as it is on a mismatch. Otherwise
                                // GetFirmwareVersion is called, and Class_GM11.Version is compared
                                // with the "GM11" row.
                                case "VID_0DB0&PID_0D11": // GM11
                                    if (!Multimedia.Device_GM11.Init()) break;
                                    Multimedia.Device_GM11.GetFirmwareVersion();
                                    try
                                    {
                                        VerSupportList = "";
                                        foreach (string strGet in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = strGet.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GM11")
                                            {
                                                VerSupportList = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        if (Class_GM11.Version == VerSupportList)
                                        {
                                            image = "Style_Button_Mouse";
                                            bShow = true;
                                        }
                                        else
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                    }
                                    catch
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    break;
                                #endregion
                                #region GM30
                                // Same pattern as the GM11 case. A failed Init breaks out with no
                                // button and no mode-1 call. Otherwise GetVersion is called, and
                                // Class_GM30.Version must equal the "GM30" row.
                                case "VID_0DB0&PID_0D30": // GM30
                                    if (!Multimedia.Device_GM30.Init()) break;
                                    Multimedia.Device_GM30.GetVersion();
                                    try
                                    {
                                        VerSupportList = "";
                                        foreach (string strGet in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = strGet.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GM30")
                                            {
                                                VerSupportList = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        if (Class_GM30.Version == VerSupportList)
                                        {
                                            image = "Style_Button_Mouse";
                                            bShow = true;
                                        }
                                        else
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                    }
                                    catch
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    break;
                                #endregion
                                #region GM41
                                // Same pattern, with Device_GM41, GetVersion and the "GM41" row.
                                case "VID_0DB0&PID_0D41": // GM41
                                    if (!Multimedia.Device_GM41.Init()) break;
                                    Multimedia.Device_GM41.GetVersion();
                                    try
                                    {
                                        VerSupportList = "";
                                        foreach (string strGet in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = strGet.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GM41")
                                            {
                                                VerSupportList = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        if (Class_GM41.Version == VerSupportList)
                                        {
                                            image = "Style_Button_Mouse";
                                            bShow = true;
                                        }
                                        else
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                    }
                                    catch
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    break;
                                #endregion
                                #region GM41W
                                // Only the V1 ID is listed. The arrival switch has already checked
                                // the firmware and rewritten any V2 ID to this one, so no second
                                // check is made here.
                                case "VID_0DB0&PID_0D4B":   //GM41W V1
                                    image = "Style_Button_Mouse";
                                    bShow = true;                                    
                                    break;
                                #endregion
                                #region GH50
                                // Same Init, read and compare pattern, with Multimedia.gh50 and
                                // the "GH50" row. A match uses the earphone style. This runs after
                                // the 2000 ms wait in the arrival switch.
                                case "VID_0DB0&PID_0750": // GH50
                                    if (!Multimedia.gh50.Init()) break;
                                    Multimedia.gh50.Read_FW_Version();
                                    try
                                    {
                                        VerSupportList = "";
                                        foreach (string strGet in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = strGet.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GH50")
                                            {
                                                VerSupportList = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        if (Class_GH50.Version == VerSupportList)
                                        {
                                            image = "Style_Button_Earphone";
                                            bShow = true;
                                        }
                                        else
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                    }
                                    catch
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    break;
                                #endregion
                                #region HS300SE
                                // Shown with the earphone style and no firmware check.
                                case "VID_0D22&PID_2871": // HS300SE    
                                    image = "Style_Button_Earphone";
                                    bShow = true;
                                    break;
                                #endregion
                                #region Henrik10
                                // These six IDs share the keyboard style, with no firmware check.
                                case "VID_0D22&PID_0B70": // Henrik10 Blue 
                                case "VID_0D22&PID_0B80": // Henrik10 Red
                                case "VID_0DB0&PID_0B40": // Vigor GK70
                                case "VID_0DB0&PID_0B50": // Vigor GK60
                                case "VID_0DB0&PID_0B60": // Lucid 20 Aura
                                case "VID_0DB0&PID_0B30": // Vigor GK41
                                    image = "Style_Button_KeyBoard";
                                    bShow = true;
                                    break;
                                #endregion
                                #region GK50LP
                                // Same pattern, with the "GK50_LP" row. That row key differs in
                                // spelling from the class name Class_GK50LP.
                                case "VID_0DB0&PID_0B5A": // GK50LP
                                    if (!Multimedia.Device_GK50LP.Init()) break;
                                    Multimedia.Device_GK50LP.ReadFWVersion();
                                    try
                                    {
                                        VerSupportList = "";
                                        foreach (string strGet in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = strGet.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GK50_LP")
                                            {
                                                VerSupportList = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        if (Class_GK50LP.Version == VerSupportList)
                                        {
                                            image = "Style_Button_KeyBoard";
                                            bShow = true;
                                        }
                                        else
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                    }
                                    catch
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    break;
                                #endregion
                                #region GK50ELite
                                // Same pattern, with the "GK50_Elite" row and the keyboard style.
                                case "VID_0DB0&PID_0B5B": // GK50Elite
                                    if (!Multimedia.Device_GK50ELITE.Init()) break;
                                    Multimedia.Device_GK50ELITE.ReadFWVersion();
                                    try
                                    {
                                        VerSupportList = "";
                                        foreach (string strGet in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = strGet.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GK50_Elite")
                                            {
                                                VerSupportList = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        if (Class_GK50ELITE.Version == VerSupportList)
                                        {
                                            image = "Style_Button_KeyBoard";
                                            bShow = true;
                                        }
                                        else
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                    }
                                    catch
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    break;
                                #endregion
                                #region GK50LP_TKL
                                // Same pattern, with the "GK50_LPTKL" row.
                                case "VID_0DB0&PID_0B5C": // GK50LP_TKL
                                    if (!Multimedia.Device_GK50LP_TKL.Init()) break;
                                    Multimedia.Device_GK50LP_TKL.ReadFWVersion();
                                    try
                                    {
                                        VerSupportList = "";
                                        foreach (string strGet in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = strGet.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GK50_LPTKL")
                                            {
                                                VerSupportList = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        if (Class_GK50LP_TKL.Version == VerSupportList)
                                        {
                                            image = "Style_Button_KeyBoard";
                                            bShow = true;
                                        }
                                        else
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                    }
                                    catch
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    break;
                                #endregion
                                #region GK71
                                // Same pattern, with the "GK71_Sonic" row.
                                case "VID_0DB0&PID_0B7A": // GK71_Sonic
                                    if (!Multimedia.Device_GK71.Init()) break;
                                    Multimedia.Device_GK71.ReadFWVersion();
                                    try
                                    {
                                        VerSupportList = "";
                                        foreach (string strGet in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = strGet.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GK71_Sonic")
                                            {
                                                VerSupportList = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        if (Class_GK71.Version == VerSupportList)
                                        {
                                            image = "Style_Button_KeyBoard";
                                            bShow = true;
                                        }
                                        else
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                    }
                                    catch
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    break;
                                #endregion
                                #region Monitor
                                // Monitor IDs need no check here, since the device counts in the
                                // arrival switch already confirmed them. PID_1142 never reaches
                                // this switch, because it was rewritten to PID_1136.
                                case "VID_1038&PID_1126": // MPG27Q
                                case "VID_1038&PID_1128": // MPG34Q
                                case "VID_1038&PID_1136": // MEG38Q
                                case "VID_1462&PID_3FA4": // BLACKHAWK
                                    image = "Style_Button_Monitor";
                                    bShow = true;
                                    break;
                                #endregion
                                #region Mystic Fan
                                // Three checks run in order. Is7ZW0Connected must succeed first,
                                // then Init on a new PELRAVEL_7ZW0Led with its own PID. Finally
                                // the current model index must equal RadiatorFanQ27P38 or
                                // RadiatorFanQ27P35. Any failure rejects the device through mode
                                // 1, and only those two models get the cooling-fan style.
                                case "VID_0DB0&PID_CA00": // PELRAVEL_7ZW0Led
                                    if (!PELRAVEL_7ZW0Led.Is7ZW0Connected())
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    PELRAVEL_7ZW0Led dev = new PELRAVEL_7ZW0Led();
                                    if (!dev.Init(dev.PID))
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    if (dev.GetCurrentModelIndex() == (int)PELRAVEL_7ZW0Led.LedModel.RadiatorFanQ27P38 || dev.GetCurrentModelIndex() == (int)PELRAVEL_7ZW0Led.LedModel.RadiatorFanQ27P35)
                                    {
                                        image = "Style_Button_Fan_Cooling";
                                        bShow = true;
                                    }
                                    else
                                    {
                                        MainData.VerifySupportDevice(1, ID);
                                        return;
                                    }
                                    break;
                                #endregion
                                #region MPEF30
                                // Shown with the hub style and no check.
                                case "VID_1462&PID_905D": // MPE30                                    
                                    image = "Style_Button_HUB";
                                    bShow = true;
                                    break;
                                #endregion
                                #region Fan
                                // These three IDs share the fan style, with no check.
                                case "VID_0DB0&PID_0537": // RGB Fan H
                                case "VID_0DB0&PID_48D1": // RGB Fan T
                                case "VID_1FC9&PID_000B": // NXP MCU
                                    image = "Style_Button_Fan";
                                    bShow = true;
                                    break;
                                #endregion
                                #region USB device
                                case "VID_1058&PID_2664":
                                    // This device ID is shown only when DataCenter.bPELRAVEL is
                                    // set. Otherwise its entry is removed again and the remaining
                                    // items are renumbered.
                                    bool isPELRAVEL = DataCenter.bPELRAVEL;
                                    if(isPELRAVEL)
                                    {
                                        image = "Style_Button_USBDevice";
                                        bShow = true;
                                        break;
                                    }
                                    // Unlike the rejections above, this path also removes the
                                    // entry. Mode 1 returns a position, the item there is removed,
                                    // and every remaining item gets Index equal to its new
                                    // position. For example, removing position 1 of three items
                                    // leaves two items numbered 0 and 1. bShow stays false, but
                                    // str_device is still rebuilt below.
                                    int uindex = MainData.VerifySupportDevice(1, ID);
                                    if (uindex > -1)
                                    {
                                        MainData.List_PartItem.RemoveAt(uindex);
                                        for (int i = 0; i < MainData.List_PartItem.Count; i++)
                                        {
                                            MainData.List_PartItem[i].Index = i;
                                        }
                                    }
                                    break;
                                #endregion
                                // Any ID that passed the support lookup but is not listed here is
                                // removed again in the same way, so it never gets a button. The
                                // closure still rebuilds and sends str_device.
                                default:
                                    int removeIndex = MainData.VerifySupportDevice(1, ID);
                                    if (removeIndex > -1)
                                    {
                                        MainData.List_PartItem.RemoveAt(removeIndex);
                                        for (int i = 0; i < MainData.List_PartItem.Count; i++)
                                        {
                                            MainData.List_PartItem[i].Index = i;
                                        }
                                    }
                                    break;
                            }
                            if (bShow)
                            {
                                // The button tag is "ID|index|1", with the index the new item
                                // got when added. For example, a third device gives "VID_..|2|1".
                                ModifyButtonArray(0, ID + "|" + iPartIndex.ToString() + "|1", image);
                                // IconCount counts the buttons added by this handler. ChangeZone
                                // is given the new count together with StackButtonArray.
                                IconCount++;
                                ChangeZone(IconCount, StackButtonArray);
                                // Only the first button shown triggers a selection. The main
                                // canvas is shown and CanvasAmbi hidden. The voice toggle is
                                // copied from AmbientSettingZone into SettingZone, the reverse of
                                // the copy made when the list empties on removal.
                                if (IconCount == 1)
                                {
                                    CanvasMain.Visibility = Visibility.Visible;
                                    CanvasAmbi.Visibility = Visibility.Hidden;
                                    SettingZone.icon_Voice.IsChecked = AmbientSettingZone.cb_VoiceCMD_OnOff.IsChecked.Value;
                                    // For the GM30 ID, the first button is not clicked. The
                                    // profile is loaded directly from the button tag, with
                                    // IsStackBtn true around the calls, and SetAnimationOff runs
                                    // first when tempList has items. Every other ID goes through
                                    // stack_button_Click on the first button.
                                    if (ID == "VID_0DB0&PID_0D30")
                                    {
                                        IsStackBtn = true;
                                        if (tempList.Count > 0)
                                        {
                                            SetAnimationOff();
                                        }
                                        ToggleButton toggleBtn = StackButtonArray[0].stack_button;
                                        CurrentTbtn = toggleBtn;
                                        // The tag is split on '|', so "VID_0DB0&PID_0D30|0|1"
                                        // gives LoadProfile three strings: the ID, "0" and "1".
                                        Multimedia.LoadProfile(toggleBtn.Tag.ToString().Split('|'));
                                        SetSyncState(toggleBtn);
                                        IsStackBtn = false;
                                    }
                                    else
                                    {
                                        stack_button_Click(StackButtonArray[0].stack_button, null);
                                    }
                                }
                            }
                            // str_device starts as "ML_1;" plus the StringLabelMysticLight
                            // resource, and the ";AB_1" or ";AB_0" flag from CheckAmbientLinkList
                            // follows. With a label "Light" it reads "ML_1;Light;AB_1". A missing
                            // resource gives null, which adds no text to the string.
                            DataCenter.str_device = "ML_1;" + TryFindResource("StringLabelMysticLight");                            
                            DataCenter.str_device += CheckAmbientLinkList() ? ";AB_1" : ";AB_0";
                            // DisplayName is replaced by a one-element array holding the same
                            // label.
                            DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };                            
                            byte[] info_2 = new byte[] { 0x3, 0x0, 0x0, 0x1, 0xFF, 0xFF, 0xFF, 0x1 }; // all device on                            
                            byte[] Byte_str_device = Encoding.UTF8.GetBytes(DataCenter.str_device);
                            // The message is the fixed eight-byte header followed by the UTF-8
                            // bytes of str_device. A 15-byte string gives a 23-byte array, with
                            // the text at offsets 8 to 22.
                            Array.Resize(ref info_2, 8 + Byte_str_device.Length);
                            Array.Copy(Byte_str_device, 0, info_2, 8, Byte_str_device.Length);
                            // The same string goes to "MainUI" and is stored under LED /
                            // "Show_ML_AB", so both hold the state after this arrival.
                            DataCenter.Transfer_ToUI("MainUI", info_2);
                            MainData.SetRegKey("LED", "Show_ML_AB", DataCenter.str_device, Microsoft.Win32.RegistryValueKind.String);
                        }));
                    }
                    #endregion
                    break;
                // Removal path. The inner switch ignores the event while a counted monitor or the
                // other GM41W version is still attached. It rewrites paired IDs as on arrival and
                // clears stored device handles. IDs it does not list go straight to the lookup.
                case "__InstanceDeletionEvent":
                    switch (ID)
                    {
                        // This is the reverse of the arrival test. After Init runs again, a count
                        // above zero means a unit is still attached, so the entry is kept.
                        case "VID_1038&PID_1126":   //MPG27Q
                            MainData.Device_PELRAVEL_MLC.Init();
                            if (MainData.Device_PELRAVEL_MLC.DeviceCount_MPG27 > 0)
                                return;
                            break;
                        case "VID_1038&PID_1128":   //MPG34Q
                            MainData.Device_PELRAVEL_MLC.Init();
                            if (MainData.Device_PELRAVEL_MLC.DeviceCount_MPG34 > 0)
                                return;
                            break;
                        // The entry is kept while either MEG38 count is above zero. Once both are
                        // zero, the OLED button watcher started on arrival is stopped by the
                        // callback's method name. Exceptions from StopWatcher are ignored, and the
                        // entry is still removed.
                        case "VID_1038&PID_1136":   //MEG38Q
                        case "VID_1038&PID_1142":   //MEG38QX
                            ID = "VID_1038&PID_1136";
                            MainData.Device_PELRAVEL_MLC.Init();
                            if (MainData.Device_PELRAVEL_MLC.DeviceCount_MEG38 > 0 || MainData.Device_PELRAVEL_MLC.DeviceCount_MEG38_2 > 0)
                                return;
                            try
                            {
                                C_Watcher.StopWatcher("MEG38_OLEDBTNEventWatcher_EventArrived");
                            }
                            catch { }
                            break;
                        // Returns at once, matching the arrival path, so this ID never has an
                        // entry to remove.
                        case "VID_1462&PID_3FA4":   //BLACKHAWK
                            return;
                        // The device handle is reset to IntPtr.Zero when the object exists, before
                        // the lookup. The entry itself is removed below like any other.
                        case "VID_0DB0&PID_0D11": // GM11
                            if (Multimedia.Device_GM11 != null)
                            {
                                Multimedia.Device_GM11.device = IntPtr.Zero;
                            }
                            break;
                        case "VID_0DB0&PID_0D30": // GM30
                            if (Multimedia.Device_GM30 != null)
                            {
                                Multimedia.Device_GM30.device = IntPtr.Zero;
                            }
                            break;
                        #region GM41W
                        // If IsDeviceConnect still reports a unit, the event is ignored, so
                        // unplugging one version while the other stays keeps the entry. Otherwise
                        // ID is rewritten to the V1 ID, under which the entry was stored on
                        // arrival.
                        case "VID_0DB0&PID_0D4B":   //GM41W V1
                        case "VID_0DB0&PID_0D4C":   //GM41W V2
                            if (Multimedia.Device_GM41W.IsDeviceConnect())
                            {
                                return;
                            }
                            ID = "VID_0DB0&PID_0D4B";
                            break;
                            #endregion
                    }
                    // indexs is created here and captured by the closure, which fills it with the
                    // single removed position.
                    int Uindex = -1;
                    List<int> indexs = new List<int>();
                    #region /*USB Remove Del Del Del*/
                    // Mode 1 gives the position of this ID's entry in List_PartItem, or -1 when
                    // there is none, in which case nothing else happens.
                    Uindex = MainData.VerifySupportDevice(1, ID);
                    if (Uindex > -1)
                    {
                        #region All Light Remove
                        // A position past the end leaves the handler without touching the list or
                        // the UI.
                        if (Uindex >= MainData.List_PartItem.Count)
                        {
                            return;
                        }
                        // Removal and renumbering run on the calling thread, before the UI closure
                        // is queued. After RemoveAt(1) on three items, the two left get Index 0
                        // and 1, so Index keeps matching each item's position.
                        MainData.List_PartItem.RemoveAt(Uindex);
                        #region ReIndex
                        for (int i = 0; i < MainData.List_PartItem.Count; i++)
                        {
                            MainData.List_PartItem[i].Index = i;
                        }
                        #endregion
                        #endregion
                        iUSB_Flag = 1;
                        // The closure captures Uindex, the position the item had before removal.
                        // The UI code below uses it to shift its own lists and the current
                        // selection.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            CheckSupportAmbientLink();
                            // When items remain, the sync threads are stopped while the lists and
                            // panels change, and started again afterwards. When none remain, only
                            // the button is removed and the view is closed.
                            if (MainData.List_PartItem.Count > 0)
                            {
                                StopAllSyncThread();
                                #region Sync UI
                                #region Remove index
                                // ChangeAllLists is called twice: first with a list holding the
                                // removed position and -1, then with the position alone.
                                indexs.Clear();
                                indexs.Add(Uindex);
                                ChangeAllLists(indexs, -1);
                                #endregion
                                ChangeAllLists(Uindex);
                                // MainStyle picks which of the twelve panels, Panel_Sync0 to
                                // Panel_Sync11, is updated, and a null panel is skipped.
                                // CheckSupportDevice maps the ID to a type code, and the shape for
                                // that code is made transparent. For example, an ID that maps to
                                // "T07" under style 3 clears Panel_Sync3.Path_mouse.
                                switch (MainStyle)
                                {
                                    // Style 0 is the only style that also handles "T09" (Path_fan)
                                    // and "T10" (Path_mb).
                                    case 0:
                                        if (Panel_Sync0 != null)
                                            switch (MainData.CheckSupportDevice(ID))
                                            {
                                                case "T06":
                                                    Panel_Sync0.Path_keyboard.Fill = Brushes.Transparent;
                                                    break;
                                                case "T07":
                                                    Panel_Sync0.Path_mouse.Fill = Brushes.Transparent;
                                                    break;
                                                case "T08":
                                                    Panel_Sync0.Path_headset.Fill = Brushes.Transparent;
                                                    break;
                                                case "T09":
                                                    Panel_Sync0.Path_fan.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0A":
                                                    Panel_Sync0.Path_mousepad.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0B":
                                                    Panel_Sync0.Path_headset_stand.Fill = Brushes.Transparent;
                                                    break;
                                                // "T0C" and "T0E" share the monitor shape, here and
                                                // in every style that handles them.
                                                case "T0C":
                                                case "T0E":
                                                    Panel_Sync0.Path_monitor.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0D":
                                                    Panel_Sync0.Path_hub.Fill = Brushes.Transparent;
                                                    break;
                                                case "T10":
                                                    Panel_Sync0.Path_mb.Fill = Brushes.Transparent;
                                                    break;
                                            }
                                        break;
                                    // Styles 1 to 10 handle the same codes: T06, T07, T08, T0A,
                                    // T0B, T0C or T0E, and T0D. Any other code leaves the panel as
                                    // it is.
                                    case 1:
                                        if (Panel_Sync1 != null)
                                            switch (MainData.CheckSupportDevice(ID))
                                            {
                                                case "T06":
                                                    Panel_Sync1.Path_keyboard.Fill = Brushes.Transparent;
                                                    break;
                                                case "T07":
                                                    Panel_Sync1.Path_mouse.Fill = Brushes.Transparent;
                                                    break;
                                                case "T08":
                                                    Panel_Sync1.Path_headset.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0A":
                                                    Panel_Sync1.Path_mousepad.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0B":
                                                    Panel_Sync1.Path_headset_stand.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0C":
                                                case "T0E":
                                                    Panel_Sync1.Path_monitor.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0D":
                                                    Panel_Sync1.Path_hub.Fill = Brushes.Transparent;
                                                    break;
                                            }
                                        break;
                                    case 2:
                                        if (Panel_Sync2 != null)
                                            switch (MainData.CheckSupportDevice(ID))
                                            {
                                                case "T06":
                                                    Panel_Sync2.Path_keyboard.Fill = Brushes.Transparent;
                                                    break;
                                                case "T07":
                                                    Panel_Sync2.Path_mouse.Fill = Brushes.Transparent;
                                                    break;
                                                case "T08":
                                                    Panel_Sync2.Path_headset.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0A":
                                                    Panel_Sync2.Path_mousepad.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0B":
                                                    Panel_Sync2.Path_headset_stand.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0C":
                                                case "T0E":
                                                    Panel_Sync2.Path_monitor.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0D":
                                                    Panel_Sync2.Path_hub.Fill = Brushes.Transparent;
                                                    break;
                                            }
                                        break;
                                    case 3:
                                        if (Panel_Sync3 != null)
                                            switch (MainData.CheckSupportDevice(ID))
                                            {
                                                case "T06":
                                                    Panel_Sync3.Path_keyboard.Fill = Brushes.Transparent;
                                                    break;
                                                case "T07":
                                                    Panel_Sync3.Path_mouse.Fill = Brushes.Transparent;
                                                    break;
                                                case "T08":
                                                    Panel_Sync3.Path_headset.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0A":
                                                    Panel_Sync3.Path_mousepad.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0B":
                                                    Panel_Sync3.Path_headset_stand.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0C":
                                                case "T0E":
                                                    Panel_Sync3.Path_monitor.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0D":
                                                    Panel_Sync3.Path_hub.Fill = Brushes.Transparent;
                                                    break;
                                            }
                                        break;
                                    case 4:
                                        if (Panel_Sync4 != null)
                                            switch (MainData.CheckSupportDevice(ID))
                                            {
                                                case "T06":
                                                    Panel_Sync4.Path_keyboard.Fill = Brushes.Transparent;
                                                    break;
                                                case "T07":
                                                    Panel_Sync4.Path_mouse.Fill = Brushes.Transparent;
                                                    break;
                                                case "T08":
                                                    Panel_Sync4.Path_headset.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0A":
                                                    Panel_Sync4.Path_mousepad.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0B":
                                                    Panel_Sync4.Path_headset_stand.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0C":
                                                case "T0E":
                                                    Panel_Sync4.Path_monitor.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0D":
                                                    Panel_Sync4.Path_hub.Fill = Brushes.Transparent;
                                                    break;
                                            }
                                        break;
                                    case 5:
                                        if (Panel_Sync5 != null)
                                            switch (MainData.CheckSupportDevice(ID))
                                            {
                                                case "T06":
                                                    Panel_Sync5.Path_keyboard.Fill = Brushes.Transparent;
                                                    break;
                                                case "T07":
                                                    Panel_Sync5.Path_mouse.Fill = Brushes.Transparent;
                                                    break;
                                                case "T08":
                                                    Panel_Sync5.Path_headset.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0A":
                                                    Panel_Sync5.Path_mousepad.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0B":
                                                    Panel_Sync5.Path_headset_stand.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0C":
                                                case "T0E":
                                                    Panel_Sync5.Path_monitor.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0D":
                                                    Panel_Sync5.Path_hub.Fill = Brushes.Transparent;
                                                    break;
                                            }
                                        break;
                                    case 6:
                                        if (Panel_Sync6 != null)
                                            switch (MainData.CheckSupportDevice(ID))
                                            {
                                                case "T06":
                                                    Panel_Sync6.Path_keyboard.Fill = Brushes.Transparent;
                                                    break;
                                                case "T07":
                                                    Panel_Sync6.Path_mouse.Fill = Brushes.Transparent;
                                                    break;
                                                case "T08":
                                                    Panel_Sync6.Path_headset.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0A":
                                                    Panel_Sync6.Path_mousepad.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0B":
                                                    Panel_Sync6.Path_headset_stand.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0C":
                                                case "T0E":
                                                    Panel_Sync6.Path_monitor.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0D":
                                                    Panel_Sync6.Path_hub.Fill = Brushes.Transparent;
                                                    break;
                                            }
                                        break;
                                    case 7:
                                        if (Panel_Sync7 != null)
                                            switch (MainData.CheckSupportDevice(ID))
                                            {
                                                case "T06":
                                                    Panel_Sync7.Path_keyboard.Fill = Brushes.Transparent;
                                                    break;
                                                case "T07":
                                                    Panel_Sync7.Path_mouse.Fill = Brushes.Transparent;
                                                    break;
                                                case "T08":
                                                    Panel_Sync7.Path_headset.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0A":
                                                    Panel_Sync7.Path_mousepad.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0B":
                                                    Panel_Sync7.Path_headset_stand.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0C":
                                                case "T0E":
                                                    Panel_Sync7.Path_monitor.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0D":
                                                    Panel_Sync7.Path_hub.Fill = Brushes.Transparent;
                                                    break;
                                            }
                                        break;
                                    case 8:
                                        if (Panel_Sync8 != null)
                                            switch (MainData.CheckSupportDevice(ID))
                                            {
                                                case "T06":
                                                    Panel_Sync8.Path_keyboard.Fill = Brushes.Transparent;
                                                    break;
                                                case "T07":
                                                    Panel_Sync8.Path_mouse.Fill = Brushes.Transparent;
                                                    break;
                                                case "T08":
                                                    Panel_Sync8.Path_headset.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0A":
                                                    Panel_Sync8.Path_mousepad.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0B":
                                                    Panel_Sync8.Path_headset_stand.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0C":
                                                case "T0E":
                                                    Panel_Sync8.Path_monitor.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0D":
                                                    Panel_Sync8.Path_hub.Fill = Brushes.Transparent;
                                                    break;
                                            }
                                        break;
                                    case 9:
                                        if (Panel_Sync9 != null)
                                            switch (MainData.CheckSupportDevice(ID))
                                            {
                                                case "T06":
                                                    Panel_Sync9.Path_keyboard.Fill = Brushes.Transparent;
                                                    break;
                                                case "T07":
                                                    Panel_Sync9.Path_mouse.Fill = Brushes.Transparent;
                                                    break;
                                                case "T08":
                                                    Panel_Sync9.Path_headset.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0A":
                                                    Panel_Sync9.Path_mousepad.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0B":
                                                    Panel_Sync9.Path_headset_stand.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0C":
                                                case "T0E":
                                                    Panel_Sync9.Path_monitor.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0D":
                                                    Panel_Sync9.Path_hub.Fill = Brushes.Transparent;
                                                    break;
                                            }
                                        break;
                                    case 10:
                                        if (Panel_Sync10 != null)
                                            switch (MainData.CheckSupportDevice(ID))
                                            {
                                                case "T06":
                                                    Panel_Sync10.Path_keyboard.Fill = Brushes.Transparent;
                                                    break;
                                                case "T07":
                                                    Panel_Sync10.Path_mouse.Fill = Brushes.Transparent;
                                                    break;
                                                case "T08":
                                                    Panel_Sync10.Path_headset.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0A":
                                                    Panel_Sync10.Path_mousepad.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0B":
                                                    Panel_Sync10.Path_headset_stand.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0C":
                                                case "T0E":
                                                    Panel_Sync10.Path_monitor.Fill = Brushes.Transparent;
                                                    break;
                                                case "T0D":
                                                    Panel_Sync10.Path_hub.Fill = Brushes.Transparent;
                                                    break;
                                            }
                                        break;
                                    // Style 11 handles only "T07" and "T08".
                                    case 11:
                                        if (Panel_Sync11 != null)
                                            switch (MainData.CheckSupportDevice(ID))
                                            {
                                                case "T07":
                                                    Panel_Sync11.Path_mouse.Fill = Brushes.Transparent;
                                                    break;
                                                case "T08":
                                                    Panel_Sync11.Path_headset.Fill = Brushes.Transparent;
                                                    break;
                                            }
                                        break;
                                }
                                #endregion
                                StartAllSyncThread();
                                // The button is removed by the tag "ID|Uindex|1", the same layout
                                // used when buttons are added. An entry at position 2 gives
                                // "VID_…|2|1".
                                ModifyButtonArray(1, ID + "|" + Uindex.ToString() + "|1", "");
                                IconCount--;
                                ChangeZone(IconCount, StackButtonArray);
                                // CurrentPartIndex follows its item after the shift: with current
                                // 3 and removed 1, it becomes 2. A current index equal to Uindex
                                // is left as it is here and is dealt with by the tag check below.
                                if (CurrentPartIndex > Uindex)
                                {
                                    CurrentPartIndex--;
                                }
                                // If CurrentPartTag contains the removed ID and AllSync is
                                // unchecked, the first remaining button is selected with
                                // CurrentPartIndex 0, and exceptions from the click are ignored.
                                // With no first button, the view is closed instead.
                                if (CurrentPartTag.IndexOf(ID) > -1)
                                {
                                    if (AllSync.IsChecked.Value == false)
                                    {
                                        if (StackButtonArray[0] != null)
                                        {
                                            CurrentPartIndex = 0;
                                            try
                                            {
                                                stack_button_Click(StackButtonArray[0].stack_button, null);
                                            }
                                            catch { }
                                        }
                                        else
                                        {
                                            Button_Close_Click();
                                        }
                                    }
                                }
                                // A hidden AllSync that is still checked gets the same
                                // reselection, whichever device was removed. Here exceptions from
                                // the click are not caught.
                                if (AllSync.Visibility == Visibility.Hidden)
                                {
                                    if (AllSync.IsChecked.Value == true)
                                    {
                                        if (StackButtonArray[0] != null)
                                        {
                                            CurrentPartIndex = 0;
                                            stack_button_Click(StackButtonArray[0].stack_button, null);
                                        }
                                        else
                                        {
                                            Button_Close_Click();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // No items are left. The button is removed, IconCount lowered and
                                // the view closed, and the sync threads and panels are left as
                                // they are.
                                ModifyButtonArray(1, ID + "|" + Uindex.ToString() + "|1", "");
                                IconCount--;
                                ChangeZone(IconCount, StackButtonArray);
                                Button_Close_Click();
                            }
                            // str_device is rebuilt from scratch: "ML_1" when items remain, "ML_0"
                            // when none do. The branches below may replace or extend it.
                            DataCenter.str_device = "ML_";
                            DataCenter.str_device += MainData.List_PartItem.Count > 0 ? "1" : "0";
                            #region [ES01-310] Enable the MB SKU form board ID for ambient link only use
                            // The MKT text is checked only when the list is empty and
                            // Platform_Type is 1. The prefix tests use IndexOf(...) == 0, meaning
                            // MKT starts with that text. "GT", "GS" or "GE" show CanvasAmbi and
                            // set str_device to "ML_1;" plus the StringLabelAmbientLink resource,
                            // replacing "ML_0".
                            if (MainData.List_PartItem.Count <= 0 && DataCenter.PlatformInfo.Platform_Type == 1)
                            {
                                if (DataCenter.PlatformInfo.MKT.IndexOf("GT") == 0 || DataCenter.PlatformInfo.MKT.IndexOf("GS") == 0 || DataCenter.PlatformInfo.MKT.IndexOf("GE") == 0)
                                {
                                    CanvasAmbi.Visibility = Visibility.Visible;
                                    AmbientSettingZone.cb_VoiceCMD_OnOff.IsChecked = SettingZone.icon_Voice.IsChecked.Value;
                                    DataCenter.str_device = "ML_1;" + TryFindResource("StringLabelAmbientLink");
                                    DataCenter.DisplayName = new string[] { TryFindResource("StringLabelAmbientLink") as string };
                                }
                                else if (DataCenter.PlatformInfo.MKT.IndexOf("WS") == 0)
                                {
                                    // For a "WS" prefix, the StringLabelMysticLight text is
                                    // appended to "ML_0". Ambient lighting is then unchecked and
                                    // closed, and test is hidden.
                                    DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");
                                    DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };
                                    AmbientLight.IsChecked = false;
                                    AmbientLight_Close();
                                    test.Visibility = Visibility.Hidden;
                                }
                                else if (DataCenter.PlatformInfo.MKT.IndexOf("GP") == 0)//[ES01-329] GP76 11U U SKU Project has no Ambient Link
                                {
                                    // For "GP", the word after the last space decides. "GP 12UX"
                                    // gives "12UX", which contains "U", so CanvasAmbi is used; "GP
                                    // 12HX" gives "12HX" and takes the other path. With no space,
                                    // LastIndexOf returns -1, so the whole MKT is tested.
                                    if (DataCenter.PlatformInfo.MKT.Substring(DataCenter.PlatformInfo.MKT.LastIndexOf(" ") + 1).IndexOf("U") > -1)
                                    {
                                        CanvasAmbi.Visibility = Visibility.Visible;
                                        AmbientSettingZone.cb_VoiceCMD_OnOff.IsChecked = SettingZone.icon_Voice.IsChecked.Value;
                                        DataCenter.str_device = "ML_1;" + TryFindResource("StringLabelAmbientLink");
                                        DataCenter.DisplayName = new string[] { TryFindResource("StringLabelAmbientLink") as string };
                                    }
                                    else
                                    {
                                        DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");
                                        DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };
                                        AmbientLight.IsChecked = false;
                                        AmbientLight_Close();
                                        test.Visibility = Visibility.Hidden;
                                    }
                                }
                                else if (!string.IsNullOrEmpty(DataCenter.PlatformInfo.MKT) && DataCenter.PlatformInfo.MKT.Substring(DataCenter.PlatformInfo.MKT.Length - 1, 1).Equals("K"))
                                {
                                    // An MKT whose last character is "K" also gets CanvasAmbi and
                                    // the ambient-link label. This test is made only when MKT is
                                    // not null or empty.
                                    CanvasAmbi.Visibility = Visibility.Visible;
                                    AmbientSettingZone.cb_VoiceCMD_OnOff.IsChecked = SettingZone.icon_Voice.IsChecked.Value;
                                    DataCenter.str_device = "ML_1;" + TryFindResource("StringLabelAmbientLink");
                                    DataCenter.DisplayName = new string[] { TryFindResource("StringLabelAmbientLink") as string };
                                }
                                else
                                {
                                    // Any other MKT appends the StringLabelMysticLight text and
                                    // closes ambient lighting.
                                    DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");
                                    DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };
                                    AmbientLight.IsChecked = false;
                                    AmbientLight_Close();
                                    test.Visibility = Visibility.Hidden;
                                }
                            }
                            else
                            {
                                // With items remaining, or on any other platform type, the label
                                // is appended and ambient lighting is closed. For example, "ML_1"
                                // becomes "ML_1;<label>" before the flag is added.
                                DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");
                                DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };
                                AmbientLight.IsChecked = false;
                                AmbientLight_Close();
                                test.Visibility = Visibility.Hidden;
                            }
                            #endregion
                            // The ambient-link flag is appended last in every branch. An empty
                            // list on another platform type gives "ML_0;<label>;AB_0".
                            DataCenter.str_device += CheckAmbientLinkList() ? ";AB_1" : ";AB_0";                            
                            byte[] info_2 = new byte[] { 0x3, 0x0, 0x0, 0x1, 0xFF, 0xFF, 0xFF, 0x1 }; // all device on                            
                            byte[] Byte_str_device = Encoding.UTF8.GetBytes(DataCenter.str_device);
                            // The same packing as on arrival: the eight-byte header, then the
                            // UTF-8 text from offset 8. The result is sent to "MainUI" and saved
                            // under LED / "Show_ML_AB".
                            Array.Resize(ref info_2, 8 + Byte_str_device.Length);
                            Array.Copy(Byte_str_device, 0, info_2, 8, Byte_str_device.Length);
                            DataCenter.Transfer_ToUI("MainUI", info_2);
                            MainData.SetRegKey("LED", "Show_ML_AB", DataCenter.str_device, Microsoft.Win32.RegistryValueKind.String);
                        }));
                    }
                    #endregion                  
                    break;
            }
        }
        #endregion
    }
}
