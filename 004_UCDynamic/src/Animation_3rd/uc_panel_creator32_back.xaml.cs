/*
 * Applies a lighting style and colour to a panel drawing by first resetting it and then either
 * putting a named Style on the Velnefen_path shape or colouring animation shapes and starting a
 * named Storyboard. Each call stops the Storyboard left by the previous call, hides the Animation
 * layer and sets the path's Tag to "Stop" before choosing a branch by style. Resource keys are the
 * "Animation" prefix plus the style name: "Animation_" + name for Styles and "Animations_" + name
 * for Storyboards. The branches run only when MainDevice equals one exact identifier string; any
 * other value leaves the control in its reset state.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Threading;

namespace UC_Dynamic.Animation_3rd
{
    public partial class UC_Panel_Creator32_Back : UserControl
    {
        /// <summary>
        /// Holds the Style found by the latest lookup; it is overwritten on every Style branch, so
        /// it carries nothing between calls.
        /// </summary>
        private Style StyleResource;
        /// <summary>
        /// One slot, shared by every Storyboard branch; it stores the last Storyboard looked up
        /// (null if the key was missing) so the next call can stop it.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[1];
        /// <summary>
        /// Pause in milliseconds between the reset and applying the new effect.
        /// </summary>
        private int SleepTime = 10;
        public UC_Panel_Creator32_Back()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In_ColorValue is read as red, green and blue at indexes 0 to 2, so it needs at least
        /// three bytes or the method throws; extra bytes are ignored.
        /// </summary>
        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue)
        {
            // Stopping the earlier Storyboard first keeps two animations from driving the same
            // shapes at once.
            for (int idx = 0; idx < Array_Storyboard.Length; idx++)
            {
                if (Array_Storyboard[idx] != null)
                {
                    Array_Storyboard[idx].Stop();
                }
            }
            
            // Pure black means "no light": (0,0,0) gives alpha 0, so every brush built below is
            // fully transparent, while (0,0,1) keeps alpha 255.
            byte alpha = 255;
            if (In_ColorValue[0] == 0x0 && In_ColorValue[1] == 0x0 && In_ColorValue[2] == 0x0)
            {
                alpha = 0x0;
            }
            // Reset before branching; Tag goes back to "Start" only in branches that find and
            // apply a Style.
            Animation.Visibility = Visibility.Hidden;
            Velnefen_path.Tag = "Stop";
            // Blocks the calling thread for SleepTime (10 ms) before the new effect is set up.
            Thread.Sleep(SleepTime);
            string AnimationType = "Animation";
            // Exact, case-sensitive string match; on any other device the method ends here with
            // the animation hidden and the Tag at "Stop".
            if (MainDevice == "VID_1462&PID_3FA4")
            {
                switch (style)
                {
                    case EnumStyle.Off:
                    case EnumStyle.NoAnimation:
                    case EnumStyle.Breathing:
					case EnumStyle.Flashing:
					case EnumStyle.Doubleflashing:
                        // For example Breathing looks up "Animation_Breathing"; if that key is
                        // missing the fill still changes but the old Style stays and Tag remains
                        // "Stop".
                        StyleResource = this.TryFindResource(AnimationType + "_" + style.ToString()) as Style;
                        Velnefen_path.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        if (StyleResource != null)
                        {
                            Velnefen_path.Style = StyleResource;
                            Velnefen_path.Tag = "Start";
                        }
                        break;
                    case EnumStyle.MusicPOP:
                    case EnumStyle.MusicRAP:
                    case EnumStyle.MusicPlay:
                        // All three music styles share the "Animation_MusicPOP" Style, and this
                        // branch does not set a fill, so the path keeps whatever brush it already
                        // had.
                        if ((StyleResource = this.TryFindResource(AnimationType + "_" + "MusicPOP") as Style) != null)
                        {
                            Velnefen_path.Style = StyleResource;
                            Velnefen_path.Tag = "Start";
                        }
                        break;
                    case EnumStyle.MusicJAZZ:
                    case EnumStyle.MusicMovie:
                        // JAZZ and Movie share the plain "Animation_Music" Style and, unlike the
                        // branch above, apply the input colour.
                        StyleResource = this.TryFindResource(AnimationType + "_" + "Music") as Style;
                        Velnefen_path.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        if (StyleResource != null)
                        {
                            Velnefen_path.Style = StyleResource;
                            Velnefen_path.Tag = "Start";
                        }
                        break;
                    case EnumStyle.Rainbow:
                    case EnumStyle.Default:
                        // Rainbow and Default ignore the input colour and run the fixed
                        // "Animations_ColorRing" Storyboard on the visible Animation layer.
                        Animation.Visibility = Visibility.Visible;
                        if ((Array_Storyboard[0] = this.TryFindResource("Animations_ColorRing") as Storyboard) != null)
                        {
                            Array_Storyboard[0].Begin();                           
                        }
                        break;
                    case EnumStyle.Meteor:
                        Animation.Visibility = Visibility.Visible;
                        Meteor_1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Meteor_2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        // Meteor resolves to "Animations_Meteor"; the extra "s" separates
                        // Storyboard keys from the Style keys used above.
                        if ((Array_Storyboard[0] = this.TryFindResource(AnimationType + "s_" + style.ToString()) as Storyboard) != null)
                        {
                            Array_Storyboard[0].Begin();                            
                        }
                        break;
                    case EnumStyle.Stack:
                        Animation.Visibility = Visibility.Visible;
                        Stack_1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Stack_2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        if ((Array_Storyboard[0] = this.TryFindResource(AnimationType + "s_" + style.ToString()) as Storyboard) != null)
                        {
                            Array_Storyboard[0].Begin();                           
                        }
                        break;
                    case EnumStyle.JCORSAIR_Marquee:
                        Animation.Visibility = Visibility.Visible;
                        Marquee_1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Marquee_2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        if ((Array_Storyboard[0] = this.TryFindResource(AnimationType + "s_" + style.ToString()) as Storyboard) != null)
                        {
                            Array_Storyboard[0].Begin();                         
                        }
                        break;
                    case EnumStyle.Lightning:
                        // Lightning fills the path red, keeping only the alpha derived from the
                        // input, runs "Animations_Lightning_0", and leaves the Animation layer
                        // hidden.
                        Velnefen_path.Fill = new SolidColorBrush(Color.FromArgb(alpha, 255, 0, 0));
                        if ((Array_Storyboard[0] = this.TryFindResource(AnimationType + "s_" + style.ToString() + "_0") as Storyboard) != null)
                        {
                            Array_Storyboard[0].Begin();                            
                        }
                        break;
                    case EnumStyle.Energy:
                        Animation.Visibility = Visibility.Visible;
                        // Only Energy_3 takes the input colour; any other shapes in the Energy
                        // animation keep their markup colours.
                        Energy_3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        if ((Array_Storyboard[0] = this.TryFindResource(AnimationType + "s_" + style.ToString()) as Storyboard) != null)
                        {
                            Array_Storyboard[0].Begin();                           
                        }
                        break;
					default:
                        // Any other style shows the Animation layer and runs "Animations_" + its
                        // name; if that key is missing, the layer stays visible with nothing
                        // started.
                        Animation.Visibility = Visibility.Visible;
                        if ((Array_Storyboard[0] = this.TryFindResource(AnimationType + "s_" + style.ToString()) as Storyboard) != null)
                        {
                            Array_Storyboard[0].Begin();                          
                        }
                        break;
                }
            }
                     
        }
        
    }
}
