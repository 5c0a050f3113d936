/*
 * Runs a WPF panel of seven selectable regions, each a radio button paired with a highlight
 * rectangle, and previews a color effect on a set of path shapes. Radio button events write the
 * region index into shared static fields of MainData and then call host-supplied delegates; the
 * host can then call SetMouseEnterStyle, SetMouseLeaveStyle or SetCheckedStyle, which read those
 * same fields back to change rectangle opacity and check state. SetStyleEffect turns a style index
 * into a resource name from ItemStylesName and either starts storyboards held in Array_Storyboard
 * or applies a Style to the paths. The Animations flag carries state between calls so that a later
 * request first resets the paths left by an earlier storyboard or music style. The three callbacks
 * must be assigned before the user hovers over or checks a button.
 */
#pragma warning disable 1591

namespace UC_Dynamic.Animation_MB {
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    using System.Windows.Shapes;
    
    
    /// <summary>
    /// UC_Panel_7B85_1_B450
    /// </summary>
    public partial class UC_Panel_7B85_1_B450 : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        /// <summary>
        /// Storyboards started by SetStyleEffect. When a style runs per area, slots 0 to 4 match
        /// areas 0 to 4. Single-storyboard animations use slot 0 only. Entries remain after Stop,
        /// so every reset loops over all five slots and skips nulls.
        /// </summary>
        private System.Windows.Media.Animation.Storyboard[] Array_Storyboard = new System.Windows.Media.Animation.Storyboard[5];
        /// <summary>
        /// Set true once a storyboard animation or a music style has been set up. A later
        /// Lighting/Rainbow or Animation_ request sees the flag and first stops all storyboards,
        /// then returns the eight main paths to a red fill with the Animation_NoAnimation style.
        /// </summary>
        private bool Animations = false;

        /// <summary>
        /// Style found for the most recent Animation_ request. It is null when that name has no
        /// Style resource; in that case the paths still get the color, but their style is not
        /// changed.
        /// </summary>
        private System.Windows.Style StyleResource;

        /// <summary>
        /// listRest and listRadio are parallel lists: entry i of each belongs to one region, in the
        /// order the constructor adds them. For example, index 6 is Rect7 together with
        /// JCORSAIR_STRIP.
        /// </summary>
        private System.Collections.Generic.List<System.Windows.Shapes.Rectangle> listRest = new System.Collections.Generic.List<System.Windows.Shapes.Rectangle>();
        private System.Collections.Generic.List<System.Windows.Controls.RadioButton> listRadio = new System.Collections.Generic.List<System.Windows.Controls.RadioButton>();

        /// <summary>
        /// Milliseconds the calling thread is blocked by Thread.Sleep at several steps of
        /// SetStyleEffect.
        /// </summary>
        private int SleepTime = 10;

        /// <summary>
        /// Indexed by the style index passed to SetStyleEffect, so the order matters. Names
        /// beginning with "Animations" select storyboard resources; the rest select Style
        /// resources. Some names repeat: 11, 12 and 14 give Animation_MusicPOP, 13 and 15 give
        /// Animation_Music, and 1 and 27 give Animations_ColorRing.
        /// </summary>
        private string[] ItemStylesName = new string[] {
                "Animation_Off",
                "Animations_ColorRing",
                "Animations_Meteor",
                "Animations_Stack",
                "Animation_Breathing",
                "Animation_Flashing" ,
                "Animation_Doubleflashing",
                "Animation_NoAnimation",
                "Animations_Lighting",
                "Animation_CPUTemp",
                "Animation_Random" ,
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
                "Animations_ColorRing"};

        /// <summary>
        /// Fills the two parallel lists after InitializeComponent has created the named elements.
        /// Each radio button then gets its list position as a Tag, and all seven share the same
        /// three event handlers.
        /// </summary>
        public UC_Panel_7B85_1_B450()
        {
            this.InitializeComponent();
            this.listRest.Add(this.Rect1);
            this.listRest.Add(this.Rect2);
            this.listRest.Add(this.Rect3);
            this.listRest.Add(this.Rect4);
            this.listRest.Add(this.Rect5);
            this.listRest.Add(this.Rect6);
            this.listRest.Add(this.Rect7);
            this.listRadio.Add(this.TOPRIGHT);
            this.listRadio.Add(this.PCHRIGHT);
            this.listRadio.Add(this.PCHLEFT);
            this.listRadio.Add(this.JRGB1);
            this.listRadio.Add(this.JRGB2);
            this.listRadio.Add(this.JRAINBOW);
            this.listRadio.Add(this.JCORSAIR_STRIP);
            for (int i = 0; i < this.listRadio.Count; i++)
            {
                // The Tag holds the index as text, for example "6" for JCORSAIR_STRIP;
                // Convert.ToInt32 in the mouse handlers turns it back into the list index.
                this.listRadio[i].Tag = i.ToString();
                this.listRadio[i].MouseEnter += this.UC_Panel_7B85_1_B450_MouseEnter;
                this.listRadio[i].MouseLeave += this.UC_Panel_7B85_1_B450_MouseLeave;
                this.listRadio[i].Checked += this.UC_Panel_7B85_1_B450_Checked;
            }
        }

        /// <summary>
        /// Maps the checked button's Name to a region index 0 to 6, stores it in
        /// MainData.iCheckedCallBackIndex, and calls the host through CheckedCallback so it can
        /// read that field. Invoking the delegate while it is still null throws
        /// NullReferenceException.
        /// </summary>
        private void UC_Panel_7B85_1_B450_Checked(object sender, RoutedEventArgs e)
        {
            switch ((sender as System.Windows.Controls.RadioButton).Name)
            {
                case "TOPRIGHT":
                    MainData.iCheckedCallBackIndex = 0;
                    this.CheckedCallback.Invoke();
                    break;

                case "PCHRIGHT":
                    MainData.iCheckedCallBackIndex = 1;
                    this.CheckedCallback.Invoke();
                    break;

                case "PCHLEFT":
                    MainData.iCheckedCallBackIndex = 2;
                    this.CheckedCallback.Invoke();
                    break;

                case "JRGB1":
                    MainData.iCheckedCallBackIndex = 3;
                    this.CheckedCallback.Invoke();
                    break;

                case "JRGB2":
                    MainData.iCheckedCallBackIndex = 4;
                    this.CheckedCallback.Invoke();
                    break;

                case "JRAINBOW":
                    MainData.iCheckedCallBackIndex = 5;
                    this.CheckedCallback.Invoke();
                    break;

                case "JCORSAIR_STRIP":
                    // JCORSAIR_STRIP reports unless the stored index is 7 to 9. Such an index is
                    // kept and the host is not called.
                    if (MainData.iCheckedCallBackIndex <= 6 || MainData.iCheckedCallBackIndex > 9)
                    {
                        // SetCheckedStyle checks this button for any stored index from 6 to 9.
                        // Checking a button that was unchecked raises Checked and re-enters this
                        // handler, and the guard keeps an index of 7 to 9 instead of collapsing it
                        // to 6.
                        MainData.iCheckedCallBackIndex = 6;
                        this.CheckedCallback.Invoke();
                    }
                    break;

                // Reached only by a button whose Name matches none of the cases above; it stores 6
                // and does not call the host.
                default:
                    MainData.iCheckedCallBackIndex = 6;
                    break;
            }
        }

        private void UC_Panel_7B85_1_B450_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Parses the Tag set in the constructor; for example, leaving JRGB1 stores 3.
            // MouseLeaveCallback is then invoked with no arguments, and its result is ignored.
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as System.Windows.Controls.RadioButton).Tag);
            this.MouseLeaveCallback.Invoke();
        }

        private void UC_Panel_7B85_1_B450_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Mirrors the leave handler for MouseEnter, storing the index that SetMouseEnterStyle
            // later reads back.
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as System.Windows.Controls.RadioButton).Tag);
            this.MouseEnterCallback.Invoke();
        }

        /// <summary>
        /// Dims the hovered region's rectangle to opacity 0.2. Indices 6 to 9 all map to the
        /// seventh rectangle, so 8 lights listRest[6]. Indices above 9 change nothing.
        /// </summary>
        public void SetMouseEnterStyle()
        {
            if (MainData.iEnterCallBackIndex <= 9)
            {
                if (MainData.iEnterCallBackIndex >= 6)
                {
                    this.listRest[6].Opacity = 0.2;
                }
                else
                {
                    this.listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
                }
            }
        }

        /// <summary>
        /// Restores a rectangle after the pointer leaves: 0.1 when its radio button is checked, so
        /// the selection stays marked, and 0 otherwise. Indices 6 to 9 again fold onto index 6, and
        /// indices above 9 are ignored.
        /// </summary>
        public void SetMouseLeaveStyle()
        {
            if (MainData.iLeaveCallBackIndex <= 9)
            {
                if (MainData.iLeaveCallBackIndex >= 6)
                {
                    if (this.listRadio[6].IsChecked.Value)
                    {
                        this.listRest[6].Opacity = 0.1;
                    }
                    else
                    {
                        this.listRest[6].Opacity = 0;
                    }
                }
                else
                {
                    if (this.listRadio[MainData.iLeaveCallBackIndex].IsChecked.Value)
                    {
                        this.listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
                    }
                    else
                    {
                        this.listRest[MainData.iLeaveCallBackIndex].Opacity = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the radio button for the stored index; an index above 9 instead clears everything
        /// through ClearAllRect. Checking a button that was unchecked raises its Checked event, so
        /// this call re-enters the Checked handler and, through it, CheckedCallback.
        /// </summary>
        public void SetCheckedStyle()
        {
            if (MainData.iCheckedCallBackIndex <= 9)
            {
                if (MainData.iCheckedCallBackIndex >= 6)
                {
                    this.listRadio[6].IsChecked = true;
                }
                else
                {
                    this.listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
                }
                // Runs after the check, so any opacity left by hovering is reset to 0 on all seven
                // rectangles, including the one just selected.
                foreach (Rectangle item in this.listRest)
                {
                    item.Opacity = 0;
                }
            }
            else
            {
                this.ClearAllRect();
            }
        }

        /// <summary>
        /// The three callbacks are Func&lt;object&gt; hooks that the handlers call with no
        /// arguments, discarding the result. All three must be set before the user hovers over or
        /// checks a button.
        /// </summary>
        public System.Func<object> MouseEnterCallback
        {
            get { return this.mouse_enter_Callback; }
            set { this.mouse_enter_Callback = value; }
        }

        public System.Func<object> MouseLeaveCallback
        {
            get { return this.mouse_leave_Callback; }
            set { this.mouse_leave_Callback = value; }
        }

        public System.Func<object> CheckedCallback
        {
            get { return this.checked_Callback; }
            set { this.checked_Callback = value; }
        }

        private System.Func<object> mouse_enter_Callback;
        private System.Func<object> mouse_leave_Callback;
        private System.Func<object> checked_Callback;

        /// <summary>
        /// Resets every region: all rectangles become transparent and all buttons are unchecked.
        /// Setting IsChecked to false raises Unchecked, not Checked, so the Checked handler is not
        /// re-entered.
        /// </summary>
        public void ClearAllRect()
        {
            foreach (Rectangle item in this.listRest)
            {
                item.Opacity = 0;
            }
            foreach (System.Windows.Controls.RadioButton item in this.listRadio)
            {
                item.IsChecked = false;
            }
        }

        /// <summary>
        /// Shows style In_StyleIndex in the color held in bytes 0 to 2 of In_ColorValue (red,
        /// green, blue), either on every area or on one area. Resources are looked up with
        /// TryFindResource, so a missing name yields null, and the step that needs it is skipped
        /// instead of throwing.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea,int In_Area , int In_StyleIndex , byte[] In_ColorValue)
        {
            // Area 8 with index 14 (Animation_MusicPOP) becomes index 27 (Animations_ColorRing),
            // so it passes the area check that follows.
            if (In_Area == 8 && In_StyleIndex == 14)
            {
                In_StyleIndex = 27;
            }
            // Areas above 4 are accepted only for index 27, whose path never indexes
            // Array_Storyboard by area, so five slots are enough. Example: area 6 with index 8
            // returns at once and changes nothing.
            if (In_Area > 4 && In_StyleIndex != 27)
            {
                return;
            }
            // Each accepted call starts with the main canvas visible and the five alternative
            // canvases hidden. The animation branch below may swap one of them back in.
            this.Main_Canvas.Visibility = System.Windows.Visibility.Visible;
            this.Marquee.Visibility = System.Windows.Visibility.Hidden;
            this.Planetary.Visibility = System.Windows.Visibility.Hidden;
            this.DoubleMeteor.Visibility = System.Windows.Visibility.Hidden;
            this.Energy.Visibility = System.Windows.Visibility.Hidden;
            this.Stack.Visibility = System.Windows.Visibility.Hidden;
            // Pure black (0, 0, 0) sets alpha to 0, so black is drawn fully transparent; any other
            // color is opaque. In_ColorValue must hold at least three bytes.
            byte A = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                A = 0;
            }
            // This is a prefix test: IndexOf returns 0 only when the name starts with
            // "Animations". So "Animation_Off", which lacks the s, goes to the Style branch
            // further down.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                System.Threading.Thread.Sleep(this.SleepTime);

                // Of the names in ItemStylesName, only Animations_Meteor (index 2) passes this
                // exclusion list. It alone gets a solid fill on all nine paths before its
                // storyboard starts in slot 0.
                if (!ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") &&
                !ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") 
                && !ItemStylesName[In_StyleIndex].Equals("Animations_ColorRing")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_Stack")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_Planetary")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_DoubleMeteor")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_Energy")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Blink")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Clock")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorPulse")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorShift")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorWave")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Marquee")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_RainbowWave")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Visor")
                    )
                {
                    this.Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path4.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path5.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path6.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path_jrgb1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path_jrgb2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path_marquee_colorwave_visor_doublemeteor_planetary.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }
                // Lighting and Rainbow use one storyboard per area, named with a numeric suffix.
                // For example, index 8 on all areas loads Animations_Lighting_0 through
                // Animations_Lighting_4.
                if (ItemStylesName[In_StyleIndex].Equals ("Animations_Lighting") || ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow"))
                {
                    // Tears down a previous animation before new storyboards start. All slots are
                    // stopped, each path's Tag becomes "Stop", the fill becomes opaque red and the
                    // style Animation_NoAnimation, and the Tag then becomes "Start". Clearing the
                    // flag means this reset runs only once.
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
                        this.Path4.Tag = "Stop";
                        this.Path5.Tag = "Stop";
                        this.Path6.Tag = "Stop";
                        this.Path_jrgb1.Tag = "Stop";
                        this.Path_jrgb2.Tag = "Stop";

                        this.Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        this.Path2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        this.Path3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        this.Path4.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        this.Path5.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        this.Path6.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        this.Path_jrgb1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        this.Path_jrgb2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));


                        this.Path1.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                        this.Path2.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                        this.Path3.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                        this.Path4.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                        this.Path5.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                        this.Path6.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                        this.Path_jrgb1.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                        this.Path_jrgb2.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                        this.Path1.Tag = "Start";
                        this.Path2.Tag = "Start";
                        this.Path3.Tag = "Start";
                        this.Path4.Tag = "Start";
                        this.Path5.Tag = "Start";
                        this.Path6.Tag = "Start";
                        this.Path_jrgb1.Tag = "Start";
                        this.Path_jrgb2.Tag = "Start";
                        this.Animations = false;
                    }
                    if (In_AllArea)
                    {
                        // Every slot is overwritten. A slot becomes null when its suffixed
                        // resource does not exist, and later stop loops skip it.
                        for (int i = 0; i < this.Array_Storyboard.Length; i++)
                        {
                            this.Array_Storyboard[i] = this.TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i.ToString()) as Storyboard;
                            if (this.Array_Storyboard[i] != null)
                            {
                                this.Array_Storyboard[i].Begin();
                            }
                        }
                    }
                    else
                    {
                        // Only the paths of the chosen area get Tag "Stop" before its storyboard
                        // starts. Area 0 covers Path3 to Path6, 1 is Path2, 2 is Path1, and 3 and
                        // 4 are the two jrgb paths. In_Area is at most 4 here, because only index
                        // 27 passes with a higher area.
                        switch (In_Area)
                        {
                            case 0:
                                this.Path3.Tag = "Stop";
                                this.Path4.Tag = "Stop";
                                this.Path5.Tag = "Stop";
                                this.Path6.Tag = "Stop";
                                break;
                            case 1:
                                this.Path2.Tag = "Stop";
                                break;
                            case 2:
                                this.Path1.Tag = "Stop";
                                break;
                            case 3:
                                this.Path_jrgb1.Tag = "Stop";
                                break;
                            case 4:
                                this.Path_jrgb2.Tag = "Stop";
                                break;
                            default:
                                break;
                        }
                        this.Array_Storyboard[In_Area] = this.TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as Storyboard;
                        if (this.Array_Storyboard[In_Area] != null)
                        {
                            this.Array_Storyboard[In_Area].Begin();
                        }
                    }
                }
                else
                {
                    if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
                    {
                        for (int i = 0; i < this.Array_Storyboard.Length; i++)
                        {
                            this.Array_Storyboard[i] = this.TryFindResource("Animations_Rainbow_" + i.ToString()) as Storyboard;
                            if (this.Array_Storyboard[i] != null)
                            {
                                this.Array_Storyboard[i].Begin();
                            }
                        }
                    }
                    else
                    {                       
                        // For single-storyboard animations, all five slots are stopped first, so
                        // nothing from an earlier per-area run keeps playing. The flag is then
                        // set, so the next Lighting/Rainbow or Style request resets the paths.
                        for (int i = 0; i < this.Array_Storyboard.Length; i++)
                        {
                            if (this.Array_Storyboard[i] != null)
                            {
                                this.Array_Storyboard[i].Stop();
                            }
                        }
                        this.Animations = true;
                        // Four names draw on their own canvas instead of Main_Canvas. Stack,
                        // Energy and JCORSAIR_Marquee also recolor their shapes, some with a solid
                        // brush and some with a radial gradient running from the color to
                        // transparent. Planetary and DoubleMeteor only switch canvases, and any
                        // other name keeps Main_Canvas.
                        switch (ItemStylesName[In_StyleIndex])
                        {
                            case "Animations_Stack":
                                this.Main_Canvas.Visibility = System.Windows.Visibility.Hidden;
                                this.Stack.Visibility = System.Windows.Visibility.Visible;
                                this._1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));


                                this.path_Marquee_30.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                this.path_Marquee_31.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]),System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                this.path_Marquee_32.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                this.path_Marquee_33.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                this.path_Marquee_34.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                this.path_Marquee_35.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));


                                this._3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                break;
                            case "Animations_Planetary":
                                this.Main_Canvas.Visibility = System.Windows.Visibility.Hidden;
                                this.Planetary.Visibility = System.Windows.Visibility.Visible;
                                break;
                            case "Animations_DoubleMeteor":
                                this.Main_Canvas.Visibility = System.Windows.Visibility.Hidden;
                                this.DoubleMeteor.Visibility = System.Windows.Visibility.Visible;
                                break;
                            case "Animations_Energy":
                                this.Main_Canvas.Visibility = System.Windows.Visibility.Hidden;
                                this.Energy.Visibility = System.Windows.Visibility.Visible;

                                this.path_Marquee_6.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));


                                this.path_Marquee_10.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                this.path_Marquee_13.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                this.path_Marquee_16.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                this.path_Marquee_17.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));

                                this.path_Marquee_18.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                this.path_Marquee_20.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));


                                this.path_Marquee_24.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                            case "Animations_JCORSAIR_Marquee":
                                this.Main_Canvas.Visibility = System.Windows.Visibility.Hidden;
                                this.Marquee.Visibility = System.Windows.Visibility.Visible;
                                this.path_Marquee_1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));


                                this.path_Marquee_2.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                this.path_Marquee_3.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));

                                this.path_Marquee_4.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                this.path_Marquee_5.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                this.path_Marquee_7.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                this.path_Marquee_8.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));

                                this.path_Marquee_9.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                this.path_Marquee_11.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                this.path_Marquee_12.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));

                                this.path_Marquee_14.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                this.path_Marquee_15.Fill = new RadialGradientBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]), System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
                                break;
                        }

                        // The storyboard resource carries the bare style name and always goes into
                        // slot 0. Slots 1 to 4 keep whatever they held, now stopped.
                        this.Array_Storyboard[0] = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                    }
                }

            }
            else
            {
                // When the name is missing or is not a Style, StyleResource becomes null. Colors
                // are still applied below, but path styles are left unchanged.
                this.StyleResource = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
                // Runs the same teardown as the Lighting/Rainbow branch, and only when a
                // storyboard animation or a music style was active last.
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
                    this.Path4.Tag = "Stop";
                    this.Path5.Tag = "Stop";
                    this.Path6.Tag = "Stop";
                    this.Path_jrgb1.Tag = "Stop";
                    this.Path_jrgb2.Tag = "Stop";

                    this.Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    this.Path2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    this.Path3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    this.Path4.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    this.Path5.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    this.Path6.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    this.Path_jrgb1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    this.Path_jrgb2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));


                    this.Path1.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                    this.Path2.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                    this.Path3.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                    this.Path4.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                    this.Path5.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                    this.Path6.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                    this.Path_jrgb1.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                    this.Path_jrgb2.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                    this.Path1.Tag = "Start";
                    this.Path2.Tag = "Start";
                    this.Path3.Tag = "Start";
                    this.Path4.Tag = "Start";
                    this.Path5.Tag = "Start";
                    this.Path6.Tag = "Start";
                    this.Path_jrgb1.Tag = "Start";
                    this.Path_jrgb2.Tag = "Start";
                    this.Animations = false;
                }
                // Music styles always cover every area, whatever In_AllArea and In_Area say, and
                // they set the flag so the next request resets the paths first. Example: index 13
                // with area 2 still recolors all eight paths.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    this.Animations = true;
                    In_AllArea = true;
                }

                if (In_AllArea)
                {
                    // Storyboards are stopped and every path is tagged "Stop", then the thread
                    // waits SleepTime, before the recolor and style change. If StyleResource is
                    // null, the paths keep their old style and their Tag stays "Stop".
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
                    this.Path4.Tag = "Stop";
                    this.Path5.Tag = "Stop";
                    this.Path6.Tag = "Stop";
                    this.Path_jrgb1.Tag = "Stop";
                    this.Path_jrgb2.Tag = "Stop";
                    System.Threading.Thread.Sleep(this.SleepTime);
                    this.Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path4.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path5.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path6.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path_jrgb1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Path_jrgb2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (this.StyleResource != null)
                    {
                        this.Path1.Style = this.StyleResource;
                        this.Path2.Style = this.StyleResource;
                        this.Path3.Style = this.StyleResource;
                        this.Path4.Style = this.StyleResource;
                        this.Path5.Style = this.StyleResource;
                        this.Path6.Style = this.StyleResource;
                        this.Path_jrgb1.Style = this.StyleResource;
                        this.Path_jrgb2.Style = this.StyleResource;
                        this.Path1.Tag = "Start";
                        this.Path2.Tag = "Start";
                        this.Path3.Tag = "Start";
                        this.Path4.Tag = "Start";
                        this.Path5.Tag = "Start";
                        this.Path6.Tag = "Start";
                        this.Path_jrgb1.Tag = "Start";
                        this.Path_jrgb2.Tag = "Start";
                    }
                }
                else
                {
                    // The per-area update uses the same area-to-path mapping as the Lighting
                    // branch, and a negative area changes no path. Only that area's slot is
                    // stopped, so storyboards in other slots keep running.
                    if (In_Area > -1)
                    {
                        if (this.Array_Storyboard[In_Area] != null)
                        {
                            this.Array_Storyboard[In_Area].Stop();
                        }
                        switch (In_Area)
                        {
                            case 0:
                                this.Path3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Path4.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Path5.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Path6.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                // Area 0 updates four paths at once. In every area case, the Tag
                                // goes to "Stop", the thread sleeps SleepTime, and then the style
                                // is applied and the Tag goes to "Start".
                                if (this.StyleResource != null)
                                {
                                    this.Path3.Tag = "Stop";
                                    this.Path4.Tag = "Stop";
                                    this.Path5.Tag = "Stop";
                                    this.Path6.Tag = "Stop";
                                    System.Threading.Thread.Sleep(this.SleepTime);
                                    this.Path3.Style = this.StyleResource;
                                    this.Path4.Style = this.StyleResource;
                                    this.Path5.Style = this.StyleResource;
                                    this.Path6.Style = this.StyleResource;
                                    this.Path3.Tag = "Start";
                                    this.Path4.Tag = "Start";
                                    this.Path5.Tag = "Start";
                                    this.Path6.Tag = "Start";
                                }
                                break;
                            case 1:
                                this.Path2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (this.StyleResource != null)
                                {
                                    this.Path2.Tag = "Stop";
                                    System.Threading.Thread.Sleep(this.SleepTime);
                                    this.Path2.Style = this.StyleResource;
                                    this.Path2.Tag = "Start";
                                }
                                break;
                            case 2:
                                this.Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (this.StyleResource != null)
                                {
                                    this.Path1.Tag = "Stop";
                                    System.Threading.Thread.Sleep(this.SleepTime);
                                    this.Path1.Style = this.StyleResource;
                                    this.Path1.Tag = "Start";
                                }
                                break;
                            case 3:
                                this.Path_jrgb1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (this.StyleResource != null)
                                {
                                    this.Path_jrgb1.Tag = "Stop";
                                    System.Threading.Thread.Sleep(this.SleepTime);
                                    this.Path_jrgb1.Style = this.StyleResource;
                                    this.Path_jrgb1.Tag = "Start";
                                }
                                break;
                            case 4:
                                this.Path_jrgb2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (this.StyleResource != null)
                                {
                                    this.Path_jrgb2.Tag = "Stop";
                                    System.Threading.Thread.Sleep(this.SleepTime);
                                    this.Path_jrgb2.Style = this.StyleResource;
                                    this.Path_jrgb2.Tag = "Start";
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
}

#pragma warning restore 1591
