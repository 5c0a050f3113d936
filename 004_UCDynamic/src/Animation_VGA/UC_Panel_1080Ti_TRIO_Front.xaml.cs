/*
 * Applies a lighting animation style, chosen by index from a fixed table of resource keys, to one
 * or both of two shapes and paints them red. Around each style swap the shape's Tag is set to
 * "Stop", the calling thread sleeps briefly, then the Style is assigned and Tag set to "Start".
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Threading;
using System.Windows.Threading;

namespace UC_Dynamic.Animation_VGA
{
    /// <summary>
    /// UC_Panel_1080Ti_TRIO_Front.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_1080Ti_TRIO_Front : UserControl
    {
        /// <summary>
        /// Kept between calls, so an index of -1 or out of range reuses the last style found; a
        /// failed lookup stores null, which skips style assignment.
        /// </summary>
        private Style StyleResource;

        private List<Rectangle> listRest = new List<Rectangle>();
        private List<RadioButton> listRadio = new List<RadioButton>();

        /// <summary>
        /// Milliseconds passed to Thread.Sleep between setting Tag to "Stop" and assigning the new
        /// Style; blocks the calling thread.
        /// </summary>
        private int SleepTime = 10;

        /// <summary>
        /// Indices 1 and 6 resolve to the same key.
        /// </summary>
        private string[] ItemStylesName = { "Animation_Off", "Animation_NoAnimation", "Animation_Breathing",
            "Animation_Flashing", "Animation_Doubleflashing", "Animation_Random", "Animation_NoAnimation"};

        #region 建構子
        public UC_Panel_1080Ti_TRIO_Front()
        {
            this.InitializeComponent();
        }

        #endregion

        #region 設定燈的風格
        // In_Area         -> 1(左,5 pin)   2(右,8 pin) 區域
        // In_StyleIndex   -> -1 說明: 之前的風格
        // In_ColorValue   -> 顏色陣列

        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Area values above 2 pass this check but match no case below, so nothing changes.
            if (In_Area < 1 && In_AllArea == false) return;

            if (In_StyleIndex > -1 && In_StyleIndex < ItemStylesName.Length)
            {
                StyleResource = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
            }

            // When the style is null here, both Tags stay "Stop" after the fill is reset.
            if (In_AllArea == true)
            {
                Path1.Tag = "Stop";
                Path2.Tag = "Stop";
                Thread.Sleep(SleepTime);
                Path1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                Path2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                if (StyleResource != null)
                {
                    Path1.Style = StyleResource;
                    Path2.Style = StyleResource;
                    Path1.Tag = "Start";
                    Path2.Tag = "Start";
                }
            }
            else
            {
                switch (In_Area)
                {
                    case 1:
                        Path1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        // The fill is reset even when no style applies; only the Tag and Style
                        // steps depend on it.
                        if (StyleResource != null)
                        {
                            Path1.Tag = "Stop";
                            Thread.Sleep(SleepTime);
                            Path1.Style = StyleResource;
                            Path1.Tag = "Start";
                        }
                        break;
                    case 2:
                        Path2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        if (StyleResource != null)
                        {
                            Path2.Tag = "Stop";
                            Thread.Sleep(SleepTime);
                            Path2.Style = StyleResource;
                            Path2.Tag = "Start";
                        }
                        break;
                }
            }

        }
        #endregion

    }
}
