/*
 * Handles USB device arrival and removal notifications for MainWindow. When a supported ID
 * arrives, a PartItem is appended to MainData.List_PartItem; when one is removed, its entry is
 * taken out and the remaining items are renumbered. List changes happen on the thread that raised
 * the event. Button icons, sync panels and the status string for the main UI are updated later, in
 * actions queued to the WPF dispatcher, which also change the shared IconCount, StackButtonArray
 * and CurrentPartIndex. Some IDs are first filtered or merged by device checks, such as a firmware
 * version matched against DataCenter.List_FileContent, and IDs containing VID_1B1C are driven by a
 * registry string instead. Both directions end by rebuilding DataCenter.str_device, sending it to
 * the main UI and storing it in the registry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Documents;
using CS_CommonAPI;
using Microsoft.Win32;

namespace UC_Dynamic
{
	/// <summary>
	/// MainWindow.xaml 的互動邏輯
	/// </summary>
	public partial class MainWindow : UserControl
	{
		#region   USB Func
		/// <summary>
		/// Processes one notification. An action of __InstanceCreationEvent adds a device,
		/// __InstanceDeletionEvent removes one, and any other action does nothing. ID is a string
		/// such as VID_0DB0&amp;PID_0D41, compared exactly in the switch labels and as a substring
		/// in the VID_1B1C test. Several cases reassign ID. The dispatcher lambdas capture the
		/// variable itself, so they see the rewritten value and not the ID that was passed in.
		/// </summary>
		internal void USBEventWatcher_EventArrived(string action, string ID)
        {
            // While bSuspend is true, every notification is dropped with no list or UI change. A
            // device that arrives or leaves during that time is not recorded by this method.
            if (!bSuspend)
            {
                // Holds the result of MainData.VerifySupportDevice(0, ID) for the arrival path.
                // The queued lambda captures it, so it is read again when StyleSelectIndex is set
                // for the VID_0DB0&PID_0D08 and VID_0DB0&PID_CD07 cases.
                int UIndex;

                if (action == "__InstanceCreationEvent")
                {
                    #region 特例
                    // These cases run before the generic add. A return here drops the event
                    // completely. A break continues to the VID_1B1C test and then to
                    // VerifySupportDevice with the ID as it stands after the case, which may have
                    // been rewritten.
                    switch (ID)
                    {
                        case "VID_1038&PID_1126":
                            {
                                // The USB ID alone is not enough for this case. MainData's MLC
                                // helper is re-initialised so that its per-model device counts are
                                // current, and the event is dropped when DeviceCount_MPG27 shows
                                // no unit.
                                MainData.Device_PELRAVEL_MLC.Init();//1024*576_16:9 27
                                if (MainData.Device_PELRAVEL_MLC.DeviceCount_MPG27 < 1)
                                {
                                    return;
                                }
                            }
                            break;
                        case "VID_1038&PID_1128":
                            {
                                // Follows the same pattern as the case above, but gates on
                                // DeviceCount_MPG34. With a count of zero or less the arrival is
                                // ignored and no PartItem is created.
                                MainData.Device_PELRAVEL_MLC.Init();//1000*1000_1:1 34
                                if (MainData.Device_PELRAVEL_MLC.DeviceCount_MPG34 < 1)
                                {
                                    return;
                                }
                            }
                            break;
                        // Both product IDs are folded into one entry. The rest of the method,
                        // including the monitor icon case and the queued lambda, only ever sees
                        // VID_1038&PID_1136 for either of them.
                        case "VID_1038&PID_1136":
                        case "VID_1038&PID_1142":
                            {
                                ID = "VID_1038&PID_1136";
                                MainData.Device_PELRAVEL_MLC.Init();//708*265_2.66 
                                // The arrival is accepted when at least one of the two counters is
                                // 1 or more. For example, DeviceCount_MEG38 = 0 with
                                // DeviceCount_MEG38_2 = 1 still proceeds. The deletion branch uses
                                // the mirrored test with > 0 to keep the entry.
                                if (MainData.Device_PELRAVEL_MLC.DeviceCount_MEG38 < 1 && MainData.Device_PELRAVEL_MLC.DeviceCount_MEG38_2 < 1)
                                {
                                    return;
                                }
                                else
                                {
                                    try
                                    {//沒多加判斷MEG41就勾選MEG38會改寫註冊檔導致MEG38燈效出現問題，
                                        //因ODC觸控UI會有MEG38關閉註冊檔功能，因此需針對開啟時才改寫註冊檔
                                        //原先為每秒寫入註冊檔，但因ODC會編碼無法改註冊檔，因此
                                        //只在一開始時才寫入，但卻會被清除，因此判斷式改為只有連接MEG38時
                                        //才寫入註冊檔
                                        MainData.SetExternalKeyIntValue("SOFTWARE\\Wow6432Node\\PELRAVEL\\One Dragon Center\\Component\\Device\\MEG381CQR_Knob\\MysticLightSync\\", "Apply", 2, RegistryValueKind.DWord);
                                        // Starts a watcher that delivers events to
                                        // MEG38_OLEDBTNEventWatcher_EventArrived. The deletion
                                        // branch stops the same watcher, passing the handler's
                                        // name once neither counter is positive any more.
                                        C_Watcher.StartWatcher(MEG38_OLEDBTNEventWatcher_EventArrived);
                                        // Stores "1" under LED/MEG38_UI. Any exception from the
                                        // registry writes or from the watcher start is swallowed
                                        // by the empty catch below, so the device is still added
                                        // even if these steps fail.
                                        MainData.SetRegKey("LED", "MEG38_UI", "1", RegistryValueKind.String);
                                    }
                                    catch { }
                                }
                            }
                            break;
                        // This ID is ignored at the top of both the arrival and the removal
                        // branch. Neither path changes List_PartItem or any icon for it.
                        case "VID_1462&PID_3FA4":
                            {
                                return;
                            }
                        case "VID_0DB0&PID_0750":
                            {
                                // Blocks the raising thread for 2000 ms before the generic add
                                // continues. The Init and firmware check for this ID then run
                                // later, inside the queued dispatcher action, in the
                                // VID_0DB0&PID_0750 case.
                                Thread.Sleep(2000);
                            }
                            break;
                        // The two receiver IDs share one PartItem under VID_0DB0&PID_0D4B. The
                        // item is created only when Device_GM41W initialises and its firmware
                        // matches. Any failure or mismatch returns without adding.
                        case "VID_0DB0&PID_0D4B":
                        case "VID_0DB0&PID_0D4C":
                            {
                                if (Multimedia.Device_GM41W.Init())
                                {
                                    Multimedia.Device_GM41W.GetVersion();
                                    //check FW//
                                    try
                                    {
                                        string sVersion = "";
                                        // Scans every CSV line in DataCenter.List_FileContent. The
                                        // shared DataCenter.Array_StrValue is overwritten on each
                                        // line, and the loop does not stop at the first hit, so
                                        // the last line whose first field is GM41W sets sVersion.
                                        // For example, the line "GM41W,1.2" splits into
                                        // ["GM41W","1.2"] and gives sVersion = "1.2". A matching
                                        // line with no comma makes index 1 throw, which lands in
                                        // the catch and returns.
                                        foreach (var list in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = list.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GM41W")
                                            {
                                                sVersion = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        // The string held in Class_GM41W.Version, read after
                                        // GetVersion above, must equal the expected value exactly.
                                        // Any difference, including spacing or case, drops the
                                        // arrival.
                                        if (Class_GM41W.Version == sVersion)
                                        {
                                            // Searches for a PartItem whose MainDevice is already
                                            // VID_0DB0&PID_0D4B. This stops a second receiver ID
                                            // from creating a duplicate entry while the first is
                                            // still listed.
                                            int in_Index = MainData.List_PartItem.FindIndex(delegate (PartItem x)
                                            {
                                                return x.MainDevice == "VID_0DB0&PID_0D4B";
                                            });
                                            if (in_Index > -1)
                                            {
                                                return;
                                            }
                                            else
                                            {
                                                // Rewriting ID here makes VerifySupportDevice, the
                                                // button tag and the UI switch treat
                                                // VID_0DB0&PID_0D4C exactly as VID_0DB0&PID_0D4B.
                                                ID = "VID_0DB0&PID_0D4B";
                                            }
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    catch
                                    {
                                        // Any exception while reading or comparing the version
                                        // ends the event without adding the device.
                                        return;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                            break;
                    }
                    #endregion

                    #region 鍵盤清單
                    // Every ID containing VID_1B1C is handled by this block and then returns, so
                    // the generic add below is not reached for these IDs. The device list is not
                    // derived from ID at all. It is reconciled against five fixed pseudo-IDs
                    // listed in a registry string.
                    if (ID.IndexOf("VID_1B1C") > -1)
                    {
                        // Polls the LED flag value every 300 ms until it reads "Checked". There is
                        // no timeout, so the raising thread stays blocked for as long as the flag
                        // is not set.
                        while (MainData.GetRegKey("LED", "CORSAIR Device") != "Checked")//CORSAIR Driver Flag
                        {
                            Thread.Sleep(300);

                        }
                        // Clears the flag once it has been seen. The next VID_1B1C event, whether
                        // arrival or removal, therefore waits for a fresh "Checked" before reading
                        // SSimulationData.
                        MainData.SetRegKey("LED", "CORSAIR Device", "", RegistryValueKind.String);
                        // SSimulationData is treated as free text, and each pseudo-ID is tested by
                        // substring. For example, with "VID_1B1C&PID_1BKB,VID_1B1C&PID_1BMS" and
                        // neither ID in the list, only the first two if-blocks below add entries.
                        string strSimuData = MainData.GetRegKey("LED", "SSimulationData");
                        int in_Index = -1;
                        // An entry is added only when no PartItem with this MainDevice exists yet
                        // and the ID appears in the registry string. This keeps repeated events
                        // from creating duplicates. The same two-part test is repeated for 1BMS,
                        // 1BHS, 1BST and 1BMM.
                        if (MainData.List_PartItem.FindIndex(delegate (PartItem x) { return x.MainDevice == "VID_1B1C&PID_1BKB"; }) < 0
                            && strSimuData.IndexOf("VID_1B1C&PID_1BKB") > -1)
                        {
                            in_Index = MainData.VerifySupportDevice(0, "VID_1B1C&PID_1BKB");
                            // CorsairDeviceAdd receives the index from VerifySupportDevice(0, …)
                            // together with the pseudo-ID, and it does the list and icon work for
                            // this entry.
                            CorsairDeviceAdd(in_Index, "VID_1B1C&PID_1BKB");
                        }
                        if (MainData.List_PartItem.FindIndex(delegate (PartItem x) { return x.MainDevice == "VID_1B1C&PID_1BMS"; }) < 0
                            && strSimuData.IndexOf("VID_1B1C&PID_1BMS") > -1)
                        {
                            in_Index = MainData.VerifySupportDevice(0, "VID_1B1C&PID_1BMS");
                            CorsairDeviceAdd(in_Index, "VID_1B1C&PID_1BMS");
                        }
                        if (MainData.List_PartItem.FindIndex(delegate (PartItem x) { return x.MainDevice == "VID_1B1C&PID_1BHS"; }) < 0
                            && strSimuData.IndexOf("VID_1B1C&PID_1BHS") > -1)
                        {
                            in_Index = MainData.VerifySupportDevice(0, "VID_1B1C&PID_1BHS");
                            CorsairDeviceAdd(in_Index, "VID_1B1C&PID_1BHS");
                        }
                        if (MainData.List_PartItem.FindIndex(delegate (PartItem x) { return x.MainDevice == "VID_1B1C&PID_1BST"; }) < 0
                            && strSimuData.IndexOf("VID_1B1C&PID_1BST") > -1)
                        {
                            in_Index = MainData.VerifySupportDevice(0, "VID_1B1C&PID_1BST");
                            CorsairDeviceAdd(in_Index, "VID_1B1C&PID_1BST");
                        }
                        if (MainData.List_PartItem.FindIndex(delegate (PartItem x) { return x.MainDevice == "VID_1B1C&PID_1BMM"; }) < 0
                            && strSimuData.IndexOf("VID_1B1C&PID_1BMM") > -1)
                        {
                            in_Index = MainData.VerifySupportDevice(0, "VID_1B1C&PID_1BMM");
                            CorsairDeviceAdd(in_Index, "VID_1B1C&PID_1BMM");
                        }
                        // An early return, so the VID_1B1C path never reaches the generic add, the
                        // iUSB_Flag update or the dispatcher action below.
                        return;
                    }
                    #endregion
                    UIndex = -1;
                    // A result of -1 or lower means the ID is not supported, and nothing happens.
                    // A result of 0 or more is passed to MainData.GetPartItemByID to build the new
                    // entry.
                    if ((UIndex = MainData.VerifySupportDevice(0, ID)) > -1)
                    {
                        // The list is changed on the raising thread, before the UI action is
                        // queued. The new item is therefore already present when the lambda later
                        // reads List_PartItem.Count.
                        MainData.List_PartItem.Add(MainData.GetPartItemByID(UIndex));
                        // The position of the item just appended. For example, with 3 items before
                        // the Add, iPartIndex is 3, and the button tag built later is "ID|3|1".
                        int iPartIndex = MainData.List_PartItem.Count - 1;
                        // Set to 1 on both arrival and removal, and only after List_PartItem has
                        // actually changed.
                        iUSB_Flag = 1;
                        // BeginInvoke queues the action on the WPF dispatcher and returns at once.
                        // Icon, panel and status updates happen after this method has finished,
                        // and they use the captured ID, UIndex and iPartIndex.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            CheckSupportAmbientLink();
                            //Icon Index Laydown
                            string sPath = "";
                            switch (ID)
                            {
                                #region Keyboard
                                // For this group of keyboard IDs, the style is chosen with no
                                // device query or firmware check.
                                case "VID_2516&PID_003B":
                                case "VID_28DA&PID_1101":
                                case "VID_1532&PID_0221":
                                case "VID_0D22&PID_0B70":
                                case "VID_0D22&PID_0B80":
                                case "VID_0DB0&PID_0B40":
                                case "VID_0DB0&PID_0B50":
                                case "VID_0DB0&PID_0B60":
                                case "VID_0DB0&PID_0B30":
                                case "VID_1B1C&PID_1B20":
                                case "VID_1B1C&PID_1B2D":
                                    sPath = "Style_Button_KeyBoard";
                                    break;
                                // This case begins the Init, read-version and compare pattern used
                                // by many IDs below. If Init fails, break leaves sPath empty, so
                                // no icon appears. A version mismatch or an exception calls
                                // VerifySupportDevice(1, ID) and returns, which also skips the
                                // status string update at the end of the lambda.
                                case "VID_0DB0&PID_0B5A":
                                    {
                                        if (!Multimedia.Device_GK50LP.Init())
                                        {
                                            break;
                                        }
                                        // ReadFWVersion fills Class_GK50LP.Version, and the
                                        // comparison below reads that value.
                                        Multimedia.Device_GK50LP.ReadFWVersion();
                                        //check FW//
                                        try
                                        {
                                            string sVersion = "";
                                            foreach (var list in DataCenter.List_FileContent)
                                            {
                                                DataCenter.Array_StrValue = list.Split(',');
                                                // Only a line whose first field is exactly GK50_LP
                                                // is used. If several lines match, the last one
                                                // wins, because the loop does not break.
                                                if (DataCenter.Array_StrValue[0] == "GK50_LP")
                                                {
                                                    sVersion = DataCenter.Array_StrValue[1];
                                                }
                                            }
                                            if (Class_GK50LP.Version == sVersion)
                                            {
                                                sPath = "Style_Button_KeyBoard";
                                            }
                                            else
                                            {
                                                // VerifySupportDevice is called with 1, the same
                                                // mode the deletion path uses to look up an entry's
                                                // list position. The return value is discarded here,
                                                // and the dispatched action stops.
                                                MainData.VerifySupportDevice(1, ID);
                                                return;
                                            }
                                        }
                                        catch
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                    }
                                    break;
                                // Follows the GK50_LP pattern, but uses Device_GK50ELITE and the
                                // CSV key GK50_Elite.
                                case "VID_0DB0&PID_0B5B":
                                    {
                                        if (!Multimedia.Device_GK50ELITE.Init())
                                        {
                                            break;
                                        }
                                        Multimedia.Device_GK50ELITE.ReadFWVersion();
                                        //check FW//
                                        try
                                        {
                                            string sVersion = "";
                                            foreach (var list in DataCenter.List_FileContent)
                                            {
                                                DataCenter.Array_StrValue = list.Split(',');
                                                if (DataCenter.Array_StrValue[0] == "GK50_Elite")
                                                {
                                                    sVersion = DataCenter.Array_StrValue[1];
                                                }
                                            }
                                            if (Class_GK50ELITE.Version == sVersion)
                                            {
                                                sPath = "Style_Button_KeyBoard";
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
                                    }
                                    break;
                                // Follows the same pattern, using Device_GK50LP_TKL and the CSV
                                // key GK50_LPTKL.
                                case "VID_0DB0&PID_0B5C":
                                    {
                                        if (!Multimedia.Device_GK50LP_TKL.Init())
                                        {
                                            break;
                                        }
                                        Multimedia.Device_GK50LP_TKL.ReadFWVersion();
                                        //check FW//
                                        try
                                        {
                                            string sVersion = "";
                                            foreach (var list in DataCenter.List_FileContent)
                                            {
                                                DataCenter.Array_StrValue = list.Split(',');
                                                if (DataCenter.Array_StrValue[0] == "GK50_LPTKL")
                                                {
                                                    sVersion = DataCenter.Array_StrValue[1];
                                                }
                                            }
                                            if (Class_GK50LP_TKL.Version == sVersion)
                                            {
                                                sPath = "Style_Button_KeyBoard";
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
                                    }
                                    break;
                                // Follows the same pattern, using Device_GK71 and the CSV key
                                // GK71_Sonic.
                                case "VID_0DB0&PID_0B7A":
                                    {
                                        if (!Multimedia.Device_GK71.Init())
                                        {
                                            break;
                                        }
                                        Multimedia.Device_GK71.ReadFWVersion();
                                        //check FW//
                                        try
                                        {
                                            string sVersion = "";
                                            foreach (var list in DataCenter.List_FileContent)
                                            {
                                                DataCenter.Array_StrValue = list.Split(',');
                                                if (DataCenter.Array_StrValue[0] == "GK71_Sonic")
                                                {
                                                    sVersion = DataCenter.Array_StrValue[1];
                                                }
                                            }
                                            if (Class_GK71.Version == sVersion)
                                            {
                                                sPath = "Style_Button_KeyBoard";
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
                                    }
                                    break;
                                #endregion
                                #region Mouse
                                case "VID_0D22&PID_0D60":
                                    {
                                        // The LED_FWUpdateSync value under MultiDeviceKey is
                                        // searched for the substring 0D60. If it is present, the
                                        // device is sent through VerifySupportDevice(1, ID) and no
                                        // icon is created, before any firmware read.
                                        if (MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D60") > -1)
                                        {

                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                        // This check uses GM70.activatingDevice(0) and
                                        // getFirmwareVersion() instead of a Multimedia device
                                        // object. The returned version is turned into a string
                                        // with ToString and compared with the GM60 line from the
                                        // CSV content. None of these steps is inside a try block.
                                        GM70.activatingDevice(0);
                                        string sVersion = GM70.getFirmwareVersion().ToString();
                                        //check FW//
                                        string sFWVersion = "";
                                        foreach (var list in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = list.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GM60")
                                            {
                                                sFWVersion = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        if (sVersion == sFWVersion)
                                        {
                                            sPath = "Style_Button_Mouse";
                                        }
                                        else
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                    }
                                    break;
                                // The sync value is tested for both 0D70 and 0D7A, so either
                                // marker blocks this product ID. The expected firmware comes from
                                // the GM70_ND line.
                                case "VID_0D22&PID_0D7A":
                                    {
                                        //FW 1.01 顯示 0D70
                                        if (MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D70") > -1
                                            || MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D7A") > -1)
                                        {

                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                        GM70.activatingDevice(0);
                                        string sVersion = GM70.getFirmwareVersion().ToString();
                                        //check FW//
                                        string sFWVersion = "";
                                        foreach (var list in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = list.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GM70_ND")
                                            {
                                                sFWVersion = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        if (sVersion == sFWVersion)
                                        {
                                            sPath = "Style_Button_Mouse";
                                        }
                                        else
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                    }
                                    break;
                                // Uses the same two markers as VID_0D22&PID_0D7A, but takes the
                                // expected firmware from the GM70_NDWL line.
                                case "VID_0D22&PID_0D70":
                                    {
                                        //FW 1.01 顯示 0D70
                                        if (MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D70") > -1
                                            || MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D7A") > -1)
                                        {

                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                        GM70.activatingDevice(0);
                                        string sVersion = GM70.getFirmwareVersion().ToString();
                                        //check FW//
                                        string sFWVersion = "";
                                        foreach (var list in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = list.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GM70_NDWL")
                                            {
                                                sFWVersion = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        if (sVersion == sFWVersion)
                                        {
                                            sPath = "Style_Button_Mouse";
                                        }
                                        else
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                    }
                                    break;
                                case "VID_0D22&PID_0D7B":
                                    {
                                        // VID_0D22&PID_0D7B and VID_0D22&PID_0D7C are linked
                                        // through the markers 0D7B and 0D7C. This case compares
                                        // with the GM70_TIWL line, and the next case compares with
                                        // GM70_TI.
                                        if (MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D7B") > -1
                                            || MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D7C") > -1)
                                        {

                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                        GM70.activatingDevice(0);
                                        string sVersion = GM70.getFirmwareVersion().ToString();
                                        //check FW//
                                        string sFWVersion = "";
                                        foreach (var list in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = list.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GM70_TIWL")
                                            {
                                                sFWVersion = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        if (sVersion == sFWVersion)
                                        {
                                            sPath = "Style_Button_Mouse";
                                        }
                                        else
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                    }
                                    break;
                                case "VID_0D22&PID_0D7C":
                                    {
                                        if (MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D7B") > -1
                                            || MainData.GetExternalKeyValue(MultiDeviceKey, "LED_FWUpdateSync").IndexOf("0D7C") > -1)
                                        {

                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                        GM70.activatingDevice(0);
                                        string sVersion = GM70.getFirmwareVersion().ToString();
                                        //check FW//
                                        string sFWVersion = "";
                                        foreach (var list in DataCenter.List_FileContent)
                                        {
                                            DataCenter.Array_StrValue = list.Split(',');
                                            if (DataCenter.Array_StrValue[0] == "GM70_TI")
                                            {
                                                sFWVersion = DataCenter.Array_StrValue[1];
                                            }
                                        }
                                        if (sVersion == sFWVersion)
                                        {
                                            sPath = "Style_Button_Mouse";
                                        }
                                        else
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }
                                    }
                                    break;
                                // These mouse IDs receive the mouse style immediately, with no
                                // device query or firmware check.
                                case "VID_28DA&PID_3101":
                                case "VID_1532&PID_0060":
                                case "VID_0DB0&PID_0D20":
                                case "VID_1B1C&PID_1B1E":
                                case "VID_1B1C&PID_1B3E":
                                case "VID_1B1C&PID_1B34":
                                    sPath = "Style_Button_Mouse";
                                    break;
                                case "VID_0DB0&PID_0D08":
                                    sPath = "Style_Button_Mouse";
                                    // A stored GM08_SaveStyle of "Off" resets the style selection
                                    // to 0. Any other non-empty value, and an empty or missing
                                    // value, leaves the StyleSelectIndex that the item already
                                    // had.
                                    string sGM08 = MainData.GetRegKey("LED", "GM08_SaveStyle");
                                    if (string.IsNullOrEmpty(sGM08))
                                    {
                                    }
                                    else
                                    {
                                        if (sGM08 == "Off")
                                        {
                                            // This indexes List_PartItem with UIndex, the value
                                            // returned by VerifySupportDevice(0, ID), and not with
                                            // iPartIndex, the position of the item just appended.
                                            MainData.List_PartItem[UIndex].StyleSelectIndex = 0;
                                        }
                                    }
                                    break;
                                case "VID_0DB0&PID_CD07":
                                    sPath = "Style_Button_Mouse";
                                    // Works like the GM08 case, but reads DM07_SaveStyle. Only the
                                    // exact string "Off" changes StyleSelectIndex.
                                    string sDM07 = MainData.GetRegKey("LED", "DM07_SaveStyle");
                                    if (string.IsNullOrEmpty(sDM07))
                                    {
                                    }
                                    else
                                    {
                                        if (sDM07 == "Off")
                                        {
                                            MainData.List_PartItem[UIndex].StyleSelectIndex = 0;
                                        }
                                    }
                                    break;
                                case "VID_0DB0&PID_0D2E":
                                    {
                                        // No Init is called before ReadFWVersion for this ID. Any
                                        // exception from the read or the compare goes to the
                                        // catch, which removes the device and returns.
                                        Multimedia.Device_GM20Elite.ReadFWVersion();
                                        //check FW//
                                        try
                                        {
                                            string sVersion = "";
                                            foreach (var list in DataCenter.List_FileContent)
                                            {
                                                DataCenter.Array_StrValue = list.Split(',');
                                                if (DataCenter.Array_StrValue[0] == "GM20Elite")
                                                {
                                                    sVersion = DataCenter.Array_StrValue[1];
                                                }
                                            }
                                            // The numeric Version is formatted as four uppercase
                                            // hexadecimal digits before comparison. For example,
                                            // 258 becomes "0102", so the CSV GM20Elite field must
                                            // hold "0102" to match.
                                            if (Class_Mouse_GM20Elite.Version.ToString("X4") == sVersion)
                                            {
                                                // On a match, isHIDOpened and isInit on
                                                // Device_GM20Elite are both cleared.
                                                Multimedia.Device_GM20Elite.isHIDOpened = false;
                                                Multimedia.Device_GM20Elite.isInit = false;
                                                sPath = "Style_Button_Mouse";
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
                                    }
                                    break;
                                case "VID_0DB0&PID_0D50":
                                    {
                                        // GM50_UILoadDataFromProfile_LED runs first, and
                                        // Device_GM50.Version is compared after it. The check
                                        // relies on that call having filled in the version,
                                        // because no Init or separate read happens here.
                                        Multimedia.GM50_UILoadDataFromProfile_LED();
                                        //check FW//
                                        try
                                        {
                                            string sVersion = "";
                                            foreach (var list in DataCenter.List_FileContent)
                                            {
                                                DataCenter.Array_StrValue = list.Split(',');
                                                if (DataCenter.Array_StrValue[0] == "GM50")
                                                {
                                                    sVersion = DataCenter.Array_StrValue[1];
                                                }
                                            }
                                            if (Multimedia.Device_GM50.Version == sVersion)
                                            {
                                                sPath = "Style_Button_Mouse";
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
                                    }
                                    break;
                                case "VID_0DB0&PID_0D11":
                                    {
                                        // Follows the Init, read and compare pattern using
                                        // Device_GM11, GetFirmwareVersion, Class_GM11.Version and
                                        // the GM11 CSV line. The deletion branch resets
                                        // Device_GM11.device for this ID.
                                        if (!Multimedia.Device_GM11.Init())
                                        {
                                            break;
                                        }
                                        Multimedia.Device_GM11.GetFirmwareVersion();
                                        //check FW//
                                        try
                                        {
                                            string sVersion = "";
                                            foreach (var list in DataCenter.List_FileContent)
                                            {
                                                DataCenter.Array_StrValue = list.Split(',');
                                                if (DataCenter.Array_StrValue[0] == "GM11")
                                                {
                                                    sVersion = DataCenter.Array_StrValue[1];
                                                }
                                            }
                                            if (Class_GM11.Version == sVersion)
                                            {
                                                sPath = "Style_Button_Mouse";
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
                                    }
                                    break;
                                case "VID_0DB0&PID_0D30":
                                    {
                                        // Follows the same pattern with Device_GM30 and the GM30
                                        // line. Device_GM30.device is reset when this ID is
                                        // removed.
                                        if (!Multimedia.Device_GM30.Init())
                                        {
                                            break;
                                        }
                                        Multimedia.Device_GM30.GetVersion();
                                        //check FW//
                                        try
                                        {
                                            string sVersion = "";
                                            foreach (var list in DataCenter.List_FileContent)
                                            {
                                                DataCenter.Array_StrValue = list.Split(',');
                                                if (DataCenter.Array_StrValue[0] == "GM30")
                                                {
                                                    sVersion = DataCenter.Array_StrValue[1];
                                                }
                                            }
                                            if (Class_GM30.Version == sVersion)
                                            {
                                                sPath = "Style_Button_Mouse";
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
                                    }
                                    break;
                                case "VID_0DB0&PID_0D41":
                                    {
                                        // Follows the same pattern with Device_GM41 and the GM41
                                        // line. This case is separate from the GM41W receivers,
                                        // which the arrival switch has already checked.
                                        if (!Multimedia.Device_GM41.Init())
                                        {
                                            break;
                                        }
                                        Multimedia.Device_GM41.GetVersion();
                                        //check FW//
                                        try
                                        {
                                            string sVersion = "";
                                            foreach (var list in DataCenter.List_FileContent)
                                            {
                                                DataCenter.Array_StrValue = list.Split(',');
                                                if (DataCenter.Array_StrValue[0] == "GM41")
                                                {
                                                    sVersion = DataCenter.Array_StrValue[1];
                                                }
                                            }
                                            if (Class_GM41.Version == sVersion)
                                            {
                                                sPath = "Style_Button_Mouse";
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
                                    }
                                    break;
                                // No check is done here. Both receiver IDs were checked on the
                                // raising thread, and ID was rewritten to VID_0DB0&PID_0D4B before
                                // the item was added.
                                case "VID_0DB0&PID_0D4B":
                                    sPath = "Style_Button_Mouse";
                                    break;
                                #endregion
                                #region Earphone_Headset
                                case "VID_0DB0&PID_0750":
                                    {
                                        // This case runs after the 2000 ms wait in the arrival
                                        // switch. If Init still fails, break leaves sPath empty,
                                        // so no icon is created while the item stays in the list.
                                        if (!Multimedia.gh50.Init())
                                        {
                                            break;
                                        }
                                        Multimedia.gh50.Read_FW_Version();
                                        //check FW//
                                        try
                                        {
                                            string sVersion = "";
                                            foreach (var list in DataCenter.List_FileContent)
                                            {
                                                DataCenter.Array_StrValue = list.Split(',');
                                                if (DataCenter.Array_StrValue[0] == "GH50")
                                                {
                                                    sVersion = DataCenter.Array_StrValue[1];
                                                }
                                            }
                                            if (Class_GH50.Version == sVersion)
                                            {
                                                sPath = "Style_Button_Earphone";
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
                                    }
                                    break;
                                // These headset IDs get the earphone style without any device
                                // query.
                                case "VID_0D22&PID_2871":
                                case "VID_1532&PID_0510":
                                case "VID_1B1C&PID_0A17":
                                    sPath = "Style_Button_Earphone";
                                    break;
                                // This ID alone uses the EarphoneStand style. In the removal path,
                                // its border is cleared through the T0B mapping to
                                // Path_headset_stand.
                                case "VID_1B1C&PID_0A34":
                                    sPath = "Style_Button_EarphoneStand";
                                    break;
                                #endregion
                                #region Fan
                                // These fan IDs get the fan style without any device query.
                                case "VID_2516&PID_0053":
                                case "VID_2516&PID_0051":
                                case "VID_1FC9&PID_000B":
								case "VID_0DB0&PID_48D1":
                                case "VID_0DB0&PID_0537":
                                    sPath = "Style_Button_Fan";
                                    break;
                                #endregion
                                #region MousePad
                                // These IDs get the mousemat style without any device query.
                                case "VID_1B1C&PID_1B3B":
                                case "VID_1038&PID_1507":
                                case "VID_1532&PID_0C00":
                                case "VID_0CF2&PID_7750":
                                    sPath = "Style_Button_Mousemat";
                                    break;
                                #endregion
                                #region Monitor
                                // This case is reached for the three IDs that pass the MLC count
                                // checks, including VID_1038&PID_1142 after it is rewritten to
                                // PID_1136.
                                case "VID_1038&PID_1126":
                                case "VID_1038&PID_1128":
                                case "VID_1038&PID_1136":
                                case "VID_1462&PID_3FA4":
                                    sPath = "Style_Button_Monitor";
                                    break;
                                #endregion
                                #region CPU_Cooler
                                case "VID_0DB0&PID_CA00":
                                    {
                                        // Three gates must pass: Is7ZW0Connected, Init with the
                                        // instance's own PID, and the model index. Failing any one
                                        // of them calls VerifySupportDevice(1, ID) and returns.
                                        if (PELRAVEL_7ZW0Led.Is7ZW0Connected())
                                        {
                                            PELRAVEL_7ZW0Led cpu_7zw0 = new PELRAVEL_7ZW0Led();
                                            if (cpu_7zw0.Init(cpu_7zw0.PID))
                                            {
                                                // Only model indexes 48 and 49 are accepted. Every
                                                // other value returned by GetCurrentModelIndex
                                                // rejects the device, even when Init succeeds.
                                                if (cpu_7zw0.GetCurrentModelIndex() == 48 || cpu_7zw0.GetCurrentModelIndex() == 49)
                                                {
                                                    sPath = "Style_Button_Fan_Cooling";
                                                }
                                                else
                                                {
                                                    MainData.VerifySupportDevice(1, ID);
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                MainData.VerifySupportDevice(1, ID);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            MainData.VerifySupportDevice(1, ID);
                                            return;
                                        }



                                    }
                                    break;
                                #endregion
                                #region HUB
                                case "VID_1462&PID_905D":
                                    {//Sky2，USB3.0 HUB、MEG241CX
                                        // The hub ID gets the HUB style without any device query.
                                        sPath = "Style_Button_HUB";
                                    }
                                    break;
                                #endregion
                                #region USBDevice
                                // These two IDs get the generic USB device style.
                                case "VID_1058&PID_2664":
                                case "VID_152D&PID_0583":
                                    sPath = "Style_Button_USBDevice";
                                    break;
                                    #endregion
                            }


                            // The icon is created only when a case set a style. The visibility and
                            // status steps below run even when sPath is empty.
                            if (sPath != "")
                            {
                                // Operation 0 adds a button whose tag is "ID|position|1". For
                                // example, "VID_0DB0&PID_0D41|2|1" holds the possibly rewritten ID
                                // and the List_PartItem position captured before queuing. On
                                // removal, operation 1 builds the same format from the removed
                                // position.
                                ModifyButtonArray(0, ID + "|" + iPartIndex.ToString() + "|" + "1", sPath);
                                // IconCount counts the buttons created here. ChangeZone is passed
                                // the new count together with StackButtonArray, and it receives
                                // the same pair after the decrement on removal.
                                IconCount++;
                                ChangeZone(IconCount, StackButtonArray);
                            }
                            if (MainData.List_PartItem.Count > 0)
                            {
                                // When the list holds any device, the main canvas is shown and the
                                // ambient canvas is hidden. The voice setting is copied from
                                // AmbientSettingZone to SettingZone, the reverse of the copy made
                                // when the last device is removed.
                                CanvasMain.Visibility = Visibility.Visible;
                                CanvasAmbi.Visibility = Visibility.Hidden;
                                SettingZone.icon_Voice.IsChecked = AmbientSettingZone.cb_VoiceCMD_OnOff.IsChecked.Value;
                                // When this is the only device and a first button exists, its
                                // click handler is called directly, so its panel opens without any
                                // user action.
                                if (MainData.List_PartItem.Count == 1 && StackButtonArray[0] != null)
                                {
                                    stack_button_Click(StackButtonArray[0].stack_button, null);
                                }
                            }

                            //AmbiLink
                            DataCenter.str_device = "ML_1" + ";" + TryFindResource("StringLabelMysticLight") as string;
                            // After an arrival the status string starts as "ML_1;" followed by the
                            // StringLabelMysticLight resource. CheckAmbientLinkList then appends
                            // ";AB_1" when it returns true and ";AB_0" otherwise. For example,
                            // "ML_1;<label>;AB_0".
                            DataCenter.str_device = (CheckAmbientLinkList() == true) ? DataCenter.str_device += ";AB_1" : DataCenter.str_device += ";AB_0";
                            DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };
                            // The message is an eight-byte fixed prefix followed by the UTF-8
                            // bytes of str_device. For example, a 15-byte string resizes the array
                            // to 23 bytes, with the text copied into offsets 8 through 22.
                            // Array.Resize keeps the first eight bytes.
                            byte[] data = new byte[] { 0x03, 0x00, 0x00, 0x01, 0xFF, 0xFF, 0xFF, 0x01 };
                            var bBytes = System.Text.Encoding.UTF8.GetBytes(DataCenter.str_device);
                            Array.Resize(ref data, 8 + bBytes.Length);
                            Array.Copy(bBytes, 0, data, 8, bBytes.Length);
                            // The message goes to the target named "MainUI". The same string is
                            // then also stored under LED/Show_ML_AB, so the registry matches what
                            // was last sent.
                            DataCenter.Transfer_ToUI("MainUI", data);
                            MainData.SetRegKey("LED", "Show_ML_AB", DataCenter.str_device, RegistryValueKind.String);
                        }));
                    }

                }
                else if (action == "__InstanceDeletionEvent")
                {
                    #region 特例
                    // These cases mirror the arrival cases. A return keeps the entry because a
                    // unit is still present. A break lets the removal continue, using the ID as it
                    // stands after the case.
                    switch (ID)
                    {
                        case "VID_1038&PID_1126":
                            {
                                MainData.Device_PELRAVEL_MLC.Init();//1024*576_16:9 27
                                // The helper is re-initialised and counted again. As long as any
                                // MPG27 unit remains, the entry and its icon stay. The 1128 case
                                // below applies the same rule to DeviceCount_MPG34.
                                if (MainData.Device_PELRAVEL_MLC.DeviceCount_MPG27 > 0)
                                {
                                    return;
                                }
                            }
                            break;
                        case "VID_1038&PID_1128":
                            {
                                MainData.Device_PELRAVEL_MLC.Init();//1000*1000_1:1 34
                                if (MainData.Device_PELRAVEL_MLC.DeviceCount_MPG34 > 0)
                                {
                                    return;
                                }
                            }
                            break;
                        case "VID_1038&PID_1136":
                        case "VID_1038&PID_1142":
                            {
                                // ID is folded back to PID_1136 so that the removal finds the
                                // single entry that both product IDs share on arrival.
                                ID = "VID_1038&PID_1136";
                                MainData.Device_PELRAVEL_MLC.Init();//708*265_2.66 
                                // The entry is kept while either counter is still positive. The
                                // watcher is stopped only once both counters reach zero.
                                if (MainData.Device_PELRAVEL_MLC.DeviceCount_MEG38 > 0 || MainData.Device_PELRAVEL_MLC.DeviceCount_MEG38_2 > 0)
                                {
                                    return;
                                }
                                else
                                {
                                    try
                                    {
                                        // Stops the watcher by passing the handler's name. Any
                                        // exception is swallowed, so the list removal still goes
                                        // ahead.
                                        C_Watcher.StopWatcher(nameof(MEG38_OLEDBTNEventWatcher_EventArrived));
                                    }
                                    catch { }
                                }
                            }
                            break;
                        case "VID_1462&PID_3FA4":
                            {
                                return;
                            }
                        case "VID_0DB0&PID_0D11":
                            {
                                // Resets the device handle to IntPtr zero if the Device_GM11
                                // object exists, then carries on with the normal removal. The
                                // Device_GM30 case below does the same.
                                if (Multimedia.Device_GM11 != null)
                                {
                                    Multimedia.Device_GM11.device = new IntPtr(0);
                                }
                            }
                            break;
                        case "VID_0DB0&PID_0D30":
                            {
                                if (Multimedia.Device_GM30 != null)
                                {
                                    Multimedia.Device_GM30.device = new IntPtr(0);
                                }
                            }
                            break;
                        case "VID_0DB0&PID_0D4B":
                        case "VID_0DB0&PID_0D4C":
                            {
                                // If IsDeviceConnect still reports a receiver, the entry is kept.
                                // This happens when one of the two IDs is unplugged while the
                                // other remains. Otherwise ID is folded to PID_0D4B, the key used
                                // on arrival.
                                if (Multimedia.Device_GM41W.IsDeviceConnect())
                                {
                                    return;
                                }
                                else
                                {
                                    ID = "VID_0DB0&PID_0D4B";
                                }
                            }
                            break;
                    }
                    #endregion

                    // Waits for the same registry flag and clears it, as the arrival block does.
                    // It then removes each listed pseudo-ID whose text no longer appears in
                    // SSimulationData, and returns.
                    if (ID.IndexOf("VID_1B1C") > -1)
                    {
                        while (MainData.GetRegKey("LED", "CORSAIR Device") != "Checked")//CORSAIR Driver Flag
                        {
                            Thread.Sleep(300);

                        }
                        MainData.SetRegKey("LED", "CORSAIR Device", "", RegistryValueKind.String);
                        string strSimuData = MainData.GetRegKey("LED", "SSimulationData");
                        int in_Index = -1;
                        // An entry is removed only when it is in the list and missing from the
                        // registry string. For example, if 1BKB is listed but SSimulationData no
                        // longer contains it, VerifySupportDevice(1, …) supplies the index passed
                        // to CorsairDeviceRemove.
                        if (MainData.List_PartItem.FindIndex(delegate (PartItem x) { return x.MainDevice == "VID_1B1C&PID_1BKB"; }) > -1
                            && strSimuData.IndexOf("VID_1B1C&PID_1BKB") < 0)
                        {
                            in_Index = MainData.VerifySupportDevice(1, "VID_1B1C&PID_1BKB");
                            CorsairDeviceRemove(in_Index, "VID_1B1C&PID_1BKB");
                        }
                        if (MainData.List_PartItem.FindIndex(delegate (PartItem x) { return x.MainDevice == "VID_1B1C&PID_1BMS"; }) > -1
                            && strSimuData.IndexOf("VID_1B1C&PID_1BMS") < 0)
                        {
                            in_Index = MainData.VerifySupportDevice(1, "VID_1B1C&PID_1BMS");
                            CorsairDeviceRemove(in_Index, "VID_1B1C&PID_1BMS");
                        }
                        if (MainData.List_PartItem.FindIndex(delegate (PartItem x) { return x.MainDevice == "VID_1B1C&PID_1BHS"; }) > -1
                            && strSimuData.IndexOf("VID_1B1C&PID_1BHS") < 0)
                        {
                            in_Index = MainData.VerifySupportDevice(1, "VID_1B1C&PID_1BHS");
                            CorsairDeviceRemove(in_Index, "VID_1B1C&PID_1BHS");
                        }
                        if (MainData.List_PartItem.FindIndex(delegate (PartItem x) { return x.MainDevice == "VID_1B1C&PID_1BST"; }) > -1
                            && strSimuData.IndexOf("VID_1B1C&PID_1BST") < 0)
                        {
                            in_Index = MainData.VerifySupportDevice(1, "VID_1B1C&PID_1BST");
                            CorsairDeviceRemove(in_Index, "VID_1B1C&PID_1BST");
                        }
                        if (MainData.List_PartItem.FindIndex(delegate (PartItem x) { return x.MainDevice == "VID_1B1C&PID_1BMM"; }) > -1
                            && strSimuData.IndexOf("VID_1B1C&PID_1BMM") < 0)
                        {
                            in_Index = MainData.VerifySupportDevice(1, "VID_1B1C&PID_1BMM");
                            CorsairDeviceRemove(in_Index, "VID_1B1C&PID_1BMM");
                        }
                        return;
                    }

                    int Uindex = -1;
                    List<int> indexs = new List<int>();
                    // In this path, the value from VerifySupportDevice(1, ID) is used as a
                    // position in List_PartItem. A value of -1 or lower means the device is
                    // unknown, and nothing happens.
                    if ((Uindex = MainData.VerifySupportDevice(1, ID)) > -1)
                    {
                        // An index past the end of the list is ignored, so RemoveAt is not given
                        // an index out of range, as the trailing comment explains.
                        if (Uindex >= MainData.List_PartItem.Count)
                        {
                            return;
                        }                                                     //避免USB掛載時會拔出裝置
                        MainData.List_PartItem.RemoveAt(Uindex);
                        // Index values are renumbered after the removal so that they stay equal to
                        // list positions. For example, removing position 1 from four items turns
                        // the former Index values 2 and 3 into 1 and 2.
                        for (int i = 0; i < MainData.List_PartItem.Count; i++)
                        {
                            MainData.List_PartItem[i].Index = i;
                        }
                        iUSB_Flag = 1;
                        // The removal has already happened on the raising thread. The queued
                        // action updates panels, buttons and the status string using the captured
                        // Uindex and ID.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            CheckSupportAmbientLink();
                            // The sync threads are stopped before ChangeAllLists and the border
                            // changes, and restarted with StartAllSyncThread once the borders are
                            // cleared.
                            StopAllSyncThread();
                            // indexs is created outside the lambda but filled inside it. It holds
                            // only the removed position when ChangeAllLists(indexs, -1) is called.
                            indexs.Clear();
                            indexs.Add(Uindex);
                            ChangeAllLists(indexs, -1);
                            ChangeAllLists(Uindex);
                            #region Device Border Red Remove
                            // Only the sync panel for the current MainStyle, from 0 to 11, is
                            // touched, and only if that panel exists. CheckSupportDevice maps the
                            // ID to a type code, and the matching outline is made transparent.
                            switch (MainStyle)
                            {
                                // Style 0 handles the most codes. Besides the codes used by styles
                                // 1 to 10, it also clears Path_fan for T09 and Path_mb for T10.
                                case 0:
                                    if (Panel_Sync0 != null)
                                    {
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
                                    }
                                    break;
                                // Styles 1 to 10 share one mapping. T06 clears the keyboard
                                // outline, T07 the mouse, T08 the headset, T0A the mousepad, T0B
                                // the headset stand, T0C and T0E the monitor, and T0D the hub.
                                case 1:
                                    if (Panel_Sync1 != null)
                                    {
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
                                    }
                                    break;
                                case 2:
                                    if (Panel_Sync2 != null)
                                    {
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
                                    }
                                    break;
                                case 3:
                                    if (Panel_Sync3 != null)
                                    {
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
                                    }
                                    break;
                                case 4:
                                    if (Panel_Sync4 != null)
                                    {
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
                                    }
                                    break;
                                case 5:
                                    if (Panel_Sync5 != null)
                                    {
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
                                    }
                                    break;
                                case 6:
                                    if (Panel_Sync6 != null)
                                    {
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
                                    }
                                    break;
                                case 7:
                                    if (Panel_Sync7 != null)
                                    {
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
                                    }
                                    break;
                                case 8:
                                    if (Panel_Sync8 != null)
                                    {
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
                                    }
                                    break;
                                case 9:
                                    if (Panel_Sync9 != null)
                                    {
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
                                    }
                                    break;
                                case 10:
                                    if (Panel_Sync10 != null)
                                    {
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
                                    }
                                    break;
                                case 11:
                                    // Style 11 only has mouse and headset outlines to clear. Any
                                    // other type code leaves this panel unchanged.
                                    if (Panel_Sync11 != null)
                                    {
                                        switch (MainData.CheckSupportDevice(ID))
                                        {
                                            case "T07":
                                                Panel_Sync11.Path_mouse.Fill = Brushes.Transparent;
                                                break;
                                            case "T08":
                                                Panel_Sync11.Path_headset.Fill = Brushes.Transparent;
                                                break;
                                        }
                                    }
                                    break;

                            }
                            #endregion
                            // Sync threads are restarted only after the lists and panel outlines
                            // have been updated for the removed device.
                            StartAllSyncThread();

                            // Operation 1 removes the button whose tag matches ID, the removed
                            // position and 1. This is the same format that operation 0 used on
                            // arrival.
                            ModifyButtonArray(1, ID + "|" + Uindex.ToString() + "|" + "1", "");
                            IconCount--;
                            ChangeZone(IconCount, StackButtonArray);
                            // Items after the removed one have moved down by one position. For
                            // example, if the current position is 4 and position 2 is removed, the
                            // current position becomes 3 and still points at the same item. An
                            // equal position is not changed here.
                            if (CurrentPartIndex > Uindex)
                            {
                                CurrentPartIndex--;
                            }
                            // If the removed device is the one being displayed and AllSync is
                            // unchecked, the first remaining button is opened. If no button
                            // remains, the panel is closed.
                            if (CurrentPartTag.IndexOf(ID) > -1)
                            {
                                if (AllSync.IsChecked.Value == false)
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
                            // When AllSync is hidden but still checked, the view is moved to the
                            // first button in the same way, or closed when no button exists.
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


                            //AmbiLink
                            DataCenter.str_device = "ML_";
                            // After a removal, the flag becomes "ML_1" while any PartItem remains
                            // and "ML_0" when the list is empty.
                            DataCenter.str_device += (MainData.List_PartItem.Count > 0) ? "1" : "0";
                            // Only an empty list on Platform_Type 1 can switch the view to the
                            // ambient canvas. In every other case the outer else appends the
                            // StringLabelMysticLight label and closes ambient lighting.
                            if (MainData.List_PartItem.Count <= 0 && DataCenter.PlatformInfo.Platform_Type == 1)//PELRAVEL
                            {
                                // IndexOf(...) == 0 tests whether MKT begins with GT, GS or GE. A
                                // match shows the ambient canvas.
                                if (DataCenter.PlatformInfo.MKT.IndexOf("GT") == 0 || DataCenter.PlatformInfo.MKT.IndexOf("GS") == 0
                                    || DataCenter.PlatformInfo.MKT.IndexOf("GE") == 0)
                                {
                                    CanvasAmbi.Visibility = Visibility.Visible;
                                    AmbientSettingZone.cb_VoiceCMD_OnOff.IsChecked = SettingZone.icon_Voice.IsChecked.Value;
                                    // This replaces the whole string, so the "ML_0" built above
                                    // becomes "ML_1;" followed by the StringLabelAmbientLink
                                    // resource, before the AB suffix is added.
                                    DataCenter.str_device = "ML_1" + ";" + TryFindResource("StringLabelAmbientLink") as string;
                                    DataCenter.DisplayName = new string[] { TryFindResource("StringLabelAmbientLink") as string };
                                }
                                else if (DataCenter.PlatformInfo.MKT.IndexOf("WS") == 0)
                                {
                                    // This branch handles an MKT that begins with WS. It appends
                                    // the StringLabelMysticLight label to "ML_0", unchecks
                                    // AmbientLight, calls AmbientLight_Close and collapses test.
                                    DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight") as string;
                                    DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };
                                    AmbientLight.IsChecked = false;
                                    AmbientLight_Close();
                                    test.Visibility = Visibility.Collapsed;
                                }
                                else if (DataCenter.PlatformInfo.MKT.IndexOf("GP") == 0)
                                {
                                    // Only the text after the last space is searched for "U". For
                                    // example, with MKT "GPA B1U", the token "B1U" matches.
                                    // Without a space, LastIndexOf returns -1, so the whole string
                                    // is searched.
                                    if (DataCenter.PlatformInfo.MKT.Substring(DataCenter.PlatformInfo.MKT.LastIndexOf(" ") + 1).IndexOf("U") > -1)
                                    {
                                        CanvasAmbi.Visibility = Visibility.Visible;
                                        AmbientSettingZone.cb_VoiceCMD_OnOff.IsChecked = SettingZone.icon_Voice.IsChecked.Value;
                                        DataCenter.str_device = "ML_1" + ";" + TryFindResource("StringLabelAmbientLink") as string;
                                        DataCenter.DisplayName = new string[] { TryFindResource("StringLabelAmbientLink") as string };
                                    }
                                    else
                                    {
                                        DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight") as string;
                                        DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };
                                        AmbientLight.IsChecked = false;
                                        AmbientLight_Close();
                                        test.Visibility = Visibility.Collapsed;
                                    }
                                }
                                else if (!string.IsNullOrEmpty(DataCenter.PlatformInfo.MKT) && DataCenter.PlatformInfo.MKT.Substring(DataCenter.PlatformInfo.MKT.Length - 1, 1).Equals("K"))
                                {
                                    // When none of the prefixes match, an MKT whose last character
                                    // is K also selects the ambient view. The IsNullOrEmpty check
                                    // guards the Substring call.
                                    CanvasAmbi.Visibility = Visibility.Visible;
                                    AmbientSettingZone.cb_VoiceCMD_OnOff.IsChecked = SettingZone.icon_Voice.IsChecked.Value;
                                    DataCenter.str_device = "ML_1" + ";" + TryFindResource("StringLabelAmbientLink") as string;
                                    DataCenter.DisplayName = new string[] { TryFindResource("StringLabelAmbientLink") as string };
                                }
                                else
                                {
                                    // Any other MKT, or a Platform_Type other than 1, keeps the
                                    // label view and turns ambient lighting off.
                                    DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight") as string;
                                    DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };
                                    AmbientLight.IsChecked = false;
                                    AmbientLight_Close();
                                    test.Visibility = Visibility.Collapsed;
                                }
                            }
                            else
                            {
                                DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight") as string;
                                DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };
                                AmbientLight.IsChecked = false;
                                AmbientLight_Close();
                                test.Visibility = Visibility.Collapsed;
                            }

                            // The AB suffix from CheckAmbientLinkList is appended in the same way
                            // as on arrival. For example, an empty list on a WS platform gives
                            // "ML_0;<label>;AB_0".
                            DataCenter.str_device = (CheckAmbientLinkList() == true) ? DataCenter.str_device += ";AB_1" : DataCenter.str_device += ";AB_0";
                            // Builds the same prefixed UTF-8 message as the arrival path and sends
                            // it to MainUI. The registry mirror value under LED/Show_ML_AB is then
                            // updated.
                            byte[] data = new byte[] { 0x03, 0x00, 0x00, 0x01, 0xFF, 0xFF, 0xFF, 0x01 };
                            var bBytes = System.Text.Encoding.UTF8.GetBytes(DataCenter.str_device);
                            Array.Resize(ref data, 8 + bBytes.Length);
                            Array.Copy(bBytes, 0, data, 8, bBytes.Length);
                            DataCenter.Transfer_ToUI("MainUI", data);
                            MainData.SetRegKey("LED", "Show_ML_AB", DataCenter.str_device, RegistryValueKind.String);
                        }));
                    }
                }
            }
        }
        #endregion
    }
}
