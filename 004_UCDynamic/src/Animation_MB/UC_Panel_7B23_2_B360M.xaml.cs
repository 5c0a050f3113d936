/*
 * Recolours Path_extend and Path1 and gives both the same named animation style. The style is
 * looked up by index, both paths are tagged "Stop", the thread sleeps, and the fills are written.
 * The style and the "Start" tags follow only if the lookup succeeded. "Animations_Default" is
 * replaced by the no-animation style with a white fill.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic.Animation_MB
{
    public partial class UC_Panel_7B23_2_B360M : UserControl
    {
        private int SleepTime = 10;

        /// <summary>
        /// Used as a direct lookup by In_StyleIndex, so only 0 to 11 are valid.
        /// </summary>
        readonly string[] ItemStylesName = new string[] { "Animation_Off", "Animation_Rainbow", "Animation_Breathing_cycle", "Animation_Flashing_cycle", "Animation_Breathing", "Animation_Flashing", "Animation_Doubleflashing", "Animation_NoAnimation", "Animation_CPUTemp", "Animation_Random", "Animation_MusicColor", "Animations_Default" };
        private Style StyleResource;

        public UC_Panel_7B23_2_B360M()
        {
            InitializeComponent();
        }

        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

            byte alpha = 255;
            // Black input is rendered as invisible: alpha drops to 0 for {0,0,0} and stays 255 for
            // anything else.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                alpha = 0;
            }

            Path_extend.Tag = "Stop";
            Path1.Tag = "Stop";
            // Stalls the UI thread for 10 ms after both paths are tagged "Stop".
            System.Threading.Thread.Sleep(SleepTime);
            if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
            {
                StyleResource = TryFindResource("Animation_NoAnimation") as Style;
                // The white fill is fixed, but its alpha still follows In_ColorValue.
                Path_extend.Fill = new SolidColorBrush(Color.FromArgb(alpha, 255, 255, 255));
                Path1.Fill = new SolidColorBrush(Color.FromArgb(alpha, 255, 255, 255));
            }
            else
            {
                Path_extend.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                Path1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
            }

            // If the resource is missing, the fills change but the styles and the "Stop" tags
            // remain.
            if(StyleResource != null)
            {                
                Path1.Style = StyleResource;
                Path_extend.Style = StyleResource;
                Path_extend.Tag = "Start";
                Path1.Tag = "Start";
            }
        }
    }
}
