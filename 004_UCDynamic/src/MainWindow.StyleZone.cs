/*
 * Runs the style zone of this control: a paged strip of style buttons, seven per page, built by
 * ChangeStyleZone from either the all-sync style names or the current part's Style list. Checking
 * a button runs StyleName_Checked. It unchecks the others and stores CurrentStyleIndex. In
 * per-part mode it then decides whether the palette is enabled, reloads the matching device's
 * stored values into the RGB boxes, sliders and direction combo, and re-runs the CheckSupport
 * calls and SetAnimation. The Back and Next handlers move CurrentStylePage and rebuild the strip.
 * IsStyleEvent, IsTextChangeEvent and IsBtnChangeCombo are shared flags that are raised around
 * programmatic changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Win32;

namespace UC_Dynamic
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : UserControl
    {
        /// <summary>
        /// Handles the Checked event of every style button; ChangeStyleZone wires it up. The sender
        /// must be a CheckBox whose Tag converts to an int. That int indexes the current part's
        /// StyleID and Style lists in per-part mode, or listAllSyncStyles in all-sync mode.
        /// </summary>
        private void StyleName_Checked(System.Object sender, RoutedEventArgs e)
        {
            // IsStyleEvent works as a re-entrancy gate. It is lowered at the top and raised again
            // at the end, so any Checked event caused by this method's own changes returns at once
            // instead of running the whole refresh again.
            if (IsStyleEvent)
            {
                IsStyleEvent = false;
                // Clears every slot before marking the sender. Slots can be null because
                // ChangeStyleZone leaves trailing slots empty on a short last page. For example,
                // 17 styles on page 2 fill only slots 0 to 2.
                for (int i = 0; i <= StyleButtonArray.Length - 1; i++)
                {
                    if (!(null == StyleButtonArray[i]))
                    {
                        StyleButtonArray[i].StyleName.IsChecked = false;
                        // SetState(false) runs next to the uncheck so each button's own state
                        // follows its checkbox.
                        StyleButtonArray[i].SetState(false);
                    }
                }
                // The cast yields null for a sender that is not a CheckBox, so this handler must
                // only be attached to CheckBox events.
                CheckBox r = sender as CheckBox;
                // The sweep above also unchecked the sender, so it is checked again here. Because
                // IsStyleEvent is lowered, the Checked event this raises returns without redoing
                // the work.
                r.IsChecked = true;
                // CurrentStyleIndex comes from the button's Tag, not from its slot position, so it
                // is an index across all pages.
                CurrentStyleIndex = Convert.ToInt32(r.Tag);
                // In per-part mode everything below works on
                // MainData.List_PartItem[CurrentPartIndex]. The all-sync else branch only touches
                // the palette and CurrentAllSyncStyleIndex.
                if (AllSync.IsChecked.Value == false)
                {
                    // The focus of both colour-block palettes is cleared to -1 on each style
                    // change, so no block stays focused from the previous style.
                    ColorPalette.ColorBlockFocus = -1;
                    ColorPalette1562.ColorBlockFocus = -1;
                    // A part with Filter_Device 2 never gets the palette. Otherwise the palette is
                    // disabled only when the style's StyleID appears in Filter_Style.
                    if (MainData.List_PartItem[CurrentPartIndex].Filter_Device == 2)
                        ColorPaletteEnable(false);
                    else
                    {
                        // Example: Filter_Style {3, 9} with StyleID[CurrentStyleIndex] of 9 gives
                        // false, and 4 gives true. An empty Filter_Style leaves the palette
                        // enabled.
                        bool paletteEnabled = true;
                        for (int i = 0; i < MainData.List_PartItem[CurrentPartIndex].Filter_Style.Count; i++)
                        {
                            if (MainData.List_PartItem[CurrentPartIndex].Filter_Style[i] == MainData.List_PartItem[CurrentPartIndex].StyleID[CurrentStyleIndex])
                            {
                                paletteEnabled = false;
                                break;
                            }
                        }
                        ColorPaletteEnable(paletteEnabled);
                    }
                    // Most device sections come as a pair. The first block runs when the device's
                    // IsSync flag is set, LEDEffect is true and MainDevice matches, and it reloads
                    // the stored values. The else-if runs for the same device otherwise and only
                    // rebuilds the direction list. Since MainDevice holds one string, at most one
                    // device's sections act on a call.
                    if (CurrentPartIndex >= 0 & true == IsSyncGm50 & MainData.List_PartItem[CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D50" & MainData.List_PartItem[CurrentPartIndex].LEDEffect == true)
                    {
                        // Loads the stored LED data for the chosen style through Multimedia. The
                        // RGBValue, Brightness and Speed read below are taken from the part item
                        // after this call.
                        Multimedia.GM50_UILoadDataFromProfile_LED2(CurrentStyleIndex);
                        IsTextChangeEvent = true;
                        // Copies the part's RGBValue into the R, G and B boxes. IsTextChangeEvent
                        // is true only while these three writes raise their change events.
                        ColorPalette.Text_ColorR.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[0].ToString();
                        ColorPalette.Text_ColorG.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[1].ToString();
                        ColorPalette.Text_ColorB.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[2].ToString();
                        IsTextChangeEvent = false;

                        // Picks the ColorPalette2 grid entry from which channels are exactly 255.
                        // All three give 6, R and G give 1, R and B give 5, G and B give 3, only G
                        // gives 2, only B gives 4, and only R or none give 0. Example: RGB (255,
                        // 0, 255) takes R yes, G no, B yes, giving 5.
                        if (255 == MainData.List_PartItem[CurrentPartIndex].RGBValue[0])
                        {
                            if (255 == MainData.List_PartItem[CurrentPartIndex].RGBValue[1])
                            {
                                if (255 == MainData.List_PartItem[CurrentPartIndex].RGBValue[2])
                                {
                                    ColorPalette2.GridViewSelectIndex = 6;
                                }
                                else
                                {
                                    ColorPalette2.GridViewSelectIndex = 1;
                                }
                            }
                            else
                            {
                                if (255 == MainData.List_PartItem[CurrentPartIndex].RGBValue[2])
                                {
                                    ColorPalette2.GridViewSelectIndex = 5;
                                }
                                else
                                {
                                    ColorPalette2.GridViewSelectIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            if (255 == MainData.List_PartItem[CurrentPartIndex].RGBValue[1])
                            {
                                if (255 == MainData.List_PartItem[CurrentPartIndex].RGBValue[2])
                                {
                                    ColorPalette2.GridViewSelectIndex = 3;
                                }
                                else
                                {
                                    ColorPalette2.GridViewSelectIndex = 2;
                                }
                            }
                            else
                            {
                                if (255 == MainData.List_PartItem[CurrentPartIndex].RGBValue[2])
                                {
                                    ColorPalette2.GridViewSelectIndex = 4;
                                }
                                else
                                {
                                    ColorPalette2.GridViewSelectIndex = 0;
                                }
                            }
                        }

                        // A stored brightness of 0 or less is shown as 1, so the slider never gets
                        // a value below 1. Brightness[1] = 0 feeds 1, and 40 feeds 40. Only
                        // element [1] of the array is read.
                        if (MainData.List_PartItem[CurrentPartIndex].Brightness[1] > 0)
                        {
                            Slider_Brightness.SetFeedBackValue(MainData.List_PartItem[CurrentPartIndex].Brightness[1]);
                        }
                        else
                        {
                            Slider_Brightness.SetFeedBackValue(1);
                        }

                        // Speed gets the same floor: a Speed[1] of 0 or less feeds 1 to the
                        // slider.
                        if (MainData.List_PartItem[CurrentPartIndex].Speed[1] > 0)
                        {
                            Slider_Speed.SetFeedBackValue(MainData.List_PartItem[CurrentPartIndex].Speed[1]);
                        }
                        else
                        {
                            Slider_Speed.SetFeedBackValue(1);
                        }

                        // The slider gets the stored fade-out plus one, so a GM50_Fadeout of 0
                        // shows as 1.
                        Slider_FadeOut.SetFeedBackValue(Multimedia.GM50_Fadeout + 1);
                        // Rebuilds the direction choices only for styles 4 to 7. For any other
                        // style the combo keeps whatever items it already held.
                        switch (CurrentStyleIndex)
                        {
                            case 4:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Counterclockwise");
                                    cmbDirection.Items.Add("Clockwise");
                                    break;
                                }

                            case 5:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Counterclockwise");
                                    cmbDirection.Items.Add("Clockwise");
                                    cmbDirection.Items.Add("Clockwise and Counterclockwise");
                                    break;
                                }

                            case 6:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("left->right");
                                    cmbDirection.Items.Add("right->left");
                                    cmbDirection.Items.Add("right->left->right->left(repeat)");
                                    cmbDirection.Items.Add("right->left and left->right at the same time");
                                    break;
                                }

                            case 7:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("from start point to end point");
                                    cmbDirection.Items.Add("from end point to start point");
                                    break;
                                }
                        }

                        // The stored direction is applied as a position in the list just built, so
                        // its value must fit that list. For example, 2 is valid only for styles 5
                        // and 6, and 3 only for style 6.
                        cmbDirection.SelectedIndex = Multimedia.GM50_Direction;
                    }
                    else if (MainData.List_PartItem[CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D50")
                    {
                        switch (CurrentStyleIndex)
                        {
                            case 4:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Counterclockwise");
                                    cmbDirection.Items.Add("Clockwise");
                                    break;
                                }

                            case 5:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Counterclockwise");
                                    cmbDirection.Items.Add("Clockwise");
                                    cmbDirection.Items.Add("Clockwise and Counterclockwise");
                                    break;
                                }

                            case 6:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("left->right");
                                    cmbDirection.Items.Add("right->left");
                                    cmbDirection.Items.Add("right->left->right->left(repeat)");
                                    cmbDirection.Items.Add("right->left and left->right at the same time");
                                    break;
                                }

                            case 7:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("from start point to end point");
                                    cmbDirection.Items.Add("from end point to start point");
                                    break;
                                }
                        }

                        cmbDirection.SelectedIndex = 0;
                    }

                    // This section has the same shape for another device, with its own sync flag,
                    // loader and direction lists.
                    if (CurrentPartIndex >= 0 & true == IsSyncGm11 & MainData.List_PartItem[CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D11" & MainData.List_PartItem[CurrentPartIndex].LEDEffect == true)
                    {
                        Multimedia.GM11_LoadDataFromProfile2(CurrentStyleIndex);
                        IsTextChangeEvent = true;
                        ColorPalette.Text_ColorR.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[0].ToString();
                        ColorPalette.Text_ColorG.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[1].ToString();
                        ColorPalette.Text_ColorB.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[2].ToString();
                        IsTextChangeEvent = false;

                        // Uses the same 255-channel mapping as the earlier section; for example,
                        // RGB (0, 255, 0) gives 2.
                        if (255 == MainData.List_PartItem[CurrentPartIndex].RGBValue[0])
                        {
                            if (255 == MainData.List_PartItem[CurrentPartIndex].RGBValue[1])
                            {
                                if (255 == MainData.List_PartItem[CurrentPartIndex].RGBValue[2])
                                {
                                    ColorPalette2.GridViewSelectIndex = 6;
                                }
                                else
                                {
                                    ColorPalette2.GridViewSelectIndex = 1;
                                }
                            }
                            else
                            {
                                if (255 == MainData.List_PartItem[CurrentPartIndex].RGBValue[2])
                                {
                                    ColorPalette2.GridViewSelectIndex = 5;
                                }
                                else
                                {
                                    ColorPalette2.GridViewSelectIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            if (255 == MainData.List_PartItem[CurrentPartIndex].RGBValue[1])
                            {
                                if (255 == MainData.List_PartItem[CurrentPartIndex].RGBValue[2])
                                {
                                    ColorPalette2.GridViewSelectIndex = 3;
                                }
                                else
                                {
                                    ColorPalette2.GridViewSelectIndex = 2;
                                }
                            }
                            else
                            {
                                if (255 == MainData.List_PartItem[CurrentPartIndex].RGBValue[2])
                                {
                                    ColorPalette2.GridViewSelectIndex = 4;
                                }
                                else
                                {
                                    ColorPalette2.GridViewSelectIndex = 0;
                                }
                            }
                        }

                        // RGBMode overrides the mapping above: when it is true, grid entry 7 is
                        // selected whatever the RGB values are.
                        if (true == MainData.List_PartItem[CurrentPartIndex].RGBMode)
                        {
                            ColorPalette2.GridViewSelectIndex = 7;
                        }

                        if (MainData.List_PartItem[CurrentPartIndex].Brightness[1] > 0)
                        {
                            Slider_Brightness.SetFeedBackValue(MainData.List_PartItem[CurrentPartIndex].Brightness[1]);
                        }
                        else
                        {
                            Slider_Brightness.SetFeedBackValue(1);
                        }

                        if (MainData.List_PartItem[CurrentPartIndex].Speed[1] > 0)
                        {
                            Slider_Speed.SetFeedBackValue(MainData.List_PartItem[CurrentPartIndex].Speed[1]);
                        }
                        else
                        {
                            Slider_Speed.SetFeedBackValue(1);
                        }

                        // Styles 1, 5 and 6 share a two-item list, and style 4 adds a third entry.
                        // Other styles leave the combo unchanged.
                        switch (CurrentStyleIndex)
                        {
                            case 1:
                            case 5:
                            case 6:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Up <-> Down");
                                    cmbDirection.Items.Add("Down <-> Up");
                                    break;
                                }

                            case 4:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Up <-> Down");
                                    cmbDirection.Items.Add("Down <-> Up");
                                    cmbDirection.Items.Add("Bounce");
                                    break;
                                }
                        }

                        // The stored direction index is applied to the list just built. Index 2
                        // exists only for style 4.
                        cmbDirection.SelectedIndex = Multimedia.GM11_Direction;
                    }
                    else if (MainData.List_PartItem[CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D11")
                    {
                        switch (CurrentStyleIndex)
                        {
                            case 1:
                            case 5:
                            case 6:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Up <-> Down");
                                    cmbDirection.Items.Add("Down <-> Up");
                                    break;
                                }

                            case 4:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Up <-> Down");
                                    cmbDirection.Items.Add("Down <-> Up");
                                    cmbDirection.Items.Add("Bounce");
                                    break;
                                }
                        }

                        cmbDirection.SelectedIndex = 0;
                    }

                    // This device's synced section fills the RGB boxes and sliders but sets no
                    // ColorPalette2 grid entry. The palette keeps whatever ColorPaletteEnable
                    // left.
                    if (CurrentPartIndex >= 0 & true == IsSyncGm30 & MainData.List_PartItem[CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D30" & MainData.List_PartItem[CurrentPartIndex].LEDEffect == true)
                    {
                        Multimedia.GM30_LoadDataFromProfile2(CurrentStyleIndex);
                        IsTextChangeEvent = true;
                        ColorPalette.Text_ColorR.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[0].ToString();
                        ColorPalette.Text_ColorG.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[1].ToString();
                        ColorPalette.Text_ColorB.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[2].ToString();
                        IsTextChangeEvent = false;

                        if (MainData.List_PartItem[CurrentPartIndex].Brightness[1] > 0)
                        {
                            Slider_Brightness.SetFeedBackValue(MainData.List_PartItem[CurrentPartIndex].Brightness[1]);
                        }
                        else
                        {
                            Slider_Brightness.SetFeedBackValue(1);
                        }

                        if (MainData.List_PartItem[CurrentPartIndex].Speed[1] > 0)
                        {
                            Slider_Speed.SetFeedBackValue(MainData.List_PartItem[CurrentPartIndex].Speed[1]);
                        }
                        else
                        {
                            Slider_Speed.SetFeedBackValue(1);
                        }

                        // Fade-out is again shown as the stored value plus one.
                        Slider_FadeOut.SetFeedBackValue(Multimedia.GM30_Fadeout + 1);
                        // Styles 3 to 7 have direction lists here. Styles 5 and 6 get three
                        // entries and the rest get two, so a stored direction of 2 fits only
                        // styles 5 and 6.
                        switch (CurrentStyleIndex)
                        {
                            case 3:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("From top to bottom");
                                    cmbDirection.Items.Add("From bottom to top");
                                    break;
                                }

                            case 4:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Clockwise");
                                    cmbDirection.Items.Add("Counterclockwise");
                                    break;
                                }

                            case 5:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Clockwise");
                                    cmbDirection.Items.Add("Counterclockwise");
                                    cmbDirection.Items.Add("Back and Forth");
                                    break;
                                }

                            case 6:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("From top to bottom");
                                    cmbDirection.Items.Add("From bottom to top");
                                    cmbDirection.Items.Add("Back and Forth");
                                    break;
                                }

                            case 7:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("A center point is in button position");
                                    cmbDirection.Items.Add("Random");
                                    break;
                                }
                        }

                        // The stored direction index is applied to the list just built.
                        cmbDirection.SelectedIndex = Multimedia.GM30_Direction;
                    }
                    else if (MainData.List_PartItem[CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D30")
                    {
                        switch (CurrentStyleIndex)
                        {
                            case 3:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("From top to bottom");
                                    cmbDirection.Items.Add("From bottom to top");
                                    break;
                                }

                            case 4:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Clockwise");
                                    cmbDirection.Items.Add("Counterclockwise");
                                    break;
                                }

                            case 5:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Clockwise");
                                    cmbDirection.Items.Add("Counterclockwise");
                                    cmbDirection.Items.Add("Back and Forth");
                                    break;
                                }

                            case 6:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("From top to bottom");
                                    cmbDirection.Items.Add("From bottom to top");
                                    cmbDirection.Items.Add("Back and Forth");
                                    break;
                                }

                            case 7:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("A center point is in button position");
                                    cmbDirection.Items.Add("Random");
                                    break;
                                }
                        }

                        // The non-synced case always starts at the first direction.
                        cmbDirection.SelectedIndex = 0;
                    }

                    // This device has no direction list and no fade-out. In the synced case the
                    // loader is skipped while bRdbProfileLoadFlag is set, so the boxes then show
                    // whatever the part item already holds.
                    if (CurrentPartIndex >= 0 & true == IsSyncGm41 & MainData.List_PartItem[CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D41" & MainData.List_PartItem[CurrentPartIndex].LEDEffect == true)
                    {
                        if (bRdbProfileLoadFlag == false)
                            Multimedia.GM41_LoadDataFromProfile2(CurrentStyleIndex);
                        IsTextChangeEvent = true;
                        ColorPalette.Text_ColorR.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[0].ToString();
                        ColorPalette.Text_ColorG.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[1].ToString();
                        ColorPalette.Text_ColorB.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[2].ToString();
                        IsTextChangeEvent = false;

                        if (MainData.List_PartItem[CurrentPartIndex].Brightness[1] > 0)
                        {
                            Slider_Brightness.SetFeedBackValue(MainData.List_PartItem[CurrentPartIndex].Brightness[1]);
                        }
                        else
                        {
                            Slider_Brightness.SetFeedBackValue(1);
                        }

                        if (MainData.List_PartItem[CurrentPartIndex].Speed[1] > 0)
                        {
                            Slider_Speed.SetFeedBackValue(MainData.List_PartItem[CurrentPartIndex].Speed[1]);
                        }
                        else
                        {
                            Slider_Speed.SetFeedBackValue(1);
                        }
                    }
                    else if (MainData.List_PartItem[CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D41")
                    {
                        // Unlike the other devices' non-synced branches, this one still loads the
                        // stored data for the style, but it updates none of the boxes or sliders.
                        Multimedia.GM41_LoadDataFromProfile2(CurrentStyleIndex);
                    }

                    // This device has no sync flag and no loader. When LEDEffect is true, only the
                    // direction list is rebuilt and its first entry selected.
                    if (CurrentPartIndex >= 0 & MainData.List_PartItem[CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D2E" & MainData.List_PartItem[CurrentPartIndex].LEDEffect == true)
                    {
                        switch (CurrentStyleIndex)
                        {
                            case 4:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Right->Left");
                                    cmbDirection.Items.Add("Left->Right");
                                    break;
                                }

                            case 5:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Counterclockwise");
                                    cmbDirection.Items.Add("Clockwise");
                                    cmbDirection.Items.Add("Back and Forth");
                                    break;
                                }

                            case 6:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Left->Right");
                                    cmbDirection.Items.Add("Right->Left");
                                    break;
                                }

                            case 7:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Diffusion");
                                    cmbDirection.Items.Add("Convergence");
                                    break;
                                }
                        }

                        // The first entry is selected whatever style was chosen.
                        cmbDirection.SelectedIndex = 0;
                    }

                    // This synced section also sets fade-out and restores the stored direction.
                    if (CurrentPartIndex >= 0 & true == IsSyncGk50LP & MainData.List_PartItem[CurrentPartIndex].MainDevice == "VID_0DB0&PID_0B5A" & MainData.List_PartItem[CurrentPartIndex].LEDEffect == true)
                    {
                        Multimedia.GK50LP_LoadDataFromProfile2(CurrentStyleIndex);
                        IsTextChangeEvent = true;
                        ColorPalette.Text_ColorR.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[0].ToString();
                        ColorPalette.Text_ColorG.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[1].ToString();
                        ColorPalette.Text_ColorB.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[2].ToString();
                        IsTextChangeEvent = false;

                        if (MainData.List_PartItem[CurrentPartIndex].Brightness[1] > 0)
                        {
                            Slider_Brightness.SetFeedBackValue(MainData.List_PartItem[CurrentPartIndex].Brightness[1]);
                        }
                        else
                        {
                            Slider_Brightness.SetFeedBackValue(1);
                        }

                        if (MainData.List_PartItem[CurrentPartIndex].Speed[1] > 0)
                        {
                            Slider_Speed.SetFeedBackValue(MainData.List_PartItem[CurrentPartIndex].Speed[1]);
                        }
                        else
                        {
                            Slider_Speed.SetFeedBackValue(1);
                        }

                        Slider_FadeOut.SetFeedBackValue(Multimedia.GK50LP_Fadeout + 1);
                        // Directions exist for styles 4 to 9, and styles 7 and 8 share the same
                        // two entries. Style 5 has five entries, so a stored direction of 4 fits
                        // only style 5.
                        switch (CurrentStyleIndex)
                        {
                            case 4:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Left->Right");
                                    cmbDirection.Items.Add("Right->Left");
                                    cmbDirection.Items.Add("Up->Down");
                                    cmbDirection.Items.Add("Down->Up");
                                    break;
                                }

                            case 5:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Left->Right");
                                    cmbDirection.Items.Add("Right->Left");
                                    cmbDirection.Items.Add("Left-><-Right");
                                    cmbDirection.Items.Add("Clockwise");
                                    cmbDirection.Items.Add("Counterclockwise");
                                    break;
                                }

                            case 6:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Clockwise");
                                    cmbDirection.Items.Add("Counterclockwise");
                                    cmbDirection.Items.Add("Follow Clockwise");
                                    cmbDirection.Items.Add("Follow Counterclockwise");
                                    break;
                                }

                            case 7:
                            case 8:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Diffusion");
                                    cmbDirection.Items.Add("Convergence");
                                    break;
                                }

                            case 9:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Zone");
                                    cmbDirection.Items.Add("Per-Key");
                                    break;
                                }
                        }

                        // The stored direction index is applied to the list just built.
                        cmbDirection.SelectedIndex = Multimedia.GK50LP_Direction;
                    }
                    else if (MainData.List_PartItem[CurrentPartIndex].MainDevice == "VID_0DB0&PID_0B5A")
                    {
                        switch (CurrentStyleIndex)
                        {
                            case 4:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Left->Right");
                                    cmbDirection.Items.Add("Right->Left");
                                    cmbDirection.Items.Add("Up->Down");
                                    cmbDirection.Items.Add("Down->Up");
                                    break;
                                }

                            case 5:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Left->Right");
                                    cmbDirection.Items.Add("Right->Left");
                                    cmbDirection.Items.Add("Left-><-Right");
                                    cmbDirection.Items.Add("Clockwise");
                                    cmbDirection.Items.Add("Counterclockwise");
                                    break;
                                }

                            case 6:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Clockwise");
                                    cmbDirection.Items.Add("Counterclockwise");
                                    cmbDirection.Items.Add("Follow Clockwise");
                                    cmbDirection.Items.Add("Follow Counterclockwise");
                                    break;
                                }

                            case 7:
                            case 8:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Diffusion");
                                    cmbDirection.Items.Add("Convergence");
                                    break;
                                }

                            case 9:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Zone");
                                    cmbDirection.Items.Add("Per-Key");
                                    break;
                                }
                        }

                        cmbDirection.SelectedIndex = 0;
                    }

                    // This section has the same shape as the previous device's, with its own sync
                    // flag, loader and stored fade-out and direction.
                    if (CurrentPartIndex >= 0 & true == IsSyncGk50E & MainData.List_PartItem[CurrentPartIndex].MainDevice == "VID_0DB0&PID_0B5B" & MainData.List_PartItem[CurrentPartIndex].LEDEffect == true)
                    {
                        Multimedia.GK50E_LoadDataFromProfile2(CurrentStyleIndex);
                        IsTextChangeEvent = true;
                        ColorPalette.Text_ColorR.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[0].ToString();
                        ColorPalette.Text_ColorG.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[1].ToString();
                        ColorPalette.Text_ColorB.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[2].ToString();
                        IsTextChangeEvent = false;

                        if (MainData.List_PartItem[CurrentPartIndex].Brightness[1] > 0)
                        {
                            Slider_Brightness.SetFeedBackValue(MainData.List_PartItem[CurrentPartIndex].Brightness[1]);
                        }
                        else
                        {
                            Slider_Brightness.SetFeedBackValue(1);
                        }

                        if (MainData.List_PartItem[CurrentPartIndex].Speed[1] > 0)
                        {
                            Slider_Speed.SetFeedBackValue(MainData.List_PartItem[CurrentPartIndex].Speed[1]);
                        }
                        else
                        {
                            Slider_Speed.SetFeedBackValue(1);
                        }

                        Slider_FadeOut.SetFeedBackValue(Multimedia.GK50E_Fadeout + 1);
                        switch (CurrentStyleIndex)
                        {
                            case 4:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Left->Right");
                                    cmbDirection.Items.Add("Right->Left");
                                    cmbDirection.Items.Add("Up->Down");
                                    cmbDirection.Items.Add("Down->Up");
                                    break;
                                }

                            case 5:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Left->Right");
                                    cmbDirection.Items.Add("Right->Left");
                                    cmbDirection.Items.Add("Left-><-Right");
                                    cmbDirection.Items.Add("Clockwise");
                                    cmbDirection.Items.Add("Counterclockwise");
                                    break;
                                }

                            case 6:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Clockwise");
                                    cmbDirection.Items.Add("Counterclockwise");
                                    cmbDirection.Items.Add("Follow Clockwise");
                                    cmbDirection.Items.Add("Follow Counterclockwise");
                                    break;
                                }

                            case 7:
                            case 8:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Diffusion");
                                    cmbDirection.Items.Add("Convergence");
                                    break;
                                }

                            case 9:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Zone");
                                    cmbDirection.Items.Add("Per-Key");
                                    break;
                                }
                        }

                        // The stored direction index is applied to the list just built.
                        cmbDirection.SelectedIndex = Multimedia.GK50E_Direction;
                    }
                    else if (MainData.List_PartItem[CurrentPartIndex].MainDevice == "VID_0DB0&PID_0B5B")
                    {
                        switch (CurrentStyleIndex)
                        {
                            case 4:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Left->Right");
                                    cmbDirection.Items.Add("Right->Left");
                                    cmbDirection.Items.Add("Up->Down");
                                    cmbDirection.Items.Add("Down->Up");
                                    break;
                                }

                            case 5:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Left->Right");
                                    cmbDirection.Items.Add("Right->Left");
                                    cmbDirection.Items.Add("Left-><-Right");
                                    cmbDirection.Items.Add("Clockwise");
                                    cmbDirection.Items.Add("Counterclockwise");
                                    break;
                                }

                            case 6:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Clockwise");
                                    cmbDirection.Items.Add("Counterclockwise");
                                    cmbDirection.Items.Add("Follow Clockwise");
                                    cmbDirection.Items.Add("Follow Counterclockwise");
                                    break;
                                }

                            case 7:
                            case 8:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Diffusion");
                                    cmbDirection.Items.Add("Convergence");
                                    break;
                                }

                            case 9:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Zone");
                                    cmbDirection.Items.Add("Per-Key");
                                    break;
                                }
                        }

                        // The non-synced case starts at the first entry.
                        cmbDirection.SelectedIndex = 0;
                    }

                    // This section has no sync or LEDEffect test. Only style 4 gets a two-entry
                    // list, and the selection comes from a stored registry value.
                    if (MainData.List_PartItem[CurrentPartIndex].MainDevice == "CORSAIR VENGEANCE RGB PRO")
                    {
                        switch (CurrentStyleIndex)
                        {
                            case 4:
                                {
                                    cmbDirection.Items.Clear();
                                    cmbDirection.Items.Add("Up");
                                    cmbDirection.Items.Add("Down");
                                    break;
                                }
                        }

                        var sRegTemp2 = MainData.GetRegKey("LED", "CORSAIR DRAM DIRECTION");
                        // A missing or empty registry value selects the first entry.
                        if (string.IsNullOrEmpty(sRegTemp2))
                        {
                            cmbDirection.SelectedIndex = 0;
                        }
                        else
                        {
                            try
                            {
                                // The stored number is offset by 2, so a stored "3" selects index
                                // 1 and "2" selects index 0. Any exception from the conversion or
                                // the assignment falls back to 0 in the catch.
                                cmbDirection.SelectedIndex = Convert.ToInt32(sRegTemp2) - 2;
                            }
                            catch
                            {
                                cmbDirection.SelectedIndex = 0;
                            }
                        }
                    }

                    // SetAnimation runs last, after CurrentStyleIndex, the palette state and the
                    // direction combo have been settled by the sections above.
                    CheckSupportSpeedBright();
                    CheckSupportDirection();
                    CheckSupportRainbowSelect();
                    CheckSupportMultiColors();
                    CheckSupportB926MultiColors();
                    CheckSupportCycleNumber();
                    SetAnimation();
                }
                else
                {
                    // In all-sync mode only the palette focus, palette enablement and
                    // CurrentAllSyncStyleIndex change; no device data is loaded.
                    ColorPalette.ColorBlockFocus = -1;
                    ColorPalette1562.ColorBlockFocus = -1;

                    // An index past the end of the all-sync list falls back to 0. For example,
                    // with 4 names, index 6 becomes 0, and CurrentStyleIndex itself is
                    // overwritten.
                    if (CurrentStyleIndex >= listAllSyncStyles.Count)
                    {
                        CurrentStyleIndex = 0;
                    }

                    string sAllSyncStyleName = listAllSyncStyles[CurrentStyleIndex];
                    // The six names listed turn the palette off, and any other all-sync name turns
                    // it on. The string comparison is exact and case-sensitive.
                    if ("Off"==sAllSyncStyleName || "ColorShift"==sAllSyncStyleName || "Rainbow"==sAllSyncStyleName || "Lapped"==sAllSyncStyleName || "Sequence"==sAllSyncStyleName || "CPUTemp"==sAllSyncStyleName)
                    {
                        ColorPaletteEnable(false);
                    }
                    else
                    {
                        ColorPaletteEnable(true);
                    }

                    // This is recorded after the clamp, so it is an index that has just been read
                    // from listAllSyncStyles without failing.
                    CurrentAllSyncStyleIndex = CurrentStyleIndex;
                }

                // The gate reopens only here, after the programmatic changes above have raised
                // their events.
                IsStyleEvent = true;
            }
        }

        /// <summary>
        /// Clicking the canvas replays the style animation, but only outside all-sync mode.
        /// </summary>
        private void main_canvas_MouseDown(System.Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (AllSync.IsChecked.Value == false)
            {
                SetAnimation();
            }
        }

        private void Button_StyleBack_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            // Going back stops at the first page and does not rebuild the strip.
            if (0 == CurrentStylePage)
            {
                return;
            }

            // IsBtnChangeCombo is raised only for the rebuild and lowered right after it.
            IsBtnChangeCombo = true;
            CurrentStylePage -= 1;
            ChangeStyleZone();
            IsBtnChangeCombo = false;
        }

        private void Button_StyleNext_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            // Going forward stops at the last page. With TotalStylePages of 3, page 2 is the last
            // because 2 + 1 >= 3.
            if (CurrentStylePage + 1 >= TotalStylePages)
            {
                return;
            }

            IsBtnChangeCombo = true;
            CurrentStylePage += 1;
            ChangeStyleZone();
            IsBtnChangeCombo = false;
        }

        /// <summary>
        /// Rebuilds the strip from scratch. A new StyleButtonArray of StyleButtonArraySize slots
        /// replaces the old one, the panel is emptied, and then seven slots starting at
        /// CurrentStylePage * 7 are filled. StyleButtonArraySize must be at least 7 because slots 0
        /// to 6 are written.
        /// </summary>
        public void ChangeStyleZone()
        {
            StyleButtonArray = new UserControl_StyleBTN[StyleButtonArraySize];
            StackPanel_StyleList.Children.Clear();
            // All-sync mode takes its names from listAllSyncStyles, while per-part mode uses the
            // current part's Style entries. The same page number can therefore show different
            // styles depending on the mode.
            if (true == AllSync.IsChecked.Value)
            {
                //計算每一頁的StyleId
                int j = CurrentStylePage * 7;
                for (int i = 0, loopTo = 6; i <= loopTo; i++)
                {
                    // An index past the end of the list leaves the slot null and adds no button.
                    // For example, 10 names on page 1 give j from 7 to 13, so only slots 0 to 2
                    // get buttons.
                    if (j < listAllSyncStyles.Count)
                    {
                        var obj = new UserControl_StyleBTN(listAllSyncStyles[j], j);

                        obj.Height = 150d;
                        obj.Margin = new Thickness(0d, 0d, 0d, 0d);
                        // The handler is attached before IsChecked is set below. If the box goes
                        // from unchecked to checked, StyleName_Checked runs at once while
                        // IsStyleEvent is open, before this button is stored in StyleButtonArray.
                        obj.StyleName.Checked += StyleName_Checked;

                        //設定選擇的Style (Radio)
                        if (j == CurrentStyleIndex)
                        {
                            obj.StyleName.IsChecked = true;
                        }

                        //插入底下UC_StyleBTN所屬視窗
                        StyleButtonArray[i] = obj;
                        StackPanel_StyleList.Children.Add(obj);
                    }

                    // j advances even for empty slots, which keeps slot i tied to style index
                    // CurrentStylePage * 7 + i.
                    j += 1;
                }
            }
            else
            {
                //計算每一頁的StyleId
                int j = CurrentStylePage * 7;
                for (int i = 0, loopTo1 = 6; i <= loopTo1; i++)
                {
                    // This uses the same paging over the current part's Style list, so
                    // CurrentPartIndex must point at a valid part here.
                    if (j < MainData.List_PartItem[CurrentPartIndex].Style.Count)
                    {
                        // The label comes from the Style entry's ToString, and j is passed as the
                        // button's style index.
                        var obj = new UserControl_StyleBTN(MainData.List_PartItem[CurrentPartIndex].Style[j].ToString(), j);
                        obj.Height = 150d;
                        obj.Margin = new Thickness(0d, 0d, 0d, 0d);
                        // As in the branch above, attaching before checking means the current
                        // style's button can fire the handler during the rebuild.
                        obj.StyleName.Checked += StyleName_Checked;

                        //設定選擇的Style (Radio)
                        if (j == CurrentStyleIndex)
                        {
                            obj.StyleName.IsChecked = true;
                        }

                        //插入底下UC_StyleBTN所屬視窗
                        StyleButtonArray[i] = obj;
                        StackPanel_StyleList.Children.Add(obj);
                    }

                    j += 1;
                }
            }
        }

        public void ShowStylePageBtn(bool state)
        {
            // Hidden rather than Collapsed, so the page buttons keep their layout space while not
            // shown.
            StackPanel_StylePageBtn.Visibility = state ? Visibility.Visible : Visibility.Hidden;
        }

        public void ColorPaletteEnable(bool state)
        {
            // The same enabled state goes to all three palettes together.
            ColorPalette.IsEnabled = state;
            ColorPalette2.IsEnabled = state;
            ColorPalette1562.IsEnabled = state;
            // Disabling also moves ColorPalette2's grid back to entry 0. The style handler calls
            // this before its device sections, so a section may still set another entry
            // afterwards.
            if (false == ColorPalette2.IsEnabled)
            {
                ColorPalette2.GridViewSelectIndex = 0;
            }

            // Enabling with bRainbowSelect false turns off selection 4 on two of the palettes.
            // With bRainbowSelect true, nothing here turns it back on, and this step never touches
            // ColorPalette2.
            if (state)
            {
                if (false == bRainbowSelect)
                {
                    ColorPalette.SetSelectionEnable(4, false); //for gm50 rainbow
                    ColorPalette1562.SetSelectionEnable(4, false); //for gm50 rainbow
                }
            }
        }
    }
}
