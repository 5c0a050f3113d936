/*
 * Drives a WPF preview panel with three lighting zone paths (Path_IO_Cover, Path_JRGB1,
 * Path_JRGB2) and five radio buttons, each paired by position with a highlight rectangle.
 * Mouse-enter, mouse-leave and checked events write an index into the shared static MainData
 * fields and then invoke a callback set by the host. The public Set*Style methods read those same
 * fields back to set rectangle opacity and radio state, so a callback can call them to show the
 * event. SetStyleEffect turns a style index into a resource name from ItemStylesName. It then
 * either shows an overlay and starts a storyboard, or applies a Style and colour fill to one or
 * all zone paths. The Animations flag and the three storyboard slots keep state between calls, so
 * a later call can stop what an earlier one started.
 */
using System;
using System.Collections.Generic;
using System.Threading;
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
    /// UC_Panel_7B12_1_Z390.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7B12_1_Z390 : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Host callbacks. Each one runs after the matching MainData index has been written, and
        /// its return value is ignored. They must be assigned before any radio event fires, because
        /// invoking a null delegate throws.
        /// </summary>
        private Func<object> mouse_enter_Callback;
        private Func<object> mouse_leave_Callback;
        private Func<object> checked_Callback;
        public Func<object> MouseEnterCallback { get => mouse_enter_Callback; set => mouse_enter_Callback = value; }
        public Func<object> MouseLeaveCallback { get => mouse_leave_Callback; set => mouse_leave_Callback = value; }
        public Func<object> CheckedCallback { get => checked_Callback; set => checked_Callback = value; }

        /// <summary>
        /// True while a storyboard-driven or Music effect is running. The next SetStyleEffect call
        /// then resets the three paths to a red fill and the Animation_NoAnimation style before it
        /// applies anything new.
        /// </summary>
        private bool Animations = false;
        /// <summary>
        /// One storyboard slot per zone (0 IO, 1 JRGB1, 2 JRGB2). The whole-panel animation path
        /// uses slot 0 only.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[3];
        /// <summary>
        /// Highlight rectangles Rect1..Rect5. The index in this list matches the index in
        /// listRadio.
        /// </summary>
        List<Rectangle> listRest = new List<Rectangle>();
        /// <summary>
        /// Radio buttons in index order 0..4. The constructor writes each button's index into its
        /// Tag.
        /// </summary>
        List<RadioButton> listRadio = new List<RadioButton>();

        private Style StyleResource;
        /// <summary>
        /// Milliseconds the calling thread is blocked by each Thread.Sleep in SetStyleEffect.
        /// </summary>
        private int SleepTime = 10;
        /// <summary>
        /// Indexed by In_StyleIndex (0..29) and used as a resource key. Names beginning with
        /// "Animations" take the overlay/storyboard path, and the rest are looked up as Styles.
        /// Some names appear more than once: indices 11, 12 and 14 are MusicPOP, 13 and 15 are
        /// Music, and 1 and 29 are ColorRing.
        /// </summary>
        string[] ItemStylesName = { "Animation_Off",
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
            "Animations_ColorRing" };
        /// <summary>
        /// Builds the paired lists and attaches the same three handlers to every radio button. The
        /// handlers depend on the Tag being set here.
        /// </summary>
        public UC_Panel_7B12_1_Z390()
        {
            this.InitializeComponent();

            listRest.Add(Rect1);
            listRest.Add(Rect2);
            listRest.Add(Rect3);
            listRest.Add(Rect4);
            listRest.Add(Rect5);
            listRadio.Add(IOCover);
            listRadio.Add(JRGB1);
            listRadio.Add(JRGB2);
            listRadio.Add(JRAINBOW);
            listRadio.Add(JCORSAIR);
            for (int i = 0; i < listRadio.Count; i++)
            {
                // The mouse handlers parse this Tag back into the index they store in MainData.
                listRadio[i].Tag = i.ToString();
                listRadio[i].MouseEnter += UC_Panel_7B12_1_Z390_MouseEnter;
                listRadio[i].MouseLeave += UC_Panel_7B12_1_Z390_MouseLeave;
                listRadio[i].Checked += UC_Panel_7B12_1_Z390_Checked;
            }
        }

        /// <summary>
        /// Maps the checked button's Name to an index in MainData.iCheckedCallBackIndex and
        /// notifies the host. Setting IsChecked in SetCheckedStyle raises this event again.
        /// </summary>
        private void UC_Panel_7B12_1_Z390_Checked(object sender, RoutedEventArgs e)
        {
            switch ((sender as RadioButton).Name)
            {
                case "IOCover":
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
                case "JRAINBOW":
                    MainData.iCheckedCallBackIndex = 3;
                    CheckedCallback();
                    break;
                case "JCORSAIR":
                    // Indices 5..7 all mean the fifth button, so re-checking JCORSAIR while one of
                    // them is stored keeps that value and skips the callback. For example, a
                    // stored 6 stays 6, while a stored 2 or 9 becomes 4.
                    if (MainData.iCheckedCallBackIndex <= 4 || MainData.iCheckedCallBackIndex > 7)
                    {
                        MainData.iCheckedCallBackIndex = 4;
                        CheckedCallback();
                    }
                    break;
                // Any other name stores 4 but does not invoke the callback.
                default:
                    MainData.iCheckedCallBackIndex = 4;
                    break;
            }
        }

        /// <summary>
        /// Stores the button's Tag index (0..4) for SetMouseLeaveStyle and notifies the host.
        /// </summary>
        private void UC_Panel_7B12_1_Z390_MouseLeave(object sender, MouseEventArgs e)
        {
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseLeaveCallback();
        }

        /// <summary>
        /// Stores the button's Tag index (0..4) for SetMouseEnterStyle and notifies the host.
        /// </summary>
        private void UC_Panel_7B12_1_Z390_MouseEnter(object sender, MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseEnterCallback();
        }

        /// <summary>
        /// Dims the hovered button's rectangle to 0.2 opacity.
        /// </summary>
        public void SetMouseEnterStyle()
        {
            // Values above 7 have no rectangle. Values 4..7 all map to the fifth rectangle, so an
            // index of 6 highlights Rect5.
            if (MainData.iEnterCallBackIndex > 7) return;
            if (MainData.iEnterCallBackIndex >= 4)
                listRest[4].Opacity = 0.2;
            else
                listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
        }

        /// <summary>
        /// Restores the rectangle after hover: 0.1 if its radio is checked, otherwise 0. Indices
        /// use the same 4..7 to fifth-slot mapping as SetMouseEnterStyle.
        /// </summary>
        public void SetMouseLeaveStyle()
        {
            if (MainData.iLeaveCallBackIndex > 7) return;
            if (MainData.iLeaveCallBackIndex >= 4)
            {
                // IsChecked is a nullable bool, and .Value requires it to be non-null.
                if (listRadio[4].IsChecked.Value)
                    listRest[4].Opacity = 0.1;
                else
                    listRest[4].Opacity = 0;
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
        /// Checks the radio button for the stored index and clears every highlight rectangle.
        /// </summary>
        public void SetCheckedStyle()
        {
            // An index above 7 means no button applies, so everything is unchecked instead.
            if (MainData.iCheckedCallBackIndex > 7)
            {
                ClearAllRect();
                return;
            }
            else if (MainData.iCheckedCallBackIndex >= 4)
                listRadio[4].IsChecked = true;
            else
                listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
            // Runs after the check, so every rectangle ends at 0 even if the checked handler ran
            // in between.
            foreach (Rectangle rect in listRest)
                rect.Opacity = 0;
        }

        /// <summary>
        /// Resets both lists: every rectangle is set to opacity 0 and every radio button is
        /// unchecked.
        /// </summary>
        public void ClearAllRect()
        {
            foreach (Rectangle rect in listRest)
                rect.Opacity = 0;
            foreach (RadioButton radio in listRadio)
                radio.IsChecked = false;
        }

        /// <summary>
        /// Applies style In_StyleIndex with colour In_ColorValue[0..2] (R, G, B) to one zone
        /// (In_Area) or to all zones (In_AllArea). In_ColorValue needs at least three bytes, and
        /// In_StyleIndex must be 0..29 to index ItemStylesName.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            /*In_Area
             0 IO
             1 JRGB1
             2 JRGB2
             6 IO+JRGB1+JRGB2
             */

            if (In_Area == 6 && In_StyleIndex == 14) In_StyleIndex = 29;
            // Areas above 2 continue only for style 29. Area 6 reaches here with style 14 or 29,
            // and both continue as ColorRing.
            if (In_Area > 2 && In_StyleIndex != 29)
            {
                return;
            }

            // A pure black colour becomes fully transparent. For example, {0,0,0} gives alpha
            // 0x00, while {0,0,1} keeps alpha 0xFF.
            Byte Opacity = 0xFF;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
                Opacity = 0x00;

            // Hides every preview overlay and re-shows the three zone paths, so each call starts
            // from the same visibility state.
            Rainbow.Visibility = Visibility.Hidden;
            Meteor.Visibility = Visibility.Hidden;
            Stack.Visibility = Visibility.Hidden;
            Planetary.Visibility = Visibility.Hidden;
            Double_Meteor.Visibility = Visibility.Hidden;
            Energy.Visibility = Visibility.Hidden;
            Blink.Visibility = Visibility.Hidden;
            Clock.Visibility = Visibility.Hidden;
            Color_Pulse.Visibility = Visibility.Hidden;
            Color_Shift.Visibility = Visibility.Hidden;
            Color_Wave.Visibility = Visibility.Hidden;
            Marquee.Visibility = Visibility.Hidden;
            Rainbow_Wave.Visibility = Visibility.Hidden;
            Visor.Visibility = Visibility.Hidden;
            Rainbow_Flashing.Visibility = Visibility.Hidden;
            Path_IO_Cover.Visibility = Visibility.Visible;
            Path_JRGB1.Visibility = Visibility.Visible;
            Path_JRGB2.Visibility = Visibility.Visible;

            // IndexOf == 0 means the name starts with "Animations". Those styles use overlays and
            // storyboards, while "Animation_" names are applied as Styles below.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                // Blocks the calling thread for SleepTime milliseconds before switching overlays.
                Thread.Sleep(SleepTime);
                switch (ItemStylesName[In_StyleIndex])
                {
                    case "Animations_ColorRing":
                        Rainbow.Visibility = Visibility.Visible;
                        break;
                    case "Animations_Meteor":
                        Path1.Fill = new SolidColorBrush(Color.FromArgb(Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path2.Fill = new SolidColorBrush(Color.FromArgb(Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path3.Fill = new SolidColorBrush(Color.FromArgb(Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Meteor.Visibility = Visibility.Visible;
                        break;
                    case "Animations_Stack":
                        Path4.Fill = new SolidColorBrush(Color.FromArgb(Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path5.Fill = new SolidColorBrush(Color.FromArgb(Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path6.Fill = new SolidColorBrush(Color.FromArgb(Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Stack.Visibility = Visibility.Visible;
                        break;
                    case "Animations_Planetary":
                        Planetary.Visibility = Visibility.Visible;
                        break;
                    case "Animations_DoubleMeteor":
                        Double_Meteor.Visibility = Visibility.Visible;
                        break;
                    case "Animations_Energy":
                        Planetary_Copy.Fill = new SolidColorBrush(Color.FromArgb(Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Energy.Visibility = Visibility.Visible;
                        break;
                    case "Animations_JCORSAIR_Blink":
                        Blink.Visibility = Visibility.Visible;
                        break;
                    case "Animations_JCORSAIR_Clock":
                        Clock.Visibility = Visibility.Visible;
                        break;
                    case "Animations_JCORSAIR_ColorPulse":
                        Color_Pulse.Visibility = Visibility.Visible;
                        break;
                    case "Animations_JCORSAIR_ColorShift":
                        Color_Shift.Visibility = Visibility.Visible;
                        break;
                    case "Animations_JCORSAIR_ColorWave":
                        Color_Wave.Visibility = Visibility.Visible;
                        break;
                    case "Animations_JCORSAIR_Marquee":
                        Path19.Fill = new SolidColorBrush(Color.FromArgb(Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path20.Fill = new SolidColorBrush(Color.FromArgb(Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path21.Fill = new SolidColorBrush(Color.FromArgb(Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Marquee.Visibility = Visibility.Visible;
                        break;
                    case "Animations_JCORSAIR_RainbowWave":
                        Rainbow_Wave.Visibility = Visibility.Visible;
                        break;
                    case "Animations_JCORSAIR_Visor":
                        Visor.Visibility = Visibility.Visible;
                        break;
                    case "Animations_RainbowFlashing":
                        Rainbow_Flashing.Visibility = Visibility.Visible;
                        break;
                    case "Animations_RainbowDoubleflashing":
                        Rainbow_Flashing.Visibility = Visibility.Visible;
                        break;

                }



                // Of the names in ItemStylesName, only index 8 matches here. This branch runs
                // per-zone storyboards whose keys are the style name plus "_0", "_1" or "_2".
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") || ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow")) // 此效果無法復原。所以 Stop刷新 
                {
                    // Undoes an earlier animated effect. Storyboards are stopped, the paths get a
                    // red fill and the NoAnimation style, and the Tag values are set to Stop
                    // before the swap and Start after it.
                    if (Animations)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null) Array_Storyboard[i].Stop();
                        }

                        Path_IO_Cover.Tag = "Stop";
                        Path_JRGB1.Tag = "Stop";
                        Path_JRGB2.Tag = "Stop";

                        Path_IO_Cover.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                        Path_JRGB1.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                        Path_JRGB2.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));

                        Path_IO_Cover.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_JRGB1.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_JRGB2.Style = TryFindResource("Animation_NoAnimation") as Style;

                        Path_IO_Cover.Tag = "Start";
                        Path_JRGB1.Tag = "Start";
                        Path_JRGB2.Tag = "Start";

                        Animations = false;
                    }
                    // All zones load and begin storyboards "<name>_0" to "<name>_2". A missing
                    // resource leaves its slot null and is skipped.
                    if (In_AllArea)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i.ToString()) as Storyboard;
                            if (Array_Storyboard[i] != null) Array_Storyboard[i].Begin();
                        }
                    }
                    else
                    {
                        // Only the selected zone's Tag is set to Stop, and only its slot is
                        // reloaded. In_Area must be 0..2 here to index Array_Storyboard.
                        switch (In_Area)
                        {
                            case 0:
                                Path_IO_Cover.Tag = "Stop";
                                break;
                            case 1:
                                Path_JRGB1.Tag = "Stop";
                                break;
                            case 2:
                                Path_JRGB2.Tag = "Stop";
                                break;
                        }
                        Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as Storyboard;
                        if (Array_Storyboard[In_Area] != null) Array_Storyboard[In_Area].Begin();
                    }
                }
                else if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        Array_Storyboard[i] = TryFindResource("Animations_Rainbow_" + i.ToString()) as Storyboard;
                        if (Array_Storyboard[i] != null) Array_Storyboard[i].Begin();
                    }
                }
                else
                {
                    // Whole-panel animations hide the zone paths so only the overlay shows. They
                    // use a single storyboard keyed by the bare style name in slot 0.
                    Animations = true;

                    Path_IO_Cover.Visibility = Visibility.Hidden;
                    Path_JRGB1.Visibility = Visibility.Hidden;
                    Path_JRGB2.Visibility = Visibility.Hidden;

                    // Stops the previous slot-0 storyboard before replacing it, so two animations
                    // do not run at once.
                    if (Array_Storyboard[0] != null) Array_Storyboard[0].Stop();
                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                    if (Array_Storyboard[0] != null) Array_Storyboard[0].Begin();
                }
            }
            else
            {
                // Looked up once here and reused below. It is null when no resource matches the
                // name, and in that case the paths keep their current Style.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                // Same reset as in the animation branch. It returns the paths from a running
                // effect to the NoAnimation style before the new Style is applied.
                if (Animations)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null) Array_Storyboard[i].Stop();
                    }

                    Path_IO_Cover.Tag = "Stop";
                    Path_JRGB1.Tag = "Stop";
                    Path_JRGB2.Tag = "Stop";

                    Path_IO_Cover.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                    Path_JRGB1.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                    Path_JRGB2.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));

                    Path_IO_Cover.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_JRGB1.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_JRGB2.Style = TryFindResource("Animation_NoAnimation") as Style;

                    Path_IO_Cover.Tag = "Start";
                    Path_JRGB1.Tag = "Start";
                    Path_JRGB2.Tag = "Start";

                    Animations = false;
                }

                // Music and MusicPOP (indices 11..15) always cover every zone. They also set
                // Animations, so the next call resets the paths first.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    Animations = true;
                    In_AllArea = true;
                }

                // Stops every zone storyboard, recolours all three paths and applies the Style.
                // The Tag is set to Stop before the swap and to Start only when a Style was found.
                if (In_AllArea)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null) Array_Storyboard[i].Stop();
                    }

                    Path_IO_Cover.Tag = "Stop";
                    Path_JRGB1.Tag = "Stop";
                    Path_JRGB2.Tag = "Stop";

                    // Blocks for SleepTime milliseconds between setting the Stop tags and applying
                    // the new fill and Style.
                    Thread.Sleep(SleepTime);

                    Path_IO_Cover.Fill = new SolidColorBrush(Color.FromArgb(Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_JRGB1.Fill = new SolidColorBrush(Color.FromArgb(Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_JRGB2.Fill = new SolidColorBrush(Color.FromArgb(Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                    // Without a matching Style, the Tags stay at "Stop" and the paths keep their
                    // old Style with the new fill.
                    if (StyleResource != null)
                    {
                        Path_IO_Cover.Style = StyleResource;
                        Path_JRGB1.Style = StyleResource;
                        Path_JRGB2.Style = StyleResource;

                        Path_IO_Cover.Tag = "Start";
                        Path_JRGB1.Tag = "Start";
                        Path_JRGB2.Tag = "Start";
                    }
                }
                else
                {
                    // An In_Area of -1 skips the per-zone update, so such a call only performs the
                    // reset and visibility changes above.
                    if (In_Area > -1)
                    {
                        // Stops only this zone's storyboard. The other zones keep running, and
                        // each case below recolours and restyles only its own path.
                        if (Array_Storyboard[In_Area] != null) Array_Storyboard[In_Area].Stop();

                        switch (In_Area)
                        {
                            case 0:
                                Path_IO_Cover.Fill = new SolidColorBrush(Color.FromArgb(Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    Path_IO_Cover.Tag = "Stop";
                                    Thread.Sleep(SleepTime);
                                    Path_IO_Cover.Style = StyleResource;
                                    Path_IO_Cover.Tag = "Start";
                                }
                                break;
                            case 1:
                                Path_JRGB1.Fill = new SolidColorBrush(Color.FromArgb(Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    Path_JRGB1.Tag = "Stop";
                                    Thread.Sleep(SleepTime);
                                    Path_JRGB1.Style = StyleResource;
                                    Path_JRGB1.Tag = "Start";
                                }
                                break;
                            case 2:
                                Path_JRGB2.Fill = new SolidColorBrush(Color.FromArgb(Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    Path_JRGB2.Tag = "Stop";
                                    Thread.Sleep(SleepTime);
                                    Path_JRGB2.Style = StyleResource;
                                    Path_JRGB2.Tag = "Start";
                                }
                                break;
                        }
                    }
                }
            }
        }


    }
}
