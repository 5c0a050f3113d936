/*
 * Sets up one panel preview for a chosen lighting style. SetStyleEffect stops the one storyboard
 * it tracks, hides both animation layers and shows the solid All shape. It then picks by style
 * either a Style to apply to All or a Storyboard to start on the Animation1 or Animation2 layer.
 * Resource keys are built from the style's enum name, with "Animation_" for styles and
 * "Animations_" for storyboards, and are looked up through TryFindResource, so a missing key
 * leaves that part unapplied. The single slot in Array_Storyboard is the state kept between calls,
 * so each call can stop what the previous one began.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

#pragma warning disable 1591

namespace UC_Dynamic.Animation_3rd
{
    /// <summary>
    /// UC_Panel_905D.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_905D : UserControl
    {
        /// <summary>
        /// Last Style found by SetStyleEffect; it is only read right after its lookup in the same
        /// call.
        /// </summary>
        Style StyleResource;
        /// <summary>
        /// One slot, holding the storyboard most recently started, so the next SetStyleEffect call
        /// can stop it before switching effects.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[1];

        public UC_Panel_905D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Milliseconds the calling thread is blocked after All is reset and before the new effect
        /// is chosen.
        /// </summary>
        int SleepTime = 10;

        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue, Boolean bRainbowMode = false)
        {
            // Stops the previous storyboard first; the slot is skipped while it is still null.
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if (null != Array_Storyboard[i])
                    Array_Storyboard[i].Stop();
            }

            // Pure black input is drawn fully transparent and any other color opaque: {0,0,0}
            // gives alpha 0x00, while {0,0,1} gives 0xff. In_ColorValue must hold at least three
            // bytes, read as red, green, blue.
            byte target_Alpha = 0xff;
            if ((In_ColorValue[0] == 0) && (In_ColorValue[1] == 0) && (In_ColorValue[2] == 0))
                target_Alpha = 0x00;

            // Resets to the plain layout: both animation layers hidden, All shown with Tag "Stop".
            // A style that matches no case below ends in this state.
            Animation1.Visibility = Visibility.Hidden;
            Animation2.Visibility = Visibility.Hidden;
            All.Visibility = Visibility.Visible;
            All.Tag = "Stop";
            System.Threading.Thread.Sleep(SleepTime);

            string StyleString = "Animation";

            switch (style)
            {
                case EnumStyle.Off:
                case EnumStyle.NoAnimation:
                case EnumStyle.Breathing:
                case EnumStyle.Flashing:
                case EnumStyle.Doubleflashing:
                    // The key is the enum name after "Animation_", so Breathing looks up
                    // "Animation_Breathing". If the key is not found or is not a Style, All keeps
                    // its old Style and its Tag stays "Stop", though the new fill is still
                    // applied.
                    StyleResource = this.TryFindResource(StyleString + "_" + style.ToString()) as Style;

                    All.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (null != StyleResource)
                    {
                        All.Style = StyleResource;
                        All.Tag = "Start";
                    }
                    break;
                // The fill is fixed red whatever color came in, yet the alpha still follows the
                // input, so black input makes it transparent. The storyboard key takes
                // "Animations_", giving "Animations_Lightning", and All stays visible.
                case EnumStyle.Lightning:                    
                    All.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, 0xff, 0x00, 0x00));
                    Array_Storyboard[0] = TryFindResource(StyleString + "s_" + style.ToString()) as Storyboard;
                    if (null != Array_Storyboard[0])
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
                // Both music styles share the one "Animation_Music" style and take the input
                // color.
                case EnumStyle.MusicJAZZ:
                case EnumStyle.MusicMovie:
                    StyleResource = this.TryFindResource(StyleString + "_Music") as Style;

                    All.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (null != StyleResource)
                    {
                        All.Style = StyleResource;
                        All.Tag = "Start";
                    }
                    break;
                
                // These share "Animation_MusicPOP" and set no fill, so All keeps whatever fill an
                // earlier call left on it.
                case EnumStyle.MusicPOP:
                case EnumStyle.MusicRAP:
                case EnumStyle.MusicPlay:
                    StyleResource = this.TryFindResource(StyleString + "_MusicPOP") as Style;
                    if (null != StyleResource)
                    {
                        All.Style = StyleResource;
                        All.Tag = "Start";
                    }
                    break;
                // Looks up "Animation_CPUTemp" rather than a key built from the enum name, and
                // leaves the fill as it was.
                case EnumStyle.ThermalTemp:
                    StyleResource = this.TryFindResource(StyleString + "_CPUTemp") as Style;                                        
                    if (null != StyleResource)
                    {
                        All.Style = StyleResource;
                        All.Tag = "Start";
                    }
                    break;
                // These storyboards run on Animation1 with no fill set here, so In_ColorValue has
                // no effect on them.
                case EnumStyle.JCORSAIR_Clock:
                case EnumStyle.JCORSAIR_ColorPulse:
                case EnumStyle.JCORSAIR_ColorShift:
                case EnumStyle.JCORSAIR_ColorWave:
                case EnumStyle.JCORSAIR_RainbowWave:
                case EnumStyle.JCORSAIR_Visor:
                    Animation1.Visibility = Visibility.Visible;
                    All.Visibility = Visibility.Hidden;

                    Array_Storyboard[0] = TryFindResource(StyleString + "s_" + style.ToString()) as Storyboard;
                    if (null != Array_Storyboard[0])
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
                // Marquee, Stack and Energy work like the group above, but each first colors one
                // element (Marquee, Stack, Energy_Breath) with the input color and alpha.
                case EnumStyle.JCORSAIR_Marquee:
                    Animation1.Visibility = Visibility.Visible;
                    All.Visibility = Visibility.Hidden;
                    Marquee.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Array_Storyboard[0] = TryFindResource(StyleString + "s_" + style.ToString()) as Storyboard;
                    if (null != Array_Storyboard[0])
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
                case EnumStyle.Stack:
                    Animation1.Visibility = Visibility.Visible;
                    All.Visibility = Visibility.Hidden;
                    Stack.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Array_Storyboard[0] = TryFindResource(StyleString + "s_" + style.ToString()) as Storyboard;
                    if (null != Array_Storyboard[0])
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
                case EnumStyle.Energy:
                    Animation1.Visibility = Visibility.Visible;
                    All.Visibility = Visibility.Hidden;
                    Energy_Breath.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Array_Storyboard[0] = TryFindResource(StyleString + "s_" + style.ToString()) as Storyboard;
                    if (null != Array_Storyboard[0])
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;

                // Meteor and the group after it use the Animation2 layer; only Meteor colors an
                // element, Meteor_A, from the input.
                case EnumStyle.Meteor:
                    Animation2.Visibility = Visibility.Visible;
                    All.Visibility = Visibility.Hidden;
                    Meteor_A.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Array_Storyboard[0] = TryFindResource(StyleString + "s_" + style.ToString()) as Storyboard;
                    if (null != Array_Storyboard[0])
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
                case EnumStyle.Rainbow:
                case EnumStyle.Planetary:
                case EnumStyle.DoubleMeteor:
                case EnumStyle.JCORSAIR_Blink:
                    Animation2.Visibility = Visibility.Visible;
                    All.Visibility = Visibility.Hidden;

                    // If the storyboard key is missing, the slot becomes null, nothing runs, and
                    // the chosen layer stays visible without motion.
                    Array_Storyboard[0] = TryFindResource(StyleString + "s_" + style.ToString()) as Storyboard;
                    if (null != Array_Storyboard[0])
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
            }

        }
    }
}
