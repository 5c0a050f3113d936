/*
 * Hosts a user control whose SetStyleEffect applies a named Style resource and a fill colour to
 * Path_jrgb1, Path_jrgb2 and Path1 alike. Each call sets all three Tags to "Stop" and pauses. It
 * then replaces all three fills. When the style is found it assigns it to every path and sets the
 * Tags to "Start". The Default index fills red and uses the index 7 style.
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
    /// UC_Panel_7B89_1_B450M.xaml の相互作用ロジック
    /// </summary>
    public partial class UC_Panel_7B89_1_B450M : UserControl
    {
        /// <summary>
        /// Milliseconds the calling thread is blocked between the stop tags and the fill change.
        /// </summary>
        int SleepTime = 10;

        //ビルドアクション：リソース
        Style StyleResource;
        /// <summary>
        /// In_StyleIndex indexes this array directly, so it must be 0 to 11; index 7 is also the
        /// Default style.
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
            "Animation_Random",       //9
            "Animation_MusicColor",       // 10 音楽連動
            "Animations_Default"          // 11
        };


        public UC_Panel_7B89_1_B450M()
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
            // The first three bytes are read as RGB. For example, {0,0,0} sets alpha 0 so all
            // three fills are transparent, while any non-zero channel keeps alpha 0xFF.
            if (In_ColorValue[0] == 0x00 && In_ColorValue[1] == 0x00 && In_ColorValue[2] == 0x00)
            {
                OnOff = 0x00;
            }

            // アニメーションを停止し、塗りつぶしを変更後、
            // アニメーションを開始する
            Path_jrgb1.Tag = "Stop";
            Path_jrgb2.Tag = "Stop";
            Path1.Tag = "Stop";
            System.Threading.Thread.Sleep(SleepTime);

            // Default (index 11) switches to the index 7 style and fills every path red. Alpha
            // still depends on the input colour.
            if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
            {
                StyleResource = TryFindResource(ItemStylesName[7]) as Style;
                Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(OnOff, 0xff, 0x00, 0x00));
                Path_jrgb2.Fill = new SolidColorBrush(Color.FromArgb(OnOff, 0xff, 0x00, 0x00));
                Path1.Fill = new SolidColorBrush(Color.FromArgb(OnOff, 0xff, 0x00, 0x00));
            }
            else
            {
                // Path1 takes the same input colour as the jrgb paths here.
                Path_jrgb1.Fill = new SolidColorBrush(Color.FromArgb(OnOff, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                Path_jrgb2.Fill = new SolidColorBrush(Color.FromArgb(OnOff, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                Path1.Fill = new SolidColorBrush(Color.FromArgb(OnOff, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
            }

            // A missing resource key leaves every style unchanged and all three Tags at "Stop".
            if (StyleResource != null)
            {
                Path1.Style = StyleResource;
                Path_jrgb1.Style = StyleResource;
                Path_jrgb2.Style = StyleResource;

                // The Tags are restored only after all three styles are set.
                Path_jrgb1.Tag = "Start";
                Path_jrgb2.Tag = "Start";
                Path1.Tag = "Start";
            }
        }
    }
}
