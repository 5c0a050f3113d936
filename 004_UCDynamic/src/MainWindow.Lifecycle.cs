/*
 * Builds the control's row of part buttons and runs its background sync and animation over the
 * control's lifetime. Initial loads saved colours into the three palettes. It then walks
 * MainData.List_PartItem by ItemType code, filling StackButtonNameArray and StringStyleArray in
 * step with "device|index|count" tags and style names, and builds the buttons. After that it
 * restores the saved page or all-sync state, loads the default profile, restores the per-button
 * sync checks and finally sets bInited. Loaded, Unloaded, SetAnimationState and Button_Close_Click
 * only start or stop the sync thread and animation, and Loaded does its work only once bInited is
 * set.
 */
namespace UC_Dynamic
{
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Web.Script.Serialization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : UserControl
    {
        /// <summary>
        /// Appends to StackButtonNameArray, StringStyleArray and IconCount rather than assigning
        /// them. Each category block below adds to both lists together, so an entry's position in
        /// one list matches its position in the other.
        /// </summary>
        public void Initial()
        {
            try
            {
                // These four three-byte defaults stay in place when the registry has no saved
                // colours. A block also keeps its default if parsing fails before that block is
                // reached.
                Array_ColorBlock = new byte[4][];
                Array_ColorBlock[0] = new byte[] {
                    0xf4,
                    0xa1,
                    0x79
                };
                Array_ColorBlock[1] = new byte[] {
                    0xf4,
                    0xc4,
                    0x78
                };
                Array_ColorBlock[2] = new byte[] {
                    0xfd,
                    0xfa,
                    0x6b
                };
                Array_ColorBlock[3] = new byte[] {
                    0x1d,
                    0xbf,
                    0xff
                };

                // The saved value is expected to be twelve comma-separated decimal bytes, three
                // per block, in block order. Given only eleven numbers, blocks 0 to 2 are
                // replaced, then colorInfo[11] throws and block 3 keeps its default. A number
                // above 255 makes Convert.ToByte throw in the same way.
                string ColorBlock = MainData.GetRegKey("LED", "Save_ColorBlock");
                if (ColorBlock != "")
                {
                    var colorInfo = ColorBlock.Split(',');
                    try
                    {
                        Array_ColorBlock[0] = new byte[]
                        {
                            Convert.ToByte(colorInfo[0]),
                            Convert.ToByte(colorInfo[1]),
                            Convert.ToByte(colorInfo[2]),
                        };
                        Array_ColorBlock[1] = new byte[]
                        {
                            Convert.ToByte(colorInfo[3]),
                            Convert.ToByte(colorInfo[4]),
                            Convert.ToByte(colorInfo[5]),
                        };
                        Array_ColorBlock[2] = new byte[]
                        {
                            Convert.ToByte(colorInfo[6]),
                            Convert.ToByte(colorInfo[7]),
                            Convert.ToByte(colorInfo[8]),
                        };
                        Array_ColorBlock[3] = new byte[]
                        {
                            Convert.ToByte(colorInfo[9]),
                            Convert.ToByte(colorInfo[10]),
                            Convert.ToByte(colorInfo[11]),
                        };
                    }
                    catch
                    {

                    }
                }


                // All three palettes get the same four blocks and the same starting colour of
                // 255,0,0. An exception anywhere in this try skips the callback wiring below
                // without any message.
                ColorPalette.InitBlockColor(Array_ColorBlock, new byte[] { 255, 0, 0 });
                ColorPalette_Dis.InitBlockColor_Dis(Array_ColorBlock, new byte[] { 255, 0, 0 });
                ColorPalette1562.InitBlockColor_Dis(Array_ColorBlock, new byte[] { 255, 0, 0 });

                ColorPalette.ColorBlockFocus = 0;
                // Delegate.Combine keeps any handlers already on SetColorCallback and adds
                // ColorChangeCallBack after them, so a second run of Initial would register it a
                // second time.
                ColorPalette.SetColorCallback = (Func<object>)Delegate.Combine(ColorPalette.SetColorCallback, new Func<object>(ColorChangeCallBack));
                ColorPalette1562.ColorBlockFocus = 0;
                ColorPalette1562.SetColorCallback = (Func<object>)Delegate.Combine(ColorPalette1562.SetColorCallback, new Func<object>(ColorChangeCallBack));
            }
            catch
            {
            }


            // The array's length limits how many parts can get a button; IconCount is clamped to
            // it further down.
            StackButtonArray = new UserControl_SyncBTN[this.StackButtonArraySize];

            List<PartItem> List = new List<PartItem>();

            // Every M01 item shares a single button, whose tag ends in "|0|" and the number of
            // matches. FindAll returns an empty list rather than null, so the Count test is what
            // decides.
            List = MainData.List_PartItem.FindAll(x => x.ItemType == "M01");
            if (List != null && List.Count > 0)
            {
                StackButtonNameArray.Add(List[0].MainDevice + "|0|" + List.Count.ToString());
                StringStyleArray.Add("Style_Button_MB");
                IconCount++;
            }
            List.Clear();

            List = MainData.List_PartItem.FindAll(x => x.ItemType == "M02");
            if (List != null && List.Count > 0)
            {
                // MainStyle is chosen from the first item of the whole part list, not from the
                // first M02 match. A name that matches no case leaves MainStyle unchanged.
                switch (MainData.List_PartItem[0].MainDevice)
                {
                    case "B360 Gaming Infinite A":
                    case "B365 Gaming Infinite A 9":
                    case "H310 Gaming Infinite":
                    case "MAG H410 Infinite":
                        MainStyle = 1;
                        break;

                    case "Z370 Gaming Aegis Ti3":
                    case "Z270 Gaming Aegis Ti3":
                        MainStyle = 2;
                        break;
                    case "B360 Gaming Aegis 3 8":
                        MainStyle = 3;
                        break;
                    case "H310 Gaming Nightblade MI3 8":
                        MainStyle = 4;
                        break;
                    case "H310 Gaming Trident3":
                    case "MPG H510 Trident 3":
                    case "MPG H410 Trident 3":
                        MainStyle = 5;
                        break;
                    case "Z370 Gaming Infinite X":
                    case "Z390 Gaming Infinite X Plus 9":
                    case "MEG Z490 Infinite X":
                        MainStyle = 6;
                        break;
                    case "Trident X":
                    case "Trident A":
                    case "Trident X Plus":
                    case "Trident A Plus":
                    case "Trident X 10":
                    case "Trident A 10":
                        MainStyle = 7;
                        break;
                    case "H310 Gaming Infinite S":
                    case "MAG H410 Infinite S":
                        MainStyle = 8;
                        break;
                    case "Z390 Prestige P100":
                    case "B360 Prestige P100A":
                    case "Z490 Creator P100X":
                    case "Creator B460 P100A":
                        MainStyle = 9;
                        break;
                    case "MEG Z490 Aegis Ti5":
                        MainStyle = 10;
                        break;
                }

                StackButtonNameArray.Add(List[0].MainDevice + "|0|" + List.Count.ToString());
                StringStyleArray.Add("Style_Button_SPB");
                IconCount++;
            }
            List.Clear();

            List = MainData.List_PartItem.FindAll(x => x.ItemType == "M03");
            if (List != null && List.Count > 0)
            {
                // As with M02, the device is read from the first item of the whole list. Any value
                // other than the one case leaves MainStyle as it was.
                var temp = MainData.List_PartItem[0].MainDevice;

                switch (temp)
                {
                    case "VID_1462&PID_1562":
                        MainStyle = 11;
                        break;
                    default:
                        break;
                }
                StackButtonNameArray.Add(List[0].MainDevice + "|0|" + List.Count.ToString());
                StringStyleArray.Add("Style_Button_NB");
                IconCount++;
            }
            List.Clear();

            int LedCount = 0;
            // LedCount starts as the number of items whose ItemType contains "V" anywhere.
            List = MainData.List_PartItem.FindAll(x => x.ItemType.IndexOf("V") > -1);
            LedCount = List.Count;
            List.Clear();
            List = MainData.List_PartItem.FindAll(x => x.ItemType.IndexOf("V0") > -1);
            if (List != null && List.Count > 0)
            {
                string strList;
                bool bISGP = false;
                bool bNV = false;
                // Shifting by the first V0 item's Index turns LedCount into the end position of
                // the last group. Example: four "V" items, with V0 items at Index 2 and 4, give
                // LedCount 5. The tags are then "…|2|2" (4−2) and "…|4|2" (5−4+1).
                LedCount = LedCount + List[0].Index - 1;
                for (int j = 0; j < List.Count; j++)
                {
                    if (j == List.Count - 1)
                    {
                        strList = List[j].MainDevice + "|" + List[j].Index + "|" + (LedCount - List[j].Index + 1).ToString();
                    }
                    else
                    {
                        strList = List[j].MainDevice + "|" + List[j].Index + "|" + (List[j + 1].Index - List[j].Index).ToString();
                    }
                    if (List[j].MainDevice.IndexOf("1002") == 0)
                    {
                        if (!bISGP)
                        {
                            bISGP = true;
                        }
                    }
                    else if (List[j].MainDevice.IndexOf("10DE") == 0)
                    {
                        if (!bNV)
                        {
                            bNV = true;
                        }
                    }

                    StackButtonNameArray.Add(strList);
                    StringStyleArray.Add("Style_Button_VGA");
                    IconCount++;
                }
            }

            // Only the first item whose type contains "S0" gets a button. Its tag holds that
            // item's position in the full list and a count of 1.
            int GpuStart = MainData.List_PartItem.FindIndex(x => x.ItemType.IndexOf("S0") > -1);
            if (GpuStart > -1)
            {
                StackButtonNameArray.Add(MainData.List_PartItem[GpuStart].MainDevice + "|" + GpuStart.ToString() + "|1");
                StringStyleArray.Add("Style_Button_SLI");
                IconCount++;
            }

            // From the first item whose type contains "T", every later item is checked, whether or
            // not its own type has a "T". Only the codes listed in the switch produce a button,
            // and each tag uses that item's position i in the full list.
            int GpIndex = MainData.List_PartItem.FindIndex(x => x.ItemType.IndexOf("T") > -1);
            if (GpIndex > -1)
            {
                string StyleName;
                for (int i = GpIndex; i < MainData.List_PartItem.Count; i++)
                {
                    StyleName = "";
                    switch (MainData.List_PartItem[i].ItemType)
                    {
                        case "T01":
                            StyleName = "Style_Button_DRAM";
                            break;
                        case "T03":
                            StyleName = "Style_Button_SSD";
                            break;
                        case "T06":
                            StyleName = "Style_Button_KeyBoard";
                            break;
                        case "T07":
                            StyleName = "Style_Button_Mouse";
                            break;
                        case "T08":
                            StyleName = "Style_Button_Earphone";
                            break;
                        case "T09":
                            StyleName = "Style_Button_Fan";
                            break;
                        case "T0A":
                            StyleName = "Style_Button_Mousemat";
                            break;
                        case "T0B":
                            StyleName = "Style_Button_EarphoneStand";
                            break;
                        case "T0C":
                        case "T0E":
                            StyleName = "Style_Button_Monitor";
                            break;
                        case "T0D":
                            StyleName = "Style_Button_HUB";
                            break;
                        case "T0F":
                            StyleName = "Style_Button_USBDevice";
                            break;
                        case "T10":
                            StyleName = "Style_Button_Fan_Cooling";
                            break;
                    }

                    if (StyleName != "")
                    {
                        StackButtonNameArray.Add(MainData.List_PartItem[i].MainDevice + "|" + i.ToString() + "|1");
                        StringStyleArray.Add(StyleName);
                        IconCount++;
                    }
                }

            }

            // Pads both lists with empty strings up to the array length, so every slot has an
            // entry. Lists that are already longer are left as they are.
            for (int k = StackButtonNameArray.Count; k < StackButtonArray.Length; k++)
            {
                StackButtonNameArray.Add("");
                StringStyleArray.Add("");
            }

            // Parts beyond the array's capacity are dropped from IconCount.
            if (IconCount > StackButtonArray.Length)
            {
                IconCount = StackButtonArray.Length;
            }

            InitialFunctionStackBtnArray(IconCount - 1);
            ChangeZone(IconCount, StackButtonArray);

            // The scroll arrows appear only when there are more than eleven part buttons.
            Button_SyncLeft.Visibility = IconCount > 11 ? Visibility.Visible : Visibility.Collapsed;
            Button_SyncRight.Visibility = IconCount > 11 ? Visibility.Visible : Visibility.Collapsed;
            int Count = 0;
            string CurrentPageStr;

            // With "ALL" saved and more than one part, the control starts in all-sync mode.
            // Otherwise the saved value is looked for as a substring of each button's Tag. If
            // nothing matches, Count stays 0 and the first button is clicked.
            CurrentPageStr = MainData.GetRegKey("LED", "CurrentPartPage");
            if (!String.IsNullOrEmpty(CurrentPageStr))
            {
                if (CurrentPageStr.IndexOf("ALL") > -1 && this.IconCount > 1)
                {
                    AllSync.IsChecked = true;
                    bAllSyncSwitchChecked = true;
                }
                else
                {
                    for (int i = 0; i < StackButtonArray.Length; i++)
                    {
                        if (StackButtonArray[i] != null)
                        {
                            if (StackButtonArray[i].stack_button.Tag.ToString().IndexOf(CurrentPageStr) > -1)
                            {
                                Count = i;
                                break;
                            }
                        }
                    }
                    if (StackButtonArray[Count] != null)
                    {
                        stack_button_Click(StackButtonArray[Count].stack_button, null);
                    }
                }
            }
            else if (StackButtonArray[0] != null)
            {
                stack_button_Click(StackButtonArray[0].stack_button, null);
            }

            // The default profile is loaded after the page is chosen. Every sync checkbox is then
            // cleared, so only the saved AllSyncChan list below decides which ones end up checked.
            this.LoadProfile("ML3.cfg", false);

            for (int i = 0; i < StackButtonArray.Length; i++)
            {
                if (StackButtonArray[i] != null)
                {
                    StackButtonArray[i].SyncCheck.IsChecked = false;
                }
            }

            // Named profiles saved in earlier runs get a row, as Button_New_Click gives a new one.
            // LoadProfile's Class_INI has created MainData.DirPath by now.
            foreach (string file in System.IO.Directory.GetFiles(MainData.DirPath, "*.ML3"))
            {
                ModifyProfileList(0, System.IO.Path.GetFileNameWithoutExtension(file), -1);
            }

            string Temp;
            // AllSyncChan is a comma-separated list of tags. An entry containing "Button_VGA" must
            // equal a button's Tag exactly. Other entries match on their first two "|" fields as a
            // substring, so "dev|3|9" matches the tag "dev|3|1". An entry with no "|" matches
            // nothing, and each entry checks at most the first button it matches.
            Temp = MainData.GetRegKey("LED", "AllSyncChan");
            if (Temp != "")
            {
                string[] temp = Temp.Split(',');
                for (int i = 0; i < temp.Length; i++)
                {
                    for (int j = 0; j < StackButtonArray.Length; j++)
                    {
                        if (StackButtonArray[j] != null)
                        {
                            if (temp[i].IndexOf("Button_VGA") > -1)
                            {
                                if (StackButtonArray[j].stack_button.Tag.ToString() == temp[i])
                                {
                                    StackButtonArray[j].SyncCheck.IsChecked = true;
                                    break;
                                }
                            }
                            else
                            {
                                string[] temp2 = temp[i].Split('|');
                                if (temp2.Length > 1)
                                {
                                    if (StackButtonArray[j].stack_button.Tag.ToString().IndexOf(temp2[0] + "|" + temp2[1]) > -1)
                                    {
                                        StackButtonArray[j].SyncCheck.IsChecked = true;
                                        break;
                                    }
                                }
                            }

                        }
                    }
                }
            }


            // bInited is set only after all of the above, so a Loaded event raised earlier does
            // nothing beyond its registry check.
            CheckSupportAmbientLink();

            this.bInited = true;

            // Initial leaves the sync thread stopped and the animation off; Loaded turns both back
            // on.
            Task.Factory.StartNew(() =>
            {
                this.StopAllSyncThread();
            });

            this.SetAnimationOff();
        }

        /// <summary>
        /// The MCU firmware check result is read from the registry on every load, including before
        /// Initial has run.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("main loaded");
            Console.WriteLine("S" + DateTime.Now.TimeOfDay);
            if (MainData.GetRegKey("LED", "MCU FW Check Error").ToUpperInvariant() == "FAIL")
            {
                MessageBox.Show(TryFindResource("StringSentenceMsgMBMCUError") as string);
            }
            if (this.bInited)
            {
                // Outside all-sync mode, clicking the button whose Tag equals CurrentPartTag again
                // reselects the part that was shown before.
                if (!this.bAllSyncSwitchChecked)
                {
                    for (int i = 0; i < StackButtonArray.Length; i++)
                    {
                        if (StackButtonArray[i] != null)
                        {
                            if (StackButtonArray[i].stack_button.Tag.ToString() == CurrentPartTag)
                            {
                                stack_button_Click(StackButtonArray[i].stack_button, null);
                                this.UpdateLayout();
                                break;
                            }
                        }
                    }
                }

                // Stop and start run in one task so the restart always happens after the stop,
                // without blocking the UI thread.
                Task.Factory.StartNew(() =>
                {
                    this.StopAllSyncThread();
                    this.StartAllSyncThread();
                });



                this.SetAnimationOn();

                // Runs in a background task so the 100 ms polling loop does not hold up the UI.
                // Any non-empty VoiceDownload value is cleared afterwards, whether or not a
                // download was in progress.
                if (bVC_VersionChecked && DataCenter.PlatformInfo.UI_Platform == 2)
                {
                    Task.Factory.StartNew(() =>
                    {
                        string temp = MainData.GetRegKey("LED", "VoiceDownload");
                        if (!String.IsNullOrEmpty(temp))
                        {
                            if (temp == "Downloading")
                            {
                                // The message is the first eight bytes of CMD_UPDATE_UI_SHOW
                                // followed by the ASCII text. The array is resized so the text can
                                // be copied in from offset 8.
                                byte[] message = new byte[8];
                                Array.Copy(MainData.CMD_UPDATE_UI_SHOW, 0, message, 0, 8);
                                byte[] temp2 = Encoding.ASCII.GetBytes(",Voice Control updating");
                                Array.Resize(ref message, 8 + temp2.Length);
                                Array.Copy(temp2, 0, message, 8, temp2.Length);

                                DataCenter.Transfer_ToUI("MainUI", message);

                                // The update notice stays on screen until the registry value reads
                                // exactly "Finish", and the loop has no other way out.
                                while (temp != "Finish")
                                {
                                    System.Threading.Thread.Sleep(100);
                                    temp = MainData.GetRegKey("LED", "VoiceDownload");
                                }

                                DataCenter.Transfer_ToUI("MainUI", MainData.CMD_UPDATE_UI_HIDE);
                            }
                            MainData.SetRegKey("LED", "VoiceDownload", "", RegistryValueKind.String);
                        }
                    });
                }

                this.UpdateLayout();
            }
            Console.WriteLine("F" + DateTime.Now.TimeOfDay);
        }

        /// <summary>
        /// Pairs the thread and animation calls in the same way as Loaded (true) and Unloaded
        /// (false), without reselecting a part or checking bInited.
        /// </summary>
        public void SetAnimationState(bool bStart)
        {
            if (bStart)
            {
                Task.Factory.StartNew(() =>
                {
                    this.StopAllSyncThread();
                    this.StartAllSyncThread();
                });

                this.SetAnimationOn();
            }
            else
            {
                Task.Factory.StartNew(() =>
                {
                    this.StopAllSyncThread();
                });

                this.SetAnimationOff();
            }
        }

        /// <summary>
        /// bInited is left set, so loading the control again restarts the sync thread and the
        /// animation.
        /// </summary>
        private void UserControl_Unloaded_1(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("main unloaded");
            Task.Factory.StartNew(() =>
            {
                this.StopAllSyncThread();
            });
            this.SetAnimationOff();
        }

        /// <summary>
        /// Unlike the other handlers, this one stops the sync thread on the calling thread rather
        /// than in a background task.
        /// </summary>
        public void Button_Close_Click()
        {
            this.CanvasMain.Visibility = Visibility.Hidden;
            this.CanvasAmbi.Visibility = Visibility.Hidden;

            this.StopAllSyncThread();
        }


    }
}
