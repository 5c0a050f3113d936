/*
 * Sets the effect preview of a shape-based panel from an index into ItemStylesName. Names
 * beginning with "Animations" fill seven shapes, p_1 to p_7, with a color set and start the
 * storyboard of that name on the Animation layer. The other names apply the Style of that name to
 * path_for_Velnefen. Array_Storyboard holds the single running storyboard across calls, and it is
 * stopped before a multi-color effect starts or a single-color effect is applied to area 0. Only
 * area 0 and negative areas are handled; a positive area returns at once.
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
    /// UC_Panel_NB_1562.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_NB_1562 : UserControl
    {
        /// <summary>
        /// Holds the last style looked up for path_for_Velnefen; it is only used right after the
        /// lookup.
        /// </summary>
        Style StyleResource;
        Storyboard[] Array_Storyboard = new Storyboard[1];

        public UC_Panel_NB_1562()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Milliseconds the calling thread sleeps between stopping or tagging the old effect and
        /// starting the new one.
        /// </summary>
        int SleepTime = 10;
        /// <summary>
        /// Resource keys selected by In_StyleIndex, valid from 0 to 4; any other index throws when
        /// read. The spelling matters: the prefix check below sends indices 3 and 4 to the
        /// storyboard branch.
        /// </summary>
        string[] ItemStylesName = { "Animation_Off", "Animation_NoAnimation", "Animation_Breathing", "Animations_BreathingCycle", "Animations_ColorShift" };


        public void SetStyleEffect(Boolean In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            if (In_Area > 0)
                return;

            // Black input ({0,0,0}) yields alpha 0x00 and anything else 0xff. The same alpha is
            // used for the seven multi-color fills, so black input hides those too.
            byte target_Alpha = 0xff;
            if ((In_ColorValue[0] == 0) && (In_ColorValue[1] == 0) && (In_ColorValue[2] == 0))
                target_Alpha = 0x00;

            // Hidden first so that a single-color style shows without the storyboard layer; the
            // multi-color branch shows it again.
            Animation.Visibility = Visibility.Hidden;

            // True only when the name starts with "Animations": "Animations_ColorShift" gives 0,
            // while "Animation_Off" gives -1 because its ninth character differs. This branch does
            // not check In_Area, so negative areas run it too.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                //MultiColors                                
                System.Threading.Thread.Sleep(SleepTime);

                if (ItemStylesName[In_StyleIndex] == "Animations_BreathingCycle")
                {
                    // Each of the seven shapes takes the first three bytes of the matching entry
                    // in MainData.main_window.Array_MultiColorValue, which must therefore have at
                    // least seven entries. In_ColorValue supplies only the alpha here.
                    p_1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, MainData.main_window.Array_MultiColorValue[0][0], MainData.main_window.Array_MultiColorValue[0][1], MainData.main_window.Array_MultiColorValue[0][2]));
                    p_2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, MainData.main_window.Array_MultiColorValue[1][0], MainData.main_window.Array_MultiColorValue[1][1], MainData.main_window.Array_MultiColorValue[1][2]));
                    p_3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, MainData.main_window.Array_MultiColorValue[2][0], MainData.main_window.Array_MultiColorValue[2][1], MainData.main_window.Array_MultiColorValue[2][2]));
                    p_4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, MainData.main_window.Array_MultiColorValue[3][0], MainData.main_window.Array_MultiColorValue[3][1], MainData.main_window.Array_MultiColorValue[3][2]));
                    p_5.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, MainData.main_window.Array_MultiColorValue[4][0], MainData.main_window.Array_MultiColorValue[4][1], MainData.main_window.Array_MultiColorValue[4][2]));
                    p_6.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, MainData.main_window.Array_MultiColorValue[5][0], MainData.main_window.Array_MultiColorValue[5][1], MainData.main_window.Array_MultiColorValue[5][2]));
                    p_7.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, MainData.main_window.Array_MultiColorValue[6][0], MainData.main_window.Array_MultiColorValue[6][1], MainData.main_window.Array_MultiColorValue[6][2]));
                }
                else if (ItemStylesName[In_StyleIndex] == "Animations_ColorShift")
                {
                    // A fixed seven-color palette that ignores the input color except for its
                    // alpha.
                    p_1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, (byte)0xff, (byte)0x00, (byte)0x00));
                    p_2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, (byte)0xff, (byte)0x50, (byte)0x00));
                    p_3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, (byte)0xff, (byte)0xff, (byte)0x00));
                    p_4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, (byte)0x00, (byte)0xff, (byte)0x00));
                    p_5.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, (byte)0x00, (byte)0x00, (byte)0xff));
                    p_6.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, (byte)0x96, (byte)0x00, (byte)0xff));
                    p_7.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, (byte)0xff, (byte)0x00, (byte)0xff));
                }
                //-----------------------------------                

                for (int i = 0; i < Array_Storyboard.Length; i++)
                {
                    // The old storyboard is stopped only after the new fills are set. The layer is
                    // then shown and the named storyboard begun; if the key is not found, the slot
                    // is left null.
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
                // In_Area can only be 0 or negative here, since positive values returned at the
                // top.
                StyleResource = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                // Negative areas end here, so the old style keeps running on path_for_Velnefen.
                if (In_Area > -1)
                {
                    // With In_Area at 0 this stops slot 0, the multi-color storyboard, if one ran
                    // earlier.
                    if (null != Array_Storyboard[In_Area])
                        Array_Storyboard[In_Area].Stop();


                    switch (ItemStylesName[In_StyleIndex])
                    {
                        case "Animation_NoAnimation":
                        case "Animation_Breathing":
                            // Animation_Off sets no fill, so the shape keeps its last color under
                            // the off style.
                            path_for_Velnefen.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(target_Alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                    }

                    if (null != StyleResource)
                    {
                        // Tag goes to "Stop", the thread waits, then the new Style is set and Tag
                        // becomes "Start". If the style was not found, none of this happens and
                        // the previous Style stays.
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
