/*
 * Applies a lighting effect to the panel's three paths by picking a named style from the resources
 * and a fill color. SetStyleEffect sets every path's Tag to "Stop", pauses briefly, and sets the
 * fills. Then, only when the style resource is found, it assigns the styles and sets the Tags to
 * "Start". Because the Tag values are the trigger signal, each call takes the paths through a Stop
 * state before any Start.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic.Animation_MB
{
    public partial class UC_Panel_7B51_1_Z390 : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Milliseconds the calling thread blocks between the Stop signal and the new fills and
        /// styles.
        /// </summary>
        int SleepTime = 10;

        /// <summary>
        /// Holds the style looked up in the current call and is overwritten on each call.
        /// </summary>
        Style StyleResource;

        /// <summary>
        /// Resource keys indexed by In_StyleIndex, so valid indexes run 0 to 11; the order matters
        /// because callers pass a position, not a name.
        /// </summary>
        string[] ItemStylesName = new string[] { "Animation_Off", "Animation_Rainbow", "Animation_Breathing_cycle",//預設燈效為Off 交替變色 呼吸燈循環
            "Animation_Flashing_cycle", "Animation_Breathing",//閃爍循環 呼吸
            "Animation_Flashing", "Animation_Doubleflashing", "Animation_NoAnimation",//閃爍 雙閃 常亮
            "Animation_CPUTemp", "Animation_Random", "Animation_MusicColor", "Animations_Default" };//炎熱 隨機 音樂 default

        /// <summary>
        /// In_ColorValue must hold at least three bytes, read as red, green, blue.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            //Initialize Style Resource.
            StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

            byte _Alpha = 255;

            // Pure black means off: {0,0,0} drops the alpha to 0 so all three fills are
            // transparent, while {0,0,1} stays fully opaque.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                _Alpha = 0;
            } //if.

            //Set Trigger Signal Stop.
            Path_extend.Tag = "Stop";

            Path1.Tag = "Stop";

            Path2.Tag = "Stop";
            
            // Blocks for SleepTime ms after the Stop signal and before the fills and styles
            // change.
            System.Threading.Thread.Sleep(SleepTime);

            //Set Color.
            if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
            {
                // The default entry is shown with the no-animation style and a fixed red fill,
                // whatever color was requested.
                StyleResource = TryFindResource("Animation_NoAnimation") as Style;
                Path_extend.Fill = new SolidColorBrush(Color.FromArgb(_Alpha, 255, 0, 0));
            }
            else
            {
                Path_extend.Fill = new SolidColorBrush(Color.FromArgb(_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
            }

             // Path1 and Path2 are always red; only their alpha follows the black-means-off rule.
             Path1.Fill = new SolidColorBrush(Color.FromArgb(_Alpha, 255, 0, 0));

            Path2.Fill = new SolidColorBrush(Color.FromArgb(_Alpha, 255, 0, 0));

            // When the key is not found, the Tags stay "Stop" and the previous styles remain,
            // though the fills have already changed.
            if (StyleResource != null)
            {
                switch (ItemStylesName[In_StyleIndex])
                {
                    // For these effects only Path_extend animates, while Path1 and Path2 get the
                    // no-animation style.
                    case "Animation_Rainbow":
                    case "Animation_Breathing_cycle":
                    case "Animation_Flashing_cycle":
                    case "Animation_CPUTemp":
                    case "Animation_MusicColor":
                         Path1.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                        break;

                    default:
                        Path1.Style = StyleResource;
                        Path2.Style = StyleResource;
                        break;
                }
                Path_extend.Style = StyleResource;

                //Set Trigger Signal Start.
                Path_extend.Tag = "Start";
                Path1.Tag = "Start";
                Path2.Tag = "Start";
            } //if.
        } //SetStyleEffect().

    } //class UC_Panel_7B51_1_Z390.

} //UC_Dynamic.Animation_MB.
