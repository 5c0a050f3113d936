/*
 * Drives a WPF panel with six selectable connector buttons and three lit areas, drawn by Path2,
 * Path4 and Path3. Button hover and check events write an index into shared MainData fields and
 * then invoke a host-supplied callback. The public Set...Style methods read those same fields to
 * set the highlight rectangles and the checked state, so each one depends on its field having been
 * written first. SetStyleEffect maps a style index through ItemStylesName to a named resource:
 * either a Storyboard started per area or for the whole panel, or a Style applied to the area
 * paths together with a colour fill. The Animations flag and the three-slot Array_Storyboard carry
 * state between calls, so a later call can stop running storyboards and reset the paths before
 * applying something new.
 */
#pragma warning disable 1591

namespace UC_Dynamic.Animation_MB {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    using System.Collections.Generic;
    using System.Threading;

    public partial class UC_Panel_7C36_1_X570 : UserControl {
        /// <summary>
        /// Set when a full-panel animation or a music style was last applied; the next
        /// SetStyleEffect call that finds it true stops every storyboard and resets the three area
        /// paths to opaque red with the Animation_NoAnimation style before applying the new effect.
        /// </summary>
        private bool Animations = false;
        /// <summary>
        /// One storyboard slot per area, indexed 0 to 2 like In_Area; slot 0 is also reused for the
        /// single storyboard of the other-animations branch, so starting one replaces whatever area
        /// 0 held.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[3];
        /// <summary>
        /// Highlight rectangles in the same order as listRadio, so index i of one list pairs with
        /// index i of the other.
        /// </summary>
        private List<Rectangle> listRest = new List<Rectangle>();
        private List<RadioButton> listRadio = new List<RadioButton>();
        /// <summary>
        /// Milliseconds that Thread.Sleep blocks the calling thread at several points in
        /// SetStyleEffect.
        /// </summary>
        private int SleepTime = 10;


        /// <summary>
        /// Set by the non-animation branch of SetStyleEffect; it is null when no resource of that
        /// name is found, and the paths then keep their old style.
        /// </summary>
        private Style StyleResource;



        public UC_Panel_7C36_1_X570()
        {
            InitializeComponent();
            // Six entries each; index 5 is the last one and is also the target for every index
            // from 5 to 8 in the Set...Style methods.
            listRest.Add(Rect1); listRest.Add(Rect2); listRest.Add(Rect3); listRest.Add(Rect4); listRest.Add(Rect5); listRest.Add(Rect6);
            listRadio.Add(IOCover); listRadio.Add(MysticLight); listRadio.Add(JRGB1); listRadio.Add(JRAINBOW1); listRadio.Add(JRAINBOW2); listRadio.Add(JCORSAIR);
            for (int i = 0; i < listRadio.Count; i++)
            {
                // The tag holds the list position as a string, which the mouse handlers turn back
                // into an int with Convert.ToInt32.
                listRadio[i].Tag = i.ToString();
                listRadio[i].MouseEnter += UC_Panel_7C36_1_X570_MouseEnter;
                listRadio[i].MouseLeave += UC_Panel_7C36_1_X570_MouseLeave;
                listRadio[i].Checked += UC_Panel_7C36_1_X570_Checked;
            }
        }
        /// <summary>
        /// Maps the checked button to an index from 0 to 5 in MainData.iCheckedCallBackIndex, then
        /// invokes CheckedCallback; the callback is invoked without a null check, so it must be
        /// assigned before any button can be checked.
        /// </summary>
        void UC_Panel_7C36_1_X570_Checked(object sender, RoutedEventArgs e)
        {
            switch ((sender as RadioButton).Name)
            {
                case "IOCover":
                    MainData.iCheckedCallBackIndex = 0;
                    CheckedCallback();
                    break;
                case "MysticLight":
                    MainData.iCheckedCallBackIndex = 1;
                    CheckedCallback();
                    break;
                case "JRGB1":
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
                // Indices 6 to 8 are kept when JCORSAIR is checked and no callback is raised.
                // This lets values 6 to 8, which SetCheckedStyle also shows on the JCORSAIR
                // button, survive the Checked event that method raises.
                case "JCORSAIR":
                    if (MainData.iCheckedCallBackIndex <= 5 || MainData.iCheckedCallBackIndex > 8)
                    {
                        MainData.iCheckedCallBackIndex = 5;
                        CheckedCallback();
                    }
                    break;
                // A name outside the six buttons only resets the index and raises no callback.
                default:
                    MainData.iCheckedCallBackIndex = 5;
                    break;
            }
        }
        void UC_Panel_7C36_1_X570_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Both mouse handlers follow the same pattern: store the button's list position in a
            // shared field, then invoke the callback, which must already be assigned.
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseLeaveCallback();
        }
        void UC_Panel_7C36_1_X570_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseEnterCallback();
        }

        /// <summary>
        /// Raises the hover highlight to opacity 0.2. Indexes above 8 are ignored, and 5 to 8 all
        /// land on the sixth rectangle; for example, 7 lights listRest[5].
        /// </summary>
        public void SetMouseEnterStyle()
        {
            if (MainData.iEnterCallBackIndex > 8) return;
            if (MainData.iEnterCallBackIndex >= 5)
                listRest[5].Opacity = 0.2;
            else
                listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
        }
        /// <summary>
        /// Restores the highlight after hover: 0.1 when the matching button is checked, otherwise
        /// 0. It folds 5 to 8 onto index 5 and ignores values above 8, as SetMouseEnterStyle does.
        /// </summary>
        public void SetMouseLeaveStyle()
        {
            if (MainData.iLeaveCallBackIndex > 8) return;
            if (MainData.iLeaveCallBackIndex >= 5)
            {
                if (listRadio[5].IsChecked.Value == true)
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
                if (listRadio[MainData.iLeaveCallBackIndex].IsChecked.Value == true)
                {
                    listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
                }
                else
                {
                    listRest[MainData.iLeaveCallBackIndex].Opacity = 0;
                }
            }
        }
        /// <summary>
        /// Checks the button for MainData.iCheckedCallBackIndex and then hides every highlight;
        /// above 8 it instead clears all highlights and unchecks every button. Setting IsChecked to
        /// true on an unchecked button raises Checked, which re-enters UC_Panel_7C36_1_X570_Checked
        /// and can invoke CheckedCallback again.
        /// </summary>
        public void SetCheckedStyle()
        {
            if (MainData.iCheckedCallBackIndex > 8)
            {
                ClearAllRect(); return;
            }
            if (MainData.iCheckedCallBackIndex >= 5)
            {
                listRadio[5].IsChecked = true;
            }
            else
            {
                listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
            }

            foreach (var item in listRest)
            {
                item.Opacity = 0;
            }
        }

        /// <summary>
        /// Host-supplied hooks that the event handlers invoke after storing the index in MainData;
        /// their return values are ignored.
        /// </summary>
        public Func<object> MouseEnterCallback { get; set; }

        public Func<object> MouseLeaveCallback { get; set; }

        public Func<object> CheckedCallback { get; set; }

        //代码实现 Animations、选择动画
        public void ClearAllRect()//清除选择框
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
        /// Style table for SetStyleEffect, with 30 entries (0 to 29). Names starting with
        /// "Animations" are looked up as Storyboard resources, and the rest as Style resources.
        /// Some names repeat, so several indices reach the same resource; index 29 repeats index 1.
        /// </summary>
        string[] ItemStylesName = new string[]{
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
            "Animations_RainbowDoubleflashing"
            ,"Animations_ColorRing"
        };

        /// <summary>
        /// Applies style In_StyleIndex with the colour given by the first three bytes of
        /// In_ColorValue, read as R, G and B, to one area from 0 to 2 or, when In_AllArea is set,
        /// to all three. Area 0 drives Path2, area 1 drives Path4 and area 2 drives Path3.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Area 7 with style 14 is remapped to 29, Animations_ColorRing; since that style runs
            // through the single-storyboard branch, area 7 never indexes Array_Storyboard.
            if (In_Area == 7 && In_StyleIndex == 14)
            {
                In_StyleIndex = 29;
            }
            // Any other area above 2 stops here, so only areas up to 2, or style 29, go on.
            if (In_Area > 2 && In_StyleIndex != 29) return;

            byte alpha = 255;
            // The colour 0,0,0 becomes fully transparent: {0,0,0} gives ARGB 0,0,0,0, while
            // {255,0,0} gives opaque red.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                alpha = 0;
            }

            // Only the other-animations branch makes the Animation element visible again, so every
            // other path through this method leaves it hidden.
            this.Animation.Visibility = Visibility.Hidden;
            // IndexOf(...) == 0 is a prefix test: "Animations_Meteor" takes this branch, while
            // "Animation_Flashing" does not.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)//设置动画
            {
                Thread.Sleep(SleepTime);
                switch (ItemStylesName[In_StyleIndex])
                {
                    // Only these four animations take the colour, each on its own three paths;
                    // other animation names keep the fills those paths already had.
                    case "Animations_Meteor":
                        Path10.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path11.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path12.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        break;
                    case "Animations_Stack":
                        Path14.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path15.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path16.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                        break;
                    case "Animations_Energy":
                        Path30.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path31.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path32.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                        break;
                    case "Animations_JCORSAIR_Marquee":
                        Path58.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path59.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path60.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        break;
                }

                // Lighting runs per-area storyboards named after the style plus "_" and the area
                // number; for example, area 1 loads "Animations_Lighting_1".
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") || ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow"))//all area
                {
                    // Undoes a previous full-panel animation: stops all slots, paints the three
                    // paths opaque red with the Animation_NoAnimation style, then clears the flag.
                    // Tags go to "Stop" before the style swap and back to "Start" after it, the
                    // same order used wherever a path's style changes.
                    if (Animations)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                            {

                                Array_Storyboard[i].Stop();
                            }
                        }
                        Path2.Tag = "Stop";
                        Path3.Tag = "Stop";
                        Path4.Tag = "Stop";

                        Path2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path3.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path4.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));

                        Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path3.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path4.Style = TryFindResource("Animation_NoAnimation") as Style;

                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";

                        Animations = false;
                    }



                    // Single area: only that area's path is tagged "Stop" and only its slot is
                    // reloaded, so storyboards in the other slots keep running.
                    if (!In_AllArea)
                    {
                        if (In_Area == 0)
                        {
                            Path2.Tag = "Stop";
                        }
                        else if (In_Area == 1)
                        {
                            Path4.Tag = "Stop";
                        }
                        else if (In_Area == 2)
                        {
                            Path3.Tag = "Stop";
                        }
                        // A missing resource leaves the slot null, so nothing starts, and later
                        // Stop loops skip that slot.
                        Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as Storyboard;
                        if (Array_Storyboard[In_Area] != null)
                        {
                            Array_Storyboard[In_Area].Begin();
                        }
                        return;
                    }
                    else
                    {
                        // All areas: slots 0 to 2 are filled from the resources "<name>_0" to
                        // "<name>_2", and each one found is started.
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i.ToString()) as Storyboard;
                            if (Array_Storyboard[i] != null)
                            {

                                Array_Storyboard[i].Begin();
                            }
                        }
                        return;
                    }
                }
                else if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))//all area
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        Array_Storyboard[i] = TryFindResource("Animations_Rainbow" + "_" + i.ToString()) as Storyboard;
                        if (Array_Storyboard[i] != null)
                        {

                            Array_Storyboard[i].Begin();
                        }
                    }
                    return;
                }
                else//other animations
                {
                    // Any other animation takes over the whole panel: the flag is set so the next
                    // call resets the paths, the Animation element is shown, and the storyboard
                    // named exactly as the style replaces slot 0 after the old one is stopped.
                    Animations = true;
                    this.Animation.Visibility = Visibility.Visible;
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
            else//非设置动画
            {
                // Looked up once and reused for every path that is restyled below.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                // The same reset as in the Lighting branch, so a running full-panel animation is
                // cleared before a static style is drawn.
                if (Animations)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                        {
                            Array_Storyboard[i].Stop();
                        }
                    }
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";

                    Path2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));

                    Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path3.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path4.Style = TryFindResource("Animation_NoAnimation") as Style;

                    Path2.Tag = "Start";
                    Path3.Tag = "Start";
                    Path4.Tag = "Start";

                    Animations = false;
                }



                // Music styles always cover all three areas and set the flag, so the next call
                // runs the reset above before anything else.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    Animations = true;
                    In_AllArea = true;
                }


                // All areas: stops every slot, recolours all three paths and applies the style. If
                // StyleResource is null, the tags stay "Stop" and the old style remains.
                if (In_AllArea)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                        {
                            Array_Storyboard[i].Stop();
                        }
                    }
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    Thread.Sleep(SleepTime);
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                    if (StyleResource != null)
                    {
                        Path2.Style = StyleResource;
                        Path3.Style = StyleResource;
                        Path4.Style = StyleResource;
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                    }
                    return;

                }
                else if (In_Area > -1)
                {
                    // One area: only its own slot is stopped, so storyboards in the other areas
                    // keep running. An In_Area of -1 with In_AllArea false changes nothing here.
                    if (Array_Storyboard[In_Area] != null)
                    {
                        Array_Storyboard[In_Area].Stop();
                    }
                    // The fill is set even when no style is found; the style swap itself sits
                    // between the "Stop" and "Start" tags with a short sleep, as in the all-area
                    // case.
                    if (In_Area == 0)
                    {
                        Path2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        if (StyleResource != null)
                        {
                            Path2.Tag = "Stop";
                            Thread.Sleep(SleepTime);
                            Path2.Style = StyleResource;
                            Path2.Tag = "Start";
                        }

                    }
                    else if (In_Area == 1)
                    {
                        Path4.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        if (StyleResource != null)
                        {
                            Path4.Tag = "Stop";
                            Thread.Sleep(SleepTime);
                            Path4.Style = StyleResource;
                            Path4.Tag = "Start";
                        }

                    }
                    else if (In_Area == 2)
                    {
                        Path3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        if (StyleResource != null)
                        {
                            Path3.Tag = "Stop";
                            Thread.Sleep(SleepTime);
                            Path3.Style = StyleResource;
                            Path3.Tag = "Start";
                        }

                    }
                }

            }
        }
    }
}

#pragma warning restore 1591
