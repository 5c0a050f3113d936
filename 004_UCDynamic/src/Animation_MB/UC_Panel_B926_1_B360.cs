/*
 * Recolors and restyles three paths on the panel, using a style index and an RGB triple.
 * SetStyleEffect looks up a named Style resource and sets each path's Tag to Stop. It then pauses
 * briefly and fills all three paths with the same color. If the resource was found, it applies
 * that style and sets each Tag to Start.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows;
using System.IO.Ports;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_B926_1_B360.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_B926_1_B360 : UserControl
    {

        /// <summary>
        /// Style found by the latest call. It is null when the named resource does not exist, and
        /// then the paths keep their previous style.
        /// </summary>
        Style StyleResource = null;               //效果資源
        /// <summary>
        /// Milliseconds the calling thread sleeps between setting the paths to Stop and restyling
        /// them. The method changes WPF elements, so it runs on the UI thread, and that thread is
        /// blocked for this time.
        /// </summary>
        int SleepTime = 10;
        //---------------------------------------------------------
        string[] ItemStylesName = {"Animation_Off"                         //0
                                          ,"Animation_NoAnimation"         //1
                                          ,"Animation_Breathing"           //2
                                          ,"Animation_Rainbow"             //3
                                          ,"Animation_MusicColor"          //4
                                          ,"Animation_Flashing"            //5
                                          ,"Animation_Random"};            //6


        //建構式
        public UC_Panel_B926_1_B360()
        {
            InitializeComponent();
        }

        //-----------------------------------------------------------------------
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // In_StyleIndex must lie within 0..6; any other value makes the name-array lookup
            // throw.
            StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

            // An all-zero RGB means off. For example, {0,0,0} gives alpha 0, a fully transparent
            // fill, while {0,0,1} keeps full alpha 255.
            byte opacity = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
                opacity = 0;
            Path1.Tag = "Stop";
            Path2.Tag = "Stop";
            Path3.Tag = "Stop";
            System.Threading.Thread.Sleep(SleepTime);

            if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
            {
                StyleResource = TryFindResource("Animation_NoAnimation") as Style;
                Path1.Fill = new SolidColorBrush(Color.FromArgb(opacity, 255, 0, 0));
                Path2.Fill = new SolidColorBrush(Color.FromArgb(opacity, 255, 0, 0));
                Path3.Fill = new SolidColorBrush(Color.FromArgb(opacity, 255, 0, 0));
            }
            else
            {
                Path1.Fill = new SolidColorBrush(Color.FromArgb(opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                Path2.Fill = new SolidColorBrush(Color.FromArgb(opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                Path3.Fill = new SolidColorBrush(Color.FromArgb(opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
            }
            // The Tags change to Start only when a style was applied, so a missing resource leaves
            // all three paths at Stop.
            if (StyleResource != null)
            {
                Path1.Style = StyleResource;
                Path2.Style = StyleResource;
                Path3.Style = StyleResource;
                Path1.Tag = "Start";
                Path2.Tag = "Start";
                Path3.Tag = "Start";
            }
        }

    }
}
