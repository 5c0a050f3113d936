/*
 * Handles input and visibility decisions for the lighting panel: colour swatch and
 * temperature-band selection, two numeric temperature threshold boxes with a custom caret, a
 * cycle-number box, and the checks that decide whether the device combo box, the cycle-number
 * panel and the ambient-link toggle are shown. Threshold text goes through key filtering on
 * PreviewKeyDown, an upper clamp in TextChanged, a range and cross-box clamp on
 * PreviewLostKeyboardFocus, and only then is stored by LostFocus into either the all-sync or the
 * per-board fields, chosen by bAllSyncSwitchChecked. GetTextBoxFocus is set and cleared by the
 * focus handlers and read by ChangeCaretPos, so the caret overlay appears only while a threshold
 * box has focus. The part list MainData.List_PartItem is shared state: it is read by the support
 * checks and appended to when a device is added. An LED watcher event reloads settings and, for
 * certain part tags, re-clicks the matching stack button on the dispatcher.
 */
using CS_CommonAPI;
using System;
using System.Collections.Generic;
using System.Resources;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;

namespace UC_Dynamic
{
    public partial class MainWindow : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Clears the outline on every swatch in listMultiColors and then outlines only the clicked
        /// Path, at thickness 3 with the themed label brush, so one swatch stays highlighted. The
        /// index is parsed from the Path's name after its first 10 characters, so each swatch name
        /// needs a 10-character prefix followed by digits; a name ending in "3" after that prefix
        /// gives CurrentMultiColorsIndex 3.
        /// </summary>
        private void MultiColors_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            for (int i = 0; i < listMultiColors.Count; i++)
            {
                listMultiColors[i].Stroke = Brushes.Transparent;
                listMultiColors[i].StrokeThickness = 0;
            }
            // The handler expects to be attached only to Path elements, since the cast result is
            // used without a check.
            Path Path_Buffer = sender as System.Windows.Shapes.Path;
            Path_Buffer.Stroke = TryFindResource("ML_Main_MultiColor_Label_Foreground") as SolidColorBrush;
            Path_Buffer.StrokeThickness = 3;
            CurrentMultiColorsIndex = Convert.ToInt32(Path_Buffer.Name.Substring(10));
        }

        /// <summary>
        /// The temperature-band index comes from the radio button's name after its first 19
        /// characters, so each button's name must carry its number from that position on.
        /// </summary>
        private void RadioButton_CPUTemp_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton Path_Buffer = sender as System.Windows.Controls.RadioButton;
            CurrentCPUTempMultiColorsIndex = Convert.ToInt32(Path_Buffer.Name.Substring(19));
        }

        /// <summary>
        /// Same pattern as the swatches: every band control in listCPUTempRdb loses focus styling,
        /// the clicked one gains it, and the index is read from its name after the first 3
        /// characters.
        /// </summary>
        private void Rdb_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            for (int i = 0; i < listCPUTempRdb.Count; i++)
            {
                listCPUTempRdb[i].SetFocus(false);
            }

            UserControl_CPUTempRdb Path_Buffer = sender as UserControl_CPUTempRdb;
            Path_Buffer.SetFocus(true);
            CurrentCPUTempMultiColorsIndex = Convert.ToInt32(Path_Buffer.Name.Substring(3));
        }

        /// <summary>
        /// Places the custom caret overlay at the text box's current caret position, translated
        /// into CanvasMain coordinates. It is called from Text_Message_SelectionChanged, so the
        /// overlay follows typing and arrow-key movement.
        /// </summary>
        private void ChangeCaretPos(System.Windows.Controls.TextBox TextBoxBuffer)
        {
            // When the text box has no layout yet, the returned rectangle can be Rect.Empty, whose
            // X and Y are infinite; the check below skips the update in that case rather than
            // placing the caret at an infinite margin.
            Rect_Caret = TextBoxBuffer.GetRectFromCharacterIndex(TextBoxBuffer.CaretIndex);

            if (!double.IsInfinity(Rect_Caret.X) && !double.IsInfinity(Rect_Caret.Y))
            {

                // Visibility is only raised here, never lowered; hiding is left to
                // Text_Message_LostFocus, and GetTextBoxFocus keeps a selection change without
                // focus from showing the caret.
                if (GetTextBoxFocus && Caret.Visibility != Visibility.Visible)
                {
                    Caret.Visibility = Visibility.Visible;
                }

                Point_Caret = TextBoxBuffer.TranslatePoint(new Point(0, 0), CanvasMain);
                // Shortening by 8 while the top margin adds 4 leaves a 4-unit gap above and below;
                // a character rectangle 30 high gives a caret 22 high.
                Caret.Height = (Rect_Caret.Height - 8);

                // The vertical correction depends on the layout mode: 384 is subtracted in
                // all-sync mode and 414 otherwise. With a box origin of (100, 500) and a caret
                // rectangle at (12, 3), the all-sync margin is left 50 and top 500 + 3 + 4 - 384 =
                // 123; otherwise the top is 93.
                if (bAllSyncSwitchChecked)
                {
                    Caret.Margin = new Thickness(Point_Caret.X + Rect_Caret.X - 62, Point_Caret.Y + Rect_Caret.Y + 4 - 384, 0, 0);
                }
                else
                {
                    Caret.Margin = new Thickness(Point_Caret.X + Rect_Caret.X - 62, Point_Caret.Y + Rect_Caret.Y + 4 - 414, 0, 0);
                }
            }
        }

        /// <summary>
        /// Key filter for the two threshold boxes. bShift is set on Shift down and cleared on Shift
        /// up, and while it is set every key is rejected, so shifted digit keys that would type
        /// symbols cannot get through. Without Shift, only top-row and numpad digits, Back, Delete,
        /// Left, Right and Enter are passed on; everything else, including letters and Tab, is
        /// swallowed.
        /// </summary>
        private void TextBox_Color_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.LeftShift || e.Key == Key.RightShift)
            {
                // The Shift key itself then falls into the rejecting branch below, since bShift is
                // already true.
                bShift = true;
            }

            if (bShift == false)
            {
                if ((Key.D0 <= e.Key && e.Key <= Key.D9) || (Key.NumPad0 <= e.Key && e.Key <= Key.NumPad9) || e.Key == Key.Back || e.Key == Key.Delete || e.Key == Key.Left || e.Key == Key.Right || e.Key == Key.Enter)
                {
                    if (e.Key == Key.Enter)
                    {
                        // Enter in a blank box restores the box's default instead of committing
                        // nothing: "51" for a name containing "1" and "100" for a name containing
                        // "2". The "1" test runs first, so a name holding both digits is treated
                        // as the first box.
                        if (string.IsNullOrWhiteSpace((sender as System.Windows.Controls.TextBox).Text))
                        {
                            if ((sender as System.Windows.Controls.TextBox).Name.IndexOf("1") > -1)
                            {
                                (sender as System.Windows.Controls.TextBox).Text = "51";
                            }
                            else if ((sender as System.Windows.Controls.TextBox).Name.IndexOf("2") > -1)
                            {
                                (sender as System.Windows.Controls.TextBox).Text = "100";
                            }
                            // Marking Enter handled here keeps it from reaching the text box after
                            // the default has been written.
                            e.Handled = true;
                            return;
                        }
                    }
                }
                else
                {
                    // Any key outside the allowed set is consumed so it never reaches the text
                    // box.
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Pairs with the preview key-down handler: releasing either Shift key lifts the block on
        /// input.
        /// </summary>
        private void TextBox_Color_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.LeftShift || e.Key == Key.RightShift)
            {
                bShift = false;
            }
        }

        /// <summary>
        /// Enforces only the upper bound while typing, so partial entries such as "5" on the way to
        /// "55" are not bumped up: the first box is capped at 99 and the second at 100. Typing
        /// "150" into the second box rewrites it to "100"; that write raises TextChanged again,
        /// which parses 100 and leaves it. Lower bounds and the ordering between the boxes are
        /// applied on focus loss instead.
        /// </summary>
        private void TextBox_Color_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (int.TryParse((sender as TextBox).Text, out int iNumber))
            {
                if ((sender as System.Windows.Controls.TextBox).Name.IndexOf("1") > -1)
                {
                    if (iNumber > 99)
                    {
                        iNumber = 99;
                        (sender as System.Windows.Controls.TextBox).Text = "99";
                    }
                    if (string.IsNullOrWhiteSpace((sender as System.Windows.Controls.TextBox).Text))
                    {
                        (sender as System.Windows.Controls.TextBox).Text = "51";
                    }
                }
                else if ((sender as System.Windows.Controls.TextBox).Name.IndexOf("2") > -1)
                {
                    if (iNumber > 100)
                    {
                        iNumber = 100;
                        (sender as System.Windows.Controls.TextBox).Text = "100";
                    }
                    if (string.IsNullOrWhiteSpace((sender as System.Windows.Controls.TextBox).Text))
                    {
                        (sender as System.Windows.Controls.TextBox).Text = "100";
                    }
                }
            }
        }

        /// <summary>
        /// Normalises a threshold box as focus leaves it, before LostFocus stores the value. The
        /// first box is raised to at least 51 and then held strictly below the second box; the
        /// second is raised to at least 52 and then held strictly above the first. With the first
        /// box at "70" and the second at "60", leaving the first box gives 59; leaving the second
        /// box with "55" while the first holds "70" gives 71.
        /// </summary>
        private void TextBox_Color_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (int.TryParse((sender as TextBox).Text, out int iNumber))
            {
                if ((sender as System.Windows.Controls.TextBox).Name.IndexOf("1") > -1)
                {
                    if (string.IsNullOrWhiteSpace((sender as System.Windows.Controls.TextBox).Text))
                    {
                        (sender as System.Windows.Controls.TextBox).Text = "51";
                    }

                    // The minimum is applied before the comparison with the other box, so the
                    // cross-box rule sees the already-raised value.
                    if (iNumber < 51)
                    {
                        iNumber = 51;
                        (sender as System.Windows.Controls.TextBox).Text = "51";
                    }

                    // Reading the other box can throw when its text is not a number, for example
                    // when it is empty; the catch then resets this box to its own default.
                    try
                    {
                        int iNumber2 = Convert.ToInt32(Text_CPUTemp2.Text);

                        // Equal values also count as a clash, keeping the first threshold strictly
                        // below the second.
                        if (iNumber >= iNumber2)
                        {
                            iNumber = iNumber2 - 1;
                            (sender as System.Windows.Controls.TextBox).Text = (iNumber2 - 1).ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Fallback used only when the second box's text could not be converted.
                        iNumber = 51;
                        (sender as System.Windows.Controls.TextBox).Text = "51";
                    }
                }
                else if ((sender as System.Windows.Controls.TextBox).Name.IndexOf("2") > -1)
                {
                    if (string.IsNullOrWhiteSpace((sender as System.Windows.Controls.TextBox).Text))
                    {
                        (sender as System.Windows.Controls.TextBox).Text = "100";
                    }

                    // The floor of 52 keeps one value of room above the first box's minimum of 51,
                    // so the strict ordering can always be met.
                    if (iNumber < 52)
                    {
                        iNumber = 52;
                        (sender as System.Windows.Controls.TextBox).Text = "52";
                    }

                    try
                    {
                        // Mirror of the first box: the first box's text is read here and a
                        // conversion failure resets this box to 100.
                        int iNumber2 = Convert.ToInt32(Text_CPUTemp1.Text);

                        // Equal values count as a clash here too, pushing the second threshold one
                        // above the first.
                        if (iNumber <= iNumber2)
                        {
                            iNumber = iNumber2 + 1;
                            (sender as System.Windows.Controls.TextBox).Text = (iNumber2 + 1).ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        iNumber = 100;
                        (sender as System.Windows.Controls.TextBox).Text = "100";
                    }
                }
            }
            else
            {
                // Text that does not parse gets no range or ordering checks; only a blank box is
                // refilled with its default, and other non-numeric text is left as it is.
                if ((sender as System.Windows.Controls.TextBox).Name.IndexOf("1") > -1)
                {
                    if (string.IsNullOrWhiteSpace((sender as System.Windows.Controls.TextBox).Text))
                    {
                        (sender as System.Windows.Controls.TextBox).Text = "51";
                    }
                }
                else if ((sender as System.Windows.Controls.TextBox).Name.IndexOf("2") > -1)
                {
                    if (string.IsNullOrWhiteSpace((sender as System.Windows.Controls.TextBox).Text))
                    {
                        (sender as System.Windows.Controls.TextBox).Text = "100";
                    }
                }
            }
        }

        /// <summary>
        /// The flag lets ChangeCaretPos show the caret overlay only while a threshold box holds
        /// focus.
        /// </summary>
        private void Text_Message_GotFocus(object sender, RoutedEventArgs e)
        {
            GetTextBoxFocus = true;
        }

        /// <summary>
        /// Committing on LostFocus relies on the preview handler having already normalised the
        /// text. Text that still won't parse is not stored.
        /// </summary>
        private void Text_Message_LostFocus(object sender, RoutedEventArgs e)
        {
            // Clearing the flag before hiding the caret stops a later selection change from
            // showing it again until focus comes back.
            GetTextBoxFocus = false;
            Caret.Visibility = Visibility.Hidden;

            if (!int.TryParse((sender as System.Windows.Controls.TextBox).Text, out int iValue))
            {
                return;
            }

            // The box name picks the threshold, and bAllSyncSwitchChecked picks the target: the
            // all-sync fields in sync mode, the per-board fields otherwise. The text already
            // parsed above, so the conversion here gives the same value as iValue.
            if ((sender as System.Windows.Controls.TextBox).Name.IndexOf("1") > -1)
            {
                if (bAllSyncSwitchChecked)
                {
                    iAll_CPUTemp1 = Convert.ToInt32((sender as System.Windows.Controls.TextBox).Text);
                }
                else
                {
                    iMB_CPUTemp1 = Convert.ToInt32((sender as System.Windows.Controls.TextBox).Text);
                }
            }
            else if ((sender as System.Windows.Controls.TextBox).Name.IndexOf("2") > -1)
            {
                if (bAllSyncSwitchChecked)
                {
                    iAll_CPUTemp2 = Convert.ToInt32((sender as System.Windows.Controls.TextBox).Text);
                }
                else
                {
                    iMB_CPUTemp2 = Convert.ToInt32((sender as System.Windows.Controls.TextBox).Text);
                }
            }
        }

        /// <summary>
        /// Forwards every selection change to the caret overlay so it tracks cursor moves as well
        /// as edits.
        /// </summary>
        private void Text_Message_SelectionChanged(object sender, RoutedEventArgs e)
        {
            ChangeCaretPos(sender as System.Windows.Controls.TextBox);
        }

        /// <summary>
        /// Looks only at the first part in MainData.List_PartItem, not at CurrentPartIndex, and
        /// does nothing unless that part's first chip is one particular type; for any other chip
        /// the combo box visibility is left as it was. For that chip, a matching model string hides
        /// the combo box. Otherwise NoAnimation and Breathing styles get a rebuilt list of "SELECT
        /// ALL" followed by numbered device entries, and all other styles hide it.
        /// </summary>
        public void CheckSupportB926MultiColors()
        {
            EnumChipest Chipest = MainData.List_PartItem[0].Chipest[0];
            if (Chipest == EnumChipest.NUC126_B926)
            {
                if (DataCenter.PlatformInfo.MKT.IndexOf("P100X") > -1)
                {
                    ComboBox_Device_B926.Visibility = Visibility.Hidden;
                    return;
                }

                EnumStyle Style = MainData.List_PartItem[0].Style[CurrentStyleIndex];

                switch (Style)
                {
                    case EnumStyle.NoAnimation:
                    case EnumStyle.Breathing:
                        {
                            ComboBox_Device_B926.Visibility = Visibility.Visible;

                            // Clearing first keeps repeated calls from stacking duplicate entries.
                            ComboBox_Device_B926.Items.Clear();
                            ComboBox_Device_B926.Items.Add("SELECT ALL");

                            // One main-device name gets entries 1 to 3; every other device gets 1
                            // to 4. Either way, index 0 is the "SELECT ALL" entry chosen below.
                            if (MainData.List_PartItem[0].MainDevice.IndexOf("Trident A 10") > -1)
                            {
                                for (int i = 0; i < 3; i++)
                                {
                                    ComboBox_Device_B926.Items.Add((i + 1).ToString());
                                }
                            }
                            else
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    ComboBox_Device_B926.Items.Add((i + 1).ToString());
                                }
                            }

                            ComboBox_Device_B926.SelectedIndex = 0;
                        }
                        break;

                    default:
                        ComboBox_Device_B926.Visibility = Visibility.Hidden;
                        break;
                }
            }
        }

        /// <summary>
        /// Decides whether the cycle-number panel is shown for the current part and fills
        /// tbxCycleNumber. Only two chip types are handled; for any other chip the panel is
        /// collapsed. The style picks visibility, and then the device name picks where the value
        /// comes from: a saved registry entry if present, otherwise a per-device default. Device
        /// names outside the two handled cases collapse the panel even when the style would show
        /// it.
        /// </summary>
        public void CheckSupportCycleNumber()
        {
            EnumChipest Chipest = MainData.List_PartItem[CurrentPartIndex].Chipest[0];
            if (Chipest == EnumChipest.NUC126_7B10 || Chipest == EnumChipest.NUC126_Z490)
            {
                byte LED1 = 1;
                byte LED2 = 1;

                byte Win7Type = 0;
                byte DiffConfig = 0;
                byte MaxBrightness = 20;
                byte MaxBrightnessConfig = 20;
                byte CycleNumber = 10;

                // Both device calls run before the style check, so they are made whatever the
                // style.
                Device_7B10.Get_CurrentLedSetting();
                Device_7B10.Get_DeviceSetting(ref LED1, ref LED2, ref Win7Type, ref DiffConfig, ref MaxBrightness, ref MaxBrightnessConfig, ref CycleNumber);
                EnumStyle Style = MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex];
                // Only the animated styles listed here show the panel; every other style collapses
                // it.
                switch (Style)
                {
                    case EnumStyle.RainbowFlashing:
                    case EnumStyle.RainbowDoubleflashing:
                    case EnumStyle.Stack:
                    case EnumStyle.Rainbow:
                    case EnumStyle.Meteor:
                    case EnumStyle.ColorRing:
                    case EnumStyle.Planetary:
                    case EnumStyle.DoubleMeteor:
                    case EnumStyle.JCORSAIR_Clock:
                    case EnumStyle.JCORSAIR_ColorWave:
                    case EnumStyle.JCORSAIR_RainbowWave:
                    case EnumStyle.JCORSAIR_Visor:
                        canCycleNumber.Visibility = Visibility.Visible;
                        break;
                    default:
                        canCycleNumber.Visibility = Visibility.Collapsed;
                        break;
                }

                // The device name switch runs after the style switch, so its default branch can
                // collapse a panel the style had just made visible.
                EnumDeviceName DevcieName = MainData.List_PartItem[CurrentPartIndex].DeviceName[0];
                switch (DevcieName)
                {
                    case EnumDeviceName.MB_JRAINBOW:
                        {
                            if (canCycleNumber.Visibility == Visibility.Visible)
                            {
                                string sCycleNumber = "";
                                // A ShowName containing "1" reads the first header's saved key;
                                // any other ShowName reads the second header's key.
                                if (MainData.List_PartItem[CurrentPartIndex].ShowName.IndexOf("1") > -1)
                                {
                                    sCycleNumber = MainData.GetRegKey("LED", "JRAINBOW1_CycleNumber");
                                    // An empty registry result means nothing is stored, so the
                                    // default of 100 is shown.
                                    if (sCycleNumber != "")
                                    {
                                        tbxCycleNumber.Text = sCycleNumber;
                                    }
                                    else
                                    {
                                        tbxCycleNumber.Text = "100";
                                    }
                                }
                                else
                                {
                                    sCycleNumber = MainData.GetRegKey("LED", "JRAINBOW2_CycleNumber");
                                    if (sCycleNumber != "")
                                    {
                                        tbxCycleNumber.Text = sCycleNumber;
                                    }
                                    else
                                    {
                                        tbxCycleNumber.Text = "100";
                                    }
                                }
                            }
                            else
                            {
                                // The text is reset to the default even when the panel is hidden,
                                // so a value from an earlier part does not linger in the box.
                                tbxCycleNumber.Text = "100";
                            }
                        }
                        break;

                    case EnumDeviceName.MB_JCORSAIR_STRIP:
                        {
                            if (canCycleNumber.Visibility == Visibility.Visible)
                            {
                                string sCycleNumber = "";
                                sCycleNumber = MainData.GetRegKey("LED", "JCORSAIR_CycleNumber");
                                if (sCycleNumber != "")
                                {
                                    tbxCycleNumber.Text = sCycleNumber;
                                }
                                else
                                {
                                    // This device type defaults to 10 rather than the 100 used for
                                    // the headers above.
                                    tbxCycleNumber.Text = "10";
                                }
                            }
                            else
                            {
                                tbxCycleNumber.Text = "10";
                            }
                        }
                        break;

                    default:
                        canCycleNumber.Visibility = Visibility.Collapsed;
                        break;
                }
            }
            else
            {
                canCycleNumber.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Allows only digits and the editing keys Back, Delete, Left and Right; unlike the
        /// threshold boxes there is no Enter handling and no Shift tracking.
        /// </summary>
        private void tbxCycleNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if ((Key.D0 <= e.Key && e.Key <= Key.D9) || (Key.NumPad0 <= e.Key && e.Key <= Key.NumPad9) || e.Key == Key.Back || e.Key == Key.Delete || e.Key == Key.Left || e.Key == Key.Right)
            {

            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Keeps a parsed cycle number within 1 to 200 while typing: "250" becomes "200" and "0"
        /// becomes "1". Writing Text raises this handler again, and the clamped value then passes
        /// unchanged. An empty box does not parse and is left for the focus-loss handler.
        /// </summary>
        private void tbxCycleNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (int.TryParse((sender as TextBox).Text, out int iNumber))
            {
                if (iNumber > 200)
                {
                    iNumber = 200;
                    (sender as System.Windows.Controls.TextBox).Text = "200";
                }

                if (iNumber < 1)
                {
                    iNumber = 1;
                    (sender as System.Windows.Controls.TextBox).Text = "1";
                }
            }
        }

        /// <summary>
        /// A box left empty is filled with "1", the lower bound used in TextChanged.
        /// </summary>
        private void tbxCycleNumber_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace((sender as System.Windows.Controls.TextBox).Text))
            {
                (sender as System.Windows.Controls.TextBox).Text = "1";
            }
        }

        /// <summary>
        /// Queues the ambient-link check on the application dispatcher with BeginInvoke, so it runs
        /// later on the UI thread and the caller does not wait for it. A positive result from
        /// CheckAmbientLinkList is confirmed only when a local HTTP version endpoint answers within
        /// the 200 timeout with text containing "version"; otherwise the feature is treated as
        /// unavailable.
        /// </summary>
        public void CheckSupportAmbientLink()
        {
            System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
            {
                bool bAmbientLink = false;
                bAmbientLink = CheckAmbientLinkList();

                if (bAmbientLink)
                {
                    if (WebClient.WebRequestGet("http://localhost:1462/sdk/version", 200).IndexOf("version") < 0)
                    {
                        bAmbientLink = false;
                    }
                }

                // The toggle is hidden rather than collapsed, and it is unchecked whenever the
                // feature is unavailable, so a hidden toggle is never left on.
                AmbientLight.Visibility = bAmbientLink ? Visibility.Visible : Visibility.Hidden;
                if (!bAmbientLink)
                {
                    AmbientLight.IsChecked = false;
                }
            }));
        }

        /// <summary>
        /// Decides ambient-link support in two stages. The model-string rules run only when
        /// Platform_Type is 1 and GetNB_AmbientLink_Support returns false; when that call returns
        /// true, whatever it wrote through ref is kept. The per-part scan runs only if the result
        /// is still false, and it returns true at the first part that enables the feature.
        /// </summary>
        public bool CheckAmbientLinkList()
        {
            bool bAmbientLink = false;


            if (DataCenter.PlatformInfo.Platform_Type == 1 && !MainData.GetNB_AmbientLink_Support(ref bAmbientLink))
            {
                // IndexOf(...) == 0 tests whether the model string starts with the given two
                // letters.
                if (DataCenter.PlatformInfo.MKT.IndexOf("GT") == 0 || DataCenter.PlatformInfo.MKT.IndexOf("GS") == 0 || DataCenter.PlatformInfo.MKT.IndexOf("GE") == 0)
                {
                    bAmbientLink = true;
                }
                else if (DataCenter.PlatformInfo.MKT.IndexOf("WS") == 0)
                {
                    bAmbientLink = false;
                }
                else if (DataCenter.PlatformInfo.MKT.IndexOf("GP") == 0)
                {
                    // For this prefix the last space-separated word decides: a model string "GPxx
                    // ABU" has last word "ABU", which contains "U", so it is supported. With no
                    // space, LastIndexOf gives -1, so the whole string is checked.
                    if (DataCenter.PlatformInfo.MKT.Substring(DataCenter.PlatformInfo.MKT.LastIndexOf(" ") + 1).IndexOf("U") > -1)
                    {
                        bAmbientLink = true;
                    }
                    else
                    {
                        bAmbientLink = false;
                    }
                }
                else if (string.IsNullOrEmpty(DataCenter.PlatformInfo.MKT) == false && DataCenter.PlatformInfo.MKT.Substring(DataCenter.PlatformInfo.MKT.Length - 1, 1).Equals("K") == true)
                {
                    bAmbientLink = true;
                }
                else
                {
                    bAmbientLink = false;
                }
            }

            if (!bAmbientLink)
            {
                for (int i = 0; i < MainData.List_PartItem.Count; i++)
                {
                    // A matching chip sets the flag, but the switch below runs in the same
                    // iteration and can set it back to false, so the chip test does not settle the
                    // result alone.
                    EnumChipest Chipest = MainData.List_PartItem[i].Chipest[0];
                    if (Chipest == EnumChipest.NUC126_B610 || Chipest == EnumChipest.NUC126_B560 || Chipest == EnumChipest.NUC126_Z590 || Chipest == EnumChipest.NUC126_H510 || Chipest == EnumChipest.NUC126_7B10 || Chipest == EnumChipest.NUC126_Z490 || Chipest == EnumChipest.NUC126_B931 || Chipest == EnumChipest.NUC126_B660)
                    {
                        bAmbientLink = true;
                    }
                    string main_device = MainData.List_PartItem[i].MainDevice;
                    // Each List_FileUI_Define entry is expected to be comma-separated with at
                    // least two fields. The first entry whose second field equals the device name
                    // replaces it with its first field, so the switch below matches on the mapped
                    // name.
                    foreach (string str1 in DataCenter.List_FileUI_Define)
                    {
                        string[] strArray = str1.Split(',');
                        if (strArray[1] == main_device)
                        {
                            main_device = strArray[0];
                            break;
                        }
                    }

                    switch (main_device)
                    {
                        // Devices listed here always enable the feature.
                        case "MS-7B12_1":
                        case "MS-7B17_2":
                        case "MS-7B50_1":
                        case "MS-7C06_1":
                        case "MS-7C05_1":
                        case "MS-7A40_2":
                        case "Trident X":
                        case "Trident X Plus":
                        case "Trident A Plus":
                        case "Trident X 10":
                        case "Trident A 10":
                        case "B360 Gaming Infinite A":
                        case "Z370 Gaming Infinite X":
                        case "Z390 Gaming Infinite X Plus 9":
                        case "MEG Z490 Infinite X":
                        case "B360 Gaming Aegis 3 8":
                        case "MEG Z490 Aegis Ti5":
                        case "MPG H410 Trident 3":
                        case "MPG H510 Trident 3":
                        case "HyperX Predator DDR4 RGB":
                        case "HyperX Fury DDR4 RGB":
                        case "DRAM":
                        case "PATRIOT VIPER RGB":
                        case "SKYWALKER PRISM RGB U-DIMM":
                        case "VID_0D22&PID_0B70":
                        case "VID_0D22&PID_0B80":
                        case "VID_0DB0&PID_0B5A":
                        case "VID_0DB0&PID_0B5B":
                        case "VID_0DB0&PID_0B5C":
                        case "VID_0DB0&PID_0B7A":
                        case "VID_0DB0&PID_0D50":
                        case "VID_0DB0&PID_0D30":
                        case "VID_0DB0&PID_0750":
                        case "VID_0DB0&PID_48D1":
                        case "VID_1038&PID_1126":
                        case "VID_1038&PID_1128":
                        case "VID_1038&PID_1136":
                            {
                                bAmbientLink = true;
                                break;
                            }

                        // For this device the setting is stored per instance, keyed by the part's
                        // offset from the first part with the same device; if such parts sit at
                        // indexes 3, 4 and 5, the part at index 5 reads the key with suffix 2. A
                        // missing or unparsable value leaves ModelIndex at 53, and only 101
                        // enables the feature.
                        case "VID_1462&PID_3FA4":
                            {
                                string iStr = "";
                                int StartIndex = MainData.List_PartItem.FindIndex(0, x => x.MainDevice == "VID_1462&PID_3FA4");
                                if (StartIndex > -1)
                                {
                                    iStr = MainData.GetRegKey("LED", "MAG_ModelIndex" + (i - StartIndex));
                                }

                                int ModelIndex = 53;
                                try
                                {
                                    if (iStr != "")
                                    {
                                        ModelIndex = Convert.ToInt32(iStr);
                                    }
                                }
                                catch(Exception ex) { }

                                if (ModelIndex == 101)
                                {
                                    bAmbientLink = true;
                                }
                                else
                                {
                                    bAmbientLink = false;
                                }
                                break;
                            }
                        // These two boards depend on the model string containing "AC".
                        case "MS-7B17_1":
                            {
                                if (DataCenter.PlatformInfo.MKT.IndexOf("AC") > -1)
                                {
                                    bAmbientLink = true;
                                }
                                else
                                {
                                    bAmbientLink = false;
                                }
                                break;
                            }
                        case "MS-7B85_1":
                            {
                                if (DataCenter.PlatformInfo.MKT.IndexOf("AC") > -1)
                                {
                                    bAmbientLink = true;
                                }
                                else
                                {
                                    bAmbientLink = false;
                                }
                                break;
                            }

                        // These three boards depend on the model string containing "WIFI".
                        case "MS-7C82_1":
                            {
                                if (DataCenter.PlatformInfo.MKT.IndexOf("WIFI") > -1)
                                {
                                    bAmbientLink = true;
                                }
                                else
                                {
                                    bAmbientLink = false;
                                }
                                break;
                            }

                        case "MS-7C94_1":
                            {
                                if (DataCenter.PlatformInfo.MKT.IndexOf("WIFI") > -1)
                                {
                                    bAmbientLink = true;
                                }
                                else
                                {
                                    bAmbientLink = false;
                                }
                                break;
                            }

                        case "MS-7D17_1":
                            {
                                if (DataCenter.PlatformInfo.MKT.IndexOf("WIFI") > -1)
                                {
                                    bAmbientLink = true;
                                }
                                else
                                {
                                    bAmbientLink = false;
                                }
                                break;
                            }

                        // Boards listed here are always disabled, overriding a chip match made
                        // earlier in the same iteration.
                        case "MS-7C37_2":
                        case "MS-7C37_3":
                        case "MS-7C67_1":
                        case "MS-7C60_1":
                        case "MS-7B94_1":
                        case "MS-7C75_1":
                        case "MS-7C75_2":
                        case "MS-7C98_1":
                        case "MS-7C99_1":
                        case "MS-7C80_1":
                        case "MS-7C81_1":
                        case "MS-7C81_2":
                        case "MS-7C83_1":
                        case "MS-7C83_2":
                        case "MS-7C85_1":
                        case "MS-7C86_2":
                        case "MS-7C88_1":
                        case "MS-7C89_1":
                        case "MS-7C56_1":
                        case "MS-7C56_2":
                        case "MS-7C57_1":
                        case "MS-7C91_2":
                        case "MS-7C91_3":
                        case "MS-7C95_1":
                        case "MS-7C95_2":
                        case "MS-7C96_1":
                        case "MS-7D06_2":
                        case "MS-7D07_2":
                        case "MS-7D08_2":
                        case "MS-7D09_1":
                        case "MS-7D10_1":
                        case "MS-7D11_1":
                        case "MS-7D12_2":
                        case "MS-7D14_1":
                        case "MS-7D15_2":
                        case "MS-7D18_1":
                        case "MS-7D18_2":
                        case "MS-7D19_1":
                        case "MS-7D20_1":
                        case "MS-7D21_1":
                        case "MS-7D22_1":
                        case "MS-7D49_1":
                            {
                                bAmbientLink = false;
                                break;
                            }
                        // Unlisted devices keep whatever the chip test set.
                        default:
                            {
                                break;
                            }
                    }

                    // Stops at the first part that leaves the flag true, so later parts cannot
                    // switch it back off.
                    if (bAmbientLink)
                    {
                        break;
                    }
                }
            }

            return bAmbientLink;
        }

        /// <summary>
        /// Reacts to the LED watcher's management event. For one part tag it waits 20 ms before
        /// reading the registry. Nothing happens unless the SettingData value is non-empty. While
        /// bApplyClick is set the event is not reloaded; the flag is only cleared once ML_UI_Apply
        /// reads "False". Otherwise data is reloaded and the profile saved, and the UI refresh is
        /// skipped once when iUSB_Flag is non-zero, which also resets that flag to 0.
        /// </summary>
        internal void RegEvent_LEDWatcher_EventArrived(object sender, System.Management.EventArrivedEventArgs e)
        {
            if (CurrentPartTag.IndexOf("VID_0DB0&PID_0D41") > -1)
            {
                Thread.Sleep(20);
            }

            if (MainData.GetRegKey("LED", "SettingData") != "")
            {

                if (bApplyClick)
                {
                    if (MainData.GetRegKey("LED", "ML_UI_Apply") == "False")
                    {
                        bApplyClick = false;
                    }
                }
                else
                {
                    // LoadData runs before SaveProfile_Device so the saved profile reflects the
                    // newly read settings.
                    MainData.LoadData();
                    SaveProfile_Device();
                    if (iUSB_Flag == 0)
                    {
                        Hotkey_UICheckReFlash();
                    }
                    else
                    {
                        iUSB_Flag = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the UI only for part tags that contain one of the listed substrings. The work
        /// is queued on the dispatcher, and it runs only while AllSync is unchecked. It turns
        /// animation on and then re-clicks the stack button whose tag exactly matches
        /// CurrentPartTag, so the view is rebuilt from the reloaded data.
        /// </summary>
        private void Hotkey_UICheckReFlash()
        {
            if (CurrentPartTag.IndexOf("0D20") > -1 || CurrentPartTag.IndexOf("0D50") > -1 || CurrentPartTag.IndexOf("0D11") > -1 || CurrentPartTag.IndexOf("0D30") > -1 || CurrentPartTag.IndexOf("0D41") > -1 || CurrentPartTag.IndexOf("0D60") > -1 || CurrentPartTag.IndexOf("0D70") > -1 || CurrentPartTag.IndexOf("0D7A") > -1 || CurrentPartTag.IndexOf("0D7B") > -1 || CurrentPartTag.IndexOf("0D7C") > -1)
            {
                System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                {
                    if (AllSync.IsChecked == false)
                    {
                        // Animation is switched on before any button is re-clicked, so the rebuilt
                        // view starts animated.
                        SetAnimationOn();
                        for (int i = 0; i < StackButtonArray.Length; i++)
                        {
                            // The button array can have null slots, which are skipped.
                            if (StackButtonArray[i] != null)
                            {
                                if (StackButtonArray[i].stack_button.Tag.ToString() == CurrentPartTag)
                                {
                                    string[] sBuffer = StackButtonArray[i].stack_button.Tag.ToString().Split('|');
                                    // Tag format is "style|device|index|count". The button is
                                    // re-clicked only if the device is listed in SSimulationData
                                    // and its index still exists in List_PartItem.
                                    if (MainData.GetRegKey("LED", "SSimulationData").IndexOf(sBuffer[1]) >= 0)
                                    {
                                        if (Convert.ToInt32(sBuffer[2]) < MainData.List_PartItem.Count)
                                        {
                                            stack_button_Click(StackButtonArray[i].stack_button, null);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }));
            }
        }

        private void CorsairDeviceAdd(int UIndex, string main_device)
        {
            // The part is added right away, but its button is built later on the dispatcher. The
            // index used in the tag is taken from Count when the part is added.
            int iPartIndex = MainData.List_PartItem.Count;
            // The part comes from GetPartItemByID, and it stays in the list even when the device
            // name below gets no style and so no button.
            MainData.List_PartItem.Add(MainData.GetPartItemByID(UIndex));
            System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
            {
                string sStyle = "";

                // Only the five device names listed get a button style; any other name leaves
                // sStyle empty and no button is created.
                switch (main_device)
                {
                    case "VID_1B1C&PID_1BKB":
                        sStyle = "Style_Button_KeyBoard";
                        break;
                    case "VID_1B1C&PID_1BMS":
                        sStyle = "Style_Button_Mouse";
                        break;
                    case "VID_1B1C&PID_1BHS":
                        sStyle = "Style_Button_Earphone";
                        break;
                    case "VID_1B1C&PID_1BST":
                        sStyle = "Style_Button_EarphoneStand";
                        break;
                    case "VID_1B1C&PID_1BMM":
                        sStyle = "Style_Button_Mousemat";
                        break;
                }

                if (sStyle != "")
                {
                    // The tag is the device name, the part's index and a count of 1; with four
                    // parts already in the list, the tag is the device name followed by "|4|1".
                    // IconCount goes up only when a button is added, and ChangeZone then lays the
                    // icons out again using the new count.
                    ModifyButtonArray(0, main_device + "|" + iPartIndex.ToString() + "|1", sStyle);
                    IconCount++;
                    ChangeZone(IconCount, StackButtonArray);
                }
                return;
            }));
        }
    }
}
