/*
 * Drives a panel in which five radio buttons each pair with a highlight rectangle by position, and
 * three named shapes (MKTname, JRGB1, JRGB2) show a lighting effect per area. Mouse and check
 * events only record the control's index in shared MainData fields and then invoke a callback
 * supplied from outside. The public Set*Style methods read those same indices to change opacity or
 * check state, so the callbacks must be assigned before the user can interact. SetStyleEffect maps
 * a style index to a resource key and either starts storyboards or applies a style and fill to the
 * shapes. The Animations flag and the Array_Storyboard slots carry state between its calls, so a
 * running effect is stopped and the shapes reset before the next one is applied.
 */
using System;
using System.Collections.Generic;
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
    /// UC_Panel_7C37_2_X570.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7C37_2_X570 : UserControl
    {
        /// <summary>
        /// Set once a generic storyboard effect or a music style has been applied; while true, the
        /// next SetStyleEffect call on the lighting or style path first stops every storyboard and
        /// resets the three shapes to opaque red with the Animation_NoAnimation style.
        /// </summary>
        private bool Animations = false;
        /// <summary>
        /// One slot per area index 0 to 2, matching the In_Area range SetStyleEffect accepts; slot
        /// 0 also holds the single storyboard of the generic effects.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[3];
        /// <summary>
        /// Highlight rectangles, index-aligned with listRadio: entry x belongs to the radio button
        /// whose Tag is x.
        /// </summary>
        private List<Rectangle> listRest = new List<Rectangle>();
        private List<RadioButton> listRadio = new List<RadioButton>();
        /// <summary>
        /// Last style looked up by SetStyleEffect on its non-storyboard path; null when no resource
        /// has that key, in which case fills still change but no style is applied.
        /// </summary>
        private Style StyleResource;
        private Func<object> mouse_enter_Callback;
        private Func<object> mouse_leave_Callback;
        private Func<object> checked_Callback;
        /// <summary>
        /// Milliseconds the calling thread is blocked between stopping an effect and applying the
        /// next one.
        /// </summary>
        private int SleepTime = 10;
        /// <summary>
        /// Resource keys indexed by In_StyleIndex, valid from 0 to 29; an index outside that range
        /// throws IndexOutOfRangeException. Keys beginning with "Animations" name storyboards, the
        /// "Animation_" ones name styles. Several indices share a key, such as 11, 12 and 14, so
        /// they produce the same effect.
        /// </summary>
        private string[] ItemStylesName = new string[]
        {
            "Animation_Off",                            //00
            "Animations_ColorRing",                     //01
            "Animations_Meteor",                        //02
            "Animations_Stack",                         //03
            "Animation_Breathing",                      //04
            "Animation_Flashing",                       //05
            "Animation_Doubleflashing",                 //06
            "Animation_NoAnimation",                    //07
            "Animations_Lighting",                      //08
            "Animation_CPUTemp",                        //09
            "Animation_Random",                         //10
            "Animation_MusicPOP",                       //11
            "Animation_MusicPOP",                       //12                     
            "Animation_Music",                          //13
            "Animation_MusicPOP",                       //14
            "Animation_Music",                          //15

            "Animations_Planetary",                     //16
            "Animations_DoubleMeteor",                  //17
            "Animations_Energy",                        //18
            "Animations_JCORSAIR_Blink",                //19
            "Animations_JCORSAIR_Clock",                //20
            "Animations_JCORSAIR_ColorPulse",           //21
            "Animations_JCORSAIR_ColorShift",           //22
            "Animations_JCORSAIR_ColorWave",            //23
            "Animations_JCORSAIR_Marquee",              //24
            "Animations_JCORSAIR_RainbowWave",          //25
            "Animations_JCORSAIR_Visor",                //26
            "Animations_RainbowFlashing",               //27
            "Animations_RainbowDoubleflashing",         //28
            "Animations_ColorRing",                     //29
        };

        /// <summary>
        /// Builds the two lists in the same order, so MysticLight, JEXTRGB1, JEXTRGB2, JRAINBOW1
        /// and JRAINBOW2 get indices 0 to 4 and pair with Rect1 to Rect5.
        /// </summary>
        public UC_Panel_7C37_2_X570()
        {
            InitializeComponent();
            listRest.Add(Rect1);
            listRest.Add(Rect2);
            listRest.Add(Rect3);
            listRest.Add(Rect4);
            listRest.Add(Rect5);
            listRadio.Add(MysticLight);
            listRadio.Add(JEXTRGB1);
            listRadio.Add(JEXTRGB2);
            listRadio.Add(JRAINBOW1);
            listRadio.Add(JRAINBOW2);
            for (int x = 0; x < listRadio.Count; x++)
            {
                // The index is kept as a string in Tag; the mouse handlers turn it back with
                // Convert.ToInt32, so the Tag must stay a decimal number.
                listRadio[x].Tag = x.ToString();
                listRadio[x].MouseEnter += UC_Panel_7C37_2_X570_MouseEnter;
                listRadio[x].MouseLeave += UC_Panel_7C37_2_X570_MouseLeave;
                listRadio[x].Checked += UC_Panel_7C37_2_X570_Checked;
            }
        }

        /// <summary>
        /// Maps the button name to the same 0 to 4 index the constructor wrote into Tag, stores it
        /// for SetCheckedStyle and invokes the callback, whose return value is discarded. A name
        /// outside the five cases does nothing.
        /// </summary>
        private void UC_Panel_7C37_2_X570_Checked(object sender, RoutedEventArgs e)
        {
            switch ((sender as RadioButton).Name)
            {
                case "MysticLight":
                    MainData.iCheckedCallBackIndex = 0;
                    CheckedCallback.Invoke();
                    break;
                case "JEXTRGB1":
                    MainData.iCheckedCallBackIndex = 1;
                    CheckedCallback.Invoke();
                    break;
                case "JEXTRGB2":
                    MainData.iCheckedCallBackIndex = 2;
                    CheckedCallback.Invoke();
                    break;
                case "JRAINBOW1":
                    MainData.iCheckedCallBackIndex = 3;
                    CheckedCallback.Invoke();
                    break;
                case "JRAINBOW2":
                    MainData.iCheckedCallBackIndex = 4;
                    CheckedCallback.Invoke();
                    break;
            }
        }

        /// <summary>
        /// Records the button's index before the callback, so SetMouseLeaveStyle, which reads
        /// MainData.iLeaveCallBackIndex, acts on this button.
        /// </summary>
        private void UC_Panel_7C37_2_X570_MouseLeave(object sender, MouseEventArgs e)
        {
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseLeaveCallback.Invoke();
        }

        /// <summary>
        /// Records the button's index before the callback, so SetMouseEnterStyle, which reads
        /// MainData.iEnterCallBackIndex, highlights this button's rectangle.
        /// </summary>
        private void UC_Panel_7C37_2_X570_MouseEnter(object sender, MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseEnterCallback.Invoke();
        }

        /// <summary>
        /// 效果窗-滑鼠進入
        /// </summary>
        public void SetMouseEnterStyle()
        {
            // Hover shows 20 percent opacity; leaving drops it to 10 percent for a checked button
            // or 0 otherwise, so a checked button keeps a faint highlight.
            listRest[MainData.iEnterCallBackIndex].Opacity = .20;
        }
        /// <summary>
        /// 效果窗-滑鼠離開
        /// </summary>
        public void SetMouseLeaveStyle()
        {
            // The opacity left behind depends on the check state: a checked button keeps .10, an
            // unchecked one clears to 0.
            if (listRadio[MainData.iLeaveCallBackIndex].IsChecked.Value)
            {
                listRest[MainData.iLeaveCallBackIndex].Opacity = .10;
            }
            else
            {
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0;
            }
        }
        /// <summary>
        /// 效果窗-勾選
        /// </summary>
        public void SetCheckedStyle()
        {
            // If the button was not already checked, setting IsChecked raises its Checked event,
            // which runs UC_Panel_7C37_2_X570_Checked again and invokes CheckedCallback a second
            // time with the same index.
            listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
            // Clearing every rectangle also removes the hover highlight of the button just
            // checked; the leave handler later restores its .10 level.
            foreach (var item in listRest)
            {
                item.Opacity = 0;
            }
        }
        /// <summary>
        /// 滑鼠進入回呼
        /// </summary>
        public Func<object> MouseEnterCallback
        {
            set { mouse_enter_Callback = value; }
            get { return mouse_enter_Callback; }
        }
        /// <summary>
        /// 滑鼠離開回呼
        /// </summary>
        public Func<object> MouseLeaveCallback
        {
            set { mouse_leave_Callback = value; }
            get { return mouse_leave_Callback; }
        }
        /// <summary>
        /// 勾選回呼
        /// </summary>
        public Func<object> CheckedCallback
        {
            set { checked_Callback = value; }
            get { return checked_Callback; }
        }

        /// <summary>
        /// Resets the panel to no highlight and no selection; unchecking raises Unchecked rather
        /// than Checked, so no callback runs.
        /// </summary>
        public void ClearAllRect()
        {
            foreach (var item in listRest)
            {
                item.Opacity = 0;
            }
            foreach (var item in listRadio)
            {
                item.IsChecked = false;
            }
        }

        /// <summary>
        /// 效果
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Areas above 2 would overrun the three-slot Array_Storyboard, so they are ignored.
            // In_AllArea applies the effect to all three shapes; otherwise In_Area picks one, with
            // 0 for MKTname, 1 for JRGB1 and 2 for JRGB2.
            if (In_Area > 2)
            {
                return;
            }
            // Pure black is treated as off: {0,0,0} gives alpha 0 so the fill is transparent,
            // while any other colour, for example {0,0,1}, stays fully opaque. In_ColorValue needs
            // at least three bytes, read as red, green, blue.
            byte tempAlpha = 0xFF;
            if (In_ColorValue[0] == 0x00 && In_ColorValue[1] == 0x00 && In_ColorValue[2] == 0x00)
            {
                tempAlpha = 0x00;
            }

            // The Animation element is hidden for every effect and shown again only by the generic
            // storyboard branch below.
            Animation.Visibility = Visibility.Hidden;

            // Only keys starting with "Animations" match; "Animation_" keys differ at the tenth
            // character and go to the style path.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                // Blocks the calling thread for SleepTime; because the shapes are WPF elements,
                // this is their UI thread, which stops responding for that time.
                Thread.Sleep(SleepTime);
                // Effects outside this exclusion list may get a fixed colour on their own shapes
                // before the storyboard starts; only the four cases below paint anything, and
                // other names such as Animations_RainbowFlashing pass through the switch
                // unchanged.
                if (!ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_Lighting")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_ColorRing")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_Planetary")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_DoubleMeteor")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Blink")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Clock")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorPulse")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorShift")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorWave")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_RainbowWave")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Visor"))
                {
                    switch (ItemStylesName[In_StyleIndex])
                    {
                        // Each case paints a separate trio of shapes, so the colour appears in
                        // that effect's own elements rather than in MKTname, JRGB1 and JRGB2.
                        case "Animations_Meteor":
                            JRGB3.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            MKTname2.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB4.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Stack":
                            JRGB37.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            MKTname19.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB38.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Energy":
                            JRGB13.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            MKTname7.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB14.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_JCORSAIR_Marquee":
                            JRGB27.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            MKTname14.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB28.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                    }
                }
                // Per-area storyboard effects: keys are the style name plus "_" and the area, so
                // index 8 loads "Animations_Lighting_0" to "Animations_Lighting_2".
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") || ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow"))
                {
                    // Undoes a generic or music effect: all storyboards stop and the three shapes
                    // return to opaque red with the no-animation style; each Tag goes "Stop"
                    // before and "Start" after the change, the same order the other branches use.
                    if (Animations)
                    {
                        for (int x = 0; x < Array_Storyboard.Length; x++)
                        {
                            if (Array_Storyboard[x] != null)
                            {
                                Array_Storyboard[x].Stop();
                            }
                        }
                        JRGB1.Tag = "Stop";
                        MKTname.Tag = "Stop";
                        JRGB2.Tag = "Stop";
                        JRGB1.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                        MKTname.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                        JRGB2.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                        JRGB1.Style = TryFindResource("Animation_NoAnimation") as Style;
                        MKTname.Style = TryFindResource("Animation_NoAnimation") as Style;
                        JRGB2.Style = TryFindResource("Animation_NoAnimation") as Style;
                        JRGB1.Tag = "Start";
                        MKTname.Tag = "Start";
                        JRGB2.Tag = "Start";
                        Animations = false;
                    }
                    if (In_AllArea)
                    {
                        // A missing storyboard leaves a null slot, which the later stop loops
                        // skip.
                        for (int x = 0; x < Array_Storyboard.Length; x++)
                        {
                            Array_Storyboard[x] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + x.ToString(System.Globalization.CultureInfo.CurrentCulture)) as Storyboard;
                            if (Array_Storyboard[x] != null)
                            {
                                Array_Storyboard[x].Begin();
                            }
                        }
                        return;
                    }
                    // Only the chosen area's Tag is set to "Stop"; this branch does not set it
                    // back to "Start".
                    switch (In_Area)
                    {
                        case 0:
                            MKTname.Tag = "Stop";
                            break;
                        case 1:
                            JRGB1.Tag = "Stop";
                            break;
                        case 2:
                            JRGB2.Tag = "Stop";
                            break;
                    }
                    // Replaces only this area's slot, so the other areas keep their current
                    // storyboards.
                    Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString(System.Globalization.CultureInfo.CurrentCulture)) as Storyboard;
                    if (Array_Storyboard[In_Area] != null)
                    {
                        Array_Storyboard[In_Area].Begin();
                    }
                }
                else
                {
                    // This key starts the per-area Animations_Rainbow storyboards on all three
                    // slots, whatever In_AllArea and In_Area say.
                    if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
                    {
                        for (int x = 0; x < Array_Storyboard.Length; x++)
                        {
                            Array_Storyboard[x] = TryFindResource("Animations_Rainbow" + "_" + x.ToString(System.Globalization.CultureInfo.CurrentCulture)) as Storyboard;
                            if (Array_Storyboard[x] != null)
                            {
                                Array_Storyboard[x].Begin();
                            }
                        }
                        return;
                    }
                    // Generic storyboard effects run as one storyboard in slot 0 under the style's
                    // own key, e.g. index 16 loads "Animations_Planetary"; setting Animations
                    // makes the next lighting or style call reset the shapes first.
                    Animations = true;
                    Animation.Visibility = Visibility.Visible;
                    // Only slot 0 is stopped; storyboards left in slots 1 and 2 by earlier
                    // per-area effects keep running.
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Stop();
                    }
                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                }
            }
            else
            {
                // TryFindResource returns null when no resource uses the key, so StyleResource may
                // be null from here on.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
                // Same reset as in the storyboard branch, run before any new fill or style so the
                // red no-animation state never mixes with the new effect.
                if (Animations)
                {
                    for (int x = 0; x < Array_Storyboard.Length; x++)
                    {
                        if (Array_Storyboard[x] != null)
                        {
                            Array_Storyboard[x].Stop();
                        }
                    }
                    JRGB1.Tag = "Stop";
                    MKTname.Tag = "Stop";
                    JRGB2.Tag = "Stop";
                    JRGB1.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                    MKTname.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                    JRGB2.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                    JRGB1.Style = TryFindResource("Animation_NoAnimation") as Style;
                    MKTname.Style = TryFindResource("Animation_NoAnimation") as Style;
                    JRGB2.Style = TryFindResource("Animation_NoAnimation") as Style;
                    JRGB1.Tag = "Start";
                    MKTname.Tag = "Start";
                    JRGB2.Tag = "Start";
                    Animations = false;
                }
                // Music styles (indices 11 to 15) always cover all three areas, whatever
                // In_AllArea and In_Area say, and set Animations so the next call resets the
                // shapes.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music")
                    || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    Animations = true;
                    In_AllArea = true;
                }
                // Every storyboard is stopped before the new fill and style are set on all three
                // shapes.
                if (In_AllArea)
                {
                    for (int x = 0; x < Array_Storyboard.Length; x++)
                    {
                        if (Array_Storyboard[x] != null)
                        {
                            Array_Storyboard[x].Stop();
                        }
                    }
                    JRGB1.Tag = "Stop";
                    MKTname.Tag = "Stop";
                    JRGB2.Tag = "Stop";
                    Thread.Sleep(SleepTime);
                    JRGB1.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    MKTname.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    JRGB2.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    // With no style found, the fills still change, but the Tags stay "Stop" and
                    // the method falls through to its end without applying a style.
                    if (StyleResource != null)
                    {
                        JRGB1.Style = StyleResource;
                        MKTname.Style = StyleResource;
                        JRGB2.Style = StyleResource;
                        JRGB1.Tag = "Start";
                        MKTname.Tag = "Start";
                        JRGB2.Tag = "Start";
                        return;
                    }
                }
                else if (In_Area > -1)
                {
                    // Only this area's storyboard is stopped; the other two areas keep their
                    // effects.
                    if (Array_Storyboard[In_Area] != null)
                    {
                        Array_Storyboard[In_Area].Stop();
                    }
                    switch (In_Area)
                    {
                        // Fill first, then Tag "Stop", a pause, the style and Tag "Start"; each of
                        // the three shapes follows the same sequence.
                        case 0:
                            MKTname.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                MKTname.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                MKTname.Style = StyleResource;
                                MKTname.Tag = "Start";
                            }
                            break;
                        case 1:
                            JRGB1.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                JRGB1.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                JRGB1.Style = StyleResource;
                                JRGB1.Tag = "Start";
                            }
                            break;
                        case 2:
                            JRGB2.Fill = new SolidColorBrush(Color.FromArgb(tempAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                JRGB2.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                JRGB2.Style = StyleResource;
                                JRGB2.Tag = "Start";
                            }
                            break;
                    }
                }
            }
        }
    }
}
