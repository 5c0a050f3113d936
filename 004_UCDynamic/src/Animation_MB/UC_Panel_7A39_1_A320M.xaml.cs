/*
 * Previews three shapes: Path_JLED1 takes the selected color and animation, while Path_audio and
 * Path_bot are always filled red. SetStyleEffect sets all three Tags to "Stop", sleeps the calling
 * thread, and sets the fills. Path_JLED1 always gets the selected Style. The switch decides
 * whether the two red shapes share it or fall back to the no-animation style. All Tags return to
 * "Start" only if the selected Style was found.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7A39_1_A320M.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7A39_1_A320M : UserControl
    {
        private Style StyleResource;
        private int SleepTime = 10;

        /// <summary>
        /// In_StyleIndex selects one of these nine keys, so only 0 to 8 are valid.
        /// </summary>
        private string[] ItemStylesName = new string[] { "Animation_Off", "Animation_Breathing", "Animation_Flashing",
            "Animation_Doubleflashing", "Animation_NoAnimation", "Animation_CPUTemp", "Animation_Random", "Animation_Music", "Animations_Default" };

        public UC_Panel_7A39_1_A320M()
        {
            InitializeComponent();
        }

        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, Byte[] In_ColorValue)
        {
            StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
            Byte NewOpacity = 255;
            // Alpha 0 only for {0,0,0}. This alpha also applies to the red audio and bot fills, so
            // black input hides all three shapes.
            if ((In_ColorValue[0] + In_ColorValue[1] + In_ColorValue[2]) == 0)
            {
                NewOpacity = 0;
            }
            Path_audio.Tag = "Stop";
            Path_bot.Tag = "Stop";
            Path_JLED1.Tag = "Stop";
            System.Threading.Thread.Sleep(SleepTime);

            if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
            {
                // In the default case Path_JLED1 is red, not white, and the input RGB is ignored.
                StyleResource = TryFindResource("Animation_NoAnimation") as Style;
                Path_JLED1.Fill = new SolidColorBrush(Color.FromArgb(NewOpacity, 255, 0, 0));
            }
            else
            {
                Path_JLED1.Fill = new SolidColorBrush(Color.FromArgb(NewOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
            }
            // These two fills ignore In_ColorValue's RGB and take only its alpha.
            Path_audio.Fill = new SolidColorBrush(Color.FromArgb(NewOpacity, 255, 0, 0));
            Path_bot.Fill = new SolidColorBrush(Color.FromArgb(NewOpacity, 255, 0, 0));
            // If the lookup failed, no style changes and all three Tags stay "Stop".
            if (StyleResource != null)
            {
                // The switch tests the key name, not StyleResource. For index 8 it reaches default
                // even though StyleResource already holds the no-animation style.
                switch (ItemStylesName[In_StyleIndex])
                {
                    case "Animation_Off":
                        Path_audio.Style = StyleResource;
                        Path_bot.Style = StyleResource;
                        break;
                    case "Animation_Breathing":
                        Path_audio.Style = StyleResource;
                        Path_bot.Style = StyleResource;
                        break;
                    case "Animation_Flashing":
                        Path_audio.Style = StyleResource;
                        Path_bot.Style = StyleResource;
                        break;
                    case "Animation_Doubleflashing":
                        Path_audio.Style = StyleResource;
                        Path_bot.Style = StyleResource;
                        break;
                    case "Animation_NoAnimation":
                        Path_audio.Style = StyleResource;
                        Path_bot.Style = StyleResource;
                        break;
                    case "Animation_Random":
                        Path_audio.Style = StyleResource;
                        Path_bot.Style = StyleResource;
                        break;
                    // Reached for "Animation_CPUTemp", "Animation_Music" and "Animations_Default".
                    // Example: index 5 gives Path_JLED1 the CPU-temperature style, while audio and
                    // bot get the no-animation style. If that resource is missing, their Style is
                    // set to null.
                    default:
                        Path_audio.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_bot.Style = TryFindResource("Animation_NoAnimation") as Style;
                        break;

                }

                // Path_JLED1 takes the selected style whichever switch case ran.
                Path_JLED1.Style = StyleResource;
                Path_audio.Tag = "Start";
                Path_bot.Tag = "Start";
                Path_JLED1.Tag = "Start";
            }
        }
    }
}
