/*
 * Restyles the B360M panel's single path. SetStyleEffect sets its Tag to "Stop", waits SleepTime
 * ms and fills it opaque white. It then applies the looked-up style and sets "Start" only when
 * that style is found.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic.Animation_MB
{
    public partial class UC_Panel_7B53_1_B360M : System.Windows.Controls.UserControl
    {
        int SleepTime = 10;

        Style StyleResource;

        /// <summary>
        /// Valid indexes are 0 to 6; entries 4 and 6 name the same style, so both give the same
        /// effect.
        /// </summary>
        string[] ItemStylesName = new string[] { "Animation_Off", //0
            "Animation_Breathing", "Animation_Flashing", "Animation_Doubleflashing",//1,2,3 
            "Animation_NoAnimation", "Animation_Random", "Animation_NoAnimation" };//4,5,6

        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            //Initialize Style Resource.
            StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

            //Set Trigger Signal Stop.
            Path1.Tag = "Stop";

            System.Threading.Thread.Sleep(SleepTime);

            //Set Color.
            Path1.Fill = new SolidColorBrush(Color.FromArgb(255, 0xFF, 0xFF, 0xFF));

            // When the key is missing, Path1 keeps its previous style and its Tag stays "Stop".
            if (StyleResource != null)
            {
                Path1.Style = StyleResource;

                //Set Trigger Signal Start.
                Path1.Tag = "Start";
            } //if.
        } //SetStyleEffect().

    } //class UC_Panel_7B53_1_B360M.

} //UC_Dynamic.Animationi_MB.
