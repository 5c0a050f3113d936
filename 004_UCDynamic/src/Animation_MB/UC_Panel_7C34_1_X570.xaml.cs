/*
 * Drives a WPF panel with six highlight rectangles paired by index with six radio buttons, and
 * paints area effects on three shapes. Hover and check events on the radios write an index into
 * MainData and then invoke a callback that the host assigns. The host is expected to call
 * SetMouseEnterStyle, SetMouseLeaveStyle or SetCheckedStyle, which read those MainData indices
 * back to set rectangle opacity and radio state. SetStyleEffect maps a style index to a resource
 * key in ItemStylesName. It then either starts storyboards or applies a Style and fill colours to
 * the IO, PCH and JRGB shapes, using the Animations flag to tear down an earlier overlay effect
 * first.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7C34_1_X570.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7C34_1_X570 : UserControl
    {

        /// <summary>
        /// True while an overlay storyboard or a music style is running. The next SetStyleEffect
        /// call that takes the Lighting/Rainbow path or the Style path first stops every
        /// storyboard, resets the three shapes to red with the "Animation_NoAnimation" style, and
        /// clears this flag.
        /// </summary>
        private bool Animations;
        /// <summary>
        /// Looked up on each Style-path call; it is null when the key does not resolve to a Style,
        /// and then no style is applied.
        /// </summary>
        private Style StyleResource;

        /// <summary>
        /// One slot per area index 0..2 (IO, PCH, JRGB) for per-area storyboards; slot 0 also holds
        /// the single overlay storyboard started for other "Animations" names.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[3];
        /// <summary>
        /// Filled in the constructor in the same order as listRadio, so rectangle i is the
        /// highlight for radio i (0..5).
        /// </summary>
        private List<Rectangle> listRest = new List<Rectangle>();
        private List<RadioButton> listRadio = new List<RadioButton>();

        /// <summary>
        /// Invoked with no arguments right after the handlers store an index in MainData, so a host
        /// learns which item fired by reading MainData; return values are ignored.
        /// </summary>
        private Func<Object> mouse_enter_Callback = null;
        private Func<Object> mouse_leave_Callback = null;
        private Func<Object> checked_Callback = null;

        /// <summary>
        /// Milliseconds the calling thread is blocked before some fill and style changes in
        /// SetStyleEffect.
        /// </summary>
        private int SleepTime = 10;

        /// <summary>
        /// Indexed by In_StyleIndex (0..29) and used as resource keys. Names starting with
        /// "Animations" take the storyboard path; the rest take the Style path. Several indices
        /// share a key: 11, 12 and 14 are "Animation_MusicPOP", 13 and 15 are "Animation_Music",
        /// and 1 and 29 are both "Animations_ColorRing".
        /// </summary>
        private string[] ItemStylesName = new string[] {
            "Animation_Off" ,
            "Animations_ColorRing",
            "Animations_Meteor",
            "Animations_Stack",
            "Animation_Breathing",
            "Animation_Flashing",
            "Animation_Doubleflashing" ,
            "Animation_NoAnimation" ,
            "Animations_Lighting" ,
            "Animation_CPUTemp" ,
            "Animation_Random",
            "Animation_MusicPOP" ,
            "Animation_MusicPOP" ,
            "Animation_Music" ,
            "Animation_MusicPOP" ,
            "Animation_Music" ,
            "Animations_Planetary" ,
            "Animations_DoubleMeteor" ,
            "Animations_Energy" ,
            "Animations_JCORSAIR_Blink" ,
            "Animations_JCORSAIR_Clock" ,
            "Animations_JCORSAIR_ColorPulse" ,
            "Animations_JCORSAIR_ColorShift" ,
            "Animations_JCORSAIR_ColorWave" ,
            "Animations_JCORSAIR_Marquee" ,
            "Animations_JCORSAIR_RainbowWave" ,
            "Animations_JCORSAIR_Visor" ,
            "Animations_RainbowFlashing" ,
            "Animations_RainbowDoubleflashing" ,
            "Animations_ColorRing"
};

        public UC_Panel_7C34_1_X570()
        {
            // The named rectangles and radios used below exist only after InitializeComponent has
            // run.
            InitializeComponent();

            listRest.Add(Rect1);
            listRest.Add(Rect2);
            listRest.Add(Rect3);
            listRest.Add(Rect4);
            listRest.Add(Rect5);
            listRest.Add(Rect6);


            listRadio.Add(IOCover);
            listRadio.Add(PCH_);
            listRadio.Add(JRGB_);
            listRadio.Add(JRAINBOW1);
            listRadio.Add(JRAINBOW2);
            listRadio.Add(JCORSAIR);

            // Each radio's Tag holds its list index as a string. The mouse handlers convert it
            // back to an int, so the Tag values 0..5 must stay in step with the list order.
            for (int i = 0; i < listRadio.Count; i++)
            {
                listRadio[i].Tag = i.ToString();
                listRadio[i].MouseEnter += UC_Panel_7C34_1_X570_MouseEnter;
                listRadio[i].MouseLeave += UC_Panel_7C34_1_X570_MouseLeave;
                listRadio[i].Checked += UC_Panel_7C34_1_X570_Checked;
            }
        }

        /// <summary>
        /// Maps the checked radio to index 0..5 by its Name, not its Tag, stores it, then raises
        /// CheckedCallback.
        /// </summary>
        private void UC_Panel_7C34_1_X570_Checked(object sender, RoutedEventArgs e)
        {
            switch ((sender as RadioButton).Name)
            {
                case "IOCover":
                    MainData.iCheckedCallBackIndex = 0;
                    CheckedCallback();
                    break;
                case "PCH_":
                    MainData.iCheckedCallBackIndex = 1;
                    CheckedCallback();
                    break;
                case "JRGB_":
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
                // JCORSAIR reports unless the stored index is 6 to 8. Such an index is left as it
                // is, and no callback is raised.
                case "JCORSAIR":
                    if (MainData.iCheckedCallBackIndex <= 5 || MainData.iCheckedCallBackIndex > 8)
                    {
                        MainData.iCheckedCallBackIndex = 5;
                        CheckedCallback();
                    }
                    break;
                // A name outside the six cases stores 5 but raises no callback.
                default:
                    MainData.iCheckedCallBackIndex = 5;
                    break;
            }
        }

        /// <summary>
        /// Relies on the Tag set in the constructor; for example, leaving PCH_ stores 1 before
        /// MouseLeaveCallback runs.
        /// </summary>
        private void UC_Panel_7C34_1_X570_MouseLeave(object sender, MouseEventArgs e)
        {
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseLeaveCallback();
        }

        /// <summary>
        /// Same as the leave handler, but writes iEnterCallBackIndex and raises MouseEnterCallback.
        /// </summary>
        private void UC_Panel_7C34_1_X570_MouseEnter(object sender, MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseEnterCallback();
        }

        /// <summary>
        /// Expects iEnterCallBackIndex in 0..8; anything above 8 is ignored. Indices 5..8 all
        /// highlight the last rectangle, so 7 sets listRest[5] to 0.2 opacity, while 2 sets
        /// listRest[2].
        /// </summary>
        public void SetMouseEnterStyle()
        {
            if (MainData.iEnterCallBackIndex > 8)
            {
                return;
            }
            if (MainData.iEnterCallBackIndex >= 5)
            {
                listRest[5].Opacity = 0.2;
            }
            else
            {
                listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
            }

        }
        /// <summary>
        /// Restores a rectangle after hover: 0.1 opacity if its paired radio is checked, otherwise
        /// 0. Indices 5..8 fold onto pair 5 as in SetMouseEnterStyle, and indices above 8 leave
        /// everything unchanged.
        /// </summary>
        public void SetMouseLeaveStyle()
        {
            if (MainData.iLeaveCallBackIndex > 8)
            {
                return;
            }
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
            }
            else
            {
                if (listRadio[MainData.iLeaveCallBackIndex].IsChecked == true)
                {
                    listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
                }
                else
                {
                    listRest[MainData.iLeaveCallBackIndex].Opacity = 0f;
                }
            }
        }

        /// <summary>
        /// Indices above 8 clear all highlights and checks. Otherwise the matching radio is checked
        /// (5..8 map to radio 5) and every rectangle is set to opacity 0.
        /// </summary>
        public void SetCheckedStyle()
        {
            if (MainData.iCheckedCallBackIndex > 8)
            {
                ClearAllRect();
                return;
            }
            if (MainData.iCheckedCallBackIndex >= 5)
            {
                // Checking a radio that was not already checked raises Checked and re-enters the
                // handler above. For radio 5 with a stored index of 6..8, the existing comment
                // there applies, so the index survives and no second callback is raised.
                listRadio[5].IsChecked = true;
            }
            else
            {
                // For radios 0..4, re-entry rewrites the same index and raises CheckedCallback
                // again if the radio was not already checked.
                listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
            }

            foreach (var y in listRest)
            {
                y.Opacity = 0;
            }
        }

        /// <summary>
        /// Plain accessors over the fields; a host must assign them before the matching events
        /// fire, since the handlers call them directly.
        /// </summary>
        public Func<Object> MouseEnterCallback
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

        public Func<Object> MouseLeaveCallback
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

        public Func<Object> CheckedCallback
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
        /// Setting IsChecked to false raises Unchecked, not Checked, so clearing does not re-enter
        /// the Checked handler or raise CheckedCallback.
        /// </summary>
        public void ClearAllRect()
        {
            foreach (var y in listRest)
            {
                y.Opacity = 0;
            }

            foreach (var z in listRadio)
            {
                z.IsChecked = false;
            }
        }

        /// <summary>
        /// Applies style In_StyleIndex to area In_Area (0 IO, 1 PCH, 2 JRGB) or to all three areas
        /// when In_AllArea is true. In_ColorValue supplies red, green and blue in its first three
        /// bytes, so it needs at least three entries.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {

            // Area 7 with style 14 becomes style 29 ("Animations_ColorRing"), which lets it past
            // the area guard below. It then takes the overlay branch, which ignores In_Area, so
            // area 7 is never used as an array index.
            if(In_Area == 7 && In_StyleIndex == 14 ){
                In_StyleIndex = 29;
            }
            // Areas above 2 return here unless the style is 29. Every later use of In_Area as an
            // index therefore sees at most 2.
            if (In_Area > 2 && In_StyleIndex != 29)
            {
                return;
            }
            // The IO shape is drawn at alpha 153 and the other two at 255. A colour of (0,0,0)
            // sets both alphas to 0, making the shapes fully transparent rather than black.
            byte High_Alpha = 255;
            byte Low_Alpha = 153;

            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                High_Alpha = 0;
                Low_Alpha = 0;
            }

            // The overlay is hidden on every call; only the overlay branch further down makes it
            // visible again.
            Animation.Visibility = System.Windows.Visibility.Hidden;

            // The storyboard path, taken for keys that begin with "Animations". "Animation_Off"
            // and similar keys do not match, because the tenth character is '_'.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                System.Threading.Thread.Sleep(SleepTime);

                // Names not in this list get their secondary shapes coloured before any storyboard
                // starts. Only the four cases in the switch set fills; other names such as
                // "Animations_RainbowFlashing" set none here.
                if (!(ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") ||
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
                        ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Visor")
                    ))
                {
                    switch (ItemStylesName[In_StyleIndex])
                    {
                        case "Animations_Meteor":
                            IO2.Fill = new SolidColorBrush(Color.FromArgb(Low_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            PCH_up2.Fill = new SolidColorBrush(Color.FromArgb(High_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB2.Fill = new SolidColorBrush(Color.FromArgb(High_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Stack":
                            IO3.Fill = new SolidColorBrush(Color.FromArgb(Low_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            PCH_up3.Fill = new SolidColorBrush(Color.FromArgb(High_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB3.Fill = new SolidColorBrush(Color.FromArgb(High_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Energy":
                            IO7.Fill = new SolidColorBrush(Color.FromArgb(Low_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            PCH_up7.Fill = new SolidColorBrush(Color.FromArgb(High_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB7.Fill = new SolidColorBrush(Color.FromArgb(High_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_JCORSAIR_Marquee":
                            IO14.Fill = new SolidColorBrush(Color.FromArgb(Low_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            PCH_up14.Fill = new SolidColorBrush(Color.FromArgb(High_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB14.Fill = new SolidColorBrush(Color.FromArgb(High_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                    }
                }

                // Lighting/Rainbow names use per-area storyboards keyed "<name>_<area>", for
                // example "Animations_Lighting_1" for PCH.
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") || ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow"))
                {
                    // Tears down a running overlay before starting per-area storyboards. Tag is
                    // set to "Stop" before the fill and style reset and back to "Start"
                    // afterwards; the same bracketing is used wherever a shape's style is
                    // replaced.
                    if (Animations)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Stop();
                            }
                        }
                        this.IO.Tag = "Stop";
                        this.PCH.Tag = "Stop";
                        this.JRGB.Tag = "Stop";

                        IO.Fill = new SolidColorBrush(Color.FromArgb(153, 255, 0, 0));
                        PCH.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        JRGB.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));

                        this.IO.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                        this.PCH.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                        this.JRGB.Style = this.TryFindResource("Animation_NoAnimation") as Style;

                        this.IO.Tag = "Start";
                        this.PCH.Tag = "Start";
                        this.JRGB.Tag = "Start";
                        Animations = false;

                    }

                    if (In_AllArea)
                    {
                        // Reloads all three slots, so a key that does not resolve leaves that slot
                        // null and nothing starts for that area.
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = this.TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i) as Storyboard;
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Begin();
                            }
                        }
                    }
                    else
                    {
                        // Only the chosen area's Tag is set to "Stop", and it is not set back to
                        // "Start" on this path.
                        switch (In_Area)
                        {
                            case 0:
                                this.IO.Tag = "Stop";
                                break;
                            case 1:
                                this.PCH.Tag = "Stop";
                                break;
                            case 2:
                                this.JRGB.Tag = "Stop";
                                break;
                        }
                        // Replaces just this area's slot; storyboards in the other slots are
                        // neither stopped nor replaced.
                        Array_Storyboard[In_Area] = this.TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area) as Storyboard;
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
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = this.TryFindResource("Animations_Rainbow" + "_" + i) as Storyboard;
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Begin();
                            }
                        }
                    }
                    else
                    {
                        // Overlay path for the remaining "Animations" names. It shows the overlay,
                        // stops all slots, and starts one storyboard keyed by the bare name in
                        // slot 0, regardless of In_AllArea or In_Area.
                        Animations = true;
                        Animation.Visibility = System.Windows.Visibility.Visible;

                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Stop();
                            }
                        }

                        Array_Storyboard[0] = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                        if (Array_Storyboard[0] != null)
                        {
                            Array_Storyboard[0].Begin();

                        }
                    }
                }
            }
            else
            {
                // Style path: the key names a Style that is applied to the shapes, not a
                // storyboard.
                StyleResource = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                // The same overlay teardown as in the storyboard path, so a Style never starts
                // while an overlay storyboard is still running.
                if (Animations)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                        {
                            Array_Storyboard[i].Stop();
                        }
                    }
                    this.IO.Tag = "Stop";
                    this.PCH.Tag = "Stop";
                    this.JRGB.Tag = "Stop";

                    IO.Fill = new SolidColorBrush(Color.FromArgb(153, 255, 0, 0));
                    PCH.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    JRGB.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));

                    this.IO.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                    this.PCH.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                    this.JRGB.Style = this.TryFindResource("Animation_NoAnimation") as Style;

                    this.IO.Tag = "Start";
                    this.PCH.Tag = "Start";
                    this.JRGB.Tag = "Start";
                    Animations = false;
                }

                // Music styles are always applied to all areas and set Animations. For example,
                // index 13 with In_AllArea false and In_Area 1 still restyles IO, PCH and JRGB,
                // and the next call will run the teardown above.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    Animations = true;
                    In_AllArea = true;
                }


                // Stops every slot, then sets fills with the IO/other alpha split. If
                // StyleResource is null, styles stay unchanged and the three Tags remain "Stop".
                if (In_AllArea)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                        {
                            Array_Storyboard[i].Stop();
                        }
                    }
                    this.IO.Tag = "Stop";
                    this.PCH.Tag = "Stop";
                    this.JRGB.Tag = "Stop";

                    System.Threading.Thread.Sleep(SleepTime);
                    IO.Fill = new SolidColorBrush(Color.FromArgb(Low_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    PCH.Fill = new SolidColorBrush(Color.FromArgb(High_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    JRGB.Fill = new SolidColorBrush(Color.FromArgb(High_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (StyleResource != null)
                    {
                        IO.Style = StyleResource;
                        PCH.Style = StyleResource;
                        JRGB.Style = StyleResource;

                        this.IO.Tag = "Start";
                        this.PCH.Tag = "Start";
                        this.JRGB.Tag = "Start";
                    }
                }
                else if (In_Area > -1)
                {
                    if (Array_Storyboard[In_Area] != null)
                    {
                        Array_Storyboard[In_Area].Stop();
                    }
                    switch (In_Area)
                    {
                        case 0:
                            IO.Fill = new SolidColorBrush(Color.FromArgb(High_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                this.IO.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                IO.Style = StyleResource;
                                this.IO.Tag = "Start";
                            }
                            break;
                        case 1:
                            PCH.Fill = new SolidColorBrush(Color.FromArgb(High_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                this.PCH.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                PCH.Style = StyleResource;
                                this.PCH.Tag = "Start";
                            }
                            break;
                        case 2:
                            JRGB.Fill = new SolidColorBrush(Color.FromArgb(High_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                this.JRGB.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                JRGB.Style = StyleResource;
                                this.JRGB.Tag = "Start";
                            }
                            break;
                    }

                }
            }
        }
    }
}
