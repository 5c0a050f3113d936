/*
 * Shows a chosen lighting effect on the back panel of one monitor model by switching which effect
 * shapes are visible and starting either a WPF Style or a Storyboard from the control's resources.
 * Every call first stops the storyboard kept from the previous call, hides every effect overlay
 * and shows the base path in a "Stop" state. It then returns early unless MainDevice matches one
 * fixed device ID. Otherwise the EnumStyle value picks one branch, which may recolor a shape, show
 * one overlay and look up a resource whose key is built from the enum name.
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
    /// UC_Panel_MAG275R_Back.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_MAG275R_Back : UserControl
    {

        /// <summary>
        /// Holds the Style found by the latest lookup; each style branch overwrites it and reads it
        /// only right after that lookup.
        /// </summary>
        Style StyleResource;
        /// <summary>
        /// One slot for the storyboard started by the previous call, so the next call can stop it
        /// first. It is null until a storyboard lookup runs, and a failed lookup sets it back to
        /// null.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[1]; 
        /// <summary>
        /// Pause in milliseconds applied after the reset, before the device check.
        /// </summary>
        int SleepTime = 10;

        public UC_Panel_MAG275R_Back()
        {
            InitializeComponent();
        }
        /// <summary>
        /// In_ColorValue is read as red, green and blue at indexes 0, 1 and 2, so a null array
        /// throws and an array shorter than three can throw IndexOutOfRangeException.
        /// </summary>
        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue)
        {
            // Stopping comes before any lookup, so the previous call's storyboard no longer drives
            // its targets, even if the new lookup fails.
            for (int a = 0; a < Array_Storyboard.Length; a++)
            {
                if (Array_Storyboard[a] != null)
                { Array_Storyboard[a].Stop(); }
            }

            // Pure black means "off": for example {0,0,0} gives alpha 0, a fully transparent
            // brush, while {0,0,1} gives alpha 255.
            byte A = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            { A = 0; }

            // Reset to a known state. Each branch below reveals only its own overlay, so at most
            // one overlay is visible after a call.
            Rainbow_x1.Visibility = Visibility.Hidden;
            Meteor_x1.Visibility = Visibility.Hidden;
            Stack_x1.Visibility = Visibility.Hidden;
            Planetary_x1.Visibility = Visibility.Hidden;
            DoubleMeteor_x1.Visibility = Visibility.Hidden;
            Energy_x1.Visibility = Visibility.Hidden;
            Blink_x1.Visibility = Visibility.Hidden;
            Clock_x1.Visibility = Visibility.Hidden;
            ColorPulse_x1.Visibility = Visibility.Hidden;
            ColorShift_x1.Visibility = Visibility.Hidden;
            ColorWave_x1.Visibility = Visibility.Hidden;
            Marquee_x1.Visibility = Visibility.Hidden;
            RainbowWave_x1.Visibility = Visibility.Hidden;
            Visor_x1.Visibility = Visibility.Hidden;
            path_for_Velnefen.Visibility = Visibility.Visible;
            path_for_Velnefen.Tag = "Stop";
            // Blocks the calling thread for SleepTime milliseconds after the reset.
            Thread.Sleep(SleepTime);

            string title = "Animation";

            // For any other device, the control keeps the reset state: overlays hidden, base path
            // visible with Tag "Stop", no storyboard running.
            if (MainDevice != "VID_1462&PID_3FA4")
            { return; }

           // Fill is set before the lookup, so it changes even when no Style is found. In that
           // case Style and Tag keep their reset values. The key is "Animation_" plus the enum
           // name, so Breathing looks up "Animation_Breathing".
           if(style == Off || style == NoAnimation || style == Breathing || style == Flashing || style == Doubleflashing)
		    {
		       StyleResource = TryFindResource(title + "_" + style) as Style;
		       path_for_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
		       if (StyleResource != null)
		       {
		           path_for_Velnefen.Style = StyleResource;
		           path_for_Velnefen.Tag = "Start";
		           return;
		       }
		    }
		   else if(style == MusicPOP || style == MusicRAP || style == MusicPlay)
		    {
		        // These three styles share one key and do not set Fill, so the path keeps whatever
		        // color it already had.
		        StyleResource = TryFindResource(title + "_MusicPOP") as Style;
		        if (StyleResource != null)
		        {
		            path_for_Velnefen.Style = StyleResource;
		            path_for_Velnefen.Tag = "Start";
		            return;
		        }
		    }
		   else if(style == MusicJAZZ || style == MusicMovie)
		    {
		        // JAZZ and Movie share the key "Animation_Music". Unlike the POP group, they apply
		        // the chosen color.
		        StyleResource = TryFindResource(title + "_Music") as Style;
		        path_for_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
		        if (StyleResource != null)
		        {
		            path_for_Velnefen.Style = StyleResource;
		            path_for_Velnefen.Tag = "Start";
		            return;
		        }
		    }
		    else if(style == Default || style == Rainbow)
		    {
                // Default and Rainbow share one overlay and the fixed key "Animations_ColorRing".
                // No input color is used.
                path_for_Velnefen.Visibility = Visibility.Hidden;
                Rainbow_x1.Visibility = Visibility.Visible;

                Array_Storyboard[0] = TryFindResource("Animations" + "_" + "ColorRing") as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if(style == Meteor)
            {
                path_for_Velnefen.Visibility = Visibility.Hidden;
                Meteor_x1.Visibility = Visibility.Visible;
                // The overlay takes the chosen color. The key adds "s" to the title, so Meteor
                // looks up "Animations_Meteor".
                Meteor_x1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style) as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == Stack)
            {
                path_for_Velnefen.Visibility = Visibility.Hidden;
                Stack_x1.Visibility = Visibility.Visible;
                // The overlay is colored the same way as Meteor, and the key is
                // "Animations_Stack".
                Stack_x1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style) as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == JCORSAIR_Marquee)
            {
                path_for_Velnefen.Visibility = Visibility.Hidden;
                Marquee_x1.Visibility = Visibility.Visible;
                Marquee_x1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                // The key uses the full enum name, giving "Animations_JCORSAIR_Marquee".
                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style) as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == Lightning)
            {
                // Lightning shows no overlay and leaves the base path visible with its previous
                // Fill. Its key carries an extra "_0" suffix: "Animations_Lightning_0".
                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style + "_" + "0") as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == Energy)
            {
                path_for_Velnefen.Visibility = Visibility.Hidden;
                // Only the inner path gets the chosen color; Energy_x1 itself is only made
                // visible.
                Energy_x1.Visibility = Visibility.Visible;
                // Only the inner Energy_x1_Velnefen path takes the chosen color; Energy_x1_1 keeps
                // whatever the storyboard gives it.
                Energy_x1_Velnefen.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style) as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == Planetary)
            {
                path_for_Velnefen.Visibility = Visibility.Hidden;
                // From here on, branches show their overlay without applying In_ColorValue, so the
                // colors come only from the overlay and its storyboard.
                Planetary_x1.Visibility = Visibility.Visible;

                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style) as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == DoubleMeteor)
            {
                path_for_Velnefen.Visibility = Visibility.Hidden;
                DoubleMeteor_x1.Visibility = Visibility.Visible;

                // The key is "Animations_DoubleMeteor".
                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style) as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == JCORSAIR_Blink)
            {
                path_for_Velnefen.Visibility = Visibility.Hidden;
                Blink_x1.Visibility = Visibility.Visible;

                // The key is "Animations_JCORSAIR_Blink".
                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style) as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == JCORSAIR_Clock)
            {
                path_for_Velnefen.Visibility = Visibility.Hidden;
                Clock_x1.Visibility = Visibility.Visible;

                // The key is "Animations_JCORSAIR_Clock".
                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style) as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == JCORSAIR_ColorPulse)
            {
                path_for_Velnefen.Visibility = Visibility.Hidden;
                ColorPulse_x1.Visibility = Visibility.Visible;

                // The key is "Animations_JCORSAIR_ColorPulse".
                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style) as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == JCORSAIR_ColorShift)
            {
                path_for_Velnefen.Visibility = Visibility.Hidden;
                ColorShift_x1.Visibility = Visibility.Visible;

                // The key is "Animations_JCORSAIR_ColorShift".
                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style) as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == JCORSAIR_ColorWave)
            {
                path_for_Velnefen.Visibility = Visibility.Hidden;
                ColorWave_x1.Visibility = Visibility.Visible;

                // The key is "Animations_JCORSAIR_ColorWave".
                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style) as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == JCORSAIR_RainbowWave)
            {
                path_for_Velnefen.Visibility = Visibility.Hidden;
                RainbowWave_x1.Visibility = Visibility.Visible;

                // The key is "Animations_JCORSAIR_RainbowWave".
                Array_Storyboard[0] = TryFindResource(title + "s" + "_" + style) as Storyboard;
                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                    return;
                }
            }
            else if (style == JCORSAIR_Visor)
            {
                // Any style matched by no branch, or a missing storyboard here, leaves only this
                // overlay visible or the reset state with nothing running.
                path_for_Velnefen.Visibility = Visibility.Hidden;
                Visor_x1.Visibility = Visibility.Visible;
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
