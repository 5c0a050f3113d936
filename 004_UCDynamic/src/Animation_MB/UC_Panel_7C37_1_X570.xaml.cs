/*
 * Drives a user control that shows five hover/selection rectangles over five radio buttons, and
 * recolours and animates three path shapes, called areas, from style resources and storyboards.
 * The radio handlers store the index of the button involved in shared MainData fields before
 * invoking a caller-supplied callback, and the public Set*Style methods read those same fields
 * back. As a result, the index must be written before the callback runs anything that reads it.
 * SetStyleEffect maps a style index to a resource key and either starts named storyboards or swaps
 * a style onto the paths. The Animations flag and the storyboard slots carry state between its
 * calls.
 */
namespace UC_Dynamic.Animation_MB
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Media;
    using System.Windows.Shapes;

    public partial class UC_Panel_7C37_1_X570 : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Fills listRest and listRadio in matching order, so position i in one list pairs with
        /// position i in the other. Every hover and check index used later relies on that pairing.
        /// </summary>
        public UC_Panel_7C37_1_X570()
        {
            this.InitializeComponent();
            listRest.Add(this.Rect1);
            listRest.Add(this.Rect2);
            listRest.Add(this.Rect3);
            listRest.Add(this.Rect4);
            listRest.Add(this.Rect5);
            listRadio.Add(this.MysticLight);
            listRadio.Add(this.JRGB1);
            listRadio.Add(this.JRGB2);
            listRadio.Add(this.JRAINBOW1);
            listRadio.Add(this.JRAINBOW2);
            // Each radio button's Tag becomes its list position as a string. For example, JRGB2
            // gets "2", which the mouse handlers parse back with Convert.ToInt32.
            for (int i = 0; i < listRadio.Count; i++)
            {
                listRadio[i].Tag = i.ToString();
                listRadio[i].MouseEnter += new System.Windows.Input.MouseEventHandler(UC_Panel_7C37_1_X570_MouseEnter);
                listRadio[i].MouseLeave += new System.Windows.Input.MouseEventHandler(UC_Panel_7C37_1_X570_MouseLeave);
                listRadio[i].Checked += new System.Windows.RoutedEventHandler(UC_Panel_7C37_1_X570_Checked);
            }
        }


        /// <summary>
        /// Maps the checked button's Name to the same 0–4 position it holds in listRadio, stores it
        /// in MainData.iCheckedCallBackIndex, and only then invokes CheckedCallback. A sender whose
        /// name matches no case returns without touching the index or calling the callback.
        /// </summary>
        void UC_Panel_7C37_1_X570_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            String eName = (sender as System.Windows.Controls.RadioButton).Name;
            switch (eName)
            {
                case "MysticLight":
                    {
                        MainData.iCheckedCallBackIndex = 0;
                        CheckedCallback();
                        return;
                    }
                case "JRGB1":
                    {
                        MainData.iCheckedCallBackIndex = 1;
                        CheckedCallback();
                        return;
                    }
                case "JRGB2":
                    {
                        MainData.iCheckedCallBackIndex = 2;
                        CheckedCallback();
                        return;
                    }
                case "JRAINBOW1":
                    {
                        MainData.iCheckedCallBackIndex = 3;
                        CheckedCallback();
                        return;
                    }
                case "JRAINBOW2":
                    {
                        MainData.iCheckedCallBackIndex = 4;
                        CheckedCallback();
                        return;
                    }
                default: return;
            }
        }

        /// <summary>
        /// Reads the index from the Tag set in the constructor, so the leave index always matches
        /// the button's position in listRadio and listRest.
        /// </summary>
        void UC_Panel_7C37_1_X570_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MainData.iLeaveCallBackIndex = System.Convert.ToInt32((sender as System.Windows.Controls.RadioButton).Tag);
            MouseLeaveCallback();
        }

        /// <summary>
        /// Mirrors the leave handler: the index is written to MainData before MouseEnterCallback
        /// runs, so a callback that calls SetMouseEnterStyle sees the button just entered.
        /// </summary>
        void UC_Panel_7C37_1_X570_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = System.Convert.ToInt32((sender as System.Windows.Controls.RadioButton).Tag);
            MouseEnterCallback();
        }

        /// <summary>
        /// Reads the shared enter index, so it must run after MainData.iEnterCallBackIndex is set.
        /// The value must lie in 0–4 or the list indexer throws.
        /// </summary>
        public void SetMouseEnterStyle()
        {
            listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
        }

        /// <summary>
        /// On leave, a checked button keeps a faint 0.1 highlight and an unchecked one is cleared
        /// to 0. This keeps the selected entry visible after the pointer moves away.
        /// </summary>
        public void SetMouseLeaveStyle()
        {
            if (listRadio[MainData.iLeaveCallBackIndex].IsChecked.Value)
            {
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
                return;
            }
            listRest[MainData.iLeaveCallBackIndex].Opacity = 0;
        }

        /// <summary>
        /// Checks the radio button at the shared checked index and then clears every rectangle.
        /// Setting IsChecked to true can raise the Checked event again, and with it
        /// CheckedCallback.
        /// </summary>
        public void SetCheckedStyle()
        {
            listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
            for (int i = 0; i < listRest.Count; i++)
            {
                listRest[i].Opacity = 0;
            }
        }

        /// <summary>
        /// Callback slots assigned by the host; each handler invokes one of them after writing its
        /// MainData index. Their return values are ignored here.
        /// </summary>
        public System.Func<object> MouseEnterCallback
        {
            get { return mouse_enter_Callback; }
            set { mouse_enter_Callback = value; }
        }

        public System.Func<object> MouseLeaveCallback
        {
            get { return mouse_leave_Callback; }
            set { mouse_leave_Callback = value; }
        }

        public System.Func<object> CheckedCallback
        {
            get { return checked_Callback; }
            set { checked_Callback = value; }
        }

        private System.Func<object> mouse_enter_Callback;
        private System.Func<object> mouse_leave_Callback;
        private System.Func<object> checked_Callback;
        /// <summary>
        /// True while a storyboard-driven animation or a music style owns the paths. SetStyleEffect
        /// uses it to decide whether to stop storyboards and reset Path1–Path3 before applying a
        /// new effect.
        /// </summary>
        private bool Animations = false;
        /// <summary>
        /// Highlight rectangles, in the same order as listRadio.
        /// </summary>
        private List<Rectangle> listRest = new List<Rectangle>();
        private List<System.Windows.Controls.RadioButton> listRadio = new List<System.Windows.Controls.RadioButton>();
        /// <summary>
        /// Style resolved by the most recent style-branch call to SetStyleEffect. It is null when
        /// TryFindResource finds nothing or the resource is not a Style.
        /// </summary>
        private System.Windows.Style StyleResource;
        /// <summary>
        /// Milliseconds SetStyleEffect blocks the calling thread with Thread.Sleep between steps.
        /// </summary>
        private int SleepTime = 10;
        /// <summary>
        /// One storyboard slot per area, 0 to 2. Slot 0 also holds the single storyboard started
        /// for whole-panel animations.
        /// </summary>
        private System.Windows.Media.Animation.Storyboard[] Array_Storyboard = new System.Windows.Media.Animation.Storyboard[3];
        /// <summary>
        /// Resource keys indexed by In_StyleIndex, 30 entries, so valid indices are 0–29. Some keys
        /// repeat, for example "Animation_MusicPOP" at 11, 12 and 14, so several indices resolve to
        /// the same resource.
        /// </summary>
        private string[] ItemStylesName = new string[] {"Animation_Off", "Animations_ColorRing", "Animations_Meteor", "Animations_Stack", "Animation_Breathing", "Animation_Flashing", "Animation_Doubleflashing", "Animation_NoAnimation", "Animations_Lighting",
        "Animation_CPUTemp", "Animation_Random", "Animation_MusicPOP", "Animation_MusicPOP", "Animation_Music", "Animation_MusicPOP", "Animation_Music", "Animations_Planetary", "Animations_DoubleMeteor", "Animations_Energy",
        "Animations_JCORSAIR_Blink", "Animations_JCORSAIR_Clock", "Animations_JCORSAIR_ColorPulse", "Animations_JCORSAIR_ColorShift", "Animations_JCORSAIR_ColorWave", "Animations_JCORSAIR_Marquee", "Animations_JCORSAIR_RainbowWave",
        "Animations_JCORSAIR_Visor", "Animations_RainbowFlashing", "Animations_RainbowDoubleflashing", "Animations_ColorRing" };

        /// <summary>
        /// Returns the control to an unselected state by hiding every highlight and unchecking
        /// every radio button.
        /// </summary>
        public void ClearAllRect()
        {
            for (int i = 0; i < listRest.Count; i++)
            {
                listRest[i].Opacity = 0;
            }
            for (int i = 0; i < listRadio.Count; i++)
            {
                listRadio[i].IsChecked = false;
            }
        }

        /// <summary>
        /// Set style animations and effect
        /// </summary>
        /// <param name="In_AllArea"> AllArea </param>
        /// <param name="In_Area"> AreaIndex </param>
        /// <param name="In_StyleIndex"> StyleIndex </param>
        /// <param name="In_ColorValue"> byteRGB </param>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Only areas 0–2 have storyboard slots and paths. A negative area passes this check,
            // but it is only guarded later, in the per-area style path.
            if (In_Area > 2)
            {
                return;
            }
            // Pure black (0,0,0) is rendered as fully transparent, not opaque black. For example,
            // {0,0,0} gives ARGB(0,0,0,0), while {255,0,0} gives opaque red ARGB(255,255,0,0).
            // In_ColorValue needs at least three bytes.
            byte opacityValue = 255;
            //with black color
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                opacityValue = 0;
            }
            // The Animation element is hidden on every call; only the named whole-panel storyboard
            // branch below makes it visible again.
            this.Animation.Visibility = System.Windows.Visibility.Hidden;
            //Animations
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                // Keys starting with "Animations" go to the storyboard branch; "Animation_" keys
                // do not match because the eighth character differs, so they fall to the style
                // branch. For example, index 2 "Animations_Meteor" matches, while index 4
                // "Animation_Breathing" does not.
                Thread.Sleep(SleepTime);
                // Keys on this list skip recolouring entirely and keep whatever colours their
                // storyboards or the paths already carry.
                if (!ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") &&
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
                    !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Visor"))
                {
                    // Only these four effects take the caller's colour, each on its own three
                    // shapes. Other keys that reach this switch, such as
                    // "Animations_RainbowFlashing", fall to default and are not recoloured.
                    switch (ItemStylesName[In_StyleIndex])
                    {
                        case "Animations_Meteor":
                            {
                                Path7.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path8.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path9.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                            }
                        case "Animations_Stack":
                            {
                                Path46.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path47.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path48.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                            }
                        case "Animations_Energy":
                            {
                                Energy1_1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Energy1_2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Energy1_3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                            }
                        case "Animations_JCORSAIR_Marquee":
                            {
                                Path31.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path32.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path33.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
                // Per-area storyboards are looked up as key + "_" + area. For example, index 8
                // with area 1 resolves "Animations_Lighting_1".
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow"))
                {
                    //Stop Animations
                    if (this.Animations)
                    {
                        // Resets the paths left by an earlier animation: it stops every slot, then
                        // restores opaque red and the "Animation_NoAnimation" style. The Tag goes
                        // to "Stop" before the change and back to "Start" after it.
                        for (int i = 0; i < this.Array_Storyboard.Length; i++)
                        {
                            if (this.Array_Storyboard[i] != null)
                            {
                                this.Array_Storyboard[i].Stop();
                            }
                        }
                        this.Path1.Tag = "Stop";
                        this.Path2.Tag = "Stop";
                        this.Path3.Tag = "Stop";
                        this.Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        this.Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        this.Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        this.Path1.Style = this.TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                        this.Path2.Style = this.TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                        this.Path3.Style = this.TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                        this.Path1.Tag = "Start";
                        this.Path2.Tag = "Start";
                        this.Path3.Tag = "Start";
                        this.Animations = false;
                    }
                    //AllArea
                    if (In_AllArea)
                    {
                        // Whole-panel request: fills all three slots with key_0 to key_2 and
                        // starts each one found. Slots whose resource is missing become null and
                        // are skipped.
                        for (int i = 0; i < this.Array_Storyboard.Length; i++)
                        {
                            this.Array_Storyboard[i] = this.TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i) as System.Windows.Media.Animation.Storyboard;

                            if (this.Array_Storyboard[i] != null)
                            {
                                this.Array_Storyboard[i].Begin();
                            }
                        }
                    }
                    else
                    {
                        // Area-to-path mapping used throughout: area 0 is Path2, area 1 is Path1,
                        // and area 2 is Path3. Only the chosen path's Tag is set to "Stop" here.
                        switch (In_Area)
                        {
                            case 0: { this.Path2.Tag = "Stop"; break; }
                            case 1: { this.Path1.Tag = "Stop"; break; }
                            case 2: { this.Path3.Tag = "Stop"; break; }
                        }
                        // Replaces the area's slot without stopping the storyboard it held before.
                        this.Array_Storyboard[In_Area] = this.TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area) as System.Windows.Media.Animation.Storyboard;
                        if (this.Array_Storyboard[In_Area] != null)
                        {
                            this.Array_Storyboard[In_Area].Begin();
                        }
                    }
                }
                else
                {
                    // Loads the "Animations_Rainbow_0" to "_2" storyboards into all three slots
                    // and begins them.
                    if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
                    {
                        for (int i = 0; i < this.Array_Storyboard.Length; i++)
                        {
                            this.Array_Storyboard[i] = this.TryFindResource("Animations_Rainbow" + "_" + i) as System.Windows.Media.Animation.Storyboard;
                            if (this.Array_Storyboard[i] != null)
                            {
                                this.Array_Storyboard[i].Begin();
                            }
                        }
                    }
                    else
                    {
                        // Whole-panel animations use one storyboard keyed by the exact name, kept
                        // in slot 0. The previous slot-0 storyboard is stopped first, and
                        // Animations is set so the next call resets the paths.
                        this.Animations = true;
                        this.Animation.Visibility = System.Windows.Visibility.Visible;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Stop();
                        }
                        this.Array_Storyboard[0] = this.TryFindResource(ItemStylesName[In_StyleIndex]) as System.Windows.Media.Animation.Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                    }
                }

            }
            else //Style check
            {
                // Resolved before any reset, so the areas below apply the style found for this
                // index. When the lookup fails, colours still change but the style and Tag stay as
                // they were left.
                this.StyleResource = this.TryFindResource(ItemStylesName[In_StyleIndex]) as System.Windows.Style;
                // Same reset as in the storyboard branch; it clears any animation before a static
                // style is applied.
                if (this.Animations)
                {
                    for (int i = 0; i < this.Array_Storyboard.Length; i++)
                    {
                        if (this.Array_Storyboard[i] != null)
                        {
                            this.Array_Storyboard[i].Stop();
                        }
                    }
                    this.Path1.Tag = "Stop";
                    this.Path2.Tag = "Stop";
                    this.Path3.Tag = "Stop";
                    this.Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    this.Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    this.Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    this.Path1.Style = this.TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                    this.Path2.Style = this.TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                    this.Path3.Style = this.TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                    this.Path1.Tag = "Start";
                    this.Path2.Tag = "Start";
                    this.Path3.Tag = "Start";
                    this.Animations = false;
                }
                // Music styles always cover the whole panel. In_AllArea is overridden, and
                // Animations is set so that the next call stops them first.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    this.Animations = true;
                    In_AllArea = true;
                }
                //Stop AllArea
                if (In_AllArea)
                {
                    // Stops every area's storyboard, recolours all three paths, and applies the
                    // style to each. The Tag is set back to "Start" only when a style was found.
                    for (int i = 0; i < this.Array_Storyboard.Length; i++)
                    {
                        if (this.Array_Storyboard[i] != null)
                        {
                            this.Array_Storyboard[i].Stop();
                        }
                    }
                    this.Path1.Tag = "Stop";
                    this.Path2.Tag = "Stop";
                    this.Path3.Tag = "Stop";
                    // Blocks for SleepTime (10 ms) between the "Stop" tags and the recolour and
                    // restyle.
                    Thread.Sleep(SleepTime);
                    this.Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (StyleResource != null)
                    {
                        this.Path1.Style = this.StyleResource;
                        this.Path2.Style = this.StyleResource;
                        this.Path3.Style = this.StyleResource;
                        this.Path1.Tag = "Start";
                        this.Path2.Tag = "Start";
                        this.Path3.Tag = "Start";
                    }
                }
                else
                {
                    // A negative In_Area changes nothing in this branch; 0–2 selects one slot and
                    // one path.
                    if (In_Area > -1)
                    {
                        if (this.Array_Storyboard[In_Area] != null)
                        {
                            this.Array_Storyboard[In_Area].Stop();
                        }
                        // Each case recolours only its own path, then swaps the style with the
                        // same "Stop", sleep, "Start" order. The other two areas keep their
                        // current colour and style.
                        switch (In_Area)
                        {
                            case 0:
                                {
                                    this.Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                    if (StyleResource != null)
                                    {
                                        this.Path2.Tag = "Stop";
                                        Thread.Sleep(SleepTime);
                                        this.Path2.Style = this.StyleResource;
                                        this.Path2.Tag = "Start";
                                    }
                                    break;
                                }
                            case 1:
                                {
                                    this.Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                    if (StyleResource != null)
                                    {
                                        this.Path1.Tag = "Stop";
                                        Thread.Sleep(SleepTime);
                                        this.Path1.Style = this.StyleResource;
                                        this.Path1.Tag = "Start";
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    this.Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(opacityValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                    if (StyleResource != null)
                                    {
                                        this.Path3.Tag = "Stop";
                                        Thread.Sleep(SleepTime);
                                        this.Path3.Style = this.StyleResource;
                                        this.Path3.Tag = "Start";
                                    }
                                    break;
                                }
                        }
                    }
                }
            }
        }
    }
}
