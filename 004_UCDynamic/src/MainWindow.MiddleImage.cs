/*
 * Rebuilds the device preview area each time a device or category is selected. SetMiddleImage
 * empties Canvas_DevicePanel, hides every device-specific control and stops any running polling
 * tasks, then decides which colour palette and which preview control to show. The device key is
 * first translated through the alias pairs in DataCenter.List_FileUI_Define and then matched
 * against one large switch, where each case constructs a preview control, may size, offset or wire
 * it, and may reveal extra buttons or set bRainbowSelect. A key that matches no case builds a sync
 * panel chosen by MainStyle when all-sync mode applies, and if the canvas is still empty
 * afterwards a generic control for the category named by type is added. Three cases start
 * background loops that poll a stored value every 100 ms and post what they read to the UI
 * dispatcher; the bGM11HW_Monitor, bGM30HW_Monitor and bGM50HW_Monitor flags are what end them on
 * a later call.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Serialization;
using System.Threading;
using System.Management;
using Microsoft.Win32;
using System.Threading.Tasks;

namespace UC_Dynamic
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : UserControl
    {
        /// <summary>
        /// Sets the middle image.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="main_device">The main device.</param>
        /// <param name="StartIndex">Start index.</param>
        public void SetMiddleImage(string type, string main_device, int StartIndex)
        {
            // Clearing the canvas first means every branch below starts from an empty device area.
            // The generic fallback near the end depends on this, because it adds a category panel
            // only when Children.Count is still 0 after the device switch; without the clear, the
            // previous device's control would count as content and the fallback would never run.
            Canvas_DevicePanel.Children.Clear();
            // Re-enabled on every call because the Panel_B926 cases below set IsEnabled to false.
            // Without this reset, moving from one of those devices to any other would leave the
            // new preview unable to take mouse or keyboard input.
            Canvas_DevicePanel.IsEnabled = true;
            // The sync canvas is emptied here, but nothing in this method adds to it, so after any
            // call it has no children.
            Canvas_SyncPanel.Children.Clear();
            // Every optional control is collapsed up front so that a case only has to make visible
            // the controls it needs. This keeps a button revealed for the previous device, such as
            // an OLED or SmartRGB button, from staying on screen for a device whose case never
            // mentions it.
            ComboBox_Device_B926.Visibility = Visibility.Collapsed;
            CheckBox_Flip.Visibility = Visibility.Collapsed;
            Button_OLED.Visibility = Visibility.Collapsed;
            Button_OLED2.Visibility = Visibility.Collapsed;
            Button_VGA_OLED.Visibility = Visibility.Collapsed;
            Button_VGA_Persistence.Visibility = Visibility.Collapsed;
            Button_SmartRGB.Visibility = Visibility.Collapsed;
            canCycleNumber.Visibility = Visibility.Collapsed;
            Slider_FadeOut.Visibility = Visibility.Collapsed;
            canComboDirection.Visibility = Visibility.Collapsed;
            border_NXG.Visibility = Visibility.Collapsed;
            rdb_NXG_On.Visibility = Visibility.Collapsed;
            border_NXG_On.Visibility = Visibility.Collapsed;
            rdb_NXG_Off.Visibility = Visibility.Collapsed;
            border_NXG_Off.Visibility = Visibility.Collapsed;
            // border_Info is collapsed here as well, so in the DRAM case only the branch that
            // shows it changes anything; its else branch repeats this state.
            border_Info.Visibility = Visibility.Collapsed;
            // Each of the three polling tasks started in the GM11, GM30 and GM50 cases keeps
            // looping while its own flag is true. Clearing all three whenever any is set is what
            // ends those tasks, whichever device is chosen next.
            if (bGM50HW_Monitor || bGM11HW_Monitor || bGM30HW_Monitor)
            {
                bGM50HW_Monitor = false;
                bGM11HW_Monitor = false;
                bGM30HW_Monitor = false;
                // Each polling loop sleeps 100 ms between checks of its flag, so waiting the same
                // 100 ms gives a running loop the chance to wake, see false and leave. Without the
                // wait, selecting the same device again could set the flag back to true before the
                // old loop looked at it, and two loops would then poll and consume the same value.
                // The sleep blocks whichever thread called this method.
                System.Threading.Thread.Sleep(100);
            }
            // _main_device is the key the big switch matches on. It starts as the caller's value
            // and may be replaced by an alias below, while main_device keeps the original and is
            // still read by the Panel_B920_1 and DRAM cases.
            string _main_device = main_device;
            // Each alias entry is split on commas; when its second field equals the incoming key,
            // its first field becomes the switch key. For an entry "A,B" and main_device "B",
            // _main_device becomes "A". The loop stops at the first match, so if two entries share
            // a second field the earlier one wins, and with no match the key stays as passed.
            foreach (var str in DataCenter.List_FileUI_Define)
            {
                // Every entry needs at least two comma-separated fields; an entry without a comma
                // makes strdev[1] throw IndexOutOfRangeException and aborts the whole preview
                // rebuild.
                string[] strdev = str.Split(',');
                // The comparison is an exact, case-sensitive string match against the second field
                // only; fields after the second are ignored.
                if (strdev[1] == _main_device)
                {
                    _main_device = strdev[0];
                    break;
                }
            }

            // The palette choice reads the CurrentPartStartIndex field, not the StartIndex
            // argument. When it is -1 or lower none of the palettes is touched, so whichever was
            // visible after the previous call stays. Otherwise the branches are tested in order
            // and the first that matches makes exactly one of ColorPalette, ColorPalette2 and
            // ColorPalette1562 visible while collapsing the other two.
            if (CurrentPartStartIndex > -1)
            {
                // Only the first element of Chipest and of DeviceName is inspected; the part must
                // have at least one entry in each, or the indexing throws before any palette is
                // chosen.
                if (MainData.List_PartItem[CurrentPartStartIndex].Chipest[0] == EnumChipest.SIO6795 && MainData.List_PartItem[CurrentPartStartIndex].DeviceName[0] == EnumDeviceName.MB_Gaming_LED)
                {
                    // This chipset-and-device pair gets the second palette with its rainbow block
                    // hidden and colour type 0, the same setup as the three device keys in the
                    // next branch.
                    ColorPalette.Visibility = Visibility.Collapsed;
                    ColorPalette1562.Visibility = Visibility.Collapsed;
                    ColorPalette2.Visibility = Visibility.Visible;
                    ColorPalette2.ShowRainbowBlock(false);
                    ColorPalette2.SetColorType(0);
                }
                else if (MainData.List_PartItem[CurrentPartStartIndex].MainDevice == "VID_0DB0&PID_0D50" || MainData.List_PartItem[CurrentPartStartIndex].MainDevice == "VID_0DB0&PID_0D11"
                    || MainData.List_PartItem[CurrentPartStartIndex].MainDevice == "VID_0DB0&PID_0B30")
                {
                    // The three keys tested here are the ones the GM50, GM11 and GK30 cases of the
                    // device switch handle. The GM11 case later calls ShowRainbowBlock(true), so
                    // for that key the hidden rainbow block set here is turned back on once the
                    // switch runs.
                    ColorPalette.Visibility = Visibility.Collapsed;
                    ColorPalette1562.Visibility = Visibility.Collapsed;
                    ColorPalette2.Visibility = Visibility.Visible;
                    ColorPalette2.ShowRainbowBlock(false);
                    ColorPalette2.SetColorType(0);
                }
                else if (MainData.List_PartItem[CurrentPartStartIndex].MainDevice == "VID_0DB0&PID_0D2E")
                {
                    // This key, the one the GM20ELITE case handles, gets colour type 1 instead of
                    // 0, and ShowRainbowBlock is not called, so the rainbow block keeps whatever
                    // state ColorPalette2 last had.
                    ColorPalette.Visibility = Visibility.Collapsed;
                    ColorPalette1562.Visibility = Visibility.Collapsed;
                    ColorPalette2.Visibility = Visibility.Visible;
                    ColorPalette2.SetColorType(1);
                }
                else if (MainData.List_PartItem[CurrentPartStartIndex].Chipest[0] == EnumChipest.NB_1562 && b1562SpFW)
                {
                    // ColorPalette1562 needs both the NB_1562 chipset on the part and the
                    // b1562SpFW flag; a part with that chipset but the flag false falls through to
                    // the standard ColorPalette in the final branch.
                    ColorPalette.Visibility = Visibility.Collapsed;
                    ColorPalette2.Visibility = Visibility.Collapsed;
                    ColorPalette1562.Visibility = Visibility.Visible;
                }
                else
                {
                    // Any part that matched none of the branches above uses the standard
                    // ColorPalette.
                    ColorPalette2.Visibility = Visibility.Collapsed;
                    ColorPalette1562.Visibility = Visibility.Collapsed;
                    ColorPalette.Visibility = Visibility.Visible;
                }
            }

            #region 整批設定
            // Both flags are cleared on every call so that they describe only the device just
            // chosen. Many cases below set bRainbowSelect back to true; this method never sets
            // bDirectionSelect, it only clears it.
            bRainbowSelect = false;
            bDirectionSelect = false;
            // bSync becomes true only when type is none of the per-category style names listed
            // below and the AllSync box is checked. It decides later whether the default branch of
            // the device switch builds a sync panel, and it is passed on to MiddleZoneState.
            bool bSync = false;
            // A type outside the listed style names, combined with a checked AllSync box, is what
            // puts the view into the combined sync layout; the listed names always leave bSync
            // false.
            switch (type)
            {
                // Stacked labels all fall into the single break, so for any of these per-category
                // types the AllSync box has no effect here.
                case "Style_Button_MB":
                case "Style_Button_SPB":
                case "Style_Button_VGA":
                case "Style_Button_SLI":
                case "Style_Button_SSD":
                case "Style_Button_DRAM":
                case "Style_Button_KeyBoard":
                case "Style_Button_Mouse":
                case "Style_Button_Earphone":
                case "Style_Button_Fan":
                case "Style_Button_Mousemat":
                case "Style_Button_EarphoneStand":
                case "Style_Button_Monitor":
                case "Style_Button_HUB":
                case "Style_Button_USBDevice":
                case "Style_Button_NB":
                    break;
                default:
                    // IsChecked is a nullable bool, so the explicit comparison with true treats an
                    // indeterminate (null) state the same as unchecked.
                    if (AllSync.IsChecked == true)
                    {
                        bSync = true;
                        // Sync mode forces the standard ColorPalette on top of whatever the
                        // part-based block above chose, and collapses the second palette.
                        ColorPalette2.Visibility = Visibility.Collapsed;
                        ColorPalette.Visibility = Visibility.Visible;
                    }
                    break;
            }
            #endregion
            #region VGA-In-SLI
            // SLI views skip the device-key switch completely, so the aliased key plays no part;
            // the panel depends only on the first chipset of the current part. With
            // CurrentPartStartIndex at -1 or a chipset other than NV2 or NV nothing is added, and
            // because the fallback switch has no SLI entry the canvas stays empty.
            if (type == "Style_Button_SLI")
            {
                if (CurrentPartStartIndex > -1)
                {
                    if (MainData.List_PartItem[CurrentPartStartIndex].Chipest[0] == EnumChipest.NV2)
                    {
                        // Each chipset gets its own SLI control, stored in its own field; only one
                        // of Panel_SLI and Panel_SLI1 is replaced on a given call, so the other
                        // field keeps whatever instance it held before.
                        Panel_SLI = new Animation_VGA.UC_Panel_SLI();
                        // Many panels are given one of three explicit sizes: 1208×1005, 1392×1156
                        // or 1620×1348. All three keep a width-to-height ratio near 1.2 (for
                        // example 1392 ÷ 1156 ≈ 1.204), so they differ in scale rather than shape.
                        // A panel with no explicit size keeps whatever size the control defines
                        // for itself.
                        Panel_SLI.Width = 1208;
                        Panel_SLI.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_SLI);
                    }
                    else if (MainData.List_PartItem[CurrentPartStartIndex].Chipest[0] == EnumChipest.NV)
                    {
                        Panel_SLI1 = new Animation_VGA.UC_Panel_SLI1();
                        Panel_SLI1.Width = 1208;
                        Panel_SLI1.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_SLI1);
                    }
                }
            }
            else
            {
                // The switch key is the possibly aliased _main_device. Each case builds a new
                // preview control, stores it in a field of MainWindow and adds it to
                // Canvas_DevicePanel, then breaks; since only one section runs, at most one
                // control is added here even when a case constructs two.
                switch (_main_device)
                {
                    #region 7A90 X299 Main Board
                    case "X299 GAMING M7 ACK":
                        // Case labels are exact, case-sensitive string comparisons. A key that
                        // differs in spacing, letter case or punctuation misses every label and
                        // ends up in the default branch, which adds nothing unless bSync is true.
                        Panel_7A90_1 = new Animation_MB.UC_Panel_7A90_1();
                        Canvas_DevicePanel.Children.Add(Panel_7A90_1);
                        break;
                    #endregion
                    #region 7A91 X299 Main Board
                    case "X299 XPOWER GAMING AC":
                        Panel_7A91_1 = new Animation_MB.UC_Panel_7A91_1();
                        // Canvas.SetLeft places this control 100 units right of the canvas origin;
                        // a control with no attached Left or Top value is laid out at the origin.
                        Canvas.SetLeft(Panel_7A91_1, 100);
                        Canvas_DevicePanel.Children.Add(Panel_7A91_1);
                        break;
                    #endregion
                    #region 7A93 X299 Main Board
                    case "X299 SLI PLUS":
                        Panel_7A93_1 = new Animation_MB.UC_Panel_7A93_1();
                        Canvas_DevicePanel.Children.Add(Panel_7A93_1);
                        break;
                    #endregion
                    #region 7A94 X299 Main Board
                    // Labels stacked with no code between them share one section, so both keys
                    // here get a fresh instance of the same control and fill the same field.
                    case "X299-S01":
                    case "X299 RAIDER":
                        Panel_7A94_1 = new Animation_MB.UC_Panel_7A94_1();
                        Canvas_DevicePanel.Children.Add(Panel_7A94_1);
                        break;
                    case "MS-7A94_2":
                        string _mb_mkt_7A94_2 = DataCenter.PlatformInfo.MKT;
                        Panel_7A94_2 = new Animation_MB.UC_Panel_7A94_2();
                        Canvas_DevicePanel.Children.Add(Panel_7A94_2);
                        break;
                    #endregion
                    #region 7A95 X299 Main Board
                    case "X299 GAMING PRO CARBON":
                    case "X299 GAMING PRO CARBON AC":
                        Panel_7A95_1 = new Animation_MB.UC_Panel_7A95_1();
                        Canvas_DevicePanel.Children.Add(Panel_7A95_1);
                        break;
                    #endregion
                    #region 7B40 X299 Main Board
                    case "X299M-A PRO":
                        Panel_7B40_1 = new Animation_MB.UC_Panel_7B40_1();
                        Canvas_DevicePanel.Children.Add(Panel_7B40_1);
                        break;
                    #endregion
                    #region 7B05 X299 Main Board
                    case "X299 TOMAHAWK":
                    case "X299 TOMAHAWK AC":
                        Panel_7B05_1 = new Animation_MB.UC_Panel_7B05_1();
                        Canvas_DevicePanel.Children.Add(Panel_7B05_1);
                        break;
                    case "X299 TOMAHAWK ARCTIC":
                    case "X299 TOMAHAWK ARCTIC AC":
                        // Two related keys can still map to a different control from their
                        // neighbours, so each stacked group must be checked on its own when a key
                        // is added or moved.
                        Panel_7B05_2 = new Animation_MB.UC_Panel_7B05_2();
                        Canvas_DevicePanel.Children.Add(Panel_7B05_2);
                        break;
                    #endregion
                    #region 7B06 X299 Main Board
                    case "X299M GAMING PRO CARBON AC":
                        Panel_7B06_1 = new Animation_MB.UC_Panel_7B06_1();
                        Canvas_DevicePanel.Children.Add(Panel_7B06_1);
                        break;
                    #endregion
                    #region 7C06 X299 Main Board
                    case "MS-7C06_1":
                        Panel_7C06_1_X299 = new Animation_MB.UC_Panel_7C06_1_X299();
                        // Besides being added, this control has its MouseEnterCallback,
                        // MouseLeaveCallback and CheckedCallback wired to ImageMouseEnter,
                        // ImageMouseLeave and ImageChecked. Because a new instance is built on
                        // every call, the handlers go onto a fresh object and do not pile up on an
                        // earlier one.
                        Panel_7C06_1_X299.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C06_1_X299.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C06_1_X299.CheckedCallback += ImageChecked;
                        // The explicit 1208×1005 size is set after the callbacks are wired and
                        // before the control joins the canvas, so it is already in place at the
                        // first layout pass.
                        Panel_7C06_1_X299.Width = 1208;
                        Panel_7C06_1_X299.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_7C06_1_X299);
                        break;
                    #endregion
                    #region 7C05 X299M Main Board
                    case "MS-7C05_1":
                        Panel_7C05_1_X299M = new Animation_MB.UC_Panel_7C05_1_X299M();
                        Panel_7C05_1_X299M.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C05_1_X299M.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C05_1_X299M.CheckedCallback += ImageChecked;
                        Panel_7C05_1_X299M.Width = 1208;
                        Panel_7C05_1_X299M.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_7C05_1_X299M);
                        break;
                    #endregion
                    #region 7B94 X299 Main Board
                    case "MS-7B94_1":
                        // bRainbowSelect is raised before the nested switch, so whichever of the
                        // two variants is built for this key, the flag ends up true.
                        bRainbowSelect = true;
                        string _mb_mkt_7B94_1 = DataCenter.PlatformInfo.MKT;
                        // One key can cover several boards, so a nested switch on
                        // DataCenter.PlatformInfo.MKT picks the variant. Any string not listed
                        // takes the default panel, and a null MKT does too, because a C# switch on
                        // a string matches null against no constant label.
                        switch (_mb_mkt_7B94_1)
                        {
                            case "X299 PRO 10G":
                                Panel_7B94_1_X299_10G = new Animation_MB.UC_Panel_7B94_1_X299_10G();
                                Canvas_DevicePanel.Children.Add(Panel_7B94_1_X299_10G);
                                break;
                            // The default variant is the one used whenever the marketing string is
                            // not the single listed value, so a new board name under this key
                            // shows this control unless a label is added for it.
                            default:
                                Panel_7B94_1_X299 = new Animation_MB.UC_Panel_7B94_1_X299();
                                Canvas_DevicePanel.Children.Add(Panel_7B94_1_X299);
                                break;
                        }
                        break;
                    #endregion

                    #region 7B96 X299 Main Board
                    // The Panel_7B96_1_X299 case raises bRainbowSelect with no nested choice; the
                    // flag is only a marker for other code and does not change how this control is
                    // built.
                    case "MS-7B96_1":
                        bRainbowSelect = true;
                        Panel_7B96_1_X299 = new Animation_MB.UC_Panel_7B96_1_X299();
                        Canvas_DevicePanel.Children.Add(Panel_7B96_1_X299);
                        break;
                    #endregion

                    #region Z170 1151 Chipset
                    // From here many cases follow the plainest pattern: construct, add, break.
                    // With no size, offset, callbacks or flags, the control keeps its own size,
                    // sits at the canvas origin and leaves bRainbowSelect false.
                    case "Z170A MPOWER GAMING TITANIUM":
                        Panel_7A16_1_Z170 = new Animation_MB.UC_Panel_7A16_1_Z170();
                        Canvas_DevicePanel.Children.Add(Panel_7A16_1_Z170);
                         break;
                    #endregion

                    #region B150 1151 Chipset
                    case "B150M MORTAR ARCTIC":
                        Panel_7A45_1_B150M = new Animation_MB.UC_Panel_7A45_1_B150M();
                        Canvas_DevicePanel.Children.Add(Panel_7A45_1_B150M);
                        break;
                    #endregion

                    #region H110 1151 Chipset
                    case "H110M GRENADE":
                        Panel_7A82_1_H110M = new Animation_MB.UC_Panel_7A82_1_H110M();
                        Canvas_DevicePanel.Children.Add(Panel_7A82_1_H110M);
                        break;
                    #endregion

                    #region
                    case "Z170A TOMAHAWK":
                        Panel_7970_1_Z170A = new Animation_MB.UC_Panel_7970_1_Z170A();
                        Canvas_DevicePanel.Children.Add(Panel_7970_1_Z170A);
                        break;
                    #endregion

                    #region
                    case "Z170A TOMAHAWK AC":
                        Panel_7970_2_Z170A = new Animation_MB.UC_Panel_7970_2_Z170A();
                        Canvas_DevicePanel.Children.Add(Panel_7970_2_Z170A);
                        break;
                    #endregion
                    #region 
                    case "B150M NIGHT ELF":
                        Panel_7979_1_B150M = new Animation_MB.UC_Panel_7979_1_B150M();
                        Canvas_DevicePanel.Children.Add(Panel_7979_1_B150M);
                        break;
                    #endregion
                    #region 
                    case "B150M BAZ00KA D3":
                        Panel_7982_1_B150M = new Animation_MB.UC_Panel_7982_1_B150M();
                        Canvas_DevicePanel.Children.Add(Panel_7982_1_B150M);
                        break;
                    #endregion
                    #region 
                    case "B150M GAMING PRO":
                        Panel_7994_1_B150M = new Animation_MB.UC_Panel_7994_1_B150M();
                        Canvas_DevicePanel.Children.Add(Panel_7994_1_B150M);
                        break;
                    #endregion
                    #region 
                    case "H110M GAMING":
                        Panel_7994_1_H110M = new Animation_MB.UC_Panel_7994_1_H110M();
                        Canvas_DevicePanel.Children.Add(Panel_7994_1_H110M);
                        break;
                    #endregion
                    #region 
                    case "Z170A GAMING PRO":
                        Panel_7984_1_Z170A = new Animation_MB.UC_Panel_7984_1_Z170A();
                        Canvas_DevicePanel.Children.Add(Panel_7984_1_Z170A);
                        break;
                    #endregion
                    #region 
                    case "Z270 SLI PLUS":
                        Panel_7A59_1_Z270 = new Animation_MB.UC_Panel_7A59_1_Z270();
                        Canvas_DevicePanel.Children.Add(Panel_7A59_1_Z270);
                        break;
                    #endregion
                    #region HW-A59-V004
                    case "Z270 KRAIT GAMING":
                        // Each of these plain cases replaces only its own field, so controls built
                        // for other keys on earlier calls remain referenced by their fields even
                        // though Canvas_DevicePanel.Children.Clear removed them from the canvas.
                        Panel_7A59_2_Z270 = new Animation_MB.UC_Panel_7A59_2_Z270();
                        Canvas_DevicePanel.Children.Add(Panel_7A59_2_Z270);
                        break;
                    #endregion
                    #region 
                    case "B250I GAMING PRO AC":
                        Panel_7A67_1_B250I = new Animation_MB.UC_Panel_7A67_1_B250I();
                        Canvas_DevicePanel.Children.Add(Panel_7A67_1_B250I);
                        break;
                    #endregion
                    #region 
                    case "H270I GAMING PRO AC":
                        Panel_7A67_1_H270I = new Animation_MB.UC_Panel_7A67_1_H270I();
                        Canvas_DevicePanel.Children.Add(Panel_7A67_1_H270I);
                        break;
                    #endregion

                    #region real is HW-A70_1-V01
                    case "B250M PRO-VDH":
                        Panel_7A70_1_B250M = new Animation_MB.UC_Panel_7A70_1_B250M();
                        Canvas_DevicePanel.Children.Add(Panel_7A70_1_B250M);
                        break;
                    #endregion
                    #region real is HW-A70_2-V01 B250M BAZOOKA  GAUSS GREEN
                    // Keys in one region do not always share a control: the two labels here each
                    // build a different type, each stored in its own field.
                    case "B250M BAZOOKA":
                        Panel_7A70_2_B250M = new Animation_MB.UC_Panel_7A70_2_B250M();
                        Canvas_DevicePanel.Children.Add(Panel_7A70_2_B250M);
                        break;
                    case "H270M BAZOOKA":
                        Panel_7A70_2_H270M = new Animation_MB.UC_Panel_7A70_2_H270M();
                        Canvas_DevicePanel.Children.Add(Panel_7A70_2_H270M);
                        break;
                    #endregion

                    #region A72 B250M-A_PRO 
                    case "B250 PC MATE":
                        Panel_7A72_1_B250 = new Animation_MB.UC_Panel_7A72_1_B250();
                        Canvas_DevicePanel.Children.Add(Panel_7A72_1_B250);
                        break;
                    #endregion
                    #region A72 Z270M-A_PRO 
                    case "Z270 PC MATE":
                        Panel_7A72_1_Z270 = new Animation_MB.UC_Panel_7A72_1_Z270();
                        Canvas_DevicePanel.Children.Add(Panel_7A72_1_Z270);
                        break;
                    #endregion
                    #region A74 B250M-A_PRO  MOONSTONE
                    case "B250M PRO-VH":
                        Panel_7A74_1_B250M = new Animation_MB.UC_Panel_7A74_1_B250M();
                        Canvas_DevicePanel.Children.Add(Panel_7A74_1_B250M);
                        break;
                    #endregion
                    #region HW-A68_1-V02
                    case "Z270 CAMO SQUAD":
                        Panel_7A68_1_Z270 = new Animation_MB.UC_Panel_7A68_1_Z270();
                        Canvas_DevicePanel.Children.Add(Panel_7A68_1_Z270);
                        break;
                    #endregion
                    #region HW-A68_2-V02
                    case "Z270 TOMAHAWK":
                        Panel_7A68_2_Z270 = new Animation_MB.UC_Panel_7A68_2_Z270();
                        Canvas_DevicePanel.Children.Add(Panel_7A68_2_Z270);
                        break;
                    #endregion
                    #region HW-A68_1-V02
                    case "H270 TOMAHAWK ARCTIC":
                        Panel_7A68_1_H270 = new Animation_MB.UC_Panel_7A68_1_H270();
                        Canvas_DevicePanel.Children.Add(Panel_7A68_1_H270);
                        break;
                    #endregion
                    #region HW-A68_1-V02
                    case "B250 KRAIT GAMING":
                        Panel_7A68_1_B250 = new Animation_MB.UC_Panel_7A68_1_B250();
                        Canvas_DevicePanel.Children.Add(Panel_7A68_1_B250);
                        break;
                    #endregion

                    #region
                    case "Z270 GAMING M7":
                        Panel_7A57_1_Z270 = new Animation_MB.UC_Panel_7A57_1_Z270();
                        Canvas_DevicePanel.Children.Add(Panel_7A57_1_Z270);
                        break;
                    #endregion
                    #region
                    case "Z270 MPOWER GAMING TITANIUM":
                        Panel_7A57_2_Z270 = new Animation_MB.UC_Panel_7A57_2_Z270();
                        Canvas_DevicePanel.Children.Add(Panel_7A57_2_Z270);
                        break;
                    #endregion
                    #region
                    case "Z270 XPOWER GAMING TITANIUM":
                        Panel_7A58_1_Z270 = new Animation_MB.UC_Panel_7A58_1_Z270();
                        Canvas_DevicePanel.Children.Add(Panel_7A58_1_Z270);
                        break;
                    #endregion
                    #region HW-A59-V001
                    // Three sibling keys in this region each get a separate control type, so
                    // changing one of them does not affect the other two.
                    case "Z270 GAMING M3":
                        Panel_7A62_1_Z270 = new Animation_MB.UC_Panel_7A62_1_Z270();
                        Canvas_DevicePanel.Children.Add(Panel_7A62_1_Z270);
                        break;
                    case "H270 GAMING M3":
                        Panel_7A62_1_H270 = new Animation_MB.UC_Panel_7A62_1_H270();
                        Canvas_DevicePanel.Children.Add(Panel_7A62_1_H270);
                        break;
                    case "B250 GAMING M3":
                        Panel_7A62_1_B250 = new Animation_MB.UC_Panel_7A62_1_B250();
                        Canvas_DevicePanel.Children.Add(Panel_7A62_1_B250);
                        break;
                    #endregion
                    #region HW-A78_1-V002
                    case "Z270 GAMING M5":
                        Panel_7A78_1_Z270 = new Animation_MB.UC_Panel_7A78_1_Z270();
                        Canvas_DevicePanel.Children.Add(Panel_7A78_1_Z270);
                        break;
                    #endregion
                    #region HW-A78_2-V001
                    case "Z270 GAMING M6 AC":
                        Panel_7A78_2_Z270 = new Animation_MB.UC_Panel_7A78_2_Z270();
                        Canvas_DevicePanel.Children.Add(Panel_7A78_2_Z270);
                        break;
                    #endregion
                    #region HW-A63_1-V001
                    case "Z270 GAMING PRO CARBON":
                        Panel_7A63_1_Z270 = new Animation_MB.UC_Panel_7A63_1_Z270();
                        Canvas_DevicePanel.Children.Add(Panel_7A63_1_Z270);
                        break;
                    #endregion
                    #region HW-A64_1-V001
                    case "H270 GAMING PRO CARBON":
                        Panel_7A64_1_H270 = new Animation_MB.UC_Panel_7A64_1_H270();
                        Canvas_DevicePanel.Children.Add(Panel_7A64_1_H270);
                        break;
                    case "B250 GAMING PRO CARBON":
                        Panel_7A64_1_B250 = new Animation_MB.UC_Panel_7A64_1_B250();
                        Canvas_DevicePanel.Children.Add(Panel_7A64_1_B250);
                        break;
                    #endregion
                    #region HW-A65_1-V001
                    case "B250M GAMING PRO":
                        Panel_7A65_1_B250M = new Animation_MB.UC_Panel_7A65_1_B250M();
                        Canvas_DevicePanel.Children.Add(Panel_7A65_1_B250M);
                        break;
                    #endregion

                    #region HW-A69_1-V001
                    case "B250M MORTAR":
                        Panel_7A69_1_B250M = new Animation_MB.UC_Panel_7A69_1_B250M();
                        Canvas_DevicePanel.Children.Add(Panel_7A69_1_B250M);
                        break;
                    case "Z270M MORTAR":
                        Panel_7A69_1_Z270M = new Animation_MB.UC_Panel_7A69_1_Z270M();
                        Canvas_DevicePanel.Children.Add(Panel_7A69_1_Z270M);
                        break;
                    case "H270M MORTAR ARCTIC":
                        Panel_7A69_1_H270M = new Animation_MB.UC_Panel_7A69_1_H270M();
                        Canvas_DevicePanel.Children.Add(Panel_7A69_1_H270M);
                        break;
                    #endregion

                    #region HW-A69_2-V001
                    case "B250M MORTAR ARCTIC":
                        Panel_7A69_2_B250M = new Animation_MB.UC_Panel_7A69_2_B250M();
                        Canvas_DevicePanel.Children.Add(Panel_7A69_2_B250M);
                        break;
                    #endregion

                    #region HW-A79_1-V001
                    case "B250M BAZOOKA PLUS":
                        Panel_7A79_1_B250M = new Animation_MB.UC_Panel_7A79_1_B250M();
                        Canvas_DevicePanel.Children.Add(Panel_7A79_1_B250M);
                        break;
                    #endregion
                    #region HW-B49_1-V001
                    case "Z370 PC PRO":
                        Panel_7B49_1 = new Animation_MB.UC_Panel_7B49_1();
                        Canvas_DevicePanel.Children.Add(Panel_7B49_1);
                        break;
                    #endregion
                    #region
                    case "Z370 GAMING PLUS":
                        Panel_7B61_1 = new Animation_MB.UC_Panel_7B61_1();
                        Canvas_DevicePanel.Children.Add(Panel_7B61_1);
                        break;
                    #endregion
                    #region
                    case "Z370M MORTAR":
                        Panel_7B54_1 = new Animation_MB.UC_Panel_7B54_1();
                        Canvas_DevicePanel.Children.Add(Panel_7B54_1);
                        break;
                    #endregion
                    #region
                    case "Z370M GAMING PRO AC":
                        Panel_7B44_1 = new Animation_MB.UC_Panel_7B44_1();
                        Canvas_DevicePanel.Children.Add(Panel_7B44_1);
                        break;
                    #endregion
                    #region
                    case "Z370-S01":
                        Panel_7B48_1S = new Animation_MB.UC_Panel_7B48_1S();
                        Canvas_DevicePanel.Children.Add(Panel_7B48_1S);
                        break;
                    #endregion
                    #region
                    case "Z370-A PRO":
                        Panel_7B48_1 = new Animation_MB.UC_Panel_7B48_1();
                        Canvas_DevicePanel.Children.Add(Panel_7B48_1);
                        break;
                    #endregion
                    #region
                    case "Z370-OC PRO":
                        Panel_7B48_1OC = new Animation_MB.UC_Panel_7B48_1OC();
                        Canvas_DevicePanel.Children.Add(Panel_7B48_1OC);
                        break;
                    #endregion
                    #region
                    case "Z370 OC GAMING":
                        Panel_7B73_1 = new Animation_MB.UC_Panel_7B73_1();
                        Canvas_DevicePanel.Children.Add(Panel_7B73_1);
                        break;
                    #endregion
                    #region HW-A98_1-V001
                    // Two labels from different model groups share Panel_7A98_1, so both keys
                    // render the same preview.
                    case "Z270 GODLIKE GAMING PRO CARBON":
                    case "Z370 GODLIKE GAMING":
                        Panel_7A98_1 = new Animation_MB.UC_Panel_7A98_1();
                        Canvas_DevicePanel.Children.Add(Panel_7A98_1);
                        break;
                    #endregion
                    #region HW-B58_1-V001
                    case "Z370 GAMING M5":
                        Panel_7B58_1 = new Animation_MB.UC_Panel_7B58_1();
                        Canvas_DevicePanel.Children.Add(Panel_7B58_1);
                        break;
                    #endregion
                    #region HW-B46_1-V001 & HW-B46_2-V001
                    case "Z370 KRAIT GAMING":
                        Panel_7B46_1 = new Animation_MB.UC_Panel_7B46_1();
                        Canvas_DevicePanel.Children.Add(Panel_7B46_1);
                        break;
                    case "Z370 SLI PLUS":
                        Panel_7B46_2 = new Animation_MB.UC_Panel_7B46_2();
                        Canvas_DevicePanel.Children.Add(Panel_7B46_2);
                        break;
                    #endregion
                    #region HW-B47_1-V001
                    case "Z370 TOMAHAWK":
                        Panel_7B47_1 = new Animation_MB.UC_Panel_7B47_1();
                        Canvas_DevicePanel.Children.Add(Panel_7B47_1);
                        break;
                    #endregion
                    #region HW-B45_1-V001
                    case "Z370 GAMING CARBON":
                        Panel_7B45_1 = new Animation_MB.UC_Panel_7B45_1();
                        Canvas_DevicePanel.Children.Add(Panel_7B45_1);
                        break;
                    #endregion
                    #region HW-B45_2-V001
                    case "Z370 GAMING PRO CARBON":
                    case "Z370 GAMING PRO CARBON AC":
                        Panel_7B45_2 = new Animation_MB.UC_Panel_7B45_2();
                        // This control is wired to the three image callbacks like the
                        // Panel_7C06_1_X299 case but, unlike that case, receives no explicit size
                        // and keeps its own.
                        Panel_7B45_2.MouseEnterCallback += ImageMouseEnter;
                        Panel_7B45_2.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7B45_2.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7B45_2);
                        break;
                    #endregion
                    #region HW-B43_1
                    case "Z370I GAMING PRO CARBON AC":
                        Panel_7B43_1 = new Animation_MB.UC_Panel_7B43_1();
                        Canvas_DevicePanel.Children.Add(Panel_7B43_1);
                        break;
                    #endregion

                    #region
                    // These two keys use different control types and neither sets a size or flag,
                    // so both keep their built-in size at the origin.
                    case "X399 GAMING PRO CARBON AC":
                        Panel_7B09_1 = new Animation_MB.UC_Panel_7B09_1();
                        Canvas_DevicePanel.Children.Add(Panel_7B09_1);
                        break;
                    #endregion
                    #region
                    case "X399 SLI PLUS":
                        Panel_7B09_2 = new Animation_MB.UC_Panel_7B09_2();
                        Canvas_DevicePanel.Children.Add(Panel_7B09_2);
                        break;
                    #endregion
                    #region
                    case "MS-7B92_1":
                        string _mb_mkt_7B92_1 = DataCenter.PlatformInfo.MKT;
                        Panel_7B92_1_X399 = new Animation_MB.UC_Panel_7B92_1_X399();
                        // This case combines the three image callbacks with a 100-unit left
                        // offset; it is one of only two cases that set Canvas.Left.
                        Panel_7B92_1_X399.MouseEnterCallback += ImageMouseEnter;
                        Panel_7B92_1_X399.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7B92_1_X399.CheckedCallback += ImageChecked;
                        Canvas.SetLeft(Panel_7B92_1_X399,100);
                        Canvas_DevicePanel.Children.Add(Panel_7B92_1_X399);
                        break;
                    #endregion
                    #region H310 B360 B365
                    // Three labels share Panel_B915_1 at 1392×1156. The H410 label after them uses
                    // a different control, carries no explicit size, and is the only one in this
                    // group that raises bRainbowSelect.
                    case "B360 Gaming Infinite A":
                    case "B365 Gaming Infinite A 9":
                    case "H310 Gaming Infinite":
                        Panel_B915_1 = new Animation_MB.UC_Panel_B915_1();
                        Panel_B915_1.Width = 1392;
                        Panel_B915_1.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_B915_1);
                        break;
                    case "MAG H410 Infinite":
                        // Setting bRainbowSelect only records a marker for other parts of
                        // MainWindow; nothing in this method reads it or builds the panel
                        // differently because of it.
                        bRainbowSelect = true;
                        Panel_B915_H410 = new Animation_MB.UC_Panel_B915_H410();
                        Canvas_DevicePanel.Children.Add(Panel_B915_H410);
                        break;
                    #endregion
                    #region Z370, Z390
                    case "Z370 Gaming Infinite X":
                    case "Z390 Gaming Infinite X Plus 9":
                        // Two labels share Panel_B916_1 with the mid-sized 1392×1156 dimensions;
                        // the next label builds another type with a size of its own.
                        Panel_B916_1 = new Animation_MB.UC_Panel_B916_1();
                        Panel_B916_1.Width = 1392;
                        Panel_B916_1.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_B916_1);
                        break;
                    case "MEG Z490 Infinite X":
                        bRainbowSelect = true;
                        Panel_B916_Z490 = new Animation_MB.UC_Panel_B916_Z490();
                        // This control uses a fourth size, 1278×1064, which keeps the same ratio
                        // of about 1.2 (1278 ÷ 1064 ≈ 1.201), and a 92-unit top margin moves it
                        // down from the canvas origin.
                        Panel_B916_Z490.Width = 1278;
                        Panel_B916_Z490.Height = 1064;
                        Panel_B916_Z490.Margin = new Thickness(0, 92, 0, 0);
                        Canvas_DevicePanel.Children.Add(Panel_B916_Z490);
                        break;
                    #endregion
                    #region Z170, Z370
                    case "Z370 Gaming Aegis Ti3":
                    case "Z270 Gaming Aegis Ti3":
                        // Two labels share one control at 1392×1156 with no flags, so both keys
                        // produce identical previews.
                        Panel_B917_1 = new Animation_MB.UC_Panel_B917_1();
                        Panel_B917_1.Width = 1392;
                        Panel_B917_1.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_B917_1);
                        break;
                    #endregion
                    #region B360
                    case "B360 Gaming Aegis 3 8":
                        Panel_B918_1 = new Animation_MB.UC_Panel_B918_1();
                        Panel_B918_1.Width = 1392;
                        Panel_B918_1.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_B918_1);
                        break;
                    #endregion
                    #region H310
                    case "H310 Gaming Nightblade MI3 8":
                        Panel_B919_1 = new Animation_MB.UC_Panel_B919_1();
                        Panel_B919_1.Width = 1392;
                        Panel_B919_1.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_B919_1);
                        break;
                    #endregion
                    #region H310, H410
                    case "H310 Gaming Trident3":                        
                    case "MPG H410 Trident 3":
                    case "MPG H510 Trident 3":
                        // The constructor receives main_device, the key exactly as the caller
                        // passed it, not the aliased _main_device that selected this case; when
                        // List_FileUI_Define maps another key onto one of these labels, the
                        // control is handed that other key.
                        Panel_B920_1 = new Animation_MB.UC_Panel_B920_1(main_device);
                        Panel_B920_1.Width = 1392;
                        Panel_B920_1.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_B920_1);
                        break;
                    #endregion
                    #region B460
                    case "Trident X":
                    case "Trident X Plus":
                    case "Trident A Plus":
                    case "Trident X 10":
                        // For these keys the canvas is disabled, so the preview is drawn but takes
                        // no mouse or keyboard input. The reset to enabled at the start of the
                        // method is what undoes this for the next device.
                        Canvas_DevicePanel.IsEnabled = false;
                        Panel_B926_1 = new Animation_MB.UC_Panel_B926_1();
                        Panel_B926_1.Width = 1392;
                        Panel_B926_1.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_B926_1);
                        break;
                    case "Trident A 10":
                        // Same disabled canvas as the group above, with its own control type; only
                        // the control differs.
                        Canvas_DevicePanel.IsEnabled = false;
                        Panel_B926_B460 = new Animation_MB.UC_Panel_B926_B460();
                        Panel_B926_B460.Width = 1392;
                        Panel_B926_B460.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_B926_B460);
                        break;
                    case "Trident A":
                        // The last key of this group also disables the canvas and uses a third
                        // control type, stored in its own field.
                        Canvas_DevicePanel.IsEnabled = false;
                        Panel_B926_1_B360 = new Animation_MB.UC_Panel_B926_1_B360();
                        Panel_B926_1_B360.Width = 1392;
                        Panel_B926_1_B360.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_B926_1_B360);
                        break;
                    #endregion
                    #region H310 mITX, H410 mITX
                    case "H310 Gaming Infinite S":
                    case "MAG H410 Infinite S":
                        // Two labels share Panel_B928_1 at the mid-sized dimensions.
                        Panel_B928_1 = new Animation_MB.UC_Panel_B928_1();
                        Panel_B928_1.Width = 1392;
                        Panel_B928_1.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_B928_1);
                        break;
                    #endregion
                    #region Z390
                    case "Z390 Prestige P100":
                    case "B360 Prestige P100A":
                    case "Z490 Creator P100X":
                    case "Creator B460 P100A":
                        // Four labels share Panel_B929_1, and no explicit size is set, so all four
                        // show the control at its own size.
                        Panel_B929_1 = new Animation_MB.UC_Panel_B929_1();
                        Canvas_DevicePanel.Children.Add(Panel_B929_1);
                        break;
                    #endregion
                    #region Z490
                    case "MEG Z490 Aegis Ti5":
                        bRainbowSelect = true;
                        // This control is built without callbacks, size or offset; only
                        // bRainbowSelect distinguishes it from the plainest cases.
                        Panel_B931_Z490 = new Animation_MB.UC_Panel_B931_Z490();
                        Canvas_DevicePanel.Children.Add(Panel_B931_Z490);
                        break;
                    #endregion
                    #region H370
                    case "MS-7B22_2":
                        Panel_7B22_2_H370 = new Animation_MB.UC_Panel_7B22_2_H370();
                        Canvas_DevicePanel.Children.Add(Panel_7B22_2_H370);
                        break;
                    #endregion

                    #region B360
                    case "MS-7B22_3":
                        Panel_7B22_3_B360 = new Animation_MB.UC_Panel_7B22_3_B360();
                        Canvas_DevicePanel.Children.Add(Panel_7B22_3_B360);
                        break;
                    #endregion

                    #region MS-7B53
                    case "MS-7B53_1":
                        string _7B53_1_MKT = DataCenter.PlatformInfo.MKT;
                        // Two marketing strings share the VH control, one has its own WIND
                        // control, and every other value, including null, falls to the plain
                        // control.
                        switch (_7B53_1_MKT)
                        {
                            case "B360M PRO-VH":
                            case "B360M FIRE":
                                Panel_7B53_1_B360M_VH = new Animation_MB.UC_Panel_7B53_1_B360M_VH();
                                Canvas_DevicePanel.Children.Add(Panel_7B53_1_B360M_VH);
                                break;
                            case "B360M WIND":
                                Panel_7B53_1_B360M_WIND = new Animation_MB.UC_Panel_7B53_1_B360M_WIND();
                                Canvas_DevicePanel.Children.Add(Panel_7B53_1_B360M_WIND);
                                break;
                            default:
                                Panel_7B53_1_B360M = new Animation_MB.UC_Panel_7B53_1_B360M();
                                Canvas_DevicePanel.Children.Add(Panel_7B53_1_B360M);
                                break;
                        }
                        break;
                    #endregion

                    #region 7B75 
                    case "MS-7B75_1":
                        string _mb_mkt_7B75_1 = DataCenter.PlatformInfo.MKT;
                        // The marketing string read into a local just before does not affect which
                        // control is built for this key; every MKT value gets the same control.
                        Panel_7B75_1_H310M = new Animation_MB.UC_Panel_7B75_1_H310M();
                        Canvas_DevicePanel.Children.Add(Panel_7B75_1_H310M);
                        break;
                    #endregion

                    #region 7B28 
                    case "MS-7B28_1":
                        Panel_7B28_1_H310 = new Animation_MB.UC_Panel_7B28_1_H310();
                        Canvas_DevicePanel.Children.Add(Panel_7B28_1_H310);
                        break;
                    #endregion
                    #region 7B28 
                    case "MS-7B28_3":
                        Panel_7B28_3_H310 = new Animation_MB.UC_Panel_7B28_3_H310();
                        Canvas_DevicePanel.Children.Add(Panel_7B28_3_H310);
                        break;
                    #endregion

                    #region MS-7B23 1st G-B360-01
                    case "MS-7B23_1":
                        Panel_7B23_1_B360M = new Animation_MB.UC_Panel_7B23_1_B360M();
                        Canvas_DevicePanel.Children.Add(Panel_7B23_1_B360M);
                        break;
                    #endregion

                    #region MS-7B23 2nd G-B360-01
                    case "MS-7B23_2":
                        Panel_7B23_2_B360M = new Animation_MB.UC_Panel_7B23_2_B360M();
                        Canvas_DevicePanel.Children.Add(Panel_7B23_2_B360M);
                        break;
                    #endregion

                    #region MS-7B23 3rd G-B360-01
                    case "MS-7B23_3":
                        string _mb_mkt_7B23_3 = DataCenter.PlatformInfo.MKT;
                        Panel_7B23_3_B360M = new Animation_MB.UC_Panel_7B23_3_B360M();
                        Canvas_DevicePanel.Children.Add(Panel_7B23_3_B360M);
                        break;
                    #endregion

                    #region 7B24 
                    case "MS-7B24_1":
                        Panel_7B24_1_B360M = new Animation_MB.UC_Panel_7B24_1_B360M();
                        Canvas_DevicePanel.Children.Add(Panel_7B24_1_B360M);
                        break;
                    #endregion
                    #region 7B24 
                    case "MS-7B24_2":
                        string _mb_mkt_7B24_2 = DataCenter.PlatformInfo.MKT;
                        Panel_7B24_2_B360M = new Animation_MB.UC_Panel_7B24_2_B360M();
                        Canvas_DevicePanel.Children.Add(Panel_7B24_2_B360M);
                        break;
                    #endregion

                    #region MS-7B33
                    case "MS-7B33_1":
                        string _7B33_1_MKT = DataCenter.PlatformInfo.MKT;
                        // A four-way nested switch: two strings get their own controls, two
                        // further strings share the NANO control, and anything else gets the plain
                        // H310M control.
                        switch (_7B33_1_MKT)
                        {
                            case "H310M PRO-VD":
                                Panel_7B33_1_H310M_VD = new Animation_MB.UC_Panel_7B33_1_H310M_VD();
                                Canvas_DevicePanel.Children.Add(Panel_7B33_1_H310M_VD);
                                break;
                            case "H310M PRO-D":
                                Panel_7B33_1_H310M_D = new Animation_MB.UC_Panel_7B33_1_H310M_D();
                                Canvas_DevicePanel.Children.Add(Panel_7B33_1_H310M_D);
                                break;
                            case "H310M NANO":
                            case "H310M WIND":
                                Panel_7B33_1_H310M_NANO = new Animation_MB.UC_Panel_7B33_1_H310M_NANO();
                                Canvas_DevicePanel.Children.Add(Panel_7B33_1_H310M_NANO);
                                break;
                            default:
                                // The default variant here covers every marketing name not listed
                                // above, so it is the control shown for boards under this key that
                                // are not named.
                                Panel_7B33_1_H310M = new Animation_MB.UC_Panel_7B33_1_H310M();
                                Canvas_DevicePanel.Children.Add(Panel_7B33_1_H310M);
                                break;
                        }
                        break;
                    #endregion

                    #region 7B19 
                    case "MS-7B19_1":
                        Panel_7B19_1_B360M = new Animation_MB.UC_Panel_7B19_1_B360M();
                        Canvas_DevicePanel.Children.Add(Panel_7B19_1_B360M);
                        break;
                    #endregion

                    #region 7B30
                    case "MS-7B30_1":
                        string _mb_mkt_7B30_1 = DataCenter.PlatformInfo.MKT;
                        Panel_7B30_1_B360M = new Animation_MB.UC_Panel_7B30_1_B360M();
                        Canvas_DevicePanel.Children.Add(Panel_7B30_1_B360M);
                        break;
                    #endregion

                    #region H310
                    case "MS-7B27_1":
                        string _mb_mkt_7B27_1 = DataCenter.PlatformInfo.MKT;
                        Panel_7B27_1_H310M = new Animation_MB.UC_Panel_7B27_1_H310M();
                        Canvas_DevicePanel.Children.Add(Panel_7B27_1_H310M);
                        break;
                    #endregion

                    #region B360I
                    case "MS-7B31_1":
                        Panel_7B31_1_B360I = new Animation_MB.UC_Panel_7B31_1_B360I();
                        Canvas_DevicePanel.Children.Add(Panel_7B31_1_B360I);
                        break;
                    #endregion

                    #region Z390
                    case "MS-7B51_1":
                        Panel_7B51_1_Z390 = new Animation_MB.UC_Panel_7B51_1_Z390();
                        Canvas_DevicePanel.Children.Add(Panel_7B51_1_Z390);
                        break;
                    #endregion

                    #region
                    case "MS-7B98_1":
                        Panel_7B98_1_Z390 = new Animation_MB.UC_Panel_7B98_1_Z390();
                        Canvas_DevicePanel.Children.Add(Panel_7B98_1_Z390);
                        break;
                    #endregion

                    #region
                    case "MS-7C22_1":
                        Panel_7C22_1_Z390 = new Animation_MB.UC_Panel_7C22_1_Z390();
                        Canvas_DevicePanel.Children.Add(Panel_7C22_1_Z390);
                        break;
                    #endregion

                    #region
                    case "MS-7C24_1":
                        Panel_7C24_1_Z390M = new Animation_MB.UC_Panel_7C24_1_Z390M();
                        Canvas_DevicePanel.Children.Add(Panel_7C24_1_Z390M);
                        break;
                    #endregion

                    #region MEG Z390 ACE
                    case "MS-7C00_1":
                        Panel_7C00_1_Z390M = new Animation_MB.UC_Panel_7C00_1_Z390M();
                        Canvas_DevicePanel.Children.Add(Panel_7C00_1_Z390M);
                        break;
                    #endregion

                    #region MEG Z390I 7C04
                    case "MS-7C04_1":
                        Panel_7C04_1_Z390I = new Animation_MB.UC_Panel_7C04_1_Z390I();
                        Canvas_DevicePanel.Children.Add(Panel_7C04_1_Z390I);
                        break;
                    #endregion

                    #region H310
                    case "MS-7C13_1":
                        string _mb_mkt_7C13_1 = DataCenter.PlatformInfo.MKT;
                        // Only the single listed marketing string gets the VH control; all other
                        // values, including null, get the plain one.
                        switch (_mb_mkt_7C13_1)
                        {
                            case "H310M PRO VH PLUS":
                                Panel_7C13_1_H310M_VH = new Animation_MB.UC_Panel_7C13_1_H310M_VH();
                                Canvas_DevicePanel.Children.Add(Panel_7C13_1_H310M_VH);
                                break;
                            default:
                                Panel_7C13_1_H310M = new Animation_MB.UC_Panel_7C13_1_H310M();
                                Canvas_DevicePanel.Children.Add(Panel_7C13_1_H310M);
                                break;
                        }
                        break;
                    #endregion

                    #region
                    case "MS-7C10_1":
                        string _mb_mkt_7C10_1 = DataCenter.PlatformInfo.MKT;
                        // Here the default branch builds a D-suffixed control while the only
                        // listed string builds the V-suffixed one, so unknown marketing names take
                        // the D variant.
                        switch (_mb_mkt_7C10_1)
                        {
                            case "H310M PRO-V PLUS":
                                Panel_7C10_1_H310M_V = new Animation_MB.UC_Panel_7C10_1_H310M_V();
                                Canvas_DevicePanel.Children.Add(Panel_7C10_1_H310M_V);
                                break;
                            default:
                                Panel_7C10_1_H310M_D = new Animation_MB.UC_Panel_7C10_1_H310M_D();
                                Canvas_DevicePanel.Children.Add(Panel_7C10_1_H310M_D);
                                break;
                        }
                        break;
                    #endregion

                    #region
                    case "MS-7C01_1":
                        string _mb_mkt_7C01_1 = DataCenter.PlatformInfo.MKT;
                        Panel_7C01_1_H310M = new Animation_MB.UC_Panel_7C01_1_H310M();
                        Canvas_DevicePanel.Children.Add(Panel_7C01_1_H310M);
                        break;
                    #endregion

                    #region MEG B365
                    case "MS-7C39_1":
                        string _mb_mkt_7C39_1 = DataCenter.PlatformInfo.MKT;
                        Panel_7C39_1_B365M = new Animation_MB.UC_Panel_7C39_1_B365M();
                        Canvas_DevicePanel.Children.Add(Panel_7C39_1_B365M);
                        break;
                    #endregion

                    #region PELRAVEL-7C67_1
                    case "MS-7C67_1":
                        string _mb_mkt_7C67_1 = DataCenter.PlatformInfo.MKT;
                        Panel_7C67_1_B365M = new Animation_MB.UC_Panel_7C67_1_B365M();
                        Canvas_DevicePanel.Children.Add(Panel_7C67_1_B365M);
                        break;
                    #endregion

                    #region PELRAVEL-7B16 1st B360M BAZOOKA
                    case "MS-7B16_1":
                        Panel_7B16_1_B360 = new Animation_MB.UC_Panel_7B16_1_B360();
                        // This key combines the three image callbacks with the 1208×1005 size, the
                        // same setup as the Panel_7C06_1_X299 and Panel_7C05_1_X299M cases.
                        Panel_7B16_1_B360.MouseEnterCallback += ImageMouseEnter;
                        Panel_7B16_1_B360.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7B16_1_B360.CheckedCallback += ImageChecked;
                        Panel_7B16_1_B360.Width = 1208;
                        Panel_7B16_1_B360.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_7B16_1_B360);
                        break;
                    #endregion

                    #region B360
                    case "MS-7B10_1":
                        bRainbowSelect = true;
                        // Button_OLED is made visible only for this key and for the
                        // Panel_7C34_1_X570 key; every other device leaves it collapsed from the
                        // start of the method.
                        Button_OLED.Visibility = Visibility.Visible;
                        Panel_7B10_1_Z390 = new Animation_MB.UC_Panel_7B10_1_Z390();
                        Panel_7B10_1_Z390.MouseEnterCallback += ImageMouseEnter;
                        Panel_7B10_1_Z390.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7B10_1_Z390.CheckedCallback += ImageChecked;
                        Panel_7B10_1_Z390.Width = 1208;
                        Panel_7B10_1_Z390.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_7B10_1_Z390);
                        break;
                    #endregion
                    #region B360
                    case "MS-7B12_1":
                        // The cases from here to the Panel_7B50_1_Z390M key repeat the
                        // wired-and-sized pattern with no flags, so they differ only in control
                        // type and field.
                        Panel_7B12_1_Z390 = new Animation_MB.UC_Panel_7B12_1_Z390();
                        Panel_7B12_1_Z390.MouseEnterCallback += ImageMouseEnter;
                        Panel_7B12_1_Z390.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7B12_1_Z390.CheckedCallback += ImageChecked;
                        Panel_7B12_1_Z390.Width = 1208;
                        Panel_7B12_1_Z390.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_7B12_1_Z390);
                        break;
                    #endregion
                    #region B360
                    case "MS-7B17_1":
                        string _mb_mkt_7B17_1 = DataCenter.PlatformInfo.MKT;
                        Panel_7B17_1_Z390 = new Animation_MB.UC_Panel_7B17_1_Z390();
                        Panel_7B17_1_Z390.MouseEnterCallback += ImageMouseEnter;
                        Panel_7B17_1_Z390.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7B17_1_Z390.CheckedCallback += ImageChecked;
                        Panel_7B17_1_Z390.Width = 1208;
                        Panel_7B17_1_Z390.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_7B17_1_Z390);
                        break;
                    #endregion
                    #region B360
                    case "MS-7B17_2":
                        string _mb_mkt_7B17_2 = DataCenter.PlatformInfo.MKT;
                        Panel_7B17_2_Z390 = new Animation_MB.UC_Panel_7B17_2_Z390();
                        Panel_7B17_2_Z390.MouseEnterCallback += ImageMouseEnter;
                        Panel_7B17_2_Z390.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7B17_2_Z390.CheckedCallback += ImageChecked;
                        Panel_7B17_2_Z390.Width = 1208;
                        Panel_7B17_2_Z390.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_7B17_2_Z390);
                        break;
                    #endregion
                    #region B360
                    case "MS-7B18_1":
                        Panel_7B18_1_Z390 = new Animation_MB.UC_Panel_7B18_1_Z390();
                        Panel_7B18_1_Z390.MouseEnterCallback += ImageMouseEnter;
                        Panel_7B18_1_Z390.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7B18_1_Z390.CheckedCallback += ImageChecked;
                        Panel_7B18_1_Z390.Width = 1208;
                        Panel_7B18_1_Z390.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_7B18_1_Z390);
                        break;
                    #endregion
                    #region B360
                    case "MS-7B50_1":
                        Panel_7B50_1_Z390M = new Animation_MB.UC_Panel_7B50_1_Z390M();
                        Panel_7B50_1_Z390M.MouseEnterCallback += ImageMouseEnter;
                        Panel_7B50_1_Z390M.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7B50_1_Z390M.CheckedCallback += ImageChecked;
                        Panel_7B50_1_Z390M.Width = 1208;
                        Panel_7B50_1_Z390M.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_7B50_1_Z390M);
                        break;
                    #endregion

                    #region 7C70
                    case "MS-7C70_1":
                        // Button_OLED2 is made visible only for this key; no other case in the
                        // switch shows it.
                        Button_OLED2.Visibility = Visibility.Visible;
                        bRainbowSelect = true;
                        Panel_7C70_1_Z490 = new Animation_MB.UC_Panel_7C70_1_Z490();
                        Panel_7C70_1_Z490.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C70_1_Z490.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C70_1_Z490.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7C70_1_Z490);
                        break;
                    #endregion

                    #region PELRAVEL-7C71_1
                    case "MS-7C71_1":
                        bRainbowSelect = true;
                        // This control gets the three image callbacks and no explicit size, so it
                        // keeps its own dimensions.
                        Panel_7C71_1_Z490 = new Animation_MB.UC_Panel_7C71_1_Z490();
                        Panel_7C71_1_Z490.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C71_1_Z490.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C71_1_Z490.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7C71_1_Z490);
                        break;
                    #endregion

                    #region PELRAVEL-7C71_2
                    case "MS-7C71_2":
                        bRainbowSelect = true;
                        // Unlike Panel_7C71_1_Z490 just above, this variant is not wired to the
                        // image callbacks; hovering or checking inside it does not reach
                        // ImageMouseEnter, ImageMouseLeave or ImageChecked through this method.
                        Panel_7C71_2_Z490 = new Animation_MB.UC_Panel_7C71_2_Z490();
                        Canvas_DevicePanel.Children.Add(Panel_7C71_2_Z490);
                        break;
                    #endregion

                    #region PELRAVEL-7C73_1
                    case "MS-7C73_1":
                        bRainbowSelect = true;
                        Panel_7C73_1_Z490 = new Animation_MB.UC_Panel_7C73_1_Z490();
                        Panel_7C73_1_Z490.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C73_1_Z490.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C73_1_Z490.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7C73_1_Z490);
                        break;
                    #endregion

                    #region PELRAVEL-7C75_1
                    case "MS-7C75_1":
                        bRainbowSelect = true;
                        Panel_7C75_1_Z490 = new Animation_MB.UC_Panel_7C75_1_Z490();
                        // Wiring differs even inside one model family: this variant has no
                        // callbacks while the next key's control gets all three.
                        Canvas_DevicePanel.Children.Add(Panel_7C75_1_Z490);
                        break;
                    #endregion

                    #region PELRAVEL-7C75_2
                    case "MS-7C75_2":
                        bRainbowSelect = true;
                        Panel_7C75_2_Z490 = new Animation_MB.UC_Panel_7C75_2_Z490();
                        Panel_7C75_2_Z490.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C75_2_Z490.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C75_2_Z490.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7C75_2_Z490);
                        break;
                    #endregion

                    #region PELRAVEL-7C76_1
                    case "MS-7C76_1":
                        bRainbowSelect = true;
                        Panel_7C76_1_Z490M = new Animation_MB.UC_Panel_7C76_1_Z490M();
                        Panel_7C76_1_Z490M.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C76_1_Z490M.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C76_1_Z490M.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7C76_1_Z490M);
                        break;
                    #endregion

                    #region PELRAVEL-7C77_1
                    case "MS-7C77_1":
                        bRainbowSelect = true;
                        // Plain controls with bRainbowSelect, like this one, differ from the wired
                        // ones only in that the image callbacks are not attached here.
                        Panel_7C77_1_Z490I = new Animation_MB.UC_Panel_7C77_1_Z490I();
                        Canvas_DevicePanel.Children.Add(Panel_7C77_1_Z490I);
                        break;
                    #endregion

                    #region PELRAVEL-7C79_1
                    case "MS-7C79_1":
                        bRainbowSelect = true;
                        Panel_7C79_1_Z490 = new Animation_MB.UC_Panel_7C79_1_Z490();
                        Panel_7C79_1_Z490.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C79_1_Z490.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C79_1_Z490.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7C79_1_Z490);
                        break;
                    #endregion

                    #region PELRAVEL-7C80_1
                    case "MS-7C80_1":
                        bRainbowSelect = true;
                        Panel_7C80_1_Z490 = new Animation_MB.UC_Panel_7C80_1_Z490();
                        Panel_7C80_1_Z490.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C80_1_Z490.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C80_1_Z490.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7C80_1_Z490);
                        break;
                    #endregion

                    #region PELRAVEL-7C98_1
                    case "MS-7C98_1":
                        bRainbowSelect = true;
                        Panel_7C98_1_Z490 = new Animation_MB.UC_Panel_7C98_1_Z490();
                        Canvas_DevicePanel.Children.Add(Panel_7C98_1_Z490);
                        break;
                    #endregion

                    #region PELRAVEL-7C99_1
                    case "MS-7C99_1":
                        bRainbowSelect = true;
                        Panel_7C99_1_Z490M = new Animation_MB.UC_Panel_7C99_1_Z490M();
                        Canvas_DevicePanel.Children.Add(Panel_7C99_1_Z490M);
                        break;
                    #endregion

                    #region 7C81 Z490I
                    case "MS-7C81_1":
                        bRainbowSelect = true;
                        // The field name carries a different suffix from the region heading, but
                        // the case label is what selects it; keys are matched only on the label.
                        Panel_7C81_1_B460 = new Animation_MB.UC_Panel_7C81_1_B460();
                        Panel_7C81_1_B460.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C81_1_B460.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C81_1_B460.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7C81_1_B460);
                        break;
                    #endregion

                    #region 7C81 B460
                    case "MS-7C81_2":
                        bRainbowSelect = true;
                        Panel_7C81_2_B460 = new Animation_MB.UC_Panel_7C81_2_B460();
                        Canvas_DevicePanel.Children.Add(Panel_7C81_2_B460);
                        break;
                    #endregion

                    #region 7C82_1 B460 CF
                    case "MS-7C82_1":
                        bRainbowSelect = true;
                        // The marketing string is handed to this control's constructor instead of
                        // being switched on here, so no nested switch picks a variant for this
                        // key.
                        Panel_7C82_1_B460M = new Animation_MB.UC_Panel_7C82_1_B460M(DataCenter.PlatformInfo.MKT);
                        Canvas_DevicePanel.Children.Add(Panel_7C82_1_B460M);
                        break;
                    #endregion

                    #region 7C83_1 B460 CF
                    case "MS-7C83_1":
                        bRainbowSelect = true;
                        // Two sibling keys each build their own control type and both raise
                        // bRainbowSelect.
                        Panel_7C83_1_B460M = new Animation_MB.UC_Panel_7C83_1_B460M();
                        Canvas_DevicePanel.Children.Add(Panel_7C83_1_B460M);
                        break;
                    #endregion

                    #region 7C83_2 B460 CF
                    case "MS-7C83_2":
                        bRainbowSelect = true;
                        Panel_7C83_2_B460M = new Animation_MB.UC_Panel_7C83_2_B460M();
                        Canvas_DevicePanel.Children.Add(Panel_7C83_2_B460M);
                        break;
                    #endregion

                    #region 7C85_1
                    case "MS-7C85_1":
                        bRainbowSelect = true;
                        Panel_7C85_1_B460 = new Animation_MB.UC_Panel_7C85_1_B460();
                        Canvas_DevicePanel.Children.Add(Panel_7C85_1_B460);
                        break;
                    #endregion

                    #region 7C86_1
                    case "MS-7C86_1":
                        bRainbowSelect = true;
                        // The two labels in this region build different control types, each in its
                        // own field.
                        Panel_7C86_1_B460I = new Animation_MB.UC_Panel_7C86_1_B460I();
                        Canvas_DevicePanel.Children.Add(Panel_7C86_1_B460I);
                        break;  
                    case "MS-7C86_2":
                        bRainbowSelect = true;
                        Panel_7C86_2_H410I = new Animation_MB.UC_Panel_7C86_2_H410I();
                        Canvas_DevicePanel.Children.Add(Panel_7C86_2_H410I);
                        break;
                    #endregion

                    #region 7C88_1
                    case "MS-7C88_1":
                        bRainbowSelect = true;
                        Panel_7C88_1_B460M = new Animation_MB.UC_Panel_7C88_1_B460M();
                        Canvas_DevicePanel.Children.Add(Panel_7C88_1_B460M);
                        break;
                    #endregion

                    #region 7C89_1
                    case "MS-7C89_1":
                        bRainbowSelect = true;
                        Panel_7C89_1_H410M = new Animation_MB.UC_Panel_7C89_1_H410M();
                        Canvas_DevicePanel.Children.Add(Panel_7C89_1_H410M);
                        break;
                    #endregion

                    #region 7D03_1
                    case "MS-7D03_1":
                        bRainbowSelect = true;
                        // The cases from here to the Panel_7D08_2_Z590 key all follow one shape:
                        // raise bRainbowSelect, build a control with no size or callbacks, and add
                        // it.
                        Panel_7D03_1_Z590 = new Animation_MB.UC_Panel_7D03_1_Z590();
                        Canvas_DevicePanel.Children.Add(Panel_7D03_1_Z590);
                        break;
                    #endregion

                    #region 7D04_1
                    case "MS-7D04_1":
                        bRainbowSelect = true;
                        Panel_7D04_1_Z590 = new Animation_MB.UC_Panel_7D04_1_Z590();
                        Canvas_DevicePanel.Children.Add(Panel_7D04_1_Z590);
                        break;
                    #endregion

                    #region 7D04_2
                    case "MS-7D04_2":
                        bRainbowSelect = true;
                        Panel_7D04_2_Z590 = new Animation_MB.UC_Panel_7D04_2_Z590();
                        Canvas_DevicePanel.Children.Add(Panel_7D04_2_Z590);
                        break;
                    #endregion

                    #region 7D05_1
                    case "MS-7D05_1":
                        bRainbowSelect = true;
                        Panel_7D05_1_Z590I = new Animation_MB.UC_Panel_7D05_1_Z590I();
                        Canvas_DevicePanel.Children.Add(Panel_7D05_1_Z590I);
                        break;
                    #endregion

                    #region 7D06_1
                    case "MS-7D06_1":
                        bRainbowSelect = true;
                        Panel_7D06_1_Z590 = new Animation_MB.UC_Panel_7D06_1_Z590();
                        Canvas_DevicePanel.Children.Add(Panel_7D06_1_Z590);
                        break;
                    #endregion

                    #region 7D06_2
                    case "MS-7D06_2":
                        bRainbowSelect = true;
                        Panel_7D06_2_Z590 = new Animation_MB.UC_Panel_7D06_2_Z590();
                        Canvas_DevicePanel.Children.Add(Panel_7D06_2_Z590);
                        break;
                    #endregion

                    #region 7D07_1
                    case "MS-7D07_1":
                        bRainbowSelect = true;
                        Panel_7D07_1_Z590 = new Animation_MB.UC_Panel_7D07_1_Z590();
                        Canvas_DevicePanel.Children.Add(Panel_7D07_1_Z590);
                        break;
                    #endregion

                    #region 7D07_2
                    case "MS-7D07_2":
                        bRainbowSelect = true;
                        Panel_7D07_2_Z590 = new Animation_MB.UC_Panel_7D07_2_Z590();
                        Canvas_DevicePanel.Children.Add(Panel_7D07_2_Z590);
                        break;
                    #endregion

                    #region 7D07_3
                    case "MS-7D07_3":
                        bRainbowSelect = true;
                        Panel_7D07_3_Z590 = new Animation_MB.UC_Panel_7D07_3_Z590();
                        Canvas_DevicePanel.Children.Add(Panel_7D07_3_Z590);
                        break;
                    #endregion

                    #region 7D08_1
                    case "MS-7D08_1":
                        bRainbowSelect = true;
                        Panel_7D08_1_Z590 = new Animation_MB.UC_Panel_7D08_1_Z590();
                        Canvas_DevicePanel.Children.Add(Panel_7D08_1_Z590);
                        break;
                    #endregion

                    #region 7D08_2
                    case "MS-7D08_2":
                        bRainbowSelect = true;
                        Panel_7D08_2_Z590 = new Animation_MB.UC_Panel_7D08_2_Z590();
                        Canvas_DevicePanel.Children.Add(Panel_7D08_2_Z590);
                        break;
                    #endregion
                    #region
                    // From here up to the next control-building case, the keys only raise
                    // bRainbowSelect and add no control. The canvas is therefore still empty after
                    // the switch, so the fallback adds the generic control for type when type is
                    // one of its categories, for example the board control for Style_Button_MB;
                    // for any other type the canvas stays empty.
                    case "MS-7D09_1":
                        bRainbowSelect = true;
                        break;
                    #endregion

                    #region
                    case "MS-7D10_1":
                        bRainbowSelect = true;
                        break;
                    #endregion

                    #region
                    case "MS-7D11_1":
                        bRainbowSelect = true;
                        break;
                    #endregion

                    #region
                    case "MS-7D12_1":
                        bRainbowSelect = true;
                        break;
                    #endregion

                    #region
                    case "MS-7D15_1":
                        bRainbowSelect = true;
                        break;
                    #endregion

                    #region
                    case "MS-7D15_2":
                        bRainbowSelect = true;
                        break;
                    #endregion

                    #region
                    case "MS-7D17_1":
                        bRainbowSelect = true;
                        break;
                    #endregion

                    #region
                    case "MS-7D18_1":
                        bRainbowSelect = true;
                        break;
                    #endregion

                    #region
                    case "MS-7D18_2":
                        bRainbowSelect = true;
                        break;
                    #endregion

                    #region
                    case "MS-7D19_1":
                        bRainbowSelect = true;
                        break;
                    #endregion

                    #region
                    case "MS-7D20_1":
                        bRainbowSelect = true;
                        break;
                    #endregion

                    #region
                    case "MS-7D21_1":
                        bRainbowSelect = true;
                        break;
                    #endregion

                    #region
                    case "MS-7D22_1":
                        bRainbowSelect = true;
                        break;
                    #endregion

                    #region 7B79
                    case "MS-7B79_1":
                        // The four keys in this region each build a separate control type in a
                        // separate field, none with a size or flag.
                        Panel_7B79_1_X470 = new Animation_MB.UC_Panel_7B79_1_X470();
                        Canvas_DevicePanel.Children.Add(Panel_7B79_1_X470);
                        break;
                    #endregion
                    #region 7B79
                    case "MS-7B79_2":
                        Panel_7B79_2_X470 = new Animation_MB.UC_Panel_7B79_2_X470();
                        Canvas_DevicePanel.Children.Add(Panel_7B79_2_X470);
                        break;
                    #endregion
                    #region 7B79
                    case "MS-7B79_3":
                        Panel_7B79_3_X470_Max = new Animation_MB.UC_Panel_7B79_3_X470_Max();
                        Canvas_DevicePanel.Children.Add(Panel_7B79_3_X470_Max);
                        break;
                    #endregion
                    #region 7B79
                    case "MS-7B79_4":
                        Panel_7B79_4_X470_Max = new Animation_MB.UC_Panel_7B79_4_X470_Max();
                        Canvas_DevicePanel.Children.Add(Panel_7B79_4_X470_Max);
                        break;
                    #endregion

                    #region 7B77_1 X470
                    case "MS-7B77_1":
                        Panel_7B77_1_X470 = new Animation_MB.UC_Panel_7B77_1_X470();
                        // Wired to the three image callbacks but given no explicit size.
                        Panel_7B77_1_X470.MouseEnterCallback += ImageMouseEnter;
                        Panel_7B77_1_X470.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7B77_1_X470.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7B77_1_X470);
                        break;
                    #endregion

                    #region 7B78_1 X470
                    case "MS-7B78_1":
                        string _mb_mkt_7B78_1 = DataCenter.PlatformInfo.MKT;
                        Panel_7B78_1_X470 = new Animation_MB.UC_Panel_7B78_1_X470();
                        Panel_7B78_1_X470.MouseEnterCallback += ImageMouseEnter;
                        Panel_7B78_1_X470.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7B78_1_X470.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7B78_1_X470);
                        break;
                    #endregion

                    #region 7B85
                    case "MS-7B85_1":
                        string _mb_mkt_7B85_1 = DataCenter.PlatformInfo.MKT;
                        // Wired, and sized at 1208×1005 like the other wired cases that set a
                        // size.
                        Panel_7B85_1_B450 = new Animation_MB.UC_Panel_7B85_1_B450();
                        Panel_7B85_1_B450.MouseEnterCallback += ImageMouseEnter;
                        Panel_7B85_1_B450.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7B85_1_B450.CheckedCallback += ImageChecked;
                        Panel_7B85_1_B450.Width = 1208;
                        Panel_7B85_1_B450.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_7B85_1_B450);
                        break;
                    #endregion

                    #region 7B86
                    case "MS-7B86_1":
                        string _mb_mkt_7B86_1 = DataCenter.PlatformInfo.MKT;
                        Panel_7B86_1_B450 = new Animation_MB.UC_Panel_7B86_1_B450();
                        Canvas_DevicePanel.Children.Add(Panel_7B86_1_B450);
                        break;
                    #endregion

                    #region 7B86_2
                    case "MS-7B86_2":
                        // The field name ends in a suffix that differs from its neighbours, but
                        // only the label decides which key builds it.
                        Panel_7B86_1_B450_APRO = new Animation_MB.UC_Panel_7B86_1_B450_APRO();
                        Canvas_DevicePanel.Children.Add(Panel_7B86_1_B450_APRO);
                        break;
                    #endregion

                   #region 7B86_3
                    case "MS-7B86_3":
                        string _mb_mkt_7B86_3 = DataCenter.PlatformInfo.MKT;
                        Panel_7B86_3_B450_Max = new Animation_MB.UC_Panel_7B86_3_B450_Max();
                        Canvas_DevicePanel.Children.Add(Panel_7B86_3_B450_Max);
                        break;
                    #endregion

                    #region 7B86_4
                    case "MS-7B86_4":
                        Panel_7B86_4_B450_Max = new Animation_MB.UC_Panel_7B86_4_B450_Max();
                        Canvas_DevicePanel.Children.Add(Panel_7B86_4_B450_Max);
                        break;
                    #endregion

                    #region 7B87_1
                    case "MS-7B87_1":
                        string _mb_mkt_7B87_1 = DataCenter.PlatformInfo.MKT;
                        Panel_7B87_1_B450M = new Animation_MB.UC_Panel_7B87_1_B450M();
                        Canvas_DevicePanel.Children.Add(Panel_7B87_1_B450M);
                        break;
                    #endregion

                    #region MS-7A40_2
                    case "MS-7A40_2":
                        string _mb_mkt_7A40_2 = DataCenter.PlatformInfo.MKT;
                        Panel_7A40_2_B450I = new Animation_MB.UC_Panel_7A40_2_B450I();
                        Canvas_DevicePanel.Children.Add(Panel_7A40_2_B450I);
                        break;
                    #endregion

                    #region 7C02_1
                    case "MS-7C02_1":
                        string _mb_mkt_7C02_1 = DataCenter.PlatformInfo.MKT;
                        // Only the single listed marketing string gets the Max control; every
                        // other value, including null, gets the plain one.
                        switch (_mb_mkt_7C02_1)
                        {
                            case "B450 TOMAHAWK MAX":
                                Panel_7C02_1_B450_Max = new Animation_MB.UC_Panel_7C02_1_B450_Max();
                                Canvas_DevicePanel.Children.Add(Panel_7C02_1_B450_Max);
                                break;
                            default:
                                Panel_7C02_1_B450 = new Animation_MB.UC_Panel_7C02_1_B450();
                                Canvas_DevicePanel.Children.Add(Panel_7C02_1_B450);
                                break;
                        }
                        break;
                    #endregion

                    #region 7C02_3
                    case "MS-7C02_3":
                        string _mb_mkt_7C02_3 = DataCenter.PlatformInfo.MKT;
                        // This key builds the same control type as the Max branch of the case
                        // above and stores it in the same field, so both keys overwrite
                        // Panel_7C02_1_B450_Max.
                        Panel_7C02_1_B450_Max = new Animation_MB.UC_Panel_7C02_1_B450_Max();
                        Canvas_DevicePanel.Children.Add(Panel_7C02_1_B450_Max);
                        break;
                    #endregion

                    #region 7B89_1
                    case "MS-7B89_1":
                        string _mb_mkt_7B89_1 = DataCenter.PlatformInfo.MKT;
                        // A nested switch picks the Max control for one marketing string and the
                        // plain one for every other value.
                        switch (_mb_mkt_7B89_1)
                        {
                            case "B450M MORTAR MAX":
                                Panel_7B89_1_B450M_Max = new Animation_MB.UC_Panel_7B89_1_B450M_Max();
                                Canvas_DevicePanel.Children.Add(Panel_7B89_1_B450M_Max);
                                break;
                            default:
                                Panel_7B89_1_B450M = new Animation_MB.UC_Panel_7B89_1_B450M();
                                Canvas_DevicePanel.Children.Add(Panel_7B89_1_B450M);
                                break;
                        }
                        break;
                    #endregion

                    #region 7B89_2
                    case "MS-7B89_2":
                        string _mb_mkt_7B89_2 = DataCenter.PlatformInfo.MKT;
                        Panel_7B89_2_B450M = new Animation_MB.UC_Panel_7B89_2_B450M();
                        Canvas_DevicePanel.Children.Add(Panel_7B89_2_B450M);
                        break;
                    #endregion

                    #region 7B90_1
                    case "MS-7B90_1":
                        string _mb_mkt_7B90_1 = DataCenter.PlatformInfo.MKT;
                        Panel_7B90_1_B450M = new Animation_MB.UC_Panel_7B90_1_B450M();
                        Canvas_DevicePanel.Children.Add(Panel_7B90_1_B450M);
                        break;
                    #endregion

                    #region B450 CF
                    case "MS-7B90_2":
                        string _mb_mkt_7B90_2 = DataCenter.PlatformInfo.MKT;
                        Panel_7B90_2_B450M = new Animation_MB.UC_Panel_7B90_2_B450M();
                        Canvas_DevicePanel.Children.Add(Panel_7B90_2_B450M);
                        break;
                    #endregion

                    #region A18, H97
                    case "MS-7A38_3":
                        string _mb_mkt_7A38_3 = DataCenter.PlatformInfo.MKT;
                        // The keys in this region each read the marketing string and then build
                        // one fixed control type; the string does not change the choice.
                        Panel_7A38_3_B450M = new Animation_MB.UC_Panel_7A38_3_B450M();
                        Canvas_DevicePanel.Children.Add(Panel_7A38_3_B450M);
                        break;
                    #endregion

                    #region B85
                    case "MS-7A38_4":
                        string _mb_mkt_7A38_4 = DataCenter.PlatformInfo.MKT;
                        Panel_7A38_4_B450M = new Animation_MB.UC_Panel_7A38_4_B450M();
                        Canvas_DevicePanel.Children.Add(Panel_7A38_4_B450M);
                        break;
                    #endregion

                    #region B85
                    case "MS-7A38_5":
                        string _mb_mkt_7A38_5 = DataCenter.PlatformInfo.MKT;
                        Panel_7A38_5_B450M = new Animation_MB.UC_Panel_7A38_5_B450M();
                        Canvas_DevicePanel.Children.Add(Panel_7A38_5_B450M);
                        break;
                    #endregion

                    #region B85
                    case "MS-7A38_6":
                        string _mb_mkt_7A38_6 = DataCenter.PlatformInfo.MKT;
                        Panel_7A38_6_B450M = new Animation_MB.UC_Panel_7A38_6_B450M();
                        Canvas_DevicePanel.Children.Add(Panel_7A38_6_B450M);
                        break;
                    #endregion

                    #region B85
                    case "MS-7A38_7":
                        string _mb_mkt_7A38_7 = DataCenter.PlatformInfo.MKT;
                        Panel_7A38_7_B450M = new Animation_MB.UC_Panel_7A38_7_B450M();
                        Canvas_DevicePanel.Children.Add(Panel_7A38_7_B450M);
                        break;
                    #endregion

                    #region B85 MAX
                    case "MS-7A38_8":
                        string _mb_mkt_7A38_8 = DataCenter.PlatformInfo.MKT;
                        Panel_7A38_8_B450M_Max = new Animation_MB.UC_Panel_7A38_8_B450M_Max();
                        Canvas_DevicePanel.Children.Add(Panel_7A38_8_B450M_Max);
                        break;
                    #endregion
                    #region MS-7A39_1
                    case "MS-7A39_1":
                        string _mb_mkt_7A39_1 = DataCenter.PlatformInfo.MKT;
                        Panel_7A39_1_A320M = new Animation_MB.UC_Panel_7A39_1_A320M();
                        Canvas_DevicePanel.Children.Add(Panel_7A39_1_A320M);
                        break;
                    #endregion

                    #region A320 R2
                    case "MS-7B84_1":
                        string _mb_mkt_7B84_1 = DataCenter.PlatformInfo.MKT;
                        // One marketing string builds the A320M control and every other value the
                        // B450M one.
                        switch (_mb_mkt_7B84_1)
                        {
                            case "A320M PRO-M2":
                                Panel_7B84_1_A320M = new Animation_MB.UC_Panel_7B84_1_A320M();
                                Canvas_DevicePanel.Children.Add(Panel_7B84_1_A320M);
                                break;
                            default:
                                Panel_7B84_1_B450M = new Animation_MB.UC_Panel_7B84_1_B450M();
                                Canvas_DevicePanel.Children.Add(Panel_7B84_1_B450M);
                                break;
                        }
                        break;
                    #endregion

                    #region A320 R3
                    case "MS-7B84_2":
                        string _mb_mkt_7B84_2 = DataCenter.PlatformInfo.MKT;
                        // A three-way choice: one string reuses the A320M control and field from
                        // the previous case, one builds the Max control, and every other value
                        // falls back to the B450M control, again shared with the previous case.
                        switch (_mb_mkt_7B84_2)
                        {
                            case "A320M PRO-M2 V2":
                                Panel_7B84_1_A320M = new Animation_MB.UC_Panel_7B84_1_A320M();
                                Canvas_DevicePanel.Children.Add(Panel_7B84_1_A320M);
                                break;
                            case "B450M PRO-M2 MAX":
                                Panel_7B84_2_B450M_Max = new Animation_MB.UC_Panel_7B84_2_B450M_Max();
                                Canvas_DevicePanel.Children.Add(Panel_7B84_2_B450M_Max);
                                break;
                            default:
                                Panel_7B84_1_B450M = new Animation_MB.UC_Panel_7B84_1_B450M();
                                Canvas_DevicePanel.Children.Add(Panel_7B84_1_B450M);
                                break;
                        }
                        break;
                    #endregion

                    #region B450 R3
                    case "MS-7C87_1":
                        string _mb_mkt_7C87_1 = DataCenter.PlatformInfo.MKT;
                        // bRainbowSelect is raised here just as in the plain cases; the marketing
                        // string read above plays no part in the choice.
                        bRainbowSelect = true;
                        Panel_7C87_1_B450M = new Animation_MB.UC_Panel_7C87_1_B450M();
                        Canvas_DevicePanel.Children.Add(Panel_7C87_1_B450M);
                        break;
                    #endregion

                    #region 7C37 X570 Chipset
                    case "MS-7C37_1":
                        bRainbowSelect = true;
                        // Wired to the three image callbacks and sized at 1208×1005; this case and
                        // the next key build different types with the same setup.
                        Panel_7C37_1_X570 = new Animation_MB.UC_Panel_7C37_1_X570();
                        Panel_7C37_1_X570.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C37_1_X570.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C37_1_X570.CheckedCallback += ImageChecked;
                        Panel_7C37_1_X570.Width = 1208;
                        Panel_7C37_1_X570.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_7C37_1_X570);
                        break;
                    #endregion
                    case "MS-7C37_2":
                        bRainbowSelect = true;
                        Panel_7C37_2_X570 = new Animation_MB.UC_Panel_7C37_2_X570();
                        Panel_7C37_2_X570.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C37_2_X570.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C37_2_X570.CheckedCallback += ImageChecked;
                        Panel_7C37_2_X570.Width = 1208;
                        Panel_7C37_2_X570.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_7C37_2_X570);
                        break;
                    #region 7C37 X570 Chipset
                    case "MS-7C37_3":
                        bRainbowSelect = true;
                        // This variant is sized but not wired, unlike its two siblings above, so
                        // the image callbacks do not fire for it through this method.
                        Panel_7C37_3_X570 = new Animation_MB.UC_Panel_7C37_3_X570();
                        Panel_7C37_3_X570.Width = 1208;
                        Panel_7C37_3_X570.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_7C37_3_X570);
                        break;
                    #endregion

                    #region 7C34 X570 Chipset
                    case "MS-7C34_1":
                        // The second and last key that reveals Button_OLED; this case also raises
                        // bRainbowSelect and wires and sizes its control.
                        Button_OLED.Visibility = Visibility.Visible;
                        bRainbowSelect = true;
                        Panel_7C34_1_X570 = new Animation_MB.UC_Panel_7C34_1_X570();
                        Panel_7C34_1_X570.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C34_1_X570.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C34_1_X570.CheckedCallback += ImageChecked;
                        Panel_7C34_1_X570.Width = 1208;
                        Panel_7C34_1_X570.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_7C34_1_X570);
                        break;
                    #endregion

                    #region 7C35 X570 Chipset
                    case "MS-7C35_1":
                        bRainbowSelect = true;
                        Panel_7C35_1_X570 = new Animation_MB.UC_Panel_7C35_1_X570();
                        Panel_7C35_1_X570.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C35_1_X570.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C35_1_X570.CheckedCallback += ImageChecked;
                        Panel_7C35_1_X570.Width = 1208;
                        Panel_7C35_1_X570.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_7C35_1_X570);
                        break;
                    #endregion

                    #region 7C35 X570 Chipset
                    case "MS-7C35_2":
                        bRainbowSelect = true;
                        // Unlike its sibling key above, this variant has neither callbacks nor an
                        // explicit size.
                        Panel_7C35_2_X570 = new Animation_MB.UC_Panel_7C35_2_X570();
                        Canvas_DevicePanel.Children.Add(Panel_7C35_2_X570);
                        break;
                    #endregion


                    #region 7C36 X570 Chipset
                    case "MS-7C36_1":
                        bRainbowSelect = true;
                        Panel_7C36_1_X570 = new Animation_MB.UC_Panel_7C36_1_X570();
                        Panel_7C36_1_X570.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C36_1_X570.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C36_1_X570.CheckedCallback += ImageChecked;
                        Panel_7C36_1_X570.Width = 1208;
                        Panel_7C36_1_X570.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_7C36_1_X570);
                        break;
                    #endregion
                    #region 7B93_1 X570 Chipset
                    case "MS-7B93_1":
                        bRainbowSelect = true;
                        // The three cases from here build wired controls with no explicit size,
                        // each keeping its own dimensions.
                        Panel_7B93_1_X570 = new Animation_MB.UC_Panel_7B93_1_X570();
                        Panel_7B93_1_X570.MouseEnterCallback += ImageMouseEnter;
                        Panel_7B93_1_X570.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7B93_1_X570.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7B93_1_X570);
                        break;
                    #endregion
                    #region 7C84_1 X570 Chipset
                    case "MS-7C84_1":
                        bRainbowSelect = true;
                        Panel_7C84_1_X570 = new Animation_MB.UC_Panel_7C84_1_X570();
                        Panel_7C84_1_X570.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C84_1_X570.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C84_1_X570.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7C84_1_X570);
                        break;
                    #endregion

                    #region 7C59_1
                    case "MS-7C59_1":
                        bRainbowSelect = true;
                        Panel_7C59_1_X590 = new Animation_MB.UC_Panel_7C59_1_X590();
                        Panel_7C59_1_X590.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C59_1_X590.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C59_1_X590.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7C59_1_X590);
                        break;
                    #endregion

                    #region 7C60_1
                    case "MS-7C60_1":
                        bRainbowSelect = true;
                        string _mb_mkt_7C60_1 = DataCenter.PlatformInfo.MKT;
                        // bRainbowSelect is raised before the nested switch, so both variants
                        // carry it; one listed string picks the 10G control and anything else the
                        // plain one.
                        switch(_mb_mkt_7C60_1)
                        {
                            case "TRX40 PRO 10G":
                                Panel_7C60_1_X590_10G = new Animation_MB.UC_Panel_7C60_1_X590_10G();
                                Canvas_DevicePanel.Children.Add(Panel_7C60_1_X590_10G);
                                break;
                            default:
                                Panel_7C60_1_X590 = new Animation_MB.UC_Panel_7C60_1_X590();
                                Canvas_DevicePanel.Children.Add(Panel_7C60_1_X590);
                                break;
                        }
                        break;
                    #endregion

                    #region 7C90_1 B550 Chipset
                    case "MS-7C90_1":
                        bRainbowSelect = true;
                        // Wired B550-family controls in this region receive all three callbacks
                        // but no explicit size.
                        Panel_7C90_1_B550 = new Animation_MB.UC_Panel_7C90_1_B550();
                        Panel_7C90_1_B550.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C90_1_B550.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C90_1_B550.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7C90_1_B550);
                        break;
                    #endregion

                    #region 7C91_1 B550 Chipset
                    case "MS-7C91_1":
                        bRainbowSelect = true;
                        Panel_7C91_1_B550 = new Animation_MB.UC_Panel_7C91_1_B550();
                        Panel_7C91_1_B550.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C91_1_B550.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C91_1_B550.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7C91_1_B550);
                        break;
                    #endregion

                    #region 7C91_2 B550 Chipset
                    case "MS-7C91_2":
                        bRainbowSelect = true;
                        Panel_7C91_2_B550 = new Animation_MB.UC_Panel_7C91_2_B550();
                        Panel_7C91_2_B550.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C91_2_B550.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C91_2_B550.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7C91_2_B550);
                        break;
                    #endregion

                    #region 
                    case "MS-7C91_3":
                        bRainbowSelect = true;
                        // This sibling is neither wired nor sized, unlike the two keys above it.
                        Panel_7C91_3_B550 = new Animation_MB.UC_Panel_7C91_3_B550();
                        Canvas_DevicePanel.Children.Add(Panel_7C91_3_B550);
                        break;
                    #endregion

                    #region 7C92_1 B550I Chipset
                    case "MS-7C92_1":
                        bRainbowSelect = true;
                        Panel_7C92_1_B550I = new Animation_MB.UC_Panel_7C92_1_B550I();
                        Canvas_DevicePanel.Children.Add(Panel_7C92_1_B550I);
                        break;
                    #endregion

                    #region 7C94_1 B550 Chipset
                    case "MS-7C94_1":
                        bRainbowSelect = true;
                        // As with the other keys whose constructor takes the marketing string, the
                        // string is passed straight in and nothing here branches on it.
                        Panel_7C94_1_B550 = new Animation_MB.UC_Panel_7C94_1_B550(DataCenter.PlatformInfo.MKT);
                        Canvas_DevicePanel.Children.Add(Panel_7C94_1_B550);
                        break;
                    #endregion

                    #region 7C95_1 B550 Chipset
                    case "MS-7C95_1":
                        bRainbowSelect = true;
                        Panel_7C95_1_B550M = new Animation_MB.UC_Panel_7C95_1_B550M(DataCenter.PlatformInfo.MKT);
                        Canvas_DevicePanel.Children.Add(Panel_7C95_1_B550M);
                        break;
                    #endregion

                    #region 7C95_2 B550M Chipset
                    case "MS-7C95_2":
                        bRainbowSelect = true;
                        Panel_7C95_2_B550M = new Animation_MB.UC_Panel_7C95_2_B550M();
                        Canvas_DevicePanel.Children.Add(Panel_7C95_2_B550M);
                        break;
                    #endregion
                    #region 7C56_1 B550 Chipset
                    case "MS-7C56_1":
                        bRainbowSelect = true;
                        Panel_7C56_1_B550 = new Animation_MB.UC_Panel_7C56_1_B550();
                        Panel_7C56_1_B550.MouseEnterCallback += ImageMouseEnter;
                        Panel_7C56_1_B550.MouseLeaveCallback += ImageMouseLeave;
                        Panel_7C56_1_B550.CheckedCallback += ImageChecked;
                        Canvas_DevicePanel.Children.Add(Panel_7C56_1_B550);
                        break;
                    #endregion

                    #region 7C56_2 B550M Chipset
                    case "MS-7C56_2":
                        bRainbowSelect = true;
                        Panel_7C56_2_B550 = new Animation_MB.UC_Panel_7C56_2_B550();
                        Canvas_DevicePanel.Children.Add(Panel_7C56_2_B550);
                        break;
                    #endregion

                    #region 7D14_1 
                    case "MS-7D14_1":
                        bRainbowSelect = true;
                        // The two keys in this region both hand the marketing string to their
                        // constructors, each to a different control type.
                        Panel_7D14_1_B550M = new Animation_MB.UC_Panel_7D14_1_B550M(DataCenter.PlatformInfo.MKT);
                        Canvas_DevicePanel.Children.Add(Panel_7D14_1_B550M);
                        break;
                    #endregion

                    #region 7D14_2 
                    case "MS-7D14_2":
                        bRainbowSelect = true;
                        Panel_7D14_2_B550M = new Animation_MB.UC_Panel_7D14_2_B550M(DataCenter.PlatformInfo.MKT);
                        Canvas_DevicePanel.Children.Add(Panel_7D14_2_B550M);
                        break;
                    #endregion

                    #region PELRAVEL-7D13_1 (B550-A PRO) B550 Chipset
                    case "MS-7D13_1":
                        bRainbowSelect = true;
                        // Built plain, with bRainbowSelect raised and no callbacks.
                        Panel_7D13_1_B550 = new Animation_MB.UC_Panel_7D13_1_B550();
                        Canvas_DevicePanel.Children.Add(Panel_7D13_1_B550);
                        break;
                    #endregion

                    #region PELRAVEL-7D13_2 (B550M/A320M/A520M) B550 Chipset
                    // Two stacked labels share Panel_7D13_2_B550, so both keys produce the same
                    // preview.
                    case "MS-7D13_2":
                    case "MS-7D13_3":
                        bRainbowSelect = true;
                        Panel_7D13_2_B550 = new Animation_MB.UC_Panel_7D13_2_B550();
                        Canvas_DevicePanel.Children.Add(Panel_7D13_2_B550);
                        break;
                    #endregion

                    #region 7D49
                    case "MS-7D49_1":
                        bRainbowSelect = true;
                        // The two keys here each build their own control type with bRainbowSelect
                        // raised.
                        Panel_7D49_1_A520M = new Animation_MB.UC_Panel_7D49_1_A520M();
                        Canvas_DevicePanel.Children.Add(Panel_7D49_1_A520M);
                        break;
                    #endregion

                    #region 7D49
                    case "MS-7D49_2":
                        bRainbowSelect = true;
                        Panel_7D49_2_A520M = new Animation_MB.UC_Panel_7D49_2_A520M();
                        Canvas_DevicePanel.Children.Add(Panel_7D49_2_A520M);
                        break;
                    #endregion

                    #region 1462
                    case "VID_1462&PID_1562":
                        string _mb_mkt_NB_1562 = DataCenter.PlatformInfo.MKT;
                        // The marketing string is lowercased before IndexOf, so the substring test
                        // ignores letter case; a string containing the substring gets
                        // Panel_NB_1562 and any other gets Panel_NB_17Lx. A null MKT makes ToLower
                        // throw, so this key needs PlatformInfo.MKT to be set.
                        if (_mb_mkt_NB_1562.ToLower().IndexOf("stealth") > -1)
                        {
                            Panel_NB_1562 = new Animation_MB.UC_Panel_NB_1562();
                            Canvas_DevicePanel.Children.Add(Panel_NB_1562);
                        }
                        else
                        {
                            Panel_NB_17Lx = new Animation_MB.UC_Panel_NB_17Lx();
                            Canvas_DevicePanel.Children.Add(Panel_NB_17Lx);
                        }
                        break;
                    #endregion

                    #region 1080Ti
                    // These labels are long hexadecimal keys compared as plain strings. The blank
                    // lines between them only group them visually; they do not end the label list,
                    // so every label down to the code below shares the same section.
                    case "10DE1B0636011462":
                    case "10DE1B0636021462":
                    case "10DE1B0636031462":

                    case "10DE1B8033621462":
                    case "10DE1B8033631462":
                    case "10DE1B8033651462":

                    case "10DE1B8133061462":
                    case "10DE1B8133021462":
                    case "10DE1B8133041462":

                    case "10DE1C0332801462":
                    case "10DE1C0332811462":
                    case "10DE1C0332821462":

                    case "10DE1C0232841462":
                    case "10DE1C0232851462":
                    case "10DE1C0232861462":

                    case "10DE1B82C3011462":
                    case "10DE1B82C3021462":
                    case "10DE1B82C3031462":

                    case "10DE1B82330F1462":
                    case "10DE1B82C3001462":

                    case "10DE1B82C3051462":
                    case "10DE1B82C3061462":

                    case "10DE1C0632891462":
                    case "10DE1C06328A1462":

                    case "10DE1B83328D1462":
                    case "10DE1B83328E1462":
                        bRainbowSelect = true;
                        // A back and a front view are both constructed, but only the back view is
                        // added to the canvas; the front view is held in its field.
                        Panel_1080Ti_Gaming_Back = new Animation_VGA.UC_Panel_1080Ti_Gaming_Back();
                        Panel_1080Ti_Gaming_Front = new Animation_VGA.UC_Panel_1080Ti_Gaming_Front();
                        Canvas_DevicePanel.Children.Add(Panel_1080Ti_Gaming_Back);
                        // The flip checkbox is shown for keys that build a back/front pair. Across
                        // these paired cases IsChecked is true whenever the back view is the one
                        // added and false whenever the front view is added, so a new pair case
                        // should keep that match.
                        CheckBox_Flip.Visibility = Visibility.Visible;
                        CheckBox_Flip.IsChecked = true;
                        break;
                    #endregion

                    #region 1080Ti

                    // This group builds the same back/front pair as the group above but leaves
                    // bRainbowSelect false, so the two groups differ only in that flag.
                    case "100267DF34171462MSV34113F0"://1080Ti AERO
                    case "100267DF34171462MSV34113F1"://1080Ti AERO
                    case "100267DF34171462MSV34113F2"://1080Ti AERO
                    case "100267DF34161462MSV34113F3"://1080Ti AERO+
                    case "100267DF34161462MSV34113F4"://1080Ti AERO+
                    case "100267DF34161462MSV34113F5"://1080Ti AERO+
                    case "100267DF34191462MSV34130F0"://1080Ti AERO OC
                    case "100267DF34191462MSV34130F1"://1080Ti AERO OC
                    case "100267DF34191462MSV34130F2"://1080Ti AERO OC
                    case "10DE1C8233501462"://1080Ti AERO
                    case "10DE1C8233511462"://1080Ti AERO
                    case "10DE1C8233521462"://1080Ti AERO
                    case "10DE1C8133531462"://1080Ti AERO+
                    case "10DE1C8133541462"://1080Ti AERO+
                    case "10DE1C8133551462"://1080Ti AERO+
                    case "10DE1B0636051462"://1080Ti Gaming
                    case "100267DF341C1462"://1080Ti AERO OC
                    case "100267DF341D1462":
                        Panel_1080Ti_Gaming_Back = new Animation_VGA.UC_Panel_1080Ti_Gaming_Back();
                        Panel_1080Ti_Gaming_Front = new Animation_VGA.UC_Panel_1080Ti_Gaming_Front();
                        Canvas_DevicePanel.Children.Add(Panel_1080Ti_Gaming_Back);
                        CheckBox_Flip.Visibility = Visibility.Visible;
                        CheckBox_Flip.IsChecked = true;
                        break;
                    #endregion

                    #region 1660Ti, 1660, 1650

                    case "10DE1C038C941462"://1660Ti TORX
                    case "10DE1C028C951462"://1660 TORX
                    case "10DE1C068C9A1462"://1650 Super AERO
                    case "10DE1C028C9B1462"://1650 Super GAMING X 4G
                    case "10DE1C038C9B1462"://1660Ti Super GAMING X 6G
                    case "10DE1C068C9B1462":
                        // A different back/front pair is used here, again with the back view added
                        // and the checkbox checked, and without bRainbowSelect.
                        Panel_Duke_Back = new Animation_VGA.UC_Panel_Duke_Back();
                        Panel_Duke_Front = new Animation_VGA.UC_Panel_Duke_Front();
                        Canvas_DevicePanel.Children.Add(Panel_Duke_Back);
                        CheckBox_Flip.Visibility = Visibility.Visible;
                        CheckBox_Flip.IsChecked = true;
                        break;
                        #endregion

                    #region 1080, 1070, 1060

                    case "10DE1B8033691462"://1080 Ventus OC
                    case "10DE1B06360A1462"://1060 Ventus 2X OC
                    case "10DE1B8133091462"://1070 Ventus OC
                    case "10DE1B82C3041462"://1070 PCIe Gaming

                        // These keys use the same pair as the group above; the only difference is
                        // that bRainbowSelect is raised.
                        bRainbowSelect = true;
                        Panel_Duke_Back = new Animation_VGA.UC_Panel_Duke_Back();
                        Panel_Duke_Front = new Animation_VGA.UC_Panel_Duke_Front();
                        Canvas_DevicePanel.Children.Add(Panel_Duke_Back);
                        CheckBox_Flip.Visibility = Visibility.Visible;
                        CheckBox_Flip.IsChecked = true;
                        break;
                    #endregion

                    #region 1080, 1070

                    case "10DE1B8033611462"://1080 ARMOR OC
                    case "10DE1B80336A1462"://1080 ARMOR
                    case "10DE1B8133031462"://1070 ARMOR
                    case "10DE1B8133051462"://1070 GAMING OC
                    case "10DE1B81330C1462"://1070Ti ARMOR
                    case "10DE1B81330D1462"://1070Ti ARMOR 8G
                    case "10DE1B0636041462":
                        bRainbowSelect = true;
                        // The back view here is a second variant of the back control, paired with
                        // the same front control type and field used by the first 1080Ti groups.
                        Panel_1080Ti_Gaming_Back2 = new Animation_VGA.UC_Panel_1080Ti_Gaming_Back2();
                        Panel_1080Ti_Gaming_Front = new Animation_VGA.UC_Panel_1080Ti_Gaming_Front();
                        Canvas_DevicePanel.Children.Add(Panel_1080Ti_Gaming_Back2);
                        CheckBox_Flip.Visibility = Visibility.Visible;
                        CheckBox_Flip.IsChecked = true;
                        break;
                    #endregion

                    #region 1060LN

                    case "10DE1B0636601462":
                    case "10DE1B0636611462":
                    case "10DE1B0636621462":
                    case "10DE1B0636641462":
                        bRainbowSelect = true;
                        Panel_1080Ti_Lightning_Back = new Animation_VGA.UC_Panel_1080Ti_Lightning_Back();
                        Panel_1080Ti_Lightning_Front = new Animation_VGA.UC_Panel_1080Ti_Lightning_Front();
                        // Canvas.SetTop with -20 lifts the back view 20 units above the canvas top
                        // edge; the front view is given no offset here.
                        Canvas.SetTop(Panel_1080Ti_Lightning_Back, -20);
                        Canvas_DevicePanel.Children.Add(Panel_1080Ti_Lightning_Back);
                        CheckBox_Flip.Visibility = Visibility.Visible;
                        CheckBox_Flip.IsChecked = true;
                        break;
                    #endregion

                    #region 1080Ti OC

                    case "10DE1B06360B1462":
                    case "10DE1B06360C1462":
                    case "10DE1B06360D1462":
                        bRainbowSelect = true;
                        Panel_1080Ti_TRIO_Back = new Animation_VGA.UC_Panel_1080Ti_TRIO_Back();
                        Panel_1080Ti_TRIO_Front = new Animation_VGA.UC_Panel_1080Ti_TRIO_Front();
                        Canvas_DevicePanel.Children.Add(Panel_1080Ti_TRIO_Back);
                        CheckBox_Flip.Visibility = Visibility.Visible;
                        CheckBox_Flip.IsChecked = true;
                        break;
                    #endregion

                    #region 2080Ti

                    case "10DE1E07371E1462":
                    case "10DE1E0737151462":
                    case "10DE1E0737161462":
                    case "10DE1E8737261462":
                    case "10DE1E8737271462":
                    case "10DE1E82372E1462":
                    case "10DE1E81C7241462":
                    case "10DE1E81C7251462":
                    case "10DE1E84C7261462":
                    case "10DE1E84C7271462":
                    case "10DE1E8437B61462":
                    case "10DE1E8137B91462":
                    case "10DE1E8137BA1462":
                        bRainbowSelect = true;
                        Panel_2080Ti_TRIO_Back = new Animation_VGA.UC_Panel_2080Ti_TRIO_Back();
                        Panel_2080Ti_TRIO_Front = new Animation_VGA.UC_Panel_2080Ti_TRIO_Front();
                        // Both views of this pair get the 1392×1156 size, but the front view is
                        // the one added, so the checkbox starts unchecked to match.
                        Panel_2080Ti_TRIO_Back.Width = 1392;
                        Panel_2080Ti_TRIO_Back.Height = 1156;
                        Panel_2080Ti_TRIO_Front.Width = 1392;
                        Panel_2080Ti_TRIO_Front.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_2080Ti_TRIO_Front);
                        CheckBox_Flip.Visibility = Visibility.Visible;
                        CheckBox_Flip.IsChecked = false;
                        break;
                    #endregion

                    #region 2080Ti LIGNTNING

                    case "10DE1E0737701462":
                    case "10DE1E0737711462":
                    case "10DE1E0737721462":
                        // The two VGA-specific buttons are made visible only for these three keys;
                        // every other device leaves them collapsed from the start of the method.
                        Button_VGA_OLED.Visibility = Visibility.Visible;
                        Button_VGA_Persistence.Visibility = Visibility.Visible;
                        bRainbowSelect = true;
                        Panel_2080Ti_LIGNTNING = new Animation_VGA.UC_Panel_2080Ti_LIGNTNING();
                        // A single view, not a pair, so CheckBox_Flip stays collapsed for these
                        // keys.
                        Panel_2080Ti_LIGNTNING.Width = 1208;
                        Panel_2080Ti_LIGNTNING.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_2080Ti_LIGNTNING);
                        break;
                    #endregion

                    #region 2080Ti DUKE
                    case "10DE1E0437101462":
                    case "10DE1E0737101462":
                    case "10DE1E07371B1462":
                    case "10DE1E8737211462":
                    case "10DE1E8237211462":
                    case "10DE1E84C7281462":
                    case "10DE1F0737301462":
                        bRainbowSelect = true;
                        // Another single-view control sized at 1392×1156 with no flip checkbox.
                        Panel_2080Ti_DUKE = new Animation_VGA.UC_Panel_2080Ti_DUKE();
                        Panel_2080Ti_DUKE.Width = 1392;
                        Panel_2080Ti_DUKE.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_2080Ti_DUKE);
                        break;
                    #endregion

                    #region 2080Ti SEA
                    case "10DE1E0737171462":
                    case "10DE1E0737191462":
                        bRainbowSelect = true;
                        // The two single-view controls in this region and the next share the
                        // 1392×1156 size but are separate types in separate fields.
                        Panel_2080Ti_SEA = new Animation_VGA.UC_Panel_2080Ti_SEA();
                        Panel_2080Ti_SEA.Width = 1392;
                        Panel_2080Ti_SEA.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_2080Ti_SEA);
                        break;
                    #endregion

                    #region 2080
                    case "10DE1E8737281462":
                    case "10DE1E07C72E1462":
                    case "10DE1E87372A1462":
                    case "10DE1E81C72E1462":
                    case "10DE1E81C72F1462":
                        bRainbowSelect = true;
                        Panel_2080_SEA = new Animation_VGA.UC_Panel_2080_SEA();
                        Panel_2080_SEA.Width = 1392;
                        Panel_2080_SEA.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_2080_SEA);
                        break;
                    #endregion

                    #region 2080Ti Gaming

                    case "10DE1F0737321462":
                    case "10DE1F0737331462":
                    case "10DE1F0237331462":
                    case "10DE1F02C7501462":
                    case "10DE1F0837381462":
                    case "10DE1F0837391462":
                    case "10DE1E84373E1462":
                    case "10DE1E84373F1462":
                    case "10DE1E89373E1462":
                    case "10DE1E89373F1462":
                    case "10DE1F08373E1462":
                    case "10DE1F08373F1462":
                        bRainbowSelect = true;
                        // Both views are sized, and the back view is the one added, so the
                        // checkbox is checked.
                        Panel_2080Ti_GAMING_Back = new Animation_VGA.UC_Panel_2080Ti_GAMING_Back();
                        Panel_2080Ti_GAMING_Front = new Animation_VGA.UC_Panel_2080Ti_GAMING_Front();
                        Panel_2080Ti_GAMING_Back.Width = 1392;
                        Panel_2080Ti_GAMING_Back.Height = 1156;
                        Panel_2080Ti_GAMING_Front.Width = 1392;
                        Panel_2080Ti_GAMING_Front.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_2080Ti_GAMING_Back);
                        CheckBox_Flip.Visibility = Visibility.Visible;
                        CheckBox_Flip.IsChecked = true;
                        break;
                    #endregion

                    #region 2080Ti GAMING OC

                    case "10DE1F0737341462":
                    case "10DE1F02C7511462":
                    case "10DE1F0237341462":
                    case "10DE1F06C7541462":
                    case "10DE1E84C7301462":
                        bRainbowSelect = true;
                        // Only a back view is built for these keys, so there is nothing to flip
                        // and CheckBox_Flip stays collapsed.
                        Panel_2080Ti_ARMOR_Back = new Animation_VGA.UC_Panel_2080Ti_ARMOR_Back();
                        Panel_2080Ti_ARMOR_Back.Width = 1392;
                        Panel_2080Ti_ARMOR_Back.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_2080Ti_ARMOR_Back);
                        break;
                    #endregion

                    #region 2060

                    case "10DE1F0837521462":
                    case "10DE1F0837531462":
                    case "10DE1F0837541462":
                    case "10DE1E8937521462":
                    case "10DE1E8937541462":
                    case "10DE2182375A1462":
                    case "10DE2182375B1462":
                    case "10DE2182375C1462":
                    case "10DE218437901462":
                    case "10DE218437911462":
                    case "10DE1F06C7521462":
                    case "10DE1F06C7531462":
                    case "10DE21C4C7581462":
                    case "10DE21C4C7591462":
                        bRainbowSelect = true;
                        // A single view sized at 1392×1156 with bRainbowSelect raised; no flip.
                        Panel_2060_GAMING = new Animation_VGA.UC_Panel_2060_GAMING();
                        Panel_2060_GAMING.Width = 1392;
                        Panel_2060_GAMING.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_2060_GAMING);
                        break;
                    #endregion

                    #region 1650, 1650Super(TU117)

                    case "10DE1F8238701462"://1650 GAMING OC
                    case "10DE1F8238711462"://1650 GAMING OC
                    case "10DE1F8238001462"://1650 GAMING X 4G
                    case "10DE1F8238011462"://1650 MINI ITX OC 4G
                    case "10DE218738501462"://1650 Super GAMING 4G
                    case "10DE218738511462"://1650 Super GAMING X 4G
                    case "10DE218838501462"://1650 Super AERO ITX OC 4G
                    case "10DE218838511462":
                        // This group leaves bRainbowSelect false, unlike most graphics-card groups
                        // around it.
                        Panel_TU117 = new Animation_VGA.UC_Panel_TU117();
                        Panel_TU117.Width = 1392;
                        Panel_TU117.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_TU117);
                        break;
                    #endregion

                    #region NV - 1660
                    case "10DE1E0712A410DE":
                    case "10DE1E8712A610DE":
                        // Two keys share this control; it has no explicit size and no flag.
                        Panel_NV_Public = new Animation_VGA.UC_Panel_NV_Public();
                        Canvas_DevicePanel.Children.Add(Panel_NV_Public);
                        break;
                    #endregion

                    #region 5700 XT

                    case "1002731F38161462":
                    case "1002731F38171462":
                    case "1002731F38181462":
                    case "1002731F38191462":
                    case "1002734038201462":
                    case "1002734038211462":
                    case "1002731FC8101462":
                    case "1002731FC8111462":
                        bRainbowSelect = true;
                        // Only a back view is built and no flip checkbox is shown for this group.
                        Panel_5700_GAMING_Back = new Animation_VGA.UC_Panel_5700_GAMING_Back();
                        Canvas_DevicePanel.Children.Add(Panel_5700_GAMING_Back);
                        break;
                    #endregion

                    #region 3080

                    case "10DE220638821462":
                    case "10DE220638831462":
                        bRainbowSelect = true;
                        // Here the front view is the one added, so the checkbox starts unchecked.
                        Panel_3080_TRIO_Back = new Animation_VGA.UC_Panel_3080_TRIO_Back();
                        Panel_3080_TRIO_Front = new Animation_VGA.UC_Panel_3080_TRIO_Front();
                        Canvas_DevicePanel.Children.Add(Panel_3080_TRIO_Front);
                        CheckBox_Flip.Visibility = Visibility.Visible;
                        CheckBox_Flip.IsChecked = false;
                        break;
                    #endregion

                    #region 3080 Suprim

                    case "10DE220438861462":
                    case "10DE220438821462":
                    case "10DE220438831462":
                    case "10DE220638971462":
                    case "10DE220638941462":
                    case "10DE220638951462":
                        bRainbowSelect = true;
                        // Same arrangement as the region above with a different pair: front added,
                        // checkbox unchecked.
                        Panel_3080_TRIO_Suprim_Back = new Animation_VGA.UC_Panel_3080_TRIO_Suprim_Back();
                        Panel_3080_TRIO_Suprim_Front = new Animation_VGA.UC_Panel_3080_TRIO_Suprim_Front();
                        Canvas_DevicePanel.Children.Add(Panel_3080_TRIO_Suprim_Front);
                        CheckBox_Flip.Visibility = Visibility.Visible;
                        CheckBox_Flip.IsChecked = false;
                        break;
                    #endregion

                    #region 3080-S 3080-X Trio

                    case "10DE248439011462":
                    case "10DE248439021462":
                    case "10DE2484390C1462":
                    case "10DE220538881462":
                    case "10DE220538891462":
                    case "10DE220838971462":
                        bRainbowSelect = true;
                        // This group uses a second back variant but the same front control type
                        // and field as the group above, and again adds the front.
                        Panel_3080_TRIO_Suprim_Back2 = new Animation_VGA.UC_Panel_3080_TRIO_Suprim_Back2();
                        Panel_3080_TRIO_Suprim_Front = new Animation_VGA.UC_Panel_3080_TRIO_Suprim_Front();
                        Canvas_DevicePanel.Children.Add(Panel_3080_TRIO_Suprim_Front);
                        CheckBox_Flip.Visibility = Visibility.Visible;
                        CheckBox_Flip.IsChecked = false;
                        break;
                    #endregion

                    #region 3080 Gaming

                    case "10DE220438841462":
                    case "10DE220438851462":
                    case "10DE220638841462":
                    case "10DE220638851462":
                    case "10DE220638921462":
                    case "10DE220638931462":

                    // Several blank-line-separated sub-groups of labels all share this single
                    // section.
                    case "10DE248439031462":
                    case "10DE248439041462":

                    case "10DE248639031462":
                    case "10DE248639041462":

                    case "10DE220538841462":
                    case "10DE220538851462":

                    case "10DE250339031462":
                    case "10DE250339041462":
                    case "10DE250439031462":
                    case "10DE250439041462":
                    case "10DE2206389B1462":
                    case "10DE2208389B1462":
                        bRainbowSelect = true;
                        // Only the front view is built here, with no flip checkbox.
                        Panel_3080_TRIO_ND_Front = new Animation_VGA.UC_Panel_3080_TRIO_ND_Front();
                        Canvas_DevicePanel.Children.Add(Panel_3080_TRIO_ND_Front);
                        break;
                    #endregion
                    #region 3080 Gaming
                    case "10DE248639731462":
                    case "10DE248639741462":

                    case "10DE250339761462":
                    case "10DE250339771462":
                    case "10DE250439761462":
                    case "10DE250439771462":

                    case "10DE250339781462":
                    case "10DE250339791462":
                    case "10DE258350011462":
                        bRainbowSelect = true;
                        // The constructor takes a string tag; the AMD-keyed case further down
                        // builds the same control with a different tag and stores it in the same
                        // Panel_3080_TRIO_NB_Front field.
                        Panel_3080_TRIO_NB_Front = new Animation_VGA.UC_Panel_3080_TRIO_NB_Front("NV");
                        Canvas_DevicePanel.Children.Add(Panel_3080_TRIO_NB_Front);
                        break;
                    #endregion
                    #region NV3000
                    case "10DE2206146710DE":
                        // Both keys build the same control type into the same field and differ
                        // only in the integer passed to the constructor.
                        Panel_NV3000 = new Animation_VGA.UC_Panel_NV3000(3080);
                        Panel_NV3000.Width = 1392;
                        Panel_NV3000.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_NV3000);
                        break;
                    case "10DE2204147D10DE":
                        Panel_NV3000 = new Animation_VGA.UC_Panel_NV3000(3090);
                        Panel_NV3000.Width = 1392;
                        Panel_NV3000.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_NV3000);                        
                        break;
                    #endregion

                    #region 6800 TRIO

                    case "100273BF39511462":
                    case "100273BF39521462":
                    case "100273BF39531462":

                    case "100273BF39611462":
                    case "100273BF39621462":
                        bRainbowSelect = true;
                        // This group builds a single front-view control with bRainbowSelect
                        // raised, without a flip checkbox.
                        Panel_6800_TRIO_ND_Front = new Animation_VGA.UC_Panel_6800_TRIO_ND_Front();
                        Canvas_DevicePanel.Children.Add(Panel_6800_TRIO_ND_Front);
                        break;
                    #endregion

                    #region 6800 TRIO NB

                    case "100273DF39811462":
                        bRainbowSelect = true;
                        // Same control type and field as the NB-front case above, built with a
                        // different string tag for this key.
                        Panel_3080_TRIO_NB_Front = new Animation_VGA.UC_Panel_3080_TRIO_NB_Front("AMD");
                        Canvas_DevicePanel.Children.Add(Panel_3080_TRIO_NB_Front);
                        break;
                    #endregion
                    #region Pheonix 100273FF50201462
                    case "100273FF50201462":
                        // Built plain, with no size, flag or flip checkbox.
                        Panel_P120_GAMING_Front = new Animation_VGA.UC_Panel_P120_GAMING_Front();
                        Canvas_DevicePanel.Children.Add(Panel_P120_GAMING_Front);
                        break;
                    #endregion

                    #region 3rd KeyBoard
                    case "VID_2516&PID_003B"://Cougar Vantar RGB KeyBoard 金屬白色
                    case "VID_28DA&PID_1101"://CORSAIR K70 LUX RGB Mechanical Gaming Black
                    case "VID_1B1C&PID_1B20"://CORSAIR STRAFE RGB Mechanical Gaming KeyBoard
                    case "VID_1B1C&PID_1B2D"://CORSAIR K95 RGB PLATINUM Mechanical Gaming SWITCH
                    case "VID_1B1C&PID_1BKB"://CORSAIR K68 RGB Mechanical Gaming Black
                    case "VID_1532&PID_0221":
                        // The same keyboard control at the largest size, 1620×1348, is also what
                        // the fallback builds for the keyboard category when no specific key
                        // matches.
                        Panel_KeyBoard = new Animation_3rd.UC_Panel_KeyBoard();
                        Panel_KeyBoard.Width = 1620;
                        Panel_KeyBoard.Height = 1348;
                        Canvas_DevicePanel.Children.Add(Panel_KeyBoard);
                        break;
                    #endregion

                    #region 3rd GK80
                    case "VID_0D22&PID_0B80":
                        // The keyboard cases in this block all use the largest 1620×1348 size.
                        Panel_GK80 = new Animation_3rd.UC_Panel_GK80();
                        Panel_GK80.Width = 1620;
                        Panel_GK80.Height = 1348;
                        Canvas_DevicePanel.Children.Add(Panel_GK80);
                        break;
                    #endregion

                    #region 3rd GK70
                    case "VID_0D22&PID_0B70":
                        Panel_GK70 = new Animation_3rd.UC_Panel_GK70();
                        Panel_GK70.Width = 1620;
                        Panel_GK70.Height = 1348;
                        Canvas_DevicePanel.Children.Add(Panel_GK70);
                        break;
                    #endregion

                    #region 3rd GK40
                    case "VID_0DB0&PID_0B40":
                        Panel_GK40 = new Animation_3rd.UC_Panel_GK40();
                        Panel_GK40.Width = 1620;
                        Panel_GK40.Height = 1348;
                        Canvas_DevicePanel.Children.Add(Panel_GK40);
                        break;
                    #endregion

                    #region 3rd GK50

                    case "VID_0DB0&PID_0B50":
                        Panel_GK50 = new Animation_3rd.UC_Panel_GK50();
                        Panel_GK50.Width = 1620;
                        Panel_GK50.Height = 1348;
                        Canvas_DevicePanel.Children.Add(Panel_GK50);
                        break;
                    #endregion

                    #region 3rd GK60

                    case "VID_0DB0&PID_0B60":
                        Panel_GK60 = new Animation_3rd.UC_Panel_GK60();
                        Panel_GK60.Width = 1620;
                        Panel_GK60.Height = 1348;
                        // A negative top margin of 200 moves this control up from the canvas
                        // origin; the same offset is applied for the next key.
                        Panel_GK60.Margin = new Thickness(0, -200, 0, 0);
                        Canvas_DevicePanel.Children.Add(Panel_GK60);
                        break;
                    #endregion

                    #region 3rd GK30
                    case "VID_0DB0&PID_0B30":
                        Panel_GK30 = new Animation_3rd.UC_Panel_GK30();
                        Panel_GK30.Width = 1620;
                        Panel_GK30.Height = 1348;
                        Panel_GK30.Margin = new Thickness(0, -200, 0, 0);
                        Canvas_DevicePanel.Children.Add(Panel_GK30);
                        break;
                    #endregion
                    #region 3rd GK50LP
                    case "VID_0DB0&PID_0B5A":
                        bRainbowSelect = true;
                        // canComboDirection is shown for this and a few other peripheral keys.
                        // Multimedia.Device_GK50LP.Init runs before the language-specific list
                        // call, so the list is built only after initialisation.
                        canComboDirection.Visibility = Visibility.Visible;
                        Panel_GK50LP = new Animation_3rd.UC_Panel_GK50LP();
                        Multimedia.Device_GK50LP.Init();
                        // The language value picks which Multimedia list is built: US and KR share
                        // the US list, EU and JP each have their own, and any other language value
                        // calls none of the three.
                        if (Class_GK50LP.Language == Class_GK50LP.EnumLanguage.US || Class_GK50LP.Language == Class_GK50LP.EnumLanguage.KR)
                        {
                            Multimedia.List_GK50LP_US();
                        }
                        else if (Class_GK50LP.Language == Class_GK50LP.EnumLanguage.EU)
                        {
                            Multimedia.List_GK50LP_EU();
                        }
                        else if (Class_GK50LP.Language == Class_GK50LP.EnumLanguage.JP)
                        {
                            Multimedia.List_GK50LP_JP();
                        }
                        Canvas_DevicePanel.Children.Add(Panel_GK50LP);
                        break;
                    #endregion
                    #region 3rd GK50ELITE
                    case "VID_0DB0&PID_0B5B":
                        bRainbowSelect = true;
                        canComboDirection.Visibility = Visibility.Visible;
                        Panel_GK50ELITE = new Animation_3rd.UC_Panel_GK50ELITE();
                        // Same sequence as the GK50LP case: raise bRainbowSelect, show the
                        // direction combo, initialise the device, then build the list that matches
                        // its language.
                        Multimedia.Device_GK50ELITE.Init();
                        if (Class_GK50ELITE.Language == Class_GK50ELITE.EnumLanguage.US || Class_GK50ELITE.Language == Class_GK50ELITE.EnumLanguage.KR)
                        {
                            Multimedia.List_GK50ELITE_US();
                        }
                        else if (Class_GK50ELITE.Language == Class_GK50ELITE.EnumLanguage.EU)
                        {
                            Multimedia.List_GK50ELITE_EU();
                        }
                        else if (Class_GK50ELITE.Language == Class_GK50ELITE.EnumLanguage.JP)
                        {
                            Multimedia.List_GK50ELITE_JP();
                        }
                        Canvas_DevicePanel.Children.Add(Panel_GK50ELITE);
                        break;
                    #endregion
                    #region 3rd GK50LP_TKL
                    case "VID_0DB0&PID_0B5C":
                        bRainbowSelect = true;
                        canComboDirection.Visibility = Visibility.Visible;
                        Panel_GK50LP_TKL = new Animation_3rd.UC_Panel_GK50LP_TKL();
                        // Same sequence again for this device's own class and list methods; a
                        // language other than the four tested builds no list.
                        Multimedia.Device_GK50LP_TKL.Init();
                        if (Class_GK50LP_TKL.Language == Class_GK50LP_TKL.EnumLanguage.US || Class_GK50LP_TKL.Language == Class_GK50LP_TKL.EnumLanguage.KR)
                        {
                            Multimedia.List_GK50LP_TKL_US();
                        }
                        else if (Class_GK50LP_TKL.Language == Class_GK50LP_TKL.EnumLanguage.EU)
                        {
                            Multimedia.List_GK50LP_TKL_EU();
                        }
                        else if (Class_GK50LP_TKL.Language == Class_GK50LP_TKL.EnumLanguage.JP)
                        {
                            Multimedia.List_GK50LP_TKL_JP();
                        }
                        Canvas_DevicePanel.Children.Add(Panel_GK50LP_TKL);
                        break;
                    #endregion
                    #region 3rd GK71
                    case "VID_0DB0&PID_0B7A":
                        bRainbowSelect = true;
                        canComboDirection.Visibility = Visibility.Visible;
                        Panel_GK71 = new Animation_3rd.UC_Panel_GK71();
                        // The last keyboard case with this sequence; its language test uses its
                        // own class, so the four devices can differ in language.
                        Multimedia.Device_GK71.Init();
                        if (Class_GK71.Language == Class_GK71.EnumLanguage.US || Class_GK71.Language == Class_GK71.EnumLanguage.KR)
                        {
                            Multimedia.List_GK71_US();
                        }
                        else if (Class_GK71.Language == Class_GK71.EnumLanguage.EU)
                        {
                            Multimedia.List_GK71_EU();
                        }
                        else if (Class_GK71.Language == Class_GK71.EnumLanguage.JP)
                        {
                            Multimedia.List_GK71_JP();
                        }
                        Canvas_DevicePanel.Children.Add(Panel_GK71);
                        break;
                    #endregion

                    #region 3rd GM20
                    case "VID_0DB0&PID_0D20":
                        Panel_GM20 = new Animation_3rd.UC_Panel_GM20();
                        // A mid-sized control with no flags.
                        Panel_GM20.Width = 1392;
                        Panel_GM20.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_GM20);
                        break;
                    #endregion

                    #region 3rd Mouse
                    case "VID_28DA&PID_3101"://CORSAIR M65 RGB ELITE Tunable FPS
                    case "VID_1B1C&PID_1B1E"://CORSAIR Gaming M65 PRO RGB
                    case "VID_1B1C&PID_1B3E"://CORSAIR IRONCLAW RGB GAMING
                    case "VID_1B1C&PID_1B34"://CORSAIR SCIMITAR PRO RGB MOUSE
                    case "VID_1B1C&PID_1BMS"://CORSAIR M65 RGB ELITE
                    case "VID_1532&PID_0060":
                        // The same mouse control at 1392×1156 is what the fallback builds for the
                        // mouse category.
                        Panel_Mouse = new Animation_3rd.UC_Panel_Mouse();
                        Panel_Mouse.Width = 1392;
                        Panel_Mouse.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_Mouse);
                        break;
                    #endregion

                    #region 3rd GM
                    case "VID_0D22&PID_0D60":

                    case "VID_0D22&PID_0D7A":
                    case "VID_0D22&PID_0D70":

                    case "VID_0D22&PID_0D7B":
                    case "VID_0D22&PID_0D7C":
                        // Blank lines between these labels do not end the list; all of them share
                        // this control at the largest size.
                        Panel_GM = new Animation_3rd.UC_Panel_GM();
                        Panel_GM.Width = 1620;
                        Panel_GM.Height = 1348;
                        Canvas_DevicePanel.Children.Add(Panel_GM);
                        break;
                    #endregion
                    #region 3rd GM08
                    case "VID_0DB0&PID_0D08":
                        Panel_GM08 = new Animation_3rd.UC_Panel_GM08();
                        Canvas_DevicePanel.Children.Add(Panel_GM08);
                        break;
                    #endregion

                    #region 3rd DM07
                    case "VID_0DB0&PID_CD07":
                        Panel_DM07 = new Animation_3rd.UC_Panel_DM07();
                        Canvas_DevicePanel.Children.Add(Panel_DM07);
                        break;
                    #endregion

                    #region 3rd GM11
                    case "VID_0DB0&PID_0D11":
                        // This undoes the hidden rainbow block that the palette setup near the top
                        // applies for this key, so the block is shown for this device.
                        ColorPalette2.ShowRainbowBlock(true);
                        canComboDirection.Visibility = Visibility.Visible;
                        Panel_GM11 = new Animation_3rd.UC_Panel_GM11();
                        Panel_GM11.Width = 1392;
                        Panel_GM11.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_GM11);
                        // The flag is set to true before the task starts, so the loop's first
                        // check already passes; the task keeps running until a later call of this
                        // method clears the flag.
                        bGM11HW_Monitor = true;
                        // Task.Factory.StartNew runs the loop on a thread-pool thread. The task is
                        // neither stored nor awaited, so its flag is the only way to stop it.
                        Task.Factory.StartNew(() =>
                        {
                            // Clearing the value before polling discards anything written earlier,
                            // so only values written after this preview opened are acted on.
                            MainData.SetRegKey("LED", "GM11_Monitor", "", RegistryValueKind.String);
                            string hsvData;
                            while (bGM11HW_Monitor)
                            {
                                // The loop polls every 100 ms and treats an empty string as
                                // nothing new; a non-empty value is taken as a direction index, so
                                // "2" selects entry 2 of cmbDirection.
                                hsvData = MainData.GetRegKey("LED", "GM11_Monitor");
                                if (hsvData != "")
                                {
                                    // item1 is declared inside the block, so each posted action
                                    // captures its own copy rather than hsvData, which the next
                                    // iteration overwrites.
                                    string item1 = hsvData;
                                    try
                                    {
                                        // WPF controls may only be changed on their dispatcher
                                        // thread, so the update is posted with BeginInvoke; the
                                        // loop does not wait for it to run.
                                        System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                        {
                                            // A value that Convert.ToInt32 cannot parse throws
                                            // inside the posted action and is swallowed there; the
                                            // surrounding catch only covers a failure while
                                            // posting.
                                            try { cmbDirection.SelectedIndex = Convert.ToInt32(item1); } catch { }
                                        }));
                                    }
                                    catch
                                    {
                                    }
                                    // Writing the empty string back marks the value as handled, so
                                    // the same value is not applied again on the next pass.
                                    MainData.SetRegKey("LED", "GM11_Monitor", "", RegistryValueKind.String);
                                }
                                // The 100 ms pause sets both the polling rate and how quickly the
                                // loop notices its flag was cleared.
                                System.Threading.Thread.Sleep(100);
                            }
                        });
                        break;
                    #endregion

                    #region 3rd GM30
                    case "VID_0DB0&PID_0D30":
                        bRainbowSelect = true;
                        // Unlike the GM11 case, this device raises bRainbowSelect and polls a
                        // two-field value.
                        canComboDirection.Visibility = Visibility.Visible;
                        Panel_GM30 = new Animation_3rd.UC_Panel_GM30();
                        Canvas_DevicePanel.Children.Add(Panel_GM30);
                        // Set before the task starts for the same reason as in the GM11 case: the
                        // first loop check must see true.
                        bGM30HW_Monitor = true;
                        Task.Factory.StartNew(() =>
                        {
                            // Empties the value first so that earlier data is not replayed when
                            // the preview opens.
                            MainData.SetRegKey("LED", "GM30_Monitor", "", RegistryValueKind.String);
                            string LightData;
                            while (bGM30HW_Monitor)
                            {
                                LightData = MainData.GetRegKey("LED", "GM30_Monitor");
                                if (LightData != "")
                                {
                                    // The value is a comma-separated pair, brightness first and
                                    // direction second. For "3,1" the slider receives
                                    // SetFeedBackValue(4), one more than the stored number, and
                                    // cmbDirection gets index 1.
                                    string[] items = LightData.Split(',');
                                    try
                                    {
                                        // 亮度
                                        System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                        {
                                            // items is declared inside the block, so each posted
                                            // action uses the array from its own iteration.
                                            try { Slider_FadeOut.SetFeedBackValue(Convert.ToInt32(items[0]) + 1); } catch { }
                                        }));
                                    }
                                    catch
                                    {
                                    }
                                    // The direction update is posted separately from the
                                    // brightness one, so a value with only one field still updates
                                    // brightness; items[1] then throws inside this action and is
                                    // swallowed there.
                                    try
                                    {
                                        // 方向
                                        System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                        {
                                            try { cmbDirection.SelectedIndex = Convert.ToInt32(items[1]); } catch { }
                                        }));
                                    }
                                    catch
                                    {
                                    }
                                    // Clearing after both updates are posted marks the pair as
                                    // handled.
                                    MainData.SetRegKey("LED", "GM30_Monitor", "", RegistryValueKind.String);
                                }
                                // Same 100 ms cadence as the other polling loops, which the wait
                                // near the top of the method relies on.
                                System.Threading.Thread.Sleep(100);
                            }
                        });
                        break;
                    #endregion

                    #region 3rd GM20ELITE
                    case "VID_0DB0&PID_0D2E":
                        // The direction combo is shown for this key, but no polling task is
                        // started.
                        canComboDirection.Visibility = Visibility.Visible;
                        Panel_GM20ELITE = new Animation_3rd.UC_Panel_GM20ELITE();
                        Canvas_DevicePanel.Children.Add(Panel_GM20ELITE);
                        break;
                    #endregion

                    #region 3rd GM50
                    case "VID_0DB0&PID_0D50":
                        // This case follows the GM30 protocol exactly, with its own flag and value
                        // name, but leaves bRainbowSelect false.
                        canComboDirection.Visibility = Visibility.Visible;
                        Panel_GM50 = new Animation_3rd.UC_Panel_GM50();
                        Panel_GM50.Width = 1392;
                        Panel_GM50.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_GM50);
                        // Setting bGM50HW_Monitor here is why the top of the method clears it
                        // along with the other two flags.
                        bGM50HW_Monitor = true;
                        Task.Factory.StartNew(() =>
                        {
                            MainData.SetRegKey("LED", "GM50_Monitor", "", RegistryValueKind.String);
                            string LightData;
                            while (bGM50HW_Monitor)
                            {
                                LightData = MainData.GetRegKey("LED", "GM50_Monitor");
                                if (LightData != "")
                                {
                                    // Same comma-separated brightness-and-direction pair as the
                                    // GM30 case, with the same +1 applied to the brightness value.
                                    string[] items = LightData.Split(',');
                                    try
                                    {
                                        // 亮度
                                        System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                        {
                                            // Parsing and indexing failures are swallowed inside
                                            // the posted action, so a malformed value never stops
                                            // the loop.
                                            try { Slider_FadeOut.SetFeedBackValue(Convert.ToInt32(items[0])+1); } catch { }
                                        }));
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // 方向
                                        System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                        {
                                            try { cmbDirection.SelectedIndex = Convert.ToInt32(items[1]); } catch { }
                                        }));
                                    }
                                    catch
                                    {
                                    }
                                    // The reset marks the value as consumed, as in the other
                                    // loops.
                                    MainData.SetRegKey("LED", "GM50_Monitor", "", RegistryValueKind.String);
                                }
                                System.Threading.Thread.Sleep(100);
                            }
                        });
                        break;
                    #endregion
                    #region 3rd GM41
                    case "VID_0DB0&PID_0D41":
                        // The two keys in this region each build their own control with no size,
                        // flag or polling.
                        Panel_GM41 = new Animation_3rd.UC_Panel_GM41();
                        Canvas_DevicePanel.Children.Add(Panel_GM41);
                        break;
                    #endregion

                    #region 3rd GM41W
                    case "VID_0DB0&PID_0D4B":
                        Panel_GM41W = new Animation_3rd.UC_Panel_GM41W();
                        Canvas_DevicePanel.Children.Add(Panel_GM41W);
                        break;
                    #endregion

                    #region DRAM
                    case "ZADAK511 SHIELD RGB DDR4":
                    case "HyperX DIMM":
                    case "CORSAIR VENGEANCE RGB":
                    case "CORSAIR VENGEANCE RGB PRO":
                    case "CORSAIR DOMINATOR PLATIUM RGB":
                    case "GALAX GAMER III Aurora RGB":
                    case "Ballistix Tracer":
                    case "DRAM":
                    case "Holtek DRAM":
                    case "SKYWALKER PRISM RGB U-DIMM":
                    case "GAMER II Plus Sync":
                        // Every label in this group builds the same control at 1392×1156; it is
                        // also what the fallback builds for the DRAM category.
                        Panel_DRAM = new Animation_3rd.UC_Panel_DRAM();
                        Panel_DRAM.Width = 1392;
                        Panel_DRAM.Height = 1156;
                        // This compares the unaliased main_device, so the info border is
                        // considered only when the caller passed exactly "DRAM", not when another
                        // key was aliased to it.
                        if (main_device == "DRAM")
                        {
                            // The border is shown only when the stored value is exactly "False";
                            // any other string, in any letter case, leaves it collapsed.
                            if (MainData.GetRegKey("LED", "bInDRAMList") == "False")
                            {
                                border_Info.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                border_Info.Visibility = Visibility.Collapsed;
                            }
                        }
                        Canvas_DevicePanel.Children.Add(Panel_DRAM);
                        break;
                    #endregion

                    #region HyperX Predator DDR4 RGB DRAM
                    case "HyperX Predator DDR4 RGB":
                        // Memory controls in this part of the switch mostly use the mid size,
                        // except the next key, which keeps its own.
                        Panel_DRAM_Predator = new Animation_3rd.UC_Panel_DRAM_Predator();
                        Panel_DRAM_Predator.Width = 1392;
                        Panel_DRAM_Predator.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_DRAM_Predator);
                        break;
                    #endregion

                    #region HyperX Fury DDR4 RGB DRAM
                    case "HyperX Fury DDR4 RGB":
                        Panel_DRAM_Fury = new Animation_3rd.UC_Panel_DRAM_Fury();
                        // Unlike the other memory controls, this one gets no explicit size.
                        Canvas_DevicePanel.Children.Add(Panel_DRAM_Fury);
                        break;
                    #endregion
                    #region 3rd Fury DRAM BEAST
                    case "Kingston Fury Beast DDR4 RGB":
                        Panel_DRAM_Fury_BEAST = new Animation_3rd.UC_Panel_DRAM_Fury_BEAST();
                        Panel_DRAM_Fury_BEAST.Width = 1392;
                        Panel_DRAM_Fury_BEAST.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_DRAM_Fury_BEAST);
                        break;
                    #endregion
                    #region 3rd Fury DRAM RENEGADE
                    case "Kingston Fury Renegade DDR4 RGB":
                        Panel_DRAM_Fury_RENEGADE = new Animation_3rd.UC_Panel_DRAM_Fury_RENEGADE();
                        Panel_DRAM_Fury_RENEGADE.Width = 1392;
                        Panel_DRAM_Fury_RENEGADE.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_DRAM_Fury_RENEGADE);
                        break;
                    #endregion
                    #region 3rd GAMER DRAM AURORA
                    case "GAMER Aurora Vision":
                        Panel_DRAM_GAMER_Aurora = new Animation_3rd.UC_Panel_DRAM_GAMER_Aurora();
                        Panel_DRAM_GAMER_Aurora.Width = 1392;
                        Panel_DRAM_GAMER_Aurora.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_DRAM_GAMER_Aurora);
                        break;
                    #endregion
                    #region 3rd PATRIOT DRAM
                    case "PATRIOT VIPER RGB":
                        Panel_DRAM_PATRIOT = new Animation_3rd.UC_Panel_DRAM_PATRIOT();
                        Panel_DRAM_PATRIOT.Width = 1392;
                        Panel_DRAM_PATRIOT.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_DRAM_PATRIOT);
                        break;
                    #endregion

                    #region 3rd Fan
                    case "VID_0D22&PID_2871":
                        // Fan and cooler controls from here use the smallest explicit size,
                        // 1208×1005.
                        Panel_GH = new Animation_3rd.UC_Panel_GH();
                        Panel_GH.Width = 1208;
                        Panel_GH.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_GH);
                        break;
                    #endregion

                    #region 3rd GH50
                    case "VID_0DB0&PID_0750":
                        Panel_GH50 = new Animation_3rd.UC_Panel_GH50();
                        Panel_GH50.Width = 1208;
                        Panel_GH50.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_GH50);
                        break;
                    #endregion

                    #region 3rd Fan
                    case "VID_2516&PID_0053":
                    case "VID_2516&PID_0051":
                        // Two labels share the fan control that the fallback also builds for the
                        // fan category.
                        Panel_Fan = new Animation_3rd.UC_Panel_Fan();
                        Panel_Fan.Width = 1208;
                        Panel_Fan.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_Fan);
                        break;
                    #endregion

                    #region Cooler
                    case "VID_1FC9&PID_000B":
                        Panel_FrozrXL = new Animation_3rd.UC_Panel_FrozrXL();
                        Panel_FrozrXL.Width = 1208;
                        Panel_FrozrXL.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_FrozrXL);
                        break;
                    #endregion
                    #region TORX_Fan_Combo_Lighting
                    case "VID_0DB0&PID_0537":
                        Panel_TORX_Fan = new Animation_3rd.UC_Panel_TORX_Fan();
                        Panel_TORX_Fan.Width = 1208;
                        Panel_TORX_Fan.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_TORX_Fan);
                        break;
                    #endregion

                    #region CPUCooler
                    case "VID_0DB0&PID_48D1":
                        Panel_CPUCooler = new Animation_3rd.UC_Panel_CPUCooler();
                        Panel_CPUCooler.Width = 1208;
                        Panel_CPUCooler.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_CPUCooler);
                        break;
                    #endregion

                    #region SSD
                    case "ZADAK511 SHIELD RGB Dual Interface SSD":
                        // The single label here builds its own control at the smallest size.
                        Panel_SSD = new Animation_3rd.UC_Panel_SSD();
                        Panel_SSD.Width = 1208;
                        Panel_SSD.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_SSD);
                        break;
                    #endregion

                    #region NVMeSSD
                    case "KLEVV CRAS C700 RGB M.2 NVMe SSD":
                    case "PATRIOT VIPER VPR100":
                    case "Phison M.2 SSD GEN3 RGB":
                    case "PLEXTOR M9P PLUS PCI NVMe SSD":
                    case "Azeroth PCI NVMe SSD":
                        // Five labels share this control with no explicit size; the fallback for
                        // the SSD category builds the same control.
                        Panel_ENESSD = new Animation_3rd.UC_Panel_ENESSD();
                        Canvas_DevicePanel.Children.Add(Panel_ENESSD);
                        break;
                    #endregion

                    #region Mousemat

                    case "VID_1B1C&PID_1BMM":
                    case "VID_1B1C&PID_1B3B":
                    case "VID_1038&PID_1507":
                    case "VID_1532&PID_0C00":
                    case "VID_0CF2&PID_7750":
                        // The mousemat control, shared by five labels, is also the one the
                        // fallback builds for the mousemat category.
                        Panel_Mousemat = new Animation_3rd.UC_Panel_Mousemat();
                        Panel_Mousemat.Width = 1208;
                        Panel_Mousemat.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_Mousemat);
                        break;
                    #endregion

                    #region Earphone
                    // Virtuoso RGB SE Gaming Headset
                    case "VID_1532&PID_0510":
                    // HS70 PRO Wireless Gaming Headset
                    case "VID_1B1C&PID_1BHS":
                    // VOID RGB USB STEREO
                    case "VID_1B1C&PID_0A17":
                        // The existing comments name each key; all three share the earphone
                        // control that the fallback also uses for the earphone category.
                        Panel_Earphone = new Animation_3rd.UC_Panel_Earphone();
                        Panel_Earphone.Width = 1208;
                        Panel_Earphone.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_Earphone);
                        break;
                    #endregion

                    #region EarphoneStand
                    case "VID_1B1C&PID_1BST":
                    case "VID_1B1C&PID_0A34":
                        // Two labels share the stand control, which the fallback also builds for
                        // its category.
                        Panel_EarphoneStand = new Animation_3rd.UC_Panel_EarphoneStand();
                        Panel_EarphoneStand.Width = 1208;
                        Panel_EarphoneStand.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_EarphoneStand);
                        break;
                    #endregion

                    #region Monitor
                    case "VID_1038&PID_1126":
                        // Both views are sized at 1392×1156, but the front is the one added, so
                        // the checkbox starts unchecked.
                        Panel_MPG27CQ_Back = new Animation_3rd.UC_Panel_MPG27CQ_Back();
                        Panel_MPG27CQ_Front = new Animation_3rd.UC_Panel_MPG27CQ_Front();
                        Panel_MPG27CQ_Back.Width = 1392;
                        Panel_MPG27CQ_Back.Height = 1156;
                        Panel_MPG27CQ_Front.Width = 1392;
                        Panel_MPG27CQ_Front.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_MPG27CQ_Front);
                        CheckBox_Flip.Visibility = Visibility.Visible;
                        CheckBox_Flip.IsChecked = false;
                        break;

                    case "VID_1038&PID_1128":
                        // Button_SmartRGB is made visible only for this key and the next one.
                        Button_SmartRGB.Visibility = Visibility.Visible;
                        Panel_MPG34_Back = new Animation_3rd.UC_Panel_MPG34_Back();
                        Panel_MPG34_Front = new Animation_3rd.UC_Panel_MPG34_Front();
                        Panel_MPG34_Back.Width = 1392;
                        Panel_MPG34_Back.Height = 1156;
                        Panel_MPG34_Front.Width = 1392;
                        Panel_MPG34_Front.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_MPG34_Front);
                        CheckBox_Flip.Visibility = Visibility.Visible;
                        CheckBox_Flip.IsChecked = false;
                        break;

                    case "VID_1038&PID_1136":
                        Button_SmartRGB.Visibility = Visibility.Visible;
                        // This pair gets no explicit size; as with the other monitor pairs, the
                        // front view is added and the checkbox is unchecked.
                        Panel_MEG38_Back = new Animation_3rd.UC_Panel_MEG38_Back();
                        Panel_MEG38_Front = new Animation_3rd.UC_Panel_MEG38_Front();
                        Canvas_DevicePanel.Children.Add(Panel_MEG38_Front);
                        CheckBox_Flip.Visibility = Visibility.Visible;
                        CheckBox_Flip.IsChecked = false;
                        break;

                    case "VID_1462&PID_3FA4":

                        // The panel for this key depends on a stored model index, read per device
                        // instance. _start is the index of the first part in List_PartItem with
                        // this device key, and StartIndex - _start is the instance offset used in
                        // the value names.
                        string _mag_model_index = "";
                        // FindIndex returns the first matching position or -1; StartIndex is used
                        // only in this case.
                        int _start = MainData.List_PartItem.FindIndex(x => x.MainDevice == "VID_1462&PID_3FA4");
                        if (_start > -1)
                        {
                            // With StartIndex 5 and _start 3 the value read is "MAG_ModelIndex2".
                            // If no part carries this key, _start is -1, nothing is read, and the
                            // index stays at its default.
                            _mag_model_index = MainData.GetRegKey("LED", "MAG_ModelIndex" + (StartIndex - _start).ToString());
                        }
                        // 53 is the default when no model index is stored or parsing fails; it
                        // matches no label below, so it selects the default control.
                        int _index = 53;
                        // A stored value that Convert.ToInt32 cannot parse throws and is
                        // swallowed, leaving _index at 53.
                        try
                        {
                            if (_mag_model_index != "")
                            {
                                _index = Convert.ToInt32(_mag_model_index);
                            }
                        }
                        catch
                        {

                        }
                        // Several index values map to each shared control, so one control type can
                        // serve more than one model. An index that is not listed, including the
                        // default 53, builds Panel_MAG27CQ_Back.
                        switch (_index)
                        {
                            case 0:
                                // Index 0 needs a second stored value, read with the same instance
                                // offset, to pick between two controls; only the exact string
                                // tested selects the first. Index 0 can only come from a parsed
                                // stored value, so _start is not -1 on this path.
                                if (MainData.GetRegKey("LED", "MAG_HighVersion" + (StartIndex - _start).ToString()) == "14")//NXG253R
                                {
                                    Panel_NXG253_Back = new Animation_3rd.UC_Panel_NXG253_Back();
                                    Canvas_DevicePanel.Children.Add(Panel_NXG253_Back);
                                }
                                else
                                {
                                    Panel_NXG25_Back = new Animation_3rd.UC_Panel_NXG25_Back();
                                    Panel_NXG25_Back.Width = 1392;
                                    Panel_NXG25_Back.Height = 1156;
                                    Canvas_DevicePanel.Children.Add(Panel_NXG25_Back);
                                }
                                break;
                            case 58://MAG322CQR
                            case 59://MAG322CQR
                            case 61://MAG322CQRV2
                            case 72://MAG322CUR
                            case 74://MAG322CUR
                                // These five index values share one control; the trailing comments
                                // name the models.
                                Panel_MAG32_Back = new Animation_3rd.UC_Panel_MAG32_Back();
                                Canvas_DevicePanel.Children.Add(Panel_MAG32_Back);
                                break;
                            case 70://MAG272QR
                            case 71://MAG272QR
                            case 90://MAG272QRF
                            case 100://MAG272QRF
                            case 101://MAG272QRF
                                // Five index values share this control.
                                Panel_MAG272R_Back = new Animation_3rd.UC_Panel_MAG272R_Back();
                                Canvas_DevicePanel.Children.Add(Panel_MAG272R_Back);
                                break;
                            case 68:
                            case 69:
                            case 80:
                                // Three index values share this control.
                                Panel_MAG272CR_Back = new Animation_3rd.UC_Panel_MAG272CR_Back();
                                Canvas_DevicePanel.Children.Add(Panel_MAG272CR_Back);
                                break;
                            case 87://Creator 321URV
                            case 88://Creator 321UPV
                                Panel_Creator32_Back = new Animation_3rd.UC_Panel_Creator32_Back();
                                Canvas_DevicePanel.Children.Add(Panel_Creator32_Back);
                                break;
                            case 60:
                            case 85:
                                // Most branches add a single back view without a flip checkbox, so
                                // none of these previews can be flipped.
                                Panel_MAG271R_Back = new Animation_3rd.UC_Panel_MAG271R_Back();
                                Canvas_DevicePanel.Children.Add(Panel_MAG271R_Back);
                                break;
                            case 82:
                                Panel_MAG301CR_Back = new Animation_3rd.UC_Panel_MAG301CR_Back();
                                Canvas_DevicePanel.Children.Add(Panel_MAG301CR_Back);
                                break;
                            case 66:
                                Panel_MAG251RX_Back = new Animation_3rd.UC_Panel_MAG251RX_Back();
                                Canvas_DevicePanel.Children.Add(Panel_MAG251RX_Back);
                                break;
                            case 77:
                            case 86:
                                Panel_MAG270CR_Back = new Animation_3rd.UC_Panel_MAG270CR_Back();
                                Canvas_DevicePanel.Children.Add(Panel_MAG270CR_Back);
                                break;
                            case 96://MAG271V CR
                                Panel_MAG271VCR_Back = new Animation_3rd.UC_Panel_MAG271VCR_Back();
                                Canvas_DevicePanel.Children.Add(Panel_MAG271VCR_Back);
                                break;
                            case 98:
                                Panel_MPG343CQR_Back = new Animation_3rd.UC_Panel_MPG343CQR_Back();
                                Canvas_DevicePanel.Children.Add(Panel_MPG343CQR_Back);
                                break;
                            case 118:
                            case 119:
                                Panel_MPG321QRF_Back = new Animation_3rd.UC_Panel_MPG321QRF_Back();
                                Canvas_DevicePanel.Children.Add(Panel_MPG321QRF_Back);
                                break;
                            case 111://OPTIX MAG275QRF-QD
                            case 112://OPTIX MAG275QRF-QD AN
                            case 125:
                            case 126:
                                // Four index values share this control.
                                Panel_MAG275R_Back = new Animation_3rd.UC_Panel_MAG275R_Back();
                                Canvas_DevicePanel.Children.Add(Panel_MAG275R_Back);
                                break;
                            case 102:
                                Panel_AG321CR_Back = new Animation_3rd.UC_Panel_AG321CR_Back();
                                Canvas_DevicePanel.Children.Add(Panel_AG321CR_Back);
                                break;
                            case 91:
                            case 92:
                            case 130:
                                // Three index values share this control.
                                Panel_MPG273CQR_Back = new Animation_3rd.UC_Panel_MPG273CQR_Back();
                                Canvas_DevicePanel.Children.Add(Panel_MPG273CQR_Back);
                                break;
                            default:
                                // The default control is the only one in this switch besides one
                                // index-0 variant that gets an explicit 1392×1156 size.
                                Panel_MAG27CQ_Back = new Animation_3rd.UC_Panel_MAG27CQ_Back();
                                Panel_MAG27CQ_Back.Width = 1392;
                                Panel_MAG27CQ_Back.Height = 1156;
                                Canvas_DevicePanel.Children.Add(Panel_MAG27CQ_Back);
                                break;
                        }
                        break;
                    #endregion

                    #region ESPORT
                    case "VID_1462&PID_905D":
                        // A single control with bRainbowSelect raised.
                        bRainbowSelect = true;
                        Panel_905D = new Animation_3rd.UC_Panel_905D();
                        Canvas_DevicePanel.Children.Add(Panel_905D);
                        break;
                    #endregion
                    #region HUB
                    case "VID_1058&PID_2664":
                    case "VID_152D&PID_0583":
                        // Two labels share this control, which the fallback also builds for the
                        // USBDevice category.
                        Panel_USBDevice = new Animation_3rd.UC_Panel_USBDevice();
                        Canvas_DevicePanel.Children.Add(Panel_USBDevice);
                        break;
                    #endregion
                    #region Coreliquid
                    case "VID_0DB0&PID_CA00":
                        bRainbowSelect = true;
                        // A single control with bRainbowSelect raised and no size.
                        Panel_Coreliquid = new Animation_3rd.UC_Panel_Coreliquid();
                        Canvas_DevicePanel.Children.Add(Panel_Coreliquid);
                        break;
                    #endregion
                    // Keys that reach this branch add nothing unless bSync is true, so outside
                    // sync mode the fallback switch below decides what, if anything, is shown.
                    default:
                        #region 整批畫面
                        // bSync is true only for types outside the per-category list, so a
                        // per-category view whose key matches nothing never reaches the sync
                        // panels.
                        if (bSync)
                        {
                            // MainStyle picks one of twelve sync controls, 0 through 11. Any other
                            // value adds nothing, and since bSync excludes every category type the
                            // fallback has a case for, the canvas then stays empty.
                            int _sync = MainStyle;
                            switch (_sync)
                            {
                                case 0:
                                    Panel_Sync0 = new Animation_Sync.UC_Panel_Sync0();
                                    Canvas_DevicePanel.Children.Add(Panel_Sync0);
                                    break;
                                case 1:
                                    Panel_Sync1 = new Animation_Sync.UC_Panel_Sync1();
                                    Canvas_DevicePanel.Children.Add(Panel_Sync1);
                                    break;
                                case 2:
                                    Panel_Sync2 = new Animation_Sync.UC_Panel_Sync2();
                                    Canvas_DevicePanel.Children.Add(Panel_Sync2);
                                    break;
                                case 3:
                                    Panel_Sync3 = new Animation_Sync.UC_Panel_Sync3();
                                    Canvas_DevicePanel.Children.Add(Panel_Sync3);
                                    break;
                                case 4:
                                    Panel_Sync4 = new Animation_Sync.UC_Panel_Sync4();
                                    Canvas_DevicePanel.Children.Add(Panel_Sync4);
                                    break;
                                case 5:
                                    Panel_Sync5 = new Animation_Sync.UC_Panel_Sync5();
                                    Canvas_DevicePanel.Children.Add(Panel_Sync5);
                                    break;
                                case 6:
                                    Panel_Sync6 = new Animation_Sync.UC_Panel_Sync6();
                                    Canvas_DevicePanel.Children.Add(Panel_Sync6);
                                    break;
                                case 7:
                                    Panel_Sync7 = new Animation_Sync.UC_Panel_Sync7();
                                    Canvas_DevicePanel.Children.Add(Panel_Sync7);
                                    break;
                                case 8:
                                    Panel_Sync8 = new Animation_Sync.UC_Panel_Sync8();
                                    Canvas_DevicePanel.Children.Add(Panel_Sync8);
                                    break;
                                case 9:
                                    Panel_Sync9 = new Animation_Sync.UC_Panel_Sync9();
                                    Canvas_DevicePanel.Children.Add(Panel_Sync9);
                                    break;
                                case 10:
                                    Panel_Sync10 = new Animation_Sync.UC_Panel_Sync10();
                                    Canvas_DevicePanel.Children.Add(Panel_Sync10);
                                    break;
                                case 11:
                                    Panel_Sync11 = new Animation_Sync.UC_Panel_Sync11();
                                    Canvas_DevicePanel.Children.Add(Panel_Sync11);
                                    break;
                            }
                            // Off 
                            foreach (var item in list_Off)
                            {
                                // Every device path in list_Off is sent an all-zero colour, which
                                // runs before the static colour and rainbow passes below.
                                SetDevicePathLED(item, 0, 0, 0);
                            }
                            // NoAnimation
                            foreach (var item in list_NoAnimation)
                            {
                                // Paths in list_NoAnimation receive the shared NoAnimation_R,
                                // NoAnimation_G and NoAnimation_B values.
                                SetDevicePathLED(item, NoAnimation_R, NoAnimation_G, NoAnimation_B);
                            }
                            // Rainbow
                            foreach (var item in list_Rainbow)
                            {
                                // Paths in list_Rainbow are switched to rainbow mode last.
                                SetDevicePathRainbow(item, true);
                            }
                        }
                        #endregion
                        break;
                }
            }
            // Runs for every path through the switches, including the SLI branch: if no control
            // was added, a generic control for the category in type is built. Only ten categories
            // have an entry; for others, such as VGA, SPB, SLI, Monitor, HUB or NB, the canvas
            // stays empty.
            if (Canvas_DevicePanel.Children.Count == 0)
            {
                switch (type)
                {
                    case "Style_Button_MB":
                        // The generic board control is used when a board key matched nothing or
                        // matched a case that adds no control.
                        Panel_MB = new Animation_MB.UC_Panel_MB();
                        Canvas_DevicePanel.Children.Add(Panel_MB);
                        break;
                    case "Style_Button_SSD":
                        Panel_ENESSD = new Animation_3rd.UC_Panel_ENESSD();
                        Canvas_DevicePanel.Children.Add(Panel_ENESSD);
                        break;
                    case "Style_Button_DRAM":
                        // The sizes here repeat those used by the key-specific cases for the same
                        // controls, so a fallback preview looks the same as a matched one.
                        Panel_DRAM = new Animation_3rd.UC_Panel_DRAM();
                        Panel_DRAM.Width = 1392;
                        Panel_DRAM.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_DRAM);
                        break;
                    case "Style_Button_KeyBoard":
                        Panel_KeyBoard = new Animation_3rd.UC_Panel_KeyBoard();
                        Panel_KeyBoard.Width = 1620;
                        Panel_KeyBoard.Height = 1348;
                        Canvas_DevicePanel.Children.Add(Panel_KeyBoard);
                        break;
                    case "Style_Button_Mouse":
                        Panel_Mouse = new Animation_3rd.UC_Panel_Mouse();
                        Panel_Mouse.Width = 1392;
                        Panel_Mouse.Height = 1156;
                        Canvas_DevicePanel.Children.Add(Panel_Mouse);
                        break;
                    case "Style_Button_Earphone":
                        Panel_Earphone = new Animation_3rd.UC_Panel_Earphone();
                        Panel_Earphone.Width = 1208;
                        Panel_Earphone.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_Earphone);
                        break;
                    case "Style_Button_Fan":
                        Panel_Fan = new Animation_3rd.UC_Panel_Fan();
                        Panel_Fan.Width = 1208;
                        Panel_Fan.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_Fan);
                        break;
                    case "Style_Button_Mousemat":
                        Panel_Mousemat = new Animation_3rd.UC_Panel_Mousemat();
                        Panel_Mousemat.Width = 1208;
                        Panel_Mousemat.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_Mousemat);
                        break;
                    case "Style_Button_EarphoneStand":
                        Panel_EarphoneStand = new Animation_3rd.UC_Panel_EarphoneStand();
                        Panel_EarphoneStand.Width = 1208;
                        Panel_EarphoneStand.Height = 1005;
                        Canvas_DevicePanel.Children.Add(Panel_EarphoneStand);
                        break;
                    case "Style_Button_USBDevice":
                        Panel_USBDevice = new Animation_3rd.UC_Panel_USBDevice();
                        Canvas_DevicePanel.Children.Add(Panel_USBDevice);
                        break;
                }
            }
            #endregion
            // Runs on every call, after the canvas is filled, and receives whether the sync layout
            // was chosen.
            MiddleZoneState(bSync);
        }
    }
}
