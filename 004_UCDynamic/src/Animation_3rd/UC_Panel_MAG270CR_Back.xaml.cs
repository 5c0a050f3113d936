/*
 * Drives the back-panel lighting preview: SetStyleEffect receives a device string, a lighting
 * style and an RGB triple, stops whatever storyboard it began last, hides the Animation element
 * and tags path_fo_Andy "Stop", then chooses a XAML resource by name. Static and music styles
 * apply a Style named "Animation_..." to path_fo_Andy and tag it "Start" only when that Style is
 * found. Moving effects make Animation visible, recolour one named shape and begin a Storyboard
 * named "Animations_...". Array_Storyboard, a one-element array, is what links successive calls,
 * letting each call halt the earlier storyboard before starting another.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace UC_Dynamic.Animation_3rd
{
    /// <summary>
    /// UC_Panel_MAG270CR_Back.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_MAG270CR_Back : UserControl
    {
        /// <summary>
        /// Last Style looked up by SetStyleEffect; reassigned in every Style branch and used only
        /// immediately afterwards.
        /// </summary>
        private System.Windows.Style StyleResource;
        /// <summary>
        /// Single slot for the storyboard begun by the most recent call, so the following call can
        /// stop it; null until some storyboard branch finds its resource.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[1];
        /// <summary>
        /// Pause in milliseconds applied to the calling thread after the reset steps.
        /// </summary>
        private int SleepTime = 10;

        public UC_Panel_MAG270CR_Back()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Indexes 0, 1 and 2 of In_ColorValue are taken as red, green and blue, so fewer than
        /// three elements throws IndexOutOfRangeException and a null array throws
        /// NullReferenceException. Only the one MainDevice value in the switch does more than
        /// reset; any other string leaves Animation hidden and path_fo_Andy tagged "Stop".
        /// </summary>
        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue)
        {
            // Halt the earlier storyboard before anything else, so this control never has two of
            // its own storyboards running at once.
            for (int inde = 0; inde < Array_Storyboard.Length; inde++)
                if (Array_Storyboard[inde] != null)
                    Array_Storyboard[inde].Stop();

            // An all-zero colour is treated as off: (0,0,0) sets alpha to 0 for a transparent
            // fill, whereas (0,1,0) keeps alpha 255 and stays opaque.
            byte Color_opacity = 255; //透明度
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
                Color_opacity = 0;

            // Put the control into its idle state first; branches that use Animation make it
            // Visible again, and the tag becomes "Start" only when a Style is found.
            this.Animation.Visibility = System.Windows.Visibility.Hidden;
            path_fo_Andy.Tag = "Stop";
            System.Threading.Thread.Sleep(SleepTime);

            String AnimationName = "Animation";

            switch (MainDevice)
            {
                case "VID_1462&PID_3FA4":
                    // Keys come from the enum name, e.g. Flashing looks up the Style
                    // "Animation_Flashing" and Stack the Storyboard "Animations_Stack"; an absent
                    // key or a resource of the wrong type returns null and the branch starts
                    // nothing.
                    switch (style)
                    {
                        case EnumStyle.Off:
                        case EnumStyle.NoAnimation:
                        case EnumStyle.Breathing:
                        case EnumStyle.Flashing:
                        case EnumStyle.Doubleflashing:
                            StyleResource = this.TryFindResource(AnimationName + "_" + style.ToString()) as System.Windows.Style;
                            path_fo_Andy.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(Color_opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                            if (StyleResource != null)
                            {
                                path_fo_Andy.Style = StyleResource;
                                path_fo_Andy.Tag = "Start";
                            }
                            return;
                        // All three use the "Animation_MusicPOP" Style and do not set
                        // path_fo_Andy.Fill, so the colour from an earlier call remains.
                        case EnumStyle.MusicPOP://炫光
                        case EnumStyle.MusicRAP://秘幻
                        case EnumStyle.MusicPlay:
                            StyleResource = this.TryFindResource(AnimationName + "_MusicPOP") as System.Windows.Style;
                            if (StyleResource != null)
                            {
                                path_fo_Andy.Style = StyleResource;
                                path_fo_Andy.Tag = "Start";
                            }
                            return;
                        // JAZZ and Movie use the "Animation_Music" Style and, unlike the branch
                        // above, apply the input colour to the path.
                        case EnumStyle.MusicJAZZ:
                        case EnumStyle.MusicMovie:
                            StyleResource = this.TryFindResource(AnimationName + "_Music") as System.Windows.Style;
                            path_fo_Andy.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(Color_opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                            if (StyleResource != null)
                            {
                                path_fo_Andy.Style = StyleResource;
                                path_fo_Andy.Tag = "Start";
                            }
                            return;
                        // Default and Rainbow skip the input colour and play the common
                        // "Animations_ColorRing" storyboard.
                        case EnumStyle.Default:
                        case EnumStyle.Rainbow:
                            this.Animation.Visibility = System.Windows.Visibility.Visible;
                            Array_Storyboard[0] = this.TryFindResource("Animations_ColorRing") as Storyboard;
                            if (Array_Storyboard[0] != null)
                                Array_Storyboard[0].Begin();
                            return;
                        // Meteor, Stack, JCORSAIR_Marquee and Energy share one shape: show
                        // Animation, paint their own named element with the input colour, then
                        // begin "Animations_" plus the style name.
                        case EnumStyle.Meteor:
                            this.Animation.Visibility = System.Windows.Visibility.Visible;
                            Meteor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(Color_opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Array_Storyboard[0] = this.TryFindResource(AnimationName + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                                Array_Storyboard[0].Begin();
                            return;
                        case EnumStyle.Stack:
                            this.Animation.Visibility = System.Windows.Visibility.Visible;
                            Stack.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(Color_opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Array_Storyboard[0] = this.TryFindResource(AnimationName + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                                Array_Storyboard[0].Begin();
                            return;
                        case EnumStyle.JCORSAIR_Marquee:
                            this.Animation.Visibility = System.Windows.Visibility.Visible;
                            Marquee.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(Color_opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Array_Storyboard[0] = this.TryFindResource(AnimationName + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                                Array_Storyboard[0].Begin();
                            return;
                        // Lightning uses the key "Animations_Lightning_0" and, unlike the other
                        // storyboard cases, neither shows Animation nor sets a fill.
                        case EnumStyle.Lightning:
                            Array_Storyboard[0] = this.TryFindResource(AnimationName + "s_" + style.ToString() + "_0") as Storyboard;
                            if (Array_Storyboard[0] != null)
                                Array_Storyboard[0].Begin();
                            return;
                        case EnumStyle.Energy:
                            this.Animation.Visibility = System.Windows.Visibility.Visible;
                            Energy_Andy.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(Color_opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Array_Storyboard[0] = this.TryFindResource(AnimationName + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                                Array_Storyboard[0].Begin();
                            return;
                        // Remaining styles show Animation and begin "Animations_" plus their name
                        // with no colour change; when that storyboard is missing, Animation is
                        // visible but nothing plays.
                        default:
                            this.Animation.Visibility = System.Windows.Visibility.Visible;
                            Array_Storyboard[0] = this.TryFindResource(AnimationName + "s_" + style.ToString()) as Storyboard;
                            if (Array_Storyboard[0] != null)
                                Array_Storyboard[0].Begin();
                            return;
                    }
            }
        }
    }
}
