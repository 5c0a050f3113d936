/*
 * Drives this panel's six Path shapes from one call. SetStyleEffect stops the previously started
 * storyboard and builds a solid brush from the RGB bytes. It then starts a Storyboard resource for
 * names beginning with "Animations", or applies a Style resource for the rest, choosing the name
 * from ItemStylesName by index. The single slot in Array_Storyboard holds the storyboard currently
 * running so that the next call can stop it. Only area 0, or the all-area flag, gets through.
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
    public partial class UC_Panel_1080Ti_TRIO_Back : UserControl
    {
        #region 변수 선언
        /// <summary>
        /// Holds the Style most recently looked up in the Style branch. Each such call replaces it,
        /// setting it to null when no Style has that name.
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
        /// SetStyleEffect uses both.
        /// </summary>
        public UC_Panel_1080Ti_TRIO_Back()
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
            // Area 0 is this panel's number. A call for any other area without In_AllArea returns
            // before stopping or changing anything. The colour array must have at least three
            // bytes and In_StyleIndex must be 0..14, or indexing throws.
            if (!In_AllArea && In_Area != 0)
                return;

            #region 스토리보드 애니메이션 정지
            // Stops the storyboard started by the last call, so the old effect does not keep
            // running under the new one.
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if (Array_Storyboard[i] != null)
                {
                    Array_Storyboard[i].Stop();
                }
            }
            #endregion

            byte alpha = 255;

            // Treats black as off: alpha becomes 0 and the brush is transparent. For example,
            // {0,0,0} gives #00000000, while {0,255,0} gives #FF00FF00.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                alpha = 0;
            }

            // Zero means the name starts with "Animations"; the "Animation_" names do not match
            // here and go to the Style branch.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                //(Animations로 시작하는 스토리보드의 경우는 BeginTime이 있어서 Tag를 Stop로 만들어줌)
                Path1.Tag = "Stop";
                Path2.Tag = "Stop";
                Path3.Tag = "Stop";
                Path4.Tag = "Stop";
                Path5.Tag = "Stop";
                Path6.Tag = "Stop";

                // Blocks the calling thread for SleepTime (10 ms) after Tag is set to "Stop".
                // These elements live on the UI thread, so the UI waits too.
                Thread.Sleep(SleepTime);

                //Style Set Area
                if (!(ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") || ItemStylesName[In_StyleIndex].Equals("Animations_RainDrop") || ItemStylesName[In_StyleIndex].Equals("Animations_Magic") || bRainbowMode))
                {
                    // Only single-colour styles outside rainbow mode reach this. For Rainbow,
                    // RainDrop, Magic, or any style with bRainbowMode set, the paths keep their
                    // earlier Fill.
                    Path1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }

                // Rainbow mode affects only Rhythm, Dance, Extending, Laminating and Wriggling,
                // which switch to a "_rainbow" key; for example, index 8 looks up
                // "Animations_Wriggling_rainbow".
                if (bRainbowMode &&
                    (ItemStylesName[In_StyleIndex].Equals("Animations_Rhythm") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_Dance") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_Extending") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_Laminating") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_Wriggling")))
                {
                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex] + "_rainbow") as Storyboard;                   
                }
                else
                {
                    // Every other case uses the plain name, so index 1 and index 14 both start
                    // "Animations_Rainbow".
                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                }

                // A null here means the key is missing or is not a Storyboard. Nothing starts
                // then, and the paths keep their new Tag and Fill.
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                }
            }
            else
            {
                // The lookup happens before the area test, and the result replaces StyleResource
                // even when it is null.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                // Any call past the top guard meets this condition, so the block always runs here.
                if (In_AllArea || In_Area == 0)
                {
                    //(Animations로 시작하는 스토리보드의 경우는 BeginTime이 있어서 Tag를 Stop로 만들어줌)
                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    Path5.Tag = "Stop";
                    Path6.Tag = "Stop";

                    Thread.Sleep(SleepTime);

                    // In this branch the colour is applied for every style, before the Style
                    // itself.
                    Path1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                    // Without a Style found, the paths keep their old Style, show the new Fill,
                    // and keep Tag "Stop".
                    if (StyleResource != null)
                    {
                        //Style Set Area
                        Path1.Style = StyleResource;
                        Path2.Style = StyleResource;
                        Path3.Style = StyleResource;
                        Path4.Style = StyleResource;
                        Path5.Style = StyleResource;
                        Path6.Style = StyleResource;

                        // Tag changes to "Start" only once the new Style is attached, so anything
                        // reacting to Tag sees the new Style in place.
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
