/*
 * Drives the lighting preview of a back panel. SetStyleEffect stops the storyboard it began last,
 * resets the panel to a hidden, stopped state, and then acts only for the device ID
 * "VID_1462&PID_3FA4". For that ID it either starts a storyboard or applies a Style to
 * path_for_Andy, filling the shapes involved with the requested color. Storyboards and styles are
 * looked up by keys built from "Animation" plus the effect name, so each effect needs a matching
 * resource key. For any other device ID the call only leaves the panel reset.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Threading;
using System.Windows.Media.Animation;


namespace UC_Dynamic.Animation_3rd
{
    /// <summary>
    /// UC_Panel_AG321CR_Back.xaml 的交互逻辑
    /// </summary>
    public partial class UC_Panel_AG321CR_Back : UserControl
    {
        /// <summary>
        /// Holds the one storyboard begun by the last call so the next call can stop it;
        /// style-based cases do not overwrite it, so an older entry is simply stopped again.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[1];

        /// <summary>
        /// Holds the Style looked up during the current call; it is not read across calls.
        /// </summary>
        private Style StyleResource;
        /// <summary>
        /// Milliseconds the calling thread is blocked after the panel is reset and before the new
        /// effect is applied.
        /// </summary>
        private int SleepTime = 10;

        public UC_Panel_AG321CR_Back()
        {
            InitializeComponent();
        }

        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue)
        {
            // Stops the storyboard from the previous call before anything else changes; slots
            // still null on the first call are skipped.
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if (Array_Storyboard[i] != null)
                {
                    Array_Storyboard[i].Stop();
                }
            }
            // Black means off: only {0,0,0} gives alpha 0, a fully transparent fill, while {0,0,1}
            // stays opaque. Indices 0 to 2 are read for every style, so In_ColorValue needs at
            // least three entries even for rainbow effects.
            byte alpha = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                alpha = 0;
            }

            // Neutral state: the storyboard layer is hidden and the path is tagged "Stop"; the
            // cases below make Animation visible or set "Start" again only where they need it.
            Animation.Visibility = System.Windows.Visibility.Hidden;
            path_for_Andy.Tag = "Stop";
            Thread.Sleep(SleepTime);

            string key = "Animation";
            // Only this device ID gets an effect; any other value keeps the reset state set above.
            if (MainDevice == "VID_1462&PID_3FA4")
            {
                switch (style)
                {
                    case EnumStyle.Default:
                    case EnumStyle.Rainbow:
                        Animation.Visibility = System.Windows.Visibility.Visible;
                        // Default and Rainbow share the key "Animations_ColorRing";
                        // TryFindResource returns null for a missing key, so nothing starts in
                        // that case.
                        Array_Storyboard[0] = this.TryFindResource(key + "s_ColorRing") as Storyboard;
                        if (Array_Storyboard[0] != null)
                        {
                            Array_Storyboard[0].Begin();
                        }
                        return;
                    case EnumStyle.Off:
                    case EnumStyle.NoAnimation:
                    case EnumStyle.Breathing:
                    case EnumStyle.Flashing:
                    case EnumStyle.Doubleflashing:
                        // Builds keys such as "Animation_Breathing" from the enum name; the fill
                        // is set even when no style is found, but Tag becomes "Start" only when
                        // one is.
                        StyleResource = this.TryFindResource(key + "_" + style.ToString()) as Style;
                        path_for_Andy.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        if (StyleResource != null)
                        {
                            path_for_Andy.Style = StyleResource;
                            path_for_Andy.Tag = "Start";
                        }
                        break;
                    case EnumStyle.MusicPOP:
                    case EnumStyle.MusicRAP:
                    case EnumStyle.MusicPlay:
                        // All three music modes share "Animation_MusicPOP" and keep the existing
                        // fill, whereas the JAZZ/Movie pair below recolors the path.
                        StyleResource = this.TryFindResource(key + "_MusicPOP") as Style;
                        if (StyleResource != null)
                        {
                            path_for_Andy.Style = StyleResource;
                            path_for_Andy.Tag = "Start";
                        }
                        break;
                    case EnumStyle.MusicJAZZ:
                    case EnumStyle.MusicMovie:
                        StyleResource = this.TryFindResource(key + "_Music") as Style;
                        path_for_Andy.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        if (StyleResource != null)
                        {
                            path_for_Andy.Style = StyleResource;
                            path_for_Andy.Tag = "Start";
                        }
                        break;
                    case EnumStyle.Meteor:
                        Animation.Visibility = System.Windows.Visibility.Visible;
                        Meteor_1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Meteor_2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        // Concatenating the enum gives its member name, so this looks up
                        // "Animations_Meteor"; both meteor shapes get the same color beforehand.
                        Array_Storyboard[0] = this.TryFindResource(key + "s_" + style) as Storyboard;
                        if (Array_Storyboard[0] != null)
                        {
                            Array_Storyboard[0].Begin();
                        }
                        break;
                    case EnumStyle.Stack:
                        Animation.Visibility = System.Windows.Visibility.Visible;
                        Stack_1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Stack_2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Array_Storyboard[0] = this.TryFindResource(key + "s_" + style) as Storyboard;
                        if (Array_Storyboard[0] != null)
                        {
                            Array_Storyboard[0].Begin();
                        }
                        break;
                    case EnumStyle.JCORSAIR_Marquee:
                        Animation.Visibility = System.Windows.Visibility.Visible;
                        Marquee_1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Marquee_2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2])); Array_Storyboard[0] = this.TryFindResource(key + "s_" + style) as Storyboard;
                        if (Array_Storyboard[0] != null)
                        {
                            Array_Storyboard[0].Begin();
                        }
                        break;
                    case EnumStyle.Lightning:
                        // Lightning uses fixed red for its color channels and takes only alpha
                        // from the input, so black input still makes it transparent; its
                        // storyboard key has a "_0" suffix, giving "Animations_Lightning_0".
                        path_for_Andy.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(alpha, 255, 0, 0));
                        Array_Storyboard[0] = this.TryFindResource(key + "s_" + style + "_0") as Storyboard;
                        if (Array_Storyboard[0] != null)
                        {
                            Array_Storyboard[0].Begin();
                        }
                        break;
                    case EnumStyle.Energy:
                        Animation.Visibility = System.Windows.Visibility.Visible;
                        Energy_for_Andy.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Array_Storyboard[0] = this.TryFindResource(key + "s_" + style) as Storyboard;
                        if (Array_Storyboard[0] != null)
                        {
                            Array_Storyboard[0].Begin();
                        }
                        break;
                    default:
                        // Any other style shows the animation layer and starts "Animations_" plus
                        // the enum name, with no recoloring.
                        Animation.Visibility = System.Windows.Visibility.Visible;
                        Array_Storyboard[0] = this.TryFindResource(key + "s_" + style) as Storyboard;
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
