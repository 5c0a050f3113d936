/*
 * Drives an on-screen preview of a keyboard lighting effect. SetStyleEffect first stops the
 * storyboard it started last and resets the preview layers. It then picks a look from the style,
 * the rainbow flag and the shared Multimedia.GK50LP_TKL_Direction value. Static looks put a named
 * Style and a solid brush on LED_Key, while animated looks reveal Animation1 and Animation2 and
 * begin a Storyboard whose resource key is built from the style name, an optional "R" and the
 * direction digit. The single-slot storyboard array carries state between calls, and the Customize
 * style hands off to the per-key routines, gated by bCustSel so its setup runs once until another
 * style is chosen.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace UC_Dynamic.Animation_3rd
{
    /// <summary>
    /// UC_Panel_GK50LP_TKL.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_GK50LP_TKL : UserControl
    {
        /// <summary>
        /// Holds the storyboard begun by the latest animated path. Only index 0 is ever written,
        /// and each animated lookup overwrites it, with null when the key has no resource. This
        /// lets the next call's stop loop reach whatever is still running.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[1];

        /// <summary>
        /// Milliseconds that every SetStyleEffect call blocks the calling thread, between the layer
        /// reset and applying the new style.
        /// </summary>
        int SleepTime = 10;

        public UC_Panel_GK50LP_TKL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies one lighting style to the preview. In_ColorValue is read as red, green and blue
        /// at indexes 0 to 2, so it needs at least three bytes; a null or shorter array throws at
        /// the alpha test before anything changes. When bRainbowMode is true, the paths that honour
        /// it skip recolouring and start an "R" storyboard instead, so the bytes then only feed the
        /// alpha.
        /// </summary>
        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue, bool bRainbowMode = false)
        {
            // Stopping comes first so that an animation begun by an earlier call does not keep
            // running over the layers reset below. A null slot, as before any animated style or
            // after a failed lookup, is skipped.
            for (int j = 0; j < Array_Storyboard.Length; j++)
            {
                if (Array_Storyboard[j] != null)
                    Array_Storyboard[j].Stop();
            }

            // Pure black becomes a fully transparent brush rather than opaque black. For example,
            // {0,0,0} gives Alpha 0 and the fill disappears, while {0,0,1} keeps Alpha 255. Only
            // the first three bytes are tested.
            byte Alpha = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                Alpha = 0;
            }

            // Resets to the static state, with every animation layer hidden and the single LED_Key
            // shape shown. Each case then reveals only what it needs, so a case that touches none
            // of these keeps this look.
            Animation1.Visibility = Visibility.Hidden;
            Animation2.Visibility = Visibility.Hidden;
            Animation5.Visibility = Visibility.Hidden;
            LED_Key.Visibility = Visibility.Visible;
            // Tag stays "Stop" unless a static path below finds its Style resource and switches it
            // to "Start". After the call, it therefore shows whether a static Style was actually
            // applied.
            LED_Key.Tag = "Stop";

            // The method never returns sooner than SleepTime milliseconds, even when the chosen
            // style does nothing further.
            System.Threading.Thread.Sleep(SleepTime);

            // Base of every resource key: Styles are looked up as "Animation_" plus the enum
            // member name, storyboards as "Animations_" plus the name plus suffixes. For example,
            // Radar with direction 2 gives "Animations_Radar2", and rainbow Wave with direction 1
            // gives "Animations_WaveR1".
            string AnimationID = "Animation";
            switch (style)
            {
                // Off and NoAnimation share one path, differing only in the Style key:
                // "Animation_Off" or "Animation_NoAnimation".
                case EnumStyle.Off:
                case EnumStyle.NoAnimation:
                    // Each style from Off through Reactive clears bCustSel, so the next switch to
                    // Customize runs its one-time setup again.
                    bCustSel = false;
                    // TryFindResource returns null instead of throwing when the key is absent.
                    // LED_Key then keeps its previous Style and its Tag stays "Stop", though the
                    // fill below is still replaced.
                    StyleResource = this.TryFindResource(AnimationID + "_" + style.ToString()) as Style;
                    // A locally set Fill outranks any Fill setter in the Style, so the chosen
                    // colour shows even after the Style is applied.
                    LED_Key.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (StyleResource != null)
                    {
                        LED_Key.Style = StyleResource;
                        LED_Key.Tag = "Start";
                    }
                    break;

                case EnumStyle.Breath:
                    bCustSel = false;
                    // Non-rainbow Breath takes the same Style-based path as Off, keyed
                    // "Animation_Breath". It stores nothing in the storyboard slot, so the slot
                    // keeps the storyboard stopped above.
                    if (bRainbowMode == false)
                    {
                        StyleResource = this.TryFindResource(AnimationID + "_" + style.ToString()) as Style;
                        LED_Key.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        if (StyleResource != null)
                        {
                            LED_Key.Style = StyleResource;
                            LED_Key.Tag = "Start";
                        }
                    }
                    else
                    {
                        // Rainbow Breath swaps to the animation layers and starts
                        // "Animations_BreathR"; the colour bytes are not used on this branch.
                        Animation1.Visibility = Visibility.Visible;
                        Animation2.Visibility = Visibility.Visible;
                        LED_Key.Visibility = Visibility.Hidden;

                        Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "R") as Storyboard;
                        if (Array_Storyboard[0] != null) 
                        {
                            Array_Storyboard[0].Begin();
                        }
                    }

                    break;

                // Radar always shows the animation layers, even when no storyboard ends up
                // starting. Its variant comes from Multimedia.GK50LP_TKL_Direction, read at call
                // time.
                case EnumStyle.Radar:
                    bCustSel = false;
                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;

                    if (bRainbowMode == false)
                    {
                        // Directions 0 to 4 each colour their own shapes and start
                        // "Animations_Radar" plus the digit. Any other value starts nothing and
                        // leaves the slot holding the storyboard already stopped above.
                        switch (Multimedia.GK50LP_TKL_Direction)
                        {
                            case 0:  // 扇形1(Andromeda)
                                // Only the selected variant's shapes are recoloured. Shapes of the
                                // other variants keep the brush from the last time their variant
                                // was chosen.
                                this.Radar_single_0.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                // The key differs per case only by its final digit, which matches
                                // the case value.
                                Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "0") as Storyboard;
                                // Begin is guarded because a missing key yields null. The slot
                                // still stores that null, which the next call's stop loop skips.
                                if (Array_Storyboard[0] != null) 
                                {
                                    Array_Storyboard[0].Begin();
                                }
                                break;

                            case 1:  // 扇形2(Dragon)
                                this.Radar_single_1.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "1") as Storyboard;
                                if (Array_Storyboard[0] != null) 
                                {
                                    Array_Storyboard[0].Begin();
                                }
                                break;

                            case 2:  // 扇形3(Hydra)
                                this.Radar_single_2.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "2") as Storyboard;
                                if (Array_Storyboard[0] != null) 
                                {
                                    Array_Storyboard[0].Begin();
                                }
                                break;

                            case 3:  // 圓環(Gemini)
                                // Each listed shape gets its own new SolidColorBrush with the same
                                // ARGB value. A shape missing from this list keeps whatever fill
                                // it had before.
                                this.c21.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c22.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c23.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c24.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c25.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c26.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c27.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c28.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c29.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c30.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                // The second group of nine shapes uses mixed suffixes (_3 and _2),
                                // and each is coloured exactly as written here.
                                this.c1_3.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c2_3.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c3_2.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c4_2.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c5_2.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c6_2.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c7_2.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c8_2.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c9_2.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "3") as Storyboard;
                                if (Array_Storyboard[0] != null) 
                                {
                                    Array_Storyboard[0].Begin();
                                }
                                break;

                            case 4:  // 圓環變化(Gemini Shift)
                                // Direction 4 repeats the pattern with its own set, c31 to c40
                                // plus nine shapes with _4 and _3 suffixes, then starts
                                // "Animations_Radar4".
                                this.c31.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c32.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c33.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c34.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c35.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c36.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c37.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c38.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c39.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c40.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                this.c1_4.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c2_4.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c3_4.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c4_3.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c5_3.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c6_3.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c7_3.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c8_3.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c9_3.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "4") as Storyboard;
                                if (Array_Storyboard[0] != null) 
                                {
                                    Array_Storyboard[0].Begin();
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else 
                    {
                        // Rainbow Radar skips recolouring and appends "R" plus the raw direction,
                        // so direction 3 gives "Animations_RadarR3". Any direction value is tried
                        // here; one without a resource leaves null in the slot and nothing starts.
                        Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "R" + Multimedia.GK50LP_TKL_Direction.ToString()) as Storyboard;
                        if (Array_Storyboard[0] != null) 
                        {
                            Array_Storyboard[0].Begin();
                        }
                    }
                    
                    break;

                case EnumStyle.Overlap:
                    bCustSel = false;
                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;

                    // Overlap uses neither the colour, the rainbow flag nor the direction, and
                    // always looks up "Animations_Overlap".
                    Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString()) as Storyboard;
                    if (Array_Storyboard[0] != null) 
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;

                case EnumStyle.Wave:
                    bCustSel = false;
                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;

                    if (bRainbowMode == false)
                    {
                        // Wave accepts directions 0 to 3, each recolouring one of the four Wave_*
                        // shapes exactly as paired below. Other values start nothing.
                        switch (Multimedia.GK50LP_TKL_Direction)
                        {
                            case 0:  // 直線-右(Pegasus A)
                                this.Wave_right.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "0") as Storyboard;
                                if (Array_Storyboard[0] != null) 
                                {
                                    Array_Storyboard[0].Begin();
                                }
                                break;

                            case 1:  // 直線-左(Pegasus B)
                                this.Wave_left.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "1") as Storyboard;
                                if (Array_Storyboard[0] != null) 
                                {
                                    Array_Storyboard[0].Begin();
                                }
                                break;

                            case 2:  // 直線-上(Pegasus C)
                                this.Wave_down.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "2") as Storyboard;
                                if (Array_Storyboard[0] != null) 
                                {
                                    Array_Storyboard[0].Begin();
                                }
                                break;

                            case 3:  // 直線-下(Pegasus D)
                                this.Wave_up.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "3") as Storyboard;
                                if (Array_Storyboard[0] != null) 
                                {
                                    Array_Storyboard[0].Begin();
                                }
                                break;


                            default:
                                break;
                        }
                    }
                    else 
                    {
                        // Rainbow Wave follows the same key scheme as rainbow Radar, for example
                        // "Animations_WaveR0" for direction 0.
                        Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "R" + Multimedia.GK50LP_TKL_Direction.ToString()) as Storyboard;
                        if (Array_Storyboard[0] != null) 
                        {
                            Array_Storyboard[0].Begin();
                        }
                    }
                    break;

                case EnumStyle.Whirlpool:
                    bCustSel = false;
                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;

                    // Whirlpool ignores bRainbowMode and the colour, and appends the direction
                    // digit with no "R". For example, direction 1 gives "Animations_Whirlpool1".
                    Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + Multimedia.GK50LP_TKL_Direction.ToString()) as Storyboard;
                    if (Array_Storyboard[0] != null) 
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;

                case EnumStyle.Horizon:
                    bCustSel = false;
                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;

                    if (bRainbowMode == false)
                    {
                        // Horizon handles only directions 0 and 1 and has no default branch. Any
                        // other value leaves the switch with no storyboard started and the layers
                        // still visible.
                        switch (Multimedia.GK50LP_TKL_Direction)
                        {
                            case 0:  // 英仙座(Perseus A)
                                // Direction 0 colours the p_m, p_s and p_i trio, and direction 1
                                // colours p_m1, p_s1 and p_i1.
                                this.p_m.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.p_s.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.p_i.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "0") as Storyboard;
                                if (Array_Storyboard[0] != null) 
                                {
                                    Array_Storyboard[0].Begin();
                                }
                                break;

                            case 1:  // 魔羯座(Capricornus)
                                this.p_m1.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.p_s1.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.p_i1.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "1") as Storyboard;
                                if (Array_Storyboard[0] != null) 
                                {
                                    Array_Storyboard[0].Begin();
                                }
                                break;
                        }
                    }
                    else 
                    {
                        // Rainbow Horizon gives keys such as "Animations_HorizonR1" for direction
                        // 1.
                        Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "R" + Multimedia.GK50LP_TKL_Direction.ToString()) as Storyboard;
                        if (Array_Storyboard[0] != null) 
                        {
                            Array_Storyboard[0].Begin();
                        }
                    }
                    break;

                case EnumStyle.Ripple:
                    bCustSel = false;
                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;

                    if (bRainbowMode == false)
                    {
                        // Ripple mirrors Horizon, with two directions and three shapes each,
                        // starting "Animations_Ripple0" or "Animations_Ripple1".
                        switch (Multimedia.GK50LP_TKL_Direction)
                        {
                            case 0:  // 英仙座(Perseus B)
                                this.Ripple_m.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Ripple_s.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Ripple_i.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "0") as Storyboard;
                                if (Array_Storyboard[0] != null) 
                                {
                                    Array_Storyboard[0].Begin();
                                }
                                break;

                            case 1:  // 魔羯座(Scorpio)
                                this.Ripple_m5.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Ripple_s1.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Ripple_i5.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "1") as Storyboard;
                                if (Array_Storyboard[0] != null) 
                                {
                                    Array_Storyboard[0].Begin();
                                }
                                break;
                        }
                    }
                    else 
                    {
                        // Rainbow Ripple gives keys such as "Animations_RippleR0", tried for any
                        // direction value.
                        Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "R" + Multimedia.GK50LP_TKL_Direction.ToString()) as Storyboard;
                        if (Array_Storyboard[0] != null) 
                        {
                            Array_Storyboard[0].Begin();
                        }
                    }
                    break;

                case EnumStyle.Reactive:
                    bCustSel = false;
                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;

                    if (bRainbowMode == false)
                    {
                        // Reactive also takes two directions: 0 colours m2, s2 and i2, and 1
                        // colours m, s and i, before starting the matching numbered storyboard.
                        switch (Multimedia.GK50LP_TKL_Direction)
                        {
                            case 0:  // 雙子座(Gemini)
                                this.m2.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.s2.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.i2.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "0") as Storyboard;
                                if (Array_Storyboard[0] != null) 
                                {
                                    Array_Storyboard[0].Begin();
                                }
                                break;

                            case 1:  // 獵戶座(OrionBiabao)
                                this.m.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.s.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.i.Fill = new SolidColorBrush(Color.FromArgb(Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "1") as Storyboard;
                                if (Array_Storyboard[0] != null) 
                                {
                                    Array_Storyboard[0].Begin();
                                }
                                break;
                        }
                    }
                    else 
                    {
                        // Rainbow Reactive gives keys such as "Animations_ReactiveR1".
                        Array_Storyboard[0] = this.TryFindResource(AnimationID + "s_" + style.ToString() + "R" + Multimedia.GK50LP_TKL_Direction.ToString()) as Storyboard;
                        if (Array_Storyboard[0] != null) 
                        {
                            Array_Storyboard[0].Begin();
                        }
                    }
                    break;

                // Customize shows Animation5, while Animation1 and Animation2 stay hidden from the
                // reset. It never clears bCustSel, and it leaves the storyboard slot untouched
                // after the stop loop.
                case EnumStyle.Customize:
                    Animation5.Visibility = Visibility.Visible;
                    LED_Key.Visibility = Visibility.Hidden;

                    // The first Customize call after any other style picks the layout and loads
                    // data. Repeated Customize calls skip straight to the per-key colour step
                    // below.
                    if (!bCustSel)
                    {
                        bCustSel = true;

                        // All three layouts are collapsed first so at most one shows. US and KR
                        // share the US layout, EU and JP have their own, and any other language
                        // leaves all three collapsed.
                        LayoutRoot_US.Visibility = Visibility.Collapsed;
                        LayoutRoot_EU.Visibility = Visibility.Collapsed;
                        LayoutRoot_JP.Visibility = Visibility.Collapsed;
                        if (Class_GK50LP_TKL.Language == Class_GK50LP_TKL.EnumLanguage.US
                            || Class_GK50LP_TKL.Language == Class_GK50LP_TKL.EnumLanguage.KR)
                        {
                            LayoutRoot_US.Visibility = Visibility.Visible;
                        }
                        else if (Class_GK50LP_TKL.Language == Class_GK50LP_TKL.EnumLanguage.EU)
                        {
                            LayoutRoot_EU.Visibility = Visibility.Visible;
                        }
                        else if (Class_GK50LP_TKL.Language == Class_GK50LP_TKL.EnumLanguage.JP)
                        {
                            LayoutRoot_JP.Visibility = Visibility.Visible;
                        }


                        // Device customize data is fetched only while the main window's
                        // bRdbProfileLoadFlag is false. Set_GK50LP_TKL_Customize_UI runs after
                        // that point whether or not a fetch happened.
                        if (MainData.main_window.bRdbProfileLoadFlag == false)
                        {
                            Multimedia.Device_GK50LP_TKL.GetCustomize();
                        }
                        Set_GK50LP_TKL_Customize_UI();
                    }

                    // Runs on every Customize call, first or repeated, unless the main window's
                    // bGK50_CustApply is true.
                    if (MainData.main_window.bGK50_CustApply == false)
                    {
                        GK50LP_TKL_ChangePerKeyColor();
                    }

                    break;

                // Beat and any unlisted style keep only the reset above. LED_Key stays visible
                // with its previous Style and fill, its Tag reads "Stop", and bCustSel is
                // unchanged.
                case EnumStyle.Beat:
  
                    break;

                default:
                    break;
            }



        }


    }
}
