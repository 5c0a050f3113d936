/*
 * Drives a WPF panel where seven radio buttons mark selectable areas, seven rectangles show hover
 * and selection highlights, and a set of Path shapes is colored and animated. Button events write
 * an area index into shared MainData fields and then invoke a host-supplied callback. The host is
 * expected to call back into the Set...Style methods, which read those same MainData fields to
 * change rectangle opacity or check a button. SetStyleEffect maps a style index to a resource name
 * and then either starts storyboards found by that name or assigns a Style to the paths, with each
 * Fill built from an RGB array. The Animations flag and the five-slot storyboard array carry state
 * from one call to the next, so a later call can stop what an earlier one started.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;


namespace UC_Dynamic.Animation_MB
{
    public partial class UC_Panel_7B92_1_X399 : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Set true when a whole-panel storyboard or a music style starts. While it is true, the
        /// next Lighting call or Style-based call first stops every storyboard, resets the seven
        /// main paths to opaque red with the Animation_NoAnimation style, and clears the flag.
        /// </summary>
        private bool Animations = false;
        /// <summary>
        /// Style found by name in the Style-based branch of SetStyleEffect. If no resource has that
        /// name it stays null, so the paths get their new Fill but keep their previous Style and
        /// Tag.
        /// </summary>
        private Style StyleResource = null;
        /// <summary>
        /// One slot per area 0 to 4; slot i holds the storyboard named "&lt;style&gt;_i" for
        /// per-area animations. Slot 0 is also reused for a whole-panel storyboard named by the
        /// style alone.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[5];
        /// <summary>
        /// Highlight rectangles, kept in the same order as listRadio so that index i pairs
        /// rectangle i with radio button i.
        /// </summary>
        private List<Rectangle> listRest = new List<Rectangle>();
        private List<RadioButton> listRadio = new List<RadioButton>();
        /// <summary>
        /// Milliseconds the calling thread is blocked at each pause in SetStyleEffect, between
        /// marking paths "Stop" and applying new fills or styles.
        /// </summary>
        private int SleepTime = 10;
        /// <summary>
        /// Indexed by the style index passed to SetStyleEffect, so an index outside 0 to 27 throws.
        /// Names that start with "Animations" are handled as storyboards and the others as Styles.
        /// Several indices share a name: 11, 12 and 14 are the same, 13 and 15 are the same, and 27
        /// repeats 1.
        /// </summary>
        private string[] ItemStylesName =
        {
            "Animation_Off",//0
            "Animations_ColorRing", //1
            "Animations_Meteor", //2
            "Animations_Stack", //3
            "Animation_Breathing", //4
            "Animation_Flashing", //5
            "Animation_Doubleflashing", //6
            "Animation_NoAnimation", //7
            "Animations_Lighting", //8
            "Animation_CPUTemp", //9
            "Animation_Random", //10
            "Animation_MusicPOP", //11
            "Animation_MusicPOP", //12
            "Animation_Music", //13
            "Animation_MusicPOP", //14
            "Animation_Music", //15
            "Animations_Planetary",//16
            "Animations_DoubleMeteor",//17
            "Animations_Energy",//18
            "Animations_JCORSAIR_Blink",//19
            "Animations_JCORSAIR_Clock",//20
            "Animations_JCORSAIR_ColorPulse",//21
            "Animations_JCORSAIR_ColorShift",//22
            "Animations_JCORSAIR_ColorWave",//23
            "Animations_JCORSAIR_Marquee",//24
            "Animations_JCORSAIR_RainbowWave",//25
            "Animations_JCORSAIR_Visor",//26
            "Animations_ColorRing"//27
        };
        #region "Property"
        /// <summary>
        /// The three callbacks are invoked with no null check, so all three must be assigned before
        /// the first mouse event or check. Their return values are ignored; the handlers only pass
        /// data through the MainData index fields.
        /// </summary>
        public Func<object> MouseEnterCallback { get; set; }
        public Func<object> MouseLeaveCallback { get; set; }
        public Func<object> CheckedCallback { get; set; }
        #endregion
        public UC_Panel_7B92_1_X399()
        {
            InitializeComponent();
            // Rect1 to Rect7 become indices 0 to 6, which the Set...Style methods use directly.
            listRest.Add(Rect1);
            listRest.Add(Rect2);
            listRest.Add(Rect3);
            listRest.Add(Rect4);
            listRest.Add(Rect5);
            listRest.Add(Rect6);
            listRest.Add(Rect7);

            // This order fixes each button's index: 0 bottom right, 1 PCH, 2 IO cover, 3 and 4 the
            // two JRGB headers, 5 rainbow, 6 strip. The Checked handler and the area switches in
            // SetStyleEffect use the same numbering.
            listRadio.Add(BOTTOMRIGHT);
            listRadio.Add(PCH);
            listRadio.Add(IOCover);
            listRadio.Add(JRGB1);
            listRadio.Add(JRGB2);
            listRadio.Add(JRAINBOW);
            listRadio.Add(JCORSAIR_STRIP);
           
            for (int i = 0; i < listRadio.Count; i++)
            {
                // The index is stored as a string in Tag and read back with Convert.ToInt32 by the
                // mouse handlers. The Checked handler switches on Name instead, and that gives the
                // same number for each button.
                listRadio[i].Tag = i.ToString();
                listRadio[i].MouseEnter += new MouseEventHandler(UC_Panel_7B92_1_X399_MouseEnter);
                listRadio[i].MouseLeave += new MouseEventHandler(UC_Panel_7B92_1_X399_MouseLeave);
                // Checked is also raised when SetCheckedStyle sets IsChecked from code, so this
                // handler and CheckedCallback can run again during that call.
                listRadio[i].Checked += new RoutedEventHandler(UC_Panel_7B92_1_X399_Checked);
            }
        }
        #region "Event"
        /// <summary>
        /// Records which button became checked in MainData.iCheckedCallBackIndex, then lets the
        /// host react through CheckedCallback.
        /// </summary>
        private void UC_Panel_7B92_1_X399_Checked(object sender, RoutedEventArgs e)
        {
            switch ((sender as RadioButton).Name)
            {
                case "BOTTOMRIGHT":
                    MainData.iCheckedCallBackIndex = 0;
                    CheckedCallback();
                    break;
                case "PCH":
                    MainData.iCheckedCallBackIndex = 1;
                    CheckedCallback();
                    break;
                case "IOCover":
                    MainData.iCheckedCallBackIndex = 2;
                    CheckedCallback();
                    break;
                case "JRGB1":
                    MainData.iCheckedCallBackIndex = 3;
                    CheckedCallback();
                    break;
                case "JRGB2":
                    MainData.iCheckedCallBackIndex = 4;
                    CheckedCallback();
                    break;
                case "JRAINBOW":
                    MainData.iCheckedCallBackIndex = 5;
                    CheckedCallback();
                    break;
                case "JCORSAIR_STRIP":
                    // The strip button claims index 6 when the current index is 6 or below, or above
                    // 9 (nothing selected). A value of 7 to 9 stays in place and CheckedCallback is
                    // not called.
                    if (MainData.iCheckedCallBackIndex <= 6 || MainData.iCheckedCallBackIndex > 9)
                    {
                        MainData.iCheckedCallBackIndex = 6;
                        CheckedCallback();
                    }
                    break;
                default:
                    MainData.iCheckedCallBackIndex = (6);
                    break;
            }
        }
        private void UC_Panel_7B92_1_X399_MouseLeave(object sender, MouseEventArgs e)
        {
            // Every button is paired with its index here; the host is expected to follow with
            // SetMouseLeaveStyle, which reads this field.
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseLeaveCallback();
        }
        private void UC_Panel_7B92_1_X399_MouseEnter(object sender, MouseEventArgs e)
        {
            // Stores the hovered button's index for SetMouseEnterStyle before notifying the host.
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseEnterCallback();
        }
        #endregion
        #region "Method"
        /// <summary>
        /// Dims nothing and shows the hover highlight at opacity 0.2. Indices above 9 are ignored,
        /// and 6 to 9 all map onto the seventh rectangle; for example, index 8 lights listRest[6].
        /// A negative index would fail on the list lookup.
        /// </summary>
        public void SetMouseEnterStyle()
        {
            if (MainData.iEnterCallBackIndex > 9)
            {
                return;
            }
            if (MainData.iEnterCallBackIndex >= 6)
            {
                listRest[6].Opacity = 0.2;
            }
            else
            {
                listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
            }
        }
        /// <summary>
        /// Restores the rectangle after hover: 0.1 if its button is checked, otherwise 0. It uses
        /// the same clamping as SetMouseEnterStyle, so for index 7 it checks listRadio[6] and sets
        /// listRest[6].
        /// </summary>
        public void SetMouseLeaveStyle()
        {
            if (MainData.iLeaveCallBackIndex > 9)
            {
                return;
            }
            if (MainData.iLeaveCallBackIndex >= 6)
            {
                if (listRadio[6].IsChecked.Value)
                {
                    listRest[6].Opacity = 0.1;
                }
                else
                { listRest[6].Opacity = 0; }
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
        /// <summary>
        /// Applies the checked index back onto the buttons. An index above 9 means no selection, so
        /// every highlight and every check is cleared.
        /// </summary>
        public void SetCheckedStyle()
        {
            if (MainData.iCheckedCallBackIndex > 9)
            {
                ClearAllRect();
                return;
            }
            if (MainData.iCheckedCallBackIndex >= 6)
            {
                // Indices 6 to 9 all select the strip button. If it was unchecked, this raises
                // Checked, and the handler leaves an index of 7 to 9 unchanged.
                listRadio[6].IsChecked = true;
            }
            else
            {
                listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
            }
            // Every rectangle is zeroed, the newly checked one included; its 0.1 selection level
            // comes back only when SetMouseLeaveStyle runs for it.
            foreach (Rectangle item in listRest)
            {
                item.Opacity = 0;
            }
        }
        /// <summary>
        /// Resets the panel to no highlight and no checked button; SetCheckedStyle uses it for
        /// out-of-range indices.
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
        /// In_ColorValue must hold at least three bytes, read as red, green and blue. In_Area 0 to
        /// 4 selects one area and In_AllArea applies the effect to all of them. In_StyleIndex
        /// indexes ItemStylesName.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            
            // Area 8 with style 14 is turned into style 27 (the color ring), so it passes the area
            // filter below. Style 27 takes the whole-panel storyboard path, which never uses
            // In_Area as an index.
            if (In_Area == 8 && In_StyleIndex == 14)
            {
                In_StyleIndex = 27;
            }
            // Areas above 4 end the call here unless the style is 27. That keeps In_Area within
            // the five storyboard slots in the per-area branches further down.
            if (In_Area > 4 && In_StyleIndex != 27) return;
            byte bAlpha = 255;
            // Pure black is turned into a fully transparent brush. For example, [0,0,0] gives
            // ARGB(0,0,0,0), while [0,0,1] gives ARGB(255,0,0,1).
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                bAlpha = 0;
            }

            // The five marquee paths are colored only for the marquee style. Every other style
            // makes them transparent, so switching away from the marquee hides them.
            if (ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Marquee"))
            {
                Path_marquee1.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                Path_marquee2.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                Path_marquee3.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                Path_marquee4.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                Path_marquee5.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
            }
            else
            {
                Path_marquee1.Fill = System.Windows.Media.Brushes.Transparent;
                Path_marquee2.Fill = System.Windows.Media.Brushes.Transparent;
                Path_marquee3.Fill = System.Windows.Media.Brushes.Transparent;
                Path_marquee4.Fill = System.Windows.Media.Brushes.Transparent;
                Path_marquee5.Fill = System.Windows.Media.Brushes.Transparent;
            }
                
            // A prefix test: "Animations_..." names match, but "Animation_..." names do not,
            // because they lack the plural s, and those fall through to the Style branch.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                System.Threading.Thread.Sleep(SleepTime);
                // Styles in this list keep whatever fills the seven main paths already have. Any
                // other storyboard style, such as Meteor, Stack, Energy or the marquee, first
                // paints all seven paths with the requested color.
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
                    Path_pch.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_iocover1.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_iocover2.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_iocover3.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_bottomright.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_jrgb2.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }
                // Lighting runs per-area storyboards named with a "_0" to "_4" suffix instead of
                // one whole-panel storyboard.
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting")||ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow"))
                {
                    // A whole-panel animation from an earlier call is torn down first, so its
                    // storyboards don't keep driving the paths.
                    if (Animations==true)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                            { Array_Storyboard[i].Stop(); }
                        }
                        // Paths are marked "Stop" before their fill and style are replaced and
                        // "Start" afterwards. The same order is used everywhere in this method.
                        Path_pch.Tag = "Stop";
                        Path_iocover1.Tag = "Stop";
                        Path_iocover2.Tag = "Stop";
                        Path_iocover3.Tag = "Stop";
                        Path_bottomright.Tag = "Stop";
                        Path_jrgb1.Tag = "Stop";
                        Path_jrgb2.Tag = "Stop";

                        Path_pch.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path_iocover1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path_iocover2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path_iocover3.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path_bottomright.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path_jrgb2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));

                        Path_pch.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_iocover1.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_iocover2.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_iocover3.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_bottomright.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_jrgb1.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_jrgb2.Style = TryFindResource("Animation_NoAnimation") as Style;

                        Path_pch.Tag = "Start";
                        Path_iocover1.Tag = "Start";
                        Path_iocover2.Tag = "Start";
                        Path_iocover3.Tag = "Start";
                        Path_bottomright.Tag = "Start";
                        Path_jrgb1.Tag = "Start";
                        Path_jrgb2.Tag = "Start";

                        Animations = false;
                    }
                    if (In_AllArea == true)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            // For Lighting, slot 2 gets the resource "Animations_Lighting_2". A
                            // missing resource leaves that slot null and it is skipped.
                            Array_Storyboard[i] = TryFindResource(ItemStylesName[In_StyleIndex]+"_"+i.ToString()) as Storyboard;
                            if (Array_Storyboard[i] != null)
                            { Array_Storyboard[i].Begin(); }
                        }
                    }
                    else
                    {
                        // Only the chosen area's paths are marked "Stop" before its storyboard
                        // begins. Area 2 covers all three IO cover paths.
                        switch (In_Area)
                        {
                            case 0:
                                Path_bottomright.Tag = "Stop";
                                break;
                            case 1:
                                Path_pch.Tag = "Stop";
                                break;
                            case 2:
                                Path_iocover1.Tag = "Stop";
                                Path_iocover2.Tag = "Stop";
                                Path_iocover3.Tag = "Stop";
                                break;
                            case 3:
                                Path_jrgb1.Tag = "Stop";
                                break;
                            case 4:
                                Path_jrgb2.Tag = "Stop";
                                break;
                        }
                        // The slot for this area is replaced with the area-specific storyboard;
                        // with In_Area 3 the key is "Animations_Lighting_3".
                        Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as Storyboard;
                        if (Array_Storyboard[In_Area] != null)
                        { Array_Storyboard[In_Area].Begin(); }
                    }
                }
                else
                {

                    if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = TryFindResource("Animations_Rainbow_" + i.ToString()) as Storyboard;
                            if (Array_Storyboard[i] != null)
                            { Array_Storyboard[i].Begin(); }
                        }
                        return;
                    }
                    // The flag makes the next Lighting or Style-based call reset the panel. Only
                    // slot 0 is stopped and reused; for example, index 2 loads the storyboard
                    // "Animations_Meteor" into it.
                    Animations = true;
                    if (Array_Storyboard[0] != null)
                    { Array_Storyboard[0].Stop(); }
                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    { Array_Storyboard[0].Begin(); }
                }
            }
            else
            {
                // Looked up before the reset below. A missing Style leaves StyleResource null, and
                // the later steps then change fills only.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
                // The same teardown as in the Lighting branch. It clears the Animations flag,
                // which the music styles may set again just after.
                if (Animations==true)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                        { Array_Storyboard[i].Stop(); }
                    }
                    Path_pch.Tag = "Stop";
                    Path_iocover1.Tag = "Stop";
                    Path_iocover2.Tag = "Stop";
                    Path_iocover3.Tag = "Stop";
                    Path_bottomright.Tag = "Stop";
                    Path_jrgb1.Tag = "Stop";
                    Path_jrgb2.Tag = "Stop";

                    Path_pch.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path_iocover1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path_iocover2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path_iocover3.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path_bottomright.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path_jrgb2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));

                    Path_pch.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_iocover1.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_iocover2.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_iocover3.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_bottomright.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_jrgb1.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_jrgb2.Style = TryFindResource("Animation_NoAnimation") as Style;

                    Path_pch.Tag = "Start";
                    Path_iocover1.Tag = "Start";
                    Path_iocover2.Tag = "Start";
                    Path_iocover3.Tag = "Start";
                    Path_bottomright.Tag = "Start";
                    Path_jrgb1.Tag = "Start";
                    Path_jrgb2.Tag = "Start";

                    Animations = false;
                }


                // The music styles (indices 11 to 15) are always applied to all areas. They also
                // set the flag, so the next call resets the panel first.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music")|| ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    Animations = true;
                    In_AllArea = true;
                }
                if (In_AllArea == true)
                {
                    // Any running storyboard, whether per-area or whole-panel, is stopped before
                    // the Style is applied to every path.
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                        { Array_Storyboard[i].Stop(); }
                    }
                    Path_pch.Tag = "Stop";
                    Path_iocover1.Tag = "Stop";
                    Path_iocover2.Tag = "Stop";
                    Path_iocover3.Tag = "Stop";
                    Path_bottomright.Tag = "Stop";
                    Path_jrgb1.Tag = "Stop";
                    Path_jrgb2.Tag = "Stop";
                    System.Threading.Thread.Sleep(SleepTime);

                    Path_pch.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_iocover1.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_iocover2.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_iocover3.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_bottomright.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_jrgb2.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    // Without a Style the paths keep their "Stop" tag and their earlier Style, and
                    // only the new fill shows.
                    if (StyleResource != null)
                    {
                        Path_pch.Style = StyleResource;
                        Path_iocover1.Style = StyleResource;
                        Path_iocover2.Style = StyleResource;
                        Path_iocover3.Style = StyleResource;
                        Path_bottomright.Style = StyleResource;
                        Path_jrgb1.Style = StyleResource;
                        Path_jrgb2.Style = StyleResource;

                        Path_pch.Tag = "Start";
                        Path_iocover1.Tag = "Start";
                        Path_iocover2.Tag = "Start";
                        Path_iocover3.Tag = "Start";
                        Path_bottomright.Tag = "Start";
                        Path_jrgb1.Tag = "Start";
                        Path_jrgb2.Tag = "Start";
                    }
                }
                else
                {
                    // In_Area is at most 4 here, because larger values returned earlier; a
                    // negative area skips the update entirely.
                    if (In_Area > -1)
                    {
                        // Stops only this area's storyboard, so animations running in the other
                        // areas continue.
                        if (Array_Storyboard[In_Area] != null)
                        { Array_Storyboard[In_Area].Stop(); }
                        switch (In_Area)
                        {
                            case 0:
                                // Area 0 is the bottom-right path, matching button index 0. With
                                // [255,0,0] it becomes opaque red before the Style is applied.
                                Path_bottomright.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    Path_bottomright.Tag = "Stop";
                                    System.Threading.Thread.Sleep(SleepTime);
                                    Path_bottomright.Style = StyleResource;
                                    Path_bottomright.Tag = "Start";
                                }
                                break;
                            case 1:
                                // Area 1 updates only the PCH path.
                                Path_pch.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    Path_pch.Tag = "Stop";
                                    System.Threading.Thread.Sleep(SleepTime);
                                    Path_pch.Style = StyleResource;
                                    Path_pch.Tag = "Start";
                                }
                                break;
                            case 2:
                                // Area 2 spans three paths that always receive the same fill and
                                // Style.
                                Path_iocover1.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path_iocover2.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path_iocover3.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    Path_iocover1.Tag = "Stop";
                                    Path_iocover2.Tag = "Stop";
                                    Path_iocover3.Tag = "Stop";
                                    System.Threading.Thread.Sleep(SleepTime);
                                    Path_iocover1.Style = StyleResource;
                                    Path_iocover2.Style = StyleResource;
                                    Path_iocover3.Style = StyleResource;
                                    Path_iocover1.Tag = "Start";
                                    Path_iocover2.Tag = "Start";
                                    Path_iocover3.Tag = "Start";
                                }
                                break;
                            case 3:
                                // Area 3 is the first JRGB path, matching button index 3.
                                Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    Path_jrgb1.Tag = "Stop";
                                    System.Threading.Thread.Sleep(SleepTime);
                                    Path_jrgb1.Style = StyleResource;
                                    Path_jrgb1.Tag = "Start";
                                }
                                break;
                            case 4:
                                // Area 4 is the second JRGB path; any other value hits no case and
                                // nothing is changed.
                                Path_jrgb2.Fill = new SolidColorBrush(Color.FromArgb(bAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    Path_jrgb2.Tag = "Stop";
                                    System.Threading.Thread.Sleep(SleepTime);
                                    Path_jrgb2.Style = StyleResource;
                                    Path_jrgb2.Tag = "Start";
                                }
                                break;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
