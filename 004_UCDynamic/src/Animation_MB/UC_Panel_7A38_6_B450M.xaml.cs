/*
 * Previews a single shape, Path_jrgb1. SetStyleEffect selects an animation Style by index and
 * fills the shape with the given RGB color, or with white for the default entry. The Tag goes to
 * "Stop" before the change, and to "Start" afterwards only when a Style was found. A short sleep
 * on the calling thread separates the two.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7A38_6_B450M.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7A38_6_B450M : UserControl
    {
        private Style StyleResource;
        private int SleepTime = 10;

        /// <summary>
        /// The position in this array is In_StyleIndex, 0 to 8. The last entry triggers the default
        /// branch below.
        /// </summary>
        private string[] ItemStylesName = new string[] { "Animation_Off", "Animation_Breathing", "Animation_Flashing",
            "Animation_Doubleflashing", "Animation_NoAnimation", "Animation_CPUTemp", "Animation_Random", "Animation_Music", "Animations_Default" };

        public UC_Panel_7A38_6_B450M()
        {
            InitializeComponent();
        }

        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, Byte[] In_ColorValue)
        {
            StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
            Byte NewOpacity = 255;
            // Example: {0,0,0} sums to 0 and gives alpha 0. {10,0,0} sums to 10 and keeps alpha
            // 255.
            if ((In_ColorValue[0] + In_ColorValue[1] + In_ColorValue[2]) == 0)
            {
                NewOpacity = 0;
            }
            Path_jrgb1.Tag = "Stop";
            System.Threading.Thread.Sleep(SleepTime);
            if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
            {
                // Default keeps the computed alpha, so black input still hides the white fill.
                StyleResource = TryFindResource("Animation_NoAnimation") as Style;
                Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(NewOpacity, 255, 255, 255));
            }
            else
            {
                Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(NewOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
            }

            // A null StyleResource leaves the current style in place and Tag at "Stop".
            if (StyleResource != null)
            {
                Path_jrgb1.Style = StyleResource;
                Path_jrgb1.Tag = "Start";
            }
        }
    }
}
