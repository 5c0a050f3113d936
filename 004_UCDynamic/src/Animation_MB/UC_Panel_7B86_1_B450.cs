/*
 * Hosts a user control whose SetStyleEffect turns a style index and an RGB colour into a named
 * Style resource and a fill, and applies them to Path_jrgb1, Path_jrgb2 and Path1. Each call first
 * sets all three Tags to "Stop" and pauses. It then rewrites the fills. Only if the looked-up
 * style exists does it assign the styles and set the Tags back to "Start". Path1 is always filled
 * red, and for several indices it gets the index 7 style instead of the chosen one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

using CM = System.Windows.Media;

// Path [TYPE] 追加時に必ず[TYPE].xaml.csを書き換える
namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7B86_1_B450.xaml の相互作用ロジック
    /// </summary>
    public partial class UC_Panel_7B86_1_B450 : UserControl
    {
        /// <summary>
        /// Milliseconds the calling thread is blocked between setting the "Stop" tags and changing
        /// the fills.
        /// </summary>
        int SleepTime = 10;

        //ビルドアクション：リソース
        Style StyleResource;
        /// <summary>
        /// Resource keys are looked up by position, so In_StyleIndex must be 0 to 11; any other
        /// value throws IndexOutOfRangeException. Index 7 is reused as the replacement style for
        /// Default and for Path1.
        /// </summary>
        string[] ItemStylesName = new string[]
        {
            "Animation_Off",              // 0
            "Animation_Rainbow",          // 1
            "Animation_Breathing_cycle",  // 2
            "Animation_Flashing_cycle",   // 3
            "Animation_Breathing",        // 4
            "Animation_Flashing",         // 5
            "Animation_Doubleflashing",     // 6
            "Animation_NoAnimation",      // 7 ペイント用
            "Animation_CPUTemp",          // 8 CPUTemp
            "Animation_Random",       // 9 暗い色ランダム
            "Animation_MusicColor",       // 10 音楽連動
            "Animations_Default"          // 11
        };


        public UC_Panel_7B86_1_B450()
        {
            InitializeComponent();
        }


        // エフェクトスタイルを反映 重要
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // "Animation_Off"  で Spectra Off.
            StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

            // 黒色かオフの場合は完全に消灯する塗りつぶし
            byte OnOff = 0xff;
            // Only the first three bytes are read, as red, green and blue, so the array needs at
            // least three. For example, {0,0,0} gives alpha 0 and every fill below is transparent,
            // while {0,0,1} keeps alpha 0xFF.
            if (In_ColorValue[0] == 0x00 && In_ColorValue[1] == 0x00 && In_ColorValue[2] == 0x00)
            {
                OnOff = 0x00;
            }

            // アニメーションを停止し、塗りつぶしを変更後、
            // アニメーションを開始する
            Path_jrgb1.Tag = "Stop";
            Path_jrgb2.Tag = "Stop";
            Path1.Tag = "Stop";
            // Blocks the calling thread for SleepTime ms after the stop tags and before the fills
            // are changed.
            System.Threading.Thread.Sleep(SleepTime);

            // For Default (index 11) the index 7 style is used and the requested colour is
            // ignored, so both paths turn red. Alpha still follows the black test, so a black
            // input still gives a transparent fill.
            if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
            {
                StyleResource = TryFindResource(ItemStylesName[7]) as Style;
                Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(OnOff, 0xff, 0x00, 0x00));
                Path_jrgb2.Fill = new SolidColorBrush(Color.FromArgb(OnOff, 0xff, 0x00, 0x00));
            }
            else
            {
                Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(OnOff, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                Path_jrgb2.Fill = new SolidColorBrush(Color.FromArgb(OnOff, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
            }

            // Path1 is red for every index; only its alpha comes from the input.
            Path1.Fill = new SolidColorBrush(Color.FromArgb(OnOff, 0xff, 0x00, 0x00));

            // TryFindResource returns null for a missing key. In that case no style changes and
            // all three Tags stay "Stop".
            if (StyleResource != null)
            {
                // Redは、常にコンストレーションアニメを指定
                switch (ItemStylesName[In_StyleIndex])
                {
                    // 7-Red常に点灯させる必要のあるほかのいずれかに変更
                    case "Animation_Off":               // 0
                    case "Animation_Breathing":         // 4
                    case "Animation_Flashing":          // 5
                    case "Animation_Doubleflashing":      // 6
                    case "Animation_NoAnimation":       // 7 ペイント用
                    case "Animation_Random":        // 9
                        Path1.Style = StyleResource;
                        break;
                    // 7-Red定常点灯
                    default:                            // 1,2,3,8,10,11
                        // Indices 1, 2, 3, 8, 10 and 11 reach this branch, so Path1 gets the index
                        // 7 style while the jrgb paths take the chosen style. For 11 those are the
                        // same style.
                        Path1.Style = TryFindResource(ItemStylesName[7]) as Style;
                        break;
                }

                Path_jrgb1.Style = StyleResource;
                Path_jrgb2.Style = StyleResource;

                // Tags go back to "Start" only after all styles are in place.
                Path_jrgb1.Tag = "Start";
                Path_jrgb2.Tag = "Start";
                Path1.Tag = "Start";
            }
        }
    }
}
