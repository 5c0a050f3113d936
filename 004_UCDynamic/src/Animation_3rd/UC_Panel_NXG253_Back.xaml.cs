/*
 * Drives the preview of one lighting zone from a style choice, a device identifier and an RGB
 * color. SetStyleEffect first stops the storyboard kept from the previous call. It hides every
 * effect overlay, makes path_for_Velnefen visible, and marks its Tag "Stop". Only for one exact
 * MainDevice string does it pick an effect. The effect is either a Style applied to
 * path_for_Velnefen, or an overlay that is shown while the path is hidden and whose Storyboard is
 * started. A started storyboard is stored in Array_Storyboard's single slot, which is what lets
 * the next call stop it. Resource keys are built from the enum names, so XAML resources must use
 * matching keys.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace UC_Dynamic.Animation_3rd
{
    /// <summary>
    /// UC_Panel_NXG253_Back.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_NXG253_Back : UserControl
    {
        private Style StyleResource;
        /// <summary>
        /// Holds only the storyboard from the most recent call. Each storyboard case overwrites
        /// slot 0, so at most one storyboard is tracked for stopping.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[1];
        /// <summary>
        /// Milliseconds the calling thread is blocked after Tag is set to "Stop".
        /// </summary>
        private int SleepTime = 10; // ms

        public UC_Panel_NXG253_Back()
        {
            InitializeComponent();
        }

        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue)
        {
            // Clear
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                // Slot 0 is null until some call has found and stored a storyboard, so the first
                // call stops nothing.
                if (Array_Storyboard[i] != null)
                {
                    Array_Storyboard[i].Stop();
                }
            }
            
            byte alpha = 0xFF;
            // With all three bytes zero the brush is fully transparent: {0,0,0} gives ARGB
            // 00,00,00,00, while {0,128,255} gives FF,00,80,FF. The array must have at least three
            // entries.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                alpha = 0x00;
            }
            // Every overlay is hidden here, so after the switch at most the one overlay its case
            // shows is visible. Any new overlay element must be added to this list to be cleared.
            Rainbow_x1.Visibility = System.Windows.Visibility.Hidden;
            Meteor_x1.Visibility = System.Windows.Visibility.Hidden;
            Stack_x1.Visibility = System.Windows.Visibility.Hidden;
            Planetary_x1.Visibility = System.Windows.Visibility.Hidden;
            DoubleMeteor_x1.Visibility = System.Windows.Visibility.Hidden;
            Energy_x1.Visibility = System.Windows.Visibility.Hidden;
            Blink_x1.Visibility = System.Windows.Visibility.Hidden;
            Clock_x1.Visibility = System.Windows.Visibility.Hidden;
            ColorPulse_x1.Visibility = System.Windows.Visibility.Hidden;
            ColorShift_x1.Visibility = System.Windows.Visibility.Hidden;
            ColorWave_x1.Visibility = System.Windows.Visibility.Hidden;
            Marquee_x1.Visibility = System.Windows.Visibility.Hidden;
            RainbowWave_x1.Visibility = System.Windows.Visibility.Hidden;
            Visor_x1.Visibility = System.Windows.Visibility.Hidden;

            // path_for_Velnefen is the fallback shape. It stays visible unless a case below hides
            // it in favour of an overlay.
            path_for_Velnefen.Visibility = System.Windows.Visibility.Visible;
            
            // Tag stays "Stop" unless a Style case below finds its resource and sets it to
            // "Start". This happens for any device string, style or missing resource.
            path_for_Velnefen.Tag = "Stop";
            System.Threading.Thread.Sleep(SleepTime);

            string prefix = "Animation";

            // Only this exact string selects an effect. For any other MainDevice the path stays
            // visible with its old Style and Fill, and no storyboard runs.
            if (MainDevice == "VID_1462&PID_3FA4")
            {
                // Wave and JCORSAIR_Rainbow are filtered out here, and so are styles with no case
                // below. They leave the same state as an unmatched device: path visible, Tag
                // "Stop", nothing started.
                if (style != EnumStyle.Wave && style != EnumStyle.JCORSAIR_Rainbow)
                {
                    switch (style)
                    {
                        case EnumStyle.Off:
                        case EnumStyle.NoAnimation:
                        case EnumStyle.Breathing:
                        case EnumStyle.Flashing:
                        case EnumStyle.Doubleflashing:
                            // Keys here use the singular prefix, e.g. "Animation_Flashing". If the
                            // Style is missing, the new Fill still applies but the old Style stays
                            // and Tag remains "Stop".
                            StyleResource = this.TryFindResource(prefix + "_" + style.ToString()) as Style;
                            path_for_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                path_for_Velnefen.Style = StyleResource;
                                path_for_Velnefen.Tag = "Start";
                            }
                            break;
                        case EnumStyle.MusicPOP:
                        case EnumStyle.MusicRAP:
                        case EnumStyle.MusicPlay:
                            // All three music styles share the "Animation_MusicPOP" Style. The
                            // Fill is not set, so the color argument has no effect and the path
                            // keeps its previous brush.
                            StyleResource = this.TryFindResource(prefix + "_MusicPOP") as Style;
                            if (StyleResource != null)
                            {
                                path_for_Velnefen.Style = StyleResource;
                                path_for_Velnefen.Tag = "Start";
                            }
                            break;
                        case EnumStyle.MusicJAZZ:
                        case EnumStyle.MusicMovie:
                            // JAZZ and Movie share the "Animation_Music" Style and, unlike the POP
                            // group, do take the given color as Fill.
                            StyleResource = this.TryFindResource(prefix + "_Music") as Style;
                            path_for_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                path_for_Velnefen.Style = StyleResource;
                                path_for_Velnefen.Tag = "Start";
                            }
                            break;
                        case EnumStyle.Default:
                        case EnumStyle.Rainbow:
                            // Default and Rainbow both show Rainbow_x1 and run the fixed
                            // "Animations_ColorRing" storyboard. Neither uses the color.
                            path_for_Velnefen.Visibility = System.Windows.Visibility.Hidden;
                            Rainbow_x1.Visibility = System.Windows.Visibility.Visible;
                            Array_Storyboard[0] = this.TryFindResource("Animations_ColorRing") as Storyboard;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Begin();
                            }
                            break;
                        case EnumStyle.Meteor:
                            path_for_Velnefen.Visibility = System.Windows.Visibility.Hidden;
                            Meteor_x1.Visibility = System.Windows.Visibility.Visible;
                            // Meteor_x1 is colored, and then the storyboard is looked up by the
                            // plural prefix, giving "Animations_Meteor". A null result from
                            // TryFindResource is stored, and nothing starts.
                            Meteor_x1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Array_Storyboard[0] = this.TryFindResource(prefix + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Begin();
                            }
                            break;
                        case EnumStyle.Stack:
                            path_for_Velnefen.Visibility = System.Windows.Visibility.Hidden;
                            Stack_x1.Visibility = System.Windows.Visibility.Visible;
                            // Stack follows the Meteor pattern with Stack_x1 and the key
                            // "Animations_Stack".
                            Stack_x1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Array_Storyboard[0] = this.TryFindResource(prefix + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Begin();
                            }
                            break;
                        case EnumStyle.JCORSAIR_Marquee:
                            path_for_Velnefen.Visibility = System.Windows.Visibility.Hidden;
                            Marquee_x1.Visibility = System.Windows.Visibility.Visible;
                            // The key includes the full enum name, giving
                            // "Animations_JCORSAIR_Marquee".
                            Marquee_x1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Array_Storyboard[0] = this.TryFindResource(prefix + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Begin();
                            }
                            break;
                        case EnumStyle.Lightning:
                            // Lightning neither hides the path nor shows an overlay. It only
                            // starts the storyboard under the key "Animations_Lightning_0", with
                            // the "_0" suffix added to the usual pattern.
                            Array_Storyboard[0] = this.TryFindResource(prefix + "s_" + style.ToString() + "_0") as Storyboard;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Begin();
                            }
                            break;
                        case EnumStyle.Energy:
                            path_for_Velnefen.Visibility = System.Windows.Visibility.Hidden;
                            Energy_x1.Visibility = System.Windows.Visibility.Visible;
                            // The color goes to Energy_x1_Velnefen rather than to Energy_x1
                            // itself. Energy_x1 is the element made visible.
                            Energy_x1_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Array_Storyboard[0] = this.TryFindResource(prefix + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Begin();
                            }
                            break;
                        case EnumStyle.Planetary:
                            path_for_Velnefen.Visibility = System.Windows.Visibility.Hidden;
                            Planetary_x1.Visibility = System.Windows.Visibility.Visible;
                            // From Planetary onward, no case sets any Fill, so the color and alpha
                            // computed above are unused. Each case only swaps the path for its
                            // overlay and starts "Animations_" plus the enum name.
                            Array_Storyboard[0] = this.TryFindResource(prefix + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Begin();
                            }
                            break;
                        case EnumStyle.DoubleMeteor:
                            path_for_Velnefen.Visibility = System.Windows.Visibility.Hidden;
                            DoubleMeteor_x1.Visibility = System.Windows.Visibility.Visible;
                            // The key here is "Animations_DoubleMeteor". Its overlay,
                            // DoubleMeteor_x1, gets no Fill.
                            Array_Storyboard[0] = this.TryFindResource(prefix + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Begin();
                            }
                            break;
                        case EnumStyle.JCORSAIR_Blink:
                            path_for_Velnefen.Visibility = System.Windows.Visibility.Hidden;
                            Blink_x1.Visibility = System.Windows.Visibility.Visible;
                            // Blink, Clock, ColorPulse, ColorShift, ColorWave, RainbowWave and
                            // Visor all build keys such as "Animations_JCORSAIR_Blink". The
                            // matching *_x1 overlay must exist in XAML.
                            Array_Storyboard[0] = this.TryFindResource(prefix + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Begin();
                            }
                            break;
                        case EnumStyle.JCORSAIR_Clock:
                            path_for_Velnefen.Visibility = System.Windows.Visibility.Hidden;
                            Clock_x1.Visibility = System.Windows.Visibility.Visible;
                            Array_Storyboard[0] = this.TryFindResource(prefix + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Begin();
                            }
                            break;
                        case EnumStyle.JCORSAIR_ColorPulse:
                            path_for_Velnefen.Visibility = System.Windows.Visibility.Hidden;
                            ColorPulse_x1.Visibility = System.Windows.Visibility.Visible;
                            // The storyboard replaces slot 0. Any storyboard from an earlier call
                            // was already stopped at the top of the method.
                            Array_Storyboard[0] = this.TryFindResource(prefix + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Begin();
                            }
                            break;
                        case EnumStyle.JCORSAIR_ColorShift:
                            path_for_Velnefen.Visibility = System.Windows.Visibility.Hidden;
                            ColorShift_x1.Visibility = System.Windows.Visibility.Visible;
                            Array_Storyboard[0] = this.TryFindResource(prefix + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Begin();
                            }
                            break;
                        case EnumStyle.JCORSAIR_ColorWave:
                            path_for_Velnefen.Visibility = System.Windows.Visibility.Hidden;
                            ColorWave_x1.Visibility = System.Windows.Visibility.Visible;
                            // The key is "Animations_JCORSAIR_ColorWave". If it is missing,
                            // ColorWave_x1 stays visible but nothing animates.
                            Array_Storyboard[0] = this.TryFindResource(prefix + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Begin();
                            }
                            break;
                        case EnumStyle.JCORSAIR_RainbowWave:
                            path_for_Velnefen.Visibility = System.Windows.Visibility.Hidden;
                            RainbowWave_x1.Visibility = System.Windows.Visibility.Visible;
                            // This one is distinct from JCORSAIR_Rainbow, which the filter above
                            // excludes. RainbowWave has its own overlay and storyboard.
                            Array_Storyboard[0] = this.TryFindResource(prefix + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Begin();
                            }
                            break;
                        case EnumStyle.JCORSAIR_Visor:
                            path_for_Velnefen.Visibility = System.Windows.Visibility.Hidden;
                            Visor_x1.Visibility = System.Windows.Visibility.Visible;
                            // The last case follows the same pattern: the path is hidden, Visor_x1
                            // is shown, and "Animations_JCORSAIR_Visor" is started if found.
                            Array_Storyboard[0] = this.TryFindResource(prefix + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Begin();
                            }
                            break;
                    }
                }
            }
        }
    }
}
