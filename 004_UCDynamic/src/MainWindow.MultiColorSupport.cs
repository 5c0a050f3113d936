/*
 * Refreshes the multicolor editing controls for the part at CurrentPartIndex and its style at
 * CurrentStyleIndex. A first switch on the part's first chipset loads a 12-slot palette from the
 * "LED" registry values into Array_MultiColorValue and the listMultiColors swatches. A second
 * switch, on chipset and then style, decides whether canMultiColors is shown and how many swatches
 * are visible. It selects slot 0 through CurrentMultiColorsIndex, and for some styles it
 * overwrites the first slots from a style-specific value. For ITE7 and ITE8 in the Off style it
 * fills the VGA-off checkboxes, and a final check for the CPUTemp style, whatever the chipset,
 * fills the temperature thresholds, gradient bars and Array_CPUTempMultiColorValue.
 */
using CS_CommonAPI;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace UC_Dynamic
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : UserControl
    {
        /// <summary>
        /// Reads only the first entry of the part's Chipest list, so CurrentPartIndex must index
        /// MainData.List_PartItem and CurrentStyleIndex must index that part's Style list before
        /// this is called; both switches and the final CPUTemp check all key off these two indices.
        /// </summary>
        public void CheckSupportMultiColors()
        {
            // The "all" option is reset to hidden and unchecked on every call. Only the
            // NUC126_B931 branch below shows it again, so for every other chipset or style it
            // stays hidden.
            MultiColorAll.Visibility = Visibility.Hidden;
            lblCAll.Visibility = Visibility.Hidden;
            MultiColorAll.IsChecked = false;

            #region read multicolors from registry
            string hexValueStr = "";
            // Loads the generic palette for the chipsets named here; for any other chipset
            // Array_MultiColorValue and the swatch fills keep whatever an earlier call or other
            // code left in them.
            switch (MainData.List_PartItem[CurrentPartIndex].Chipest[0])
            {
                #region [NUC126_Z490 G2002 & B660 Terminator 2021 & G2006]
                case EnumChipest.NUC126_Z490:
                case EnumChipest.NUC126_B931:
                case EnumChipest.NB_1562:
                    // These three chipsets share the single value "MultiColorsM", so they read and
                    // show the same stored palette; an empty result means nothing has been saved
                    // yet.
                    if (MainData.GetRegKey("LED", "MultiColorsM") == "")
                    {
                        // With no saved palette, every one of the 12 slots becomes pure red
                        // (255,0,0) in both the byte array and the swatch, which assumes both
                        // collections hold at least 12 entries.
                        for (int i = 0; i < 12; i++)
                        {
                            Array_MultiColorValue[i] = new Byte[3] { 255, 0, 0 };
                            listMultiColors[i].Fill = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                        }
                    }
                    else
                    {
                        // The stored text is expected to be 36 comma-separated decimal numbers,
                        // three per slot in R,G,B order, for example "255,0,0,0,255,0,..." gives
                        // slot 0 red and slot 1 green. There is no try here, so fewer than 36
                        // fields raises IndexOutOfRangeException and a non-number or a value above
                        // 255 makes Convert.ToByte throw; either way the exception leaves this
                        // method with only the earlier slots filled.
                        string[] colorValues = MainData.GetRegKey("LED", "MultiColorsM").Split(',');
                        for (int i = 0; i < 12; i++)
                        {
                            // Slot i reads fields i*3 to i*3+2, for example slot 4 uses fields 12,
                            // 13 and 14. The byte array and the swatch brush get the same three
                            // values, so the data sent elsewhere and what the user sees stay in
                            // step.
                            Array_MultiColorValue[i] = new Byte[3] { Convert.ToByte(colorValues[(i * 3) + 0]), Convert.ToByte(colorValues[(i * 3) + 1]), Convert.ToByte(colorValues[(i * 3) + 2]) };
                            listMultiColors[i].Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(colorValues[(i * 3) + 0]), Convert.ToByte(colorValues[(i * 3) + 1]), Convert.ToByte(colorValues[(i * 3) + 2])));
                        }
                    }
                    break;
                #endregion

                #region CMI3 IT5571 CMI3 IT5572 E51 1.07 F22 Initial Version CMI6 IT5702
                case EnumChipest.ITE3:
                case EnumChipest.ITE4:
                case EnumChipest.ITE5:
                case EnumChipest.ITE6:
                case EnumChipest.ITE7:
                case EnumChipest.ITE8:
                    // The value name ends with the second element of ExtendParameter1, read as a
                    // List<int>; if that element is 2 the name is "MultiColors2", so parts with
                    // different numbers keep separate palettes. The cast throws if
                    // ExtendParameter1 is not a List<int>, and the list needs at least two
                    // entries.
                    if (MainData.GetRegKey("LED", "MultiColors" + ((List<int>)MainData.List_PartItem[CurrentPartIndex].ExtendParameter1)[1]) == "")
                    {
                        // Same all-red default as the shared palette above when this part's value
                        // is empty.
                        for (int i = 0; i < 12; i++)
                        {
                            Array_MultiColorValue[i] = new Byte[3] { 255, 0, 0 };
                            listMultiColors[i].Fill = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                        }
                    }
                    else
                    {
                        // Parsed in the same 36-field R,G,B layout as the shared palette, with the
                        // same exceptions leaving the method on short or invalid text.
                        string[] colorValues = MainData.GetRegKey("LED", "MultiColors" + ((List<int>)MainData.List_PartItem[CurrentPartIndex].ExtendParameter1)[1]).Split(',');
                        for (int i = 0; i < 12; i++)
                        {
                            Array_MultiColorValue[i] = new Byte[3] { Convert.ToByte(colorValues[(i * 3) + 0]), Convert.ToByte(colorValues[(i * 3) + 1]), Convert.ToByte(colorValues[(i * 3) + 2]) };
                            listMultiColors[i].Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(colorValues[(i * 3) + 0]), Convert.ToByte(colorValues[(i * 3) + 1]), Convert.ToByte(colorValues[(i * 3) + 2])));
                        }
                    }
                    break;
                    #endregion
            }
            #endregion
            // Reused by every later registry read in the method, so each branch sets it before
            // testing it.
            string strValue = "";

            // Chooses, per chipset and style, which swatches are visible and which stored colors
            // override the palette loaded above.
            switch (MainData.List_PartItem[CurrentPartIndex].Chipest[0])
            {
                case EnumChipest.NUC126_Z490:
                    #region [Z590 2002]
                    // Flame and Lava use two colors; AMD_SYNC and every other style hide the whole
                    // color canvas.
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Flame:
                        case EnumStyle.Lava:
                            canMultiColors.Visibility = Visibility.Visible;
                            // Hides every swatch and label and clears every outline first, so only
                            // the ones shown explicitly afterwards remain visible; without this,
                            // swatches and the selection outline from an earlier style would still
                            // show.
                            for (int i = 0; i < listMultiColors.Count; i++)
                            {
                                listMultiColorLabels[i].Visibility = Visibility.Hidden;
                                listMultiColors[i].Visibility = Visibility.Hidden;
                                listMultiColors[i].Stroke = Brushes.Transparent;
                                listMultiColors[i].StrokeThickness = 0;
                            }

                            // Only the first two slots are offered for these styles.
                            lblC0.Visibility = Visibility.Visible;
                            lblC1.Visibility = Visibility.Visible;
                            MultiColor0.Visibility = Visibility.Visible;
                            MultiColor1.Visibility = Visibility.Visible;
                            // Outlines slot 0 with the themed brush and sets
                            // CurrentMultiColorsIndex to 0 so the highlighted swatch and the
                            // selected index agree. TryFindResource returns null when the key is
                            // missing, and the as-cast gives null when the resource is not a
                            // SolidColorBrush.
                            MultiColor0.Stroke = this.TryFindResource("ML_Main_MultiColor_Label_Foreground") as SolidColorBrush;
                            MultiColor0.StrokeThickness = 3;
                            CurrentMultiColorsIndex = 0;

                            #region [2002]
                            // Any exception from the read or parsing is swallowed by the empty
                            // catch below, so assignments made before the failure stay and the
                            // remaining slots keep the palette from the first switch.
                            try
                            {
                                // The value name ends with the enum member name, for example
                                // "MultiColorsM_Flame", so each style keeps its own pair of colors
                                // apart from the 12-slot palette.
                                strValue = MainData.GetRegKey("LED", "MultiColorsM_" + MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex].ToString());
                                if (strValue != "")
                                {
                                    var light_colors = strValue.Split(',');
                                    // Six fields are used: fields 0 to 2 become slot 0 and fields
                                    // 3 to 5 become slot 1.
                                    MultiColor0.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(light_colors[0]), Convert.ToByte(light_colors[1]), Convert.ToByte(light_colors[2])));
                                    MultiColor1.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(light_colors[3]), Convert.ToByte(light_colors[4]), Convert.ToByte(light_colors[5])));

                                    Array_MultiColorValue[0] = new byte[] { Convert.ToByte(light_colors[0]), Convert.ToByte(light_colors[1]), Convert.ToByte(light_colors[2]) };
                                    Array_MultiColorValue[1] = new byte[] { Convert.ToByte(light_colors[3]), Convert.ToByte(light_colors[4]), Convert.ToByte(light_colors[5]) };
                                }
                                else
                                {
                                    // With nothing saved, slot 0 becomes (200,0,0) for both
                                    // styles, and slot 1 depends on the style: (255,100,0) for
                                    // Flame and (0,0,0) for Lava.
                                    MultiColor0.Fill = new SolidColorBrush(Color.FromRgb(200, 0, 0));
                                    Array_MultiColorValue[0] = new byte[] { 200, 0, 0 };

                                    if (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex] == EnumStyle.Flame)
                                    {
                                        MultiColor1.Fill = new SolidColorBrush(Color.FromRgb(255, 100, 0));
                                        Array_MultiColorValue[1] = new byte[] { 255, 100, 0 };
                                    }
                                    else if (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex] == EnumStyle.Lava)
                                    {
                                        MultiColor1.Fill = new SolidColorBrush(Color.FromRgb(0, 0, 0));
                                        Array_MultiColorValue[1] = new byte[] { 0, 0, 0 };
                                    }
                                }
                            }
                            catch
                            { }
                            #endregion
                            break;
                        // AMD_SYNC hides the canvas exactly like the default case; it is listed on
                        // its own but takes no different action.
                        case EnumStyle.AMD_SYNC:
                            canMultiColors.Visibility = Visibility.Hidden;
                            break;
                        default:
                            canMultiColors.Visibility = Visibility.Hidden;
                            break;
                    }
                    break;
                #endregion

                #region [NUC126_B931]
                // For these four styles NUC126_B931 offers five swatches plus the "all" option;
                // any other style hides the canvas.
                case EnumChipest.NUC126_B931:
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.NoAnimation:
                        case EnumStyle.Pulse:
                        case EnumStyle.Pulse2:
                        case EnumStyle.Doubleflashing:
                            canMultiColors.Visibility = Visibility.Visible;
                            // The only place the "all" checkbox and its label are shown again
                            // after the reset at the top of the method.
                            MultiColorAll.Visibility = Visibility.Visible;
                            lblCAll.Visibility = Visibility.Visible;

                            // Hides and un-outlines all swatches so that only slots 0 to 4 are
                            // shown below.
                            for (int i = 0; i < listMultiColors.Count; i++)
                            {
                                listMultiColorLabels[i].Visibility = Visibility.Hidden;
                                listMultiColors[i].Visibility = Visibility.Hidden;
                                listMultiColors[i].Stroke = Brushes.Transparent;
                                listMultiColors[i].StrokeThickness = 0;
                            }


                            lblC0.Visibility = Visibility.Visible;
                            lblC1.Visibility = Visibility.Visible;
                            lblC2.Visibility = Visibility.Visible;
                            lblC3.Visibility = Visibility.Visible;
                            lblC4.Visibility = Visibility.Visible;
                            MultiColor0.Visibility = Visibility.Visible;
                            MultiColor1.Visibility = Visibility.Visible;
                            MultiColor2.Visibility = Visibility.Visible;
                            MultiColor3.Visibility = Visibility.Visible;
                            MultiColor4.Visibility = Visibility.Visible;

                            // Slot 0 starts as the selected, outlined swatch, matching
                            // CurrentMultiColorsIndex.
                            MultiColor0.Stroke = this.TryFindResource("ML_Main_MultiColor_Label_Foreground") as SolidColorBrush;
                            MultiColor0.StrokeThickness = 3;
                            CurrentMultiColorsIndex = 0;

                            // As with the two-color styles, a failure here is caught silently and
                            // leaves any slots already set in place.
                            try
                            {
                                // Reads the style-specific value, which needs 15 fields for five
                                // slots; for example fields 12 to 14 become slot 4.
                                strValue = MainData.GetRegKey("LED", "MultiColorsM_" + MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex].ToString());
                                if (strValue != "")
                                {
                                    var light_colors = strValue.Split(',');
                                    MultiColor0.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(light_colors[0]), Convert.ToByte(light_colors[1]), Convert.ToByte(light_colors[2])));
                                    MultiColor1.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(light_colors[3]), Convert.ToByte(light_colors[4]), Convert.ToByte(light_colors[5])));
                                    MultiColor2.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(light_colors[6]), Convert.ToByte(light_colors[7]), Convert.ToByte(light_colors[8])));
                                    MultiColor3.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(light_colors[9]), Convert.ToByte(light_colors[10]), Convert.ToByte(light_colors[11])));
                                    MultiColor4.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(light_colors[12]), Convert.ToByte(light_colors[13]), Convert.ToByte(light_colors[14])));

                                    Array_MultiColorValue[0] = new byte[] { Convert.ToByte(light_colors[0]), Convert.ToByte(light_colors[1]), Convert.ToByte(light_colors[2]) };
                                    Array_MultiColorValue[1] = new byte[] { Convert.ToByte(light_colors[3]), Convert.ToByte(light_colors[4]), Convert.ToByte(light_colors[5]) };
                                    Array_MultiColorValue[2] = new byte[] { Convert.ToByte(light_colors[6]), Convert.ToByte(light_colors[7]), Convert.ToByte(light_colors[8]) };
                                    Array_MultiColorValue[3] = new byte[] { Convert.ToByte(light_colors[9]), Convert.ToByte(light_colors[10]), Convert.ToByte(light_colors[11]) };
                                    Array_MultiColorValue[4] = new byte[] { Convert.ToByte(light_colors[12]), Convert.ToByte(light_colors[13]), Convert.ToByte(light_colors[14]) };
                                }
                                else
                                {
                                    // With nothing saved for this style, all five slots default to
                                    // pure red in both the swatches and the byte array.
                                    MultiColor0.Fill = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                                    MultiColor1.Fill = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                                    MultiColor2.Fill = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                                    MultiColor3.Fill = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                                    MultiColor4.Fill = new SolidColorBrush(Color.FromRgb(255, 0, 0));

                                    Array_MultiColorValue[0] = new byte[] { 255, 0, 0 };
                                    Array_MultiColorValue[1] = new byte[] { 255, 0, 0 };
                                    Array_MultiColorValue[2] = new byte[] { 255, 0, 0 };
                                    Array_MultiColorValue[3] = new byte[] { 255, 0, 0 };
                                    Array_MultiColorValue[4] = new byte[] { 255, 0, 0 };
                                }
                            }
                            catch
                            { }
                            break;
                        default:
                            canMultiColors.Visibility = Visibility.Hidden;
                            break;
                    }
                    break;
                #endregion
                #region NB_1562
                // NB_1562 shows seven swatches only for BreathingCycle; every other style hides
                // the canvas.
                case EnumChipest.NB_1562:
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.BreathingCycle:
                            canMultiColors.Visibility = Visibility.Visible;

                            // Clears all swatches and outlines before showing slots 0 to 6.
                            for (int i = 0; i < listMultiColors.Count; i++)
                            {
                                listMultiColorLabels[i].Visibility = Visibility.Hidden;
                                listMultiColors[i].Visibility = Visibility.Hidden;
                                listMultiColors[i].Stroke = Brushes.Transparent;
                                listMultiColors[i].StrokeThickness = 0;
                            }


                            lblC0.Visibility = Visibility.Visible;
                            lblC1.Visibility = Visibility.Visible;
                            lblC2.Visibility = Visibility.Visible;
                            lblC3.Visibility = Visibility.Visible;
                            lblC4.Visibility = Visibility.Visible;
                            lblC5.Visibility = Visibility.Visible;
                            lblC6.Visibility = Visibility.Visible;
                            MultiColor0.Visibility = Visibility.Visible;
                            MultiColor1.Visibility = Visibility.Visible;
                            MultiColor2.Visibility = Visibility.Visible;
                            MultiColor3.Visibility = Visibility.Visible;
                            MultiColor4.Visibility = Visibility.Visible;
                            MultiColor5.Visibility = Visibility.Visible;
                            MultiColor6.Visibility = Visibility.Visible;

                            // Selection starts on slot 0 with the themed outline, as in the other
                            // branches.
                            MultiColor0.Stroke = this.TryFindResource("ML_Main_MultiColor_Label_Foreground") as SolidColorBrush;
                            MultiColor0.StrokeThickness = 3;
                            CurrentMultiColorsIndex = 0;

                            try
                            {
                                // The style value needs 21 fields for seven slots; for example
                                // fields 18 to 20 become slot 6, and a short list stops at the
                                // first missing field with the earlier slots kept.
                                strValue = MainData.GetRegKey("LED", "MultiColorsM_" + MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex].ToString());
                                if (strValue != "")
                                {
                                    var light_colors = strValue.Split(',');
                                    MultiColor0.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(light_colors[0]), Convert.ToByte(light_colors[1]), Convert.ToByte(light_colors[2])));
                                    MultiColor1.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(light_colors[3]), Convert.ToByte(light_colors[4]), Convert.ToByte(light_colors[5])));
                                    MultiColor2.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(light_colors[6]), Convert.ToByte(light_colors[7]), Convert.ToByte(light_colors[8])));
                                    MultiColor3.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(light_colors[9]), Convert.ToByte(light_colors[10]), Convert.ToByte(light_colors[11])));
                                    MultiColor4.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(light_colors[12]), Convert.ToByte(light_colors[13]), Convert.ToByte(light_colors[14])));
                                    MultiColor5.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(light_colors[15]), Convert.ToByte(light_colors[16]), Convert.ToByte(light_colors[17])));
                                    MultiColor6.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(light_colors[18]), Convert.ToByte(light_colors[19]), Convert.ToByte(light_colors[20])));

                                    Array_MultiColorValue[0] = new byte[] { Convert.ToByte(light_colors[0]), Convert.ToByte(light_colors[1]), Convert.ToByte(light_colors[2]) };
                                    Array_MultiColorValue[1] = new byte[] { Convert.ToByte(light_colors[3]), Convert.ToByte(light_colors[4]), Convert.ToByte(light_colors[5]) };
                                    Array_MultiColorValue[2] = new byte[] { Convert.ToByte(light_colors[6]), Convert.ToByte(light_colors[7]), Convert.ToByte(light_colors[8]) };
                                    Array_MultiColorValue[3] = new byte[] { Convert.ToByte(light_colors[9]), Convert.ToByte(light_colors[10]), Convert.ToByte(light_colors[11]) };
                                    Array_MultiColorValue[4] = new byte[] { Convert.ToByte(light_colors[12]), Convert.ToByte(light_colors[13]), Convert.ToByte(light_colors[14]) };
                                    Array_MultiColorValue[5] = new byte[] { Convert.ToByte(light_colors[15]), Convert.ToByte(light_colors[16]), Convert.ToByte(light_colors[17]) };
                                    Array_MultiColorValue[6] = new byte[] { Convert.ToByte(light_colors[18]), Convert.ToByte(light_colors[19]), Convert.ToByte(light_colors[20]) };
                                }
                                else
                                {
                                    // Default when nothing is saved: all seven slots pure red,
                                    // matching the byte array set just below.
                                    MultiColor0.Fill = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                                    MultiColor1.Fill = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                                    MultiColor2.Fill = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                                    MultiColor3.Fill = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                                    MultiColor4.Fill = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                                    MultiColor5.Fill = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                                    MultiColor6.Fill = new SolidColorBrush(Color.FromRgb(255, 0, 0));

                                    Array_MultiColorValue[0] = new byte[] { 255, 0, 0 };
                                    Array_MultiColorValue[1] = new byte[] { 255, 0, 0 };
                                    Array_MultiColorValue[2] = new byte[] { 255, 0, 0 };
                                    Array_MultiColorValue[3] = new byte[] { 255, 0, 0 };
                                    Array_MultiColorValue[4] = new byte[] { 255, 0, 0 };
                                    Array_MultiColorValue[5] = new byte[] { 255, 0, 0 };
                                    Array_MultiColorValue[6] = new byte[] { 255, 0, 0 };
                                }
                            }
                            catch
                            { }
                            break;
                        default:
                            canMultiColors.Visibility = Visibility.Hidden;
                            break;
                    }
                    break;
                #endregion

                #region [CMI3 IT5571]
                // ITE3 shows colors for Breathing and Doubleflashing only when the part's
                // MainDevice is one of the listed strings, and two colors for FadeIn.
                case EnumChipest.ITE3:
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Breathing:
                        case EnumStyle.Doubleflashing:
                            // The match is an exact, case-sensitive comparison on the whole
                            // MainDevice string; any other device hides the canvas.
                            switch (MainData.List_PartItem[CurrentPartIndex].MainDevice)
                            {
                                case "10DE1E0737191462":
                                case "10DE1E0737171462":
                                case "10DE1E8737281462":
                                case "10DE1E07C72E1462":
                                case "10DE1E87372A1462":
                                case "10DE1E81C72E1462":
                                case "10DE1E81C72F1462":
                                    // Writes "12" into the "MultiNumber" value every time this
                                    // branch runs, before any swatch is shown.
                                    MainData.SetRegKey("LED", "MultiNumber", "12", Microsoft.Win32.RegistryValueKind.String);
                                    canMultiColors.Visibility = Visibility.Visible;

                                    // Unlike the other branches, all swatches and labels are made
                                    // visible here, so all 12 slots loaded by the first switch can
                                    // be edited.
                                    for (int i = 0; i < listMultiColors.Count; i++)
                                    {
                                        listMultiColorLabels[i].Visibility = Visibility.Visible;
                                        listMultiColors[i].Visibility = Visibility.Visible;
                                        listMultiColors[i].Stroke = Brushes.Transparent;
                                        listMultiColors[i].StrokeThickness = 0;
                                    }

                                    // Only slot 0 gets the outline; the loop above has cleared the
                                    // others.
                                    MultiColor0.Stroke = this.TryFindResource("ML_Main_MultiColor_Label_Foreground") as SolidColorBrush;
                                    MultiColor0.StrokeThickness = 3;
                                    CurrentMultiColorsIndex = 0;
                                    break;
                                default:
                                    canMultiColors.Visibility = Visibility.Hidden;
                                    break;
                            }
                            break;
                        // FadeIn shows two swatches whose colors are the first two slots already
                        // loaded by the first switch; no style-specific value is read for ITE3.
                        case EnumStyle.FadeIn:
                            canMultiColors.Visibility = Visibility.Visible;
                            for (int i = 0; i < listMultiColors.Count; i++)
                            {
                                listMultiColorLabels[i].Visibility = Visibility.Hidden;
                                listMultiColors[i].Visibility = Visibility.Hidden;
                                listMultiColors[i].Stroke = Brushes.Transparent;
                                listMultiColors[i].StrokeThickness = 0;
                            }

                            lblC0.Visibility = Visibility.Visible;
                            lblC1.Visibility = Visibility.Visible;
                            MultiColor0.Visibility = Visibility.Visible;
                            MultiColor1.Visibility = Visibility.Visible;
                            MultiColor0.Stroke = this.TryFindResource("ML_Main_MultiColor_Label_Foreground") as SolidColorBrush;
                            MultiColor0.StrokeThickness = 3;
                            CurrentMultiColorsIndex = 0;
                            break;
                        default:
                            canMultiColors.Visibility = Visibility.Hidden;
                            break;
                    }
                    break;
                #endregion

                #region [CMI3 IT5572]
                // ITE4 offers only the two-color FadeIn layout, using the palette loaded by the
                // first switch; other styles hide the canvas.
                case EnumChipest.ITE4:
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.FadeIn:
                            canMultiColors.Visibility = Visibility.Visible;
                            for (int i = 0; i < listMultiColors.Count; i++)
                            {
                                listMultiColorLabels[i].Visibility = Visibility.Hidden;
                                listMultiColors[i].Visibility = Visibility.Hidden;
                                listMultiColors[i].Stroke = Brushes.Transparent;
                                listMultiColors[i].StrokeThickness = 0;
                            }

                            lblC0.Visibility = Visibility.Visible;
                            lblC1.Visibility = Visibility.Visible;
                            MultiColor0.Visibility = Visibility.Visible;
                            MultiColor1.Visibility = Visibility.Visible;
                            MultiColor0.Stroke = this.TryFindResource("ML_Main_MultiColor_Label_Foreground") as SolidColorBrush;
                            MultiColor0.StrokeThickness = 3;
                            CurrentMultiColorsIndex = 0;
                            break;
                        default:
                            canMultiColors.Visibility = Visibility.Hidden;
                            break;
                    }
                    break;
                #endregion

                #region [F22-V2] [CMI3 IT5571]  
                // ITE5 follows the same FadeIn-only two-swatch layout as ITE4.
                case EnumChipest.ITE5:
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.FadeIn:
                            canMultiColors.Visibility = Visibility.Visible;
                            for (int i = 0; i < listMultiColors.Count; i++)
                            {
                                listMultiColorLabels[i].Visibility = Visibility.Hidden;
                                listMultiColors[i].Visibility = Visibility.Hidden;
                                listMultiColors[i].Stroke = Brushes.Transparent;
                                listMultiColors[i].StrokeThickness = 0;
                            }

                            lblC0.Visibility = Visibility.Visible;
                            lblC1.Visibility = Visibility.Visible;
                            MultiColor0.Visibility = Visibility.Visible;
                            MultiColor1.Visibility = Visibility.Visible;
                            MultiColor0.Stroke = this.TryFindResource("ML_Main_MultiColor_Label_Foreground") as SolidColorBrush;
                            MultiColor0.StrokeThickness = 3;
                            CurrentMultiColorsIndex = 0;
                            break;
                        default:
                            canMultiColors.Visibility = Visibility.Hidden;
                            break;
                    }
                    break;
                #endregion

                #region [CMI6 IT5702]
                // ITE6 follows the same FadeIn-only two-swatch layout as ITE4.
                case EnumChipest.ITE6:
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.FadeIn:
                            canMultiColors.Visibility = Visibility.Visible;
                            for (int i = 0; i < listMultiColors.Count; i++)
                            {
                                listMultiColorLabels[i].Visibility = Visibility.Hidden;
                                listMultiColors[i].Visibility = Visibility.Hidden;
                                listMultiColors[i].Stroke = Brushes.Transparent;
                                listMultiColors[i].StrokeThickness = 0;
                            }

                            lblC0.Visibility = Visibility.Visible;
                            lblC1.Visibility = Visibility.Visible;
                            MultiColor0.Visibility = Visibility.Visible;
                            MultiColor1.Visibility = Visibility.Visible;
                            MultiColor0.Stroke = this.TryFindResource("ML_Main_MultiColor_Label_Foreground") as SolidColorBrush;
                            MultiColor0.StrokeThickness = 3;
                            CurrentMultiColorsIndex = 0;
                            break;
                        default:
                            canMultiColors.Visibility = Visibility.Hidden;
                            break;
                    }
                    break;
                #endregion

                #region CMI6 IT5702
                // ITE7 and ITE8 also manage the VGA-off checkbox group, which is not touched for
                // any other chipset; outside these two chipsets canVGAOff_MultiSelect keeps its
                // previous visibility.
                case EnumChipest.ITE7:
                case EnumChipest.ITE8:
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        // In the Off style the color canvas is hidden and the checkbox group for
                        // choosing which areas go off is shown instead.
                        case EnumStyle.Off:
                            canMultiColors.Visibility = Visibility.Hidden;
                            canVGAOff_MultiSelect.Visibility = Visibility.Visible;

                            //VGA Checkbox
                            if (MainData.GetRegKey("LED", ((List<int>)MainData.List_PartItem[CurrentPartIndex].ExtendParameter1)[1].ToString() + ("VGA_DISABLE_COMMAND")) == "")
                            {
                                // With no stored choice, only the select-all checkbox is checked;
                                // the side, front and back boxes keep their current state.
                                OffMultiSelectAll.IsChecked = true;
                            }
                            else
                            {
                                // The value name is the part's number followed by
                                // "VGA_DISABLE_COMMAND", for example "2VGA_DISABLE_COMMAND", and
                                // holds three fields in the order side, front, back. A list with
                                // fewer than three fields throws here, since this block has no
                                // try.
                                var FinalValue_VGA = MainData.GetRegKey("LED", ((List<int>)MainData.List_PartItem[CurrentPartIndex].ExtendParameter1)[1].ToString() + ("VGA_DISABLE_COMMAND")).Split(',');

                                // Exactly "0" unchecks a box and any other text checks it, so
                                // "0,1,1" leaves side unchecked and front and back checked.
                                if (FinalValue_VGA[0] == "0")
                                    OffMultiSelectSide.IsChecked = false;
                                else
                                    OffMultiSelectSide.IsChecked = true;

                                if (FinalValue_VGA[1] == "0")
                                    OffMultiSelectFront.IsChecked = false;
                                else
                                    OffMultiSelectFront.IsChecked = true;

                                if (FinalValue_VGA[2] == "0")
                                    OffMultiSelectBack.IsChecked = false;
                                else
                                    OffMultiSelectBack.IsChecked = true;
                            }

                            // Maps the device ID through DataCenter.List_FileUI_Define, whose
                            // entries are comma-separated with the match in field 1 and the
                            // replacement in field 0. The first match wins; for example an entry
                            // "A,B" turns MainDevice "B" into "A", and with no match the original
                            // ID is used.
                            var TempMB_DeviceID = MainData.List_PartItem[CurrentPartIndex].MainDevice;
                            foreach (string List_FileUI_Define_Run in DataCenter.List_FileUI_Define)
                            {
                                var DeviceID_Compare = List_FileUI_Define_Run.Split(',');
                                if (DeviceID_Compare[1] == TempMB_DeviceID)
                                {
                                    TempMB_DeviceID = DeviceID_Compare[0];
                                    break;
                                }
                            }

                            // The listed IDs collapse the back checkbox and its label, one ID
                            // hides the whole group, and every other ID shows the back option
                            // again. That default is needed because the Collapsed state would
                            // otherwise carry over from an earlier part.
                            switch (TempMB_DeviceID)
                            {
                                case "10DE248639731462":
                                case "10DE248639741462":
                                case "10DE250339761462":
                                case "10DE250339771462":
                                case "10DE250439761462":
                                case "10DE250439771462":
                                case "10DE250339781462":
                                case "10DE250339791462":
                                case "10DE258350011462":
                                case "100273DF39811462":
                                    OffMultiSelectBack.Visibility = Visibility.Collapsed;
                                    lblOffMultiSelectBack.Visibility = Visibility.Collapsed;
                                    break;
                                case "100273FF50201462":
                                    canVGAOff_MultiSelect.Visibility = Visibility.Hidden;
                                    break;
                                default:
                                    OffMultiSelectBack.Visibility = Visibility.Visible;
                                    lblOffMultiSelectBack.Visibility = Visibility.Visible;
                                    break;
                            }
                            break;
                        // FadeIn switches from the checkbox group back to the two-swatch color
                        // layout, so the group is hidden here.
                        case EnumStyle.FadeIn:
                            canMultiColors.Visibility = Visibility.Visible;
                            canVGAOff_MultiSelect.Visibility = Visibility.Hidden;
                            for (int i = 0; i < listMultiColors.Count; i++)
                            {
                                listMultiColorLabels[i].Visibility = Visibility.Hidden;
                                listMultiColors[i].Visibility = Visibility.Hidden;
                                listMultiColors[i].Stroke = Brushes.Transparent;
                                listMultiColors[i].StrokeThickness = 0;
                            }

                            lblC0.Visibility = Visibility.Visible;
                            lblC1.Visibility = Visibility.Visible;
                            MultiColor0.Visibility = Visibility.Visible;
                            MultiColor1.Visibility = Visibility.Visible;
                            MultiColor0.Stroke = this.TryFindResource("ML_Main_MultiColor_Label_Foreground") as SolidColorBrush;
                            MultiColor0.StrokeThickness = 3;
                            CurrentMultiColorsIndex = 0;
                            break;

                        // Every other style hides both the color canvas and the VGA-off group.
                        default:
                            canMultiColors.Visibility = Visibility.Hidden;
                            canVGAOff_MultiSelect.Visibility = Visibility.Hidden;
                            break;
                    }
                    break;
                    #endregion
            }

            // Runs after the chipset switch for any chipset, so the CPU temperature controls show
            // whenever the current style is CPUTemp. If the chipset branch fell to its default for
            // this style, the main color canvas is already hidden.
            if (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex] == EnumStyle.CPUTemp)
            {
                canCPUTemp_MultiColors.Visibility = Visibility.Visible;
                // The margin is reset to zero each time the panel is shown.
                canCPUTemp_MultiColors.Margin = new Thickness(0, 0, 0, 0);

                #region CPUTemp1
                // The first threshold defaults to "70" when the value is missing or empty; stored
                // text is shown as it is, without checking that it is a number.
                strValue = MainData.GetRegKey("LED", "MB_CPUTemp1");

                if (!string.IsNullOrEmpty(strValue))
                {
                    Text_CPUTemp1.Text = strValue;
                }
                else
                {
                    Text_CPUTemp1.Text = "70";
                }
                #endregion
                #region CPUTemp2
                // The second threshold defaults to "90" in the same way.
                strValue = MainData.GetRegKey("LED", "MB_CPUTemp2");
                if (!string.IsNullOrEmpty(strValue))
                    Text_CPUTemp2.Text = strValue;
                else
                {
                    Text_CPUTemp2.Text = "90";
                }
                #endregion
                #region MB_MultiColors
                // A failure in reading or parsing the colors is swallowed by the empty catch,
                // leaving any bars already filled and the older values in the rest.
                try
                {
                    // The stored text needs nine fields, three R,G,B colors; fields 0 to 2, 3 to 5
                    // and 6 to 8 are the first, second and third colors.
                    strValue = MainData.GetRegKey("LED", "MultiColorsMB_CPUTemp");
                    if (strValue != "")
                    {
                        var light_colors = strValue.Split(',');


                        // Each bar runs left to right, from relative point (0,0) to (1,0). The
                        // four bars go transparent to color 0, color 0 to color 1, color 1 to
                        // color 2, and color 2 to transparent, so neighbouring bars meet on the
                        // same color and the whole band fades in and out at its ends.
                        var linearGradientBrush = new LinearGradientBrush();
                        linearGradientBrush.StartPoint = new Point(0, 0);
                        linearGradientBrush.EndPoint = new Point(1, 0);
                        linearGradientBrush.GradientStops.Add(new GradientStop(Colors.Transparent, 0.0));
                        linearGradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(light_colors[0]), Convert.ToByte(light_colors[1]), Convert.ToByte(light_colors[2])), 1.0));
                        CPUTempMultiColor0.Fill = linearGradientBrush;

                        // Second bar blends from the first stored color into the second, starting
                        // where the first bar ends.
                        linearGradientBrush = new LinearGradientBrush();
                        linearGradientBrush.StartPoint = new Point(0, 0);
                        linearGradientBrush.EndPoint = new Point(1, 0);
                        linearGradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(light_colors[0]), Convert.ToByte(light_colors[1]), Convert.ToByte(light_colors[2])), 0.0));
                        linearGradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(light_colors[3]), Convert.ToByte(light_colors[4]), Convert.ToByte(light_colors[5])), 1.0));
                        CPUTempMultiColor1.Fill = linearGradientBrush;

                        // Third bar blends from the second stored color into the third.
                        linearGradientBrush = new LinearGradientBrush();
                        linearGradientBrush.StartPoint = new Point(0, 0);
                        linearGradientBrush.EndPoint = new Point(1, 0);
                        linearGradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(light_colors[3]), Convert.ToByte(light_colors[4]), Convert.ToByte(light_colors[5])), 0.0));
                        linearGradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(light_colors[6]), Convert.ToByte(light_colors[7]), Convert.ToByte(light_colors[8])), 1.0));
                        CPUTempMultiColor2.Fill = linearGradientBrush;

                        // Last bar fades the third stored color out to transparent.
                        linearGradientBrush = new LinearGradientBrush();
                        linearGradientBrush.StartPoint = new Point(0, 0);
                        linearGradientBrush.EndPoint = new Point(1, 0);
                        linearGradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(light_colors[6]), Convert.ToByte(light_colors[7]), Convert.ToByte(light_colors[8])), 0.0));
                        linearGradientBrush.GradientStops.Add(new GradientStop(Colors.Transparent, 1.0));
                        CPUTempMultiColor3.Fill = linearGradientBrush;

                        // Only the three colors are kept in Array_CPUTempMultiColorValue; the
                        // transparent ends are display only.
                        Array_CPUTempMultiColorValue[0] = new byte[] { Convert.ToByte(light_colors[0]), Convert.ToByte(light_colors[1]), Convert.ToByte(light_colors[2]) };
                        Array_CPUTempMultiColorValue[1] = new byte[] { Convert.ToByte(light_colors[3]), Convert.ToByte(light_colors[4]), Convert.ToByte(light_colors[5]) };
                        Array_CPUTempMultiColorValue[2] = new byte[] { Convert.ToByte(light_colors[6]), Convert.ToByte(light_colors[7]), Convert.ToByte(light_colors[8]) };
                    }
                    else
                    {
                        // With no saved colors, the bars show the default sequence green, blue,
                        // red with the same transparent ends.
                        var linearGradientBrush = new LinearGradientBrush();
                        linearGradientBrush.StartPoint = new Point(0, 0);
                        linearGradientBrush.EndPoint = new Point(1, 0);
                        linearGradientBrush.GradientStops.Add(new GradientStop(Colors.Transparent, 0.0));
                        linearGradientBrush.GradientStops.Add(new GradientStop(Colors.Green, 1.0));
                        CPUTempMultiColor0.Fill = linearGradientBrush;

                        linearGradientBrush = new LinearGradientBrush();
                        linearGradientBrush.StartPoint = new Point(0, 0);
                        linearGradientBrush.EndPoint = new Point(1, 0);
                        linearGradientBrush.GradientStops.Add(new GradientStop(Colors.Green, 0.0));
                        linearGradientBrush.GradientStops.Add(new GradientStop(Colors.Blue, 1.0));
                        CPUTempMultiColor1.Fill = linearGradientBrush;

                        linearGradientBrush = new LinearGradientBrush();
                        linearGradientBrush.StartPoint = new Point(0, 0);
                        linearGradientBrush.EndPoint = new Point(1, 0);
                        linearGradientBrush.GradientStops.Add(new GradientStop(Colors.Blue, 0.0));
                        linearGradientBrush.GradientStops.Add(new GradientStop(Colors.Red, 1.0));
                        CPUTempMultiColor2.Fill = linearGradientBrush;

                        linearGradientBrush = new LinearGradientBrush();
                        linearGradientBrush.StartPoint = new Point(0, 0);
                        linearGradientBrush.EndPoint = new Point(1, 0);
                        linearGradientBrush.GradientStops.Add(new GradientStop(Colors.Red, 0.0));
                        linearGradientBrush.GradientStops.Add(new GradientStop(Colors.Transparent, 1.0));
                        CPUTempMultiColor3.Fill = linearGradientBrush;

                        // Default bytes stored for the three colors are (0,255,0), (0,0,255) and
                        // (255,0,0), in the same order as the bars.
                        Array_CPUTempMultiColorValue[0] = new byte[] { 0, 255, 0 };
                        Array_CPUTempMultiColorValue[1] = new byte[] { 0, 0, 255 };
                        Array_CPUTempMultiColorValue[2] = new byte[] { 255, 0, 0 };
                    }
                }
                catch
                { }
                #endregion
            }
            else
            {
                // Collapsed rather than Hidden, so the panel takes no layout space when the style
                // is not CPUTemp.
                canCPUTemp_MultiColors.Visibility = Visibility.Collapsed;
            }
        }
    }

}
