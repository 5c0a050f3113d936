/*
 * Drives this panel's six Path shapes from a single call. SetStyleEffect first stops the
 * storyboard left running by the previous call. It then turns the RGB input into a solid brush and
 * either starts a Storyboard resource or applies a Style resource, chosen by name from
 * ItemStylesName. Names that begin with "Animations" take the storyboard branch and all other
 * names take the Style branch. Only the latest storyboard is kept, in Array_Storyboard, so each
 * call can stop what the one before it started.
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
    public partial class UC_Panel_1080Ti_Lightning_Back : UserControl
    {
        #region 변수 선언
        /// <summary>
        /// Holds the last Style looked up by name in the Style branch. Each such call overwrites
        /// it, setting it to null when no Style of that name is found.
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
        /// Builds the Path1 to Path6 elements and the named resources through InitializeComponent,
        /// and SetStyleEffect depends on both.
        /// </summary>
        public UC_Panel_1080Ti_Lightning_Back()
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
            // This panel answers to area 0 only. With In_AllArea false, any other area number
            // returns before anything changes, so a request for another area leaves the running
            // storyboard untouched. In_ColorValue must hold at least three bytes and In_StyleIndex
            // must lie in 0..14, or the indexing below throws.
            if (!In_AllArea && In_Area != 0)
                return;

            #region 스토리보드 애니메이션 정지
            // Stops the storyboard kept from the previous call before a new effect is chosen;
            // without this, the old storyboard would keep running alongside the new settings.
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if (Array_Storyboard[i] != null)
                {
                    Array_Storyboard[i].Stop();
                }
            }
            #endregion

            byte alpha = 255;

            // An all-zero colour is treated as off, with alpha 0 making the brush fully
            // transparent. For example, {0,0,0} gives #00000000, while {255,0,0} gives opaque red
            // #FFFF0000.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                alpha = 0;
            }

            // The test is true only when the name starts with "Animations". "Animation_Off",
            // "Animation_Lasting" and the other "Animation_" names differ at the tenth character,
            // so they go to the Style branch. Index 13 ("Animations_Jumping") and index 14 (the
            // repeated "Animations_Rainbow") take this storyboard branch.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                //(Animations로 시작하는 스토리보드의 경우는 BeginTime이 있어서 Tag를 Stop로 만들어줌)
                Path1.Tag = "Stop";
                Path2.Tag = "Stop";
                Path3.Tag = "Stop";
                Path4.Tag = "Stop";
                Path5.Tag = "Stop";
                Path6.Tag = "Stop";

                // Blocks the calling thread for SleepTime (10 ms) after the Tag change. Because
                // these elements belong to the UI thread, the UI is held for that time as well.
                Thread.Sleep(SleepTime);

                //Style Set Area
                if (!(ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") || ItemStylesName[In_StyleIndex].Equals("Animations_RainDrop") || ItemStylesName[In_StyleIndex].Equals("Animations_Magic") || bRainbowMode))
                {
                    // Reached only for single-colour styles with rainbow mode off. For Rainbow,
                    // RainDrop, Magic, or any style in rainbow mode, the paths keep whatever Fill
                    // they already had.
                    Path1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }

                // In rainbow mode, five styles (Rhythm, Dance, Extending, Laminating, Wriggling)
                // use a key with a "_rainbow" suffix; for example, index 7 looks up
                // "Animations_Rhythm_rainbow". Every other style uses its plain name, whether
                // rainbow mode is on or not.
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
                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                }

                // TryFindResource gives null for a missing key, and the as-cast gives null for a
                // resource that is not a Storyboard. In either case nothing starts, and the paths
                // keep their new Tag and Fill.
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                }
            }
            else
            {
                // In the Style branch, the lookup runs before the area check, and its result
                // replaces StyleResource even when it is null.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                // Every call that passes the guard at the top satisfies this condition, so the
                // block always runs here.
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

                    // Unlike the storyboard branch, this branch sets the colour for every style,
                    // and does so before the Style is attached.
                    Path1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                    // If no Style is found, the paths keep their previous Style with the new Fill,
                    // and their Tag stays "Stop".
                    if (StyleResource != null)
                    {
                        //Style Set Area
                        Path1.Style = StyleResource;
                        Path2.Style = StyleResource;
                        Path3.Style = StyleResource;
                        Path4.Style = StyleResource;
                        Path5.Style = StyleResource;
                        Path6.Style = StyleResource;

                        // The Style is attached first and only then does Tag go from "Stop" to
                        // "Start", so anything reacting to Tag sees the new Style in place.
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
