/*
 * Shows a lighting effect on three front-panel shapes and an overlay element. The style index
 * picks a name, and an early check skips calls aimed at any area other than 1. Names starting with
 * "Animations" run as a storyboard in one slot and make the overlay visible. Other names are
 * applied as a Style to the three shapes after they are filled with the given color. Style swaps
 * are wrapped in Tag changes from "Stop" to "Start", with a short sleep between. An all-black
 * input color gives a fully transparent fill.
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
    public partial class UC_Panel_P120_GAMING_Front : UserControl
    {
        /// <summary>
        /// Style found on the most recent static-style call. It is null when the key is missing or
        /// is not a Style.
        /// </summary>
        private Style StyleResource;
        /// <summary>
        /// Holds the one storyboard started most recently. Each call that passes the area check
        /// stops it before choosing a new effect.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[1];
        int SleepTime = 10;
        /// <summary>
        /// Indexed directly by In_StyleIndex, so an index outside 0..9 throws
        /// IndexOutOfRangeException. Indexes 1 and 9 both give "Animations_Rainbow".
        /// </summary>
        String[] ItemStylesName =
        { "Animation_Off", "Animations_Rainbow", "Animations_Magic", 
            "Animations_Lightning", "Animations_FadeIn", "Animation_NoAnimation", 
            "Animation_Breathing", "Animation_Flashing", "Animation_Doubleflashing","Animations_Rainbow"};

        public UC_Panel_P120_GAMING_Front()
        {
            this.InitializeComponent();
        }

        //Design
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue, bool bRainbowMode=false)
        {
            // The return comes before the storyboard stop, so a call for another area leaves the
            // current effect running.
            if( In_AllArea == false &&  In_Area!=1 )
                return;

            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if( Array_Storyboard[i]!=null )
                    Array_Storyboard[i].Stop();
            }

            
            // Alpha for every fill. For example, {0,0,0} sets alpha to 0 (invisible), while
            // {0,0,1} keeps 255. In_ColorValue needs at least three entries.
            byte Transparent = 255;
            if( In_ColorValue[0]==0 && In_ColorValue[1]==0 && In_ColorValue[2]==0 )
            {
                Transparent = 0;
            }

            // The overlay is hidden for both branches, but only the storyboard branch shows it
            // again, so static styles leave it hidden.
            Animation.Visibility = Visibility.Hidden;

            // A match at position 0 means the name starts with "Animations". For example,
            // "Animations_Magic" takes this branch, while "Animation_Breathing" does not, because
            // "Animation_" lacks the "s".
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                // The shapes are set to "Stop" and keep it while the storyboard runs, because this
                // branch never sets "Start".
                pelravel.Tag   = "Stop";
                Front1.Tag = "Stop";
                Front2.Tag = "Stop";
                System.Threading.Thread.Sleep(SleepTime);

                String InStr = ItemStylesName[In_StyleIndex];
                switch (InStr)
                {                   
                    case "Animations_FadeIn":
                        // FadeIn reads its two colors from the first two entries of
                        // MainData.main_window.Array_MultiColorValue instead of In_ColorValue.
                        // Only the alpha still comes from In_ColorValue.
                        Color1.Fill = new SolidColorBrush(Color.FromArgb(Transparent, MainData.main_window.Array_MultiColorValue[0][0], MainData.main_window.Array_MultiColorValue[0][1], MainData.main_window.Array_MultiColorValue[0][2])); 
                        Color2.Fill = new SolidColorBrush(Color.FromArgb(Transparent, MainData.main_window.Array_MultiColorValue[1][0], MainData.main_window.Array_MultiColorValue[1][1], MainData.main_window.Array_MultiColorValue[1][2]));
                        break;
                    default:
                        break;
                }

                Animation.Visibility = Visibility.Visible;
                // In rainbow mode, only these two names switch to the "_rainbow" suffixed key.
                // Every other name uses its plain key.
                if ( bRainbowMode==true && (ItemStylesName[In_StyleIndex].Equals("Animations_Flowing")  || ItemStylesName[In_StyleIndex].Equals("Animations_Whirling")) )
                {
                    Array_Storyboard[0] = this.TryFindResource(ItemStylesName[In_StyleIndex]+"_rainbow") as Storyboard;
                }
                else
                {
                    Array_Storyboard[0] = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                }

                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                }
            }
            else
            {
                // If the lookup fails, the shapes still get the new color but keep their previous
                // Style.
                StyleResource = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
               
                if (In_AllArea == true || In_Area == 1)
                {
                    pelravel.Fill   = new SolidColorBrush(Color.FromArgb(Transparent, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Front1.Fill = new SolidColorBrush(Color.FromArgb(Transparent, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Front2.Fill = new SolidColorBrush(Color.FromArgb(Transparent, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                    // Order matters: the Tag goes to "Stop", the sleep runs, the Style is swapped
                    // on all three shapes, and only then does the Tag go to "Start".
                    if (StyleResource != null)
                    {
                        pelravel.Tag   = "Stop";
                        Front1.Tag = "Stop";
                        Front2.Tag = "Stop";
                        System.Threading.Thread.Sleep(SleepTime);

                        pelravel.Style   = StyleResource;
                        Front1.Style = StyleResource;
                        Front2.Style = StyleResource;

                        pelravel.Tag   ="Start";
                        Front1.Tag = "Start";
                        Front2.Tag = "Start";
                    }
                }
            }
        }
    }
}
