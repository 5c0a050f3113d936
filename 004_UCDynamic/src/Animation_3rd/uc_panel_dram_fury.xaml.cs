/*
 * Applies a lighting style and colour to a DRAM panel drawing for any device, since MainDevice is
 * accepted but never read. Each call stops the previous Storyboard, hides the Animation layer and
 * sets the BasicStyle shape's Tag to "Stop". Simple styles then put an "Animation_" + name Style
 * on BasicStyle, while the rest colour a shape and start an "Animations_" + name Storyboard. The
 * single Storyboard slot carries state from one call to the next.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Threading;

namespace UC_Dynamic.Animation_3rd
{
    public partial class UC_Panel_DRAM_Fury : UserControl
    {
        private Style StyleResource;
        /// <summary>
        /// Index 0 holds the Storyboard started by the latest call, or null if its key was missing,
        /// which the stop loop skips.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[1];
        private int SleepTime = 10;
        public UC_Panel_DRAM_Fury()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In_ColorValue must hold at least three bytes, read as red, green and blue; fewer throws
        /// an IndexOutOfRangeException.
        /// </summary>
        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue)
        {
            for (int idx = 0; idx < Array_Storyboard.Length; idx++)
            {
                if (Array_Storyboard[idx] != null)
                {
                    Array_Storyboard[idx].Stop();
                }
            }

            byte alpha = 255;
            // All-zero colour turns off visibility: (0,0,0) gives alpha 0, so the new brushes are
            // transparent.
            if (In_ColorValue[0] == 0x0 && In_ColorValue[1] == 0x0 && In_ColorValue[2] == 0x0)
            {
                alpha = 0x0;
            }

            this.Animation.Visibility = Visibility.Hidden;
            // Tag changes back to "Start" only in the Style branch, and only when the Style is
            // found.
            BasicStyle.Tag = "Stop";

            Thread.Sleep(SleepTime);
            string RunTypeA = "Animation";
                switch (style)
                {
                    case EnumStyle.Off:
                    case EnumStyle.NoAnimation:
                    case EnumStyle.Breathing:
					case EnumStyle.Flashing:
					case EnumStyle.Doubleflashing:
						// For example Flashing looks up "Animation_Flashing"; both paths set the
						// same fill, so the colour changes even when the Style is missing.
						if ((StyleResource = this.TryFindResource(RunTypeA + "_" + style.ToString()) as Style) != null)
                        {						
                            BasicStyle.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            BasicStyle.Style = StyleResource;
                            BasicStyle.Tag = "Start";
                        }
                        else
                        {
                            BasicStyle.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        }
                        break;
                    case EnumStyle.Meteor:
                        // Meteor and Marquee each colour their own shape before showing the layer
                        // and starting "Animations_Meteor" or "Animations_Marquee".
                        Meteor.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        this.Animation.Visibility = Visibility.Visible;
                        if ((Array_Storyboard[0] = this.TryFindResource(RunTypeA + "s_" + style.ToString()) as Storyboard) != null)
                        {
                            Array_Storyboard[0].Begin();                           
                        }
                        break;
                    case EnumStyle.Marquee:
                        Marquee.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        this.Animation.Visibility = Visibility.Visible;
                        if ((Array_Storyboard[0] = this.TryFindResource(RunTypeA + "s_" + style.ToString()) as Storyboard) != null)
                        {
                            Array_Storyboard[0].Begin();                          
                        }
                        break;
                    default:
                        // Any other style runs a Storyboard named after it, leaving BasicStyle's
                        // fill and Style as the previous call left them.
                        this.Animation.Visibility = Visibility.Visible;
                        if ((Array_Storyboard[0] = this.TryFindResource(RunTypeA + "s_" + style.ToString()) as Storyboard) != null)
                        {
                            Array_Storyboard[0].Begin();                           
                        }
                        break;
                }
        }        
    }
}
