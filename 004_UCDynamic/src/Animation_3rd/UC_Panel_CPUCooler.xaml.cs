/*
 * Drives the lighting preview of a CPU cooler drawn with four paths. SetStyleEffect stops the
 * storyboard from the previous call, tags all four paths "Stop" and hides the animation layer. It
 * then either starts a color-cycling storyboard or colors the four paths and gives them one shared
 * Style looked up by the effect name. The MainDevice argument is not read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Threading;
using System.Windows.Media.Animation;


namespace UC_Dynamic.Animation_3rd
{
    /// <summary>
    /// UC_Panel_CPUCooler.xaml 的交互逻辑
    /// </summary>
    public partial class UC_Panel_CPUCooler : UserControl
    {
        /// <summary>
        /// One slot for the storyboard begun last; the default branch does not replace it, so the
        /// same storyboard is just stopped again on the next call.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[1];

        private Style StyleResource;
        private int SleepTime = 10;

        public UC_Panel_CPUCooler()
        {
            InitializeComponent();
        }

        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue)
        {
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if (Array_Storyboard[i] != null)
                {
                    Array_Storyboard[i].Stop();
                }
            }
            byte alpha = 255;
            // All-zero RGB yields a transparent fill (alpha 0); any nonzero channel keeps the fill
            // opaque.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                alpha = 0;
            }

            Path_dragon.Tag = "Stop";
            Path_side.Tag = "Stop";
            Path_back1.Tag = "Stop";
            Path_front1.Tag = "Stop";
            Animation.Visibility = System.Windows.Visibility.Hidden;
            // Blocks the calling thread for SleepTime (10) milliseconds between the reset and the
            // new effect.
            Thread.Sleep(SleepTime);

            string key = "Animation";
            switch (style)
            {
                case EnumStyle.Default:
                case EnumStyle.Rainbow:
                case EnumStyle.ColorShift:
                case EnumStyle.ColorRing:
                    Animation.Visibility = System.Windows.Visibility.Visible;
                    // Each of these four styles has its own storyboard key, such as
                    // "Animations_ColorShift", and leaves the path fills unchanged.
                    Array_Storyboard[0] = this.TryFindResource(key + "s_" + style) as Storyboard;

                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
                default:
                    // Every other style, Off included, looks up "Animation_" plus the enum name,
                    // such as "Animation_Breathing"; fills are applied even when the Style is
                    // missing, but the paths are tagged "Start" only when it is found.
                    StyleResource = this.TryFindResource(key + "_" + style) as Style;
                    Path_dragon.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_side.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_back1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_front1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (StyleResource != null)
                    {
                        Path_dragon.Style = StyleResource;
                        Path_side.Style = StyleResource;
                        Path_back1.Style = StyleResource;
                        Path_front1.Style = StyleResource;                      
                        Path_dragon.Tag = "Start";
                        Path_side.Tag = "Start";
                        Path_back1.Tag = "Start";
                        Path_front1.Tag = "Start";
                    }
                    break;
            }
        }
    }
}
