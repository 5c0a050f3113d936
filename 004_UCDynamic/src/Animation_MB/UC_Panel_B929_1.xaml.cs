/*
 * Recolours a single shape named Path and gives it the Style named by the index. No storyboards
 * are used, so every name, "Animations_Default" included, goes through the Style route.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Threading;

//============================================================
namespace UC_Dynamic.Animation_MB
{
    public partial class UC_Panel_B929_1 : UserControl
    {
        //------------------------------------------------------------
        private Style StyleResource;
        private int SleepTime = 10;
        /// <summary>
        /// Nine resource names, so valid indexes are 0 to 8.
        /// </summary>
        private string[] ItemStylesName = new string[]{"Animation_Off", "Animations_Default", "Animation_NoAnimation",
                                                        "Animation_Breathing", "Animation_Rainbow", "Animation_MusicColor",
                                                        "Animation_Flashing", "Animation_Doubleflashing", "Animation_Random", };
        //------------------------------------------------------------
        public UC_Panel_B929_1()
        {
            InitializeComponent();
        }
        //------------------------------------------------------------
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

            // 255 for any non-black input, 0 for {0,0,0}.
            Byte DefaultAlpha = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
                DefaultAlpha = 0;

            //舊版面板
            Path.Tag = "Stop";
            // Tag stays "Stop" through this pause and returns to "Start" only if a Style was
            // found; otherwise the old Style stays and Tag is left at "Stop".
            Thread.Sleep(SleepTime);
            // Animations_Default is remapped to the NoAnimation style with a white fill; its alpha
            // still follows the input, so a black input gives a transparent white.
            if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
            {
                StyleResource = TryFindResource("Animation_NoAnimation") as Style;
                Path.Fill = new SolidColorBrush(Color.FromArgb(DefaultAlpha, 0xFF, 0xFF, 0xFF));
            }
            else
            {
                Path.Fill = new SolidColorBrush(Color.FromArgb(DefaultAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
            }

            //舊版面板
            if (StyleResource != null)
            {
                Path.Style = StyleResource;
                Path.Tag = "Start";
            }
        }//SetStyleEffect 



        //============================================================

    }//UC_Panel_B929_1 

    //============================================================

}//UC_Dynamic.Animation_MB
