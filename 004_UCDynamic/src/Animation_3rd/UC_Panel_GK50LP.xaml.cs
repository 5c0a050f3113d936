/*
 * Drives an on-screen preview of keyboard lighting effects. SetStyleEffect takes an effect style,
 * an RGB colour and a rainbow flag. It first stops the running storyboard, hides every animation
 * layer and shows the plain LED_Key shape, then shows the layers and starts the storyboard that
 * the chosen style needs. Styles and storyboards are found by resource keys built from
 * "Animation", the style name, an optional "R" for rainbow and the direction in
 * Multimedia.GK50LP_Direction. The started storyboard is kept in Array_Storyboard so the next call
 * can stop it, and bCustSel makes the Customize layout build only once between other styles.
 */
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace UC_Dynamic.Animation_3rd
{
	public partial class UC_Panel_GK50LP : UserControl
	{
		#region 建構式
		public UC_Panel_GK50LP()
		{
			// Creates the elements named in the XAML, such as LED_Key, the Animation1 to
			// Animation5 layers and every shape recoloured below. SetStyleEffect uses these fields
			// directly, so it must not run before construction finishes.
			this.InitializeComponent();
		}
		#endregion

		#region 宣告
        /// <summary>
        /// Milliseconds the calling thread sleeps between resetting the layers and starting the new
        /// effect.
        /// </summary>
        private int SleepTime = 10;
        /// <summary>
        /// Holds the storyboard started by the last SetStyleEffect call so the next call can stop
        /// it. It has one slot, and every branch writes slot 0. It starts as null, so the first
        /// call has nothing to stop.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[1] { null };
        #endregion
        #region 副程式

        /// <summary>
        /// In_ColorValue is read as red, green and blue at indexes 0 to 2, so it must hold at least
        /// three bytes. A null or shorter array throws before any effect starts. bRainbowMode picks
        /// the "R" storyboard variants, and most of those branches ignore the colour.
        /// </summary>
        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue, bool bRainbowMode = false)
        {
            // Stops the previous effect before a new one begins, so two storyboards never animate
            // the same shapes at once. Null slots are skipped, which covers the first call and any
            // earlier lookup that found no storyboard.
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if (Array_Storyboard[i] != null)
                {
                    Array_Storyboard[i].Stop();
                }
            }
          
            // Alpha defaults to fully opaque (255). It drops to 0 only for pure black, so black
            // makes the shapes transparent instead of painting them black. For example, {0,0,0}
            // gives alpha 0, while {0,0,1} or {255,0,0} keep alpha 255.
            byte alpha = 0x0FF;

            if ((In_ColorValue[0] == 0) && (In_ColorValue[1] == 0) && (In_ColorValue[2] == 0))
                alpha = 0x00;

            // Resets every layer, so each style below only needs to make visible what it uses. A
            // style that shows nothing, such as Beat, leaves just LED_Key on screen.
            Animation1.Visibility = System.Windows.Visibility.Hidden;
            Animation2.Visibility = System.Windows.Visibility.Hidden;
            Animation3.Visibility = System.Windows.Visibility.Hidden;
            Animation4.Visibility = System.Windows.Visibility.Hidden;
            Animation5.Visibility = System.Windows.Visibility.Hidden;
            LED_Key.Visibility = System.Windows.Visibility.Visible;
            // Tag is "Stop" after every reset. Only the static-style branches set it to "Start",
            // and only when their Style resource is found.
            LED_Key.Tag = "Stop";

            Thread.Sleep(SleepTime);

            // Base of every resource key. Concatenating the enum adds its name, so Breath gives
            // "Animation_Breath" for a static style and "Animations_Breath..." for storyboards.
            string stylename = "Animation";
            switch (style)
            {
                // Off and NoAnimation share one path: a static Style on LED_Key, with no
                // storyboard, keyed "Animation_Off" or "Animation_NoAnimation".
                case EnumStyle.Off:
                case EnumStyle.NoAnimation:

                    // Every non-Customize style clears bCustSel. This makes the next Customize
                    // call rebuild its layout and reload its data.
                    bCustSel = false;

                    // TryFindResource returns null when the key is missing, and the "as" cast
                    // gives null for a resource that is not a Style. In either case the old Style
                    // stays on LED_Key.
                    StyleResource = this.TryFindResource(stylename + "_" + style) as Style;

                    // The fill is set even when no Style is found, so the colour always shows on
                    // LED_Key.
                    LED_Key.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                    if (StyleResource != null)
                    {
                        LED_Key.Style = StyleResource;
                        LED_Key.Tag = "Start";
                    }

                    break;

                // Breath with a single colour reuses the static LED_Key path with key
                // "Animation_Breath". Rainbow Breath instead runs a storyboard on the animation
                // layers.
                case EnumStyle.Breath:

                    bCustSel = false;

                    if (bRainbowMode == false)
                    {
                        StyleResource = this.TryFindResource(stylename + "_" + style) as Style;

                        LED_Key.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                        if (StyleResource != null)
                        {
                            LED_Key.Style = StyleResource;
                            LED_Key.Tag = "Start";
                        }
                    }
                    else
                    {
                        Animation1.Visibility = System.Windows.Visibility.Visible;
                        Animation2.Visibility = System.Windows.Visibility.Visible;
                        LED_Key.Visibility = System.Windows.Visibility.Hidden;

                        // The rainbow Breath key has no direction suffix, giving
                        // "Animations_BreathR". The "?." skips Begin when the storyboard is not
                        // found, leaving the layers visible but still.
                        Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "R") as Storyboard;
                        Array_Storyboard[0]?.Begin();
                    }

                    break;

                // Radar is the only style that uses the Animation3 and Animation4 layers instead
                // of Animation1 and Animation2.
                case EnumStyle.Radar:

                    bCustSel = false;

                    Animation3.Visibility = System.Windows.Visibility.Visible;
                    Animation4.Visibility = System.Windows.Visibility.Visible;
                    LED_Key.Visibility = System.Windows.Visibility.Hidden;

                    if (bRainbowMode == false)
                    {
                        // The direction picks both the shapes that get the colour and the
                        // storyboard suffix. For example, direction 2 fills Radar_single_2 and
                        // starts "Animations_Radar2". A direction outside 0 to 4 colours nothing
                        // and starts nothing, although the layers stay visible.
                        switch (Multimedia.GK50LP_Direction)
                        {
                            case 0:
                                Radar_single_0.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "0") as Storyboard;
                                Array_Storyboard[0]?.Begin();
                                break;
                            case 1:
                                Radar_single_1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "1") as Storyboard;
                                Array_Storyboard[0]?.Begin();
                                break;
                            case 2:
                                Radar_single_2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "2") as Storyboard;
                                Array_Storyboard[0]?.Begin();
                                break;
                            case 3:
                                // Direction 3 colours a whole group of named shapes with the same
                                // brush before starting "Animations_Radar3". Each shape gets its
                                // own new SolidColorBrush.
                                c21.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c22.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c23.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c24.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c25.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c26.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c27.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c28.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c29.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c30.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c1_3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c2_3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c3_2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c4_2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c5_2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c6_2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c7_2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c8_2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c9_2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "3") as Storyboard;
                                Array_Storyboard[0]?.Begin();
                                break;
                            case 4:
                                // Direction 4 works like direction 3, with its own group of shapes
                                // and the key "Animations_Radar4".
                                c31.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c32.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c33.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c34.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c35.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c36.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c37.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c38.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c39.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c40.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c1_4.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c2_4.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c3_4.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c4_3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c5_3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c6_3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c7_3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c8_3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                c9_3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "4") as Storyboard;
                                Array_Storyboard[0]?.Begin();
                                break;
                        }
                    }
                    else
                    {
                        // Rainbow keys put "R" before the direction, so rainbow Radar at direction
                        // 1 looks up "Animations_RadarR1". The colour is not used.
                        Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "R" + Multimedia.GK50LP_Direction) as Storyboard;
                        Array_Storyboard[0]?.Begin();
                    }

                    break;

                // Overlap ignores the colour, the direction and the rainbow flag, and always
                // starts "Animations_Overlap".
                case EnumStyle.Overlap:

                    bCustSel = false;

                    Animation1.Visibility = System.Windows.Visibility.Visible;
                    Animation2.Visibility = System.Windows.Visibility.Visible;
                    LED_Key.Visibility = System.Windows.Visibility.Hidden;

                    Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style) as Storyboard;
                    Array_Storyboard[0]?.Begin();
                    break;

                case EnumStyle.Wave:

                    bCustSel = false;

                    Animation1.Visibility = System.Windows.Visibility.Visible;
                    Animation2.Visibility = System.Windows.Visibility.Visible;
                    LED_Key.Visibility = System.Windows.Visibility.Hidden;

                    if (bRainbowMode == false)
                    {
                        // Wave handles directions 0 to 3, filling Wave_right, Wave_left, Wave_down
                        // or Wave_up, with suffixes "0" to "3". For example, direction 3 fills
                        // Wave_up and starts "Animations_Wave3".
                        switch (Multimedia.GK50LP_Direction)
                        {
                            case 0:
                                Wave_right.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "0") as Storyboard;
                                Array_Storyboard[0]?.Begin();
                                break;
                            case 1:
                                Wave_left.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "1") as Storyboard;
                                Array_Storyboard[0]?.Begin();
                                break;
                            case 2:
                                Wave_down.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "2") as Storyboard;
                                Array_Storyboard[0]?.Begin();
                                break;
                            case 3:
                                Wave_up.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "3") as Storyboard;
                                Array_Storyboard[0]?.Begin();
                                break;
                        }
                    }
                    else
                    {
                        // Rainbow Wave uses the same "R" plus direction key pattern as Radar, such
                        // as "Animations_WaveR2".
                        Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "R" + Multimedia.GK50LP_Direction) as Storyboard;
                        Array_Storyboard[0]?.Begin();
                    }
                    break;

                // Whirlpool appends the direction with no "R" and ignores both the colour and the
                // rainbow flag. Direction 1 gives "Animations_Whirlpool1".
                case EnumStyle.Whirlpool:

                    bCustSel = false;

                    Animation1.Visibility = System.Windows.Visibility.Visible;
                    Animation2.Visibility = System.Windows.Visibility.Visible;
                    LED_Key.Visibility = System.Windows.Visibility.Hidden;

                    Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + Multimedia.GK50LP_Direction) as Storyboard;
                    Array_Storyboard[0]?.Begin();
                    break;
                // Beat only keeps the common reset: the old storyboard is stopped, LED_Key is
                // shown with Tag "Stop", and bCustSel is left unchanged.
                case EnumStyle.Beat:
                    break;
                case EnumStyle.Horizon:

                    bCustSel = false;

                    Animation1.Visibility = System.Windows.Visibility.Visible;
                    Animation2.Visibility = System.Windows.Visibility.Visible;
                    LED_Key.Visibility = System.Windows.Visibility.Hidden;

                    // Horizon handles only directions 0 and 1. Direction 0 colours Path7, Path9
                    // and Path12 and starts "Animations_Horizon0". Direction 1 colours Path1 to
                    // Path3 and starts "Animations_Horizon1". Any other direction starts nothing.
                    if (bRainbowMode == false)
                    {
                        switch (Multimedia.GK50LP_Direction)
                        {
                            case 0:
                                Path7.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path9.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path12.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "0") as Storyboard;
                                Array_Storyboard[0]?.Begin();
                                break;
                            case 1:
                                Path1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "1") as Storyboard;
                                Array_Storyboard[0]?.Begin();
                                break;
                        }
                    }
                    else
                    {
                        // Rainbow Horizon looks up "Animations_HorizonR" plus the direction.
                        // Unlike the single-colour path, this lookup is not limited to directions
                        // 0 and 1.
                        Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "R" + Multimedia.GK50LP_Direction) as Storyboard;
                        Array_Storyboard[0]?.Begin();
                    }
                    break;

                case EnumStyle.Ripple:

                    bCustSel = false;

                    Animation1.Visibility = System.Windows.Visibility.Visible;
                    Animation2.Visibility = System.Windows.Visibility.Visible;
                    LED_Key.Visibility = System.Windows.Visibility.Hidden;

                    // Ripple follows the same two-direction pattern as Horizon, colouring one
                    // group of three Ripple shapes per direction.
                    if (bRainbowMode == false)
                    {
                        switch (Multimedia.GK50LP_Direction)
                        {
                            case 0:
                                Ripple_m.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Ripple_s.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Ripple_i.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "0") as Storyboard;
                                Array_Storyboard[0]?.Begin();
                                break;
                            case 1:
                                Ripple_m1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Ripple_s1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Ripple_i1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "1") as Storyboard;
                                Array_Storyboard[0]?.Begin();
                                break;
                        }
                    }
                    else
                    {
                        Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "R" + Multimedia.GK50LP_Direction) as Storyboard;
                        Array_Storyboard[0]?.Begin();
                    }
                    break;

                case EnumStyle.Reactive:

                    bCustSel = false;

                    Animation1.Visibility = System.Windows.Visibility.Visible;
                    Animation2.Visibility = System.Windows.Visibility.Visible;
                    LED_Key.Visibility = System.Windows.Visibility.Hidden;

                    if (bRainbowMode == false)
                    {
                        // Reactive also uses two directions. Each fills a group of three named
                        // shapes, then starts "Animations_Reactive0" or "Animations_Reactive1".
                        switch (Multimedia.GK50LP_Direction)
                        {
                            case 0:
                                m2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                s2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                i2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "0") as Storyboard;
                                Array_Storyboard[0]?.Begin();
                                break;
                            case 1:
                                m.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                s.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                i.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "1") as Storyboard;
                                Array_Storyboard[0]?.Begin();
                                break;
                        }
                    }
                    else
                    {
                        Array_Storyboard[0] = this.TryFindResource(stylename + "s_" + style + "R" + Multimedia.GK50LP_Direction) as Storyboard;
                        Array_Storyboard[0]?.Begin();
                    }

                    break;

                // Customize shows the Animation5 layer, a per-key layout, instead of a storyboard.
                // It never starts a storyboard, so Array_Storyboard keeps the storyboard already
                // stopped above.
                case EnumStyle.Customize:

                    Animation5.Visibility = System.Windows.Visibility.Visible;
                    LED_Key.Visibility = System.Windows.Visibility.Hidden;
                    
                    // The layout is built only when bCustSel is false, which means on the first
                    // Customize call or the first one after any other style. Repeated Customize
                    // calls skip straight to the per-key colour step.
                    if (!bCustSel)
                    {
                        bCustSel = true;
                        // All three layouts are collapsed first so that at most one is visible. If
                        // the language matches none of the checks below, all three stay collapsed.
                        LayoutRoot_US.Visibility = System.Windows.Visibility.Collapsed;
                        LayoutRoot_EU.Visibility = System.Windows.Visibility.Collapsed;
                        LayoutRoot_JP.Visibility = System.Windows.Visibility.Collapsed;

                        // US and KR share the US layout. EU and JP each have their own.
                        if (Class_GK50LP.Language == Class_GK50LP.EnumLanguage.US || Class_GK50LP.Language == Class_GK50LP.EnumLanguage.KR)
                        {
                            LayoutRoot_US.Visibility = System.Windows.Visibility.Visible;
                        }
                        else if (Class_GK50LP.Language == Class_GK50LP.EnumLanguage.EU)
                        {
                            LayoutRoot_EU.Visibility = System.Windows.Visibility.Visible;
                        }
                        else if (Class_GK50LP.Language == Class_GK50LP.EnumLanguage.JP)
                        {
                            LayoutRoot_JP.Visibility = System.Windows.Visibility.Visible;
                        }
                        // Customize data is fetched from the device only when bRdbProfileLoadFlag
                        // is false. Otherwise it is not fetched here, before the UI is filled in
                        // on the next line.
                        if (MainData.main_window.bRdbProfileLoadFlag == false)
                        {
                            Multimedia.Device_GK50LP.GetCustomize();
                        }
                        // Runs after the layout is chosen and any device data is fetched, so the
                        // UI is filled in for the visible layout.
                        Set_GK50LP_Customize_UI();
                    }

                    // Per-key colours are applied on every Customize call, including repeats that
                    // skip the layout step, unless bGK50_CustApply is true.
                    if (MainData.main_window.bGK50_CustApply == false)
                    {
                        GK50LP_ChangePerKeyColor();
                    }
                    break;
                // Styles with no case here only get the common reset: every layer is hidden and
                // LED_Key is shown with Tag "Stop".
                default:
                    break;
            }
        }
        #endregion
    }
}
