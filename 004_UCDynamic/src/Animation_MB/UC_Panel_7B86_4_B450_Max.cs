/*
 * Hosts a user control whose SetStyleEffect applies a named Style resource and a fill colour to
 * Path_jrgb1 alone. Each call marks the path "Stop", pauses, changes the fill, and marks it
 * "Start" only once a found style has been assigned. The Default index uses a white fill with the
 * index 7 style.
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
    /// UC_Panel_7B86_4_B450_Max.xaml の相互作用ロジック
    /// </summary>
    public partial class UC_Panel_7B86_4_B450_Max : UserControl
    {
        /// <summary>
        /// Milliseconds the calling thread is blocked between the "Stop" tag and the fill change.
        /// </summary>
        int SleepTime = 10;

        //ビルドアクション：リソース
        Style StyleResource;
        /// <summary>
        /// Valid In_StyleIndex values are 0 to 11; other values throw when this array is indexed.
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
            "Animation_Random",           // 9 フルカラーランダム
            "Animation_MusicColor",       // 10 音楽連動
            "Animations_Default"          // 11
        };


        public UC_Panel_7B86_4_B450_Max()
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
            // The first three bytes are RGB. Black, {0,0,0}, gives alpha 0 and a transparent fill;
            // every other colour gives alpha 0xFF.
            if (In_ColorValue[0] == 0x00 && In_ColorValue[1] == 0x00 && In_ColorValue[2] == 0x00)
            {
                OnOff = 0x00;
            }

            // アニメーションを停止し、塗りつぶしを変更後、
            // アニメーションを開始する
            Path_jrgb1.Tag = "Stop";
            System.Threading.Thread.Sleep(SleepTime);

            // Default (index 11) ignores the input hue, fills white and uses the index 7 style,
            // but alpha still comes from the black test.
            if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
            {
                StyleResource = TryFindResource(ItemStylesName[7]) as Style;
                Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(OnOff, 0xff, 0xff, 0xff));
            }
            else
            {
                Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(OnOff, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
            }

            // If the key is not found the lookup is null; the style is not changed and the Tag
            // stays "Stop".
            if (StyleResource != null)
            {
                Path_jrgb1.Style = StyleResource;

                Path_jrgb1.Tag = "Start";
            }
        }
    }
}
