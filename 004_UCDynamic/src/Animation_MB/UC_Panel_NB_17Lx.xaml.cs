/*
 * Switches a notebook panel preview between five effects, picked by index into ItemStylesName. A
 * name with the "Animations" prefix fills seven shapes with either the shared multi-color set or a
 * fixed palette, then restarts the storyboard stored in Array_Storyboard under that key. Any other
 * name is applied as a Style to one shape, with Tag flipped from "Stop" to "Start" around the
 * change. The stored storyboard is the only state carried between calls, and it is stopped before
 * a multi-color effect starts or a style is applied to area 0.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

#pragma warning disable 1591

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_NB_17Lx.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_NB_17Lx : UserControl
    {
        /// <summary>
        /// Style most recently found for a single-color effect; it is only used straight after that
        /// lookup.
        /// </summary>
        Style StyleResource;
        /// <summary>
        /// One slot, so at most one storyboard is tracked and stopped by a later call.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[1];       
        
        public UC_Panel_NB_17Lx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Milliseconds of blocking sleep used around each effect change.
        /// </summary>
        int SleepTime = 10;
        /// <summary>
        /// Indices 0 to 4 are valid; a larger or negative In_StyleIndex throws on lookup. Indices 3
        /// and 4 begin with "Animations" and go to the storyboard branch, while 0 to 2 go to the
        /// style branch.
        /// </summary>
        string[] ItemStylesName = { "Animation_Off", "Animation_NoAnimation", "Animation_Breathing", "Animations_BreathingCycle", "Animations_ColorShift" };


        public void SetStyleEffect(Boolean In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Positive areas return at once; only area 0 and negative areas continue.
            if (In_Area > 0)
                return;

            // The alpha is 0x00 only for {0,0,0}; for example {255,0,0} gives 0xff. At least three
            // bytes are read from In_ColorValue.
            byte target_Alpha = 0xff;
            if ((In_ColorValue[0] == 0) && (In_ColorValue[1] == 0) && (In_ColorValue[2] == 0))
                target_Alpha = 0x00;

            Animation.Visibility = Visibility.Hidden;

            // Multi-color effects are storyboards on path_color1 to path_color7; single-color
            // effects are styles on path_for_Velnefen.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                //MultiColors                                
                System.Threading.Thread.Sleep(SleepTime);

                // Takes RGB from the first three bytes of each of the first seven entries in
                // MainData.main_window.Array_MultiColorValue; the input color adds only its alpha.
                if (ItemStylesName[In_StyleIndex] == "Animations_BreathingCycle")
                {
                    path_color1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, MainData.main_window.Array_MultiColorValue[0][0], MainData.main_window.Array_MultiColorValue[0][1], MainData.main_window.Array_MultiColorValue[0][2]));
                    path_color2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, MainData.main_window.Array_MultiColorValue[1][0], MainData.main_window.Array_MultiColorValue[1][1], MainData.main_window.Array_MultiColorValue[1][2]));
                    path_color3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, MainData.main_window.Array_MultiColorValue[2][0], MainData.main_window.Array_MultiColorValue[2][1], MainData.main_window.Array_MultiColorValue[2][2]));
                    path_color4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, MainData.main_window.Array_MultiColorValue[3][0], MainData.main_window.Array_MultiColorValue[3][1], MainData.main_window.Array_MultiColorValue[3][2]));
                    path_color5.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, MainData.main_window.Array_MultiColorValue[4][0], MainData.main_window.Array_MultiColorValue[4][1], MainData.main_window.Array_MultiColorValue[4][2]));
                    path_color6.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, MainData.main_window.Array_MultiColorValue[5][0], MainData.main_window.Array_MultiColorValue[5][1], MainData.main_window.Array_MultiColorValue[5][2]));
                    path_color7.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, MainData.main_window.Array_MultiColorValue[6][0], MainData.main_window.Array_MultiColorValue[6][1], MainData.main_window.Array_MultiColorValue[6][2]));
                }
                else if (ItemStylesName[In_StyleIndex] == "Animations_ColorShift")
                {
                    // Fixed palette; black input still makes all seven shapes transparent through
                    // target_Alpha.
                    path_color1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, (byte)0xff, (byte)0x00, (byte)0x00));
                    path_color2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, (byte)0xff, (byte)0x50, (byte)0x00));
                    path_color3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, (byte)0xff, (byte)0xff, (byte)0x00));
                    path_color4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, (byte)0x00, (byte)0xff, (byte)0x00));
                    path_color5.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, (byte)0x00, (byte)0x00, (byte)0xff));
                    path_color6.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, (byte)0x96, (byte)0x00, (byte)0xff));
                    path_color7.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, (byte)0xff, (byte)0x00, (byte)0xff));
                }

   
                //-----------------------------------                

                for (int i = 0; i < Array_Storyboard.Length; i++)
                {
                    // Stops the earlier storyboard after recoloring, waits, shows the layer and
                    // begins the one keyed by the same name, such as "Animations_BreathingCycle".
                    if (null != Array_Storyboard[i])
                        Array_Storyboard[i].Stop();
                }
                System.Threading.Thread.Sleep(SleepTime);

                Animation.Visibility = Visibility.Visible;
                
                Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                if (null != Array_Storyboard[0])
                {
                    Array_Storyboard[0].Begin();
                }
            }
            else
            {
                // Reached with indices 0 to 2; the key is the name itself, such as
                // "Animation_Breathing".
                StyleResource = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                if (In_Area > -1)
                {
                    // Only area 0 gets here, so slot 0 is stopped, ending any multi-color
                    // storyboard still running.
                    if (null != Array_Storyboard[In_Area])
                        Array_Storyboard[In_Area].Stop();


                    switch (ItemStylesName[In_StyleIndex])
                    {
                        case "Animation_NoAnimation":
                        case "Animation_Breathing":
                            // Animation_Off is not listed, so the off style keeps the shape's
                            // previous fill.
                            path_for_Velnefen.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                    }

                    if (null != StyleResource)
                    {
                        // Runs only when the Style was found; otherwise the shape keeps both its
                        // old Style and its Tag.
                        path_for_Velnefen.Tag = "Stop";
                        System.Threading.Thread.Sleep(SleepTime);
                        path_for_Velnefen.Style = StyleResource;
                        path_for_Velnefen.Tag = "Start";
                    }
                }

            }
        }

    }
}
