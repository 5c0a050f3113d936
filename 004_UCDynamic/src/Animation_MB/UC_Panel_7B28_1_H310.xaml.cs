/*
 * Always fills Path_extend and Path1 with opaque red and uses the index only to choose their
 * animation style. Both paths are tagged "Stop" and the thread sleeps before the fill is set.
 * Style and "Start" tags follow only if a Style was found.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic.Animation_MB
{
    public partial class UC_Panel_7B28_1_H310 : UserControl
    {
        private int SleepTime = 10;

        /// <summary>
        /// This table has only seven entries, so In_StyleIndex must be 0 to 6; indexes 4 and 6 both
        /// give the no-animation style.
        /// </summary>
        readonly string[] ItemStylesName = new string[] { "Animation_Off", "Animation_Breathing", "Animation_Flashing", "Animation_Doubleflashing", "Animation_NoAnimation", "Animation_Random", "Animation_NoAnimation" };
        private Style StyleResource;
        public UC_Panel_7B28_1_H310()
        {
            InitializeComponent();
        }

        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // FIXED COLOR FOR THIS MOTHERBOARD
            StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

            Path_extend.Tag = "Stop";
            Path1.Tag = "Stop";
            System.Threading.Thread.Sleep(SleepTime);

            // In_ColorValue is never read, so every index gets the same opaque red fill.
            Path_extend.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
            Path1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));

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
