/*
 * Shows a lighting style on this panel. SetStyleEffect applies a static XAML Style and an RGB fill
 * to path_for_Velnefen, or it hides that shape, shows Rainbow and starts a named Storyboard. Each
 * call first stops the storyboard that an earlier call started and resets visibility and Tag, so
 * calls may come in any order. Resources are looked up by name, and a missing one is skipped
 * without error.
 */
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Markup;
using System;
using System.Threading;

namespace UC_Dynamic.Animation_3rd
{
	/// <summary>
	/// UC_Panel_GM41.xaml 的互動邏輯
	/// </summary>
	public partial class UC_Panel_GM41 : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
	{
	    private Style StyleResource;

	    private List<Ellipse> list_ell = new List<Ellipse>();
        /// <summary>
        /// Keeps the storyboard a call started so the next call can stop it; null means none is
        /// running.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[1];

	    private int SleepTime = 10;


	    /// <summary>
	    /// Builds the control from its XAML; named elements such as path_for_Velnefen and Rainbow
	    /// are unavailable until this runs.
	    /// </summary>
	    public UC_Panel_GM41()
		{
			this.InitializeComponent();
		}

        /// <summary>
        /// Reads In_ColorValue[0..2] as red, green and blue; fewer than three bytes throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue, bool bRainbowMode = false)
        {

            #region 停止現有動畫

            //UC准備動畫前先停掉現有動畫
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if (Array_Storyboard[i] != null)
                {
                    Array_Storyboard[i].Stop();

                }
            }
            // Pure black becomes fully transparent: {0,0,0} gives alpha 0, while {0,0,1} keeps
            // 255.
            Byte ALPHA = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                ALPHA = 0;
            }

            Rainbow.Visibility = System.Windows.Visibility.Hidden;
            path_for_Velnefen.Visibility = System.Windows.Visibility.Visible;
            this.path_for_Velnefen.Tag = "Stop";
            // Blocks the calling thread for SleepTime milliseconds, 10 here, between the reset and
            // the new style.
            Thread.Sleep(SleepTime);

            #endregion

            string Source = (string)"Animation";
            switch (style)
            {
                case EnumStyle.Off:
                case EnumStyle.NoAnimation:
                case EnumStyle.Breath:
                    // The key is "Animation_" plus the style name, so Breath gives
                    // "Animation_Breath". The fill is set regardless, but Tag turns "Start" only
                    // when the style exists.
                    StyleResource = this.TryFindResource(Source + "_" + style.ToString()) as Style;
                    path_for_Velnefen.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (StyleResource != null)
                    {
                        this.path_for_Velnefen.Style = StyleResource;
                        this.path_for_Velnefen.Tag = "Start";
                    }
                    break;
                case EnumStyle.Customize:
                    // Customize reuses the NoAnimation style with the given colour.
                    StyleResource = this.TryFindResource(Source + "_" + "NoAnimation") as Style;
                    path_for_Velnefen.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (StyleResource != null)
                    {
                        this.path_for_Velnefen.Style = StyleResource;
                        this.path_for_Velnefen.Tag = "Start";
                    }
                    break;

                default:

                    Rainbow.Visibility = System.Windows.Visibility.Visible;
                    path_for_Velnefen.Visibility = System.Windows.Visibility.Hidden;
                    // The prefix here is "Animations_". Storing the result in slot 0 is what lets
                    // the next call stop it.
                    Array_Storyboard[0] = this.TryFindResource(Source + "s_" + style.ToString()) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
            }
        }
    }
}
