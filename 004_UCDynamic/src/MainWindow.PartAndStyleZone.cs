/*
 * Drives the part selection, style and profile panels of the lighting control. SetSyncState runs
 * when a part's stack button is chosen. It parses the button's pipe-separated Tag, copies that
 * part's items from MainData.List_PartItem into tempList, rebuilds the device buttons and device
 * combo, and resets select-all. PartName_Checked then handles the pick of one device by calling
 * SetStyleZone, which records CurrentPartIndex and fills the style combo, sliders and palettes
 * from that item, while SetZoneAllSync fills the same controls from the shared all-sync style list
 * and colour fields instead. The profile methods keep listProfiles and StackPanel_ProfileList in
 * step and turn a name edit into a rename of the profile's .ML3 file.
 */
using CS_CommonAPI;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;
using System.IO;
using System.Web.Script.Serialization;
using System.Windows.Threading;
using System.Management;

namespace UC_Dynamic
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : UserControl
    {
        /// <summary>
        /// Switches the view to the part of the given stack button. Its Tag must split on '|' into
        /// at least four fields: [0] the part name, [1] the device id that picks the display title,
        /// [2] the start index into MainData.List_PartItem, and [3] the number of items in the
        /// part. A short or non-numeric Tag throws from the indexing or from Convert.
        /// </summary>
        public void SetSyncState(ToggleButton tBtn)
        {
            tBtn.IsChecked = true;
            // Picking a single part turns all-sync off, both on the toggle and in the
            // bAllSyncSwitchChecked flag.
            AllSync.IsChecked = false;

            bAllSyncSwitchChecked = false;

            bSelectParty = false;

            // Unchecks every other stack button so only one part stays active, and disables each
            // SyncCheck while a part is shown. The != here compares the Tag objects by reference,
            // not by string content.
            foreach (UserControl_SyncBTN item in StackButtonArray)
            {
                if (item != null)
                {
                    if (item.stack_button.Tag != tBtn.Tag)
                    {
                        item.stack_button.IsChecked = false;
                    }
                    else
                    {
                        // The chosen button's remembered select-all state is copied to the
                        // checkbox here, though the end of this method sets select-all to true
                        // again.
                        CheckBox_SelectAll.SelectAll.IsChecked = item.bSelectAll;
                        bSelectAllSwitchChecked = item.bSelectAll;
                        CheckBox_SelectAll.SetState(item.bSelectAll);
                    }
                    item.SyncCheck.IsEnabled = false;
                }
            }

            string[] sTag = tBtn.Tag.ToString().Split('|');
            int iStartIndex = Convert.ToInt32(sTag[2]);
            // CurrentPartStartIndex starts at the tag's index and moves forward by one below when
            // the first entry of a VGA part is dropped.
            CurrentPartStartIndex = Convert.ToInt32(sTag[2]);
            int iStackCount = Convert.ToInt32(sTag[3]);
            CurrentPartTag = tBtn.Tag.ToString();            

            // Image errors are swallowed so a missing picture doesn't stop the device list from
            // being rebuilt.
            try
            {
                SetMiddleImage(sTag[0].ToString(), sTag[1].ToString(), iStartIndex);
            }
            catch { }

            // The old device buttons are discarded; a fresh array, an empty panel and an empty
            // tempList are built for this part.
            DeviceButtonArray = new UserControl_DeviceBTN[DeviceButtonArraySize];
            StackPanel_DeviceList.Children.Clear();
            tempList.Clear();
            // Copies up to iStackCount consecutive items starting at iStartIndex and skips indices
            // past the end of the list, so tempList can be shorter than the tag says. Example:
            // start 8, count 4 and a list of 10 items give items 8 and 9 only.
            int ii = 0;
            int jj = iStartIndex;
            while (ii < iStackCount)
            {
                if (jj < MainData.List_PartItem.Count)
                {
                    tempList.Add(MainData.List_PartItem[jj]);
                }
                ii++;
                jj++;
            }

            //remove VGA Main Zone
            if (sTag[0].ToString().IndexOf("VGA") > -1)
            {
                // The first entry of a VGA part is dropped only when another entry remains, and
                // the start index moves with it so CurrentPartStartIndex still points at the first
                // listed item.
                if (tempList.Count > 1)
                {
                    tempList.RemoveAt(0);
                    CurrentPartStartIndex++;
                }
            }


            // Device pages hold ten buttons each, rounded up: 23 items give 2 + 1 = 3 pages, 20
            // items give 2, and an empty tempList gives 0.
            if (tempList.Count % 10 == 0)
            {
                TotalDevicePages = tempList.Count / 10;
            }
            else
            {
                TotalDevicePages = (tempList.Count / 10) + 1;
            }
            CurrentDevicePage = 0;

            IsBtnChangeCombo = false;
            // Paging buttons are shown only when there is more than one page, and the page is
            // reset to the first one.
            ShowDevicePageBtn(TotalDevicePages > 1);


            // Only the first page, at most ten items, gets buttons here. i / 5 passes 0 for the
            // first five buttons and 1 for the next five. Each button's handlers are wired before
            // it is stored in DeviceButtonArray at its slot and added to the panel.
            for (int i = 0; i < 10; i++)
            {
                if (i < tempList.Count)
                {
                    UserControl_DeviceBTN ucBTN = new UserControl_DeviceBTN(i / 5, tempList[i].Index, tempList[i].ShowName, false);
                    ucBTN.bSelectAll = false;
                    ucBTN.Height = 65;
                    ucBTN.PartName.Checked += PartName_Checked;
                    ucBTN.MouseEnterCallback += DeviceMouseEnter;
                    ucBTN.MouseLeaveCallback += DeviceMouseLeave;
                    ucBTN.CheckedCallback += DeviceChecked;
                    ucBTN.Margin = new Thickness(0, 0, 0, 0);
                    DeviceButtonArray[i] = ucBTN;
                    StackPanel_DeviceList.Children.Add(ucBTN);
                }
            }

            // The device combo lists every item in tempList, not just the ten on the first page.
            ComboBox_Device.Items.Clear();
            for (int i = 0; i < tempList.Count; i++)
            {
                ComboBox_Device.Items.Add(tempList[i].ShowName);
            }
            // A multi-item part gets one extra last entry for choosing all items, and that entry
            // is selected. The test uses the tag count iStackCount, not the size of tempList after
            // trimming.
            if (iStackCount > 1)
            {
                ComboBox_Device_B926.Visibility = Visibility.Hidden;
                ComboBox_Device.Visibility = Visibility.Visible;
                ComboBox_Device.IsEnabled = true;
                ComboBox_Device.Items.Add("SELECT ALL");
                ComboBox_Device.SelectedIndex = ComboBox_Device.Items.Count - 1;
            }
            else
            {
                // With a single item the combo is hidden and disabled, and a title is chosen by
                // the device id in sTag[1]. Every branch falls back to the first item's ShowName
                // when nothing better is found.
                ComboBox_Device.Visibility = Visibility.Hidden;
            
                ComboBox_Device.IsEnabled = false;
                switch (sTag[1].ToString())
                {
                    case "VID_1462&PID_3FA4":
                        string sValue = "";
                        // The registry key suffix is this item's offset from the first list entry
                        // with the same device id. If that entry is at position 3 and
                        // tempList[0].Index is 5, the key read is MAG_ModelIndex2. If no entry
                        // matches, sValue stays empty.
                        int index = MainData.List_PartItem.FindIndex(x => x.MainDevice == "VID_1462&PID_3FA4");
                        if (index > -1)
                        {
                            sValue = MainData.GetRegKey("LED", "MAG_ModelIndex" + (tempList[0].Index - index).ToString());
                        }

                        // An empty or unparsable registry value leaves iValue at 53, which selects
                        // that case's title below.
                        int iValue = 53;
                        try
                        {
                            if (sValue != "")
                            {
                                iValue = Convert.ToInt32(sValue);
                            }
                        }
                        catch { }

                        // Each known model number maps to a fixed title; an unknown number falls
                        // back to the item's ShowName.
                        switch (iValue)
                        {
                            case 0://NXG253R
                                // Model 0 is split further by the version key with the same
                                // suffix. "14" gets one title; any other value gets the other
                                // title and shows the logo on/off radio buttons, with off checked
                                // when the LightLogo value contains "Disable".
                                string version = MainData.GetRegKey("LED", "MAG_HighVersion" + (tempList[0].Index - index).ToString());
                                if (version == "14")
                                {
                                    TextBlock_Device.Text = "Oculux NXG253R";
                                }
                                else
                                {
                                    TextBlock_Device.Text = "Optix NXG25";
                                    string logo = MainData.GetRegKey("LED", "LightLogo" + (tempList[0].Index - index).ToString());
                                    if (logo.IndexOf("Disable") > -1)
                                    { rdb_NXG_Off.IsChecked = true; }
                                    else
                                    { rdb_NXG_On.IsChecked = true; }
                                    border_NXG.Visibility = Visibility.Visible;
                                    rdb_NXG_On.Visibility = Visibility.Visible;
                                    border_NXG_On.Visibility = Visibility.Visible;
                                    rdb_NXG_Off.Visibility = Visibility.Visible;
                                    border_NXG_Off.Visibility = Visibility.Visible;
                                }
                                break;
                            case 52://Optix MAG241CR
                                TextBlock_Device.Text = "Optix MAG241CR";
                                break;
                            case 66://Optix MAG251RX
                                TextBlock_Device.Text = "Optix MAG251RX";
                                break;
                            case 60:
                                TextBlock_Device.Text = "Optix MAG271R";
                                break;
                            case 53:
                                TextBlock_Device.Text = "Optix MAG271CR";
                                break;
                            case 54:
                                TextBlock_Device.Text = "Optix MAG271CQR";
                                break;
                            case 85:
                                TextBlock_Device.Text = "Optix MAG273R";
                                break;
                            case 70:
                                TextBlock_Device.Text = "Optix MAG272R";
                                break;
                            case 71:
                                TextBlock_Device.Text = "Optix MAG272QR";
                                break;
                            case 90:
                                TextBlock_Device.Text = "Optix MAG274R";
                                break;
                            case 80:
                                TextBlock_Device.Text = "Optix MAG272CR";
                                break;
                            case 69:
                                TextBlock_Device.Text = "Optix MAG272CQR";
                                break;
                            case 68:
                                TextBlock_Device.Text = "Optix MAG272CRX";
                                break;
                            case 58:
                                TextBlock_Device.Text = "Optix MAG321CQR";
                                break;                            
                            case 59:
                                TextBlock_Device.Text = "Optix MAG321CURV";
                                break;
                            case 74:
                                TextBlock_Device.Text = "Optix MAG322CR";
                                break;
                            case 61:
                                TextBlock_Device.Text = "Optix MAG322CQRV";
                                break;
                            case 72:
                                TextBlock_Device.Text = "Optix MAG322CQR";
                                break;
                            case 87:
                                TextBlock_Device.Text = "Creator PS321QR";
                                break;
                            case 88:
                                TextBlock_Device.Text = "Creator PS321URV";
                                break;
                            case 82:
                                TextBlock_Device.Text = "Optix MAG301CR";
                                break;
                            case 86:
                                TextBlock_Device.Text = "Optix MAG240CR";
                                break;
                            case 91:
                                TextBlock_Device.Text = "MPG ARTYMIS 273CQR";
                                break;
                            case 92:
                                TextBlock_Device.Text = "MPG ARTYMIS 273CQRX-QD";
                                break;
                            case 93:
                                TextBlock_Device.Text = "MPG ARTYMIS 323CQR";
                                break;
                            case 77:
                                TextBlock_Device.Text = "Optix MAG270CR";
                                break;
                            case 98:
                                TextBlock_Device.Text = "MPG ARTYMIS 343CQR";
                                break;
                            case 96:
                                TextBlock_Device.Text = "Optix MAG271VCR";
                                break;
                            case 102:
                                TextBlock_Device.Text = "Optix AG321CR";
                                break;
                            case 103:
                                TextBlock_Device.Text = "Optix AG321CQR";
                                break;
                            case 99:
                                TextBlock_Device.Text = "Optix MAG273QR";
                                break;
                            case 104:
                                TextBlock_Device.Text = "MAG ARTYMIS 324CP";
                                break;
                            case 118:
                                TextBlock_Device.Text = "Optix MPG321QRF-QD";
                                break;
                            case 100:
                                TextBlock_Device.Text = "Optix MAG274QRF";
                                break;
                            case 101:
                                TextBlock_Device.Text = "Optix MAG274QRF-QD";
                                break;
                            case 119:
                                TextBlock_Device.Text = "Optix MPG321UR-QD";
                                break;
                            case 113:
                                TextBlock_Device.Text = "Optix MPG341QR";
                                break;
                            case 123:
                                TextBlock_Device.Text = "Optix MAG321QR";
                                break;
                            case 110:
                                TextBlock_Device.Text = "Optix MAG301RF";
                                break;
                            case 112:
                                TextBlock_Device.Text = "Optix MAG275R";
                                break;
                            case 111:
                                TextBlock_Device.Text = "Optix MAG245R";
                                break;
                            case 126:
                                TextBlock_Device.Text = "Optix MAG275R2";
                                break;
                            case 125:
                                TextBlock_Device.Text = "Optix MAG245R2";
                                break;
                            case 130:
                                TextBlock_Device.Text = "MPG ARTYMIS 273CQR-QD";
                                break;
                            default:
                                TextBlock_Device.Text = tempList[0].ShowName;
                                break;
                        }
                        break;
                    case "CORSAIR VENGEANCE RGB PRO":
                        // This case and the next five device ids each read their own registry key
                        // for a model name, and use ShowName when that key is null or empty.
                        string sModel = MainData.GetRegKey("LED", "CorsairDeviceMemoryModule");
                        if (string.IsNullOrEmpty(sModel))
                        {
                            TextBlock_Device.Text = tempList[0].ShowName;
                        }
                        else
                        {
                            TextBlock_Device.Text = sModel;
                        }
                        break;
                    case "VID_1B1C&PID_1BKB":
                        string sKeyboardModel = MainData.GetRegKey("LED", "CorsairDeviceKeyboard");
                        if (string.IsNullOrEmpty(sKeyboardModel))
                        {
                            TextBlock_Device.Text = tempList[0].ShowName;
                        }
                        else
                        {
                            TextBlock_Device.Text = sKeyboardModel;
                        }
                        break;
                    case "VID_1B1C&PID_1BMS":
                        string sMouseModel = MainData.GetRegKey("LED", "CorsairDeviceMouse");
                        if (string.IsNullOrEmpty(sMouseModel))
                        {
                            TextBlock_Device.Text = tempList[0].ShowName;
                        }
                        else
                        {
                            TextBlock_Device.Text = sMouseModel;
                        }
                        break;
                    case "VID_1B1C&PID_1BHS":
                        string sHeadSetModel = MainData.GetRegKey("LED", "CorsairDeviceHeadset");
                        if (string.IsNullOrEmpty(sHeadSetModel))
                        {
                            TextBlock_Device.Text = tempList[0].ShowName;
                        }
                        else
                        {
                            TextBlock_Device.Text = sHeadSetModel;
                        }
                        break;
                    case "VID_1B1C&PID_1BST":
                        string sHeadSetStandMode = MainData.GetRegKey("LED", "CorsairDeviceHeadsetStand");
                        if (string.IsNullOrEmpty(sHeadSetStandMode))
                        {
                            TextBlock_Device.Text = tempList[0].ShowName;
                        }
                        else
                        {
                            TextBlock_Device.Text = sHeadSetStandMode;
                        }
                        break;
                    case "VID_1B1C&PID_1BMM":
                        string sMouseMatMode = MainData.GetRegKey("LED", "CorsairDeviceMouseMat");
                        if (string.IsNullOrEmpty(sMouseMatMode))
                        {
                            TextBlock_Device.Text = tempList[0].ShowName;
                        }
                        else
                        {
                            TextBlock_Device.Text = sMouseMatMode;
                        }
                        break;
                    case "VID_1462&PID_1562":
                        // This device id shows the MKT value of DataCenter.PlatformInfo instead of
                        // a registry value.
                        TextBlock_Device.Text = DataCenter.PlatformInfo.MKT;
                        break;
                    default:
                        TextBlock_Device.Text = tempList[0].ShowName;
                        break;
                }
                // The single item is selected in the hidden combo.
                ComboBox_Device.SelectedIndex = 0;
            }

            // Select-all always ends up checked after a part change, so the switch below always
            // takes its true case. Each device button is unchecked, put into its unselected state
            // and marked bSelectAll, then ClearAllRect runs.
            CheckBox_SelectAll.SelectAll.IsChecked = true;
            bSelectAllSwitchChecked = true;
            switch (CheckBox_SelectAll.SelectAll.IsChecked)
            {
                case true:
                    for (int i = 0; i < DeviceButtonArray.Length; i++)
                    {
                        if (DeviceButtonArray[i] != null)
                        {
                            DeviceButtonArray[i].PartName.IsChecked = false;
                            DeviceButtonArray[i].SetState(false);
                            DeviceButtonArray[i].bSelectAll = true;
                        }
                    }
                    ClearAllRect();
                    break;
            }
        }

        /// <summary>
        /// Handles a device button's PartName checkbox being checked so that exactly one device is
        /// checked and the style, colour and animation panels show that item. The sender's Tag
        /// holds the item's list index. IsPartEvent is cleared while the handler changes other
        /// checkboxes, so the Checked events those changes raise return at once, and it is set back
        /// only at the end.
        /// </summary>
        private void PartName_Checked(object sender, RoutedEventArgs e)
        {
            if (IsPartEvent)
            {
                IsPartEvent = false;
                // Every button is unchecked first, the sender included. The one whose iListIndex
                // equals the sender's Tag also gets its mouse-up handler called with null
                // arguments.
                for (int i = 0; i < DeviceButtonArray.Length; i++)
                {
                    if (DeviceButtonArray[i] != null)
                    {
                        DeviceButtonArray[i].PartName.IsChecked = false;
                        DeviceButtonArray[i].SetState(false);
                        if (DeviceButtonArray[i].iListIndex == Convert.ToInt32((sender as CheckBox).Tag))
                        {
                            DeviceButtonArray[i].UserControl_MouseLeftButtonUp_1(null, null);
                        }
                    }
                }

                CheckBox cBox = sender as CheckBox;
                // The sender is checked again because the loop above cleared it.
                cBox.IsChecked = true;
                // SetStyleZone sets CurrentPartIndex to the Tag, so every CurrentPartIndex read
                // below refers to the newly picked item. Moving those reads above this call would
                // show the previous item's values.
                SetStyleZone(Convert.ToInt32(cBox.Tag));
                if (MainData.List_PartItem[CurrentPartIndex].RGBMode)
                {
                    ColorPalette.ColorBlockFocus = 4;
                }
                // IsTextChangeEvent is true only while both palettes' R, G and B boxes are filled
                // from the item's stored RGBValue[0..2].
                IsTextChangeEvent = true;
                ColorPalette.Text_ColorR.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[0].ToString(); ;
                ColorPalette.Text_ColorG.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[1].ToString(); ;
                ColorPalette.Text_ColorB.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[2].ToString();
                ColorPalette1562.Text_ColorR.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[0].ToString(); ;
                ColorPalette1562.Text_ColorG.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[1].ToString(); ;
                ColorPalette1562.Text_ColorB.Text = MainData.List_PartItem[CurrentPartIndex].RGBValue[2].ToString();
                IsTextChangeEvent = false;
                // The preset grid index of ColorPalette2 is derived from which channels equal 255.
                // This happens only for the device kinds tested here, and those are judged by the
                // first item of the current part.
                if (tempList.Count > 0)
                {
                    if ((tempList[0].Chipest[0] == EnumChipest.SIO6795 && tempList[0].DeviceName[0] == EnumDeviceName.MB_Gaming_LED) ||
                       (tempList[0].MainDevice == "VID_0DB0&PID_0D50" || tempList[0].MainDevice == "VID_0DB0&PID_0D11" || tempList[0].MainDevice == "VID_0DB0&PID_0B30"))
                    {
                        // In this group a channel counts as on only at exactly 255. White
                        // (255,255,255) gives 6, red and green give 1, red and blue give 5, red
                        // alone gives 0, green and blue give 3, green gives 2, blue gives 4, and
                        // anything else gives 0. Example: (255,0,255) fails the green test, passes
                        // blue, and gives 5.
                        if (MainData.List_PartItem[CurrentPartIndex].RGBValue[0] == 255)
                        {
                            if (MainData.List_PartItem[CurrentPartIndex].RGBValue[1] == 255)
                            {
                                if (MainData.List_PartItem[CurrentPartIndex].RGBValue[2] == 255)
                                {
                                    ColorPalette2.GridViewSelectIndex = 6;
                                }
                                else
                                {
                                    ColorPalette2.GridViewSelectIndex = 1;
                                }
                            }
                            else if (MainData.List_PartItem[CurrentPartIndex].RGBValue[2] == 255)
                            {
                                ColorPalette2.GridViewSelectIndex = 5;
                            }
                            else
                            {
                                ColorPalette2.GridViewSelectIndex = 0;
                            }
                        }
                        else if (MainData.List_PartItem[CurrentPartIndex].RGBValue[1] == 255)
                        {
                            if (MainData.List_PartItem[CurrentPartIndex].RGBValue[2] == 255)
                            {
                                ColorPalette2.GridViewSelectIndex = 3;
                            }
                            else
                            {
                                ColorPalette2.GridViewSelectIndex = 2;
                            }
                        }
                        else if (MainData.List_PartItem[CurrentPartIndex].RGBValue[2] == 255)
                        {
                            ColorPalette2.GridViewSelectIndex = 4;
                        }
                        else
                        {
                            ColorPalette2.GridViewSelectIndex = 0;
                        }

                        // This device id overrides the result with 7 whenever the item is in RGB
                        // mode.
                        if (tempList[0].MainDevice == "VID_0DB0&PID_0D11" && MainData.List_PartItem[CurrentPartIndex].RGBMode)
                        {
                            ColorPalette2.GridViewSelectIndex = 7;
                        }
                    }
                    else if (tempList[0].MainDevice == "VID_0DB0&PID_0D2E")
                    {
                        // This device uses a different grid layout. (255,255,255) gives 7, red
                        // with green 255 gives 2, red with green 128 gives 1, red with blue 255
                        // gives 6, and other reds give 0. Green and blue give 4, green alone 3,
                        // blue alone 5. When no channel is 255 there is no else, so the previous
                        // GridViewSelectIndex is kept.
                        if (MainData.List_PartItem[CurrentPartIndex].RGBValue[0] == 255)
                        {
                            if (MainData.List_PartItem[CurrentPartIndex].RGBValue[1] == 255)
                            {
                                if (MainData.List_PartItem[CurrentPartIndex].RGBValue[2] == 255)
                                {
                                    ColorPalette2.GridViewSelectIndex = 7;
                                }
                                else
                                {
                                    ColorPalette2.GridViewSelectIndex = 2;
                                }
                            }
                            else if (MainData.List_PartItem[CurrentPartIndex].RGBValue[1] == 128)
                            {
                                ColorPalette2.GridViewSelectIndex = 1;
                            }
                            else if (MainData.List_PartItem[CurrentPartIndex].RGBValue[2] == 255)
                            {
                                ColorPalette2.GridViewSelectIndex = 6;
                            }
                            else
                            {
                                ColorPalette2.GridViewSelectIndex = 0;
                            }
                        }
                        else if (MainData.List_PartItem[CurrentPartIndex].RGBValue[1] == 255)
                        {
                            if (MainData.List_PartItem[CurrentPartIndex].RGBValue[2] == 255)
                            {
                                ColorPalette2.GridViewSelectIndex = 4;
                            }
                            else
                            {
                                ColorPalette2.GridViewSelectIndex = 3;
                            }
                        }
                        else if (MainData.List_PartItem[CurrentPartIndex].RGBValue[2] == 255)
                        {
                            ColorPalette2.GridViewSelectIndex = 5;
                        }
                    }
                }
                // The flip side and animation are refreshed for the picked item before IsPartEvent
                // lets this handler act again.
                SetFlipSide(Convert.ToInt32(cBox.Tag));
                SetAnimation();
                IsPartEvent = true;
            }
        }

        /// <summary>
        /// Makes the item at index the current part and loads its styles, selected style, speed and
        /// brightness into the style controls. Speed[0] and Brightness[0] serve as the slider
        /// maxima, with 0 meaning the slider is collapsed, while Speed[1] and Brightness[1] are the
        /// current values fed back.
        /// </summary>
        public void SetStyleZone(int index)
        {
            CurrentPartIndex = index;
            // Styles are paged seven at a time, rounded up. For example, 15 styles give 2 + 1 = 3
            // pages, and a StyleSelectIndex of 9 makes CurrentStylePage 9 / 7 = 1.
            if (MainData.List_PartItem[index].Style.Count % 7 == 0)
            {
                TotalStylePages = MainData.List_PartItem[index].Style.Count / 7;
            }
            else
            {
                TotalStylePages = (MainData.List_PartItem[index].Style.Count / 7) + 1;
            }
            CurrentStylePage = MainData.List_PartItem[index].StyleSelectIndex / 7;
            CurrentStyleIndex = MainData.List_PartItem[index].StyleSelectIndex;

            IsBtnChangeCombo = true;

            IsBtnChangeCombo = false;
            ShowStylePageBtn(TotalStylePages > 1);
            // The shown style buttons belong to the previous part or to all-sync; this part's
            // are built by ChangeStyleZone.
            StackPanel_StyleList.Children.Clear();
            Slider_Speed.Visibility = MainData.List_PartItem[index].Speed[0] == 0 ? Visibility.Collapsed : Visibility.Visible;
            Slider_Brightness.Visibility = MainData.List_PartItem[index].Brightness[0] == 0 ? Visibility.Collapsed : Visibility.Visible;

            // Maximum is changed only for a positive limit, so a collapsed slider keeps its
            // previous maximum.
            if (MainData.List_PartItem[index].Speed[0] > 0)
            {
                Slider_Speed._slider.Maximum = MainData.List_PartItem[index].Speed[0];
            }
            if (MainData.List_PartItem[index].Brightness[0] > 0)
            {
                Slider_Brightness._slider.Maximum = MainData.List_PartItem[index].Brightness[0];
            }


            Slider_Speed.SetFeedBackValue(MainData.List_PartItem[index].Speed[1]);
            Slider_Brightness.SetFeedBackValue(MainData.List_PartItem[index].Brightness[1]);
            // The fade-out slider is reset to 1 for every part.
            Slider_FadeOut.SetFeedBackValue(1);


            // The multi-colour and other style-specific panels start hidden for each part.
            canMultiColors.Visibility = Visibility.Hidden;
            MultiColorAll.Visibility = Visibility.Hidden;
            lblCAll.Visibility = Visibility.Hidden;
            canCPUTemp_MultiColors.Visibility = Visibility.Hidden;
            canVGAOff_MultiSelect.Visibility = Visibility.Hidden;

            ComboBox_Style.Items.Clear();
            string sName = "";
            string sStyleName = "";
            // A combo item is built for every style of the item, not just one page.
            // TryFindResource returns null when the StringStyle key is missing, and the name is
            // then null.
            for (int i = 0; i < MainData.List_PartItem[index].Style.Count; i++)
            {
                UserControl_StyleCBItem cItem = new UserControl_StyleCBItem(i);

                sStyleName = MainData.List_PartItem[index].Style[i].ToString();
                sName = (string)MainData.main_entry.TryFindResource("StringStyle" + sStyleName);
                cItem.name.Text = sName;
                cItem.SetNameProperty(sName);
                // The image folder depends on IsPrestige. A failed image load is swallowed so the
                // item is still added, just without a picture.
                try
                {
                    if (DataCenter.PlatformInfo.IsPrestige == true)
                    {
                        cItem.img.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/CreateCenter/StyleZone/" + sStyleName + ".png"));
                    }
                    else
                    {
                        cItem.img.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/StyleZone/" + sStyleName + ".png"));
                    }
                }
                catch { }
                ComboBox_Style.Items.Add(cItem);
            }

            // Selecting the stored style index only after all items exist lets the combo show the
            // part's saved style.
            ComboBox_Style.SelectedIndex = CurrentStyleIndex;
        }

        /// <summary>
        /// Loads the style controls for all-sync mode from listAllSyncStyles and
        /// CurrentAllSyncStyleIndex instead of a part item. It also builds the style buttons of the
        /// current page and copies the shared colour into both palettes.
        /// </summary>
        public void SetZoneAllSync()
        {
            // Uses the same seven-per-page rounding as SetStyleZone, applied to the all-sync list.
            if (listAllSyncStyles.Count % 7 == 0)
            {
                TotalStylePages = listAllSyncStyles.Count / 7;
            }
            else
            {
                TotalStylePages = (listAllSyncStyles.Count / 7) + 1;
            }
            CurrentStylePage = CurrentAllSyncStyleIndex / 7;
            CurrentStyleIndex = CurrentAllSyncStyleIndex;

            IsBtnChangeCombo = true;

            IsBtnChangeCombo = false;
            ShowStylePageBtn(TotalStylePages > 1);
            StyleButtonArray = new UserControl_StyleBTN[StyleButtonArraySize];
            StackPanel_StyleList.Children.Clear();
            // Walks the seven positions of the current page. With 10 styles and
            // CurrentAllSyncStyleIndex 8, the page is 1 and j runs from 7 to 13. Buttons for
            // styles 7, 8 and 9 fill slots 0 to 2, slots 3 to 6 stay null, and style 8 is checked.
            int j = CurrentStylePage * 7;
            int StyleIndex = 0;
            while (j < CurrentStylePage * 7 + 7)
            {
                if (j < listAllSyncStyles.Count)
                {
                    UserControl_StyleBTN ucBTN = new UserControl_StyleBTN(listAllSyncStyles[j], j);

                    ucBTN.Height = 150;

                    ucBTN.Margin = new Thickness(0, 0, 0, 0);
                    // StyleName_Checked is attached before IsChecked is set, so checking the
                    // current style's button raises that handler.
                    ucBTN.StyleName.Checked += StyleName_Checked;
                    if (j == CurrentStyleIndex)
                    {
                        ucBTN.StyleName.IsChecked = true;
                    }
                    StyleButtonArray[StyleIndex] = ucBTN;
                    StackPanel_StyleList.Children.Add(ucBTN);
                }
                j++; StyleIndex++;
            }

            ComboBox_Style.Items.Clear();
            string sName = "";
            string sStyleName = "";
            // The combo again holds every all-sync style, with names and images looked up as in
            // SetStyleZone.
            for (int i = 0; i < listAllSyncStyles.Count; i++)
            {
                UserControl_StyleCBItem cItem = new UserControl_StyleCBItem(i);

                sStyleName = listAllSyncStyles[i];
                sName = (string)MainData.main_entry.TryFindResource("StringStyle" + sStyleName);
                cItem.name.Text = sName;
                cItem.SetNameProperty(sName);
                try
                {
                    if (DataCenter.PlatformInfo.IsPrestige == true)
                    {
                        cItem.img.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/CreateCenter/StyleZone/" + sStyleName + ".png"));
                    }
                    else
                    {
                        cItem.img.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/StyleZone/" + sStyleName + ".png"));
                    }
                }
                catch { }
                ComboBox_Style.Items.Add(cItem);
            }

            ComboBox_Style.SelectedIndex = CurrentStyleIndex;
            
            // Both palettes show the shared all-sync colour rather than a part's stored RGB
            // values.
            ColorPalette.Text_ColorR.Text = CurrentAllSyncR.ToString();
            ColorPalette.Text_ColorG.Text = CurrentAllSyncG.ToString();
            ColorPalette.Text_ColorB.Text = CurrentAllSyncB.ToString();
            ColorPalette1562.Text_ColorR.Text = CurrentAllSyncR.ToString();
            ColorPalette1562.Text_ColorG.Text = CurrentAllSyncG.ToString();
            ColorPalette1562.Text_ColorB.Text = CurrentAllSyncB.ToString();
            // Speed, brightness, direction and multi-colour controls are hidden in all-sync mode.
            // Hidden keeps their layout space, unlike the Collapsed that SetStyleZone uses for the
            // sliders.
            Slider_Speed.Visibility = Visibility.Hidden;
            Slider_Brightness.Visibility = Visibility.Hidden;
            canDire.Visibility = Visibility.Hidden;
            canMultiColors.Visibility = Visibility.Hidden;
            MultiColorAll.Visibility = Visibility.Hidden;
            lblCAll.Visibility = Visibility.Hidden;
            canVGAOff_MultiSelect.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// EditType 0 appends a profile row named FileName, EditType 1 removes the row at index,
        /// and any other value does nothing. listProfiles and StackPanel_ProfileList are changed
        /// together so a row has the same position in both, which index relies on.
        /// </summary>
        public void ModifyProfileList(int EditType, string FileName, int index = -1)
        {
            switch (EditType)
            {
                case 0:
                    UserControl_ProfileItem cItem_AddNew = new UserControl_ProfileItem();
                    // The new row's index is the count before it is added, so it equals its final
                    // position: with 3 rows the new one gets 3.
                    cItem_AddNew.SetIndex(listProfiles.Count);
                    cItem_AddNew.ProfileName.Text = FileName;
                    cItem_AddNew.Button_Save.Click += Button_Save_Click;
                    cItem_AddNew.Button_Load.Click += Button_Load_Click;
                    cItem_AddNew.Button_Delete.Click += Button_Delete_Click;
                    cItem_AddNew.ProfileName.KeyDown += ProfileName_KeyDown;
                    cItem_AddNew.ProfileName.GotFocus += ProfileName_GotFocus;
                    cItem_AddNew.ProfileName.LostFocus += ProfileName_LostFocus;

                    cItem_AddNew.ProfileName.TextChanged += ProfileName_TextChanged;

                    listProfiles.Add(cItem_AddNew);
                    StackPanel_ProfileList.Children.Add(cItem_AddNew);
                    break;
                case 1:
                    // The default index of -1 makes a removal do nothing. After a removal every
                    // remaining row is renumbered to its position, so removing row 1 of 4 turns
                    // rows 2 and 3 into 1 and 2.
                    if (index > -1)
                    {
                        listProfiles.RemoveAt(index);
                        StackPanel_ProfileList.Children.RemoveAt(index);
                        for (int i = 0; i < listProfiles.Count; i++)
                        {
                            listProfiles[i].SetIndex(i);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Strips the nine characters Windows does not allow in file names, because
        /// ProfileName_LostFocus uses this text as the name of an .ML3 file.
        /// </summary>
        private void ProfileName_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            (sender as TextBox).Text = (sender as TextBox).Text.Replace("\\", "");
            (sender as TextBox).Text = (sender as TextBox).Text.Replace("/", "");
            (sender as TextBox).Text = (sender as TextBox).Text.Replace(":", "");
            (sender as TextBox).Text = (sender as TextBox).Text.Replace("*", "");
            (sender as TextBox).Text = (sender as TextBox).Text.Replace("?", "");
            (sender as TextBox).Text = (sender as TextBox).Text.Replace("<", "");
            (sender as TextBox).Text = (sender as TextBox).Text.Replace(">", "");
            (sender as TextBox).Text = (sender as TextBox).Text.Replace("|", "");
            (sender as TextBox).Text = (sender as TextBox).Text.Replace("\"", "");
        }

        /// <summary>
        /// Remembers the name before editing. ProfileName_LostFocus puts it back after a rejected
        /// edit and uses it as the old file name for a rename.
        /// </summary>
        private void ProfileName_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox tbox = sender as TextBox;
            tempCurrentProfileName = tbox.Text;
        }

        /// <summary>
        /// Checks the edited profile name when the box loses focus. A name that is empty, made only
        /// of spaces, or equal to another row's name is rejected with a message and the old name
        /// restored. Otherwise the matching .ML3 file in MainData.DirPath is renamed, or only the
        /// remembered name is updated when no file exists yet.
        /// </summary>
        private void ProfileName_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox tbox = sender as TextBox;
            try
            {
                // Only spaces are removed for this test, so a name made of tabs passes it.
                if (string.IsNullOrEmpty(tbox.Text.Replace(" ","")))
                {
                    MessageBox.Show(this.TryFindResource("StringSentenceFileIncor") as string);
                    tbox.Text = tempCurrentProfileName;
                }
                else
                {
                    // The box's Tag is used as the row index into listProfiles, and the comparison
                    // reads that row's text through listProfiles, so Tag has to match the row's
                    // position.
                    int iTag = Convert.ToInt32(tbox.Tag);
                    bool exist = false;
                    for (int i = 0; i < listProfiles.Count; i++)
                    {
                        if(i != iTag && listProfiles[i].ProfileName.Text == listProfiles[iTag].ProfileName.Text)
                        {
                            exist = true;
                            break;
                        }
                    }

                    if (exist)
                    {
                        MessageBox.Show(this.TryFindResource("StringSentenceFileAlready") as string);
                        tbox.Text = tempCurrentProfileName;
                    }
                    else
                    {
                        // The file is moved only when the old one exists. File.Move throws if a
                        // file with the new name already exists, and that lands in the catch
                        // below.
                        if (File.Exists(MainData.DirPath + tempCurrentProfileName + ".ML3"))
                        {
                            File.Move(MainData.DirPath + tempCurrentProfileName + ".ML3", MainData.DirPath + tbox.Text + ".ML3");
                        }
                        tempCurrentProfileName = tbox.Text;
                    }
                }
            }
            catch
            {
                // Any failure, such as a non-numeric Tag or a failed move, is reported as an
                // incorrect name and the old text is put back.
                MessageBox.Show(this.TryFindResource("StringSentenceFileIncor") as string);
                tbox.Text = tempCurrentProfileName;
            }
        }

    }
}
