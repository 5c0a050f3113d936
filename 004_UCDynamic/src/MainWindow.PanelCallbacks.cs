/*
 * Callback methods on the main window keep the device buttons, the board panels and the color
 * editors in step with indices and colors held in shared state. The hover and check callbacks read
 * an index from MainData, add tempList[0].Index to it, and restyle the first DeviceButtonArray
 * entry whose iListIndex matches. DeviceChecked works the other way: for most recognized device
 * keys it subtracts that offset and restyles the panel for the main device. ColorChangeCallBack
 * copies the palette's current RGB into the multi-color swatches, the CPU-temperature gradient
 * segments and the B926 color rows, storing each color in the matching value array. Every method
 * returns null.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using System.Timers;
using Microsoft.Win32;
using System.Windows.Threading;
using System.Xml.Linq;

namespace UC_Dynamic
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : System.Windows.Controls.UserControl
    {
        #region Call BackFunction

        /// <summary>
        /// Maps the first entry of tempList to a device key and, for keys it recognizes, marks that
        /// device's board panel as checked. An unrecognized key falls through the switch and
        /// changes nothing. tempList must hold at least one element, or tempList[0] throws.
        /// </summary>
        public System.Func<Object> DeviceChecked()
        {
            string strMainDevice = tempList[0].MainDevice;
            // Each entry is a comma-separated line. Its second field is matched against the device
            // name, and its first field becomes the switch key. For example, an entry
            // "MS-7B10_1,ABC" turns a MainDevice of "ABC" into "MS-7B10_1". An entry with no comma
            // makes split[1] throw IndexOutOfRangeException. When no entry matches, the raw
            // MainDevice string is switched on.
            foreach (var item in DataCenter.List_FileUI_Define)
            {
                var split = item.Split(',');
                if (split[1] == strMainDevice)
                {
                    strMainDevice = split[0];
                    // Only the first matching entry counts, and later entries with the same second
                    // field are never consulted.
                    break;
                }
            }
            // The cases compare ordinal, case-sensitive strings, so a key that differs in case or
            // spacing from a label here matches nothing.
            switch (strMainDevice)
            {
                case "MS-7C06_1":
                    var Info = DataCenter.PlatformInfo;
                    if (Panel_7C06_1_X299 != null)
                    {
                        // Subtracting the first device's Index turns the shared checked index into
                        // one relative to tempList[0]. ImageChecked adds the same offset back when
                        // it searches DeviceButtonArray. With 12 and an Index of 10, the value
                        // becomes 2, and ImageChecked then looks for iListIndex 12. Nothing here
                        // prevents a repeat, so a second call for the same event shifts the index
                        // again. The shift happens only when the panel is non-null.
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C06_1_X299.SetCheckedStyle();
                    }
                    break;
                case "MS-7C05_1":
                    var Info2 = DataCenter.PlatformInfo;
                    if (Panel_7C05_1_X299M != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C05_1_X299M.SetCheckedStyle();
                    }
                    break;
                // Two model names share one branch and one panel. They match when MainDevice is
                // one of them and no List_FileUI_Define entry remapped it, or when an entry maps
                // to them.
                case "Z370 GAMING PRO CARBON":
                case "Z370 GAMING PRO CARBON AC":
                    if (Panel_7B45_2 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7B45_2.SetCheckedStyle();
                    }
                    break;
                // The four names share the B926 panel. Unlike most branches, this one leaves
                // iCheckedCallBackIndex untouched and skips the restyle while Select All is
                // checked. IsChecked is a nullable bool, so a null state also skips it.
                case "Trident X":
                case "Trident X Plus":
                case "Trident A Plus":
                case "Trident X 10":
                    if (Panel_B926_1 != null && CheckBox_SelectAll.SelectAll.IsChecked == false)
                    {
                        Panel_B926_1.SetCheckedStyle();
                    }
                    break;
                case "MS-7B16_1":
                    var Info3 = DataCenter.PlatformInfo;
                    if (Panel_7B16_1_B360 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7B16_1_B360.SetCheckedStyle();
                    }
                    break;

                case "MS-7B10_1":
                    var Info4 = DataCenter.PlatformInfo;
                    if (Panel_7B10_1_Z390 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7B10_1_Z390.SetCheckedStyle();
                    }
                    break;

                case "MS-7B12_1":
                    var Info5 = DataCenter.PlatformInfo;
                    if (Panel_7B12_1_Z390 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7B12_1_Z390.SetCheckedStyle();
                    }
                    break;

                case "MS-7B17_1":
                    var Info6 = DataCenter.PlatformInfo;
                    if (Panel_7B17_1_Z390 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7B17_1_Z390.SetCheckedStyle();
                    }
                    break;

                case "MS-7B17_2":
                    var Info7 = DataCenter.PlatformInfo;
                    if (Panel_7B17_2_Z390 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7B17_2_Z390.SetCheckedStyle();
                    }
                    break;

                case "MS-7B18_1":
                    var Info8 = DataCenter.PlatformInfo;
                    if (Panel_7B18_1_Z390 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7B18_1_Z390.SetCheckedStyle();
                    }
                    break;


                case "MS-7B50_1":
                    var Info9 = DataCenter.PlatformInfo;
                    if (Panel_7B50_1_Z390M != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7B50_1_Z390M.SetCheckedStyle();
                    }
                    break;

                case "MS-7C70_1":
                    var Info10 = DataCenter.PlatformInfo;
                    if (Panel_7C70_1_Z490 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C70_1_Z490.SetCheckedStyle();
                    }
                    break;

                case "MS-7C71_1":
                    var Info11 = DataCenter.PlatformInfo;
                    if (Panel_7C71_1_Z490 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C71_1_Z490.SetCheckedStyle();
                    }
                    break;

                case "MS-7C73_1":
                    var Info12 = DataCenter.PlatformInfo;
                    if (Panel_7C73_1_Z490 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C73_1_Z490.SetCheckedStyle();
                    }
                    break;

                case "MS-7C75_2":
                    var Info13 = DataCenter.PlatformInfo;
                    if (Panel_7C75_2_Z490 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C75_2_Z490.SetCheckedStyle();
                    }
                    break;

                case "MS-7C76_1":
                    var Info14 = DataCenter.PlatformInfo;
                    if (Panel_7C76_1_Z490M != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C76_1_Z490M.SetCheckedStyle();
                    }
                    break;

                case "MS-7C79_1":
                    var Info15 = DataCenter.PlatformInfo;
                    if (Panel_7C79_1_Z490 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C79_1_Z490.SetCheckedStyle();
                    }
                    break;

                case "MS-7C80_1":
                    var Info16 = DataCenter.PlatformInfo;
                    if (Panel_7C80_1_Z490 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C80_1_Z490.SetCheckedStyle();
                    }
                    break;

                case "MS-7C81_1":
                    var Info17 = DataCenter.PlatformInfo;
                    if (Panel_7C81_1_B460 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C81_1_B460.SetCheckedStyle();
                    }
                    break;


                // This group shifts iCheckedCallBackIndex with no null check and restyles no
                // panel. The relative index is still produced for the button lookup, but no board
                // panel changes appearance.
                case "10DE1B0636601462":
                case "10DE1B0636611462":
                case "10DE1B0636621462":
                case "10DE1B0636641462":
                case "10DE1B06360B1462":
                case "10DE1B06360C1462":
                case "10DE1B06360D1462":
                    MainData.iCheckedCallBackIndex -= tempList[0].Index;
                    break;
                // From here on, each branch follows the first one's pattern: a null panel leaves
                // the index absolute and restyles nothing.
                case "MS-7B77_1":
                    var Info18 = DataCenter.PlatformInfo;
                    if (Panel_7B77_1_X470 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7B77_1_X470.SetCheckedStyle();
                    }
                    break;
                case "MS-7B78_1":
                    var Info19 = DataCenter.PlatformInfo;
                    if (Panel_7B78_1_X470 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7B78_1_X470.SetCheckedStyle();
                    }
                    break;

                case "MS-7B85_1":
                    var Info20 = DataCenter.PlatformInfo;
                    if (Panel_7B85_1_B450 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7B85_1_B450.SetCheckedStyle();
                    }
                    break;

                case "MS-7B92_1":
                    var Info21 = DataCenter.PlatformInfo;
                    if (Panel_7B92_1_X399 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7B92_1_X399.SetCheckedStyle();
                    }
                    break;

                case "MS-7C34_1":
                    var Info22 = DataCenter.PlatformInfo;
                    if (Panel_7C34_1_X570 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C34_1_X570.SetCheckedStyle();
                    }
                    break;
                case "MS-7C35_1":
                    var Info23 = DataCenter.PlatformInfo;
                    if (Panel_7C35_1_X570 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C35_1_X570.SetCheckedStyle();
                    }
                    break;
                case "MS-7C36_1":
                    var Info24 = DataCenter.PlatformInfo;
                    if (Panel_7C36_1_X570 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C36_1_X570.SetCheckedStyle();
                    }
                    break;
                case "MS-7C37_1":
                    var Info25 = DataCenter.PlatformInfo;
                    if (Panel_7C37_1_X570 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C37_1_X570.SetCheckedStyle();
                    }
                    break;
                case "MS-7C37_2":
                    var Info26 = DataCenter.PlatformInfo;
                    if (Panel_7C37_2_X570 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C37_2_X570.SetCheckedStyle();
                    }
                    break;

                case "MS-7B93_1":
                    var Info27 = DataCenter.PlatformInfo;
                    if (Panel_7B93_1_X570 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7B93_1_X570.SetCheckedStyle();
                    }
                    break;
                case "MS-7C84_1":
                    var Info28 = DataCenter.PlatformInfo;
                    if (Panel_7C84_1_X570 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C84_1_X570.SetCheckedStyle();
                    }
                    break;
                case "MS-7C59_1":
                    var Info29 = DataCenter.PlatformInfo;
                    if (Panel_7C59_1_X590 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C59_1_X590.SetCheckedStyle();
                    }
                    break;
                case "MS-7C90_1":
                    var Info30 = DataCenter.PlatformInfo;
                    if (Panel_7C90_1_B550 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C90_1_B550.SetCheckedStyle();
                    }
                    break;
                case "MS-7C91_1":
                    var Info31 = DataCenter.PlatformInfo;
                    if (Panel_7C91_1_B550 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C91_1_B550.SetCheckedStyle();
                    }
                    break;
                case "MS-7C91_2":
                    var Info32 = DataCenter.PlatformInfo;
                    if (Panel_7C91_2_B550 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C91_2_B550.SetCheckedStyle();
                    }
                    break;
                case "MS-7C56_1":
                    var Info33 = DataCenter.PlatformInfo;
                    if (Panel_7C56_1_B550 != null)
                    {
                        MainData.iCheckedCallBackIndex -= tempList[0].Index;
                        Panel_7C56_1_B550.SetCheckedStyle();
                    }
                    break;
            }
            // The Func<Object> return type carries no delegate; every path, including an unmatched
            // key, returns null.
            return null;
        }

        /// <summary>
        /// Highlights the hovered device button. MainData.iEnterCallBackIndex is treated as
        /// relative to tempList[0].Index, so adding the offset gives the absolute list index that
        /// iListIndex holds. For example, 3 plus an Index of 10 targets the button with iListIndex
        /// 13.
        /// </summary>
        public System.Func<Object> ImageMouseEnter()
        {
            // This is a linear search over all buttons, and the break stops at the first match.
            // When nothing matches, no button changes and null is still returned.
            for (int i = 0; i < DeviceButtonArray.Length; i++)
            {
                if (DeviceButtonArray[i].iListIndex == MainData.iEnterCallBackIndex + tempList[0].Index)
                {
                    DeviceButtonArray[i].SetMouseEnterStyle();
                    break;
                }
            }

            return null;
        }

        /// <summary>
        /// Mirrors ImageMouseEnter for the leave event, using iLeaveCallBackIndex with the same
        /// tempList[0].Index offset and the same first-match search.
        /// </summary>
        public System.Func<Object> ImageMouseLeave()
        {
            for (int i = 0; i < DeviceButtonArray.Length; i++)
            {
                if (DeviceButtonArray[i].iListIndex == MainData.iLeaveCallBackIndex + tempList[0].Index)
                {
                    DeviceButtonArray[i].SetMouseLeaveStyle();
                    break;
                }
            }

            return null;
        }

        /// <summary>
        /// Applies a check of one device. It clears Select All, styles the matching button, and
        /// moves the combo box, part index and page to that device. iCheckedCallBackIndex is read
        /// as relative to tempList[0].Index, the form DeviceChecked leaves it in.
        /// </summary>
        public System.Func<Object> ImageChecked()
        {
            // Select All is cleared in both the checkbox and bSelectAllSwitchChecked so the two
            // agree, because checking a single device ends the select-all state.
            CheckBox_SelectAll.SelectAll.IsChecked = false;
            bSelectAllSwitchChecked = false;
            //現在按鈕格式和自動特效的本質是分開的   需要手動更新格式
            for (int i = 0; i < DeviceButtonArray.Length; i++)
            {
                // The same offset rule as the hover callbacks applies: the relative index plus
                // tempList[0].Index must equal the button's iListIndex.
                if (DeviceButtonArray[i].iListIndex == MainData.iCheckedCallBackIndex + tempList[0].Index)
                {
                    DeviceButtonArray[i].SetCheckedStyle();
                    break;
                }
            }

            // The combo box takes the relative index, while CurrentPartIndex takes the absolute
            // one. Deriving both from one value keeps the combo selection and the part index
            // pointing at the same device.
            ComboBox_Device.SelectedIndex = MainData.iCheckedCallBackIndex;
            CurrentPartIndex = (MainData.iCheckedCallBackIndex + tempList[0].Index);
            // Integer division groups devices ten per page: relative index 23 gives page 2, and 0
            // through 9 give page 0.
            CurrentDevicePage = MainData.iCheckedCallBackIndex / 10;

            return null;
        }

        /// <summary>
        /// Pushes the palette's current RGB into whichever color editors are showing. Without
        /// AllSync, it updates the swatches, the CPU-temperature gradient and the B926 row, then
        /// calls SetAnimation. With AllSync checked, only the CPU-temperature gradient is updated
        /// and SetAnimation is not called. IsTextChangeEvent suppresses the color writes but not
        /// the enable and focus changes made before them.
        /// </summary>
        public System.Func<Object> ColorChangeCallBack()
        {
            // IsChecked must be true or false here, because reading Value on a null state throws
            // InvalidOperationException.
            if (AllSync.IsChecked.Value == false)
            {
                if (canMultiColors.Visibility == Visibility.Visible)
                {
                    // When the palette reports block focus 4, the swatch canvas is disabled and
                    // nothing is painted; any other focus enables it.
                    if (ColorPalette.ColorBlockFocus == 4)
                        canMultiColors.IsEnabled = false;
                    else
                    {
                        canMultiColors.IsEnabled = true;

                        // IsTextChangeEvent skips the copy, so the canvas is enabled but the
                        // swatches and stored values keep their old colors.
                        if (!IsTextChangeEvent)
                        {
                            // bColorsAll chooses between repainting every swatch and repainting
                            // only the one at CurrentMultiColorsIndex. In both cases the brush and
                            // the Array_MultiColorValue row are written together, so the display
                            // and the stored value agree.
                            if (bColorsAll)
                            {
                                for (int i = 0; i < listMultiColors.Count; i++)
                                {
                                    // A new SolidColorBrush is built on each pass, so no two
                                    // swatches share a brush object.
                                    listMultiColors[i].Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2]));
                                    // Array_MultiColorValue needs at least listMultiColors.Count
                                    // rows of three channels, or this write throws.
                                    Array_MultiColorValue[i][0] = ColorPalette.GetCurrentRGB[0];
                                    Array_MultiColorValue[i][1] = ColorPalette.GetCurrentRGB[1];
                                    Array_MultiColorValue[i][2] = ColorPalette.GetCurrentRGB[2];
                                }
                            }
                            else
                            {
                                // CurrentMultiColorsIndex must be a valid index into both
                                // listMultiColors and Array_MultiColorValue.
                                listMultiColors[CurrentMultiColorsIndex].Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2]));
                                Array_MultiColorValue[CurrentMultiColorsIndex][0] = ColorPalette.GetCurrentRGB[0];
                                Array_MultiColorValue[CurrentMultiColorsIndex][1] = ColorPalette.GetCurrentRGB[1];
                                Array_MultiColorValue[CurrentMultiColorsIndex][2] = ColorPalette.GetCurrentRGB[2];
                            }
                        }
                    }
                }

                // This block runs independently of the swatch block. With both canvases visible
                // and focus 4, the swatch canvas is disabled first and the focus is then reset to
                // -1 here.
                if (canCPUTemp_MultiColors.Visibility == Visibility.Visible)
                {
                    // Focus 4 is reset to -1 here instead of disabling this canvas, which stays
                    // enabled in every case.
                    if (ColorPalette.ColorBlockFocus == 4)
                        ColorPalette.ColorBlockFocus = -1;

                    canCPUTemp_MultiColors.IsEnabled = true;

                    if (!IsTextChangeEvent)
                    {
                        // The CPU-temperature bar is drawn as four gradient segments around three
                        // stops. Segment 0 runs from transparent to stop 0, segment 1 from stop 0
                        // to stop 1, segment 2 from stop 1 to stop 2, and segment 3 from stop 2 to
                        // transparent. Changing stop k rebuilds segment k, which ends in the new
                        // color, and segment k+1, which starts in it. Neighbor stops are read from
                        // Array_CPUTempMultiColorValue. The initial brush is replaced before use.
                        LinearGradientBrush GradientBrush = new LinearGradientBrush();

                        switch (CurrentCPUTempMultiColorsIndex)
                        {
                            case 0:

                                GradientBrush = new LinearGradientBrush();
                                // StartPoint (0,0) to EndPoint (1,0) in the brush's default
                                // relative coordinates gives a left-to-right gradient across each
                                // segment.
                                GradientBrush.StartPoint = new System.Windows.Point(0, 0);
                                GradientBrush.EndPoint = new System.Windows.Point(1, 0);
                                GradientBrush.GradientStops.Add(new GradientStop(Colors.Transparent, 0));
                                GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2]), 1));
                                listCPUTempMultiColors[CurrentCPUTempMultiColorsIndex].Fill = GradientBrush;

                                GradientBrush = new LinearGradientBrush();
                                GradientBrush.StartPoint = new System.Windows.Point(0, 0);
                                GradientBrush.EndPoint = new System.Windows.Point(1, 0);
                                GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2]), 0));
                                // Segment 1 starts with the new color, the same color segment 0
                                // ends with, so the joint between them shows no step.
                                GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(Array_CPUTempMultiColorValue[1][0], Array_CPUTempMultiColorValue[1][1], Array_CPUTempMultiColorValue[1][2]), 1));
                                listCPUTempMultiColors[CurrentCPUTempMultiColorsIndex + 1].Fill = GradientBrush;
                                break;
                            // For example, with stops red, green and blue and a new color white at
                            // index 1, segment 1 becomes red to white and segment 2 becomes white
                            // to blue.
                            case 1:
                                GradientBrush = new LinearGradientBrush();
                                GradientBrush.StartPoint = new System.Windows.Point(0, 0);
                                GradientBrush.EndPoint = new System.Windows.Point(1, 0);
                                GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(Array_CPUTempMultiColorValue[0][0], Array_CPUTempMultiColorValue[0][1], Array_CPUTempMultiColorValue[0][2]), 0));
                                GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2]), 1));
                                listCPUTempMultiColors[CurrentCPUTempMultiColorsIndex].Fill = GradientBrush;

                                GradientBrush = new LinearGradientBrush();
                                GradientBrush.StartPoint = new System.Windows.Point(0, 0);
                                GradientBrush.EndPoint = new System.Windows.Point(1, 0);
                                GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2]), 0));
                                GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(Array_CPUTempMultiColorValue[2][0], Array_CPUTempMultiColorValue[2][1], Array_CPUTempMultiColorValue[2][2]), 1));
                                listCPUTempMultiColors[CurrentCPUTempMultiColorsIndex + 1].Fill = GradientBrush;
                                break;
                            // The last stop fades to transparent in segment 3, mirroring the
                            // transparent start of segment 0. With index 2, index + 1 is 3, so
                            // listCPUTempMultiColors needs four entries.
                            case 2:
                                GradientBrush = new LinearGradientBrush();
                                GradientBrush.StartPoint = new System.Windows.Point(0, 0);
                                GradientBrush.EndPoint = new System.Windows.Point(1, 0);
                                GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(Array_CPUTempMultiColorValue[1][0], Array_CPUTempMultiColorValue[1][1], Array_CPUTempMultiColorValue[1][2]), 0));
                                GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2]), 1));
                                listCPUTempMultiColors[CurrentCPUTempMultiColorsIndex].Fill = GradientBrush;

                                GradientBrush = new LinearGradientBrush();
                                GradientBrush.StartPoint = new System.Windows.Point(0, 0);
                                GradientBrush.EndPoint = new System.Windows.Point(1, 0);
                                GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2]), 0));
                                GradientBrush.GradientStops.Add(new GradientStop(Colors.Transparent, 1));
                                listCPUTempMultiColors[CurrentCPUTempMultiColorsIndex + 1].Fill = GradientBrush;
                                break;
                        }

                        // The new color is stored only after repainting, which keeps
                        // Array_CPUTempMultiColorValue as the source of neighbor colors for later
                        // edits. An index outside 0 to 2 skips the repaint but still writes this
                        // row, and the write throws if the row does not exist.
                        Array_CPUTempMultiColorValue[CurrentCPUTempMultiColorsIndex][0] = ColorPalette.GetCurrentRGB[0];
                        Array_CPUTempMultiColorValue[CurrentCPUTempMultiColorsIndex][1] = ColorPalette.GetCurrentRGB[1];
                        Array_CPUTempMultiColorValue[CurrentCPUTempMultiColorsIndex][2] = ColorPalette.GetCurrentRGB[2];
                    }
                }

                // Only the first Chipest entry of the first device is tested. CurrentB926PartIndex
                // is one-based: part 3 stores into row 2, and part 0 or anything above 4 stores
                // nothing.
                if (tempList[0].Chipest[0] == EnumChipest.NUC126_B926 && !IsTextChangeEvent)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (CurrentB926PartIndex == (i + 1))
                        {
                            Array_B926MultiColorValue[i][0] = ColorPalette.GetCurrentRGB[0];
                            Array_B926MultiColorValue[i][1] = ColorPalette.GetCurrentRGB[1];
                            Array_B926MultiColorValue[i][2] = ColorPalette.GetCurrentRGB[2];
                            break;
                        }
                    }
                }

                // SetAnimation runs even when IsTextChangeEvent suppressed every write above, but
                // only in this non-sync branch.
                SetAnimation();
            }
            else
            {
                // With AllSync checked, only the CPU-temperature bar is updated; the swatches, the
                // B926 rows and SetAnimation are left alone.
                if (canCPUTemp_MultiColors.Visibility == Visibility.Visible)
                {
                    if (ColorPalette.ColorBlockFocus == 4)
                        ColorPalette.ColorBlockFocus = -1;

                    canCPUTemp_MultiColors.IsEnabled = true;

                    // Unlike the other branch, a text-change event returns at once here, after the
                    // canvas has already been enabled and the focus reset.
                    if (IsTextChangeEvent)
                        return null;

                    LinearGradientBrush GradientBrush = new LinearGradientBrush();

                    // This is the same segment rebuild as the non-sync branch: stop k rewrites
                    // segments k and k+1 from the new color and the stored neighbors.
                    switch (CurrentCPUTempMultiColorsIndex)
                    {
                        case 0:

                            GradientBrush = new LinearGradientBrush();
                            GradientBrush.StartPoint = new System.Windows.Point(0, 0);
                            GradientBrush.EndPoint = new System.Windows.Point(1, 0);
                            GradientBrush.GradientStops.Add(new GradientStop(Colors.Transparent, 0));
                            GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2]), 1));
                            listCPUTempMultiColors[CurrentCPUTempMultiColorsIndex].Fill = GradientBrush;

                            GradientBrush = new LinearGradientBrush();
                            GradientBrush.StartPoint = new System.Windows.Point(0, 0);
                            GradientBrush.EndPoint = new System.Windows.Point(1, 0);
                            GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2]), 0));
                            GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(Array_CPUTempMultiColorValue[1][0], Array_CPUTempMultiColorValue[1][1], Array_CPUTempMultiColorValue[1][2]), 1));
                            listCPUTempMultiColors[CurrentCPUTempMultiColorsIndex + 1].Fill = GradientBrush;
                            break;
                        case 1:
                            GradientBrush = new LinearGradientBrush();
                            GradientBrush.StartPoint = new System.Windows.Point(0, 0);
                            GradientBrush.EndPoint = new System.Windows.Point(1, 0);
                            GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(Array_CPUTempMultiColorValue[0][0], Array_CPUTempMultiColorValue[0][1], Array_CPUTempMultiColorValue[0][2]), 0));
                            GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2]), 1));
                            listCPUTempMultiColors[CurrentCPUTempMultiColorsIndex].Fill = GradientBrush;

                            GradientBrush = new LinearGradientBrush();
                            GradientBrush.StartPoint = new System.Windows.Point(0, 0);
                            GradientBrush.EndPoint = new System.Windows.Point(1, 0);
                            GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2]), 0));
                            GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(Array_CPUTempMultiColorValue[2][0], Array_CPUTempMultiColorValue[2][1], Array_CPUTempMultiColorValue[2][2]), 1));
                            listCPUTempMultiColors[CurrentCPUTempMultiColorsIndex + 1].Fill = GradientBrush;
                            break;
                        case 2:
                            GradientBrush = new LinearGradientBrush();
                            GradientBrush.StartPoint = new System.Windows.Point(0, 0);
                            GradientBrush.EndPoint = new System.Windows.Point(1, 0);
                            GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(Array_CPUTempMultiColorValue[1][0], Array_CPUTempMultiColorValue[1][1], Array_CPUTempMultiColorValue[1][2]), 0));
                            GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2]), 1));
                            listCPUTempMultiColors[CurrentCPUTempMultiColorsIndex].Fill = GradientBrush;

                            GradientBrush = new LinearGradientBrush();
                            GradientBrush.StartPoint = new System.Windows.Point(0, 0);
                            GradientBrush.EndPoint = new System.Windows.Point(1, 0);
                            GradientBrush.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2]), 0));
                            GradientBrush.GradientStops.Add(new GradientStop(Colors.Transparent, 1));
                            listCPUTempMultiColors[CurrentCPUTempMultiColorsIndex + 1].Fill = GradientBrush;
                            break;
                    }

                    // As in the other branch, the stored row is updated after repainting, and an
                    // index outside 0 to 2 still writes here.
                    Array_CPUTempMultiColorValue[CurrentCPUTempMultiColorsIndex][0] = ColorPalette.GetCurrentRGB[0];
                    Array_CPUTempMultiColorValue[CurrentCPUTempMultiColorsIndex][1] = ColorPalette.GetCurrentRGB[1];
                    Array_CPUTempMultiColorValue[CurrentCPUTempMultiColorsIndex][2] = ColorPalette.GetCurrentRGB[2];
                }
            }

            // Returns null on every path, including when AllSync is checked but the
            // CPU-temperature canvas is hidden.
            return null;
        }
        #endregion
    }
}
