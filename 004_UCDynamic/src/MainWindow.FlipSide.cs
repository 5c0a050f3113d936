/*
 * Sets a two-sided device view by turning a device code into a choice of panel. SetFlipSide reads
 * the first entry of tempList and translates its code through DataCenter.List_FileUI_Define. It
 * then sets CheckBox_Flip from the part's ShowName. CheckBox_Flip_Checked reads the code from
 * CurrentPartTag, translates it through the same table and puts one matching back panel on
 * Canvas_DevicePanel. Both methods list the same groups of codes, so a new code has to be added to
 * both switches for the checkbox state and the shown panel to agree.
 */
using System;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using UC_Dynamic.Animation_VGA;
using UC_Dynamic.Animation_3rd;

namespace UC_Dynamic
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : UserControl
    {
        /// <summary>
        /// Sets CheckBox_Flip for the part at index, but only for part items whose ItemType
        /// contains "SV". It translates the device code and picks a group of codes. In most groups
        /// the checkbox is cleared when ShowName contains "Front" and set otherwise. Codes that
        /// match no case leave the checkbox as it was. Setting IsChecked to the value it already
        /// has raises no WPF Checked or Unchecked event, so a later handler only runs when the
        /// state really changes.
        /// </summary>
        public void SetFlipSide(int index)
        {
            // String.IndexOf(string) is case-sensitive, so an ItemType of "sv" does not match. An
            // index outside MainData.List_PartItem throws before anything changes.
            if ((MainData.List_PartItem[index].ItemType.IndexOf("SV") > -1))
            {
                // The code comes from the first element of tempList, whatever index is. An empty
                // tempList throws here.
                string str_SubDeviceCode = tempList[0].MainDevice;
                // Each table entry is read as comma-separated fields with the alias in field 1 and
                // the code used by the switch in field 0. For example, an entry "X,Y" turns the
                // code "Y" into "X". The first matching entry wins because of the break. A code
                // with no entry reaches the switch unchanged.
                foreach (string strHeader in DataCenter.List_FileUI_Define)
                {
                    // An entry with no comma gives a one-element array, and reading myHeader[1]
                    // then throws IndexOutOfRangeException.
                    string[] myHeader = strHeader.Split(',');
                    if (myHeader[1] == str_SubDeviceCode)
                    {
                        str_SubDeviceCode = myHeader[0];
                        break;
                    }
                }

                // Every group below has the same case list as a group in CheckBox_Flip_Checked's
                // switch, with one extra code noted below. A code missing from this switch is
                // skipped without any error.
                switch (str_SubDeviceCode)
                {
                    #region 1080 Ti Gaming Back
                    // This first group runs until the break after its if/else. Cases that follow
                    // each other with no statements between them share one body.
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

                    // These longer codes have a suffix after the usual sixteen characters. They
                    // still belong to the same group and are handled exactly like the shorter
                    // codes above.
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
                            // Worked example: a ShowName of "Front View" gives IndexOf 0, which is
                            // greater than -1, so the box is cleared. A ShowName of "Back View"
                            // gives -1, so the box is set.
                            if (MainData.List_PartItem[index].ShowName.IndexOf("Front") > -1)
                            {
                                CheckBox_Flip.IsChecked = false;
                            }
                            else
                            {
                                // Going from unchecked (or null) to true raises the WPF Checked
                                // event for CheckBox_Flip.
                                CheckBox_Flip.IsChecked = true;
                            }
                        }
                        break;
                    #endregion
                    #region Duke Back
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
                            if (MainData.List_PartItem[index].ShowName.IndexOf("Front") > -1)
                            {
                                CheckBox_Flip.IsChecked = false;
                            }
                            else
                            {
                                CheckBox_Flip.IsChecked = true;
                            }
                        }
                        break;
                    #endregion
                    #region 1080 Ti Gaming Back2
                    case "10DE1B8033611462":
                    case "10DE1B80336A1462":
                    case "10DE1B8133031462":
                    case "10DE1B8133051462":
                    case "10DE1B81330C1462":
                    case "10DE1B81330D1462":
                    case "10DE1B0636041462":
                        {
                            if (MainData.List_PartItem[index].ShowName.IndexOf("Front") > -1)
                            {
                                CheckBox_Flip.IsChecked = false;
                            }
                            else
                            {
                                CheckBox_Flip.IsChecked = true;
                            }
                        }
                        break;
                    #endregion 
                    #region 1080 Ti Lightning Back
                    // In this group the decision uses the word "Side" instead of "Front".
                    case "10DE1B0636601462":
                    case "10DE1B0636611462":
                    case "10DE1B0636621462":
                    case "10DE1B0636641462":
                    // This code appears only in this switch. CheckBox_Flip_Checked has no case for
                    // it, so for this code that handler leaves the canvas empty.
                    case "10DE1B06120F10DE":
                        {
                            // Worked example: "Side View" clears the box. "Front View" contains no
                            // "Side", so it sets the box.
                            if (MainData.List_PartItem[index].ShowName.IndexOf("Side") > -1)
                            {
                                CheckBox_Flip.IsChecked = false;
                            }
                            else
                            {
                                CheckBox_Flip.IsChecked = true;
                            }
                        }
                        break;
                    #endregion 1080Ti Lightning Back
                    #region 1080 Ti Trio Back
                    case "10DE1B06360B1462":
                    case "10DE1B06360C1462":
                    case "10DE1B06360D1462":
                        {
                            if (MainData.List_PartItem[index].ShowName.IndexOf("Front") > -1)
                            {
                                CheckBox_Flip.IsChecked = false;
                            }
                            else
                            {
                                CheckBox_Flip.IsChecked = true;
                            }
                        }
                        break;
                        #endregion 1080Ti Trio Back

                    #region 2080 Ti TRIO Back
                    // The groups from here down follow the same "Front" rule as the first group
                    // and differ only in their code lists.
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
                            if (MainData.List_PartItem[index].ShowName.IndexOf("Front") > -1)
                            {
                                CheckBox_Flip.IsChecked = false;
                            }
                            else
                            {
                                CheckBox_Flip.IsChecked = true;
                            }
                        }
                        break;
                    #endregion 2080 Ti TRIO Back
                    #region 2080 Ti GAMING Back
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
                            if (MainData.List_PartItem[index].ShowName.IndexOf("Front") > -1)
                            {
                                CheckBox_Flip.IsChecked = false;
                            }
                            else
                            {
                                CheckBox_Flip.IsChecked = true;
                            }
                        }
                        break;
                    #endregion 2080 Ti GAMING Back 
                    #region 3080 TRIO Back
                    case "10DE220638821462":
                    case "10DE220638831462":
                        {
                            if (MainData.List_PartItem[index].ShowName.IndexOf("Front") > -1)
                            {
                                CheckBox_Flip.IsChecked = false;
                            }
                            else
                            {
                                CheckBox_Flip.IsChecked = true;
                            }
                        }
                        break;
                    #endregion 3080 TRIO Back
                    #region 3080 TRIO Suprim Back
                    case "10DE220438861462":
                    case "10DE220438821462":
                    case "10DE220438831462":
                    case "10DE220638971462":
                    case "10DE220638941462":
                    case "10DE220638951462":
                        {
                            if (MainData.List_PartItem[index].ShowName.IndexOf("Front") > -1)
                            {
                                CheckBox_Flip.IsChecked = false;
                            }
                            else
                            {
                                CheckBox_Flip.IsChecked = true;
                            }
                        }
                        break;
                    #endregion 3080 TRIO Suprim Back
                    #region 3080 TRIO Suprim Back2
                    case "10DE248439011462":
                    case "10DE248439021462":
                    case "10DE2484390C1462":
                    case "10DE220538881462":
                    case "10DE220538891462":
                    case "10DE220838971462":
                        {
                            if (MainData.List_PartItem[index].ShowName.IndexOf("Front") > -1)
                            {
                                CheckBox_Flip.IsChecked = false;
                            }
                            else
                            {
                                CheckBox_Flip.IsChecked = true;
                            }
                        }
                        break;
                        #endregion 3080 TRIO Suprim Panel
                }
            }
        }
        #region 設定正反面 Check Box
        /// <summary>
        /// Rebuilds Canvas_DevicePanel for the current part. It clears the canvas, translates the
        /// device code held in CurrentPartTag and adds the one panel field that belongs to that
        /// code's group. The value of IsChecked is never read here, so the same panel is chosen
        /// whatever state caused the call.
        /// </summary>
        private void CheckBox_Flip_Checked(object sender, RoutedEventArgs e)
        {
            // Returns early until bInited is true, which keeps a Checked event raised during setup
            // from touching the canvas.
            if (!bInited) return;
            // A negative CurrentPartIndex or an empty tempList means no part is selected, and the
            // canvas is then left as it is, not cleared.
            if ((CurrentPartIndex < 0) || (tempList.Count <= 0)) return;

            #region Setup Digit Device Panel
            // CurrentPartTag has to hold at least two '|'-separated fields, with the device code
            // in the second one, or myHeader[1] throws. The Clear call after this removes any
            // panel added before. The panels are reused fields, and adding one that is still a
            // child of the canvas would throw, so the clear keeps repeated calls safe and leaves
            // only one panel on the canvas.
            String[] myHeader = CurrentPartTag.Split('|');
            //myHeader[1] (device code)
            Canvas_DevicePanel.Children.Clear();
            // Only the three headset cases write this flag, and each writes false.
            Boolean isStartAnimate = false;
                string strCode = myHeader[1];
                // This is the same alias lookup as in SetFlipSide, with the same comma format and
                // first-match rule. Here the code comes from the tag, not from
                // tempList[0].MainDevice.
                foreach (string strHeader in DataCenter.List_FileUI_Define)
                {
                    string[] myCode = strHeader.Split(',');
                    if (myCode[1] == strCode)
                    {
                        strCode = myCode[0];
                        break;
                    }
                }
            // A code that matches no case leaves Canvas_DevicePanel empty, because it was cleared
            // above.
            switch (strCode)
            {
                #region 1080 Ti Gaming Back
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
                        // The same panel instance is added each time this group matches, so any
                        // state the panel holds stays across calls.
                        Canvas_DevicePanel.Children.Add(Panel_1080Ti_Gaming_Back);
                    }
                    break;
                #endregion 1080 Ti Gaming Panel
                #region Duke Back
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
                        Canvas_DevicePanel.Children.Add(Panel_Duke_Back);
                    }
                    break;
                #endregion Duke Panel
                #region 1080 Ti Gaming Back2
                case "10DE1B8033611462":
                case "10DE1B80336A1462":
                case "10DE1B8133031462":
                case "10DE1B8133051462":
                case "10DE1B81330C1462":
                case "10DE1B81330D1462":
                case "10DE1B0636041462":
                    {
                        Canvas_DevicePanel.Children.Add(Panel_1080Ti_Gaming_Back2);
                    }
                    break;
                #endregion 1080 Ti Gaming Back2
                #region 1080 Ti Lightning Back
                case "10DE1B0636601462":
                case "10DE1B0636611462":
                case "10DE1B0636621462":
                case "10DE1B0636641462":
                    {
                        // Canvas.SetTop is set on the panel before it is added, so it is drawn 20
                        // units above the canvas's top edge. It is the only panel here with a
                        // position set in code.
                        Canvas.SetTop(Panel_1080Ti_Lightning_Back, -20);
                        Canvas_DevicePanel.Children.Add(Panel_1080Ti_Lightning_Back);
                    }
                    break;
                #endregion 1080Ti Lightning Back
                #region 1080 Ti Trio Back
                case "10DE1B06360B1462":
                case "10DE1B06360C1462":
                case "10DE1B06360D1462":
                    {
                        Canvas_DevicePanel.Children.Add(Panel_1080Ti_TRIO_Back);
                    }
                    break;
                #endregion 1080Ti Trio Back

                #region 2080 Ti TRIO Back
                // Each group from here on adds its own panel field. The case lists match the
                // groups of the same name in SetFlipSide.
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
                        Canvas_DevicePanel.Children.Add(Panel_2080Ti_TRIO_Back);
                    }
                    break;
                #endregion 2080 Ti TRIO Back
                #region 2080 Ti GAMING Back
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
                        Canvas_DevicePanel.Children.Add(Panel_2080Ti_GAMING_Back);
                    }
                    break;
                #endregion 2080Ti GAMING Back 
                #region 3080 TRIO Back
                case "10DE220638821462":
                case "10DE220638831462":
                    {
                        Canvas_DevicePanel.Children.Add(Panel_3080_TRIO_Back);
                    }
                    break;
                #endregion 3080Ti TRIO Back
                #region 3080 TRIO Suprim Back
                case "10DE220438861462":
                case "10DE220438821462":
                case "10DE220438831462":
                case "10DE220638971462":
                case "10DE220638941462":
                case "10DE220638951462":
                    {
                        Canvas_DevicePanel.Children.Add(Panel_3080_TRIO_Suprim_Back);
                    }
                    break;
                #endregion 3080 TRIO Back
                #region 3080 TRIO Suprim Back2
                case "10DE248439011462":
                case "10DE248439021462":
                case "10DE2484390C1462":
                case "10DE220538881462":
                case "10DE220538891462":
                case "10DE220838971462":
                    {
                        Canvas_DevicePanel.Children.Add(Panel_3080_TRIO_Suprim_Back2);
                    }
                    break;
                #endregion 3080 TRIO Suprim Panel

                #region MPG27CQ(Head Set Panel)
                // These three cases use a "VID_...&PID_..." style key in place of the hex codes
                // used elsewhere. SetFlipSide has no case for them, so they only choose a panel
                // and never change the checkbox.
                case "VID_1038&PID_1126":
                    {
                        Canvas_DevicePanel.Children.Add(Panel_MPG27CQ_Back);
                        isStartAnimate = false;
                    }
                    break;
                #endregion MPG27CQ Panel
                #region MPG34(Head Set Panel)
                case "VID_1038&PID_1128":
                    {
                        Canvas_DevicePanel.Children.Add(Panel_MPG34_Back);
                        isStartAnimate = false;
                    }
                    break;
                #endregion MPG34 Panel
                #region MPG38(Head Set Panel)
                case "VID_1038&PID_1136":
                    {
                        // The key under this region label adds Panel_MEG38_Back. The region and
                        // field names differ, so search by the field name when changing it.
                        Canvas_DevicePanel.Children.Add(Panel_MEG38_Back);
                        isStartAnimate = false;
                    }
                    break;
                    #endregion MEG38 Panel
            }
            if (isStartAnimate)
            {
                SetAnimationOn();
                Canvas_DevicePanel.Visibility = Visibility.Hidden;
                Canvas_DevicePanel.Visibility = Visibility.Visible;
            }            
            #endregion            
        }
        #endregion
    }
}
