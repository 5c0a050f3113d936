/*
 * Drives this panel's six Path shapes from a single call. SetStyleEffect stops the storyboard left
 * running by the previous call, builds a solid brush from the RGB input, and then either starts a
 * Storyboard resource or applies a Style resource named in ItemStylesName. Names that begin with
 * "Animations" take the storyboard branch, and for some of them the key gets a "_side" or
 * "_rainbow_side" suffix instead of the plain name. Only the latest storyboard is kept, in
 * Array_Storyboard, so the next call can stop it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Threading;


namespace UC_Dynamic.Animation_VGA
{
    /// <summary>
    /// UC_Panel
    /// </summary>
    public partial class UC_Panel_1080Ti_Lightning_Front : UserControl
    {
        #region 변수 선언
        /// <summary>
        /// Holds the last Style found by name in the Style branch. Each such call replaces it,
        /// setting it to null when the lookup fails.
        /// </summary>
        Style StyleResource;

        // Animation Style 수
        Storyboard[] Array_Storyboard = new Storyboard[1];

        List<Rectangle> listRest = new List<Rectangle>();
        List<RadioButton> listRadio = new List<RadioButton>();

        //Animation 동작 시  Sleep 시간(ms)
        int SleepTime = 10;

        //이름순으로 Animation Style Name 스트링 값 있어야 함
        string[] ItemStylesName =
        {"Animation_Off",
        "Animations_Rainbow",
        "Animations_RainDrop",
        "Animations_Magic",
        "Animations_Dance",
        "Animations_Extending",
        "Animations_Laminating",
        "Animations_Rhythm",
        "Animations_Wriggling",
        "Animation_Lasting",
        "Animation_Breathing",
        "Animation_Heartbeat",
        "Animation_Doubleflashing",
        "Animations_Jumping",
        "Animations_Rainbow"
        };
        #endregion

        #region 생성자
        /// <summary>
        /// Builds Path1 to Path6 and the named resources through InitializeComponent;
        /// SetStyleEffect works on both.
        /// </summary>
        public UC_Panel_1080Ti_Lightning_Front()
        {
            InitializeComponent();
        }
        #endregion

        #region 메인 효과 셋팅 함수
        /// <summary>
        /// In_ColorValue : R G B 순
        /// </summary>
        /// <param name="In_AllArea">true : All Area , false : 개별 Area</param>
        /// <param name="In_Area">Area Num</param>
        /// <param name="In_StyleIndex">Style</param>
        /// <param name="In_ColorValue">Color</param>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue, bool bRainbowMode = false)
        {
            // This panel answers to area 1 only. With In_AllArea false, any other area returns at
            // once and the current storyboard keeps running. In_ColorValue needs at least three
            // bytes and In_StyleIndex must be in 0..14, or the indexing below throws.
            if (!In_AllArea && In_Area != 1)
                return;

            #region 스토리보드 애니메이션 정지
            // Stops the storyboard started by the previous call before a new one is chosen;
            // otherwise it would keep running next to the new effect.
            for(int i = 0; i < Array_Storyboard.Length; i++)
            {
                if(Array_Storyboard[i] != null)
                {
                    Array_Storyboard[i].Stop();
                }
            }
            #endregion

            byte alpha = 255;

            // Black input means off: alpha 0 makes the brush transparent. For example, {0,0,0}
            // gives #00000000, while {0,0,255} gives opaque blue #FF0000FF.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                alpha = 0;
            }

            // True only for names beginning with "Animations". The "Animation_" names, including
            // "Animation_Off", differ at the tenth character and fall to the Style branch.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                //(Animations로 시작하는 스토리보드의 경우는 BeginTime이 있어서 Tag를 Stop로 만들어줌)
                Path1.Tag = "Stop";
                Path2.Tag = "Stop";
                Path3.Tag = "Stop";
                Path4.Tag = "Stop";
                Path5.Tag = "Stop";
                Path6.Tag = "Stop";

                // Holds the calling (UI) thread for SleepTime, 10 ms, after the Tag change and
                // before the new Fill and storyboard.
                Thread.Sleep(SleepTime);

                //Style Set Area
                if (!(ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") || ItemStylesName[In_StyleIndex].Equals("Animations_RainDrop") || ItemStylesName[In_StyleIndex].Equals("Animations_Magic") || bRainbowMode))
                {
                    // Runs only for single-colour styles with rainbow mode off. For Rainbow,
                    // RainDrop and Magic, and for any style in rainbow mode, the earlier Fill is
                    // left as it was.
                    Path1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }

                // In rainbow mode, Rhythm, Extending and Laminating use the suffix
                // "_rainbow_side", while Dance and Wriggling use "_rainbow". Otherwise, Rhythm,
                // Extending, Laminating and Rainbow use "_side", and any other name is looked up
                // as is. Rainbow with rainbow mode on is not among the five names, so it reaches
                // the second test and becomes "Animations_Rainbow_side".
                if (bRainbowMode && 
                    (ItemStylesName[In_StyleIndex].Equals("Animations_Rhythm") || 
                    ItemStylesName[In_StyleIndex].Equals("Animations_Dance") || 
                    ItemStylesName[In_StyleIndex].Equals("Animations_Extending") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_Laminating") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_Wriggling")))
                {
                    // For example, index 7 in rainbow mode gives "Animations_Rhythm_rainbow_side",
                    // while index 4 gives "Animations_Dance_rainbow".
                    if (ItemStylesName[In_StyleIndex].Equals("Animations_Rhythm") || ItemStylesName[In_StyleIndex].Equals("Animations_Extending") || ItemStylesName[In_StyleIndex].Equals("Animations_Laminating"))
                    {
                        Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex] + "_rainbow_side") as Storyboard;
                    }
                    else
                    {
                        Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex] + "_rainbow") as Storyboard;
                    }
                }
                else if (ItemStylesName[In_StyleIndex].Equals("Animations_Rhythm") || ItemStylesName[In_StyleIndex].Equals("Animations_Extending") || ItemStylesName[In_StyleIndex].Equals("Animations_Laminating")  || ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow"))
                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex] + "_side") as Storyboard;
                else
                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;

                // A missing key or a non-Storyboard resource leaves null here. In that case
                // nothing starts, and the paths keep the Tag and Fill set above.
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                }
            }
            else
            {
                // The Style is looked up before the area test, and StyleResource is overwritten
                // even when the result is null.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
                
                // Any call that got past the guard at the top meets this condition, so the block
                // always runs.
                if (In_AllArea || In_Area == 1)
                {
                    //(Animations로 시작하는 스토리보드의 경우는 BeginTime이 있어서 Tag를 Stop로 만들어줌)
                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    Path5.Tag = "Stop";
                    Path6.Tag = "Stop";

                    // This is the same 10 ms hold as in the storyboard branch, taken between the
                    // Tag change and the new Fill.
                    Thread.Sleep(SleepTime);

                    // Here every style gets the colour, including a transparent one for black
                    // input, before any Style is attached.
                    Path1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                    // With no Style found, the paths keep their old Style with the new Fill, and
                    // Tag remains "Stop".
                    if (StyleResource != null)
                    {
                        //Style Set Area
                        Path1.Style = StyleResource;
                        Path2.Style = StyleResource;
                        Path3.Style = StyleResource;
                        Path4.Style = StyleResource;
                        Path5.Style = StyleResource;
                        Path6.Style = StyleResource;

                        // Tag moves to "Start" only after the new Style is attached, so anything
                        // keyed on Tag sees the new Style already set.
                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                        Path5.Tag = "Start";
                        Path6.Tag = "Start";
                    }
                }
            }
        }

        #endregion
    }
}
