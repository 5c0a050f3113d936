/*
 * Applies a lighting effect to a second monitor model's back panel by setting a Style on Path1 or
 * starting a Storyboard looked up by a key built from the EnumStyle name. Each call first stops
 * the previously started storyboard and marks Path1 "Stop". It returns early unless MainDevice
 * matches one fixed device ID. Unlike the MAG275R panel, no visibility is changed, and a final
 * catch-all branch tries a storyboard for every style not handled earlier.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;

using System.Runtime.InteropServices;
using System.Threading;

using UC_Dynamic;

using static UC_Dynamic.EnumStyle;

namespace UC_Dynamic.Animation_3rd
{
    /// <summary>
    /// UC_Panel_MAG27CQ_Back.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_MAG27CQ_Back : UserControl
    {

        Style StyleResource;
        /// <summary>
        /// Holds the storyboard from the previous call so it can be stopped. A failed lookup sets
        /// it back to null.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[1]; 
        int SleepTime = 10;

        public UC_Panel_MAG27CQ_Back()
        {
            InitializeComponent();
        }
        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue)
        {
            for (int a = 0; a < Array_Storyboard.Length; a++)
            {
                if (Array_Storyboard[a] != null)
                { Array_Storyboard[a].Stop(); }
            }

            // Black input gives alpha 0, which also makes the fixed red of Lightning transparent.
            byte A = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            { A = 0; }

            // Only the Tag is reset. Path1 keeps any Style and Fill from earlier calls, and no
            // shape is shown or hidden.
            Path1.Tag = "Stop";
            Thread.Sleep(SleepTime);

            string title = "Animation";

            // For any other device, the call only stops the storyboard and sets the Tag to "Stop".
            if (MainDevice != "VID_1462&PID_3FA4")
            { return; }

        // Fill changes even if "Animation_<name>" is not found, for example "Animation_Flashing".
        if(style == Off || style == NoAnimation || style == Breathing || style == Flashing || style == Doubleflashing)
		    {
		       StyleResource = TryFindResource(title + "_" + style) as Style;
		       Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
		       if (StyleResource != null)
		       {
		           Path1.Style = StyleResource;
		           Path1.Tag = "Start";
		           return;
		       }
		    }
		   else if(style == MusicPOP || style == MusicRAP || style == MusicPlay)
		    {
		        // This shared key leaves Path1's Fill as it was.
		        StyleResource = TryFindResource(title + "_MusicPOP") as Style;
		        if (StyleResource != null)
		        {
		            Path1.Style = StyleResource;
		            Path1.Tag = "Start";
		            return;
		        }
		    }
		   else if(style == MusicJAZZ || style == MusicMovie)
		    {
		        StyleResource = TryFindResource(title + "_Music") as Style;
		        Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
		        if (StyleResource != null)
		        {
		            Path1.Style = StyleResource;
		            Path1.Tag = "Start";
		            return;
		        }
		    }
		    else if(style == Default || style == Rainbow)
		    {
                // The same fixed "Animations_ColorRing" key is used for both styles, with no color
                // applied.
                Array_Storyboard[0] = TryFindResource("Animations" + "_" + "ColorRing") as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == Stack || style == Meteor)
            {
                // Stack and Meteor color the same shared shape but use separate keys,
                // "Animations_Stack" and "Animations_Meteor".
                Path_marquee_colorwave_visor_doublemeteor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style) as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == JCORSAIR_Marquee)
            {
                Path_marquee_colorwave_visor_doublemeteor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style) as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == Lightning)
            {
                // Red is fixed here, and only the alpha comes from the input. {0,0,0} gives
                // transparent red; any other input gives opaque red.
                Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, 255, 0, 0));

                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style + "_" + "0") as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == Energy)
            {
                // Energy colors a different shared shape than Stack and Meteor.
                Path_pulse_blink.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style) as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else
            {
                // Every remaining style tries "Animations_" plus its name, for example Planetary
                // tries "Animations_Planetary". If no such storyboard exists, nothing runs.
                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style) as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
        }
    }
}
