/*
 * Sets the colour and the named animation style of the three paths Path_jrgb1, Path_jrgb2 and
 * Path1 in one call. SetStyleEffect turns a style index into a resource key, sets each path's Tag
 * to "Stop", pauses the calling thread, fills the paths, then assigns the style and sets Tag back
 * to "Start" only when the resource lookup succeeded.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Threading;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7B90_1_B450M.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7B90_1_B450M : UserControl
    {
        private Style StyleResource;
        private int SleepTime = 10;
        /// <summary>
        /// Position here is the contract with callers: index 7 is "Animation_NoAnimation", index 11
        /// is "Animations_Default".
        /// </summary>
        private string[] ItemStylesName = { "Animation_Off", "Animation_Rainbow", "Animation_Breathing_cycle", "Animation_Flashing_cycle", "Animation_Breathing", "Animation_Flashing", "Animation_Doubleflashing", "Animation_NoAnimation", "Animation_CPUTemp", "Animation_Random", "Animation_MusicColor", "Animations_Default" };
        public UC_Panel_7B90_1_B450M()
        {
            InitializeComponent();
        }

        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // TryFindResource yields null for a missing key; an index past 11 or below 0 throws
            // before any change.
            StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

            byte AlphaValue = 255;
            // Requires at least three bytes; all three zero makes alpha 0, so the paths become
            // invisible rather than black.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                AlphaValue = 0;
            }
            Path_jrgb1.Tag = "Stop";
            Path_jrgb2.Tag = "Stop";
            Path1.Tag = "Stop";
            // The 10 ms pause happens with every Tag set to "Stop".
            Thread.Sleep(SleepTime);
            // Unlike the white default in the sibling panels, this one fills red (255,0,0) and
            // uses the "Animation_NoAnimation" style. Alpha still follows the input, so {0,0,0}
            // with index 11 gives transparent red.
            if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
            {
                StyleResource = TryFindResource("Animation_NoAnimation") as Style;
                Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(AlphaValue, (byte)((byte)255), (byte)((byte)0), (byte)((byte)0)));
                Path_jrgb2.Fill = new SolidColorBrush(Color.FromArgb(AlphaValue, (byte)((byte)255), (byte)((byte)0), (byte)((byte)0)));
                Path1.Fill = new SolidColorBrush(Color.FromArgb(AlphaValue, (byte)((byte)255), (byte)((byte)0), (byte)((byte)0)));
            }
            else
            {
                Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                Path_jrgb2.Fill = new SolidColorBrush(Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                Path1.Fill = new SolidColorBrush(Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
            }


            // When the lookup fails, styles are left as they were and the Tag values stay "Stop".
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
