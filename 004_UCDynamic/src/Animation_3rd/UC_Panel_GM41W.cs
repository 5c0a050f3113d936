/*
 * Renders a lighting style on this panel. SetStyleEffect stops the storyboard it started before,
 * resets Rainbow to hidden and path_for_Velnefen to visible with Tag "Stop". It then either gives
 * that path a named Style and a colour fill, or swaps to Rainbow and begins a named Storyboard.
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
	/// UC_Panel_GM41W.xaml 的互動邏輯
	/// </summary>
	public partial class UC_Panel_GM41W : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
	{
	    private Style StyleResource;

	    private List<Ellipse> list_ell = new List<Ellipse>();
        /// <summary>
        /// One slot holds the storyboard begun by the latest animated style; it is stopped at the
        /// start of the next call.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[1];

	    private int SleepTime = 10;


	    /// <summary>
	    /// InitializeComponent must run before SetStyleEffect, which touches the XAML-named Rainbow
	    /// and path_for_Velnefen.
	    /// </summary>
	    public UC_Panel_GM41W()
		{
			this.InitializeComponent();
		}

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
            // Alpha is 0 only for an all-zero colour, so black hides the fill; any non-zero
            // channel keeps it opaque.
            Byte ALPHA = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                ALPHA = 0;
            }

            Rainbow.Visibility = System.Windows.Visibility.Hidden;
            path_for_Velnefen.Visibility = System.Windows.Visibility.Visible;
            this.path_for_Velnefen.Tag = "Stop";
            // The caller's thread pauses 10 ms here, before any resource lookup.
            Thread.Sleep(SleepTime);

            #endregion

            string Source = (string)"Animation";
            switch (style)
            {
                case EnumStyle.Off:
                case EnumStyle.NoAnimation:
                case EnumStyle.Breath:
                    // Off, NoAnimation and Breath map to the Style keys "Animation_Off",
                    // "Animation_NoAnimation" and "Animation_Breath". Without a match the previous
                    // Style stays and Tag stays "Stop".
                    StyleResource = this.TryFindResource(Source + "_" + style.ToString()) as Style;
                    path_for_Velnefen.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (StyleResource != null)
                    {
                        this.path_for_Velnefen.Style = StyleResource;
                        this.path_for_Velnefen.Tag = "Start";
                    }
                    break;
                case EnumStyle.Customize:
                    // Customize has no style of its own and shows as a static fill.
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
                    // Any other style shows Rainbow and plays the Storyboard keyed "Animations_"
                    // plus its name. If none exists nothing plays, though Rainbow still shows.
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
