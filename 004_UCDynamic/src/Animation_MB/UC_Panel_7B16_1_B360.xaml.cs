/*
 * Drives a WPF preview panel for lighting areas. Nine radio buttons are paired by position with
 * nine highlight rectangles, and they report hover and selection through indices in MainData and
 * through callbacks that the caller supplies. SetMouseEnterStyle, SetMouseLeaveStyle and
 * SetCheckedStyle read the same MainData indices back, so each one acts on whatever index a
 * handler or other code stored last. SetStyleEffect looks up an effect name in ItemStylesName,
 * then either plays Storyboard resources or assigns a Style resource to seven area shapes (Path1
 * to Path6 and Path_extend). Across calls it shares the Animations flag, the storyboard slots and
 * StyleResource, so one call can undo what an earlier call started.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7B16_1_B360.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7B16_1_B360 : UserControl
    {
        /// <summary>
        /// Set when a storyboard is started in slot 0 for a one-piece effect, or when a music style
        /// is applied. While it is true, the next Lighting call or the next Style-based call first
        /// stops every storyboard and resets all seven paths to opaque red with the
        /// "Animation_NoAnimation" style, then clears the flag.
        /// </summary>
        private Boolean Animations = false;
        /// <summary>
        /// The Style found for the last "Animation_" name passed to SetStyleEffect. It is null when
        /// no resource has that key, and then only the fill colour of the paths changes.
        /// </summary>
        private Style StyleResource;

        /// <summary>
        /// One storyboard slot per area, indexed like In_Area: 0–5 for Path1–Path6 and 6 for
        /// Path_extend. Slot 0 also holds the single storyboard of effects that are not split per
        /// area. A slot stays null when its keyed resource is absent.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[7];

        /// <summary>
        /// Entry i belongs to listRadio[i]. The style methods set its opacity to 0.2 on hover, to
        /// 0.1 on leave when its radio is checked, and to 0 otherwise.
        /// </summary>
        private List<Rectangle> listRest = new List<Rectangle>();
        /// <summary>
        /// The position of each radio becomes its Tag, and it must match the index that the Checked
        /// handler assigns by name.
        /// </summary>
        private List<RadioButton> listRadio = new List<RadioButton>();

        /// <summary>
        /// Milliseconds that each Thread.Sleep in SetStyleEffect blocks the calling thread.
        /// </summary>
        private int SleepTime = 10;
        /// <summary>
        /// Resource keys indexed by In_StyleIndex, with 28 entries (0–27). Names that begin with
        /// "Animations" are played as Storyboard resources, and the rest are applied as Style
        /// resources. Some names repeat: MusicPOP at 11, 12 and 14, Music at 13 and 15, and
        /// ColorRing at 1 and 27. So different indices can select the same resource.
        /// </summary>
        private string[] ItemStylesName = new string[] { "Animation_Off", "Animations_ColorRing", "Animations_Meteor"
        ,"Animations_Stack","Animation_Breathing","Animation_Flashing","Animation_Doubleflashing",
        "Animation_NoAnimation","Animations_Lighting", "Animation_CPUTemp","Animation_Random"
        ,"Animation_MusicPOP","Animation_MusicPOP","Animation_Music","Animation_MusicPOP","Animation_Music",
        //JCORSAIR
        "Animations_Planetary",
        "Animations_DoubleMeteor","Animations_Energy",
        "Animations_JCORSAIR_Blink",
        "Animations_JCORSAIR_Clock",
        "Animations_JCORSAIR_ColorPulse",
        "Animations_JCORSAIR_ColorShift",
        "Animations_JCORSAIR_ColorWave",
        "Animations_JCORSAIR_Marquee",
        "Animations_JCORSAIR_RainbowWave",
        "Animations_JCORSAIR_Visor",
        "Animations_ColorRing"};


        /// <summary>
        /// Invoked with no argument once the pointer enters a radio, and its return value is
        /// ignored. It must be assigned before any hover, because invoking a null delegate throws.
        /// </summary>
        private System.Func<Object> mouse_enter_Callback;
        /// <summary>
        /// Invoked once the pointer leaves a radio. Like the enter callback, it must be assigned
        /// before any hover.
        /// </summary>
        private System.Func<Object> mouse_leave_Callback;
        /// <summary>
        /// Invoked after the Checked handler stores an index. It must be assigned before any radio
        /// becomes checked, including a radio checked through SetCheckedStyle.
        /// </summary>
        private System.Func<Object> checked_Callback;

        public UC_Panel_7B16_1_B360()
        {

            // Must run first, because the named elements added below are created by it.
            InitializeComponent();

            // Rect1–Rect9 are added in the same order as the radios below, so index i links each
            // rectangle to its radio.
            listRest.Add(Rect1);
            listRest.Add(Rect2);
            listRest.Add(Rect3);
            listRest.Add(Rect4);
            listRest.Add(Rect5);
            listRest.Add(Rect6);
            listRest.Add(Rect7);
            listRest.Add(Rect8);
            listRest.Add(Rect9);

            listRadio.Add(PCHLEFT);
            listRadio.Add(PCHRIGHT);
            listRadio.Add(BOTTOMRIGHT);
            listRadio.Add(TOPRIGHT);
            listRadio.Add(BOTTOMLEFT);
            listRadio.Add(TOPLEFT);
            listRadio.Add(JRGB);
            listRadio.Add(JRAINBOW);
            listRadio.Add(JCORSAIR_STRIP);

            //==================================================
            for (int iRadio = 0; iRadio < listRadio.Count; iRadio++)
            {
                // The index is stored as a string, and the mouse handlers convert it back with
                // Convert.ToInt32. For example, PCHLEFT gets "0" and JCORSAIR_STRIP gets "8".
                listRadio[iRadio].Tag = iRadio.ToString();
                listRadio[iRadio].MouseEnter += UC_Panel_7B16_1_B360_MouseEnter;
                listRadio[iRadio].MouseLeave += UC_Panel_7B16_1_B360_MouseLeave;
                // The same three handlers serve all nine radios and tell them apart by Tag or
                // Name.
                listRadio[iRadio].Checked += UC_Panel_7B16_1_B360_Checked;
            }
        }

        /// <summary>
        /// Maps the radio's name to 0–8 in the same order as listRadio, stores the index in
        /// MainData.iCheckedCallBackIndex and notifies the owner through CheckedCallback. WPF
        /// raises Checked only when a radio changes to checked, so clicking a radio that is already
        /// checked does not reach this method.
        /// </summary>
        private void UC_Panel_7B16_1_B360_Checked(object sender, RoutedEventArgs e)
        {
            switch ((sender as RadioButton).Name)
            {
                case "PCHLEFT":
                    MainData.iCheckedCallBackIndex = 0;
                    CheckedCallback();
                    break;

                case "PCHRIGHT":
                    MainData.iCheckedCallBackIndex = 1;
                    CheckedCallback();
                    break;

                case "BOTTOMRIGHT":
                    MainData.iCheckedCallBackIndex = 2;
                    CheckedCallback();
                    break;

                case "TOPRIGHT":
                    MainData.iCheckedCallBackIndex = 3;
                    CheckedCallback();
                    break;

                case "BOTTOMLEFT":
                    MainData.iCheckedCallBackIndex = 4;
                    CheckedCallback();
                    break;

                case "TOPLEFT":
                    MainData.iCheckedCallBackIndex = 5;
                    CheckedCallback();
                    break;

                case "JRGB":
                    MainData.iCheckedCallBackIndex = 6;
                    CheckedCallback();
                    break;

                case "JRAINBOW":
                    MainData.iCheckedCallBackIndex = 7;
                    CheckedCallback();
                    break;

                case "JCORSAIR_STRIP":
                    // An index from 9 to 11 is left in place, and no callback is made. This happens
                    // when a call to SetCheckedStyle with such an index checks this radio,
                    // so the checked event does not overwrite that index or call back again.
                    if (MainData.iCheckedCallBackIndex > 8 && MainData.iCheckedCallBackIndex <= 11)
                        break;

                    MainData.iCheckedCallBackIndex = 8;
                    CheckedCallback();
                    break;

                // A sender whose name matches none of the cases sets index 8 and invokes no
                // callback.
                default:
                    MainData.iCheckedCallBackIndex = 8;
                    break;
            }
        }

        /// <summary>
        /// Takes the index from Tag rather than from the name, so the Tag set in the constructor is
        /// the only link between a radio and its index here.
        /// </summary>
        private void UC_Panel_7B16_1_B360_MouseLeave(object sender, MouseEventArgs e)
        {
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseLeaveCallback();
        }

        /// <summary>
        /// Stores the hovered radio's position (0–8) in MainData before invoking the callback, so
        /// SetMouseEnterStyle can later find the matching rectangle.
        /// </summary>
        private void UC_Panel_7B16_1_B360_MouseEnter(object sender, MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseEnterCallback();
        }

        /// <summary>
        /// Accepts indices 0–11. Values 8 to 11 all map to the last rectangle, Rect9, which is
        /// paired with JCORSAIR_STRIP, and values above 11 change nothing. For example, index 10
        /// sets Rect9 to 0.2.
        /// </summary>
        public void SetMouseEnterStyle()
        {
            if (MainData.iEnterCallBackIndex > 11)
                return;

            if (MainData.iEnterCallBackIndex >= 8)
                listRest[8].Opacity = 0.2;
            else
                listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
        }

        /// <summary>
        /// Restores a rectangle after hover to 0.1 if its radio is checked and to 0 if not. Indices
        /// 8–11 test and set the last pair, and indices above 11 do nothing. For example, leaving
        /// TOPLEFT (index 5) while it is checked sets Rect6 to 0.1.
        /// </summary>
        public void SetMouseLeaveStyle()
        {
            if (MainData.iLeaveCallBackIndex > 11)
                return;

            if (MainData.iLeaveCallBackIndex >= 8)
            {
                if (listRadio[8].IsChecked.Value)
                    listRest[8].Opacity = 0.1;
                else
                    listRest[8].Opacity = 0;
            }
            else
            {
                if (listRadio[MainData.iLeaveCallBackIndex].IsChecked.Value)
                    listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
                else
                    listRest[MainData.iLeaveCallBackIndex].Opacity = 0;
            }
        }

        /// <summary>
        /// Checks the radio for MainData.iCheckedCallBackIndex, where 8–11 all select
        /// JCORSAIR_STRIP, and indices above 11 clear every selection instead. Setting IsChecked on
        /// a radio that was unchecked raises Checked, so the handler runs again. For 0–8 it writes
        /// the same index back and invokes CheckedCallback. For 9–11 its guard keeps the index and
        /// skips the callback.
        /// </summary>
        public void SetCheckedStyle()
        {
            if (MainData.iCheckedCallBackIndex > 11)
            {
                ClearAllRect();
                return;
            }

            if (MainData.iCheckedCallBackIndex >= 8)
                listRadio[8].IsChecked = true;
            else
                listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;

            // All highlights are cleared whichever radio is now checked, including a hover
            // highlight that is still showing.
            foreach (var item in listRest)
                item.Opacity = 0;
        }

        public System.Func<Object> MouseEnterCallback
        {
            get
            {
                return this.mouse_enter_Callback;
            }

            set
            {
                this.mouse_enter_Callback = value;
            }
        }

        public System.Func<Object> MouseLeaveCallback
        {
            get
            {
                return this.mouse_leave_Callback;
            }

            set
            {
                this.mouse_leave_Callback = value;
            }
        }

        public System.Func<Object> CheckedCallback
        {
            get
            {
                return this.checked_Callback;
            }

            set
            {
                this.checked_Callback = value;
            }
        }

        /// <summary>
        /// Returns the panel to no highlight and no selection. Unchecking raises no Checked event,
        /// so no callback runs.
        /// </summary>
        public void ClearAllRect()
        {
            foreach (var item in listRest)
                item.Opacity = 0;

            foreach (var item in listRadio)
                item.IsChecked = false;
        }

        /// <summary>
        /// Applies effect In_StyleIndex (0–27) with the colour In_ColorValue to one area, In_Area
        /// 0–6, or to all seven areas when In_AllArea is true. In_ColorValue needs at least three
        /// bytes (red, green, blue). Area 10 is accepted only with style 14, which becomes 27
        /// "Animations_ColorRing", or with 27 itself. Any other area above 6 returns before
        /// anything changes.
        /// </summary>
        public void SetStyleEffect(Boolean In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            //位置不同,所以需要轉移
            if ((In_Area == 10) && (In_StyleIndex == 14))
                In_StyleIndex = 27;

            //board area USB 過多被拿掉的問題解決
            if (In_Area > 6 && In_StyleIndex != 27)
                return;

            // Alpha follows the colour. Black {0,0,0} gives a fully transparent brush, so the area
            // shows nothing, while any non-zero channel, such as {0,0,1}, gives alpha 0xff.
            byte bA = 0xff;
            if ((In_ColorValue[0] == 0x00) && (In_ColorValue[1] == 0x00) && (In_ColorValue[2] == 0x00))
                bA = 0x00;

            //Function Area=====================================================
            if (ItemStylesName[In_StyleIndex].Equals("Animations_Stack") ||
                ItemStylesName[In_StyleIndex].Equals("Animations_Planetary") ||
                ItemStylesName[In_StyleIndex].Equals("Animations_DoubleMeteor") ||
                ItemStylesName[In_StyleIndex].Equals("Animations_Energy"))
            {
                // Stack, Planetary, DoubleMeteor and Energy are drawn on the Animation layer, so
                // LED is hidden. Every other effect shows LED and hides Animation.
                Animation.Visibility = Visibility.Visible;
                LED.Visibility = Visibility.Hidden;
            }
            else
            {
                Animation.Visibility = Visibility.Hidden;
                LED.Visibility = Visibility.Visible;
            }

            // IndexOf returning 0 means the name starts with "Animations". Names beginning
            // "Animation_" differ at the tenth character and go to the Style branch further down.
            if (0 == ItemStylesName[In_StyleIndex].IndexOf("Animations"))
            {
                // Blocks the calling thread for SleepTime before any storyboard changes.
                Thread.Sleep(SleepTime);

                //特效效果模式沒有提供RGB值，所以可以不設定色彩
                if (!(
                    ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_ColorRing") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_Planetary") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_DoubleMeteor") ||

                    ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Blink") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Clock") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorPulse") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorShift") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorWave") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_RainbowWave") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Visor") ||

                    ItemStylesName[In_StyleIndex].Equals("Animations_Default")))
                {

                    // Only effects outside the list above get the colour here. Among the names in
                    // ItemStylesName these are Meteor, Stack, Energy and the JCORSAIR Marquee.
                    // Each one fills the shapes its own storyboard draws.
                    switch (ItemStylesName[In_StyleIndex])
                    {
                        case "Animations_Stack":
                            rPath1.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            rPath2.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            rPath3.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB1.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;

                        case "Animations_Energy":
                            rPath9.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB5.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;

                        // Reached by Meteor and Marquee, which colour the seven area paths plus
                        // the marquee path.
                        default:
                            Path1.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path2.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path3.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path4.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path5.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path6.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path_extend.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path_marquee_colorwave_visor_doublemeteor_planetary.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                    }
                }

                // Lighting storyboards are keyed per area, from name_0 to name_6, so each area can
                // be started on its own.
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") || ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow"))
                {
                    //Reset
                    if (Animations)
                    {
                        // This reset runs only after a slot-0 or music effect set Animations. It
                        // stops every slot before the per-area storyboards load, so none of them
                        // runs on top of the old effect.
                        for (int iStoryBoard = 0; iStoryBoard < Array_Storyboard.Length; iStoryBoard++)
                            if (Array_Storyboard[iStoryBoard] != null)
                                Array_Storyboard[iStoryBoard].Stop();

                        // Each path's Tag is set to "Stop" before the style swap and back to
                        // "Start" after it, so the Tag changes around the swap.
                        Path1.Tag = "Stop";
                        Path2.Tag = "Stop";
                        Path3.Tag = "Stop";
                        Path4.Tag = "Stop";
                        Path5.Tag = "Stop";
                        Path6.Tag = "Stop";
                        Path_extend.Tag = "Stop";

                        // Opaque red (alpha 0xff, red 0xff) is the base colour the paths get back
                        // after a reset.
                        Path1.Fill = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0x00, 0x00));
                        Path2.Fill = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0x00, 0x00));
                        Path3.Fill = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0x00, 0x00));
                        Path4.Fill = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0x00, 0x00));
                        Path5.Fill = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0x00, 0x00));
                        Path6.Fill = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0x00, 0x00));
                        Path_extend.Fill = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0x00, 0x00));

                        // Replaces any animated style the paths carried. If the key is absent,
                        // TryFindResource yields null and the path's style is cleared.
                        Path1.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path3.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path4.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path5.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path6.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_extend.Style = TryFindResource("Animation_NoAnimation") as Style;

                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                        Path5.Tag = "Start";
                        Path6.Tag = "Start";
                        Path_extend.Tag = "Start";

                        // Cleared so that later per-area Lighting calls do not reset areas that
                        // were already started.
                        Animations = false;
                    }

                    // Every slot is reloaded from keys such as "Animations_Lighting_0" to
                    // "Animations_Lighting_6". A key without a resource leaves null in its slot,
                    // and nothing starts there.
                    if (In_AllArea)
                    {
                        for (int iStroyboard = 0; iStroyboard < Array_Storyboard.Length; iStroyboard++)
                        {
                            Array_Storyboard[iStroyboard] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + iStroyboard.ToString()) as Storyboard;
                            if (Array_Storyboard[iStroyboard] != null)
                                Array_Storyboard[iStroyboard].Begin();
                        }
                    }
                    else
                    {
                        // Here In_Area must be 0–6, because it indexes the seven slots. For
                        // example, In_Area 3 tags Path4 "Stop" and starts "Animations_Lighting_3"
                        // in slot 3.
                        switch (In_Area)
                        {
                            case 0:
                                Path1.Tag = "Stop";
                                break;

                            case 1:
                                Path2.Tag = "Stop";
                                break;

                            case 2:
                                Path3.Tag = "Stop";
                                break;

                            case 3:
                                Path4.Tag = "Stop";
                                break;

                            case 4:
                                Path5.Tag = "Stop";
                                break;

                            case 5:
                                Path6.Tag = "Stop";
                                break;

                            case 6:
                                Path_extend.Tag = "Stop";
                                break;
                        }

                        Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as Storyboard;
                        if (Array_Storyboard[In_Area] != null)
                            Array_Storyboard[In_Area].Begin();
                    }
                }
                else
                {
                    if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
                    {
                        for (int iStoryBoard = 0; iStoryBoard < Array_Storyboard.Length; iStoryBoard++)
                        {
                            Array_Storyboard[iStoryBoard] = TryFindResource("Animations_Rainbow" + "_" + iStoryBoard.ToString()) as Storyboard;
                            if (Array_Storyboard[iStoryBoard] != null)
                                Array_Storyboard[iStoryBoard].Begin();
                        }
                    }
                    else
                    {
                        // Every other "Animations" effect is one storyboard keyed by its bare name
                        // and kept in slot 0. The slot-0 storyboard it replaces is stopped first,
                        // but slots 1–6 are not touched. Setting Animations makes the next
                        // Lighting or Style-based call reset the paths.
                        Animations = true;
                        if (Array_Storyboard[0] != null)
                            Array_Storyboard[0].Stop();
                        Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                        if (Array_Storyboard[0] != null)
                            Array_Storyboard[0].Begin();
                    }
                }
            }
            else
            {
                // Looked up once and shared by every path changed below.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                // The same reset as in the Lighting branch, so a Style-based effect never runs
                // under a leftover storyboard.
                if (Animations)
                {
                    for (int iStoryBoard = 0; iStoryBoard < Array_Storyboard.Length; iStoryBoard++)
                        if (Array_Storyboard[iStoryBoard] != null)
                            Array_Storyboard[iStoryBoard].Stop();

                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    Path5.Tag = "Stop";
                    Path6.Tag = "Stop";
                    Path_extend.Tag = "Stop";

                    Path1.Fill = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0x00, 0x00));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0x00, 0x00));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0x00, 0x00));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0x00, 0x00));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0x00, 0x00));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0x00, 0x00));
                    Path_extend.Fill = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0x00, 0x00));

                    Path1.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path3.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path4.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path5.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path6.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_extend.Style = TryFindResource("Animation_NoAnimation") as Style;

                    Path1.Tag = "Start";
                    Path2.Tag = "Start";
                    Path3.Tag = "Start";
                    Path4.Tag = "Start";
                    Path5.Tag = "Start";
                    Path6.Tag = "Start";
                    Path_extend.Tag = "Start";

                    Animations = false;
                }

                // Music and MusicPOP always apply to all areas, whatever the caller passed. They
                // also set Animations, so the next call resets the paths first.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    Animations = true;
                    In_AllArea = true;
                }

                // For example, style 5 "Animation_Flashing" with {255,0,0} stops every storyboard,
                // fills all seven paths with opaque red and, if the style exists, gives each path
                // that style with Tag "Start".
                if (In_AllArea)
                {
                    //Reset
                    for (int iStoryBoard = 0; iStoryBoard < Array_Storyboard.Length; iStoryBoard++)
                        if (Array_Storyboard[iStoryBoard] != null)
                            Array_Storyboard[iStoryBoard].Stop();

                    //Stop Animation
                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    Path5.Tag = "Stop";
                    Path6.Tag = "Stop";
                    Path_extend.Tag = "Stop";
                    // Pauses for SleepTime between the "Stop" tags and the new fill and style.
                    Thread.Sleep(SleepTime);

                    Path1.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_extend.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                    // Without a matching Style, the paths keep the new colour, their previous
                    // style and the "Stop" tag.
                    if (StyleResource != null)
                    {
                        Path1.Style = StyleResource;
                        Path2.Style = StyleResource;
                        Path3.Style = StyleResource;
                        Path4.Style = StyleResource;
                        Path5.Style = StyleResource;
                        Path6.Style = StyleResource;
                        Path_extend.Style = StyleResource;

                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                        Path5.Tag = "Start";
                        Path6.Tag = "Start";
                        Path_extend.Tag = "Start";
                    }
                }
                else if (In_Area > -1)
                {
                    // A negative In_Area skips this whole branch, leaving only the reset and the
                    // StyleResource lookup. Otherwise the area's storyboard, such as a per-area
                    // Lighting one, is stopped so that it no longer drives the path.
                    if (Array_Storyboard[In_Area] != null)
                        Array_Storyboard[In_Area].Stop();

                    // Area n is painted on Path(n+1), and area 6 on Path_extend. Cases 2 and 3 are
                    // listed out of order but follow the same mapping.
                    switch (In_Area)
                    {
                        case 0:
                            Path1.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                //Stop Animation
                                Path1.Tag = "Stop";
                                // Sleeps only when a style will be applied, pausing for SleepTime
                                // between this path's "Stop" and "Start" tags.
                                Thread.Sleep(SleepTime);

                                Path1.Style = StyleResource;
                                Path1.Tag = "Start";
                            }
                            break;

                        case 1:
                            Path2.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                //Stop Animation
                                Path2.Tag = "Stop";
                                Thread.Sleep(SleepTime);

                                Path2.Style = StyleResource;
                                Path2.Tag = "Start";
                            }
                            break;

                        case 3:
                            Path4.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                //Stop Animation
                                Path4.Tag = "Stop";
                                Thread.Sleep(SleepTime);

                                Path4.Style = StyleResource;
                                Path4.Tag = "Start";
                            }
                            break;

                        case 2:
                            Path3.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                //Stop Animation
                                Path3.Tag = "Stop";
                                Thread.Sleep(SleepTime);

                                Path3.Style = StyleResource;
                                Path3.Tag = "Start";
                            }
                            break;

                        case 4:
                            Path5.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                //Stop Animation
                                Path5.Tag = "Stop";
                                Thread.Sleep(SleepTime);

                                Path5.Style = StyleResource;
                                Path5.Tag = "Start";
                            }
                            break;

                        case 5:
                            Path6.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                //Stop Animation
                                Path6.Tag = "Stop";
                                Thread.Sleep(SleepTime);

                                Path6.Style = StyleResource;
                                Path6.Tag = "Start";
                            }
                            break;

                        // Area 6 is Path_extend, the last of the seven slots and the highest area
                        // that reaches this switch.
                        case 6:
                            Path_extend.Fill = new SolidColorBrush(Color.FromArgb(bA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                //Stop Animation
                                Path_extend.Tag = "Stop";
                                Thread.Sleep(SleepTime);

                                Path_extend.Style = StyleResource;
                                Path_extend.Tag = "Start";
                            }
                            break;
                    }
                }
            }
        }
    }
}
