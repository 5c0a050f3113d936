/*
 * Applies a lighting effect to a single shape named All, or runs a storyboard, picked by index
 * into a list of resource names. Names beginning with "Animations" start a Storyboard kept in
 * Array_Storyboard, which the next call stops first. Other names recolour All and swap its Style,
 * toggling its Tag around the change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Threading;
using System.Windows.Media.Animation;
//============================================================
namespace UC_Dynamic.Animation_MB
{
    public partial class UC_Panel_B928_1 : UserControl
    {
        //------------------------------------------------------------
        private Style StyleResource;
        private Storyboard[] Array_Storyboard = new Storyboard[1];
        private int SleepTime = 10;
        /// <summary>
        /// Indexes 3 and 7 both hold "Animations_Rainbow", so either one starts the same
        /// storyboard; valid indexes are 0 to 7.
        /// </summary>
        private string[] ItemStylesName = new string[]{"Animation_Off", "Animation_NoAnimation", "Animation_Breathing",
                                                        "Animations_Rainbow", "Animation_MusicColor", "Animation_Flashing",
                                                        "Animations_Random", "Animations_Rainbow" };
        //------------------------------------------------------------
        public UC_Panel_B928_1()
        {
            InitializeComponent();
        }

        //------------------------------------------------------------
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if (Array_Storyboard[i] != null)
                    Array_Storyboard[i].Stop();
            }

            // Fully opaque unless the input is pure black, where alpha 0 makes the fill
            // transparent.
            Byte DefaultAlpha = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
                DefaultAlpha = 0;

            //舊版面板
            Animation.Visibility = Visibility.Hidden;
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                Thread.Sleep(SleepTime);

                //舊版面板
                Animation.Visibility = Visibility.Visible;

                // A missing or non-Storyboard resource leaves slot 0 null, so nothing starts and
                // the next call has nothing to stop.
                Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                if (Array_Storyboard[0] != null)
                    Array_Storyboard[0].Begin();

            }
            else
            {
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
                // Set before the null check, so when no Style is found the Tag stays "Stop" and
                // the old Style remains.
                All.Tag = "Stop";
                Thread.Sleep(SleepTime);
                // Breathing always fills red and MusicColor leaves the current fill unchanged; any
                // other Style name uses the input colour.
                if (ItemStylesName[In_StyleIndex] == "Animation_Breathing")
                {
                    All.Fill = new SolidColorBrush(Color.FromArgb(DefaultAlpha, 0xff, 0, 0));
                }
                else if (ItemStylesName[In_StyleIndex] != "Animation_MusicColor")
                {
                    All.Fill = new SolidColorBrush(Color.FromArgb(DefaultAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }

                //舊版面板
                if (StyleResource != null)
                {
                    All.Style = StyleResource;
                    All.Tag = "Start";
                }
            }
        }//SetStyleEffect 

        //============================================================
    }//UC_Panel_B928_1 

    //============================================================
}//UC_Dynamic.Animation_MB
