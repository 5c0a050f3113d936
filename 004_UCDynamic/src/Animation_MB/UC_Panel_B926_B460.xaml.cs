/*
 * Switches the lighting effect shown on a WPF panel, picked by index into a fixed list of resource
 * names, and tints its shapes with an RGB colour. SetStyleEffect first stops any storyboard it
 * started earlier. Names beginning with "Animations" then recolour some V_ shapes and start a
 * Storyboard resource. Every other name recolours A_Path1, A_Path2 and A_Path4 and gives all three
 * one shared Style resource. Array_Storyboard and StyleResource carry state from call to call, and
 * per-path colours come from MainData.main_window.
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
    public partial class UC_Panel_B926_B460 : UserControl
    {
        //------------------------------------------------------------
        private bool Animations;
        /// <summary>
        /// Last Style looked up by SetStyleEffect; null when the name did not resolve to a Style.
        /// </summary>
        private Style StyleResource;
        /// <summary>
        /// Keeps started storyboards so the next call can stop them; the shown code fills only slot
        /// 0.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[3];
        private int SleepTime = 10;
        /// <summary>
        /// Resource keys indexed by In_StyleIndex, so valid indexes are 0 to 14; the "Animations"
        /// prefix, not the position, decides whether a key is used as a Storyboard or as a Style.
        /// </summary>
        private string[] ItemStylesName = new string[]{"Animation_Off", "Animations_Default", "Animations_Rainbow",
                                                        "Animations_JCORSAIR_RainbowWave", "Animations_JCORSAIR_Clock",
                                                        "Animations_Random", "Animation_NoAnimation", "Animation_Breathing",
                                                        "Animations_Lightning", "Animations_JCORSAIR_Visor",
                                                        "Animation_Flashing", "Animations_RainbowFlashing", "Animations_Marquee",
                                                        "Animations_Meteor", "Animation_Music" };

        //------------------------------------------------------------
        public UC_Panel_B926_B460()
        {
            InitializeComponent();


        }

        //------------------------------------------------------------
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Stops each storyboard kept from an earlier call so the old animation does not keep
            // running under the new one.
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if (Array_Storyboard[i] != null)
                    Array_Storyboard[i].Stop();
            }

            // Pure black input gives alpha 0, so every fill below turns transparent: {0,0,0} gives
            // 0, {255,0,0} keeps 204. Fixed-colour and per-area fills use this alpha too.
            int DefaultAlpha = 204;//255 * 0.8   80%
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
                DefaultAlpha = 0;

            //舊版面板
            Animation.Visibility = Visibility.Hidden;

            // IndexOf is 0 only for names starting with "Animations"; "Animation_Off",
            // "Animation_Breathing" and "Animation_Music" miss the prefix and take the Style
            // branch, while "Animations_Default" takes this one.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {

                Thread.Sleep(SleepTime);
                // Only four storyboard names recolour shapes before starting; the rest, such as
                // "Animations_Rainbow", keep whatever fills the shapes already have.
                switch (ItemStylesName[In_StyleIndex])
                {
                    case "Animations_Marquee":
                        V_Marquee1.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        V_Marquee2.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        V_Marquee3.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        break;
                    case "Animations_Meteor":
                        V_WaterDrop1.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        V_WaterDrop2.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        V_WaterDrop3.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        break;
                    // Lightning keeps a fixed red RGB but still takes its alpha from the input, so
                    // a black input makes these red shapes invisible.
                    case "Animations_Lightning":
                        V_Lightning1.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), 0xff,0,0));
                        V_Lightning2.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), 0xff,0,0));
                        V_Lightning3.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), 0xff,0,0));
                        break;
                    // Random presets all four shape groups to red, the Marquee and Meteor shapes
                    // included, whatever the input colour.
                    case "Animations_Random":
                        V_Marquee1.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), 0xff, 0, 0));
                        V_Marquee2.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), 0xff, 0, 0));
                        V_Marquee3.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), 0xff, 0, 0));

                        V_WaterDrop1.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), 0xff, 0, 0));
                        V_WaterDrop2.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), 0xff, 0, 0));
                        V_WaterDrop3.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), 0xff, 0, 0));

                        V_Lightning1.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), 0xff,0,0));
                        V_Lightning2.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), 0xff,0,0));
                        V_Lightning3.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), 0xff,0,0));

                        V_Flashing_Breathing1.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), 0xff,0,0));
                        V_Flashing_Breathing2.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), 0xff,0,0));
                        V_Flashing_Breathing3.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), 0xff,0,0));
                        break;
                }

                //舊版面板
                Animation.Visibility = Visibility.Visible;

                // A missing key or a resource that is not a Storyboard leaves slot 0 null, so
                // nothing starts, yet Animation has already been made visible.
                Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                if (Array_Storyboard[0] != null)
                    Array_Storyboard[0].Begin();
                
            }
            else
            {
                // A null result still lets the fills below change, but the Tag and Style switch at
                // the end is skipped and the paths keep their previous Style.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
                // For NoAnimation and Breathing, In_AllArea chooses between one colour for all
                // three paths and a separate colour per path.
                if (ItemStylesName[In_StyleIndex] == "Animation_NoAnimation" || ItemStylesName[In_StyleIndex] == "Animation_Breathing")
                {
                    if (In_AllArea)
                    {
                        A_Path1.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        A_Path2.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        A_Path4.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    }
                    else
                    {
                        // Rows 0, 1 and 2 of Array_B926MultiColorValue feed A_Path1, A_Path2 and
                        // A_Path4; alpha still comes from In_ColorValue, so a black In_ColorValue
                        // hides these fills even when the rows hold colours.
                        A_Path1.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), MainData.main_window.Array_B926MultiColorValue[0][0], MainData.main_window.Array_B926MultiColorValue[0][1], MainData.main_window.Array_B926MultiColorValue[0][2]));
                        A_Path2.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), MainData.main_window.Array_B926MultiColorValue[1][0], MainData.main_window.Array_B926MultiColorValue[1][1], MainData.main_window.Array_B926MultiColorValue[1][2]));
                        A_Path4.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), MainData.main_window.Array_B926MultiColorValue[2][0], MainData.main_window.Array_B926MultiColorValue[2][1], MainData.main_window.Array_B926MultiColorValue[2][2]));
                    } 
                }
                else
                {
                    A_Path1.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    A_Path2.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    A_Path4.Fill = new SolidColorBrush(Color.FromArgb((byte)(DefaultAlpha), In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }

                //舊版面板
                if (StyleResource != null)
                {
                    // Tag goes to "Stop" before the Style change and back to "Start" after it,
                    // with a SleepTime pause between; on this branch Animation stays hidden.
                    A_Path1.Tag = "Stop";
                    A_Path2.Tag = "Stop";
                    A_Path4.Tag = "Stop";
                    Thread.Sleep(SleepTime);
                    A_Path1.Style = StyleResource;
                    A_Path2.Style = StyleResource;
                    A_Path4.Style = StyleResource;
                    A_Path1.Tag = "Start";
                    A_Path2.Tag = "Start";
                    A_Path4.Tag = "Start";
                    
                }
                   
            }

        }//SetStyleEffect 

        //============================================================

    }//UC_Panel_B926_B460 

    //============================================================

}//UC_Dynamic.Animation_MB
