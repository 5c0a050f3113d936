/*
 * Applies a colour and a named animation style to two shapes, Path1 and Path_extend, with the
 * style chosen by index into a list of twelve names. SetStyleEffect first tags both shapes "Stop"
 * and sleeps the calling thread. It then fills them either with the caller's RGB bytes or, for the
 * Animations_Default entry, with fixed red under the Animation_NoAnimation style. Only when a
 * style resource resolves are the shapes given it and tagged "Start".
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7B31_1_B360I
    /// </summary>
    public partial class UC_Panel_7B31_1_B360I : UserControl
    {
        public UC_Panel_7B31_1_B360I()
        {
            InitializeComponent();
        }
        
        private int SleepTime = 10;
        System.Windows.Style StyleResource;
        /// <summary>
        /// For index 11, Animations_Default, SetStyleEffect discards the lookup of that name and
        /// uses Animation_NoAnimation instead; any index outside 0 to 11 throws
        /// IndexOutOfRangeException.
        /// </summary>
        string[] ItemStylesName = new string[] { "Animation_Off",
                                                "Animation_Rainbow",
                                                "Animation_Breathing_cycle",
                                                "Animation_Flashing_cycle",
                                                "Animation_Breathing",
                                                "Animation_Flashing",
                                                "Animation_Doubleflashing",
                                                "Animation_NoAnimation",
                                                "Animation_CPUTemp",
                                                "Animation_Random",
                                                "Animation_MusicColor",
                                                "Animations_Default"};

        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            StyleResource = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
            // In_ColorValue must hold at least three bytes, read as red, green and blue; for
            // example {0,0,0} drops alpha to 0, while {0,0,1} keeps it at 255.
            byte aRGb_A = 255;

            //OFF時關掉UI顯示
            if ((In_ColorValue[0] == 0) && (In_ColorValue[1] == 0) && (In_ColorValue[2] == 0))
            {
                aRGb_A = 0;
            }

            Path_extend.Tag = "Stop";
            Path1.Tag = "Stop";
            System.Threading.Thread.Sleep(SleepTime);
            if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
            {
                StyleResource = this.TryFindResource("Animation_NoAnimation") as Style;
                // The zero-colour alpha check still applies here, so all-zero input also makes the
                // red fill transparent.
                Path_extend.Fill = new SolidColorBrush(Color.FromArgb(aRGb_A, (byte)255, (byte)0, (byte)0));
                Path1.Fill = new SolidColorBrush(Color.FromArgb(aRGb_A, (byte)255, (byte)0, (byte)0));
            }
            else
            {
                Path_extend.Fill = new SolidColorBrush(Color.FromArgb(aRGb_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                Path1.Fill = new SolidColorBrush(Color.FromArgb(aRGb_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
            }

            // If the name does not resolve, the earlier Style and the Stop tags stay in place,
            // though the new fill has already been set.
            if (StyleResource != null)
            {
                Path1.Style = StyleResource;
                Path_extend.Style = StyleResource;
                Path_extend.Tag = "Start";
                Path1.Tag = "Start";
            }
        }
    }
}
