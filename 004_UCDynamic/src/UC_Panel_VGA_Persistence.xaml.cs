/*
 * Lets the user choose a lighting style, a lightning sub-style, a fan count and colors for one
 * graphics adapter, previews the choice on an embedded animation panel, and stores it in the
 * registry. initial() rebuilds the preview, restores the controls from the adapter's
 * "PersistenceInfo" string and starts a background thread that polls a fan RPM registry value. The
 * UI handlers and that poll all end in SetAnimation, which passes bZero, iStyleIndex,
 * iLightningIndex, the fan count and the palette's current RGB to the preview. Apply writes the
 * settings and several command keys. Back aborts the poll thread and sets the preview to style 1.
 */
namespace UC_Dynamic
{
    using System;
    using System.Linq;
    using System.Management;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media;
    using System.Windows.Input;
    using System.Threading;
    using Microsoft.Win32;
    using CS_CommonAPI;
    using UC_Dynamic.Animation_VGA;

    public partial class UC_Panel_VGA_Persistence : UserControl
    {
        /// <summary>
        /// The poll thread is kept in fields so that a later initial() call or Back can abort it.
        /// </summary>
        private ThreadStart ThreadStart_Monitor;
        private Thread Thread_Monitor;
        /// <summary>
        /// Stays null until initial() runs; SetAnimation and SetAnimationOff do nothing while it is
        /// null.
        /// </summary>
        public UC_Panel_2080Ti_LIGNTNING_Persistence Panel_2080Ti_LIGNTNING_Persistence;

        /// <summary>
        /// Index of the RadioButton in spirit's first StackPanel. The six Button_*_Click handlers
        /// set it to 0–5, and initial() resets it to 5.
        /// </summary>
        private int iLightningIndex = 0;        
        /// <summary>
        /// Used to build registry value names, either as a prefix ("0PersistenceInfo",
        /// "0VGA_Persistence_Data") or as a suffix ("GPU_fanRPM0").
        /// </summary>
        public int iAdapter = 0;
        /// <summary>
        /// Equals the position of the checked button in StyleZone, 0–5, in constructor order.
        /// </summary>
        private int iStyleIndex = 1;
        /// <summary>
        /// Four RGB triples that seed the palette's color blocks. initial() and SaveUIInfo replace
        /// the whole array.
        /// </summary>
        private byte[][] Array_ColorBlock;
        /// <summary>
        /// True when GPU_fanRPM reads as 0 or cannot be parsed. The poll thread and the UI handlers
        /// both write it.
        /// </summary>
        private bool bZero = true;
        /// <summary>
        /// Re-entrancy guard for StyleName_Checked. That handler sets IsChecked on the style
        /// buttons itself, and setting it true raises Checked again.
        /// </summary>
        private bool bEvent = false;

        /// <summary>
        /// Adds the six style buttons in order, so each one's position in StyleZone.Children equals
        /// the number passed to it. initial() and the saved string index StyleZone.Children by that
        /// style number. Only the first button has no top margin; the others are spaced 22 apart.
        /// </summary>
        public UC_Panel_VGA_Persistence()
        {
            this.InitializeComponent();

            UserControl_StyleBTN_P tmp_Userctrl = new UserControl_StyleBTN_P("Lightningspirit", 0);
            tmp_Userctrl.Height = 80;
            tmp_Userctrl.Margin = new Thickness(0, 0, 0, 0);
            tmp_Userctrl.StyleName.Checked += StyleName_Checked;
            tmp_Userctrl.main_canvas.MouseDown += main_canvas_MouseDown;
            // Gives each button its label as its automation name, so UI automation can find it by
            // "Off", "Rainbow" and so on.
            tmp_Userctrl.SetValue(AutomationProperties.NameProperty, tmp_Userctrl.StyleName.Content);
            StyleZone.Children.Add(tmp_Userctrl);

            tmp_Userctrl = new UserControl_StyleBTN_P("Off", 1);
            tmp_Userctrl.Height = 80;
            tmp_Userctrl.Margin = new Thickness(0, 22, 0, 0);
            tmp_Userctrl.StyleName.Checked += StyleName_Checked;
            tmp_Userctrl.main_canvas.MouseDown += main_canvas_MouseDown;
            tmp_Userctrl.SetValue(AutomationProperties.NameProperty, tmp_Userctrl.StyleName.Content);
            StyleZone.Children.Add(tmp_Userctrl);

            tmp_Userctrl = new UserControl_StyleBTN_P("Breathing", 2);
            tmp_Userctrl.Height = 80;
            tmp_Userctrl.Margin = new Thickness(0, 22, 0, 0);
            tmp_Userctrl.StyleName.Checked += StyleName_Checked;
            tmp_Userctrl.main_canvas.MouseDown += main_canvas_MouseDown;
            tmp_Userctrl.SetValue(AutomationProperties.NameProperty, tmp_Userctrl.StyleName.Content);
            StyleZone.Children.Add(tmp_Userctrl);

            tmp_Userctrl = new UserControl_StyleBTN_P("Flashing", 3);
            tmp_Userctrl.Height = 80;
            tmp_Userctrl.Margin = new Thickness(0, 22, 0, 0);
            tmp_Userctrl.StyleName.Checked += StyleName_Checked;
            tmp_Userctrl.main_canvas.MouseDown += main_canvas_MouseDown;
            tmp_Userctrl.SetValue(AutomationProperties.NameProperty, tmp_Userctrl.StyleName.Content);
            StyleZone.Children.Add(tmp_Userctrl);

            tmp_Userctrl = new UserControl_StyleBTN_P("NoAnimation", 4);
            tmp_Userctrl.Height = 80;
            tmp_Userctrl.Margin = new Thickness(0, 22, 0, 0);
            tmp_Userctrl.StyleName.Checked += StyleName_Checked;
            tmp_Userctrl.main_canvas.MouseDown += main_canvas_MouseDown;
            tmp_Userctrl.SetValue(AutomationProperties.NameProperty, tmp_Userctrl.StyleName.Content);
            StyleZone.Children.Add(tmp_Userctrl);

            tmp_Userctrl = new UserControl_StyleBTN_P("Rainbow", 5);
            tmp_Userctrl.Height = 80;
            tmp_Userctrl.Margin = new Thickness(0, 22, 0, 0);
            tmp_Userctrl.StyleName.Checked += StyleName_Checked;
            tmp_Userctrl.main_canvas.MouseDown += main_canvas_MouseDown;
            tmp_Userctrl.SetValue(AutomationProperties.NameProperty, tmp_Userctrl.StyleName.Content);
            StyleZone.Children.Add(tmp_Userctrl);
        }

        /// <summary>
        /// Must run after construction and before the preview can react. It clears and recreates
        /// the preview panel, loads defaults, overrides them from the saved string, then starts the
        /// poller and draws the first frame.
        /// </summary>
        public void initial()
        {
            Canvas_DevicePanel.Children.Clear();
            Panel_2080Ti_LIGNTNING_Persistence = new Animation_VGA.UC_Panel_2080Ti_LIGNTNING_Persistence();            
            Canvas_DevicePanel.Children.Add(Panel_2080Ti_LIGNTNING_Persistence);

            // 監控LIGHT
            string ledinfo1 = MainData.GetRegKey("LED", "GPU_fanRPM" + iAdapter);
            // A non-numeric registry value throws and is swallowed, which leaves 0, so bZero
            // becomes true.
            int iDelayTime = 0;
            try { iDelayTime = Convert.ToInt32(ledinfo1); }
            catch { }
            bZero = (iDelayTime == 0);
            ComboBox_FanNumbers.Items.Clear();
            // Each item's text equals its index times 7, the same value SetAnimation computes from
            // SelectedIndex. The combo starts disabled because the default style 0 disables it.
            ComboBox_FanNumbers.Items.Add("0");
            ComboBox_FanNumbers.Items.Add("7");
            ComboBox_FanNumbers.Items.Add("14");
            ComboBox_FanNumbers.SelectedIndex = 0;
            ComboBox_FanNumbers.IsEnabled = false;
           

            // Default block colors, used when nothing is saved or a saved color fails to parse.
            Array_ColorBlock = new byte[4][];
            Array_ColorBlock[0] = new byte[] { 0xF4, 0xA1, 0x79 };
            Array_ColorBlock[1] = new byte[] { 0xF4, 0xC4, 0x78 };
            Array_ColorBlock[2] = new byte[] { 0xFD, 0xFA, 0x6B };
            Array_ColorBlock[3] = new byte[] { 0x1D, 0xBF, 0xFF };

            (StyleZone.Children[0] as UserControl_StyleBTN_P).StyleName.IsChecked = true;
            (StyleZone.Children[0] as UserControl_StyleBTN_P).SetState(true);
            // Defaults: style 0 with lightning index 5. The saved string below can override both.
            iStyleIndex = 0;
            ((spirit.Children[0] as StackPanel).Children[5] as RadioButton).IsChecked = true;
            iLightningIndex = 5;
            byte fanR = 0xFF, fanG = 0x00, fanB = 0x00;
            // Example saved value: "3|2|1|<12 comma-separated bytes>,|255,0,0" restores the
            // Flashing button, lightning index 2, combo index 1 (7 fans), the four block colors
            // and a red static color.
            string strCmmand = MainData.GetRegKey("LED", (iAdapter).ToString() + "PersistenceInfo");
            if (strCmmand != "")
            {
                // 0=UI style index;1=lightning-style index;2=Fannumber;3=block-color;4=static color
                string[] ary_Data = strCmmand.Split('|');
                // If field 1 fails to parse, iData keeps field 0's value. Field 2 resets it to 0
                // first. Fields 0 and 1 must index existing children, because lookups outside the
                // range are not caught.
                int iData = 0;
                // 0 
                try { iData = Convert.ToInt32(ary_Data[0]); }
                catch { }
                (StyleZone.Children[iData] as UserControl_StyleBTN_P).StyleName.IsChecked = true;
                (StyleZone.Children[iData] as UserControl_StyleBTN_P).SetState(true);
                iStyleIndex = iData;

                // 1 
                try { iData = Convert.ToInt32(ary_Data[1]); }
                catch { }
                ((spirit.Children[0] as StackPanel).Children[iData] as RadioButton).IsChecked = true;
                iLightningIndex = iData;
                // 2 
                iData = 0;
                try { iData = Convert.ToInt32(ary_Data[2]); }
                catch { }
                ComboBox_FanNumbers.SelectedIndex = iData;

                // 3
                string[] Array_StrData = ary_Data[3].Split(',');
                try
                {
                    Array_ColorBlock[0] = new byte[] { Convert.ToByte(Array_StrData[0]), Convert.ToByte(Array_StrData[1]), Convert.ToByte(Array_StrData[2]) };
                    Array_ColorBlock[1] = new byte[] { Convert.ToByte(Array_StrData[3]), Convert.ToByte(Array_StrData[4]), Convert.ToByte(Array_StrData[5]) };
                    Array_ColorBlock[2] = new byte[] { Convert.ToByte(Array_StrData[6]), Convert.ToByte(Array_StrData[7]), Convert.ToByte(Array_StrData[8]) };
                    Array_ColorBlock[3] = new byte[] { Convert.ToByte(Array_StrData[9]), Convert.ToByte(Array_StrData[10]), Convert.ToByte(Array_StrData[11]) };
                }
                catch { }

                // 4
                Array_StrData = ary_Data[4].Split(',');
                try
                {
                    // The fallback is 255,0,0. A partial failure keeps whichever channels were
                    // already converted.
                    fanR = Convert.ToByte(Array_StrData[0]);
                    fanG = Convert.ToByte(Array_StrData[1]);
                    fanB = Convert.ToByte(Array_StrData[2]);
                }
                catch { } 
            }
            // The static color is passed separately from the four block colors.
            ColorPalette.InitBlockColor(Array_ColorBlock, new byte[] { fanR, fanG, fanB });
            ColorPalette.SetSelectionEnable(4, false);
            // Styles 0, 1 and 5 disable the palette, the same split StyleName_Checked uses.
            if(iStyleIndex <= 1 || iStyleIndex == 5)
            {
                ColorPalette.IsEnabled = false;
            }
            ColorPalette.SetColorCallback += ColorChangeCallBack;

            // The monitor polls the fan RPM every 2 seconds until Back aborts it; calling
            // initial() again aborts the earlier thread before starting another.
            if (Thread_Monitor != null)
            {
                Thread_Monitor.Abort();
            }
            // A fresh ThreadStart and Thread are built on each call, because an aborted thread
            // cannot be restarted.
            ThreadStart_Monitor = new ThreadStart(TimerMonitor);
            Thread_Monitor = new Thread(ThreadStart_Monitor);
            Thread_Monitor.IsBackground = true;
            Thread_Monitor.Start();

            // Pushes the restored state to the new preview.
            SetAnimation();
        }
        
        private void ThumbTop_Move(object sender, MouseButtonEventArgs e)
        {
            // Lets the user drag the first open window by this thumb.
            Application.Current.Windows.OfType<System.Windows.Window>().FirstOrDefault().DragMove();
        }   

        /// <summary>
        /// Builds the pipe-separated string that initial() parses back. Each block's color is read
        /// by moving ColorBlockFocus through 0–3, so the focus, the enabled state and the RGB text
        /// boxes are captured first and written back after the loop.
        /// </summary>
        private void SaveUIInfo()
        {
            string strData = "";

            // 0 Style index
            strData = strData + iStyleIndex.ToString() + "|";
            // 1 Lightning-Style index
            strData = strData + iLightningIndex.ToString() + "|";
            // 2 Fan numbers
            strData = strData + ComboBox_FanNumbers.SelectedIndex.ToString() + "|";
            // 3 Block-Color palette-backup
            bool bColorBlockState = ColorPalette.Array_PathBlock[0].IsEnabled;
            int icolorIndex = ColorPalette.ColorBlockFocus;
            byte[] block_RGB = new byte[3];
            // Unparsable text boxes are stored as 0.
            try { block_RGB[0] = Convert.ToByte(ColorPalette.Text_ColorR.Text); }
            catch { block_RGB[0] = 0; }
            try { block_RGB[1] = Convert.ToByte(ColorPalette.Text_ColorG.Text); }
            catch { block_RGB[1] = 0; }
            try { block_RGB[2] = Convert.ToByte(ColorPalette.Text_ColorB.Text); }
            catch { block_RGB[2] = 0; }

            string strColor = "";
            Array_ColorBlock = new byte[4][];            
            for (int index = 0; index < 4; index++)
            {
                ColorPalette.ColorBlockFocus = index;
                Array_ColorBlock[index] = new byte[] { ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2] };
                // Every triple ends with a comma, e.g. "244,161,121,...,29,191,255,", which leaves
                // the trailing empty part that initial() ignores.
                strColor = strColor + ColorPalette.GetCurrentRGB[0].ToString() + "," + ColorPalette.GetCurrentRGB[1].ToString() + "," + ColorPalette.GetCurrentRGB[2].ToString() + ",";
            }
            // Re-seeds the palette with the colors just read and the saved text RGB before focus
            // and text are put back.
            ColorPalette.InitBlockColor(Array_ColorBlock, block_RGB);
            ColorPalette.IsEnabled = bColorBlockState;
            ColorPalette.SetSelectionEnable(4, false);
            ColorPalette.ColorBlockFocus = icolorIndex;
            ColorPalette.Text_ColorR.Text = block_RGB[0].ToString();
            ColorPalette.Text_ColorG.Text = block_RGB[1].ToString();
            ColorPalette.Text_ColorB.Text = block_RGB[2].ToString();

            strData = strData + strColor + "|";
            // 4 staticColor palette-backup
            strData = strData + ColorPalette.GetCurrentRGB[0].ToString() + "," + ColorPalette.GetCurrentRGB[1].ToString() + "," + ColorPalette.GetCurrentRGB[2].ToString();
            // With adapter 0, this is stored under "0PersistenceInfo".
            MainData.SetRegKey("LED", (iAdapter).ToString() + "PersistenceInfo", strData, RegistryValueKind.String);
        }

        /// <summary>
        /// Stops the poller and shows style 1 (the "Off" button's style) with lightning 0 and fan
        /// count 0, then hides grid_oled.
        /// </summary>
        private void Button_Back_Click(object sender, RoutedEventArgs e)
        {
            if(Thread_Monitor != null)
            {
                Thread_Monitor.Abort();
            }
            SetAnimationOff();
            MainData.main_window.grid_oled.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Saves the UI string, then writes the command keys. Data3 holds the adapter number under
        /// an unprefixed name. Data and Data2 get the same "r,g,b,fanIndex,lightning" string, e.g.
        /// "255,0,0,2,5"; the fan field is the combo index, not the count. The style goes to the
        /// Cammand key, and the Function key is set to "Set" last.
        /// </summary>
        private void Button_Apply_Click(object sender, RoutedEventArgs e)
        {
            SaveUIInfo();
            MainData.SetRegKey("LED", "VGA_Persistence_Data3", iAdapter.ToString(), RegistryValueKind.String);
            string strCmmand = "";
            strCmmand = ColorPalette.GetCurrentRGB[0].ToString() + "," + ColorPalette.GetCurrentRGB[1].ToString() + "," + ColorPalette.GetCurrentRGB[2].ToString() + "," + ComboBox_FanNumbers.SelectedIndex.ToString() + "," + iLightningIndex.ToString();
            MainData.SetRegKey("LED", (iAdapter).ToString() + "VGA_Persistence_Data2", strCmmand, RegistryValueKind.String);            
            MainData.SetRegKey("LED", (iAdapter).ToString() + "VGA_Persistence_Data", strCmmand, RegistryValueKind.String);
            MainData.SetRegKey("LED", (iAdapter).ToString() + "VGA_Persistence_Cammand", iStyleIndex.ToString(), RegistryValueKind.String);            
            MainData.SetRegKey("LED", "VGA_Persistence_Function", "Set", RegistryValueKind.String);
            // 監控LIGHT
            string ledinfo1 = MainData.GetRegKey("LED", "GPU_fanRPM" + iAdapter);
            int iDelayTime = 0;
            try { iDelayTime = Convert.ToInt32(ledinfo1); }
            catch { }
            // Re-reads the RPM so the preview matches the current fan state after applying.
            bZero = (iDelayTime == 0);
            SetAnimation();
        }

        /// <summary>
        /// Makes the style buttons act as a single-choice group and shows the controls that fit the
        /// chosen style.
        /// </summary>
        private void StyleName_Checked(object sender, RoutedEventArgs e)
        {
            if(bEvent == false)
            {
                bEvent = true;
                // Clears every button, including the sender, and then re-checks the sender.
                // Without bEvent, that re-check would run this handler again.
                for (int index = 0; index < StyleZone.Children.Count; index++)
                {
                    if (StyleZone.Children[index] != null)
                    {
                        (StyleZone.Children[index] as UserControl_StyleBTN_P).StyleName.IsChecked = false;
                        (StyleZone.Children[index] as UserControl_StyleBTN_P).SetState(false);
                    }
                }
                CheckBox CheckSender = sender as CheckBox;
                CheckSender.IsChecked = true;
                // The Tag carries the style number, which drives the switch below and the preview.
                iStyleIndex = Convert.ToInt32(CheckSender.Tag);
                Para.Visibility = Visibility.Visible;
                spirit.Visibility = Visibility.Hidden;
                // Clears any block focus before the palette is enabled or disabled.
                ColorPalette.ColorBlockFocus = -1;
                // Style 0 swaps the Para parameters for the spirit sub-style panel. The palette is
                // off for 0, 1 and 5. The fan combo is on for 3, 4 and 5.
                switch (iStyleIndex)
                {
                    case 0:
                        // Spirit of lightning 
                        ColorPaletteEnable(false);
                        ComboBox_FanNumbers.IsEnabled = false;
                        Para.Visibility = Visibility.Hidden;
                        spirit.Visibility = Visibility.Visible;
                        break;
                    case 1:
                        ColorPaletteEnable(false);
                        ComboBox_FanNumbers.IsEnabled = false;
                        break;
                    case 2:
                        ColorPaletteEnable(true);
                        ComboBox_FanNumbers.IsEnabled = false;
                        break;
                    case 3:
                        ColorPaletteEnable(true);
                        ComboBox_FanNumbers.IsEnabled = true;
                        break;
                    case 4:
                        ColorPaletteEnable(true);
                        ComboBox_FanNumbers.IsEnabled = true;
                        break;
                    case 5:
                        ColorPaletteEnable(false);
                        ComboBox_FanNumbers.IsEnabled = true;
                        break;
                }

                // 監控LIGHT
                string ledinfo1 = MainData.GetRegKey("LED", "GPU_fanRPM" + iAdapter);
                int iDelayTime = 0;
                try { iDelayTime = Convert.ToInt32(ledinfo1); }
                catch { }
                bZero = (iDelayTime == 0);
                SetAnimation();
                bEvent = false;
            }
            
        }

        /// <summary>
        /// Clicking a style canvas refreshes the preview even when its button is already checked
        /// and Checked does not fire.
        /// </summary>
        private void main_canvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // 監控LIGHT
            string ledinfo1 = MainData.GetRegKey("LED", "GPU_fanRPM" + iAdapter);
            int iDelayTime = 0;
            try { iDelayTime = Convert.ToInt32(ledinfo1); }
            catch { }
            bZero = (iDelayTime == 0);
            SetAnimation();
        }

        /// <summary>
        /// Enabling or disabling the palette while keeping its block focus; the focus index is read
        /// before the change and set back after.
        /// </summary>
        public void ColorPaletteEnable(bool state)
        {
            int index = ColorPalette.ColorBlockFocus;
            ColorPalette.IsEnabled = state;
            ColorPalette.SetSelectionEnable(4, false);
            ColorPalette.ColorBlockFocus = index;
        }
        
        /// <summary>
        /// Also fires while initial() sets SelectedIndex. The preview already exists by then, so it
        /// draws a frame with partly restored state.
        /// </summary>
        private void ComboBox_FanNumbers_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 監控LIGHT
            string ledinfo1 = MainData.GetRegKey("LED", "GPU_fanRPM" + iAdapter);
            int iDelayTime = 0;
            try { iDelayTime = Convert.ToInt32(ledinfo1); }
            catch { }
            bZero = (iDelayTime == 0);
            SetAnimation();
        }        

        /// <summary>
        /// Registered as the palette's color-change callback. It refreshes the preview and returns
        /// null.
        /// </summary>
        public Func<object> ColorChangeCallBack()
        {
            // 監控LIGHT
            string ledinfo1 = MainData.GetRegKey("LED", "GPU_fanRPM" + iAdapter);
            int iDelayTime = 0;
            try { iDelayTime = Convert.ToInt32(ledinfo1); }
            catch { }
            bZero = (iDelayTime == 0);
            SetAnimation();
            return null;
        }

        /// <summary>
        /// Runs on the background thread. It re-reads GPU_fanRPM every 2 seconds and redraws only
        /// when the zero/non-zero state flips, e.g. "1200" to "0" sets bZero true and redraws once.
        /// Dispatcher.Invoke runs ShowAnimation on the UI thread and blocks until it finishes. The
        /// loop ends only on Abort or process exit.
        /// </summary>
        private void TimerMonitor()
        {
            while (true)
            {
                // 監控LIGHT
                string ledinfo1 = MainData.GetRegKey("LED", "GPU_fanRPM" + iAdapter);
                int iDelayTime = 0;
                try { iDelayTime = Convert.ToInt32(ledinfo1); }
                catch { }
                bool zero = (iDelayTime == 0);
                if (bZero != zero)
                {
                    bZero = zero;
                    this.Dispatcher.Invoke(new Show_Animation(ShowAnimation));
                }
                // sleep 2 seconds.
                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// Delegate type used to marshal the redraw onto the UI thread.
        /// </summary>
        private delegate void Show_Animation();
        private void ShowAnimation()
        {
            SetAnimation();
        }

        private void SetAnimation()
        {
            if (Panel_2080Ti_LIGNTNING_Persistence != null)
            {
                // Fan count is SelectedIndex × 7, so index 2 gives 14.
                Panel_2080Ti_LIGNTNING_Persistence.SetStyleEffect(bZero, iStyleIndex, iLightningIndex, (ComboBox_FanNumbers.SelectedIndex * 7), ColorPalette.GetCurrentRGB);
            }
        }

        private void SetAnimationOff()
        {
            if (Panel_2080Ti_LIGNTNING_Persistence != null)
            {
                // Keeps bZero and the palette RGB but fixes style 1, lightning 0 and fan count 0.
                Panel_2080Ti_LIGNTNING_Persistence.SetStyleEffect(bZero, 1, 0, 0, ColorPalette.GetCurrentRGB);
            }
        }

        /// <summary>
        /// Each of these handlers sets the lightning index, the same number initial() uses to pick
        /// the RadioButton in spirit's first StackPanel, and redraws.
        /// </summary>
        private void Button_Glory_Click(object sender, RoutedEventArgs e)
        {
            iLightningIndex = 0;
            SetAnimation();
        }

        private void Button_Cheetah_Click(object sender, RoutedEventArgs e)
        {
            iLightningIndex = 1;
            SetAnimation();
        }

        private void Button_Venom_Click(object sender, RoutedEventArgs e)
        {
            iLightningIndex = 2;
            SetAnimation();
        }

        private void Button_Ocean_Click(object sender, RoutedEventArgs e)
        {
            iLightningIndex = 3;
            SetAnimation();
        }

        private void Button_illusion_Click(object sender, RoutedEventArgs e)
        {
            iLightningIndex = 4;
            SetAnimation();
        }

        private void Button_Kaleidoscope_Click(object sender, RoutedEventArgs e)
        {
            iLightningIndex = 5;
            SetAnimation();
        }
    }
}
