/*
 * Applies one colour and one named animation style to the paths Path_jrgb1, Path_jrgb2 and Path1.
 * SetStyleEffect looks up the style by index, sets every Tag to "Stop", sleeps SleepTime
 * milliseconds, fills the paths, and only after a successful lookup assigns the style and sets the
 * Tag values to "Start".
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Threading;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7B90_2_B450M.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7B90_2_B450M : UserControl
    {
        private Style StyleResource;
        private int SleepTime = 10;
        /// <summary>
        /// Callers index into this array, so its order must match theirs; "Animations_Default" is
        /// last, at 11.
        /// </summary>
        private string[] ItemStylesName = { "Animation_Off", "Animation_Rainbow", "Animation_Breathing_cycle", "Animation_Flashing_cycle", "Animation_Breathing", "Animation_Flashing", "Animation_Doubleflashing", "Animation_NoAnimation", "Animation_CPUTemp", "Animation_Random", "Animation_MusicColor", "Animations_Default" };
        public UC_Panel_7B90_2_B450M()
        {
            InitializeComponent();
        }

        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // The lookup happens first, so a bad index throws before the paths are touched.
            StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

            byte AlphaValue = 255;
            // An RGB of {0,0,0} sets alpha to 0, so "off" is shown as fully transparent paths.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                AlphaValue = 0;
            }
            Path_jrgb1.Tag = "Stop";
            Path_jrgb2.Tag = "Stop";
            Path1.Tag = "Stop";
            // Holds the calling thread for 10 ms between the "Stop" tags and the new fill.
            Thread.Sleep(SleepTime);
            // For index 11 the style is swapped to "Animation_NoAnimation" and the fill is fixed
            // at white (255,255,255); only alpha comes from the input.
            if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
            {
                StyleResource = TryFindResource("Animation_NoAnimation") as Style;
                Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(AlphaValue, (byte)((byte)255), (byte)((byte)255), (byte)((byte)255)));
                Path_jrgb2.Fill = new SolidColorBrush(Color.FromArgb(AlphaValue, (byte)((byte)255), (byte)((byte)255), (byte)((byte)255)));
                Path1.Fill = new SolidColorBrush(Color.FromArgb(AlphaValue, (byte)((byte)255), (byte)((byte)255), (byte)((byte)255)));
            }
            else
            {
                Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                Path_jrgb2.Fill = new SolidColorBrush(Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                Path1.Fill = new SolidColorBrush(Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
            }


            // A null style leaves the previous styles in place and the Tag values stay "Stop".
            if (StyleResource != null)
            {
                Path1.Style = StyleResource;
                Path_jrgb1.Style = StyleResource;
                Path_jrgb2.Style = StyleResource;

                Path_jrgb1.Tag = "Start";
                Path_jrgb2.Tag = "Start";
                Path1.Tag = "Start";
            }
        }
    }
}
