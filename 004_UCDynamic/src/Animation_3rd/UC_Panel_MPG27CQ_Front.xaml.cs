/*
 * Drives the single Path1 on the front preview: it stops the storyboard from the previous call,
 * tags Path1 "Stop", and sleeps SleepTime milliseconds. For the one matching device string it then
 * restyles and recolors Path1 for simple styles, or begins a storyboard named after the style for
 * every other value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Threading;

namespace UC_Dynamic.Animation_3rd
{
    /// <summary>
    /// UC_Panel_MPG27CQ_Front.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_MPG27CQ_Front : UserControl
    {
        Storyboard[] Array_Storyboard = new Storyboard[1];
        int SleepTime = 10;

        public UC_Panel_MPG27CQ_Front()
        {
            this.InitializeComponent();
        }
        Style StyleResource;
        public void SetStyleEffect(string MainDevice, EnumStyle style, Byte[] In_ColorValue)
        {
            for (int x = 0; x < this.Array_Storyboard.Length; x++)
            {
                if (this.Array_Storyboard[x] != null)
                {
                    this.Array_Storyboard[x].Stop();
                }
            }
            // Black input (0,0,0) gives alpha 0, so the fill is invisible; any non-zero channel
            // gives alpha 255. Fewer than three bytes throws.
            Byte b_Opacity = 255;
            if ((In_ColorValue[0] == 0) && (In_ColorValue[1] == 0) && (In_ColorValue[2] == 0))
            {
                b_Opacity = 0;
            }

            this.Path1.Tag = "Stop";
            Thread.Sleep(SleepTime);
            String name_StoryboardResource = "Animation";

            // This is the same exact device string as the back panel, so both panels respond to
            // one device.
            if (MainDevice == "VID_1038&PID_1126")
            {
                switch (style)
                {
                    #region
                    case EnumStyle.Off:
                    case EnumStyle.NoAnimation:
                    case EnumStyle.Breathing:
                    case EnumStyle.Flashing:
                    case EnumStyle.Doubleflashing:
                        // If the Style key is missing, Path1 keeps its previous Style, still gets
                        // the new color, and stays tagged "Stop".
                        this.StyleResource = base.TryFindResource(name_StoryboardResource + "_" + style.ToString()) as Style;
                        this.Path1.Fill = new SolidColorBrush(Color.FromArgb(b_Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        if (this.StyleResource != null)
                        {
                            this.Path1.Style = this.StyleResource;
                            this.Path1.Tag = "Start";
                        }
                        break;
                    case EnumStyle.Meteor:
                        this.Path1.Fill = new SolidColorBrush(Color.FromArgb(b_Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        this.Array_Storyboard[0] = base.TryFindResource(name_StoryboardResource + "s_" + style.ToString()) as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                        break;
                    // Styles other than the cases above look up "Animations_" plus the style name;
                    // a failed lookup leaves slot 0 null, so the next call skips stopping it.
                    default:
                        this.Array_Storyboard[0] = base.TryFindResource(name_StoryboardResource + "s_" + style.ToString()) as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                        break;
                        #endregion
                }

            }
        }
    }
}
