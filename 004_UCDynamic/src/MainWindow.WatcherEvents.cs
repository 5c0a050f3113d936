/*
 * Handles the event-watcher callbacks for the main lighting control: power suspend and resume,
 * game-mode changes, a device-changed signal, and two knob/OLED-button signals. Each handler reads
 * flags that other components leave in the registry, then stops the sync threads, updates the
 * shared part state (MainData.List_PartItem, list_All, StackButtonArray, DataCenter) and restarts
 * the threads with StartAllSyncThread. The watcher callbacks run off the UI thread, so every
 * change to WPF controls is posted with Dispatcher.BeginInvoke. The knob handlers follow a
 * registry handshake: they act only when "Apply" reads 1 and write 2 back once they have handled
 * it.
 */
namespace UC_Dynamic
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Management;
	using System.Text;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Windows.Shapes;
	using UC_Dynamic.UC_TabPages;
	using UC_Dynamic.Animation_Sync;
	using CS_CommonAPI;
	using System.Threading;
	using Path = System.IO.Path;

    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : UserControl
    {
        /// <summary>
        /// Reads the "EventType" property of the arrived event and parses it case-insensitively
        /// into PowerEvent. Convert.ToString turns a missing (null) property into an empty string,
        /// which fails to parse. A numeric string such as "7" parses to the PowerEvent member with
        /// value 7, and Enum.TryParse accepts numbers even when no member has that value. On a
        /// failed parse, TryParse sets pe to the enum's zero value, not to the value assigned
        /// before the call.
        /// </summary>
        public PowerEvent GetPowerEventType(EventArrivedEventArgs In_EventArrivedEventArgs)
        {
            PowerEvent pe = PowerEvent.Unknow;

            // The event object is disposed as soon as its EventType has been read, so nothing
            // outside this block touches it.
            using (ManagementBaseObject mbo = In_EventArrivedEventArgs.NewEvent)
            {
                Enum.TryParse<PowerEvent>(Convert.ToString(mbo["EventType"]), true, out pe);
            }

            return pe;
        }

        /// <summary>
        /// Pauses the sync threads when the system suspends and restarts them after resume, keeping
        /// bSuspend in step so other code can tell the two states apart.
        /// </summary>
        internal void PowerEventWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            PowerEvent pe = GetPowerEventType(e);

            switch (pe)
            {
                case PowerEvent.ResumeFromSuspend:
                    // Blocks this watcher thread, checking every 30 ms, until another writer sets
                    // the ResumeFromSuspend registry value to "FINISH". Joining the current thread
                    // with a timeout simply waits out that timeout.
                    while (MainData.GetRegKey("LED", "ResumeFromSuspend") != "FINISH")
                        Thread.CurrentThread.Join(30);

                    // Clears the value right after it is consumed, so the next resume waits for a
                    // fresh "FINISH".
                    MainData.SetRegKey("LED", "ResumeFromSuspend", String.Empty, Microsoft.Win32.RegistryValueKind.String);
                    bSuspend = false;
                    // Waits a further 2 seconds after the flag clears before the sync threads
                    // start again.
                    Thread.CurrentThread.Join(2000);
                    StartAllSyncThread();
                    break;

                case PowerEvent.EnteringSuspend:
                    // Also clears the value on the way into suspend, so a "FINISH" left from an
                    // earlier cycle cannot let the resume loop pass at once.
                    MainData.SetRegKey("LED", "ResumeFromSuspend", String.Empty, Microsoft.Win32.RegistryValueKind.String);
                    bSuspend = true;

                    StopAllSyncThread();

                    break;
                // Every other power event type is ignored.
                default:
                    return;
            }
        }

        /// <summary>
        /// Refreshes the game-mode data and tells the game-mode panel about the change. The panel
        /// and its window are created here if they do not exist yet, so GameModeChanged always has
        /// a target.
        /// </summary>
        internal void GameModeSettingEventWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            // The try only covers posting the work. An exception inside the posted lambda is
            // raised later on the dispatcher thread and is not caught by this catch.
            try
            {
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Refresh game mode data first
                    MainData.GetGameData_GameMode();

                    if (MainData.ambi_window == null)
                        MainData.ambi_window = new AmbiWindow();

                    if (MainData.ambi_window.Panel_GameMode == null)
                        MainData.ambi_window.Panel_GameMode = new UC_Panel_GameMode();

                    MainData.ambi_window.Panel_GameMode.GameModeChanged();
                }));
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the part list, the stack buttons, the sync groups and the device summary string
        /// whenever the MAG_DeviceChanged registry value reads "True".
        /// </summary>
        internal void MAGDeviceChangedEventWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            try
            {
                String str = MainData.GetRegKey("LED", "MAG_DeviceChanged");
                if ((!String.IsNullOrEmpty(str)) && (str == "True"))
                {
                    Byte[] send_data;
                    List<Int32> lstUnloadedIndex;
                    // The flag is cleared before the rebuild is posted, so a repeated event with
                    // no new "True" does nothing.
                    MainData.SetRegKey("LED", "MAG_DeviceChanged", String.Empty, Microsoft.Win32.RegistryValueKind.String);

                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        #region Re-START - (1/9)UI

                        #region Close Parts UI if MAG is.
                        // When the part on screen belongs to the VID_1462&PID_3FA4 tag and AllSync
                        // is unchecked, the detail view is moved off it. The view is closed if the
                        // first stack button is also that device; otherwise it switches to the
                        // first button.
                        if (CurrentPartTag.IndexOf("VID_1462&PID_3FA4") > -1)
                        {
                            if (AllSync.IsChecked.Value == false)
                            {
                                if (this.StackButtonArray[0] != null)
                                {
                                    if (this.StackButtonArray[0].stack_button.Tag.ToString().IndexOf("VID_1462&PID_3FA4") >= 0)
                                        this.Button_Close_Click();
                                    else
                                    {
                                        CurrentPartIndex = 0;
                                        this.stack_button_Click(this.StackButtonArray[0].stack_button, null);
                                    }
                                }
                                else
                                    this.Button_Close_Click();
                            }
                        }
                        #endregion

                        #region Update ALL Variables

                        #region Send command to get data from driver
                        // Two-byte request (class 1, identifier 1) asking the component for its
                        // current part list.
                        Byte[] array = new Byte[2];
                        array[0] = 1; // Command Class
                        array[1] = 1; // Command Identifer

                        if (DataCenter.List_Struct_PartItem == null)
                            DataCenter.List_Struct_PartItem = new List<Struct_PartItem>();

                        DataCenter.List_Struct_PartItem.Clear();

                        // A reply of 2 bytes or fewer leaves the list empty, because it was
                        // cleared above. A longer reply is read as ASCII JSON for a
                        // List<Struct_PartItem>.
                        send_data = C_Client.SendData(DataCenter.ComponentID, array);
                        if (send_data.Length > 2)
                            DataCenter.List_Struct_PartItem = C_JSON.JSONDeSerializer<List<Struct_PartItem>>(Encoding.ASCII.GetString(send_data));
                        #endregion Send command to get data from driver

                        #region Import data into MainData.List_PartItem
                        if (MainData.List_PartItem == null)
                            MainData.List_PartItem = new List<PartItem>();

                        MainData.List_PartItem.Clear();
                        // Copies each transport struct into a PartItem. Byte flags become booleans
                        // only when equal to 1, so 1 maps to true and 0 or 2 map to false. Arrays
                        // are copied into lists, and RGB components are converted to bytes.
                        for (Int32 indexOfPart = 0; indexOfPart < DataCenter.List_Struct_PartItem.Count; indexOfPart++)
                        {
                            PartItem data = new PartItem();
                            data.Index = DataCenter.List_Struct_PartItem[indexOfPart].Index;
                            data.ItemType = DataCenter.List_Struct_PartItem[indexOfPart].ItemType;
                            data.LEDEffect = (DataCenter.List_Struct_PartItem[indexOfPart].LEDEffect == 1) ? true : false;
                            data.MainDevice = DataCenter.List_Struct_PartItem[indexOfPart].MainDevice;
                            data.Chipest = DataCenter.List_Struct_PartItem[indexOfPart].Chipest.ToList<EnumChipest>();
                            data.ShowName = DataCenter.List_Struct_PartItem[indexOfPart].ShowName;
                            data.DeviceName = DataCenter.List_Struct_PartItem[indexOfPart].DeviceName.ToList<EnumDeviceName>();
                            data.StyleIsEnabled = (DataCenter.List_Struct_PartItem[indexOfPart].StyleIsEnabled == 1) ? true : false;
                            data.Style = DataCenter.List_Struct_PartItem[indexOfPart].Style.ToList<EnumStyle>();
                            data.StyleID = DataCenter.List_Struct_PartItem[indexOfPart].StyleID.ToList<Int32>();
                            data.StyleText = DataCenter.List_Struct_PartItem[indexOfPart].StyleText.ToList<String>();
                            data.StyleSelectIndex = DataCenter.List_Struct_PartItem[indexOfPart].StyleSelectIndex;
                            // ExtendParameter1 is optional in the reply and is copied only when
                            // present; otherwise the PartItem keeps its own default.
                            if (DataCenter.List_Struct_PartItem[indexOfPart].ExtendParameter1 != null)
                                data.ExtendParameter1 = DataCenter.List_Struct_PartItem[indexOfPart].ExtendParameter1.ToList<Int32>();

                            data.DefaultRGBValue = new Byte[3];
                            data.DefaultRGBValue[0] = Convert.ToByte(DataCenter.List_Struct_PartItem[indexOfPart].DefaultRGBValue[0]);
                            data.DefaultRGBValue[1] = Convert.ToByte(DataCenter.List_Struct_PartItem[indexOfPart].DefaultRGBValue[1]);
                            data.DefaultRGBValue[2] = Convert.ToByte(DataCenter.List_Struct_PartItem[indexOfPart].DefaultRGBValue[2]);
                            data.RGBValue = new Byte[3];
                            data.RGBValue[0] = Convert.ToByte(DataCenter.List_Struct_PartItem[indexOfPart].RGBValue[0]);
                            data.RGBValue[1] = Convert.ToByte(DataCenter.List_Struct_PartItem[indexOfPart].RGBValue[1]);
                            data.RGBValue[2] = Convert.ToByte(DataCenter.List_Struct_PartItem[indexOfPart].RGBValue[2]);
                            data.RGBMode = (DataCenter.List_Struct_PartItem[indexOfPart].RGBMode == 1) ? true : false;
                            data.Speed = DataCenter.List_Struct_PartItem[indexOfPart].Speed;
                            data.Brightness = DataCenter.List_Struct_PartItem[indexOfPart].Brightness;

                            data.Filter_Device = DataCenter.List_Struct_PartItem[indexOfPart].Filter_Device;
                            data.Filter_Style = DataCenter.List_Struct_PartItem[indexOfPart].Filter_Style.ToList<Int32>();

                            MainData.List_PartItem.Add(data);
                        }
                        #endregion Import data into MainData.List_PartItem
                        #endregion Update ALL Variables

                        #region Refactor All Sync parts
                        lstUnloadedIndex = new List<Int32>();
                        int intTargetIndex = -1;
                        lstUnloadedIndex.Clear();
                        // The sync threads are stopped before any sync list or button is changed,
                        // and they stay stopped until StartAllSyncThread below.
                        StopAllSyncThread();

                        #region Refactor All Sync parts if soft-detach
                        // Collects the part index of every stack button whose tag contains the
                        // VID_1462&PID_3FA4 string. Tags have the form "device|index|flag", so a
                        // tag "VID_1462&PID_3FA4|3|1" yields 3 from field [2].
                        for (Int32 indexOfStack = 0; indexOfStack < StackButtonArray.Length; indexOfStack++)
                        {
                            if (StackButtonArray[indexOfStack] == null ||
                                StackButtonArray[indexOfStack].stack_button.Tag.ToString().IndexOf("VID_1462&PID_3FA4") <= -1)
                                continue;

                            intTargetIndex = Convert.ToInt32(StackButtonArray[indexOfStack].stack_button.Tag.ToString().Split('|')[2]);
                            lstUnloadedIndex.Add(intTargetIndex);
                        }

                        // All collected indices are passed together to ChangeAllLists with -1
                        // before the buttons are removed one by one.
                        if (lstUnloadedIndex.Count > 0)
                            ChangeAllLists(lstUnloadedIndex, -1);
                        #endregion Refactor All Sync parts if soft-detach

                        // Detach Parts & modify Icon if MAG adapter is gonna to be plugged-out
                        for (Int32 index = lstUnloadedIndex.Count - 1; index >= 0; index--)
                        {
                            ChangeAllLists(lstUnloadedIndex[index]);
                            // The tag is rebuilt in the same "device|index|1" form used when the
                            // button was added, which is how ModifyButtonArray finds it.
                            ModifyButtonArray(1, "VID_1462&PID_3FA4|" + lstUnloadedIndex[index].ToString() + "|1", String.Empty);
                            IconCount--;
                            ChangeZone(IconCount, StackButtonArray);
                            if (CurrentPartIndex > lstUnloadedIndex[index])
                                CurrentPartIndex--;
                        }

                        // modify Icon if MAG adapter is gonna to be plugged-in
                        Int32 indexOfDeviceMapping = MainData.List_PartItem.FindIndex(x => (x.MainDevice == "VID_1462&PID_3FA4"));
                        // If the fresh part list still contains the device, one button is added
                        // for each matching part, starting at the first match. Each button's tag
                        // uses the part's position in List_PartItem, and IconCount grows by one
                        // per button.
                        if (indexOfDeviceMapping > -1)
                        {
                            for (Int32 indexOfPart = indexOfDeviceMapping; indexOfPart < MainData.List_PartItem.Count; indexOfPart++)
                            {
                                if (MainData.List_PartItem[indexOfPart].MainDevice != "VID_1462&PID_3FA4")
                                    continue;

                                String defaultStyleText = "Style_Button_Monitor";

                                ModifyButtonArray(0, "VID_1462&PID_3FA4|" + indexOfPart.ToString() + "|1", defaultStyleText);
                                IconCount++;
                                ChangeZone(IconCount, StackButtonArray);
                            }
                        }
                        else
                        {
                            // With no such part left, the monitor path of the sync panel for the
                            // current MainStyle (0 through 10) is made transparent. Panels that
                            // were never created are skipped, and any other MainStyle value
                            // changes nothing.
                            switch (MainStyle)
                            {
                                case 0: if (Panel_Sync0 != null) Panel_Sync0.Path_monitor.Fill      = Brushes.Transparent; break;
                                case 1: if (Panel_Sync1 != null) Panel_Sync1.Path_monitor.Fill      = Brushes.Transparent; break;
                                case 2: if (Panel_Sync2 != null) Panel_Sync2.Path_monitor.Fill      = Brushes.Transparent; break;
                                case 3: if (Panel_Sync3 != null) Panel_Sync3.Path_monitor.Fill      = Brushes.Transparent; break;
                                case 4: if (Panel_Sync4 != null) Panel_Sync4.Path_monitor.Fill      = Brushes.Transparent; break;
                                case 5: if (Panel_Sync5 != null) Panel_Sync5.Path_monitor.Fill      = Brushes.Transparent; break;
                                case 6: if (Panel_Sync6 != null) Panel_Sync6.Path_monitor.Fill      = Brushes.Transparent; break;
                                case 7: if (Panel_Sync7 != null) Panel_Sync7.Path_monitor.Fill      = Brushes.Transparent; break;
                                case 8: if (Panel_Sync8 != null) Panel_Sync8.Path_monitor.Fill      = Brushes.Transparent; break;
                                case 9: if (Panel_Sync9 != null) Panel_Sync9.Path_monitor.Fill      = Brushes.Transparent; break;
                                case 10: if (Panel_Sync10 != null) Panel_Sync10.Path_monitor.Fill   = Brushes.Transparent; break;
                            }
                        }
                        // The threads restart only after the lists, buttons and icon count agree
                        // again.
                        StartAllSyncThread();


                        #endregion Refactor All Sync parts
                        #region Start UI
                        // With at least one part, the main canvas replaces the ambient canvas and
                        // the voice setting is copied from the ambient zone. If the first part is
                        // the VID_1462&PID_3FA4 device, it is selected. With no parts, the view is
                        // closed.
                        if (MainData.List_PartItem.Count > 0)
                        {
                            this.CanvasMain.Visibility = Visibility.Visible;
                            this.CanvasAmbi.Visibility = Visibility.Collapsed;
                            SettingZone.icon_Voice.IsChecked = (AmbientSettingZone.cb_VoiceCMD_OnOff.IsChecked.Value == true) ? true : false;
                            if (MainData.List_PartItem[0].MainDevice == "VID_1462&PID_3FA4")
                                this.stack_button_Click(this.StackButtonArray[0].stack_button, null);
                        }
                        else
                            this.Button_Close_Click();
                        #endregion Start UI
                        #endregion - (1/9)UI


                        // str_device starts as "ML_1" when parts exist and "ML_0" when not. It is
                        // then extended with a label and an ambient flag, giving for example
                        // "ML_1;<label>;AB_0".
                        DataCenter.str_device = "ML_";
                        if (MainData.List_PartItem.Count > 0)
                            DataCenter.str_device += "1";
                        else
                            DataCenter.str_device += "0";

                        #region Check MAG panel is necessary
                        // With no parts, a notebook (Platform_Type 1) may fall back to the ambient
                        // panel depending on the prefix or suffix of MKT. That branch replaces
                        // str_device with "ML_1;" plus the ambient label, so it reports 1 even
                        // though the part list is empty.
                        if (MainData.List_PartItem.Count <= 0)
                            if (DataCenter.PlatformInfo.Platform_Type == 1) //NB
                            {
                                // MKT prefixes GT, GS and GE show the ambient canvas and mirror
                                // the voice setting back into the ambient zone.
                                if (DataCenter.PlatformInfo.MKT.IndexOf("GT") == 0 ||
                                    DataCenter.PlatformInfo.MKT.IndexOf("GS") == 0 ||
                                    DataCenter.PlatformInfo.MKT.IndexOf("GE") == 0)
                                {
                                    this.CanvasAmbi.Visibility = Visibility.Visible;
                                    AmbientSettingZone.cb_VoiceCMD_OnOff.IsChecked = (this.SettingZone.icon_Voice.IsChecked.Value == true) ? true : false;
                                    DataCenter.str_device = "ML_1;" + this.TryFindResource("StringLabelAmbientLink");
                                    DataCenter.DisplayName = new string[] { this.TryFindResource("StringLabelAmbientLink") as string };
                                }
                                else if (DataCenter.PlatformInfo.MKT.IndexOf("WS") == 0)
                                {
                                    DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");
                                    DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as String };
                                    AmbientLight.IsChecked = false;
                                    this.AmbientLight_Close();
                                    this.test.Visibility = Visibility.Hidden;
                                }
                                else if (DataCenter.PlatformInfo.MKT.IndexOf("GP") == 0)
                                {
                                    // For a GP prefix, only the text after the last space is
                                    // checked for "U". For example, "GP A B1U" checks "B1U" and
                                    // takes the ambient branch. An MKT with no space is checked
                                    // whole, because LastIndexOf returns -1 and the substring
                                    // starts at 0.
                                    if (DataCenter.PlatformInfo.MKT.Substring(DataCenter.PlatformInfo.MKT.LastIndexOf(" ") + 1).IndexOf("U") > -1)
                                    {
                                        this.CanvasAmbi.Visibility = Visibility.Visible;
                                        AmbientSettingZone.cb_VoiceCMD_OnOff.IsChecked = (this.SettingZone.icon_Voice.IsChecked.Value == true) ? true : false;
                                        DataCenter.str_device = "ML_1;" + this.TryFindResource("StringLabelAmbientLink");
                                        DataCenter.DisplayName = new string[] { this.TryFindResource("StringLabelAmbientLink") as string };
                                    }
                                    else
                                    {
                                        DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");
                                        DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as String };
                                        AmbientLight.IsChecked = false;
                                        this.AmbientLight_Close();
                                        this.test.Visibility = Visibility.Hidden;
                                    }
                                }
                                else if (!String.IsNullOrEmpty(DataCenter.PlatformInfo.MKT) && DataCenter.PlatformInfo.MKT.Substring(DataCenter.PlatformInfo.MKT.Length - 1, 1).Equals("K"))
                                {
                                    this.CanvasAmbi.Visibility = Visibility.Visible;
                                    AmbientSettingZone.cb_VoiceCMD_OnOff.IsChecked = (this.SettingZone.icon_Voice.IsChecked.Value == true) ? true : false;
                                    DataCenter.str_device = "ML_1;" + this.TryFindResource("StringLabelAmbientLink");
                                    DataCenter.DisplayName = new string[] { this.TryFindResource("StringLabelAmbientLink") as string };
                                }
                                else
                                {
                                    DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");
                                    DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as String };
                                    AmbientLight.IsChecked = false;
                                    this.AmbientLight_Close();
                                    this.test.Visibility = Visibility.Hidden;
                                }
                            }
                            else // PC or MB or RM
                            {
                                DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");
                                DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as String };
                                AmbientLight.IsChecked = false;
                                this.AmbientLight_Close();
                                this.test.Visibility = Visibility.Hidden;
                            }
                        else
                        {
                            DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");
                            DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as String };
                            AmbientLight.IsChecked = false;
                            this.AmbientLight_Close();
                            this.test.Visibility = Visibility.Hidden;
                        }
                        #endregion Check MAG panel is necessary

                        #region - (5/9)Registry

                        // ";AB_1" or ";AB_0" is appended from CheckAmbientLinkList, completing the
                        // summary string.
                        DataCenter.str_device += (CheckAmbientLinkList()) ? ";AB_1" : ";AB_0";

                        // The message is the fixed 8-byte header followed by the UTF-8 bytes of
                        // str_device. A 10-byte string gives an 18-byte array with the text
                        // starting at offset 8.
                        send_data = new Byte[] { 3, 0, 0, 1, 255, 255, 255, 1 };
                        Byte[] send_msg = Encoding.UTF8.GetBytes(DataCenter.str_device);
                        Array.Resize(ref send_data, 8 + send_msg.Length);
                        Array.Copy(send_msg, 0, send_data, 8, send_msg.Length);
                        DataCenter.Transfer_ToUI("MainUI", send_data);

                        // The same summary string is also stored in the registry as Show_ML_AB.
                        MainData.SetRegKey("LED", "Show_ML_AB", DataCenter.str_device, Microsoft.Win32.RegistryValueKind.String);

                        #endregion - (3/9)Registry
                    }));
                }
            }
            catch { }
        }

        /// <summary>
        /// Applies a style chosen on the knob controller. IsAllSync 1 sets the all-sync style and 2
        /// sets a single style for part 0. Apply is then set to 2 whichever branch ran, including
        /// values of IsAllSync that match neither case.
        /// </summary>
        internal void Ti5_OLEDBTNEventWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            try
            {
                Int32 intData = MainData.GetExternKeyIntValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Device\KnobController\MysticLightSync\", "Apply");
                Int32 intSync, intStyleIndex;
                if (intData == 1)
                {
                    intSync = MainData.GetExternKeyIntValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Device\KnobController\MysticLightSync\", "IsAllSync");
                    switch (intSync)
                    {
                        #region ALL Sync
						case 1:
							#region Set ALL Sync Style
							intStyleIndex = MainData.GetExternKeyIntValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Device\KnobController\MysticLightSync\", "LedStyle_AllSync");
							// Only all-sync style indexes 0 through 10 are applied; anything else
							// is skipped and only the handshake is completed.
							if ((intStyleIndex > -1) && (intStyleIndex < 11))
							{
								StopAllSyncThread();
								bool bFind = false;
								// Finds the first style group other than the target that contains
								// part index 0. That group's members replace the target group's
								// contents, and the source group is emptied. For example, with
								// list_All[2] = {0, 3} and target 5, the result is list_All[5] =
								// {0, 3} and list_All[2] = {}. If part 0 sits only in the target
								// group, nothing moves.
								for (int i = 0; i < list_All.Count; i++)
								{
									for (int j = 0; j < list_All[i].Count; j++)
									{
										if (list_All[i][j] == 0 && i != intStyleIndex)
										{
											list_All[intStyleIndex].Clear();
											foreach (int item in list_All[i])
											{
												list_All[intStyleIndex].Add(item);
											}
											list_All[i].Clear();
											bFind = true;
											break;
										}
									}
									if (bFind)
										break;
								}

								// The profile is saved after the groups are rearranged and before
								// the new style index is recorded in the field and the registry.
								SaveProfile("ML3.cfg", false);
								CurrentAllSyncStyleIndex = intStyleIndex;
                                MainData.SetRegKey("LED", "CurrentAllSyncStyleIndex", CurrentAllSyncStyleIndex.ToString(), Microsoft.Win32.RegistryValueKind.String);

                                // The combo box is updated later on the UI thread, while the sync
                                // threads restart from this thread right away.
                                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() => this.ComboBox_Style.SelectedIndex = intStyleIndex));

                                StartAllSyncThread();
							}
							#endregion
							break;
                        #endregion
                        #region Ti5
                        case 2:
							#region Set Ti5 Single Style
							intStyleIndex = MainData.GetExternKeyIntValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Device\KnobController\MysticLightSync\", "LedStyle_Ti5");
                            // The style index must be within part 0's own Style list.
                            if ((intStyleIndex > -1) && (intStyleIndex < MainData.List_PartItem[0].Style.Count))
                            {
                                StopAllSyncThread();
                                // If part 0 is not yet running its own effect, it is first
                                // detached from all-sync on the UI thread. This thread spins in 5
                                // ms steps on the captured bWait until that work finishes, so
                                // SaveProfile sees the updated lists. LEDEffect is set afterwards,
                                // so later knob events skip this step.
                                if (MainData.List_PartItem[0].LEDEffect == false)
                                {
                                    bool bWait = true;
                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        SetAnimation();
                                        List<Int32> lstIndex = new List<Int32>();
                                        StackButtonArray[0].SyncCheck.IsChecked = false;
                                        StopAllSyncThread();
                                        lstIndex.Add(0);
                                        ChangeAllLists(lstIndex, -1);
                                        bWait = false;
                                    }
                                    ));
                                    while (bWait) { Thread.Sleep(5); };

                                    SaveProfile("ML3.cfg", false);
                                    MainData.List_PartItem[0].LEDEffect = true;
                                }

                                // Mirrors the new selection into the UI. The RGB text boxes are
                                // refreshed only when the palette image is enabled, and
                                // IsTextChangeEvent is true only while the three boxes are
                                // written.
                                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    this.ComboBox_Style.SelectedIndex = intStyleIndex;
                                    if (this.ColorPalette.Image_ColorPalette.IsEnabled)
                                    {
                                        IsTextChangeEvent = true;
                                        this.ColorPalette.Text_ColorR.Text = MainData.List_PartItem[0].RGBValue[0].ToString();
                                        this.ColorPalette.Text_ColorG.Text = MainData.List_PartItem[0].RGBValue[1].ToString();
                                        this.ColorPalette.Text_ColorB.Text = MainData.List_PartItem[0].RGBValue[2].ToString();
                                        IsTextChangeEvent = false;
                                    }
                                }));
                                // The part's StyleSelectIndex is set on this thread right away,
                                // while the combo box change above runs later on the dispatcher.
                                MainData.List_PartItem[0].StyleSelectIndex = intStyleIndex;
                                MainData.SetRegKey("LED", "ML_UI_Apply", "True", Microsoft.Win32.RegistryValueKind.String);
                                MainData.SetSubSyncStatus(MainData.List_PartItem[0].MainDevice, 3, MainData.List_PartItem[0].Index);
                                StartAllSyncThread();
                            }
                            #endregion
                            break;
                        #endregion
                    }
                    MainData.SetExternalKeyIntValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Device\KnobController\MysticLightSync\", "Apply", (Int32)2, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
            catch { }
        }

        /// <summary>
        /// Same handshake as the Ti5 handler for the MEG381CQR knob, with two differences. Sync is
        /// read before Apply is checked, and the target part is found by the MainDevice
        /// "VID_1038&amp;PID_1136" rather than assumed to be index 0. Sync 1 sets the all-sync
        /// style and 0 sets a single style.
        /// </summary>
        internal void MEG38_OLEDBTNEventWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            try
            {
                Int32 intData = MainData.GetExternKeyIntValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Device\MEG381CQR_Knob\MysticLightSync\", "Apply");
                Int32 intData1, intSync = MainData.GetExternKeyIntValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Device\MEG381CQR_Knob\MysticLightSync\", "Sync");
                if (intData == 1)
                {
                    switch (intSync)
                    {
                        #region Sync
                        case (Int32)1:
							#region Set Sync Style
							intData1 = MainData.GetExternKeyIntValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Device\MEG381CQR_Knob\MysticLightSync\", "StyleIndex");
                            // Here the all-sync index is bounded by the number of style groups in
                            // list_All instead of a fixed 11.
                            if ((intData1 > -1) && (intData1 < this.list_All.Count))
                            {
                                StopAllSyncThread();
                                bool bFind = false;
                                int intIndex = MainData.List_PartItem.FindIndex(x => (x.MainDevice == "VID_1038&PID_1136"));
                                // The group holding this device's part index is moved into the
                                // target group, as in the Ti5 handler. If the device is not in the
                                // list, nothing moves, but the profile is still saved and the
                                // style index recorded.
                                if ((intIndex > -1) && (intIndex < MainData.List_PartItem.Count))
                                {
                                    for (int i = 0; i < this.list_All.Count; i++)
                                    {
                                        for (int j = 0; j < this.list_All[i].Count; j++)
                                        {
                                            if (this.list_All[i][j] == intIndex && i != intData1)
                                            {
                                                this.list_All[intData1].Clear();
                                                foreach (int item in this.list_All[i])
                                                {
                                                    this.list_All[intData1].Add(item);
                                                }
                                                this.list_All[i].Clear();
                                                bFind = true;
                                                break;
                                            }
                                        }
                                        if (bFind)
                                            break;
                                    }
                                }
                                SaveProfile("ML3.cfg", false);
                                this.CurrentAllSyncStyleIndex = intData1;
                                MainData.SetRegKey("LED", "CurrentAllSyncStyleIndex", CurrentAllSyncStyleIndex.ToString(), Microsoft.Win32.RegistryValueKind.String);
                                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    this.ComboBox_Style.SelectedIndex = intData1;
                                }));
                                StartAllSyncThread();
                            }
                            #endregion
                            break;
                        #endregion
                        #region MEG 381
                        case (Int32)0:
							#region Set MEG 381 Single Style
							intData1 = MainData.GetExternKeyIntValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Device\MEG381CQR_Knob\MysticLightSync\", "StyleIndex");
                            int intIndex381 = MainData.List_PartItem.FindIndex(x => (x.MainDevice == "VID_1038&PID_1136"));
                            // A single style is applied only when the device is present and the
                            // index is within that part's Style list.
                            if ((intIndex381 > -1) && (intIndex381 < MainData.List_PartItem.Count) && (intData1 > -1) && (intData1 < MainData.List_PartItem[intIndex381].Style.Count))
                            {
                                StopAllSyncThread();
                                if (MainData.List_PartItem[intIndex381].LEDEffect == false)
                                {
                                    bool bWait = true;
                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        // SetAnimation errors are swallowed so the lambda still
                                        // reaches bWait = false; otherwise the waiting loop below
                                        // would keep spinning.
                                        try { SetAnimation(); }
                                        catch { }
                                        List<Int32> lstIndex = new List<Int32>();
                                        // Unchecks the sync box of the first stack button whose
                                        // tag index field equals the device's part index, for
                                        // example "…|2|1" when the part is at 2.
                                        for (int i = 0; i < this.StackButtonArray.Length; i++)
                                        {
                                            if ((this.StackButtonArray[i] != null) && (this.StackButtonArray[i].stack_button.Tag.ToString().Split('|')[2] == intIndex381.ToString()))
                                            {
                                                this.StackButtonArray[i].SyncCheck.IsChecked = false;
                                                break;
                                            }
                                        }
                                        StopAllSyncThread();
                                        lstIndex.Add(intIndex381);
                                        ChangeAllLists(lstIndex, -1);
                                        bWait = false;
                                    }
                                    ));
                                    while (bWait) { Thread.Sleep(5); };

                                    SaveProfile("ML3.cfg", false);
                                    MainData.List_PartItem[intIndex381].LEDEffect = true;
                                }

                                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    // The combo box and palette are updated only when the part on
                                    // screen is this device; the stored selection below changes
                                    // either way.
                                    if (CurrentPartTag.IndexOf("VID_1038&PID_1136") > -1)
                                    {
                                        this.ComboBox_Style.SelectedIndex = intData1;
                                        if (this.ColorPalette.Image_ColorPalette.IsEnabled)
                                        {
                                            IsTextChangeEvent = true;
                                            this.ColorPalette.Text_ColorR.Text = MainData.List_PartItem[intIndex381].RGBValue[0].ToString();
                                            this.ColorPalette.Text_ColorG.Text = MainData.List_PartItem[intIndex381].RGBValue[1].ToString();
                                            this.ColorPalette.Text_ColorB.Text = MainData.List_PartItem[intIndex381].RGBValue[2].ToString();
                                            IsTextChangeEvent = false;
                                        }
                                    }
                                }));
                                MainData.List_PartItem[intIndex381].StyleSelectIndex = intData1;
                                MainData.SetRegKey("LED", "ML_UI_Apply", "True", Microsoft.Win32.RegistryValueKind.String);
                                MainData.SetSubSyncStatus(MainData.List_PartItem[intIndex381].MainDevice, 3, MainData.List_PartItem[intIndex381].Index);

                                StartAllSyncThread();
                            }
                            #endregion
                            break;
                        #endregion
                    }
                    // Writes 2 back to Apply so the knob side can see the request was handled.
                    MainData.SetExternalKeyIntValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Device\MEG381CQR_Knob\MysticLightSync\", "Apply", (Int32)2, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
            catch { }
        }


        /// <summary>
        /// Receives the AI-control registry event and takes no action.
        /// </summary>
        internal void RegEvent_AIControlWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
        }
    }
}
