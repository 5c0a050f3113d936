/*
 * Restarts the lighting animation on four Path shapes. SetStyleEffect maps a style index to a
 * resource key, marks each path Stop, waits SleepTime milliseconds, paints them opaque white and,
 * if a Style with that key is found, assigns it to all four and marks them Start.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// Interaction logic for UC_Panel_7C10_1_H310M_D.xaml
    /// </summary>
    public partial class UC_Panel_7C10_1_H310M_D : UserControl
    {
        Style StyleResource;
        private int SleepTime = 10;
        /// <summary>
        /// Keys by In_StyleIndex: indices 4 and 6 both give Animation_NoAnimation, and any index
        /// outside 0 to 6 throws IndexOutOfRangeException before a path changes.
        /// </summary>
        private string[] ItemStylesName = new string[7] { "Animation_Off"
                                                         ,"Animation_Breathing"
                                                         ,"Animation_Flashing"
                                                         ,"Animation_Doubleflashing"
                                                         ,"Animation_NoAnimation"
                                                         ,"Animation_Random"
                                                         ,"Animation_NoAnimation"};

        public UC_Panel_7C10_1_H310M_D()
        {
            InitializeComponent();
        }

        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // TryFindResource gives null when no resource has the key, and as turns a resource
            // that is not a Style into null too.
            StyleResource = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

            Path1.Tag = "Stop";
            Path2.Tag = "Stop";
            Path3.Tag = "Stop";
            Path4.Tag = "Stop";

            //動畫結束，圖層reset to 白色，確保有delay 10MS等reset tag停止
            Thread.Sleep(SleepTime);
            Path1.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
            Path2.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
            Path3.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
            Path4.Fill = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));

            // When the lookup fails, the paths stay white with Tag Stop and keep their previous
            // Style.
            if (StyleResource != null)
            {
                Path1.Style = StyleResource;
                Path2.Style = StyleResource;
                Path3.Style = StyleResource;
                Path4.Style = StyleResource;

                // Start is set after the Style, so the new Style is already in place when the Tag
                // changes.
                Path1.Tag = "Start";
                Path2.Tag = "Start";
                Path3.Tag = "Start";
                Path4.Tag = "Start";
            }
        }
    }
}
