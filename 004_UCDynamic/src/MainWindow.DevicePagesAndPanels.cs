/*
 * Lets the user browse the detected devices ten to a page and opens the device's front panel and
 * popup panels inside this control. The flip-checkbox handler resolves the selected part's key
 * through DataCenter.List_FileUI_Define and shows a matching front panel on Canvas_DevicePanel.
 * The page buttons change CurrentDevicePage and call ChangeDeviceZone, which rebuilds the device
 * list from tempList for that page. The OLED, persistence, smart-RGB and option handlers each fill
 * a shared overlay with one panel kept in MainData. OLED_Close runs the animation again and
 * reapplies rainbow mode to each index in list_Rainbow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;

namespace UC_Dynamic
{
    public partial class MainWindow : UserControl
    {
        /// <summary>
        /// Replaces the device panel with the front view that matches the selected part, leaving
        /// the canvas empty when its key matches no case.
        /// </summary>
        private void CheckBox_Flip_Unchecked(object sender, RoutedEventArgs e)
        {
            // Events raised while the control is still loading are ignored until bInited is set.
            if (!bInited)
            {
                return;
            }
            // Returns when no part is selected or the device list is empty, so the tag below is
            // only read for a real selection.
            if (CurrentPartIndex < 0 || tempList.Count <= 0)
            {
                return;
            }
            // CurrentPartTag is split on '|' and its second field is the lookup key, so the tag
            // needs at least two fields.
            string[] keyArray = CurrentPartTag.Split('|');
            // The canvas is cleared first so it only ever holds the one panel added below.
            Canvas_DevicePanel.Children.Clear();
            bool bAnimate = false;
            string key = keyArray[1];
            // Each define entry is comma-separated; when its second field equals the key, the key
            // becomes its first field and the search stops. If no entry matches, the tag field
            // itself is used in the switch.
            foreach (string item in DataCenter.List_FileUI_Define)
            {
                string[] _StrArray = item.Split(',');
                if (_StrArray[1] == key)
                {
                    key = _StrArray[0];
                    break;
                }
            }
            // A key that matches no case adds nothing, so the canvas stays empty after the clear
            // above.
            switch (key)
            {
                //1080Ti Gaming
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
                case "100267DF34171462MSV34113F0":
                case "100267DF34171462MSV34113F1":
                case "100267DF34171462MSV34113F2":
                case "100267DF34161462MSV34113F3":
                case "100267DF34161462MSV34113F4":
                case "100267DF34161462MSV34113F5":
                case "100267DF34191462MSV34130F0":
                case "100267DF34191462MSV34130F1":
                case "100267DF34191462MSV34130F2":
                case "10DE1C8233501462":
                case "10DE1C8233511462":
                case "10DE1C8233521462":
                case "10DE1C8133531462":
                case "10DE1C8133541462":
                case "10DE1C8133551462":
                case "10DE1B0636051462":
                case "100267DF341C1462":
                case "100267DF341D1462":
                    {
                        Canvas_DevicePanel.Children.Add(Panel_1080Ti_Gaming_Front);
                        break;
                    }
                //Duke
                case "10DE1C038C941462":
                case "10DE1C028C951462":
                case "10DE1C068C9A1462":
                case "10DE1C028C9B1462":
                case "10DE1C038C9B1462":
                case "10DE1C068C9B1462":
                case "10DE1B8033691462":
                case "10DE1B06360A1462":
                case "10DE1B8133091462":
                case "10DE1B82C3041462":
                    {
                        Canvas_DevicePanel.Children.Add(Panel_Duke_Front);
                        break;
                    }
                //1080Ti Armor
                case "10DE1B8033611462":
                case "10DE1B80336A1462":
                case "10DE1B8133031462":
                case "10DE1B8133051462":
                case "10DE1B81330C1462":
                case "10DE1B81330D1462":
                case "10DE1B0636041462":
                    {
                        Canvas_DevicePanel.Children.Add(Panel_1080Ti_Gaming_Front);
                        break;
                    }
                //1080Ti Lightning
                case "10DE1B0636601462":
                case "10DE1B0636611462":
                case "10DE1B0636621462":
                case "10DE1B0636641462":
                    {
                        // This panel is moved up and left by 50 units before it is added, so it
                        // reaches past the canvas's top-left corner.
                        Canvas.SetTop(Panel_1080Ti_Lightning_Front, -50);
                        Canvas.SetLeft(Panel_1080Ti_Lightning_Front, -50);
                        Canvas_DevicePanel.Children.Add(Panel_1080Ti_Lightning_Front);
                        break;
                    }
                //1080Ti TRIO
                case "10DE1B06360B1462":
                case "10DE1B06360C1462":
                case "10DE1B06360D1462":
                    {
                        Canvas_DevicePanel.Children.Add(Panel_1080Ti_TRIO_Front);
                        break;
                    }
                //2080Ti TRIO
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
                    {
                        Canvas_DevicePanel.Children.Add(Panel_2080Ti_TRIO_Front);
                        break;
                    }
                //2080Ti GAMING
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
                    {
                        Canvas_DevicePanel.Children.Add(Panel_2080Ti_GAMING_Front);
                        break;
                    }
                //3080 TRIO
                case "10DE220638821462":
                case "10DE220638831462":
                    {
                        Canvas_DevicePanel.Children.Add(Panel_3080_TRIO_Front);
                        break;
                    }
                //3080 TRIO Suprim
                case "10DE220438861462":
                case "10DE220438821462":
                case "10DE220438831462":
                case "10DE220638971462":
                case "10DE220638941462":
                case "10DE220638951462":
                case "10DE248439011462":
                case "10DE248439021462":
                case "10DE2484390C1462":
                case "10DE220538881462":
                case "10DE220538891462":
                case "10DE220838971462":
                    {
                        Canvas_DevicePanel.Children.Add(Panel_3080_TRIO_Suprim_Front);
                        break;
                    }
                //MPG27CQ
                case "VID_1038&PID_1126":
                    {
                        Canvas_DevicePanel.Children.Add(Panel_MPG27CQ_Front);
                        bAnimate = false;
                        break;
                    }
                //MPG34
                case "VID_1038&PID_1128":
                    {
                        Canvas_DevicePanel.Children.Add(Panel_MPG34_Front);
                        bAnimate = false;
                        break;
                    }
                //MEG38
                case "VID_1038&PID_1136":
                    {
                        Canvas_DevicePanel.Children.Add(Panel_MEG38_Front);
                        bAnimate = false;
                        break;
                    }
            }
            // When set, the animation is started again and the canvas is hidden then shown, so the
            // new panel is laid out again.
            if (bAnimate)
            {
                SetAnimationOn();
                Canvas_DevicePanel.Visibility = Visibility.Hidden;
                Canvas_DevicePanel.Visibility = Visibility.Visible;
            }
        }

        #region Mask Back and Next Button

        /// <summary>
        /// Steps back one page of the device list; does nothing on the first page.
        /// </summary>
        private void Button_DeviceBack_Click(object sender, RoutedEventArgs e)
        {

            if (CurrentDevicePage == 0)
            {
                return;
            }
            // IsBtnChangeCombo is true only while ChangeDeviceZone rebuilds the list and is
            // cleared straight after, so code reading it during the rebuild sees a page-button
            // change.
            IsBtnChangeCombo = true;
            CurrentDevicePage--;
            ChangeDeviceZone();
            IsBtnChangeCombo = false;
        }

        /// <summary>
        /// Steps forward one page. With TotalDevicePages of 3 the pages are 0 to 2; on page 2, 2 +
        /// 1 &gt;= 3, so it returns.
        /// </summary>
        private void Button_DeviceNext_Click(object sender, RoutedEventArgs e)
        {
            if (CurrentDevicePage + 1 >= TotalDevicePages)
            {
                return;
            }
            IsBtnChangeCombo = true;
            CurrentDevicePage++;
            ChangeDeviceZone();
            IsBtnChangeCombo = false;
        }

        /// <summary>
        /// Jumps to page 0 with the same flag bracketing as the other page buttons.
        /// </summary>
        private void Button_DeviceFirst_Click(object sender, RoutedEventArgs e)
        {
            IsBtnChangeCombo = true;
            CurrentDevicePage = 0;
            ChangeDeviceZone();
            IsBtnChangeCombo = false;
        }

        private void Button_DeviceFinal_Click(object sender, RoutedEventArgs e)
        {
            IsBtnChangeCombo = true;
            // This assumes TotalDevicePages is at least 1. ShowDevicePageBtn shows the page
            // buttons only with more than one page, so a page of -1 is not reached from here.
            CurrentDevicePage = TotalDevicePages - 1;
            ChangeDeviceZone();
            IsBtnChangeCombo = false;
        }

        /// <summary>
        /// Rebuilds StackPanel_DeviceList with the up to ten devices of the current page. Page 2
        /// covers tempList entries 20 to 29, and each one gets a new button stored in
        /// DeviceButtonArray slot 0 to 9.
        /// </summary>
        public void ChangeDeviceZone()
        {
            UserControl_DeviceBTN _NewTemp;
            int iStart = CurrentDevicePage * 10;
            // Slot index in DeviceButtonArray; it goes up for every position, even skipped ones,
            // so slot n always matches position n on the page.
            int _DeviceBtnArrayIndex = 0;
            // Old buttons are removed before the new ones are added, so the panel never holds more
            // than one page.
            StackPanel_DeviceList.Children.Clear();

            // Slots past the end of tempList are skipped. Their DeviceButtonArray entries are not
            // overwritten, so they keep whatever was there before; only this page's buttons are
            // shown.
            for (int i = iStart; i < CurrentDevicePage * 10 + 10; i++)
            {

                if (i < (tempList.Count))
                {
                    // The first argument is 0 for page positions 0 to 4 and 1 for positions 5 to
                    // 9, taken from i % 10. Entry 23 gives 3 and so 0; entry 27 gives 7 and so 1.
                    _NewTemp = new UserControl_DeviceBTN((i % 10 < 5) ? 0 : 1, tempList[i].Index, tempList[i].ShowName, false);
                    _NewTemp.Height = 65;
                    // Handlers are attached before the check below, so setting IsChecked on the
                    // selected button raises Checked into PartName_Checked.
                    _NewTemp.PartName.Checked += PartName_Checked;
                    _NewTemp.MouseEnterCallback += DeviceMouseEnter;
                    _NewTemp.MouseLeaveCallback += DeviceMouseLeave;
                    _NewTemp.CheckedCallback += DeviceChecked;
                    _NewTemp.Margin = new Thickness(0, 0, 0, 0);
                    DeviceButtonArray[_DeviceBtnArrayIndex] = _NewTemp;
                    StackPanel_DeviceList.Children.Add(_NewTemp);
                    // CurrentPartIndex minus CurrentPartStartIndex is the selected part's position
                    // in tempList; only the button at that position is checked, and only when it
                    // falls on this page.
                    if (i == (CurrentPartIndex - CurrentPartStartIndex))
                    {
                        DeviceButtonArray[_DeviceBtnArrayIndex].PartName.IsChecked = true;
                    }
                }
                _DeviceBtnArrayIndex++;
            }
        }

        /// <summary>
        /// Hidden keeps the page buttons' layout space, so nearby elements do not shift when they
        /// are hidden.
        /// </summary>
        public void ShowDevicePageBtn(bool state)
        {
            StackPanel_DevicePageBtn.Visibility = state ? Visibility.Visible : Visibility.Hidden;
        }
        #endregion

        #region OLED
        /// <summary>
        /// Opens the OLED popup. The panel is created once and kept in MainData, so later openings
        /// reuse the same instance.
        /// </summary>
        private void Button_OLED_Click(object sender, RoutedEventArgs e)
        {
            if (MainData.Panel_OLED == null)
            {
                MainData.Panel_OLED = new UC_Panel_OLED();
            }
            // 设置背景图片
            grid_oled.Background = new ImageBrush(new BitmapImage(new Uri(TryFindResource("OLED_MB_BG").ToString())));
            // Clearing the canvas first lets the same panel instance be added again, since a WPF
            // element can have only one visual parent.
            Canvas_PopOLED.Children.Clear();
            Canvas_PopOLED.Children.Add(MainData.Panel_OLED);
            // The overlay grid holding the popup canvas is made visible last, after its background
            // and content are set.
            grid_oled.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Same flow as the first OLED button, with its own MainData panel and its own background
        /// resource.
        /// </summary>
        private void Button_OLED2_Click(object sender, RoutedEventArgs e)
        {
            if (MainData.Panel_OLED2 == null)
            {
                MainData.Panel_OLED2 = new UC_Panel_OLED2();
            }
            // 设置背景图片
            grid_oled.Background = new ImageBrush(new BitmapImage(new Uri(TryFindResource("OLEDII_MB_BG").ToString())));
            Canvas_PopOLED.Children.Clear();
            Canvas_PopOLED.Children.Add(MainData.Panel_OLED2);
            grid_oled.Visibility = Visibility.Visible;
        }
        #endregion 

        #region VGA OLED
        /// <summary>
        /// Opens the VGA OLED popup for one graphics adapter. The adapter number is element 1 of
        /// tempList[0].ExtendParameter1 read as a List&lt;int&gt;, so tempList needs at least one
        /// entry and that list needs at least two items.
        /// </summary>
        private void Button_VGA_OLED_Click(object sender, RoutedEventArgs e)
        {
            if (MainData.Panel_VGA_OLED == null)
            {
                MainData.Panel_VGA_OLED = new UC_Panel_VGA_OLED();

            }
            // 控制设备id
            MainData.Panel_VGA_OLED.iAdapter = ((List<int>)tempList[0].ExtendParameter1)[1];
            // iAdapter is assigned before initial() runs on the reused or new panel.
            MainData.Panel_VGA_OLED.initial();
            MainData.Panel_VGA_OLED.Visibility = Visibility.Visible;
            // 设置背景图片
            grid_oled.Background = new ImageBrush(new BitmapImage(new Uri(TryFindResource("OLED_VGA_BG").ToString())));
            Canvas_PopOLED.Children.Clear();
            Canvas_PopOLED.Children.Add(MainData.Panel_VGA_OLED);
            grid_oled.Visibility = Visibility.Visible;
        }
        #endregion

        #region VGA PERSISTENTE
        /// <summary>
        /// Opens the persistence popup with the same adapter lookup from tempList[0] as the VGA
        /// OLED button.
        /// </summary>
        private void Button_VGA_Persistence_Click(object sender, RoutedEventArgs e)
        {
            if (MainData.Panel_VGA_Persistence == null)
            {
                MainData.Panel_VGA_Persistence = new UC_Panel_VGA_Persistence();
            }
            // 控制设备id
            MainData.Panel_VGA_Persistence.iAdapter = ((List<int>)tempList[0].ExtendParameter1)[1];
            // Here the panel is made visible before initial() runs, the reverse of the VGA OLED
            // handler.
            MainData.Panel_VGA_Persistence.Visibility = Visibility.Visible;
            MainData.Panel_VGA_Persistence.initial();
            // 设置背景图片
            grid_oled.Background = new ImageBrush(new BitmapImage(new Uri(TryFindResource("OLED_Persistence_BG").ToString())));
            Canvas_PopOLED.Children.Clear();
            Canvas_PopOLED.Children.Add(MainData.Panel_VGA_Persistence);
            grid_oled.Visibility = Visibility.Visible;
        }
        #endregion

        #region 智慧幻彩
        /// <summary>
        /// Opens the smart-RGB popup; unlike the VGA panels it gets no adapter, and initial() runs
        /// on every opening.
        /// </summary>
        private void Button_SmartRGB_Click(object sender, RoutedEventArgs e)
        {
            if (MainData.Panel_SmartRGB == null)
            {
                MainData.Panel_SmartRGB = new UC_Panel_SmartRGB();

            }
            // initial() runs on every click, not only when the panel is first created.
            MainData.Panel_SmartRGB.initial();
            // 设置背景图片
            grid_oled.Background = new ImageBrush(new BitmapImage(new Uri(TryFindResource("ML_SmartRGB_BG").ToString())));
            Canvas_PopOLED.Children.Clear();
            Canvas_PopOLED.Children.Add(MainData.Panel_SmartRGB);
            grid_oled.Visibility = Visibility.Visible;
        }
        #endregion

        #region Option Zone
        /// <summary>
        /// Shows the settings overlay. Panel_Settings is not created here, so it must already exist
        /// in MainData before this runs.
        /// </summary>
        public void Button_Option_Click(object sender, RoutedEventArgs e)
        {

            MainData.Panel_Settings.initial();
            grid_option.Visibility = Visibility.Visible;
        }
        #endregion

        #region OLED Close
        /// <summary>
        /// Called when an OLED popup closes. It starts the animation again and turns rainbow mode
        /// back on for each device path index stored in list_Rainbow.
        /// </summary>
        public void OLED_Close()
        {
            // 响应OLED关闭动作
            SetAnimationOn();

            // An empty list_Rainbow leaves only the animation restart.
            foreach (int _i in list_Rainbow)
            {
                SetDevicePathRainbow(_i, true);
            }
        }
        #endregion 
    }
}
