/*
 * Builds the lighting page's in-memory device list and main view, then announces to the host UI
 * what the page will show. The constructor merges language and image resource dictionaries before
 * the XAML loads. MainEntry resets its result and calls ProcessLoading, which queues the real work
 * on a dispatcher: it copies each DataCenter part struct into a PartItem, loads the UI definition
 * data, and then builds a MainWindow. Which setup runs depends on the manufacturer flag, the first
 * item's ItemType, the item count and, for laptops, the MKT model string. Each setup branch starts
 * event watchers, composes DataCenter.str_device, sends it to "MainUI" and writes it to the
 * registry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;

namespace UC_Dynamic
{
    /// <summary>
    /// UC_Mystic_Light.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Mystic_Light : UserControl
    {
        private bool bFirstTimeLoadMLData = false;
        /// <summary>
        /// Value handed back by MainEntry; it is reset to 9999 at the start of every MainEntry
        /// call.
        /// </summary>
        private int InitFeatures = 9999;

        /// <summary>
        /// SetLanguageDictionary runs before InitializeComponent so that resources the XAML looks
        /// up while loading are already merged into the application resources.
        /// </summary>
        public UC_Mystic_Light()
        {
            SetLanguageDictionary();
            InitializeComponent();
        }

        /// <summary>
        /// Stores this control in MainData.main_entry and starts loading. InvokeAsync does not
        /// wait, so InitFeatures is returned as soon as the work is queued, without waiting for it
        /// to finish.
        /// </summary>
        public int MainEntry()
        {
            InitFeatures = 9999;
            MainData.main_entry = this;

            ProcessLoading();
            return InitFeatures;
        }

        /// <summary>
        /// Queues all device and UI setup on the dispatcher of DataCenter._Mystic_Light, because it
        /// creates WPF elements and puts them into Cv_MainPage. Every path replaces
        /// MainData.main_window with a new MainWindow and clears Cv_MainPage first, so only one
        /// view is ever hosted. The manufacturer branch and the other branch each end in exactly
        /// one of three setups, and each earlier setup leaves with return.
        /// </summary>
        private void ProcessLoading()
        {
            DataCenter._Mystic_Light.Dispatcher.InvokeAsync( () => {
                // Rebuilt from scratch on every call, so items from an earlier load do not remain.
                MainData.List_PartItem = new List<PartItem>();
                for (int i = 0; i < DataCenter.List_Struct_PartItem.Count; i++)
                {
                    PartItem item = new PartItem();
                    item.Index = DataCenter.List_Struct_PartItem[i].Index;
                    item.ItemType = DataCenter.List_Struct_PartItem[i].ItemType;
                    // The struct keeps flags as integers: only 1 becomes true, and any other value
                    // becomes false. StyleIsEnabled and RGBMode below follow the same rule.
                    item.LEDEffect = (DataCenter.List_Struct_PartItem[i].LEDEffect == 1);
                    item.MainDevice = DataCenter.List_Struct_PartItem[i].MainDevice;
                    // ToList gives the PartItem its own list, so adding to or removing from it
                    // does not change the struct's array.
                    item.Chipest = DataCenter.List_Struct_PartItem[i].Chipest.ToList();
                    item.ShowName = DataCenter.List_Struct_PartItem[i].ShowName;
                    item.DeviceName = DataCenter.List_Struct_PartItem[i].DeviceName.ToList();
                    item.StyleIsEnabled = (DataCenter.List_Struct_PartItem[i].StyleIsEnabled == 1);
                    item.Style = DataCenter.List_Struct_PartItem[i].Style.ToList();
                    item.StyleID = DataCenter.List_Struct_PartItem[i].StyleID.ToList();
                    item.StyleText = DataCenter.List_Struct_PartItem[i].StyleText.ToList();
                    item.StyleSelectIndex = DataCenter.List_Struct_PartItem[i].StyleSelectIndex;
                    // This is the only field with a null check. When ExtendParameter1 is absent,
                    // the item keeps whatever PartItem sets by default.
                    if (DataCenter.List_Struct_PartItem[i].ExtendParameter1 != null)
                        item.ExtendParameter1 = DataCenter.List_Struct_PartItem[i].ExtendParameter1.ToList();
                    // Each source array must hold at least three channel values. Convert.ToByte
                    // throws on any value outside 0–255, and the exception ends the queued work
                    // for every item.
                    item.DefaultRGBValue = new byte[3];
                    item.DefaultRGBValue[0] = Convert.ToByte(DataCenter.List_Struct_PartItem[i].DefaultRGBValue[0]);
                    item.DefaultRGBValue[1] = Convert.ToByte(DataCenter.List_Struct_PartItem[i].DefaultRGBValue[1]);
                    item.DefaultRGBValue[2] = Convert.ToByte(DataCenter.List_Struct_PartItem[i].DefaultRGBValue[2]);
                    item.RGBValue = new byte[3];
                    item.RGBValue[0] = Convert.ToByte(DataCenter.List_Struct_PartItem[i].RGBValue[0]);
                    item.RGBValue[1] = Convert.ToByte(DataCenter.List_Struct_PartItem[i].RGBValue[1]);
                    item.RGBValue[2] = Convert.ToByte(DataCenter.List_Struct_PartItem[i].RGBValue[2]);
                    item.RGBMode = (DataCenter.List_Struct_PartItem[i].RGBMode == 1);
                    item.Speed = DataCenter.List_Struct_PartItem[i].Speed;
                    item.Brightness = DataCenter.List_Struct_PartItem[i].Brightness;
                    item.Filter_Device = DataCenter.List_Struct_PartItem[i].Filter_Device;
                    item.Filter_Style = DataCenter.List_Struct_PartItem[i].Filter_Style.ToList();

                    MainData.List_PartItem.Add(item);
                }

                // If the online data file exists, it is passed to MainData.GetUIDefine. Otherwise
                // the local UI define file is read into DataCenter.List_FileUI_Define. In both
                // cases the path is built by appending to InstallPath, so InstallPath must end
                // with a separator.
                if (System.IO.File.Exists(DataCenter.InstallPath + @"Data\Mystic Light Online Data.dat"))
                {
                    MainData.GetUIDefine(DataCenter.InstallPath + @"Data\Mystic Light Online Data.dat");
                }
                else
                {
                    DataCenter.List_FileUI_Define = CS_CommonAPI.C_File.GetFileContent_List(DataCenter.InstallPath + @"Data\Mystic Light UI Define.dat");
                }

                // Sets the shared manufacturer flag when Platform_Manufacturer contains either of
                // two names, compared without regard to case. Everything below branches on this
                // flag.
                DataCenter.bPELRAVEL = (DataCenter.PlatformInfo.Platform_Manufacturer.IndexOf("syvano", StringComparison.OrdinalIgnoreCase) > -1) ||
                                  (DataCenter.PlatformInfo.Platform_Manufacturer.IndexOf("pelravel", StringComparison.OrdinalIgnoreCase) > -1);

                if (DataCenter.bPELRAVEL == true)
                {
                    // The Count check comes first, so indexing item 0 is safe on an empty list. An
                    // ItemType containing "M0" or "V0" selects the fullest setup, which is the
                    // only one that also starts the Ti5_OLEDBTN watcher and reads the APACER key.
                    if ((MainData.List_PartItem.Count > 0) && (MainData.List_PartItem[0].ItemType.IndexOf("M0") > -1 || MainData.List_PartItem[0].ItemType.IndexOf("V0") > -1))
                    {
                        MainData.main_window = new MainWindow();
                        MainData.main_window.Initial();

                        Cv_MainPage.Children.Clear();
                        Cv_MainPage.Children.Add(MainData.main_window);

                        // This setup shows the main canvas and hides the ambient one.
                        MainData.main_window.CanvasMain.Visibility = Visibility.Visible;
                        MainData.main_window.CanvasAmbi.Visibility = Visibility.Hidden;

                        // The watchers are started only after MainData.main_window exists, because
                        // every callback is a method on that window.
                        C_Watcher.StartWatcher(MainData.main_window.PowerEventWatcher_EventArrived);

                        // iPartItemType is 2 for laptops and 1 for any other platform type in this
                        // manufacturer branch. The other branch always uses 2.
                        if (DataCenter.PlatformInfo.Platform_Type == (int)EnumPlatformType.Laptop)
                        {
                            MainData.iPartItemType = 2;
                        }
                        else
                        {
                            MainData.iPartItemType = 1;
                        }

                        // A failed registry lookup is swallowed so that loading continues without
                        // the game-mode watcher.
                        try
                        {
                            if (CS_CommonAPI.C_Registry.IsKeyExist(@"Component\Base Module\GameData") == true)
                            {
                                C_Watcher.StartWatcher(MainData.main_window.GameModeSettingEventWatcher_EventArrived);
                            }
                        }
                        catch
                        {
                        }

                        C_Watcher.StartWatcher(MainData.main_window.MAGDeviceChangedEventWatcher_EventArrived);

                        //Set Ti5 OLEDBTN Watcher
                        try
                        {
                            // The "Apply" DWORD is written as 2 before the watcher starts, and the
                            // Ti5_UI key is set to "1" only after both steps succeed. If any step
                            // throws, the steps after it in this block are skipped and loading
                            // carries on.
                            MainData.SetExternalKeyIntValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Device\KnobController\MysticLightSync\", "Apply", 2, Microsoft.Win32.RegistryValueKind.DWord);
                            C_Watcher.StartWatcher(MainData.main_window.Ti5_OLEDBTNEventWatcher_EventArrived);
                            MainData.SetRegKey("LED", "Ti5_UI", "1");
                        }
                        catch
                        {
                        }

                        //Set MEG38 OLEDBTN Watcher
                        if (MainData.List_PartItem.FindIndex(x => x.MainDevice == "VID_1038&PID_1136") > -1)
                        {
                            try
                            {
                                MainData.SetExternalKeyIntValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Device\MEG381CQR_Knob\MysticLightSync\", "Apply", 2, Microsoft.Win32.RegistryValueKind.DWord);
                                C_Watcher.StartWatcher(MainData.main_window.MEG38_OLEDBTNEventWatcher_EventArrived);
                                MainData.SetRegKey("LED", "MEG38_UI", "1");
                            }
                            catch
                            {
                            }
                        }

                        // Builds "ML_<1 or 0>;<label>;AB_<1 or 0>". If the label resource is
                        // missing, TryFindResource returns null and the label part becomes empty,
                        // giving for example "ML_1;;AB_0". The last part reports whether
                        // CheckAmbientLinkList is true.
                        DataCenter.str_device = "ML_";
                        DataCenter.str_device += (MainData.List_PartItem.Count > 0) ? "1" : "0"; 
                        DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");
                        DataCenter.str_device += MainData.main_window.CheckAmbientLinkList() == true ? ";AB_1" : ";AB_0";

                        // Holds a single entry, the same label that goes into str_device.
                        // TryFindResource's result is cast with "as", so a missing resource stores
                        // null here.
                        DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };

                        // The message is a fixed 8-byte header followed by the UTF-8 bytes of
                        // str_device. For example, "ML_1;X;AB_0" is 11 bytes, so the array grows
                        // to 19 and bytes 8–18 hold the text.
                        byte[] array = { 3, 0, 0, 1, 255, 255, 255, 1 };
                        byte[] Data = Encoding.UTF8.GetBytes(DataCenter.str_device);

                        // Array.Resize keeps the header bytes and adds zeroed space at the end,
                        // which Array.Copy then fills starting at offset 8.
                        Array.Resize(ref array, 8 + Data.Length);

                        Array.Copy(Data, 0, array, 8, Data.Length);


                        DataCenter.Transfer_ToUI("MainUI", array);

                        // The same status string is kept in the registry under Show_ML_AB as well
                        // as sent to the UI.
                        MainData.SetRegKey("LED", "Show_ML_AB", DataCenter.str_device);

                        //Set Apacer flag
                        if (MainData.List_PartItem.FindIndex(x => x.MainDevice.IndexOf("ZADAK511 SHIELD RGB DDR4") > -1) > -1)
                        {
                            MainData.ApacerPart = MainData.GetRegKey("LED", "APACER");
                        }

                        return;
                    }

                    // Items exist, but the first ItemType has neither marker. The setup matches
                    // the one above except that the Ti5_OLEDBTN watcher and the APACER read are
                    // left out.
                    if (MainData.List_PartItem.Count > 0)
                    {
                        MainData.main_window = new MainWindow();
                        MainData.main_window.Initial();

                        Cv_MainPage.Children.Clear();
                        Cv_MainPage.Children.Add(MainData.main_window);

                        MainData.main_window.CanvasMain.Visibility = Visibility.Visible;
                        MainData.main_window.CanvasAmbi.Visibility = Visibility.Hidden;

                        C_Watcher.StartWatcher(MainData.main_window.PowerEventWatcher_EventArrived);

                        if (DataCenter.PlatformInfo.Platform_Type == (int)EnumPlatformType.Laptop)
                        {
                            MainData.iPartItemType = 2;
                        }
                        else
                        {
                            MainData.iPartItemType = 1;
                        }

                        try
                        {
                            if (CS_CommonAPI.C_Registry.IsKeyExist(@"Component\Base Module\GameData") == true)
                            {
                                C_Watcher.StartWatcher(MainData.main_window.GameModeSettingEventWatcher_EventArrived);
                            }
                        }
                        catch
                        {
                        }

                        C_Watcher.StartWatcher(MainData.main_window.MAGDeviceChangedEventWatcher_EventArrived);

                        //Set MEG38 OLEDBTN Watcher
                        if (MainData.List_PartItem.FindIndex(x => x.MainDevice == "VID_1038&PID_1136") > -1)
                        {
                            try
                            {
                                MainData.SetExternalKeyIntValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Device\MEG381CQR_Knob\MysticLightSync\", "Apply", 2, Microsoft.Win32.RegistryValueKind.DWord);
                                C_Watcher.StartWatcher(MainData.main_window.MEG38_OLEDBTNEventWatcher_EventArrived);
                                MainData.SetRegKey("LED", "MEG38_UI", "1");
                            }
                            catch
                            {
                            }
                        }

                        DataCenter.str_device = "ML_";
                        // Always "1" here, because this block only runs when Count > 0.
                        DataCenter.str_device += (MainData.List_PartItem.Count > 0) ? "1" : "0";
                        DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");
                        DataCenter.str_device += MainData.main_window.CheckAmbientLinkList() == true ? ";AB_1" : ";AB_0";

                        DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };

                        byte[] array = { 3, 0, 0, 1, 255, 255, 255, 1 };

                        byte[] Data = Encoding.UTF8.GetBytes(DataCenter.str_device);

                        Array.Resize(ref array, 8 + Data.Length);

                        Array.Copy(Data, 0, array, 8, Data.Length);

                        DataCenter.Transfer_ToUI("MainUI", array);

                        MainData.SetRegKey("LED", "Show_ML_AB", DataCenter.str_device);

                        return;
                    }

                    // Manufacturer platform with no parts at all. The view is still created, and
                    // the status string depends on the laptop model.
                    MainData.main_window = new MainWindow();
                    MainData.main_window.Initial();

                    Cv_MainPage.Children.Clear();
                    Cv_MainPage.Children.Add(MainData.main_window);

                    // Only laptops switch to the ambient canvas. On other platforms, visibility
                    // stays as MainWindow.Initial left it.
                    if(DataCenter.PlatformInfo.Platform_Type == (int)EnumPlatformType.Laptop)
                    {
                        MainData.main_window.CanvasMain.Visibility = Visibility.Hidden;
                        MainData.main_window.CanvasAmbi.Visibility = Visibility.Visible;
                    }

                    C_Watcher.StartWatcher(MainData.main_window.PowerEventWatcher_EventArrived);

                    if (DataCenter.PlatformInfo.Platform_Type == (int)EnumPlatformType.Laptop)
                    {
                        MainData.iPartItemType = 2;
                    }
                    else
                    {
                        MainData.iPartItemType = 1;
                    }

                    try
                    {
                        if (CS_CommonAPI.C_Registry.IsKeyExist(@"Component\Base Module\GameData") == true)
                        {
                            C_Watcher.StartWatcher(MainData.main_window.GameModeSettingEventWatcher_EventArrived);
                        }
                    }
                    catch
                    {
                    }

                    C_Watcher.StartWatcher(MainData.main_window.MAGDeviceChangedEventWatcher_EventArrived);

                    DataCenter.str_device = "ML_";
                    // Count is 0 on this path, so this starts as "ML_0". The ambient branches
                    // below replace it entirely with "ML_1;" and the ambient label.
                    DataCenter.str_device += (MainData.List_PartItem.Count > 0) ? "1" : "0";

                    if( DataCenter.PlatformInfo.Platform_Type == (int)EnumPlatformType.Laptop)
                    {
                        // Each MKT prefix must sit at position 0. GT, GS and GE models report the
                        // ambient label, and WS models report the lighting label.
                        if (DataCenter.PlatformInfo.MKT.IndexOf("GT") == 0 || DataCenter.PlatformInfo.MKT.IndexOf("GS") == 0 || DataCenter.PlatformInfo.MKT.IndexOf("GE") == 0)
                        {
                            DataCenter.str_device = "ML_1;";
                            DataCenter.str_device += TryFindResource("StringLabelAmbientLink");

                            DataCenter.DisplayName = new string[] { TryFindResource("StringLabelAmbientLink") as string };
                        }
                        else if (DataCenter.PlatformInfo.MKT.IndexOf("WS") == 0)
                        {
                            DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");

                            DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };
                        }
                        else if(DataCenter.PlatformInfo.MKT.IndexOf("GP") == 0)
                        {
                            // Takes the text after the last space, or the whole string if there is
                            // none, and checks it for "U". For example, "GP 12U" gives "12U",
                            // which selects the ambient label, while "GP 12" gives "12", which
                            // selects the lighting label.
                            if(DataCenter.PlatformInfo.MKT.Substring(DataCenter.PlatformInfo.MKT.LastIndexOf(" ") + 1).IndexOf("U") > -1)
                            {
                                DataCenter.str_device = "ML_1;";
                                DataCenter.str_device += TryFindResource("StringLabelAmbientLink");

                                DataCenter.DisplayName = new string[] { TryFindResource("StringLabelAmbientLink") as string };
                            }
                            else
                            {
                                DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");

                                DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };
                            }
                        }else if(String.IsNullOrEmpty(DataCenter.PlatformInfo.MKT)==false && DataCenter.PlatformInfo.MKT.Substring(DataCenter.PlatformInfo.MKT.Length - 1, 1).Equals("K"))
                        {
                            DataCenter.str_device = "ML_1;";
                            DataCenter.str_device += TryFindResource("StringLabelAmbientLink");

                            DataCenter.DisplayName = new string[] { TryFindResource("StringLabelAmbientLink") as string };
                        }
                        else
                        {
                            DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");

                            DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };
                        }
                    }
                    else
                    {
                        // Non-laptop platforms with no parts always report the lighting label.
                        DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");

                        DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };
                    }

                    // Appended after whichever label was chosen, so it also ends the "ML_1;"
                    // ambient strings. For example, an ambient-link laptop might produce
                    // "ML_1;<ambient label>;AB_1".
                    DataCenter.str_device += MainData.main_window.CheckAmbientLinkList() == true ? ";AB_1" : ";AB_0";

                    // Uses the same fixed header and layout as the other setups.
                    byte[] message = { 3, 0, 0, 1, 255, 255, 255, 1 };
                    byte[] deviceBytes = Encoding.UTF8.GetBytes(DataCenter.str_device);

                    Array.Resize(ref message, 8 + deviceBytes.Length);

                    Array.Copy(deviceBytes, 0, message, 8, deviceBytes.Length);

                    DataCenter.Transfer_ToUI("MainUI", message);

                    MainData.SetRegKey("LED", "Show_ML_AB", DataCenter.str_device);
                }
                else
                {
                    // Without the manufacturer flag, only "V0" in the first ItemType selects this
                    // setup, and there is no Ti5_OLEDBTN watcher or APACER read. Laptop or not,
                    // iPartItemType is 2.
                    if ((MainData.List_PartItem.Count > 0) && (MainData.List_PartItem[0].ItemType.IndexOf("V0") > -1))
                    {
                        MainData.main_window = new MainWindow();
                        MainData.main_window.Initial();

                        Cv_MainPage.Children.Clear();
                        Cv_MainPage.Children.Add(MainData.main_window);

                        MainData.main_window.CanvasMain.Visibility = Visibility.Visible;
                        MainData.main_window.CanvasAmbi.Visibility = Visibility.Hidden;

                        C_Watcher.StartWatcher(MainData.main_window.PowerEventWatcher_EventArrived);

                        MainData.iPartItemType = 2;

                        try
                        {
                            if (CS_CommonAPI.C_Registry.IsKeyExist(@"Component\Base Module\GameData") == true)
                            {
                                C_Watcher.StartWatcher(MainData.main_window.GameModeSettingEventWatcher_EventArrived);
                            }
                        }
                        catch
                        {
                        }

                        C_Watcher.StartWatcher(MainData.main_window.MAGDeviceChangedEventWatcher_EventArrived);

                        //Set MEG38 OLEDBTN Watcher
                        if (MainData.List_PartItem.FindIndex(x => x.MainDevice == "VID_1038&PID_1136") > -1)
                        {
                            try
                            {
                                MainData.SetExternalKeyIntValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Device\MEG381CQR_Knob\MysticLightSync\", "Apply", 2, Microsoft.Win32.RegistryValueKind.DWord);
                                C_Watcher.StartWatcher(MainData.main_window.MEG38_OLEDBTNEventWatcher_EventArrived);
                                MainData.SetRegKey("LED", "MEG38_UI", "1");
                            }
                            catch
                            {
                            }
                        }

                        DataCenter.str_device = "ML_";
                        DataCenter.str_device += (MainData.List_PartItem.Count > 0) ? "1" : "0" ;
                        DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");
                        DataCenter.str_device += MainData.main_window.CheckAmbientLinkList() == true ? ";AB_1" : ";AB_0";

                        DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };

                        byte[] array = { 3, 0, 0, 1, 255, 255, 255, 1 };
                        byte[] Data = Encoding.UTF8.GetBytes(DataCenter.str_device);

                        Array.Resize(ref array, 8 + Data.Length);

                        Array.Copy(Data, 0, array, 8, Data.Length);


                        DataCenter.Transfer_ToUI("MainUI", array);

                        MainData.SetRegKey("LED", "Show_ML_AB", DataCenter.str_device);

                        return;
                    }

                    // Items exist with no "V0" marker. This setup has the same steps as the one
                    // just above.
                    if (MainData.List_PartItem.Count > 0)
                    {
                        MainData.main_window = new MainWindow();
                        MainData.main_window.Initial();

                        Cv_MainPage.Children.Clear();
                        Cv_MainPage.Children.Add(MainData.main_window);

                        MainData.main_window.CanvasMain.Visibility = Visibility.Visible;
                        MainData.main_window.CanvasAmbi.Visibility = Visibility.Hidden;

                        C_Watcher.StartWatcher(MainData.main_window.PowerEventWatcher_EventArrived);

                        MainData.iPartItemType = 2;

                        try
                        {
                            if (CS_CommonAPI.C_Registry.IsKeyExist(@"Component\Base Module\GameData") == true)
                            {
                                C_Watcher.StartWatcher(MainData.main_window.GameModeSettingEventWatcher_EventArrived);
                            }
                        }
                        catch
                        {
                        }

                        C_Watcher.StartWatcher(MainData.main_window.MAGDeviceChangedEventWatcher_EventArrived);

                        //Set MEG38 OLEDBTN Watcher
                        if (MainData.List_PartItem.FindIndex(x => x.MainDevice == "VID_1038&PID_1136") > -1)
                        {
                            try
                            {
                                MainData.SetExternalKeyIntValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Device\MEG381CQR_Knob\MysticLightSync\", "Apply", 2, Microsoft.Win32.RegistryValueKind.DWord);
                                C_Watcher.StartWatcher(MainData.main_window.MEG38_OLEDBTNEventWatcher_EventArrived);
                                MainData.SetRegKey("LED", "MEG38_UI", "1");
                            }
                            catch
                            {
                            }
                        }

                        DataCenter.str_device = "ML_";
                        DataCenter.str_device += (MainData.List_PartItem.Count > 0) ? "1" : "0" ;
                        DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");
                        DataCenter.str_device += MainData.main_window.CheckAmbientLinkList() == true ? ";AB_1" : ";AB_0";

                        DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };

                        byte[] array = { 3, 0, 0, 1, 255, 255, 255, 1 };

                        byte[] Data = Encoding.UTF8.GetBytes(DataCenter.str_device);

                        Array.Resize(ref array, 8 + Data.Length);

                        Array.Copy(Data, 0, array, 8, Data.Length);

                        DataCenter.Transfer_ToUI("MainUI", array);

                        MainData.SetRegKey("LED", "Show_ML_AB", DataCenter.str_device);

                        return;
                    }

                    // No items and no manufacturer flag. The view is created with the canvas
                    // visibility MainWindow.Initial sets, and it has no MEG38 setup.
                    MainData.main_window = new MainWindow();
                    MainData.main_window.Initial();

                    Cv_MainPage.Children.Clear();
                    Cv_MainPage.Children.Add(MainData.main_window);

                    C_Watcher.StartWatcher(MainData.main_window.PowerEventWatcher_EventArrived);

                    MainData.iPartItemType = 2;

                    try
                    {
                        if (CS_CommonAPI.C_Registry.IsKeyExist(@"Component\Base Module\GameData") == true)
                        {
                            C_Watcher.StartWatcher(MainData.main_window.GameModeSettingEventWatcher_EventArrived);
                        }
                    }
                    catch
                    {
                    }

                    C_Watcher.StartWatcher(MainData.main_window.MAGDeviceChangedEventWatcher_EventArrived);

                    DataCenter.str_device = "ML_";
                    DataCenter.str_device += (MainData.List_PartItem.Count > 0) ? "1" : "0" ;
                    DataCenter.str_device += ";" + TryFindResource("StringLabelMysticLight");

                    DataCenter.DisplayName = new string[] { TryFindResource("StringLabelMysticLight") as string };

                    // Unlike the other setups, this one does not call CheckAmbientLinkList; it
                    // always reports AB_0.
                    DataCenter.str_device += ";AB_0";

                    byte[] message = { 3, 0, 0, 1, 255, 255, 255, 1 };
                    byte[] deviceBytes = Encoding.UTF8.GetBytes(DataCenter.str_device);

                    Array.Resize(ref message, 8 + deviceBytes.Length);

                    Array.Copy(deviceBytes, 0, message, 8, deviceBytes.Length);

                    DataCenter.Transfer_ToUI("MainUI", message);

                    MainData.SetRegKey("LED", "Show_ML_AB", DataCenter.str_device);
                }
            });

            // Runs right after the work is queued, not after it finishes, because InvokeAsync
            // returns without waiting. So "start" can be written before the device list exists.
            MainData.SetRegKey("LED", "MBInitial", "start");
        }

        /// <summary>
        /// Merges three dictionaries into the application resources: a fixed Mobile set, a language
        /// set chosen by OS_LCID, and an image set. Those merged later win for duplicate keys, so
        /// language strings override any matching keys from the Mobile set.
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            ResourceDictionary dict1 = new ResourceDictionary();

            try
            {
                // Setting Source loads the dictionary at once, so a missing Langs file throws
                // here. If the Mobile file fails, the OS_LCID assignment is skipped too, and both
                // fall back together.
                dict1.Source = new Uri(String.Format(@"pack://application:,,,/UC_Mystic_Light;Component/Langs/Mobile.xaml"), UriKind.RelativeOrAbsolute);
                dict.Source = new Uri(String.Format(@"pack://application:,,,/UC_Mystic_Light;Component/Langs/{0}.xaml", DataCenter.PlatformInfo.OS_LCID), UriKind.RelativeOrAbsolute);
            }
            catch (Exception)
            {
                // default language is english
                try
                {
                    // The fallback loads only the 1033 language file. The Mobile dictionary keeps
                    // a null Source and is skipped by the check below.
                    dict.Source = new Uri(@"pack://application:,,,/UC_Mystic_Light;Component/Langs/1033.xaml", UriKind.RelativeOrAbsolute);
                }
                catch (Exception)
                {
                }
            }
            // A null Source means nothing was loaded, so the empty dictionary is not merged.
            if (dict1.Source != null)
                Application.Current.Resources.MergedDictionaries.Add(dict1);
            if (dict.Source != null)
                Application.Current.Resources.MergedDictionaries.Add(dict);

            ResourceDictionary dict2 = new ResourceDictionary();

            try
            {
                // IsPrestige selects the CreateCenter image set, and every other case uses Gaming.
                // Gaming is also used if loading the chosen set throws. Unlike the language
                // dictionaries, this one is merged without a null check, because the fallback
                // always sets Source.
                if(DataCenter.PlatformInfo.IsPrestige)
                {
                    dict2.Source = new Uri(String.Format(@"pack://application:,,,/UC_Mystic_Light;Component/Resources/Img/CreateCenter.xaml"), UriKind.RelativeOrAbsolute);
                }
                else
                {
                    dict2.Source = new Uri(String.Format(@"pack://application:,,,/UC_Mystic_Light;Component/Resources/Img/Gaming.xaml"), UriKind.RelativeOrAbsolute);
                }
            }
            catch (Exception)
            {
                dict2.Source = new Uri(@"pack://application:,,,/UC_Mystic_Light;Component/Resources/Img/Gaming.xaml", UriKind.RelativeOrAbsolute);
            }
            Application.Current.Resources.MergedDictionaries.Add(dict2);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        private static UInt16 usSystemDefaultLangID = 1033;
    }
}
