/*
 * Lights the PathUp shape with one of six named styles. The fill RGB is always white, so the input
 * color decides only the alpha: 0 for all-black input, 255 otherwise. Like the other panels, it
 * sets the Tag to "Stop", sleeps, applies the style and sets "Start" only when a style was found.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.Windows.Ink;
using System.Windows.Media.Effects;

namespace UC_Dynamic.Animation_VGA
{
    public partial class UC_Panel_TU117 : UserControl
    {  
        private Style StyleResource;
        //-----------------------------------------------------------
        int SleepTime = 10;
        /// <summary>
        /// Indexed directly by In_StyleIndex, so indexes outside 0..5 throw
        /// IndexOutOfRangeException.
        /// </summary>
        String[] ItemStylesName =
        { "Animation_Off", "Animation_NoAnimation", "Animation_Breathing", "Animation_Flashing", "Animation_Doubleflashing" ,"Animation_Random"};

        public UC_Panel_TU117()
        {
            this.InitializeComponent();
        }

        //Design
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue,bool bRainbowMode=false)
        {
            StyleResource = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

            byte Transparent = 255;
            if( In_ColorValue[0]==0 && In_ColorValue[1]==0 && In_ColorValue[2]==0 )
            {
                Transparent = 0;
            }

            PathUp.Tag    = "Stop";
            System.Threading.Thread.Sleep(SleepTime);
            
            // For example, input {255,0,0} still gives an opaque white fill, while {0,0,0} gives a
            // transparent one.
            PathUp.Fill = new SolidColorBrush(Color.FromArgb(Transparent, 255,255,255));

            // A missing style leaves PathUp with its previous Style and a "Stop" tag.
            if (StyleResource != null)
            {
                PathUp.Style = StyleResource;
                PathUp.Tag   ="Start";
            }
        }
    }
}
