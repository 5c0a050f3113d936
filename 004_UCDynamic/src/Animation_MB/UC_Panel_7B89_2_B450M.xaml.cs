/*
 * Repaints the three paths Path_jrgb1, Path_jrgb2 and Path1 with one colour and one named style.
 * SetStyleEffect maps a style index to a resource key, marks every path's Tag "Stop", waits
 * briefly on the calling thread, sets the fill, then applies the style and sets Tag to "Start"
 * only if the style resource was found.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Threading;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7B89_2_B450M.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7B89_2_B450M : UserControl
    {
        private Style StyleResource;
        private int SleepTime = 10;
        /// <summary>
        /// Index order matters: callers pass a position in this array, so 0 is "Animation_Off" and
        /// 11 is "Animations_Default".
        /// </summary>
        private string[] ItemStylesName = { "Animation_Off", "Animation_Rainbow", "Animation_Breathing_cycle", "Animation_Flashing_cycle", "Animation_Breathing", "Animation_Flashing", "Animation_Doubleflashing", "Animation_NoAnimation", "Animation_CPUTemp", "Animation_Random", "Animation_MusicColor", "Animations_Default"};
        public UC_Panel_7B89_2_B450M()
        {
            InitializeComponent();
        }

        public void SetStyleEffect(bool In_AllArea , int In_Area , int In_StyleIndex, byte[] In_ColorValue)
        {
            // An index outside 0 to 11 throws here, before any path is changed; an unknown key
            // gives null instead.
            StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

            byte AlphaValue = 255;
            // Pure black means hidden: {0,0,0} gives a fully transparent fill, even in the default
            // branch below.
            if(In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                AlphaValue = 0;
            }
            Path_jrgb1.Tag = "Stop";
            Path_jrgb2.Tag = "Stop";
            Path1.Tag = "Stop";
            // Blocks the calling thread for SleepTime (10 ms) while the Tag values read "Stop".
            Thread.Sleep(SleepTime);
            // The default entry has no style of its own, so it borrows "Animation_NoAnimation" and
            // ignores the RGB input, drawing white (255,255,255).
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
            

            // If no style resource is found, the old styles stay and the Tag values remain "Stop".
            if(StyleResource != null)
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
