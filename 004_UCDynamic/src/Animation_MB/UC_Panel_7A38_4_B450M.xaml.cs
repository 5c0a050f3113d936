/*
 * Drives the lighting preview for one shape, Path_jrgb1. SetStyleEffect turns a style index into a
 * resource key and paints the shape with the given color. It sets the shape's Tag to "Stop",
 * blocks the calling thread for SleepTime milliseconds, and updates the fill and style. It sets
 * Tag back to "Start" only if a matching Style resource was found.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7A38_4_B450M.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7A38_4_B450M : UserControl
    {
        private Style StyleResource;
        private int SleepTime = 10;

        /// <summary>
        /// In_StyleIndex indexes this table, so only 0 to 8 are valid. Index 7 looks up
        /// "Animation_MusicColor".
        /// </summary>
        private string[] ItemStylesName = new string[] { "Animation_Off", "Animation_Breathing", "Animation_Flashing",
            "Animation_Doubleflashing", "Animation_NoAnimation", "Animation_CPUTemp", "Animation_Random", "Animation_MusicColor", "Animations_Default" };

        public UC_Panel_7A38_4_B450M()
        {
            InitializeComponent();
        }

        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, Byte[] In_ColorValue)
        {
            StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
            Byte NewOpacity = 255;
            // The bytes are added as int, so the sum cannot overflow. Only {0,0,0} gives alpha 0;
            // {0,0,1} stays fully opaque.
            if ((In_ColorValue[0] + In_ColorValue[1] + In_ColorValue[2]) == 0)
            {
                NewOpacity = 0;
            }
            Path_jrgb1.Tag = "Stop";
            System.Threading.Thread.Sleep(SleepTime);
            if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
            {
                // The default entry swaps in the no-animation style and paints white whatever the
                // input color is. Alpha still follows the input, so black input gives transparent
                // white.
                StyleResource = TryFindResource("Animation_NoAnimation") as Style;
                Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(NewOpacity, 255, 255, 255));
            }
            else
            {
                Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(NewOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
            }

            // If the key is missing or is not a Style, the previous style stays and Tag remains
            // "Stop".
            if (StyleResource != null)
            {
                Path_jrgb1.Style = StyleResource;
                Path_jrgb1.Tag = "Start";
            }
        }
    }
}
