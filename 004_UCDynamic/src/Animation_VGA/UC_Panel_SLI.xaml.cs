/*
 * Lights a single Path shape with one of seven named styles. The caller's color is applied, except
 * that "Animations_Default" uses the no-animation style with a fixed green fill. The Tag is set to
 * "Stop" and the thread sleeps before the fill and style change. "Start" is set only when a style
 * was found. An all-black input makes the fill transparent.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.Windows.Ink;
using System.Windows.Media.Effects;

namespace UC_Dynamic.Animation_VGA
{
    public partial class UC_Panel_SLI : UserControl
    {
        private Style StyleResource;
        //-----------------------------------------------------------
        int SleepTime = 10;
        /// <summary>
        /// Indexed directly by In_StyleIndex, so indexes outside 0..6 throw
        /// IndexOutOfRangeException.
        /// </summary>
        String[] ItemStylesName =
        { "Animation_Off", "Animation_NoAnimation", "Animation_Breathing", "Animation_Flashing", "Animation_Doubleflashing", "Animation_Random", "Animations_Default" };

        public UC_Panel_SLI()
        {
            this.InitializeComponent();
        }

        //Design
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            StyleResource = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

            byte Transparent = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                Transparent = 0;
            }

            Path.Tag    = "Stop";
            System.Threading.Thread.Sleep(SleepTime);

            // The default entry has no style of its own. It swaps in the "Animation_NoAnimation"
            // style and a fixed color.
            if (ItemStylesName[In_StyleIndex].Equals("Animations_Default") == true)
            {
                //Animation_NoAnimation
                StyleResource = this.TryFindResource("Animation_NoAnimation") as Style;
                // The RGB is fixed at 69,200,0, but the alpha still comes from In_ColorValue, so
                // an all-zero input hides even this green.
                Path.Fill = new SolidColorBrush(Color.FromArgb(Transparent, 69, 200, 0));
            }
            else
            {
                Path.Fill = new SolidColorBrush(Color.FromArgb(Transparent, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
            }

            // If no style was found, Path keeps its old Style and its Tag stays "Stop".
            if (StyleResource != null)
            {
                Path.Style = StyleResource;
                Path.Tag   = "Start";
            }
        }
    }
}
