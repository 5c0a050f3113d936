/*
 * Shows a board preview whose background image is picked from a device name at construction.
 * SetStyleEffect then switches Path1 between lighting looks. Each call first stops the storyboard
 * the previous call began. It then either starts a storyboard found by name, or applies a Style
 * found by name together with a fill colour. Array_Storyboard and StyleResource carry over from
 * one call to the next.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_B920_1.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_B920_1 : System.Windows.Controls.UserControl
    {
        private System.Windows.Style StyleResource;
        System.Windows.Media.Animation.Storyboard[] Array_Storyboard = new System.Windows.Media.Animation.Storyboard[1];
        int SleepTime = 10;
        #region "styles"
        /// <summary>
        /// Here index 5 is "Animation_Default", which the code below handles as the index-1 style
        /// with a red fill.
        /// </summary>
        string[] ItemStylesName = new string[] { "Animation_Off", "Animation_NoAnimation", "Animation_Breathing", "Animations_Rainbow", "Animation_MusicColor", "Animation_Default" };
        #endregion

        public UC_Panel_B920_1(string device)
        {
            InitializeComponent();
            // Three device strings each get their own image. Any other string keeps the background
            // set in XAML.
            if (device == "H310 Gaming Trident3" || device == "MPG H410 Trident 3" || device == "MPG H510 Trident 3")
            {
                if(device == "H310 Gaming Trident3")
                {
                   bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_SPB/Trident3.png"));
                    return;
                }
                if (device == "MPG H410 Trident 3")
                {
                    bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_SPB/MPG Trident 3.png"));
                    return;
                }
                // Only the third recognised name reaches this line, because the first two return
                // early.
                bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_SPB/B935.png"));
            }
        }
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Stops the storyboard begun by the previous call, so a new look never starts while
            // the old storyboard runs.
            for (int i = 0; i < Array_Storyboard.Length; i++) { if (Array_Storyboard[i] != null) { Array_Storyboard[i].Stop(); } }
            byte byteAlpha = 255;//預設255
            // Pure black becomes transparent: {0,0,0} gives alpha 0, while {0,0,1} gives 255.
            // In_ColorValue must hold at least three bytes, and In_StyleIndex must lie in 0..5.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0) { byteAlpha = 0; }
            // Only index 3 starts with "Animations", so only Rainbow runs as a storyboard. Path1's
            // Style and Fill stay as they were.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                Path1.Tag = "Stop";
                System.Threading.Thread.Sleep(SleepTime);
                Array_Storyboard[0] = (System.Windows.Media.Animation.Storyboard)this.TryFindResource(ItemStylesName[In_StyleIndex]);
                if (Array_Storyboard[0] != null) { Array_Storyboard[0].Begin(); }
            }
            else
            {
                StyleResource = (System.Windows.Style)this.TryFindResource(ItemStylesName[In_StyleIndex]);
                Path1.Tag = "Stop";
                System.Threading.Thread.Sleep(SleepTime);
                if (ItemStylesName[In_StyleIndex].IndexOf("Breathing") >= 0)
                {
                    Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));//紅色為起始點
                }
                else
                {
                    // Music mode keeps the existing Fill.
                    if (ItemStylesName[In_StyleIndex].IndexOf("Music") < 0)
                    {
                        // For "Animation_Default", the style looked up above is replaced by that
                        // of index 1. The fill is opaque red whatever In_ColorValue holds.
                        if (ItemStylesName[In_StyleIndex].IndexOf("Default") >= 0)
                        {
                            StyleResource = (System.Windows.Style)this.TryFindResource(ItemStylesName[1]);
                            Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        }
                        else
                        {
                            Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(byteAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        }
                    }
                }
                // TryFindResource returns null for an unknown name. In that case Tag stays "Stop"
                // and Path1 keeps its previous Style.
                if (StyleResource != null)
                {
                    Path1.Style = StyleResource;
                    Path1.Tag = "Start";
                }
            }
        }
    }
}
