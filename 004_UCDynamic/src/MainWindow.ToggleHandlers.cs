/*
 * Event handlers for the control's toggles, radio buttons and apply button, which turn user clicks
 * into registry values and visible UI state. Many switch handlers share one pattern: disable the
 * clicked control, write string values under the "LED" key through MainData.SetRegKey, then wait
 * on a Task until MainData.GetRegKey reads that value back as an empty string, and re-enable the
 * control through the Dispatcher. Shared fields coordinate the handlers and stop them from undoing
 * each other when one sets IsChecked on another. For example, IsStackBtn and bSelectParty pass
 * between AllSync and Party, and bMultiSelectEvent passes between the OffMultiSelect boxes.
 * Profile selection runs through the three radio buttons, which set CurrentProfileIndex and call
 * LoadProfile_Device.
 */
using System;
using System.IO.Ports;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Management;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using System.Windows.Controls;
using System.Diagnostics;
using System.Timers;

using System.Management.Instrumentation;
using CS_CommonAPI;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using UC_Dynamic.Animation_3rd;

namespace UC_Dynamic
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : UserControl
    {
        private void RadioButton_Profile1_Checked(object sender, RoutedEventArgs e)
        {
            // Skipped while bInited is false, so setting IsChecked during setup loads no profile.
            // AllSync_Checked relies on this handler firing to reload the stored profile.
            if (bInited)
            {
                CurrentProfileIndex = 1;
                LoadProfile_Device();
            }
        }

        private void RadioButton_Profile2_Checked(object sender, RoutedEventArgs e)
        {
            if (bInited)
            {
                CurrentProfileIndex = 2;
                LoadProfile_Device();
            }
        }

        private void RadioButton_Profile3_Checked(object sender, RoutedEventArgs e)
        {
            if (bInited)
            {
                CurrentProfileIndex = 3;
                LoadProfile_Device();
            }
        }

        public void CloseOptionPanel()
        {
            // Hidden rather than Collapsed, so the panel keeps its layout space while invisible.
            Canvas_Option_Panel.Visibility = Visibility.Hidden;
        }

        private void Canvas_Option_Panel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A left-button release anywhere on the option canvas closes it, because the handler
            // does not check where the click landed.
            CloseOptionPanel();
        }



        private void CheckBox_GlobalSwitch_Checked(object sender, RoutedEventArgs e)
        {
            if (bInited)
            {
                C_Client.SendActionData("Mystic_Light Global Switch Checked");
                // The settings-zone switch stays disabled until the background wait below
                // finishes, which blocks a second toggle while the first is still pending.
                SettingZone.cb_MysticLight_OnOff.IsEnabled = false;
                AmbientLight.IsEnabled = true;
                MainData.SetRegKey("LED", "GlobalSwitch", "True", RegistryValueKind.String);

                MainData.SetRegKey("LED", "GlobalSwitchState", "True", RegistryValueKind.String);
                Task.Factory.StartNew(() =>
                {
                    // Polls every 50 ms until GetRegKey returns an empty string. The loop breaks
                    // once i passes 140, so the wait is at most 141 sleeps, or about 7 seconds,
                    // after which the control is re-enabled anyway.
                    for (int i = 0; MainData.GetRegKey("LED", "GlobalSwitch") != ""; i++)
                    {
                        if (i > 140)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(50);
                    }
                    // The wait runs on a pool thread, so control access has to be marshalled back
                    // to the UI thread.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        {
                            SettingZone.cb_MysticLight_OnOff.IsEnabled = true;
                            // The mask is hidden only when the voice icon is off, because
                            // Icon_Voice_Checked shows the same mask. Together, the two conditions
                            // keep it hidden only while the global switch is on and voice is off.
                            if (SettingZone.icon_Voice.IsChecked == false)
                            {
                                GlobalSwitchMask.Visibility = Visibility.Hidden;
                            }
                        }
                    }));
                });
            }
        }

        private void CheckBox_GlobalSwitch_Unchecked(object sender, RoutedEventArgs e)
        {
            if (bInited)
            {
                C_Client.SendActionData("Mystic_Light Global Switch Unchecked");

                SettingZone.cb_MysticLight_OnOff.IsEnabled = false;
                // Ambient linking is disabled and the mask is shown right away. Only the settings
                // switch waits for the registry handshake below.
                AmbientLight.IsEnabled = false;
                GlobalSwitchMask.Visibility = Visibility.Visible;
                MainData.SetRegKey("LED", "GlobalSwitch", "False", RegistryValueKind.String);
                MainData.SetRegKey("LED", "GlobalSwitchState", "False", RegistryValueKind.String);


                Task.Factory.StartNew(() =>
                {
                    for (int i = 0; MainData.GetRegKey("LED", "GlobalSwitch") != ""; i++)
                    {
                        if (i > 140)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(50);
                    }
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        {
                            SettingZone.cb_MysticLight_OnOff.IsEnabled = true;
                        }
                    }));
                });
            }
        }

        private void Icon_Voice_Checked(object sender, RoutedEventArgs e)
        {
            // Shown no matter what the global switch state is. Icon_Voice_Unchecked hides it again
            // only when the global switch is on.
            GlobalSwitchMask.Visibility = Visibility.Visible;
        }
        private void Icon_Voice_Unchecked(object sender, RoutedEventArgs e)
        {
            if (SettingZone.cb_MysticLight_OnOff.IsChecked == true)
            {
                GlobalSwitchMask.Visibility = Visibility.Hidden;
            }
        }

        private void Cb_VoiceCMD_OnOff_Unchecked(object sender, RoutedEventArgs e)
        {
            // The switch is disabled for 100 ms and then re-enabled, so a fast double click cannot
            // write conflicting values. No registry read-back is awaited here.
            AmbientSettingZone.cb_VoiceCMD_OnOff.IsEnabled = false;
            MainData.SetRegKey("LED", "VoiceMLSwitch", "False", RegistryValueKind.String);
            AmbientSettingZone.icon_Voice.IsChecked = false;
            Task.Factory.StartNew(() =>
            {
                System.Threading.Thread.Sleep(100);
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    AmbientSettingZone.cb_VoiceCMD_OnOff.IsEnabled = true;
                }));
            });
        }

        private void Cb_VoiceCMD_OnOff_Checked(object sender, RoutedEventArgs e)
        {
            AmbientSettingZone.cb_VoiceCMD_OnOff.IsEnabled = false;
            // MainData.RunKeeper is called before the switch value becomes "True". The unchecked
            // path writes "False" without it.
            MainData.RunKeeper();
            MainData.SetRegKey("LED", "VoiceMLSwitch", "True", RegistryValueKind.String);
            AmbientSettingZone.icon_Voice.IsChecked = true;
            Task.Factory.StartNew(() =>
            {
                System.Threading.Thread.Sleep(100);
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    AmbientSettingZone.cb_VoiceCMD_OnOff.IsEnabled = true;
                }));

            });
        }

        private void Button_VoiceInfo_Click(object sender, RoutedEventArgs e)
        {
            canVoiceInfo.Visibility = Visibility.Visible;
        }
        private void Button_VoiceInfo_Close_Click(object sender, RoutedEventArgs e)
        {
            canVoiceInfo.Visibility = Visibility.Collapsed;
        }

        private void CheckBox_EnableSwitch_Checked(object sender, RoutedEventArgs e)
        {
          
            // Both this switch and the Apply button stay disabled until the poll below ends, so
            // Apply cannot run while this switch change is pending.
            CheckBox_EnableSwitch.IsEnabled = false;
            Button_Apply.IsEnabled = false;
            AmbientLight.IsEnabled = false;
            // Button_Apply_Click reads this flag on its worker thread to decide whether to turn
            // the switch off before applying.
            bRazerSwitchChecked = true;
            MainData.SetRegKey("LED", "RazerGameSense", "ON", RegistryValueKind.String);
            MainData.SetRegKey("LED", "RazerSwitch", "ON", RegistryValueKind.String);
            Task.Factory.StartNew(() =>
            {
                // The same bounded wait as the global switch: at most 141 polls of 50 ms, about 7
                // seconds, watching the value written just above.
                for (int i = 0; MainData.GetRegKey("LED", "RazerGameSense") != ""; i++)
                {
                    if (i > 140)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(50);
                }
                try
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        {
                            CheckBox_EnableSwitch.IsEnabled = true;
                            Button_Apply.IsEnabled = true;
                        }
                    }));
                }
                catch { }
            });
        }

        private void CheckBox_EnableSwitch_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox_EnableSwitch.IsEnabled = false;
            Button_Apply.IsEnabled = false;
            // Unchecking this switch turns ambient linking back on, the opposite of the checked
            // path.
            AmbientLight.IsEnabled = true;
            bRazerSwitchChecked = false;
            MainData.SetRegKey("LED", "RazerGameSense", "OFF", RegistryValueKind.String);
            MainData.SetRegKey("LED", "RazerSwitch", "OFF", RegistryValueKind.String);
            Task.Factory.StartNew(() =>
            {
                for (int i = 0; MainData.GetRegKey("LED", "RazerGameSense") != ""; i++)
                {
                    if (i > 140)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(50);
                }
                try
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        {
                            CheckBox_EnableSwitch.IsEnabled = true;
                            Button_Apply.IsEnabled = true;
                        }
                    }));
                }
                catch { }
            });
        }

        /// <summary>
        /// Blocks the calling thread in a loop that runs every 3 seconds. It ends only when the
        /// part list is empty or the first item's ItemType contains neither "M0" nor "V0". UI work
        /// is queued through Dispatcher.BeginInvoke.
        /// </summary>
        public void IlluminationMonitor_RazerCheck()
        {
            while (true)
            {
                if (MainData.List_PartItem.Count > 0 && (MainData.List_PartItem[0].ItemType.IndexOf("M0") > -1 || MainData.List_PartItem[0].ItemType.IndexOf("V0") > -1))
                {
                    // MainData.CheckRazerByWMI runs on this worker thread. Its result is read as
                    // MainData.bRazerDevice inside the queued UI action.
                    MainData.CheckRazerByWMI();
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            Process[] processes = Process.GetProcessesByName("Razer Synapse 3");

                            // The switch is offered only when the device flag is set, a process
                            // with that exact name is running, and the first part's first chipset
                            // is none of the three SIO values. Otherwise it is hidden and forced
                            // off.
                            if (MainData.bRazerDevice && processes.Length > 0 && MainData.List_PartItem[0].Chipest[0] != EnumChipest.SIO && MainData.List_PartItem[0].Chipest[0] != EnumChipest.SIO5565 && MainData.List_PartItem[0].Chipest[0] != EnumChipest.SIO6795)
                            {
                                CheckBox_EnableSwitch.Visibility = Visibility.Visible;
                                

                            }
                            else
                            {
                                CheckBox_EnableSwitch.Visibility = Visibility.Hidden;
                                SwitchMask1.Visibility = Visibility.Hidden;
                              
                                // Setting IsChecked to false raises
                                // CheckBox_EnableSwitch_Unchecked if the box was checked, which
                                // writes "OFF" to the registry and starts its own wait.
                                CheckBox_EnableSwitch.IsChecked = false;
                                bRazerSwitchChecked = false;
                               
                            }
                        }
                        catch { }
                    }));
                }
                else
                {
                    break;
                }
                System.Threading.Thread.Sleep(3000);
            }
        }

        private void CheckBox_SelectAll_Unchecked(object sender, RoutedEventArgs e)
        {
            
        }

        private void CheckBox_SelectAll_Checked(object sender, RoutedEventArgs e)
        {
            // Checking select-all only clears the drawn selection rectangles. Unchecking does
            // nothing.
            ClearAllRect();
        }




        private void AllSync_Unchecked(object sender, RoutedEventArgs e)
        {
            // While IsStackBtn is false, the box is forced back on, so the user cannot clear it
            // directly. Party_Checked sets IsStackBtn first so that it can clear it.
            if (!IsStackBtn)
            {
                AllSync.IsChecked = true;
                bAllSyncSwitchChecked = true;
            }
        }

        private void AllSync_Checked(object sender, RoutedEventArgs e)
        {
            bAllSyncSwitchChecked = true;
            bool bSyncCheckIsFalse = false;
            bool bStackButtonCheckIsTrue = false;
            // First pass only gathers state. Second pass: if any stack button was selected, every
            // sync check is set on; otherwise each takes bSyncCheckIsFalse, so a partial set is
            // switched on for all and a full set is switched off. AllSync_Unchecked forces the box
            // back on, so clicking it again toggles all ticks this way.
            for (int i = 0; i < StackButtonArray.Length; i++)
            {
                if (StackButtonArray[i] != null)
                {
                    if (StackButtonArray[i].stack_button.IsChecked == true)
                    {
                        bStackButtonCheckIsTrue = true;
                    }
                    if (StackButtonArray[i].SyncCheck.IsChecked == false)
                    {
                        bSyncCheckIsFalse = true;
                    }
                }
            }

            

            for (int i = 0; i < StackButtonArray.Length; i++)
            {
                if (StackButtonArray[i] != null)
                {
                    // Every sync check is shown and enabled, and every stack button is cleared,
                    // whichever value the check receives.
                    StackButtonArray[i].SyncCheck.Visibility = Visibility.Visible;
                    
                    if (!bStackButtonCheckIsTrue)
                    {
                        StackButtonArray[i].SyncCheck.IsChecked = bSyncCheckIsFalse;
                    }
                    else
                    {
                        StackButtonArray[i].SyncCheck.IsChecked = true;
                    }
                    StackButtonArray[i].SyncCheck.IsEnabled = true;

                    StackButtonArray[i].stack_button.IsChecked = false;
                }
            }

            IsBtnChangeCombo = true;//防止SyncCheck改變時,Profile重新被讀取一次產生stack效果
            SetZoneAllSync();
            IsBtnChangeCombo = false;

            try
            {
                

                SetMiddleImage("Sync", "", 0);
            }
            catch
            {
               

            }

            // Selection slot 4 is disabled on both palettes while all-sync is active.
            ColorPalette.SetSelectionEnable(4, false);
            ColorPalette1562.SetSelectionEnable(4, false);
            // Applies only to an NB_1562 first chipset with b1562SpFW set. The palette that is
            // shown then follows the first stack button's sync check.
            if (MainData.List_PartItem[0].Chipest[0] == EnumChipest.NB_1562 && b1562SpFW && StackButtonArray[0] != null)
            {
                if (StackButtonArray[0].SyncCheck.IsChecked == true)
                {
                    ColorPalette.Visibility = Visibility.Hidden;
                    ColorPalette1562.Visibility = Visibility.Visible;
                }
                else
                {
                    ColorPalette.Visibility = Visibility.Visible;
                    ColorPalette1562.Visibility = Visibility.Hidden;
                }
            }

            // IsStackBtn is raised and lowered around a single field assignment, so no handler
            // runs while it is true.
            IsStackBtn = true;
            bSelectParty = false;
            IsStackBtn = false;

            CurrentProfileIndex = 1;
            Class_INI cIni = new Class_INI("DeviceIndex.cfg");
            var sProfileIndex = cIni.IniReadValue("CurrentProfileIndex", "All", "1");
            try
            {
                // The stored index falls back to 1 when it cannot be parsed. Values other than 1,
                // 2 or 3 reach the switch below and select no radio button.
                CurrentProfileIndex = System.Convert.ToInt32(sProfileIndex);
            }
            catch
            {
                CurrentProfileIndex = 1;
            }

            

            // The profile is reloaded only when the current tag does not already contain
            // "AllSync". Setting the tag at the end makes a repeated check skip the reload.
            if (CurrentPartTag.IndexOf("AllSync") < 0)
            {
                switch (CurrentProfileIndex)
                {
                    case 1:
                        // Clearing and then setting the radio button makes its Checked event fire
                        // even if it was already checked, so LoadProfile_Device runs again.
                        RadioButton_Profile1.IsChecked = false;
                        RadioButton_Profile1.IsChecked = true; 
                        break;
                    case 2:
                        RadioButton_Profile2.IsChecked = false;
                        RadioButton_Profile2.IsChecked = true; 
                        break;
                    case 3:
                        RadioButton_Profile3.IsChecked = false;
                        RadioButton_Profile3.IsChecked = true; 
                        break;
                }
            }

            CurrentPartTag = "Style_Button_AllSync|AllSync|0|1";
        }


        public void AmbientLight_Checked(object sender, RoutedEventArgs e)
        {
            C_Client.SendActionData("Mystic_Light Ambient Link click");
            // MainData.RunKeeper is called before the panel is shown, as the voice switch does
            // before it enables.
            MainData.RunKeeper();
            test.Visibility = Visibility.Visible;
          

        }

        public void AmbientLight_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        public void AmbientLight_Close()
        {
        }

        private void Rdb_NXG_On_Checked(object sender, RoutedEventArgs e)
        {
            // The registry value name is "LightLogo" plus the first temp item's Index minus the
            // matching part's position. For example, an Index of 5 and a position of 3 give
            // "LightLogo2". Nothing is written when no part matches or tempList is empty.
            int iIndex = MainData.List_PartItem.FindIndex(x => x.MainDevice == "VID_1462&PID_3FA4");
            if (iIndex > -1 && tempList.Count > 0)
            {
                MainData.SetRegKey("LED", "LightLogo" + (tempList[0].Index - iIndex).ToString(), "*Enable", RegistryValueKind.String);
            }

            // The back-panel logo images are updated even when no registry write happened.
            if (Panel_NXG25_Back != null)
            {
                Panel_NXG25_Back.logo_ON.Visibility = Visibility.Visible;
                Panel_NXG25_Back.logo_OFF.Visibility = Visibility.Hidden;
            }
        }

        private void Rdb_NXG_Off_Checked(object sender, RoutedEventArgs e)
        {
            int iIndex = MainData.List_PartItem.FindIndex(x => x.MainDevice == "VID_1462&PID_3FA4");
            if (iIndex > -1 && tempList.Count > 0)
            {
                MainData.SetRegKey("LED", "LightLogo" + (tempList[0].Index - iIndex).ToString(), "*Disable", RegistryValueKind.String);
            }

            if (Panel_NXG25_Back != null)
            {
                Panel_NXG25_Back.logo_ON.Visibility = Visibility.Hidden;
                Panel_NXG25_Back.logo_OFF.Visibility = Visibility.Visible;
            }
        }





        /// <summary>
        /// Every swatch is locked and filled with the palette's current RGB value.
        /// Array_MultiColorValue is updated to match, so SetAnimation uses the same colour for each
        /// slot.
        /// </summary>
        private void MultiColorAll_Checked(object sender, RoutedEventArgs e)
        {

            bColorsAll = true;
           
            for (int i = 0; i < listMultiColors.Count; i++)
            {
                listMultiColors[i].IsEnabled = false;

                listMultiColors[i].Stroke = Brushes.Transparent;
                listMultiColors[i].StrokeThickness = 0;

               
             
                listMultiColors[i].Fill = new SolidColorBrush(Color.FromRgb(ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2]));
                Array_MultiColorValue[i][0] = ColorPalette.GetCurrentRGB[0];
                Array_MultiColorValue[i][1] = ColorPalette.GetCurrentRGB[1];
                Array_MultiColorValue[i][2] = ColorPalette.GetCurrentRGB[2];
            }
            SetAnimation();
        }

        private void MultiColorAll_Unchecked(object sender, RoutedEventArgs e)
        {
            bColorsAll = false;
            for (int i = 0; i < listMultiColors.Count; i++)
            {
                listMultiColors[i].IsEnabled = true;
                listMultiColors[i].Stroke = Brushes.Transparent;
                listMultiColors[i].StrokeThickness = 0;
            }
            // Only the swatch at CurrentMultiColorsIndex gets the 3-pixel outline from the theme
            // resource, which marks it as the one being edited.
            listMultiColors[CurrentMultiColorsIndex].Stroke = this.TryFindResource("ML_Main_MultiColor_Label_Foreground") as SolidColorBrush;
            listMultiColors[CurrentMultiColorsIndex].StrokeThickness = 3;

        }

        private void OffMultiSelectAll_Checked(object sender, RoutedEventArgs e)
        {
            // bMultiSelectEvent is true while an individual box is setting this one. That stops
            // this handler from pushing the same state back onto all three boxes.
            if (bInited && !bMultiSelectEvent)
            {
                OffMultiSelectSide.IsChecked = true;
                OffMultiSelectFront.IsChecked = true;
                OffMultiSelectBack.IsChecked = true;
            }
        }

        private void OffMultiSelectAll_Unchecked(object sender, RoutedEventArgs e)
        {
            if (bInited && !bMultiSelectEvent)
            {
                OffMultiSelectSide.IsChecked = false;
                OffMultiSelectBack.IsChecked = false;
                OffMultiSelectFront.IsChecked = false;
            }
        }

        private void OffMultiSelect_Checked(object sender, RoutedEventArgs e)
        {
            if (bInited)
            {
                bMultiSelectEvent = true;
                // Matching is done on the sender's Name. A box with any other name changes no flag
                // but can still take part in the all-three check.
                switch ((sender as CheckBox).Name)
                {
                    case "OffMultiSelectFront":
                        bMultiSelectFront = true;
                        break;
                    case "OffMultiSelectSide":
                        bMultiSelectSide = true;
                        break;
                    case "OffMultiSelectBack":
                        bMultiSelectBack = true;
                        break;
                }

                // The All box turns on only when all three flags are set.
                if (bMultiSelectSide && bMultiSelectFront && bMultiSelectBack)
                {
                    OffMultiSelectAll.IsChecked = true;
                }
                bMultiSelectEvent = false;
            }
        }

        private void OffMultiSelect_Unchecked(object sender, RoutedEventArgs e)
        {
            if (bInited)
            {
                bMultiSelectEvent = true;
                CheckBox cb = sender as CheckBox;
                switch (cb.Name)
                {
                    case "OffMultiSelectFront":
                        bMultiSelectFront = false;
                        break;
                    case "OffMultiSelectSide":
                        bMultiSelectSide = false;
                        break;
                    case "OffMultiSelectBack":
                        bMultiSelectBack = false;
                        break;
                }

                // When the last selected box is unchecked, it is checked again right away, so at
                // least one of the three areas always stays selected. That nested call runs
                // OffMultiSelect_Checked, which sets that box's flag back to true.
                if (!bMultiSelectSide && !bMultiSelectFront && !bMultiSelectBack)
                {
                    cb.IsChecked = true;
                }

                // Runs after any re-check above. Whenever any flag is false, All is cleared.
                // bMultiSelectEvent is still true here, so the All handler leaves the individual
                // boxes alone.
                if (!bMultiSelectSide || !bMultiSelectFront || !bMultiSelectBack)
                {
                    OffMultiSelectAll.IsChecked = false;
                }
                bMultiSelectEvent = false;
            }
        }

        private void Party_Unchecked(object sender, RoutedEventArgs e)
        {
            
        }

        private void Party_Checked(object sender, RoutedEventArgs e)
        {
            // bSelectParty makes this handler act only once until AllSync_Checked clears the flag
            // again.
            if (!bSelectParty)
            {
                bSelectParty = true;
                // IsStackBtn is raised so that unchecking AllSync below does not get forced back
                // on by AllSync_Unchecked.
                IsStackBtn = true;
                for (int i = 0; i < StackButtonArray.Length; i++)
                {
                    if (StackButtonArray[i] != null)
                    {
                        StackButtonArray[i].stack_button.IsChecked = false;
                    }
                }

                //All Sync取消勾選
                AllSync.IsChecked = false;
                bAllSyncSwitchChecked = false;
                IsStackBtn = false;

               
                Canvas_DevicePanel.Children.Clear();

                //清除同步面板
                Canvas_SyncPanel.Children.Clear();
              
              
                CheckBox_Flip.Visibility = Visibility.Collapsed;

                // MiddleZoneState is called with true after the device and sync panels have been
                // emptied.
                MiddleZoneState(true);
            }
        }

        

        #region "Profile persent front , sixed line and hexagon"

        private void Button_Apply_Click(object sender, RoutedEventArgs e)   //Profile持久
        {
            Button_Apply.IsEnabled = false;
            try
            {
                // The cycle count comes from the text box. Any non-numeric or out-of-range text
                // falls back to 100.
                Apply_CycleNumber = System.Convert.ToInt32(tbxCycleNumber.Text);
            }
            catch
            {
                Apply_CycleNumber = 100;
            }
            Task.Factory.StartNew(() =>
            {
                try
                {


                    // This branch runs on a worker thread. Dispatcher.Invoke waits for the UI
                    // thread, which runs CheckBox_EnableSwitch_Unchecked and writes "OFF" before
                    // the poll below starts.
                    if (bRazerSwitchChecked) //強制關閉渲染先關閉RGB 光圈
                    {
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            {
                                CheckBox_EnableSwitch.IsChecked = false;
                                bRazerSwitchChecked = false;
                            }
                        }));
                        // Apply waits up to about 7 seconds (141 polls of 50 ms) for the switch
                        // value to read back empty before synchronizing data.
                        for (int i = 0; MainData.GetRegKey("LED", "RazerGameSense") != ""; i++)
                        {
                            if (i > 140)
                            {
                                break;
                            }
                            System.Threading.Thread.Sleep(50);
                        }
                    }

                    // SynchronizeApplyData runs on the worker thread. Any exception is caught and
                    // dropped.
                    SynchronizeApplyData();

                    return;
                }
                catch (Exception)
                {
                    return;
                }
                finally
                {
                    // The finally block re-enables Apply on every path, whether after success, an
                    // exception or the early return.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        {
                            Button_Apply.IsEnabled = true;
                        }
                    }));
                }
            }
            );
        }
        #endregion "Profile"
    }
}
