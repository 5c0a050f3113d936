/*
 * Restarts the animation on this control's single Path shape. SetStyleEffect looks up the Style
 * named by the index, sets the Tag to Stop, waits SleepTime milliseconds and fills the path white.
 * Only if the lookup succeeded does it apply the Style and set the Tag to Start.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// Interaction logic for UC_Panel_7C13_1_H310M.xaml
    /// </summary>
    public partial class UC_Panel_7C13_1_H310M : UserControl
    {
        Style StyleResource;
        private int SleepTime = 10;
        /// <summary>
        /// Index 1 selects Animation_Breathing; indices 4 and 6 share one key, and an index outside
        /// 0 to 6 throws.
        /// </summary>
        private string[] ItemStylesName = new string[7] { "Animation_Off"
                                                         ,"Animation_Breathing"
                                                         ,"Animation_Flashing"
                                                         ,"Animation_Doubleflashing"
                                                         ,"Animation_NoAnimation"
                                                         ,"Animation_Random"
                                                         ,"Animation_NoAnimation"};

        public UC_Panel_7C13_1_H310M()
        {
            InitializeComponent();
        }

        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            StyleResource = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
            
            Path.Tag = "Stop";

            //動畫結束，圖層reset to 白色，確保有delay 10MS等reset tag停止
            Thread.Sleep(SleepTime);
            Path.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
            
            // Without a Style the path stays white with Tag Stop under its old Style.
            if (StyleResource != null)
            {
                Path.Style = StyleResource;
                Path.Tag = "Start";
            }
        }
    }
}
