/*
 * Drives a panel of five radio-button zones with hover highlights, and recolors or animates three
 * lighting zones by named style. Each radio button and its highlight rectangle share one list
 * index. Mouse and check events store that index in static MainData fields and then call an
 * assigned callback; the public Set...Style methods read it back from there. SetStyleEffect picks
 * a name from ItemStylesName: names starting "Animations" start storyboards found as resources,
 * and other names apply a Style to the three zones. The Animations flag and Array_Storyboard carry
 * running-animation state from one SetStyleEffect call to the next.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Shell;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Threading;

namespace UC_Dynamic.Animation_MB
{
    public partial class UC_Panel_7C80_1_Z490 : UserControl
    {
        /// <summary>
        /// Set true once a panel-wide storyboard or a music style has been applied. The next
        /// Lighting or "Animation_" call sees it, stops every storyboard and resets all three zones
        /// to opaque red with the Animation_NoAnimation style before applying its own choice.
        /// </summary>
        private bool Animations;
        /// <summary>
        /// One slot per zone, 0 to 2. Panel-wide "Animations" styles other than Lighting use only
        /// slot 0, so slots 1 and 2 keep whatever storyboards were stored earlier.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[3];
        /// <summary>
        /// Style found by the last "Animation_" lookup. It is null when no resource has that key,
        /// and then only the fill colors change.
        /// </summary>
        private Style StyleResource;
        /// <summary>
        /// Highlight rectangles; the rectangle at index i belongs to the radio button at index i of
        /// listRadio.
        /// </summary>
        private List<Rectangle> listRest = new List<Rectangle>();
        /// <summary>
        /// Zone buttons, kept in the same order as listRest so one MainData index addresses both
        /// lists.
        /// </summary>
        private List<RadioButton> listRadio = new List<RadioButton>();
        /// <summary>
        /// Milliseconds passed to Thread.Sleep between stopping and restarting effects; each sleep
        /// blocks the thread that called SetStyleEffect.
        /// </summary>
        private int SleepTime = 10;
        /// <summary>
        /// Indexed by In_StyleIndex, 30 entries, each used as a resource key. Some indexes share a
        /// name and so behave the same: 11, 12 and 14 are Animation_MusicPOP, 13 and 15 are
        /// Animation_Music, and 1 and 29 are Animations_Rainbow. The "Animations" prefix, not
        /// "Animation_", sends a name to the storyboard branch.
        /// </summary>
        private string[] ItemStylesName = { "Animation_Off"             ,"Animations_Rainbow"          ,"Animations_Meteor"            ,"Animations_Stack"             ,"Animation_Breathing"
                                            ,"Animation_Flashing"       ,"Animation_Doubleflashing"    ,"Animation_NoAnimation"        ,"Animations_Lighting"          ,"Animation_CPUTemp"                                            
                                            ,"Animation_Random"         ,"Animation_MusicPOP"          ,"Animation_MusicPOP"           ,"Animation_Music"              ,"Animation_MusicPOP"     
                                            ,"Animation_Music"          ,"Animations_ColorRing"        ,"Animations_Planetary"         ,"Animations_DoubleMeteor"      ,"Animations_Energy"
                                            ,"Animations_JCORSAIR_Blink","Animations_JCORSAIR_Clock"   ,"Animations_JCORSAIR_ColorPulse","Animations_JCORSAIR_ColorShift" ,"Animations_JCORSAIR_ColorWave"
                                            ,"Animations_JCORSAIR_Marquee","Animations_JCORSAIR_Visor" ,"Animations_RainbowFlashing"    ,"Animations_RainbowDoubleflashing" ,"Animations_Rainbow"
                                        };
        public UC_Panel_7C80_1_Z490()
        {
            InitializeComponent();
            // Insertion order matters: position 0 pairs Rect1 with PCH and position 4 pairs Rect5
            // with JRAINBOW2, because every Set...Style method indexes both lists with the same
            // stored index.
            listRest.Add(Rect1);
            listRest.Add(Rect2);
            listRest.Add(Rect3);
            listRest.Add(Rect4);
            listRest.Add(Rect5);
            listRadio.Add(PCH);
            listRadio.Add(JRGB1);
            listRadio.Add(JRGB2);
            listRadio.Add(JRAINBOW1);
            listRadio.Add(JRAINBOW2);
            // Hooks the same three handlers to every button; the handlers tell buttons apart by
            // Name or by Tag.
            for (int i = 0; i < listRadio.Count; i++)
            {
                // Stores the index as text, e.g. the button at index 3 gets "3"; the mouse
                // handlers turn it back into an int with Convert.ToInt32.
                listRadio[i].Tag = i.ToString();
                listRadio[i].MouseEnter += UC_Panel_7C80_1_Z490_MouseEnter;
                listRadio[i].MouseLeave += UC_Panel_7C80_1_Z490_MouseLeave;
                listRadio[i].Checked += UC_Panel_7C80_1_Z490_Checked;
            }
        }
        /// <summary>
        /// Maps each button name to the same index its Tag carries, stores it in
        /// MainData.iCheckedCallBackIndex, then invokes CheckedCallback; a sender with any other
        /// name does nothing.
        /// </summary>
        private void UC_Panel_7C80_1_Z490_Checked(object sender, RoutedEventArgs e)
        {
            switch ((sender as RadioButton).Name)
            {
                case "PCH":
                    MainData.iCheckedCallBackIndex = 0;
                    CheckedCallback();

                    break;
                case "JRGB1":
                    MainData.iCheckedCallBackIndex = 1;
                    CheckedCallback();
                    break;
                case "JRGB2":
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
            }
        }
        private void UC_Panel_7C80_1_Z490_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The index is written to shared static state before the callback runs, so whatever
            // the callback calls, such as SetMouseLeaveStyle, can read which zone the pointer
            // left.
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseLeaveCallback();
        }

        private void UC_Panel_7C80_1_Z490_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Same pattern as the leave handler: record the hovered index first, then hand control
            // to the owner's callback.
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseEnterCallback();
        }
        /// <summary>
        /// Uses the index last stored by the mouse-enter handler; an opacity of 0.2 marks the
        /// hovered zone.
        /// </summary>
        public void SetMouseEnterStyle()
        {
            listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
        }

        public void SetMouseLeaveStyle()
        {
            // A checked zone keeps a faint 0.1 highlight after the pointer leaves, and an
            // unchecked one goes fully clear.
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
        /// Checks the button at the stored index and clears every highlight. If that button was not
        /// already checked, setting IsChecked raises its Checked event, so
        /// UC_Panel_7C80_1_Z490_Checked runs and invokes CheckedCallback again.
        /// </summary>
        public void SetCheckedStyle()
        {
            listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
            foreach (Rectangle rect in listRest)
            {
                rect.Opacity = 0;
            }
        }


        /// <summary>
        /// Set by the owner of the control before any button is hovered or checked, because the
        /// handlers invoke these directly. The returned object is ignored.
        /// </summary>
        public Func<object> MouseEnterCallback { get; set; }
        public Func<object> MouseLeaveCallback { get; set; }
        public Func<object> CheckedCallback { get; set; }
        /// <summary>
        /// Resets the panel so every highlight is clear and every button is unchecked. Unchecking
        /// does not raise Checked, so no callback runs.
        /// </summary>
        public void ClearAllRect()
        {
            foreach (Rectangle rect in listRest)
            {
                rect.Opacity = 0;
            }
            foreach (RadioButton rect in listRadio)
            {
                rect.IsChecked = false;
            }
        }
        /// <summary>
        /// In_Area selects one of the three _n_Velnefen zones and the matching Array_Storyboard slot
        /// (0..2). Values above 2 return before anything changes. Negative values reach the
        /// single-area paths only where In_Area &gt; -1 is tested. In_StyleIndex must be 0..29, and
        /// In_ColorValue needs at least three bytes, read as red, green, blue.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Rejects out-of-range areas first, so nothing is hidden, stopped or recolored.
            if (In_Area > 2)
            {
                return; 
            }
            // Alpha for every user-colored fill. Pure black {0,0,0} gives a fully transparent
            // brush; any other color is opaque, e.g. {0,0,1} gives alpha 255.
            byte tmpA = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                tmpA = 0;
            }
            // Hidden on every call that passes the range check; only the general storyboard branch
            // below makes it visible again.
            Animation.Visibility = System.Windows.Visibility.Hidden;
            // IndexOf equal to 0 means the name starts with "Animations". A name such as
            // "Animation_Off" does not match, because it differs at the underscore.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                Thread.Sleep(SleepTime);
                // Styles outside this list, such as Meteor, Stack, Energy and Marquee, take the
                // user color on their own shapes before their storyboard starts. Listed styles
                // leave their shapes' fills untouched.
                if (
                        !ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_ColorRing") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_Planetary") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_DoubleMeteor") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Blink") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Clock") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorPulse") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorShift") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorWave") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_RainbowWave") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Visor")
                   )
                {
                    switch (ItemStylesName[In_StyleIndex])
                    {
                        case "Animations_Meteor":
                            _1_Meteor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _2_Meteor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _3_Meteor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Stack":
                            _1_Stack.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _2_Stack.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _3_Stack.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _1_Stack_Copy.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _1_Stack_Copy1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _1_Stack_Copy2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _1_Stack_Copy3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _1_Stack_Copy4.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _1_Stack_Copy5.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _1_Stack_Copy6.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Energy":
                            _1_Energy_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _2_Energy_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _3_Energy_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_JCORSAIR_Marquee":
                            _1_Marquee.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _2_Marquee.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _3_Marquee.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        // Other names that reach this switch, such as Animations_RainbowFlashing,
                        // change no fill.
                        default:
                            break;
                    }
                }

                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting"))
                {
                    // Lighting runs per zone, so a panel-wide animation left from an earlier call
                    // is stopped and the zones are reset before the zone storyboards start.
                    if (Animations)
                    {
                        for (int j = 0; j < Array_Storyboard.Length; j++)
                        {
                            if (Array_Storyboard[j] != null)
                            {
                                Array_Storyboard[j].Stop();
                            }
                        }
                        // The Tag goes to "Stop" before the fill and style change and back to
                        // "Start" afterwards. The other paths that replace zone styles below use
                        // the same Stop, change, Start order.
                        _1_Velnefen.Tag = "Stop";
                        _2_Velnefen.Tag = "Stop";
                        _3_Velnefen.Tag = "Stop";
                        _1_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        _2_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        _3_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        // A missing Animation_NoAnimation resource assigns a null Style, which WPF
                        // treats as clearing the explicit style.
                        _1_Velnefen.Style = TryFindResource("Animation_NoAnimation") as Style;
                        _2_Velnefen.Style = TryFindResource("Animation_NoAnimation") as Style;
                        _3_Velnefen.Style = TryFindResource("Animation_NoAnimation") as Style;
                        _1_Velnefen.Tag = "Start";
                        _2_Velnefen.Tag = "Start";
                        _3_Velnefen.Tag = "Start";
                        Animations = false;
                    }
                    // Storyboard keys add the zone index, e.g. zone 1 uses
                    // "Animations_Lighting_1". A failed lookup stores null, and the later Stop
                    // loops skip null slots.
                    if (In_AllArea)
                    {
                        for (int j = 0; j < Array_Storyboard.Length; j++)
                        {
                            Array_Storyboard[j] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + j.ToString()) as Storyboard;
                            if (Array_Storyboard[j] != null)
                            {
                                Array_Storyboard[j].Begin();
                            }
                        }
                    }
                    else
                    {
                        switch (In_Area)
                        {
                            case 0:_1_Velnefen.Tag = "Stop";break;
                            case 1:_2_Velnefen.Tag = "Stop";break;
                            case 2:_3_Velnefen.Tag = "Stop";break;
                        }
                        // Replaces only the slot for In_Area; the other two slots are left as they
                        // are.
                        Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as Storyboard;
                        if (Array_Storyboard[In_Area] != null)
                        {
                            Array_Storyboard[In_Area].Begin();
                        }
                    }
                }
                else
                {
                    if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
                    {
                        for (int j = 0; j < Array_Storyboard.Length; j++)
                        {
                            Array_Storyboard[j] = TryFindResource("Animations_Rainbow" + "_" + j.ToString()) as Storyboard;
                            if (Array_Storyboard[j] != null)
                            {
                                Array_Storyboard[j].Begin();
                            }
                        }
                    }
                    else
                    {
                        // Every other "Animations" style is one storyboard for the whole panel.
                        // For example, index 2 stores "Animations_Meteor" in slot 0 and begins it.
                        // The flag is set so the next Lighting or "Animation_" call stops it and
                        // resets the zones.
                        Animations = true;
                        // Stops every non-null slot, including ones from earlier per-zone Lighting
                        // runs, before slot 0 is reused.
                        for (int j = 0; j < Array_Storyboard.Length; j++)
                        {
                            if (Array_Storyboard[j] != null)
                            {
                                Array_Storyboard[j].Stop();
                            }
                        }
                        Thread.Sleep(SleepTime);
                        // This is the only line that shows the Animation element again after the
                        // hide at the top of the method.
                        Animation.Visibility = System.Windows.Visibility.Visible;
                        Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                        if (Array_Storyboard[0] != null)
                        {
                            Array_Storyboard[0].Begin();
                        }
                    }
                }
            }
            else
            {
                // Non-"Animations" names are Styles. The lookup happens before the reset so
                // StyleResource is ready for whichever zones change.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
                if (Animations)
                {
                    for (int j = 0; j < Array_Storyboard.Length; j++)
                    {
                        if (Array_Storyboard[j] != null)
                        {
                            Array_Storyboard[j].Stop();
                        }
                    }
                    _1_Velnefen.Tag = "Stop";
                    _2_Velnefen.Tag = "Stop";
                    _3_Velnefen.Tag = "Stop";
                    _1_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    _2_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    _3_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    _1_Velnefen.Style = TryFindResource("Animation_NoAnimation") as Style;
                    _2_Velnefen.Style = TryFindResource("Animation_NoAnimation") as Style;
                    _3_Velnefen.Style = TryFindResource("Animation_NoAnimation") as Style;
                    _1_Velnefen.Tag = "Start";
                    _2_Velnefen.Tag = "Start";
                    _3_Velnefen.Tag = "Start";
                    Animations = false;
                }
                // Music styles always cover all three zones and set the flag. For example, index
                // 13 with In_AllArea false and In_Area 0 still recolors zones 0, 1 and 2, and the
                // next call resets them to red first.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    Animations = true;
                    In_AllArea = true;
                }
                // Stops all storyboards and recolors all three zones. Styles are swapped and Tags
                // set back to "Start" only when the Style was found; otherwise the Tags stay
                // "Stop".
                if (In_AllArea)
                {
                    for (int j = 0; j < Array_Storyboard.Length; j++)
                    {
                        if (Array_Storyboard[j] != null)
                        {
                            Array_Storyboard[j].Stop();
                        }
                    }
                    _1_Velnefen.Tag = "Stop";
                    _2_Velnefen.Tag = "Stop";
                    _3_Velnefen.Tag = "Stop";
                    // The pause comes after every Tag is "Stop" and before the new fills and style
                    // are applied.
                    Thread.Sleep(SleepTime);
                    _1_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    _2_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    _3_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (StyleResource != null)
                    {
                        _1_Velnefen.Style = StyleResource;
                        _2_Velnefen.Style = StyleResource;
                        _3_Velnefen.Style = StyleResource;
                        _1_Velnefen.Tag = "Start";
                        _2_Velnefen.Tag = "Start";
                        _3_Velnefen.Tag = "Start";
                    }
                }
                else
                {
                    // With In_AllArea false, a negative area changes nothing more here; only the
                    // flag-driven reset above may already have run.
                    if (In_Area >-1)
                    {
                        // Stops only this zone's storyboard. The fill is set even without a Style,
                        // but the Tag cycle and the style swap happen only when one was found.
                        if (Array_Storyboard[In_Area] != null)
                        {
                            Array_Storyboard[In_Area].Stop();
                        }

                        switch (In_Area)
                        {
                            case 0:
                                _1_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    // Same Stop, pause, style, Start order as the all-area branch,
                                    // applied to this one zone.
                                    _1_Velnefen.Tag = "Stop";
                                    Thread.Sleep(SleepTime);
                                    _1_Velnefen.Style = StyleResource;
                                    _1_Velnefen.Tag = "Start";
                                }
                                break;
                            case 1:
                                _2_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    _2_Velnefen.Tag = "Stop";
                                    Thread.Sleep(SleepTime);
                                    _2_Velnefen.Style = StyleResource;
                                    _2_Velnefen.Tag = "Start";
                                }
                                break;
                            case 2:
                                _3_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(tmpA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    _3_Velnefen.Tag = "Stop";
                                    Thread.Sleep(SleepTime);
                                    _3_Velnefen.Style = StyleResource;
                                    _3_Velnefen.Tag = "Start";
                                }
                                break;
                        }
                    }
                   
                }
            }



        }
    }
}
