/*
 * Switches the animation shown on two shapes, Path1 and Path_extend, by looking up a named style
 * from an index and applying it to both. SetStyleEffect tags both shapes "Stop", pauses the
 * calling thread briefly and resets their fills to opaque white. Only when the style resource is
 * found does it assign the style and tag them "Start".
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7B28_3_H310
    /// </summary>
    public partial class UC_Panel_7B28_3_H310 : UserControl
    {
        public UC_Panel_7B28_3_H310()
        {
            InitializeComponent();
        }
        
        private int SleepTime = 10;
        System.Windows.Style StyleResource;
        /// <summary>
        /// Indexes 4 and 6 both name Animation_NoAnimation, and an index outside 0 to 6 throws
        /// IndexOutOfRangeException in SetStyleEffect.
        /// </summary>
        string[] ItemStylesName = new string[] { "Animation_Off",
                                                "Animation_Breathing",
                                                "Animation_Flashing",
                                                "Animation_Doubleflashing",
                                                "Animation_NoAnimation",
                                                "Animation_Random",
                                                "Animation_NoAnimation"
                                                };

        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            StyleResource = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
            Path_extend.Tag = "Stop";
            Path1.Tag = "Stop";

            System.Threading.Thread.Sleep(SleepTime);
            Path_extend.Fill = new SolidColorBrush(Color.FromArgb(255, (byte)255, (byte)255, (byte)255));
            Path1.Fill = new SolidColorBrush(Color.FromArgb(255, (byte)255, (byte)255, (byte)255));

            // If no style resolves, both shapes keep their earlier Style and stay tagged Stop.
            if (StyleResource != null)
            {
                Path1.Style = StyleResource;
                Path_extend.Style = StyleResource;
                Path_extend.Tag = "Start";
                Path1.Tag = "Start";
            }
        }
    }
}
