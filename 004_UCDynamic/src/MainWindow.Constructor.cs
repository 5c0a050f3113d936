/*
 * Builds the lighting control's starting state when it is created. The constructor wires up the
 * sliders, the style and colour lists, the CPU-temperature selectors and the option overlay, then
 * restores saved settings from the registry through MainData. Several flags it computes, such as
 * whether voice control is offered, feed the visibility of later controls, so the order of its
 * sections matters. Saved checkbox states are restored before their event handlers are attached.
 * It ends by clearing two sync values, starting three registry watchers and creating the shared
 * ambient window and settings panel.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Shapes;

namespace UC_Dynamic
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : UserControl
    {
        #region [Set Register Info]
        public int StackButtonArraySize = 20;
        public List<string> StackButtonNameArray = new List<string>();
        public List<string> StringStyleArray = new List<string>();
        public int DeviceButtonArraySize = 10;
        public List<PartItem> tempList = new List<PartItem>();
        public int StyleButtonArraySize = 7;

        byte NoAnimation_R = 0xff;
        byte Breathing_R = 0xff;
        byte Flashing_R = 0xff;
        byte Marquee_R = 0xff;
        byte Music_R = 0xff;

        public List<string> listAllSyncStyles = new List<string>();
        public List<UserControl_ProfileItem> listProfiles = new List<UserControl_ProfileItem>();
        public List<UserControl_CPUTempRdb> listCPUTempRdb = new List<UserControl_CPUTempRdb>();
        public List<Path> listMultiColors = new List<Path>();
        public List<Rectangle> listCPUTempMultiColors = new List<Rectangle>();
        public List<Label> listMultiColorLabels = new List<Label>();

        int CurrentPartIndex = -1;
        int CurrentPartStartIndex = -1;
        int CurrentStyleIndex = -1;
        public int CurrentSpeed = 1;
        public int CurrentBright = 4;
        int CurrentAllSyncStyleIndex = 1;
        byte CurrentAllSyncR = 0xff;
        int AllDelayTime = 1050;
        int iMB_CPUTemp1 = 70;
        int iMB_CPUTemp2 = 90;
        int iAll_CPUTemp1 = 70;
        int iAll_CPUTemp2 = 90;
        string CurrentPartTag = "";
        public string List_SwitchIndex = "";
        /// <summary>
        /// Registry path for settings under the vendor key. On a 64-bit OS the Wow6432Node segment
        /// is inserted, giving "SOFTWARE\Wow6432Node\...\Setting"; on 32-bit it is left out.
        /// </summary>
        string DQA_Mode_Path = "SOFTWARE" + (Environment.Is64BitOperatingSystem ? "\\Wow6432Node" : "") + "\\PELRAVEL\\One Dragon Center\\Setting";
        int Apply_CycleNumber = 100;
        /// <summary>
        /// Per-style lists of ints. The constructor adds them to list_All in the same order as the
        /// names in listAllSyncStyles.
        /// </summary>
        List<int> list_NoAnimation = new List<int>();
        List<int> list_Off = new List<int>();
        List<int> list_Rainbow = new List<int>();
        List<int> list_Breathing = new List<int>();
        List<int> list_Flashing = new List<int>();
        List<int> list_Marquee = new List<int>();
        List<int> list_ColorShift = new List<int>();
        List<int> list_Lapped = new List<int>();
        List<int> list_Sequence = new List<int>();
        List<int> list_Music = new List<int>();
        List<int> list_CPUTemp = new List<int>();
        /// <summary>
        /// Holds the per-style lists so that position i here matches position i in
        /// listAllSyncStyles.
        /// </summary>
        List<List<int>> list_All = new List<List<int>>();
        #endregion
        #region [public bool]
        bool IsPartEvent = true;
        string tempCurrentProfileName = "";
        bool IsStyleEvent = true;
        bool IsSyncGm50 = true;
        bool IsSyncGm11 = true;
        bool IsSyncGm30 = true;
        bool IsSyncGm41 = true;
        bool IsSyncGk50LP = true;
        bool IsSyncGk50E = true;
        bool IsSyncGk50LP_TKL = true;
        bool IsSyncGk71 = true;
        /// <summary>
        /// Key that the constructor clears the "LED_Sync" value under before it starts watching. It
        /// uses the same 64-bit Wow6432Node rule as DQA_Mode_Path.
        /// </summary>
        public string MultiDeviceKey = "SOFTWARE" + (Environment.Is64BitOperatingSystem ? "\\Wow6432Node" : "") + "\\PELRAVEL\\LED_Sync";
        #endregion

        public MainWindow()
        {
            InitializeComponent();

            // Published on MainData right after InitializeComponent, so other code can reach this
            // instance during the rest of the constructor.
            MainData.main_window = this;

            // Each of the three sliders gets the same setup: a title from resources, a 0 to 5
            // range and a starting value of 3.
            Slider_Speed.Set_FeedBack_CurValue(0);
            Slider_Speed.LabelTitle.Text = this.TryFindResource("StringLabelLIGHTSPEED") as string;
            Slider_Speed._slider.Minimum = 0;
            Slider_Speed._slider.Maximum = 5;
            Slider_Speed.SetFeedBackValue(3);

            Slider_Brightness.Set_FeedBack_CurValue(1);
            Slider_Brightness.LabelTitle.Text = this.TryFindResource("StringLabelBRIGHTNESS") as string;
            Slider_Brightness._slider.Minimum = 0;
            Slider_Brightness._slider.Maximum = 5;
            Slider_Brightness.SetFeedBackValue(3);

            Slider_FadeOut.Set_FeedBack_CurValue(2);
            Slider_FadeOut.LabelTitle.Text = this.TryFindResource("StringLabelFADEOUT") as string;
            Slider_FadeOut._slider.Minimum = 0;
            Slider_FadeOut._slider.Maximum = 5;
            Slider_FadeOut.SetFeedBackValue(3);

            SettingZone.bt_Setting.Click += new RoutedEventHandler(Button_Option_Click);

            #region [listAllSyncStyles]
            // The names are added in this order so that their indices line up with list_All below.
            // The optional CPUTemp entry comes last in both lists.
            listAllSyncStyles.Add(AllSyncStyle.Off.ToString());
            listAllSyncStyles.Add(AllSyncStyle.Rainbow.ToString());
            listAllSyncStyles.Add(AllSyncStyle.ColorShift.ToString());
            listAllSyncStyles.Add(AllSyncStyle.Lapped.ToString());
            listAllSyncStyles.Add(AllSyncStyle.Sequence.ToString());
            listAllSyncStyles.Add(AllSyncStyle.Music.ToString());  
            listAllSyncStyles.Add(AllSyncStyle.Marquee.ToString());
            listAllSyncStyles.Add(AllSyncStyle.Breathing.ToString());
            listAllSyncStyles.Add(AllSyncStyle.Flashing.ToString());
            listAllSyncStyles.Add(AllSyncStyle.NoAnimation.ToString());

            // CPUTemp is offered only when the first part item lists it among its styles. An empty
            // part list skips it.
            if (MainData.List_PartItem.Count > 0)
            {
                if (MainData.List_PartItem[0].Style.FindIndex(x => x == EnumStyle.CPUTemp) > -1)
                {
                    listAllSyncStyles.Add(AllSyncStyle.CPUTemp.ToString());
                }
            }
            #endregion

            list_All.Add(list_Off);
            list_All.Add(list_Rainbow);
            list_All.Add(list_ColorShift);
            list_All.Add(list_Lapped);
            list_All.Add(list_Sequence);
            list_All.Add(list_Music);
            list_All.Add(list_Marquee);
            list_All.Add(list_Breathing);
            list_All.Add(list_Flashing);
            list_All.Add(list_NoAnimation);

            // Uses the same test as the CPUTemp name above, so list_All and listAllSyncStyles keep
            // the same length.
            if (MainData.List_PartItem.Count > 0)
            {
                if (MainData.List_PartItem[0].Style.FindIndex(x => x == EnumStyle.CPUTemp) > -1)
                {
                    list_All.Add(list_CPUTemp);
                }
            }

            #region [Multi-Color]
            // There are twelve colour swatches and twelve labels, indexed 0 to 11 to match
            // Array_MultiColorValue.
            listMultiColors.Add(MultiColor0);
            listMultiColors.Add(MultiColor1);
            listMultiColors.Add(MultiColor2);
            listMultiColors.Add(MultiColor3);
            listMultiColors.Add(MultiColor4);
            listMultiColors.Add(MultiColor5);
            listMultiColors.Add(MultiColor6);
            listMultiColors.Add(MultiColor7);
            listMultiColors.Add(MultiColor8);
            listMultiColors.Add(MultiColor9);
            listMultiColors.Add(MultiColor10);
            listMultiColors.Add(MultiColor11);

            listMultiColorLabels.Add(lblC0);
            listMultiColorLabels.Add(lblC1);
            listMultiColorLabels.Add(lblC2);
            listMultiColorLabels.Add(lblC3);
            listMultiColorLabels.Add(lblC4);
            listMultiColorLabels.Add(lblC5);
            listMultiColorLabels.Add(lblC6);
            listMultiColorLabels.Add(lblC7);
            listMultiColorLabels.Add(lblC8);
            listMultiColorLabels.Add(lblC9);
            listMultiColorLabels.Add(lblC10);
            listMultiColorLabels.Add(lblC11);

            listCPUTempMultiColors.Add(CPUTempMultiColor0);
            listCPUTempMultiColors.Add(CPUTempMultiColor1);
            listCPUTempMultiColors.Add(CPUTempMultiColor2);
            listCPUTempMultiColors.Add(CPUTempMultiColor3);

            // Three selectors are placed 176 units apart, at x = 638, 814 and 990. Only the first
            // is built with true. All three share Rdb_MouseLeftButtonUp, and their names rdb0 to
            // rdb2 tell them apart.
            UserControl_CPUTempRdb rdb1 = new UserControl_CPUTempRdb(true);
            rdb1.Name = "rdb0";
            rdb1.MouseLeftButtonUp += new MouseButtonEventHandler(Rdb_MouseLeftButtonUp);
            rdb1.Margin = new Thickness(638, 24, 0, 0);
            canCPUTemp_MultiColors.Children.Add(rdb1);
            listCPUTempRdb.Add(rdb1);

            UserControl_CPUTempRdb rdb2 = new UserControl_CPUTempRdb(false);
            rdb2.Name = "rdb1";
            rdb2.MouseLeftButtonUp += new MouseButtonEventHandler(Rdb_MouseLeftButtonUp);
            rdb2.Margin = new Thickness(814, 24, 0, 0);
            canCPUTemp_MultiColors.Children.Add(rdb2);
            listCPUTempRdb.Add(rdb2);

            UserControl_CPUTempRdb rdb3 = new UserControl_CPUTempRdb(false);
            rdb3.Name = "rdb2";
            rdb3.MouseLeftButtonUp += new MouseButtonEventHandler(Rdb_MouseLeftButtonUp);
            rdb3.Margin = new Thickness(990, 24, 0, 0);
            canCPUTemp_MultiColors.Children.Add(rdb3);
            listCPUTempRdb.Add(rdb3);
            #endregion

            // "MultiDevice" is reset to "0" each time the control is built, whatever value was
            // stored before.
            MainData.SetRegKey("LED", "MultiDevice", "0", Microsoft.Win32.RegistryValueKind.String);

            #region [Voice Control]
            // The version check reads only the last two characters. For example, "1.0.15" gives
            // "15", and 15 > 10 sets the flag. A short or non-numeric tail throws, the empty catch
            // swallows it, and bVC_VersionChecked keeps its earlier value.
            if (MainData.GetExternalKeyValue("SOFTWARE\\Wow6432Node\\PELRAVEL\\One Dragon Center\\Component\\VoiceControl\\", "Version") != "")
            {
                try
                {
                    string version = MainData.GetExternalKeyValue("SOFTWARE\\Wow6432Node\\PELRAVEL\\One Dragon Center\\Component\\VoiceControl\\", "Version");
                    version = version.Substring((version.Length - 2), 2);
                    bVC_VersionChecked = Convert.ToInt32(version) > 10;
                }
                catch { }
            }

            // Decides whether voice mode is offered. The first two branches need only a non-empty
            // WorkDir. Every other platform also needs "VoiceMLEnabled" to read "Enable".
            if (bVC_VersionChecked && DataCenter.PlatformInfo.UI_Platform == (uint)EnumPlatformType.Intel)
            {
                bDQA_Mode = MainData.GetExternalKeyValue("SOFTWARE\\Wow6432Node\\PELRAVEL\\One Dragon Center\\Component\\VoiceControl\\", "WorkDir") != "";
            }
            else if (DataCenter.PlatformInfo.Platform_Type == (uint)EnumPlatformType.MB
                && DataCenter.bPELRAVEL)
            {
                bDQA_Mode = MainData.GetExternalKeyValue("SOFTWARE\\Wow6432Node\\PELRAVEL\\One Dragon Center\\Component\\VoiceControl\\", "WorkDir") != "";
            }
            else
            {
                bDQA_Mode = MainData.GetExternalKeyValue("SOFTWARE\\Wow6432Node\\PELRAVEL\\One Dragon Center\\Component\\VoiceControl\\", "WorkDir") != "" 
                    && MainData.GetRegKey("LED", "VoiceMLEnabled") == "Enable";
            }

            // When voice mode is unavailable, a saved "True" switch is reset to "False". Because
            // this runs before icon_Voice is restored, the icon then starts unchecked.
            if (bDQA_Mode == false && MainData.GetRegKey("LED", "VoiceMLSwitch") == "True")
            {
                MainData.SetRegKey("LED", "VoiceMLSwitch", "False", Microsoft.Win32.RegistryValueKind.String);
            }
            #endregion

            #region [Update 2.0.1.5]
            Array_MultiColorValue = new byte[12][];
            Array_B926MultiColorValue = new byte[4][];
            Array_CPUTempMultiColorValue = new byte[3][];

            // With no saved "MultiColors0", all twelve slots default to {0xff, 0x00, 0x00}, which
            // is red in the R, G, B order used by FromRgb below.
            if (MainData.GetRegKey("LED", "MultiColors0") == "")
            {
                for (int i = 0; i < 12; i++)
                {
                    Array_MultiColorValue[i] = new byte[] { 0xff, 0x00, 0x00 };
                }
            }
            else
            {
                // The saved value is a flat comma list of R,G,B triples. Slot i reads elements 3i,
                // 3i+1 and 3i+2; for example, slot 2 reads elements 6, 7 and 8. This branch also
                // repaints each swatch; the default branch leaves the swatches as they are.
                string[] array = MainData.GetRegKey("LED", "MultiColors0").Split(',');

                for (int i = 0; i < 12; i++) 
                {
                    Array_MultiColorValue[i] = new byte[] { Convert.ToByte(array[i * 3]), Convert.ToByte(array[(i * 3) + 1]), Convert.ToByte(array[(i * 3) + 2]) };
                    listMultiColors[i].Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(array[i * 3]), Convert.ToByte(array[(i * 3) + 1]), Convert.ToByte(array[(i * 3) + 2])));
                }
            }

            // The three CPU-temperature colours always start as green, blue and red, whatever is
            // saved.
            Array_CPUTempMultiColorValue[0] = new byte[] { 0x00, 0xff, 0x00 };
            Array_CPUTempMultiColorValue[1] = new byte[] { 0x00, 0x00, 0xff };
            Array_CPUTempMultiColorValue[2] = new byte[] { 0xff, 0x00, 0x00 };
            #endregion

            #region [Update 2.0.1.5]
            string tempRazerStrip = MainData.GetRegKey("LED", "RazerSwitch");

            // A missing switch value is written as "OFF", and the checkbox is left as it is.
            // Otherwise only "ON" checks it.
            if (tempRazerStrip == "")
            {
                MainData.SetRegKey("LED", "RazerSwitch", "OFF", Microsoft.Win32.RegistryValueKind.String);
            }
            else
            {
                CheckBox_EnableSwitch.IsChecked = (tempRazerStrip == "ON") ? true : false;
                bRazerSwitchChecked = (tempRazerStrip == "ON") ? true : false;
            }
            // Handlers are attached after IsChecked is restored, so restoring the saved state does
            // not fire them.
            CheckBox_EnableSwitch.Checked += new RoutedEventHandler(CheckBox_EnableSwitch_Checked);
            CheckBox_EnableSwitch.Unchecked += new RoutedEventHandler(CheckBox_EnableSwitch_Unchecked);
            #endregion

            #region [Device Select All]
            // The "select all" checkbox is created in code, placed at (845, 476) on CanvasMain and
            // starts collapsed.
            CheckBox_SelectAll = new UserControl_DeviceSelectAll(MainData.main_entry.TryFindResource("StringLabelSYNCALL") as string, false);
            CheckBox_SelectAll.SelectAll.Checked += new RoutedEventHandler(CheckBox_SelectAll_Checked);
            CheckBox_SelectAll.SelectAll.Unchecked += new RoutedEventHandler(CheckBox_SelectAll_Unchecked);
            Canvas.SetLeft(CheckBox_SelectAll, 845);
            Canvas.SetTop(CheckBox_SelectAll, 476);
            CheckBox_SelectAll.Visibility = Visibility.Collapsed;
            CanvasMain.Children.Add(CheckBox_SelectAll);
            #endregion
            #region [NUC126_7B10 Handle]
            // Only the two listed chipsets open the LED device and get the global on/off switch.
            if (MainData.List_PartItem != null && MainData.List_PartItem.Count > 0
                && (MainData.List_PartItem[0].Chipest[0] == EnumChipest.NUC126_7B10
                    || MainData.List_PartItem[0].Chipest[0] == EnumChipest.NUC126_Z490))
            {
                Device_7B10 = new PELRAVEL_7B10Led();

                // Parses the four characters after "MS-" as hex. For example, "xMS-1A2B" gives
                // "1A2B", which is 0x1A2B = 6699.
                ushort temp = Convert.ToUInt16(
                    MainData.List_PartItem[0].MainDevice.Substring((MainData.List_PartItem[0].MainDevice.IndexOf("MS-") + 3), 4), 16);

                Device_7B10.Init(temp);

                #region [GlobalSwitch Turn On / Off]
                // Any saved value other than "False", including an empty one, turns the global
                // switch on. AmbientLight follows the resulting state.
                SettingZone.cb_MysticLight_OnOff.IsChecked = MainData.GetRegKey("LED", "GlobalSwitchState") == "False" ? false : true;
                SettingZone.cb_MysticLight_OnOff.Checked += new RoutedEventHandler(CheckBox_GlobalSwitch_Checked);
                SettingZone.cb_MysticLight_OnOff.Unchecked += new RoutedEventHandler(CheckBox_GlobalSwitch_Unchecked);
                AmbientLight.IsEnabled = SettingZone.cb_MysticLight_OnOff.IsChecked.Value;
                #endregion
            }
            else
            {
                // Other chipsets force the switch on and hide it, so the mask test below then
                // depends only on the voice icon.
                SettingZone.cb_MysticLight_OnOff.IsChecked = true;
                SettingZone.cb_MysticLight_OnOff.Visibility = Visibility.Hidden;
            }
            #endregion

            #region [Voice Control]
            // Restored before handlers are attached, so the saved state does not raise
            // Icon_Voice_Checked.
            SettingZone.icon_Voice.IsChecked = MainData.GetRegKey("LED", "VoiceMLSwitch") == "True";
            SettingZone.icon_Voice.Checked += new RoutedEventHandler(Icon_Voice_Checked);
            SettingZone.icon_Voice.Unchecked += new RoutedEventHandler(Icon_Voice_Unchecked);

            if (bDQA_Mode)
            {
                SettingZone.icon_Voice.Visibility = Visibility.Visible;
            }
            else
            {
                SettingZone.icon_Voice.Visibility = Visibility.Collapsed;
            }

            #region [Update 2.0.1.6 / Ambient Light]
            // The mask is hidden only when the global switch is on and voice is off. For example,
            // switch on with voice on leaves it visible.
            GlobalSwitchMask.Visibility = (SettingZone.cb_MysticLight_OnOff.IsChecked.Value && !SettingZone.icon_Voice.IsChecked.Value) ? Visibility.Hidden : Visibility.Visible;

            if (bDQA_Mode)
            {
                AmbientSettingZone.Visibility = Visibility.Visible;

                // Both voice toggles take the same saved "VoiceMLSwitch" value. Handlers are
                // attached only afterwards, and the automation names set here expose the controls
                // to accessibility tools.
                AmbientSettingZone.cb_VoiceCMD_OnOff.IsChecked = (MainData.GetRegKey("LED", "VoiceMLSwitch") == "True");
                AmbientSettingZone.icon_Voice.IsChecked = (MainData.GetRegKey("LED", "VoiceMLSwitch") == "True");
                AmbientSettingZone.cb_VoiceCMD_OnOff.Checked += new RoutedEventHandler(Cb_VoiceCMD_OnOff_Checked);
                AmbientSettingZone.cb_VoiceCMD_OnOff.Unchecked += new RoutedEventHandler(Cb_VoiceCMD_OnOff_Unchecked);
                AmbientSettingZone.cb_VoiceCMD_OnOff.SetValue(AutomationProperties.NameProperty, "voice control");

                AmbientSettingZone.bt_Info.Click += new RoutedEventHandler(Button_VoiceInfo_Click);
                AmbientSettingZone.bt_Info.SetValue(AutomationProperties.NameProperty, "voice control info");
            }
            else
            {
                AmbientSettingZone.Visibility = Visibility.Collapsed;
            }
            #endregion
            #endregion

            #region [Update 2.0.1.6]
            // For this chipset, b1562SpFW is set only if the device initialises, the firmware read
            // succeeds and sub_id is 0x03. Any failed step leaves the flag unchanged.
            if (MainData.List_PartItem.Count > 0
                && MainData.List_PartItem[0].Chipest[0] == EnumChipest.NB_1562)
            {
                PELRAVEL_1562Led device_1562 = new PELRAVEL_1562Led();

                if (device_1562.Init())
                {
                    byte Version = 0x00, sub_id = 0x00;
                    if (device_1562.Get_FwVersion_APROM(ref Version, ref sub_id))
                    {
                        if (sub_id == 0x03)
                        {
                            b1562SpFW = true;
                        }
                    }
                }
            }
            #endregion

            // A hidden overlay spans 7 rows and 11 columns of the grid and holds the option panel
            // at (734, 620). Clicks on it go to Canvas_Option_Panel_MouseLeftButtonUp.
            Canvas_Option_Panel = new Canvas();
            Grid.SetRow(Canvas_Option_Panel, 0);
            Grid.SetColumn(Canvas_Option_Panel, 0);
            Grid.SetRowSpan(Canvas_Option_Panel, 7);
            Grid.SetColumnSpan(Canvas_Option_Panel, 11);
            Canvas_Option_Panel.Background = this.TryFindResource("ML_Option_Main_Background") as SolidColorBrush;
            Canvas_Option_Panel.Visibility = Visibility.Hidden;
            Canvas_Option_Panel.MouseLeftButtonUp += new MouseButtonEventHandler(Canvas_Option_Panel_MouseLeftButtonUp);
            CanvasMain.Children.Add(Canvas_Option_Panel);

            UC_Panel_Option panel_option = new UC_Panel_Option();
            panel_option.Width = 1000;
            panel_option.Height = 400;
            Canvas.SetLeft(panel_option, 734);
            Canvas.SetTop(panel_option, 620);
            Canvas_Option_Panel.Children.Add(panel_option);

            string sBr_MultiColorValue = MainData.GetRegKey("LED", "B926MultiColors");
            string[] sBr_MultiColorValueArray = { "" };

            #region [B926 MultiColors]
            // All four slots start red. A saved comma list then overwrites them in place as R,G,B
            // triples, using the same 3i indexing as the twelve-colour array.
            for (int i = 0; i < 4; i++)
            {
                Array_B926MultiColorValue[i] = new byte[] { 0xff, 0x00, 0x00 };
            }

            if (sBr_MultiColorValue != "")
            {
                sBr_MultiColorValueArray = sBr_MultiColorValue.Split(',');
                for (int i = 0; i < 4; i++)
                {
                    Array_B926MultiColorValue[i][0] = Convert.ToByte(sBr_MultiColorValueArray[i * 3]);
                    Array_B926MultiColorValue[i][1] = Convert.ToByte(sBr_MultiColorValueArray[i * 3 + 1]);
                    Array_B926MultiColorValue[i][2] = Convert.ToByte(sBr_MultiColorValueArray[i * 3 + 2]);
                }
            }
            #endregion
            #region [20220324, Cycle Number]
            // A leading "*" is dropped before display, so "*5" shows as "5". A "*" anywhere else
            // is kept, and an empty value leaves the text box unchanged.
            string tempCycleNumber = MainData.GetRegKey("LED", "CycleNumber");
            if (tempCycleNumber != "")
            {
                if (tempCycleNumber.IndexOf("*") == 0)
                {
                    tempCycleNumber = tempCycleNumber.Substring(1);
                }

                tbxCycleNumber.Text = tempCycleNumber;
            }
            #endregion

            #region [Register Event]
            // Both values are cleared before the watchers start, so they begin empty rather than
            // holding something left from an earlier run.
            MainData.SetRegKey("LED", "ResumeFromSuspend", "", Microsoft.Win32.RegistryValueKind.String);
            MainData.SetExternalKeyValue(MultiDeviceKey, "LED_Sync", "", Microsoft.Win32.RegistryValueKind.String);
            StartWatcher(RegEvent_MultiDeviceWatcher_EventArrived);
            StartWatcher(RegEvent_LED_PreSync_Watcher_EventArrived);
            StartWatcher(RegEvent_LEDWatcher_EventArrived);
            #endregion

            string s_1 = MainData.GetRegKey("LED", "CurrentAllSyncStyleIndex");
            string s_2 = MainData.GetRegKey("LED", "CurrentAllSyncR");
            string s_3 = MainData.GetRegKey("LED", "CurrentAllSyncG");
            string s_4 = MainData.GetRegKey("LED", "CurrentAllSyncB");
            // The values are parsed in order. The first one that fails to convert, such as an
            // empty string, stops the rest. The fields already assigned keep their new values, and
            // the others keep their defaults.
            try
            {
                CurrentAllSyncStyleIndex = Convert.ToInt32(s_1);
                CurrentAllSyncR = Convert.ToByte(s_2);
                CurrentAllSyncG = Convert.ToByte(s_3);
                CurrentAllSyncB = Convert.ToByte(s_4);
            }
            catch { }

            #region [New Ambient Light]
            // The ambient window and settings panel are created last and stored on MainData, which
            // makes them available to other code.
            MainData.ambi_window = new AmbiWindow();
            Canvas_PopMain.Children.Add(MainData.ambi_window);

            MainData.Panel_Settings = new UC_Panel_Settings();
            Canvas_PopOption.Children.Add(MainData.Panel_Settings);
            #endregion
        }

    }
}
