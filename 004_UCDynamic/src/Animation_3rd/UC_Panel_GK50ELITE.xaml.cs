/*
 * Drives the animated preview for the GK50ELITE panel: SetStyleEffect takes a lighting style, an
 * RGB colour and a rainbow flag and switches the visible layers to match. Each call first stops
 * any storyboard the previous call left in Array_Storyboard, hides the five Animation layers and
 * shows LED_Key. The chosen style then either applies a named Style to LED_Key, or reveals
 * animation layers, paints their shapes and starts a storyboard. That storyboard is looked up by a
 * key built from the style name, an optional "R" for rainbow mode and Multimedia.GK50LP_Direction.
 * Customize instead shows a layout chosen by language and hands off to the customize routines,
 * using the bCustSel field so its setup runs once each time Customize is entered from another
 * style.
 */
using System.Windows.Controls;
using System.Windows;

namespace UC_Dynamic.Animation_3rd
{
    /// <summary>
    /// Interaction logic for UC_Panel_GK50ELITE.xaml
    /// </summary>
    public partial class UC_Panel_GK50ELITE : UserControl
    {
        /// <summary>
        /// Holds the storyboard started by the last SetStyleEffect call, so the next call can stop
        /// it before starting another. Only slot 0 is ever assigned. When a lookup fails, the slot
        /// is set to null, and the stop loop then skips it.
        /// </summary>
        System.Windows.Media.Animation.Storyboard[] Array_Storyboard = new System.Windows.Media.Animation.Storyboard[1];
        /// <summary>
        /// Milliseconds that SetStyleEffect blocks the calling thread with Thread.Sleep, between
        /// resetting the layers and applying the new style.
        /// </summary>
        int SleepTime = 10;
        public UC_Panel_GK50ELITE()
        {
            // Loads the XAML, which creates the named elements this class refers to, such as
            // LED_Key, Animation1 to Animation5 and the shapes that get painted.
            this.InitializeComponent();
        }
        /// <summary>
        /// In_ColorValue is read as red, green and blue at indexes 0 to 2, so it needs at least
        /// three elements; a null or shorter array throws at the black check below. bRainbowMode
        /// only changes the Breath, Radar, Wave, Horizon, Ripple and Reactive styles; every other
        /// style ignores it.
        /// </summary>
        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue, bool bRainbowMode = false)
        {
            // Alpha for every brush built in this call. It stays fully opaque unless the colour
            // turns out to be pure black.
            byte colorvalue = 255;
            // Stops the previous animation before any layer is hidden or repainted, so an old
            // storyboard is not left running while a new one starts.
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if (Array_Storyboard[i] != null)
                {
                    Array_Storyboard[i].Stop();
                }
            }
            // Pure black becomes fully transparent. For example, {0,0,0} gives ARGB(0,0,0,0),
            // while {255,0,0} gives ARGB(255,255,0,0). Any non-zero channel keeps alpha at 255.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                colorvalue = 0;
            }
            // Resets to a common starting state: all animation layers hidden and the static
            // LED_Key shown. Each case below then shows only the layers it needs.
            Animation1.Visibility = System.Windows.Visibility.Hidden;
            Animation2.Visibility = System.Windows.Visibility.Hidden;
            Animation3.Visibility = System.Windows.Visibility.Hidden;
            Animation4.Visibility = System.Windows.Visibility.Hidden;
            Animation5.Visibility = System.Windows.Visibility.Hidden;
            LED_Key.Visibility = System.Windows.Visibility.Visible;
            // Tag is set to "Stop" here and changed to "Start" only when a Style is actually
            // applied to LED_Key. It therefore records whether the static style path succeeded.
            LED_Key.Tag = "Stop";
            System.Threading.Thread.Sleep(SleepTime);
            // Base of every resource key. Styles use "Animation_" plus the style name, while
            // storyboards use "Animations_" plus the style name, with an optional "R" and a
            // direction digit.
            string sResource = "Animation";
            switch (style)
            {
                // Off and NoAnimation share this branch, so the keys are "Animation_Off" or
                // "Animation_NoAnimation".
                case EnumStyle.Off:
                case EnumStyle.NoAnimation:
                    // Every non-Customize style clears bCustSel, so the next switch to Customize
                    // redoes the layout and data setup.
                    bCustSel = false;
                    StyleResource = this.TryFindResource(sResource + "_" + style.ToString()) as Style;
                    // The fill is set before the null check, so the colour changes even when the
                    // Style resource is missing. In that case LED_Key keeps its previous Style and
                    // the Tag stays "Stop".
                    LED_Key.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (StyleResource == null) break;
                    LED_Key.Style = StyleResource;
                    LED_Key.Tag = "Start";
                    break;
                case EnumStyle.Breath:
                    bCustSel = false;
                    // Without rainbow mode, Breath is a static Style on LED_Key
                    // ("Animation_Breath"), the same as Off and NoAnimation. With rainbow mode, it
                    // uses the animation layers instead.
                    if (bRainbowMode == false)
                    {
                        StyleResource = this.TryFindResource(sResource + "_" + style.ToString()) as Style;
                        LED_Key.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        if (StyleResource == null) break;
                        LED_Key.Style = StyleResource;
                        LED_Key.Tag = "Start";
                        break;
                    }
                    // Rainbow Breath shows layers 1 and 2, hides LED_Key and starts the storyboard
                    // "Animations_BreathR". No shape is painted, so the colour argument has no
                    // effect on this path.
                    Animation1.Visibility = System.Windows.Visibility.Visible;
                    Animation2.Visibility = System.Windows.Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;
                    Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "R") as System.Windows.Media.Animation.Storyboard;
                    // A missing resource leaves the slot null and exits the style switch, so
                    // nothing animates. The layers stay visible as set above.
                    if (Array_Storyboard[0] == null) break;
                    Array_Storyboard[0].Begin();
                    break;
                case EnumStyle.Radar:
                    bCustSel = false;
                    // Radar uses layers 3 and 4, unlike the other animated styles, which use
                    // layers 1 and 2.
                    Animation3.Visibility = System.Windows.Visibility.Visible;
                    Animation4.Visibility = System.Windows.Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;
                    if (bRainbowMode == false)
                    {
                        // Each direction value paints its own set of shapes and starts
                        // "Animations_Radar" plus that digit. For example, direction 2 paints
                        // Radar_single_2 and starts "Animations_Radar2". A direction outside 0 to
                        // 4 matches no case, so the layers are shown but nothing is painted or
                        // started.
                        switch (Multimedia.GK50LP_Direction)
                        {
                            case 0:
                                Radar_single_0.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "0") as System.Windows.Media.Animation.Storyboard;
                                // This break leaves only the inner direction switch; the outer
                                // case then ends at its own break.
                                if (Array_Storyboard[0] == null) break;
                                Array_Storyboard[0].Begin();
                                break;
                            case 1:
                                Radar_single_1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "1") as System.Windows.Media.Animation.Storyboard;
                                if (Array_Storyboard[0] == null) break;
                                Array_Storyboard[0].Begin();
                                break;
                            case 2:
                                Radar_single_2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "2") as System.Windows.Media.Animation.Storyboard;
                                if (Array_Storyboard[0] == null) break;
                                Array_Storyboard[0].Begin();
                                break;
                            case 3:
                                // Direction 3 paints a fixed group of shapes, all with the same
                                // brush colour, before starting "Animations_Radar3".
                                c21.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c22.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c23.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c24.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c25.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c26.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c27.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c28.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c29.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c30.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c1_3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c2_3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c3_2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c4_2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c5_2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c6_2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c7_2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c8_2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c9_2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "3") as System.Windows.Media.Animation.Storyboard;
                                if (Array_Storyboard[0] == null) break;
                                Array_Storyboard[0].Begin();
                                break;
                            case 4:
                                // Direction 4 paints a second fixed group of shapes in the same
                                // way and then starts "Animations_Radar4".
                                c31.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c32.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c33.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c34.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c35.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c36.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c37.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c38.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c39.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c40.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c1_4.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c2_4.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c3_4.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c4_3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c5_3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c6_3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c7_3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c8_3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c9_3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "4") as System.Windows.Media.Animation.Storyboard;
                                if (Array_Storyboard[0] == null) break;
                                Array_Storyboard[0].Begin();
                                break;
                        }
                    }
                    else
                    {
                        // Rainbow Radar paints nothing and appends "R" and the direction. For
                        // example, direction 1 gives "Animations_RadarR1". Any direction value is
                        // tried here, so whether it works depends only on whether the resource
                        // exists.
                        Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "R" + Multimedia.GK50LP_Direction.ToString()) as System.Windows.Media.Animation.Storyboard;
                        if (Array_Storyboard[0] == null) break;
                        Array_Storyboard[0].Begin();
                    }
                    break;
                case EnumStyle.Overlap:
                    bCustSel = false;
                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;
                    // Overlap has one storyboard, "Animations_Overlap", used for every direction
                    // and for both rainbow and plain mode. No shape is painted, so the colour
                    // argument is ignored.
                    Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString()) as System.Windows.Media.Animation.Storyboard;
                    if (Array_Storyboard[0] == null) break;
                    Array_Storyboard[0].Begin();
                    break;
                case EnumStyle.Wave:
                    bCustSel = false;
                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;
                    if (bRainbowMode == false)
                    {
                        // Wave accepts directions 0 to 3. Each paints one shape and starts
                        // "Animations_Wave" plus the digit; for example, direction 3 paints
                        // Wave_up and starts "Animations_Wave3". Other values start nothing.
                        switch (Multimedia.GK50LP_Direction)
                        {
                            case 0:
                                Wave_right.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "0") as System.Windows.Media.Animation.Storyboard;
                                if (Array_Storyboard[0] == null) break;
                                Array_Storyboard[0].Begin();
                                break;
                            case 1:
                                Wave_left.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "1") as System.Windows.Media.Animation.Storyboard;
                                if (Array_Storyboard[0] == null) break;
                                Array_Storyboard[0].Begin();
                                break;
                            case 2:
                                Wave_down.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "2") as System.Windows.Media.Animation.Storyboard;
                                if (Array_Storyboard[0] == null) break;
                                Array_Storyboard[0].Begin();
                                break;
                            case 3:
                                Wave_up.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "3") as System.Windows.Media.Animation.Storyboard;
                                if (Array_Storyboard[0] == null) break;
                                Array_Storyboard[0].Begin();
                                break;
                        }
                    }
                    else
                    {
                        // Rainbow Wave uses "Animations_WaveR" plus the direction, with no shape
                        // painted.
                        Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "R" + Multimedia.GK50LP_Direction.ToString()) as System.Windows.Media.Animation.Storyboard;
                        if (Array_Storyboard[0] == null) break;
                        Array_Storyboard[0].Begin();
                    }
                    break;
                case EnumStyle.Whirlpool:
                    bCustSel = false;
                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;
                    // Whirlpool always adds the direction and never "R", so rainbow mode and
                    // colour have no effect. For example, direction 0 gives
                    // "Animations_Whirlpool0".
                    Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + Multimedia.GK50LP_Direction.ToString()) as System.Windows.Media.Animation.Storyboard;
                    if (Array_Storyboard[0] == null) break;
                    Array_Storyboard[0].Begin();
                    break;
                case EnumStyle.Horizon:
                    bCustSel = false;
                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;
                    if (bRainbowMode == false)
                    {
                        // Horizon handles only directions 0 and 1, each painting its own three
                        // paths. Any other direction, including 2 or 3, shows the layers but
                        // starts no storyboard.
                        switch (Multimedia.GK50LP_Direction)
                        {
                            case 0:
                                Path7.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path9.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path12.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "0") as System.Windows.Media.Animation.Storyboard;
                                if (Array_Storyboard[0] == null) break;
                                Array_Storyboard[0].Begin();
                                break;
                            case 1:
                                Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "1") as System.Windows.Media.Animation.Storyboard;
                                if (Array_Storyboard[0] == null) break;
                                Array_Storyboard[0].Begin();
                                break;
                        }
                    }
                    else
                    {
                        // Rainbow Horizon builds "Animations_HorizonR" plus the direction, with no
                        // shape painted.
                        Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "R" + Multimedia.GK50LP_Direction.ToString()) as System.Windows.Media.Animation.Storyboard;
                        if (Array_Storyboard[0] == null) break;
                        Array_Storyboard[0].Begin();
                    }
                    break;
                case EnumStyle.Ripple:
                    bCustSel = false;
                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;
                    if (bRainbowMode == false)
                    {
                        // Ripple has two colour variants, selected by direction 0 or 1. Each
                        // paints three shapes and starts "Animations_Ripple0" or
                        // "Animations_Ripple1"; other values start nothing.
                        switch (Multimedia.GK50LP_Direction)
                        {
                            case 0:
                                Ripple_m.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Ripple_s.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Ripple_i.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "0") as System.Windows.Media.Animation.Storyboard;
                                if (Array_Storyboard[0] == null) break;
                                Array_Storyboard[0].Begin();
                                break;
                            case 1:
                                Ripple_m1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Ripple_s1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Ripple_i1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "1") as System.Windows.Media.Animation.Storyboard;
                                if (Array_Storyboard[0] == null) break;
                                Array_Storyboard[0].Begin();
                                break;
                        }
                    }
                    else
                    {
                        // Rainbow Ripple builds "Animations_RippleR" plus the direction.
                        Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "R" + Multimedia.GK50LP_Direction.ToString()) as System.Windows.Media.Animation.Storyboard;
                        if (Array_Storyboard[0] == null) break;
                        Array_Storyboard[0].Begin();
                    }
                    break;
                case EnumStyle.Reactive:
                    bCustSel = false;
                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;
                    if (bRainbowMode == false)
                    {
                        // Reactive follows the same two-variant pattern as Ripple: direction 0
                        // paints m2, s2 and i2, and direction 1 paints m, s and i, before starting
                        // "Animations_Reactive" plus the digit.
                        switch (Multimedia.GK50LP_Direction)
                        {
                            case 0:
                                m2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                s2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                i2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "0") as System.Windows.Media.Animation.Storyboard;
                                if (Array_Storyboard[0] == null) break;
                                Array_Storyboard[0].Begin();
                                break;
                            case 1:
                                m.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                s.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                i.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(colorvalue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "1") as System.Windows.Media.Animation.Storyboard;
                                if (Array_Storyboard[0] == null) break;
                                Array_Storyboard[0].Begin();
                                break;
                        }
                    }
                    else
                    {
                        // Rainbow Reactive builds "Animations_ReactiveR" plus the direction.
                        Array_Storyboard[0] = this.TryFindResource(sResource + "s" + "_" + style.ToString() + "R" + Multimedia.GK50LP_Direction.ToString()) as System.Windows.Media.Animation.Storyboard;
                        if (Array_Storyboard[0] == null) break;
                        Array_Storyboard[0].Begin();
                    }
                    break;
                // Customize does not clear bCustSel and ignores the colour and rainbow arguments.
                // The static LED_Key is hidden in favour of layer 5.
                case EnumStyle.Customize:
                    Animation5.Visibility = Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;
                    // The setup runs only when arriving from another style, because every other
                    // case except Beat resets bCustSel to false. Repeated Customize calls skip
                    // straight to the per-key colour step below.
                    if (bCustSel == false)
                    {
                        bCustSel = true;
                        // All three layouts are collapsed first, so at most one is shown
                        // afterwards. If Language is none of the values tested below, all three
                        // stay collapsed.
                        LayoutRoot_US.Visibility = Visibility.Collapsed;
                        LayoutRoot_EU.Visibility = Visibility.Collapsed;
                        LayoutRoot_JP.Visibility = Visibility.Collapsed;
                        // US and KR share the US layout.
                        if (Class_GK50ELITE.Language == Class_GK50ELITE.EnumLanguage.US || Class_GK50ELITE.Language == Class_GK50ELITE.EnumLanguage.KR)
                        {
                            LayoutRoot_US.Visibility = Visibility.Visible;
                        }
                        else if (Class_GK50ELITE.Language == Class_GK50ELITE.EnumLanguage.EU)
                        {
                            LayoutRoot_EU.Visibility = Visibility.Visible;
                        }
                        else if (Class_GK50ELITE.Language == Class_GK50ELITE.EnumLanguage.JP)
                        {
                            LayoutRoot_JP.Visibility = Visibility.Visible;
                        }
                        // The customize data is fetched from Multimedia.Device_GK50ELITE only when
                        // main_window's bRdbProfileLoadFlag is false. Otherwise, whatever that
                        // data already holds is used as it stands.
                        if (MainData.main_window.bRdbProfileLoadFlag == false)
                        {
                            Multimedia.Device_GK50ELITE.GetCustomize();
                        }
                        // Runs after the layout is chosen and after the optional fetch, so it
                        // works with the layout and data already in place.
                        Set_GK50ELITE_Customize_UI();
                    }
                    // Per-key colours are reapplied on every Customize call, including repeated
                    // ones, unless main_window's bGK50_CustApply is true.
                    if (MainData.main_window.bGK50_CustApply == false)
                    {
                        GK50Elite_ChangePerKeyColor();
                    }
                    break;
                    
                // Beat, and any style value not listed here, only gets the reset above. LED_Key is
                // left visible with Tag "Stop" and keeps its earlier Fill and Style, and bCustSel
                // is not changed.
                case EnumStyle.Beat:
                    break;
            }         
        }
    }
}
