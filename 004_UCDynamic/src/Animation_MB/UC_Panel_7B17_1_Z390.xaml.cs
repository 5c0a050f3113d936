/*
 * A WPF user control pairs six radio buttons with six highlight rectangles, and four paths with a
 * separate animation layer that shows lighting effects. The mouse enter, mouse leave and checked
 * handlers write the item's index into shared MainData fields and then invoke a callback supplied
 * from outside. SetMouseEnterStyle, SetMouseLeaveStyle and SetCheckedStyle read those same fields
 * back to set rectangle opacity or check state. Indices 5 to 8 all map to the sixth item.
 * SetStyleEffect looks up a Style or Storyboard resource by name through ItemStylesName, applies
 * it with a color to the paths or the animation layer, and stops any storyboards already running.
 */
namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7B17_1_Z390.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7B17_1_Z390 : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// One storyboard slot per area 0 to 3. Per-area and all-area effects use every slot, and
        /// the single storyboard for the animation layer reuses slot 0. Stopping every non-null
        /// slot is how earlier effects are cleared.
        /// </summary>
        System.Windows.Media.Animation.Storyboard[] Array_Storyboard = new System.Windows.Media.Animation.Storyboard[4];
        /// <summary>
        /// Set once an effect owns the paths or the animation layer: a storyboard on the animation
        /// layer, or a music style. When set, the next effect first stops all storyboards and
        /// resets the four paths to red with the "Animation_NoAnimation" style.
        /// </summary>
        bool                                        Animations = false;
        /// <summary>
        /// Style from the last non-storyboard lookup in SetStyleEffect. It is null when no resource
        /// has that name, and then the paths keep their old style.
        /// </summary>
        System.Windows.Style                        StyleResource;
        System.Func<object>                         mouse_enter_Callback;
        System.Func<object>                         mouse_leave_Callback;
        System.Func<object>                         checked_Callback;
        /// <summary>
        /// Highlight rectangles, indexed like listRadio. Position 5 also stands for indices 6 to 8.
        /// </summary>
        System.Collections.Generic.List<System.Windows.Shapes.Rectangle>
                                                    listRest = new System.Collections.Generic.List<System.Windows.Shapes.Rectangle>();
        /// <summary>
        /// Radio buttons in a fixed order. Each button's position is stored in its Tag, and the
        /// mouse handlers use that Tag as the MainData index.
        /// </summary>
        System.Collections.Generic.List<System.Windows.Controls.RadioButton>
                                                    listRadio = new System.Collections.Generic.List<System.Windows.Controls.RadioButton>();

        public UC_Panel_7B17_1_Z390()
        {
            InitializeComponent();
            listRest.Add(Rect1);
            listRest.Add(Rect2);
            listRest.Add(Rect3);
            listRest.Add(Rect4);
            listRest.Add(Rect5);
            listRest.Add(Rect6);
            // The order added here defines indices 0 to 5. It must match the index each name gets
            // in the Checked handler.
            listRadio.Add(IOCover);
            listRadio.Add(MysticLight);
            listRadio.Add(JRGB1);
            listRadio.Add(JRGB2);
            listRadio.Add(JRAINBOW);
            listRadio.Add(JCORSAIR);
            for (int i = 0; i < listRadio.Count; i++)
            {
                // Stored as a string because the mouse handlers turn it back with Convert.ToInt32,
                // for example "3" gives 3.
                listRadio[i].Tag = i.ToString();
                listRadio[i].MouseEnter += UC_Panel_7B17_1_Z390_MouseEnter;
                listRadio[i].MouseLeave += UC_Panel_7B17_1_Z390_MouseLeave;
                listRadio[i].Checked    += UC_Panel_7B17_1_Z390_Checked;
            }
        }

        /// <summary>
        /// Maps the checked button to an index by its Name, not its Tag, then invokes
        /// CheckedCallback. The callback is invoked with no null check, so it must be assigned
        /// before any button can become checked.
        /// </summary>
        private void UC_Panel_7B17_1_Z390_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            switch ((sender as System.Windows.Controls.RadioButton).Name)
            {
                case "IOCover":
                    MainData.iCheckedCallBackIndex = 0;
                    CheckedCallback.Invoke();
                    break;
                case "MysticLight":
                    MainData.iCheckedCallBackIndex = 1;
                    CheckedCallback.Invoke();
                    break;
                case "JRGB1":
                    MainData.iCheckedCallBackIndex = 2;
                    CheckedCallback.Invoke();
                    break;
                case "JRGB2":
                    MainData.iCheckedCallBackIndex = 3;
                    CheckedCallback.Invoke();
                    break;
                case "JRAINBOW":
                    MainData.iCheckedCallBackIndex = 4;
                    CheckedCallback.Invoke();
                    break;
                case "JCORSAIR":
                    // JCORSAIR reports index 5 and fires the callback unless the stored index is
                    // 6-8, which also map to this button. Such a value already held in MainData is
                    // kept, and no callback is sent.
                    if (MainData.iCheckedCallBackIndex <= 5 || MainData.iCheckedCallBackIndex > 8)
                    {
                        MainData.iCheckedCallBackIndex = 5;
                        CheckedCallback.Invoke();
                        break;
                    }
                    break;
                // A name outside the six sets index 5 and sends no callback.
                default:
                    MainData.iCheckedCallBackIndex = 5;
                    break;
            }
        }

        /// <summary>
        /// Invoked on every mouse enter after MainData.iEnterCallBackIndex is written, and it must
        /// be set before the pointer reaches any button.
        /// </summary>
        public System.Func<object> MouseEnterCallback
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
        public System.Func<object> MouseLeaveCallback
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
        public System.Func<object> CheckedCallback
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
        /// Writes the button's index from its Tag before invoking the callback, so the callback
        /// sees the index of the button being left.
        /// </summary>
        private void UC_Panel_7B17_1_Z390_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MainData.iLeaveCallBackIndex = System.Convert.ToInt32((sender as System.Windows.Controls.RadioButton).Tag);
            MouseLeaveCallback.Invoke();
        }
        private void UC_Panel_7B17_1_Z390_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = System.Convert.ToInt32((sender as System.Windows.Controls.RadioButton).Tag);
            MouseEnterCallback.Invoke();
        }

        /// <summary>
        /// Hover highlight: the rectangle for MainData.iEnterCallBackIndex goes to opacity 0.2.
        /// Values 5 to 8 all light rectangle 5, for example 7 gives listRest[5]. Values above 8
        /// change nothing.
        /// </summary>
        public void SetMouseEnterStyle()
        {
            if (MainData.iEnterCallBackIndex <= 8)
            {
                if (MainData.iEnterCallBackIndex >= 5)
                {
                    listRest[5].Opacity = 0.2;
                }
                else
                {
                    listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
                }
            }            
        }
        /// <summary>
        /// Restores a rectangle after hover. A checked item returns to 0.1 and an unchecked one to
        /// 0, so the checked highlight is kept. Values 5 to 8 use button 5 and rectangle 5, and
        /// values above 8 change nothing.
        /// </summary>
        public void SetMouseLeaveStyle()
        {
            if (MainData.iLeaveCallBackIndex <= 8)
            {
                if (MainData.iLeaveCallBackIndex >= 5)
                {
                    if (listRadio[5].IsChecked.Value)
                    {
                        listRest[5].Opacity = 0.1;
                    }
                    else
                    {
                        listRest[5].Opacity = 0;
                    }
                }
                else
                {
                    if (listRadio[MainData.iLeaveCallBackIndex].IsChecked.Value)
                    {
                        listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
                    }
                    else
                    {
                        listRest[MainData.iLeaveCallBackIndex].Opacity = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Checks the button for MainData.iCheckedCallBackIndex and clears every rectangle. Values
        /// above 8 instead clear both rectangles and check state.
        /// </summary>
        public void SetCheckedStyle()
        {
            if (MainData.iCheckedCallBackIndex <= 8)
            {
                if (MainData.iCheckedCallBackIndex >= 5)
                {
                    // When this turns the button from unchecked to checked, WPF raises Checked.
                    // For a stored index of 6 to 8 the handler leaves it unchanged and sends no
                    // callback, so, for example, 7 survives this call instead of being overwritten
                    // with 5.
                    listRadio[5].IsChecked = true;
                }
                else
                {
                    // Raises Checked if the button was not already checked. The handler then
                    // writes the same index back and invokes CheckedCallback again.
                    listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
                }

                // Runs after the check so that no hover (0.2) or checked (0.1) opacity is left on
                // any rectangle.
                foreach (System.Windows.Shapes.Rectangle i in listRest)
                {
                    i.Opacity = 0;
                }
            }
            else
            {
                ClearAllRect();
            }
        }
        /// <summary>
        /// Hides every highlight and unchecks all six buttons. Unchecking raises Unchecked, not
        /// Checked, so no checked callback fires from here.
        /// </summary>
        public void ClearAllRect()
        {
            foreach (System.Windows.Shapes.Rectangle i in listRest)
            {
                i.Opacity = 0;
            }
            foreach (System.Windows.Controls.RadioButton i in listRadio)
            {
                i.IsChecked = false;
            }
        }

        /// <summary>
        /// Milliseconds the calling thread blocks between stopping a path's effect and restyling
        /// it. Because the method sets element properties, this is normally the UI thread.
        /// </summary>
        int SleepTime = 10;
        /// <summary>
        /// Indexed by the style index that SetStyleEffect receives, and each entry is a resource
        /// key. Names starting with "Animations" are treated as storyboards and the others as
        /// Styles. Several indices share a name: 11, 12 and 14 are MusicPOP, 13 and 15 are Music,
        /// and 1 and 29 are ColorRing.
        /// </summary>
        private string[] ItemStylesName =
        {
            "Animation_Off",
            "Animations_ColorRing",
            "Animations_Meteor",
            "Animations_Stack",
            "Animation_Breathing",
            "Animation_Flashing",
            "Animation_Doubleflashing",
            "Animation_NoAnimation",
            "Animations_Lighting",
            "Animation_CPUTemp",
            "Animation_Random",
            "Animation_MusicPOP",
            "Animation_MusicPOP",
            "Animation_Music",
            "Animation_MusicPOP",
            "Animation_Music",
            "Animations_Planetary",
            "Animations_DoubleMeteor",
            "Animations_Energy",
            "Animations_JCORSAIR_Blink",
            "Animations_JCORSAIR_Clock",
            "Animations_JCORSAIR_ColorPulse",
            "Animations_JCORSAIR_ColorShift",
            "Animations_JCORSAIR_ColorWave",
            "Animations_JCORSAIR_Marquee",
            "Animations_JCORSAIR_RainbowWave",
            "Animations_JCORSAIR_Visor",
            "Animations_RainbowFlashing",
            "Animations_RainbowDoubleflashing",
            "Animations_ColorRing"
        };
        /// <summary>
        /// Applies effect In_StyleIndex with color In_ColorValue, read as RGB from entries 0 to 2,
        /// to one area (0 to 3) or to all four paths. Areas above 3 are handled only for style 29.
        /// The branch depends on the name: storyboard effects, per-area lighting storyboards, or
        /// Styles applied to paths.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Area 7 with style 14 (MusicPOP) becomes style 29 (ColorRing), so it passes the check
            // below even though the area is above 3.
            if (In_Area == 7 && In_StyleIndex == 14)
            {
                In_StyleIndex = 29;
            }
            if (In_Area <= 3 || In_StyleIndex == 29)
            {
                // Alpha for every recolor. A black color (0,0,0) gives alpha 0, so the fill
                // becomes fully transparent rather than opaque black.
                byte B = 255;
                if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
                {
                    B = 0;
                }
                // Hidden before every effect. Only the single-storyboard path below makes it
                // visible again.
                this.Animation.Visibility = System.Windows.Visibility.Hidden;
                // Names beginning with "Animations" are storyboard effects. "Animation_" names do
                // not match, because their sixth character is '_' rather than 's'.
                if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
                {
                    System.Threading.Thread.Sleep(SleepTime);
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
                        // Only these four effects take the chosen color, applied to their own
                        // shapes before their storyboard starts. For example, style 2 fills
                        // Meteor1 to Meteor4 and then starts "Animations_Meteor" in slot 0.
                        switch (ItemStylesName[In_StyleIndex])
                        {
                            case "Animations_Meteor":
                                Meteor1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Meteor2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Meteor3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Meteor4.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                            case "Animations_Stack":
                                Stack1.Fill  = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Stack2.Fill  = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Stack3.Fill  = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Stack4.Fill  = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                            case "Animations_Energy":
                                Energy.Fill  = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                            case "Animations_JCORSAIR_Marquee":
                                C_Marquee1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                C_Marquee2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                C_Marquee3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                C_Marquee4.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                        }
                    }
                    // Lighting runs as per-area storyboards named "<name>_<area>", for example
                    // "Animations_Lighting_2", instead of on the animation layer. This branch
                    // returns without setting the Animations flag.
                    if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") || ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow"))
                    {
                        // Clears a previous effect: stops all slots and resets the four paths to
                        // opaque red with the NoAnimation style. The Tag goes to "Stop" before the
                        // change and back to "Start" after it.
                        if (Animations)
                        {
                            for (int i = 0; i < Array_Storyboard.Length; i++)
                            {
                                if (Array_Storyboard[i] != null)
                                {
                                    Array_Storyboard[i].Stop();
                                }
                            }
                            Path1.Tag = "Stop";
                            Path2.Tag = "Stop";
                            Path3.Tag = "Stop";
                            Path4.Tag = "Stop";
                            Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                            Path2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                            Path3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                            Path4.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                            Path1.Style = TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                            Path2.Style = TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                            Path3.Style = TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                            Path4.Style = TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                            Path1.Tag = "Start";
                            Path2.Tag = "Start";
                            Path3.Tag = "Start";
                            Path4.Tag = "Start";
                            Animations = false;
                        }
                        if (In_AllArea)
                        {
                            for (int i = 0; i < Array_Storyboard.Length; i++)
                            {
                                // Overwrites each slot, even with null when the resource is
                                // missing. Slots whose storyboard exists are begun, so up to four
                                // storyboards run together.
                                Array_Storyboard[i] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i.ToString()) as System.Windows.Media.Animation.Storyboard;
                                if (Array_Storyboard[i] != null)
                                {
                                    Array_Storyboard[i].Begin();
                                }
                            }
                        }
                        else
                        {
                            // Area-to-path mapping used throughout: area 0 is Path2, 1 is Path4, 2
                            // is Path1 and 3 is Path3. Here only the Tag is set to "Stop", and the
                            // storyboard itself drives the area.
                            switch (In_Area)
                            {
                                case 0:
                                    Path2.Tag = "Stop";
                                    break;
                                case 1:
                                    Path4.Tag = "Stop";
                                    break;
                                case 2:
                                    Path1.Tag = "Stop";
                                    break;
                                case 3:
                                    Path3.Tag = "Stop";
                                    break;
                            }
                            // Replaces only this area's slot without stopping the storyboard
                            // already in it. Other areas keep running.
                            Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as System.Windows.Media.Animation.Storyboard;
                            if (Array_Storyboard[In_Area] != null)
                            {
                                Array_Storyboard[In_Area].Begin();
                            }                            
                        }
                        return;
                    }                    
                    if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = TryFindResource("Animations_Rainbow_" + i.ToString()) as System.Windows.Media.Animation.Storyboard;
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Begin();
                            }
                        }
                        return;
                    }                    
                    // Any other storyboard effect plays on the animation layer. The flag makes the
                    // next path-based or Lighting call reset the paths first.
                    Animations = true;
                    this.Animation.Visibility = System.Windows.Visibility.Visible;
                    // Only slot 0 is stopped and replaced. Slots 1 to 3 from an earlier per-area
                    // Lighting effect are not touched here.
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Stop();
                    }
                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as System.Windows.Media.Animation.Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                }
                else
                {                    
                    // Looked up as a Style, not a Storyboard. A name with no Style resource leaves
                    // StyleResource null, and then only the fill changes below.
                    StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as System.Windows.Style;
                    // Same reset as in the Lighting branch: all slots stop and the paths return to
                    // red NoAnimation.
                    if (Animations)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Stop();
                            }
                        }
                        Path1.Tag = "Stop";
                        Path2.Tag = "Stop";
                        Path3.Tag = "Stop";
                        Path4.Tag = "Stop";
                        Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path4.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path1.Style = TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                        Path2.Style = TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                        Path3.Style = TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                        Path4.Style = TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                        Animations = false;
                    }
                    // Music styles always cover all four paths whatever In_AllArea says, and they
                    // set the flag so the next effect resets the paths.
                    if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                    {
                        Animations = true;
                        In_AllArea = true;
                    }
                    if (In_AllArea)
                    {
                        // All slots stop before restyling, so no per-area storyboard keeps driving
                        // a path after the new Style is applied.
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Stop();
                            }
                        }
                        Path1.Tag = "Stop";
                        Path2.Tag = "Stop";
                        Path3.Tag = "Stop";
                        Path4.Tag = "Stop";
                        // Pause between setting Tag to "Stop" and changing the fill and style.
                        System.Threading.Thread.Sleep(SleepTime);
                        Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path4.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        // With no Style found, the paths keep the new color but their Tag stays
                        // "Stop".
                        if (StyleResource != null)
                        {
                            Path1.Style = StyleResource;
                            Path2.Style = StyleResource;
                            Path3.Style = StyleResource;
                            Path4.Style = StyleResource;
                            Path1.Tag = "Start";
                            Path2.Tag = "Start";
                            Path3.Tag = "Start";
                            Path4.Tag = "Start";
                        }
                    }
                    else if (In_Area > -1)
                    {
                        // Stops only this area's storyboard, so the Style applied below is not
                        // overridden by it. Other areas are left unchanged.
                        if (Array_Storyboard[In_Area] != null)
                        {
                            Array_Storyboard[In_Area].Stop();
                        }
                        switch (In_Area)
                        {
                            // Each case recolors its mapped path. When a Style exists it repeats
                            // the Stop, pause, restyle and Start sequence of the all-area branch
                            // for that single path.
                            case 0:
                                Path2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    Path2.Tag = "Stop";
                                    System.Threading.Thread.Sleep(SleepTime);
                                    Path2.Style = StyleResource;
                                    Path2.Tag = "Start";
                                }
                                break;
                            case 1:
                                Path4.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    Path4.Tag = "Stop";
                                    System.Threading.Thread.Sleep(SleepTime);
                                    Path4.Style = StyleResource;
                                    Path4.Tag = "Start";
                                }
                                break;
                            case 2:
                                Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    Path1.Tag = "Stop";
                                    System.Threading.Thread.Sleep(SleepTime);
                                    Path1.Style = StyleResource;
                                    Path1.Tag = "Start";
                                }
                                break;
                            case 3:
                                Path3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    Path3.Tag = "Stop";
                                    System.Threading.Thread.Sleep(SleepTime);
                                    Path3.Style = StyleResource;
                                    Path3.Tag = "Start";
                                }
                                break;
                        }
                    }
                }
            }
        }
    }
}
