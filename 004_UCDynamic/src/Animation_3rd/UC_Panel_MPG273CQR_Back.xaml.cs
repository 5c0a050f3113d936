/*
 * Switches the back-panel preview between lighting effects. Each call to SetStyleEffect first
 * stops the storyboard left from the previous call and hides every effect layer. It then shows
 * path_for_Velnefen, tags both of its copies "Stop", and picks an effect by EnumStyle, but only
 * when the device string matches exactly. Simple and music effects restyle and recolor the two
 * paths from a Style resource. The other effects hide the plain path, show one dedicated layer and
 * begin a Storyboard resource whose key is built from the style name. The single storyboard slot
 * is the only state carried from one call to the next.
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
    /// UC_Panel_MPG273CQR_Back.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_MPG273CQR_Back : UserControl
    {
        /// <summary>
        /// Holds at most one storyboard, always in slot 0, so the one begun by an earlier call can
        /// be stopped before a new effect is applied.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[1];
        /// <summary>
        /// Milliseconds that Thread.Sleep blocks the calling thread between resetting the layers
        /// and applying the new effect; called on the UI thread, this stalls the window for that
        /// long on every call.
        /// </summary>
        int SleepTime = 10;

        /// <summary>
        /// InitializeComponent creates the named layers and paths that SetStyleEffect reads and
        /// writes, so it has to run before any call.
        /// </summary>
        public UC_Panel_MPG273CQR_Back()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Last Style looked up by a simple or music effect; each such call overwrites it, with
        /// null when the key is not found, and in that case the paths keep whatever Style they
        /// already had.
        /// </summary>
        Style StyleResource;
        /// <summary>
        /// In_ColorValue is read as red, green and blue at indexes 0 to 2, so it needs at least
        /// three bytes or indexing throws IndexOutOfRangeException; a null array throws
        /// NullReferenceException. This check runs before the device test, so it applies to every
        /// call.
        /// </summary>
        public void SetStyleEffect(string MainDevice,EnumStyle style, Byte[] In_ColorValue)
        {
            // The previous effect is stopped first; a slot that is still null is skipped, either
            // because no storyboard has been begun yet or because the last lookup failed.
            for (int x = 0; x < this.Array_Storyboard.Length; x++)
            {
                if (this.Array_Storyboard[x] != null)
                {
                    this.Array_Storyboard[x].Stop();
                }
            }
            // Alpha used for every fill below: pure black (0,0,0) becomes a fully transparent
            // brush, while any non-zero channel, for example 0,0,1, keeps full opacity 255.
            Byte b_Opacity=255;
            if ((In_ColorValue[0] == 0) && (In_ColorValue[1] == 0) && (In_ColorValue[2] == 0))
            {
                b_Opacity = 0;
            }

            // Every dedicated layer is hidden, so at most the one chosen below becomes visible; a
            // style with no case, or a non-matching device, leaves all of them hidden.
            Rainbow_x2.Visibility = Visibility.Hidden;
            Meteor_x2.Visibility = Visibility.Hidden;
            Stack_x2.Visibility = Visibility.Hidden;
            Planetary_x2.Visibility = Visibility.Hidden;
            DoubleMeteor_x2.Visibility = Visibility.Hidden;
            Energy_x2.Visibility = Visibility.Hidden;
            Blink_x2.Visibility = Visibility.Hidden;
            Clock_x2.Visibility = Visibility.Hidden;
            ColorPulse_x2.Visibility = Visibility.Hidden;
            ColorShift_x2.Visibility = Visibility.Hidden;
            ColorWave_x2.Visibility = Visibility.Hidden;
            Marquee_x2.Visibility = Visibility.Hidden;
            RainbowWave_x2.Visibility = Visibility.Hidden;
            Visor_x2.Visibility = Visibility.Hidden;

            // Only a successful Style lookup below changes these tags to "Start", so storyboard
            // effects and missing resources leave both copies tagged "Stop".
            this.path_for_Velnefen.Visibility = Visibility.Visible;
            this.path_for_Velnefen1.Tag = "Stop";
            this.path_for_Velnefen2.Tag = "Stop";
            Thread.Sleep(SleepTime);
            // Base of every resource key. Style keys append "_" and the style name, so Breathing
            // gives "Animation_Breathing"; Storyboard keys append "s_", so Meteor gives
            // "Animations_Meteor".
            String name_StoryboardResource = "Animation";

            // This is an exact, case-sensitive string comparison; for any other value the method
            // returns after the reset, with only the plain path visible and no storyboard running.
            if (MainDevice == "VID_1462&PID_3FA4")
            {
                switch (style)
                {
                    #region "JCORSAIR"
                    case EnumStyle.Off:
                    case EnumStyle.NoAnimation:
                    case EnumStyle.Breathing:
                    case EnumStyle.Flashing:
                    case EnumStyle.Doubleflashing:
                        // TryFindResource returns null instead of throwing when the key is absent,
                        // and the as cast also yields null if the resource has another type.
                        this.StyleResource = base.TryFindResource(name_StoryboardResource + "_" + style.ToString()) as Style;
                        // The fill is set before the null check, so the color still changes when
                        // no Style was found.
                        this.path_for_Velnefen1.Fill = new SolidColorBrush(Color.FromArgb(b_Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        this.path_for_Velnefen2.Fill = new SolidColorBrush(Color.FromArgb(b_Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        if (this.StyleResource != null)
                        {
                            this.path_for_Velnefen1.Style = this.StyleResource;
                            this.path_for_Velnefen2.Style = this.StyleResource;
                            this.path_for_Velnefen1.Tag = "Start";
                            this.path_for_Velnefen2.Tag = "Start";
                        }
                        break;
                    #endregion
                    #region "Music"
                    case EnumStyle.MusicPOP:
                    case EnumStyle.MusicRAP:
                    case EnumStyle.MusicPlay:
                        // These three music styles share the single key Animation_MusicPOP and set
                        // no Fill, so the paths keep the color left from an earlier call.
                        this.StyleResource = base.TryFindResource(name_StoryboardResource + "_MusicPOP") as Style;
                        if (this.StyleResource != null)
                        {
                            this.path_for_Velnefen1.Style = this.StyleResource;
                            this.path_for_Velnefen2.Style = this.StyleResource;
                            this.path_for_Velnefen1.Tag = "Start";
                            this.path_for_Velnefen2.Tag = "Start";
                        }
                        break;
                    case EnumStyle.MusicJAZZ:
                    case EnumStyle.MusicMovie:
                        // These two styles share the key Animation_Music and, unlike the case
                        // above, apply the passed color.
                        this.StyleResource = base.TryFindResource(name_StoryboardResource + "_Music") as Style;
                        this.path_for_Velnefen1.Fill = new SolidColorBrush(Color.FromArgb(b_Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        this.path_for_Velnefen2.Fill = new SolidColorBrush(Color.FromArgb(b_Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        if (this.StyleResource != null)
                        {
                            this.path_for_Velnefen1.Style = this.StyleResource;
                            this.path_for_Velnefen2.Style = this.StyleResource;
                            this.path_for_Velnefen1.Tag = "Start";
                            this.path_for_Velnefen2.Tag = "Start";
                        }
                        break;
                    #endregion
                    #region JCORSAIR
                    case EnumStyle.Default:
                    case EnumStyle.Rainbow:
                        // Rainbow and Default ignore the color and use the fixed key
                        // Animations_ColorRing instead of a key built from the style name.
                        this.path_for_Velnefen.Visibility = Visibility.Hidden;
                        this.Rainbow_x2.Visibility = Visibility.Visible;
                        this.Array_Storyboard[0] = base.TryFindResource("Animations_ColorRing") as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                        break;
                    case EnumStyle.Meteor:
                        this.path_for_Velnefen.Visibility = Visibility.Hidden;
                        this.Meteor_x2.Visibility = Visibility.Visible;
                        // Only the Meteor, Stack, marquee and Energy cases recolor their layer;
                        // the other layer cases animate whatever fills the layer already has.
                        this.Meteor_x2_1.Fill = new SolidColorBrush(Color.FromArgb(b_Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        this.Meteor_x2_2.Fill = new SolidColorBrush(Color.FromArgb(b_Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        // Overwriting slot 0 stores null when the key is missing, so the next call
                        // finds nothing to stop.
                        this.Array_Storyboard[0] = base.TryFindResource(name_StoryboardResource + "s_" + style.ToString()) as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                        break;
                    case EnumStyle.Stack:
                        this.path_for_Velnefen.Visibility = Visibility.Hidden;
                        this.Stack_x2.Visibility = Visibility.Visible;
                        this.Stack_x2_1.Fill = new SolidColorBrush(Color.FromArgb(b_Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        this.Stack_x2_2.Fill = new SolidColorBrush(Color.FromArgb(b_Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        this.Array_Storyboard[0] = base.TryFindResource(name_StoryboardResource + "s_" + style.ToString()) as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                        break;
                    case EnumStyle.JCORSAIR_Marquee:
                        this.path_for_Velnefen.Visibility = Visibility.Hidden;
                        this.Marquee_x2.Visibility = Visibility.Visible;
                        this.Marquee_x2_1.Fill = new SolidColorBrush(Color.FromArgb(b_Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        this.Marquee_x2_2.Fill = new SolidColorBrush(Color.FromArgb(b_Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        this.Array_Storyboard[0] = base.TryFindResource(name_StoryboardResource + "s_" + style.ToString()) as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                        break;
                    // Lightning neither hides the plain path nor shows any layer, and its key
                    // takes a "_0" suffix, giving Animations_Lightning_0.
                    case EnumStyle.Lightning:
                        this.Array_Storyboard[0] = base.TryFindResource(name_StoryboardResource + "s_" + style.ToString() + "_0") as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                        break;
                    case EnumStyle.Energy:
                        this.path_for_Velnefen.Visibility = Visibility.Hidden;
                        this.Energy_x2.Visibility = Visibility.Visible;
                        this.Energy_x2_Velnefen1.Fill = new SolidColorBrush(Color.FromArgb(b_Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        this.Energy_x2_Velnefen2.Fill = new SolidColorBrush(Color.FromArgb(b_Opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        this.Array_Storyboard[0] = base.TryFindResource(name_StoryboardResource + "s_" + style.ToString()) as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                        break;
                    // From here on, the cases differ only in which layer they show and which key
                    // they build; none of them sets a fill.
                    case EnumStyle.Planetary:
                        this.path_for_Velnefen.Visibility = Visibility.Hidden;
                        this.Planetary_x2.Visibility = Visibility.Visible;
                        this.Array_Storyboard[0] = base.TryFindResource(name_StoryboardResource + "s_" + style.ToString()) as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                        break;
                    case EnumStyle.DoubleMeteor:
                        this.path_for_Velnefen.Visibility = Visibility.Hidden;
                        this.DoubleMeteor_x2.Visibility = Visibility.Visible;
                        this.Array_Storyboard[0] = base.TryFindResource(name_StoryboardResource + "s_" + style.ToString()) as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                        break;
                    case EnumStyle.JCORSAIR_Blink:
                        this.path_for_Velnefen.Visibility = Visibility.Hidden;
                        this.Blink_x2.Visibility = Visibility.Visible;
                        this.Array_Storyboard[0] = base.TryFindResource(name_StoryboardResource + "s_" + style.ToString()) as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                        break;
                    case EnumStyle.JCORSAIR_Clock:
                        this.path_for_Velnefen.Visibility = Visibility.Hidden;
                        this.Clock_x2.Visibility = Visibility.Visible;
                        this.Array_Storyboard[0] = base.TryFindResource(name_StoryboardResource + "s_" + style.ToString()) as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                        break;
                    case EnumStyle.JCORSAIR_ColorPulse:
                        this.path_for_Velnefen.Visibility = Visibility.Hidden;
                        this.ColorPulse_x2.Visibility = Visibility.Visible;
                        this.Array_Storyboard[0] = base.TryFindResource(name_StoryboardResource + "s_" + style.ToString()) as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                        break;
                    case EnumStyle.JCORSAIR_ColorShift:
                        this.path_for_Velnefen.Visibility = Visibility.Hidden;
                        this.ColorShift_x2.Visibility = Visibility.Visible;
                        this.Array_Storyboard[0] = base.TryFindResource(name_StoryboardResource + "s_" + style.ToString()) as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                        break;
                    case EnumStyle.JCORSAIR_ColorWave:
                        this.path_for_Velnefen.Visibility = Visibility.Hidden;
                        this.ColorWave_x2.Visibility = Visibility.Visible;
                        this.Array_Storyboard[0] = base.TryFindResource(name_StoryboardResource + "s_" + style.ToString()) as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                        break;
                    case EnumStyle.JCORSAIR_RainbowWave:
                        this.path_for_Velnefen.Visibility = Visibility.Hidden;
                        this.RainbowWave_x2.Visibility = Visibility.Visible;
                        this.Array_Storyboard[0] = base.TryFindResource(name_StoryboardResource + "s_" + style.ToString()) as Storyboard;
                        if (this.Array_Storyboard[0] != null)
                        {
                            this.Array_Storyboard[0].Begin();
                        }
                        break;
                    // This is the last case and there is no default, so a style not listed ends
                    // with every layer hidden, the plain path tagged "Stop" and no storyboard
                    // running.
                    case EnumStyle.JCORSAIR_Visor:
                        this.path_for_Velnefen.Visibility = Visibility.Hidden;
                        this.Visor_x2.Visibility = Visibility.Visible;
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
