/*
 * A user control that links six radio buttons to six highlight rectangles and plays colour effects
 * on three shapes, Andy1 to Andy3. When a button is hovered or checked, its list position goes
 * into MainData and a host-supplied callback is invoked. The host then calls SetMouseEnterStyle,
 * SetMouseLeaveStyle, SetCheckedStyle or ClearAllRect to change rectangle opacity and radio state.
 * SetStyleEffect maps a style index to a name in ItemStylesName. It then either starts storyboards
 * found under that name, or applies a recoloured Style to the shapes. Array_Storyboard and the
 * Animations flag carry state from one SetStyleEffect call to the next.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Threading;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7B10_1_Z390.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7B10_1_Z390 : UserControl
    {
        /// <summary>
        /// True once a whole-panel storyboard or a music style has been started. The next
        /// SetStyleEffect call then first stops every storyboard and resets Andy1 to Andy3 to red
        /// with the Animation_NoAnimation style.
        /// </summary>
        private bool Animations = false;
        /// <summary>
        /// One slot per area 0 to 2, used by the per-area storyboards. The single whole-panel
        /// storyboard of the generic "Animations" branch is kept in slot 0.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[3];
        /// <summary>
        /// Filled in the same order as listRadio, so position i in one list matches position i in
        /// the other, and the mouse handlers rely on this.
        /// </summary>
        private List<Rectangle> listRest = new List<Rectangle>();
        private List<RadioButton> listRadio = new List<RadioButton>();
        private Style StyleResource;
        /// <summary>
        /// Milliseconds passed to Thread.Sleep in SetStyleEffect. The calling thread blocks for
        /// this long on each pause.
        /// </summary>
        private int SleepTime = 10;
        /// <summary>
        /// Indexed by In_StyleIndex, so valid indices are 0 to 29. Some names repeat: MusicPOP is
        /// at 11, 12 and 14, Music at 13 and 15, and ColorRing at 1 and 29. Those indices therefore
        /// give the same effect. A name starting with "Animations" selects the storyboard path, and
        /// one starting with "Animation_" selects the Style path.
        /// </summary>
        private string[] ItemStylesName =
        {
            "Animation_Off","Animations_ColorRing","Animations_Meteor","Animations_Stack","Animation_Breathing","Animation_Flashing","Animation_Doubleflashing","Animation_NoAnimation","Animations_Lighting",
            "Animation_CPUTemp","Animation_Random","Animation_MusicPOP","Animation_MusicPOP","Animation_Music","Animation_MusicPOP","Animation_Music","Animations_Planetary","Animations_DoubleMeteor","Animations_Energy",
            "Animations_JCORSAIR_Blink","Animations_JCORSAIR_Clock","Animations_JCORSAIR_ColorPulse","Animations_JCORSAIR_ColorShift","Animations_JCORSAIR_ColorWave",
            "Animations_JCORSAIR_Marquee","Animations_JCORSAIR_RainbowWave","Animations_JCORSAIR_Visor","Animations_RainbowFlashing","Animations_RainbowDoubleflashing","Animations_ColorRing"
        };
        public UC_Panel_7B10_1_Z390()
        {
            // Must run first, because Rect1 through JCORSAIR_STRIP are only assigned by
            // InitializeComponent.
            InitializeComponent();
            listRest.Add(Rect1);
            listRest.Add(Rect2);
            listRest.Add(Rect3);
            listRest.Add(Rect4);
            listRest.Add(Rect5);
            listRest.Add(Rect6);
            listRadio.Add(IOCover);
            listRadio.Add(PCH);
            listRadio.Add(JRGB);
            listRadio.Add(JRAINBOW1);
            listRadio.Add(JRAINBOW2);
            listRadio.Add(JCORSAIR_STRIP);
            for (int i = 0; i < listRadio.Count; i++)
            {
                // The position is stored as a string and turned back into an int by
                // Convert.ToInt32 in the mouse handlers. For example, PCH gets "1".
                listRadio[i].Tag = i.ToString();
                listRadio[i].MouseEnter += UC_Panel_7B10_1_Z390_MouseEnter;
                listRadio[i].MouseLeave += UC_Panel_7B10_1_Z390_MouseLeave;
                // The callbacks are invoked directly in these handlers, so the host must assign
                // them before any button can be hovered or checked.
                listRadio[i].Checked += UC_Panel_7B10_1_Z390_Checked;
            }

        }

        private void UC_Panel_7B10_1_Z390_Checked(object sender, RoutedEventArgs e)
        {
            // The Checked handler maps by Name rather than Tag, but yields the same 0 to 5
            // positions as the Tag values.
            switch ((sender as RadioButton).Name)
            {
                case "IOCover":
                    // The callback receives no arguments, so the index has to be in MainData
                    // before it runs.
                    MainData.iCheckedCallBackIndex = 0;
                    CheckedCallback();
                    break;
                case "PCH":
                    MainData.iCheckedCallBackIndex = 1;
                    CheckedCallback();
                    break;
                case "JRGB":
                    MainData.iCheckedCallBackIndex = 2;
                    CheckedCallback();
                    break;
                case "JRAINBOW1":
                    MainData.iCheckedCallBackIndex = 3;
                    CheckedCallback();
                    break;
                case "JRAINBOW2":
                    MainData.iCheckedCallBackIndex = 4;
                    CheckedCallback();
                    break;
                case "JCORSAIR_STRIP":
                    // Leaving the index alone when it is 6 to 8 keeps a host-set index such as 7
                    // from being overwritten by a JCORSAIR_STRIP check. In that case the callback
                    // is also skipped.
                    if (MainData.iCheckedCallBackIndex > 5 && MainData.iCheckedCallBackIndex <= 8)
                        break;
                    MainData.iCheckedCallBackIndex = 5;
                    CheckedCallback();
                    break;
                default:
                    // This case sets index 5 without invoking the callback.
                    MainData.iCheckedCallBackIndex = 5;
                    break;
            }
        }

        private void UC_Panel_7B10_1_Z390_MouseLeave(object sender, MouseEventArgs e)
        {
            // Tag holds the list position set in the constructor, so leaving JRGB stores 2.
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseLeaveCallback();
        }

        private void UC_Panel_7B10_1_Z390_MouseEnter(object sender, MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseEnterCallback();
        }
        /// <summary>
        /// Dims the hovered button's rectangle to 0.2 opacity. Indices above 8 are ignored, and 5
        /// to 8 all map to the last rectangle. For example, index 7 sets listRest[5].Opacity to
        /// 0.2.
        /// </summary>
        public void SetMouseEnterStyle()
        {
            if (MainData.iEnterCallBackIndex > 8)
                return;
            if (MainData.iEnterCallBackIndex >= 5)
            {
                listRest[5].Opacity = 0.2;
                return;
            }
            listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
        }
        /// <summary>
        /// On leave, the rectangle stays faintly visible (0.1) if its radio is checked and is
        /// hidden (0) otherwise. Indices 5 to 8 again share the JCORSAIR_STRIP pair at position 5.
        /// </summary>
        public void SetMouseLeaveStyle()
        {
            if (MainData.iLeaveCallBackIndex > 8)
                return;
            if (MainData.iLeaveCallBackIndex >= 5)
            {
                if (listRadio[5].IsChecked == true)
                {
                    listRest[5].Opacity = 0.1;
                }
                else
                {
                    listRest[5].Opacity = 0;
                }
                return;
            }
            if (listRadio[MainData.iLeaveCallBackIndex].IsChecked == true)
            {
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
            }
            else
            {
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0;
            }
        }
        /// <summary>
        /// Checks the radio for the stored index, with 5 to 8 all meaning JCORSAIR_STRIP, then sets
        /// every rectangle to opacity 0. Checking a radio that was unchecked raises Checked again,
        /// which re-enters the handler above.
        /// </summary>
        public void SetCheckedStyle()
        {

            if (MainData.iCheckedCallBackIndex > 8)
            {
                // An index above 8 means nothing is selected, so all rectangles are hidden and all
                // radios unchecked.
                ClearAllRect();
                return;
            }
            if (MainData.iCheckedCallBackIndex >= 5)
            {
                listRadio[5].IsChecked = true;
            }
            else
            {
                listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
            }
            foreach (Rectangle rect in listRest)
            {
                rect.Opacity = 0;
            }
        }
        /// <summary>
        /// Backing field for MouseEnterCallback. The handlers ignore the object the delegate
        /// returns.
        /// </summary>
        private Func<object> mouse_enter_Callback;
        public Func<object> MouseEnterCallback
        {
            get
            {
                return mouse_enter_Callback;
            }
            set
            {
                mouse_enter_Callback = value;
            }
        }
        private Func<object> mouse_leave_Callback;
        public Func<object> MouseLeaveCallback
        {
            get
            {
                return mouse_leave_Callback;
            }
            set
            {
                mouse_leave_Callback = value;
            }
        }
        private Func<object> checked_Callback;
        public Func<object> CheckedCallback
        {
            get
            {
                return checked_Callback;
            }
            set
            {
                checked_Callback = value;
            }
        }
        /// <summary>
        /// Hides every rectangle and unchecks every radio. Unchecking raises Unchecked, not
        /// Checked, so this does not re-enter the Checked handler or invoke CheckedCallback.
        /// </summary>
        public void ClearAllRect()
        {
            foreach (Rectangle rect in listRest)
            {
                rect.Opacity = 0;
            }
            foreach (RadioButton radio in listRadio)
            {
                radio.IsChecked = false;
            }
        }

        /// <summary>
        /// In_ColorValue is read as red, green and blue at positions 0 to 2, so it needs at least
        /// three bytes. In_Area 0 to 2 selects Andy1 to Andy3. In_AllArea applies the effect to all
        /// three.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Area 7 with style 14 becomes style 29 (Animations_ColorRing). That lets it pass the
            // area check below, which otherwise drops every area above 2.
            if (In_Area == 7 && In_StyleIndex == 14)
            {
                In_StyleIndex = 29;
            }
            // For example, area 3 with style 5 returns here, while area 7 with style 14 (now 29)
            // continues.
            if (In_Area > 2 && In_StyleIndex != 29)
                return;

            byte In_Alpha = 255;
            // Pure black (0,0,0) is drawn fully transparent instead of as an opaque black fill.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                In_Alpha = 0;
            }
            // The Animation1 to Animation3 elements are hidden on every call. They are shown again
            // only by the generic storyboard branch further down.
            Animation1.Visibility = Visibility.Hidden;
            Animation2.Visibility = Visibility.Hidden;
            Animation3.Visibility = Visibility.Hidden;
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                // Entered for plural names such as "Animations_Meteor". Singular names such as
                // "Animation_Breathing" fail IndexOf == 0 and take the Style branch below.
                Thread.Sleep(SleepTime);
                if (!ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") && !ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") && !ItemStylesName[In_StyleIndex].Equals("Animations_ColorRing") && !ItemStylesName[In_StyleIndex].Equals("Animations_Planetary") && !ItemStylesName[In_StyleIndex].Equals("Animations_DoubleMeteor") &&
                    !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Blink") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Clock") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorPulse") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorShift") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorWave") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_RainbowWave") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Visor"))
                {
                    // Only Meteor, Stack, Energy and JCORSAIR_Marquee take the caller's colour,
                    // each on its own named shapes. Every other name reaching this switch passes
                    // through the default case unchanged.
                    switch (ItemStylesName[In_StyleIndex])
                    {
                        case "Animations_Meteor":
                            Meteor1.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Meteor2.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Meteor3.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Meteor4.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Stack":
                            Stack1.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Stack2.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Stack3.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Stack4.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Energy":
                            Energy_all.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Energy5.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_JCORSAIR_Marquee":
                            MQ1.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            MQ2.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            MQ3.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            MQ4.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        default:
                            break;
                    }
                }
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") || ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow"))
                {
                    // Clears a previous whole-panel or music effect before Lighting starts. Tag
                    // goes to "Stop" before the fill and style change and back to "Start" after,
                    // the same order used in every reset in this method.
                    if (Animations == true)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Stop();
                            }
                        }
                        Andy1.Tag = "Stop";
                        Andy2.Tag = "Stop";
                        Andy3.Tag = "Stop";
                        Andy1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Andy2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Andy3.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Andy1.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Andy2.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Andy3.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Andy1.Tag = "Start";
                        Andy2.Tag = "Start";
                        Andy3.Tag = "Start";
                        Animations = false;
                    }
                    // Storyboards are looked up by name plus area suffix, so Lighting on all areas
                    // begins "Animations_Lighting_0" to "_2" where they exist.
                    if (In_AllArea)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i) as Storyboard;
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Begin();
                            }
                        }
                    }
                    else
                    {
                        // Only the chosen shape's Tag is set to "Stop". The storyboard for that
                        // area is then replaced and started, while the other areas keep theirs.
                        switch (In_Area)
                        {
                            case 0:
                                Andy1.Tag = "Stop";
                                break;
                            case 1:
                                Andy2.Tag = "Stop";
                                break;
                            case 2:
                                Andy3.Tag = "Stop";
                                break;
                            default:
                                break;
                        }
                        // For area 1 this looks up "Animations_Lighting_1" and stores it in slot
                        // 1, overwriting the earlier reference without stopping it first.
                        Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area) as Storyboard;
                        if (Array_Storyboard[In_Area] != null)
                        {
                            Array_Storyboard[In_Area].Begin();
                        }
                    }
                }
                else if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        Array_Storyboard[i] = TryFindResource("Animations_Rainbow" + "_" + i) as Storyboard;
                        if (Array_Storyboard[i] != null)
                        {
                            Array_Storyboard[i].Begin();
                        }
                    }
                }
                else
                {
                    // This generic branch covers names such as Meteor, ColorRing or
                    // JCORSAIR_Visor. It stops all slot storyboards and shows Animation1 to
                    // Animation3. It then starts one storyboard named exactly after the style,
                    // kept in slot 0.
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                        {
                            Array_Storyboard[i].Stop();
                        }
                    }
                    // Setting the flag makes the next SetStyleEffect call stop these storyboards
                    // and reset Andy1 to Andy3 before applying its own effect.
                    Animations = true;
                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;
                    Animation3.Visibility = Visibility.Visible;
                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                }
            }
            else
            {

                // May be null if no Style has that name. The shapes then keep their current Style,
                // and only their fill changes below.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                if (Animations == true)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                        {
                            Array_Storyboard[i].Stop();
                        }
                    }
                    Andy1.Tag = "Stop";
                    Andy2.Tag = "Stop";
                    Andy3.Tag = "Stop";
                    Andy1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Andy2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Andy3.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Andy1.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Andy2.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Andy3.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Andy1.Tag = "Start";
                    Andy2.Tag = "Start";
                    Andy3.Tag = "Start";
                    Animations = false;
                }
                // Music styles always apply to all three shapes. They also set the flag, so the
                // next call resets the shapes first.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    Animations = true;
                    In_AllArea = true;
                }
                if (In_AllArea)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                        {
                            Array_Storyboard[i].Stop();
                        }
                    }
                    Andy1.Tag = "Stop";
                    Andy2.Tag = "Stop";
                    Andy3.Tag = "Stop";
                    // The pause sits between stopping everything and applying the new fill and
                    // Style to all three shapes.
                    Thread.Sleep(SleepTime);
                    Andy1.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Andy2.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Andy3.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (StyleResource != null)
                    {
                        Andy1.Style = StyleResource;
                        Andy2.Style = StyleResource;
                        Andy3.Style = StyleResource;
                        Andy1.Tag = "Start";
                        Andy2.Tag = "Start";
                        Andy3.Tag = "Start";
                    }
                }
                else if (In_Area > -1)
                {
                    // Only the chosen area's storyboard is stopped, so the other shapes keep
                    // running their current effects.
                    if (Array_Storyboard[In_Area] != null)
                        Array_Storyboard[In_Area].Stop();
                    // Each case recolours one shape and, if the Style was found, swaps it between
                    // a "Stop" and "Start" Tag with a pause. For example, area 2 with style 5
                    // gives Andy3 the Animation_Flashing style in the caller's colour.
                    switch (In_Area)
                    {
                        case 0:
                            Andy1.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Andy1.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                Andy1.Style = StyleResource;
                                Andy1.Tag = "Start";
                            }
                            break;
                        case 1:
                            Andy2.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Andy2.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                Andy2.Style = StyleResource;
                                Andy2.Tag = "Start";
                            }
                            break;
                        case 2:
                            Andy3.Fill = new SolidColorBrush(Color.FromArgb(In_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Andy3.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                Andy3.Style = StyleResource;
                                Andy3.Tag = "Start";
                            }
                            break;
                        default:
                            break;
                    }
                }

            }
        }
    }
}
