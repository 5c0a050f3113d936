/*
 * Previews a lighting style on a panel built from several named shapes. SetStyleEffect first stops
 * the storyboard an earlier call started and restores the resting layout: Animation1 to Animation3
 * and Dragon visible, All hidden, Tags "Stop". It then branches on the style. Static styles apply
 * a named Style and fill to Path1, Path2 and Dragon. Animated styles hide Animation1 to
 * Animation3, show All, fill the shapes that style uses and begin a Storyboard found by name. For
 * several styles the Storyboard key, and which shapes get filled, depend on
 * Multimedia.GM50_Direction as read at call time.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Markup;
using System;

namespace UC_Dynamic.Animation_3rd
{
	/// <summary>
	/// UC_Panel_GM50.xaml 的互動邏輯
	/// </summary>
	public partial class UC_Panel_GM50 : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
	{
        /// <summary>
        /// Slot for the storyboard the latest call began; the next call stops it before changing
        /// anything.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[1];
        private Style StyleResource;

	    /// <summary>
	    /// Pause in milliseconds taken on the calling thread after the reset.
	    /// </summary>
	    private int SleepTime = 10;
		public UC_Panel_GM50()
		{
			this.InitializeComponent();
		}
        /// <summary>
        /// In_ColorValue supplies red, green and blue in its first three bytes. A shorter array
        /// throws before any visual change, though a running storyboard has already been stopped.
        /// </summary>
        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue)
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
            // An all-zero colour gives alpha 0, so black renders as transparent rather than as a
            // black fill.
            Byte ALPHA = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                ALPHA = 0;
            }
            
            // This is the resting layout the static branches rely on, since they change no
            // visibility themselves.
            this.Animation1.Visibility = System.Windows.Visibility.Visible;
            this.Animation2.Visibility = System.Windows.Visibility.Visible;
            this.Animation3.Visibility = System.Windows.Visibility.Visible;
            this.All.Visibility = System.Windows.Visibility.Hidden;
            // Dragon remains visible in every branch.
            this.Dragon.Visibility = System.Windows.Visibility.Visible;         
            // Tags return to "Stop" here and become "Start" only in the static branches, so after
            // an animated style they stay "Stop".
            this.Path1.Tag = "Stop";
            this.Path2.Tag = "Stop";
            this.Dragon.Tag = "Stop";
            System.Threading.Thread.Sleep(SleepTime);

            #endregion

            // Shared name stem: static Styles use "Animation_", and storyboards append "s_" to get
            // "Animations_".
            string Source = (string)"Animation";
            switch (style)
            {
                case EnumStyle.Off:
                case EnumStyle.NoAnimation:
                case EnumStyle.Breathing:
                    // The Style key is "Animation_" plus the name, e.g. "Animation_Breathing".
                    // Fills apply even if the Style is missing, but the Styles and "Start" Tags
                    // are set only when it is found.
                    StyleResource = this.TryFindResource(Source + "_" + style.ToString()) as Style;
                    Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Dragon.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (StyleResource != null)
                    {
                        this.Path1.Style = StyleResource;
                        this.Path2.Style = StyleResource;
                        this.Dragon.Style = StyleResource;
                        this.Path1.Tag = "Start";
                        this.Path2.Tag = "Start";
                        this.Dragon.Tag = "Start";
                    }
                    break;

                    // The clock style moves to the animated layout (Animation1 to Animation3
                    // hidden, All and Dragon shown) and always colours Path5.
                    case EnumStyle.JCORSAIR_Clock:
                    this.Animation1.Visibility = System.Windows.Visibility.Hidden;
                    this.Animation2.Visibility = System.Windows.Visibility.Hidden;
                    this.Animation3.Visibility = System.Windows.Visibility.Hidden;
                    this.All.Visibility = System.Windows.Visibility.Visible;
                    this.Dragon.Visibility = System.Windows.Visibility.Visible;
                    Path5.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    // Direction 0 or 1 also colours Path6, and 2 colours Radar2. Other values
                    // colour neither, yet the Storyboard lookup below still runs.
                    switch (Multimedia.GM50_Direction)
                    {
                        case 0:
                        case 1:
                            Path6.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case 2:
                            Radar2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                    }
                    // The key joins prefix, style name and direction digits, so direction 2 gives
                    // "Animations_" plus the name plus "2". With no such resource nothing plays
                    // while All is still shown.
                    Array_Storyboard[0] = this.TryFindResource(Source + "s_" + style.ToString() + Multimedia.GM50_Direction.ToString()) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;

                case EnumStyle.Meteor:
                    this.Animation1.Visibility = System.Windows.Visibility.Hidden;
                    this.Animation2.Visibility = System.Windows.Visibility.Hidden;
                    this.Animation3.Visibility = System.Windows.Visibility.Hidden;
                    this.All.Visibility = System.Windows.Visibility.Visible;
                    this.Dragon.Visibility = System.Windows.Visibility.Visible;
                    Horizon.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    // Directions 0 to 2 colour Horizon1; direction 3 colours both Horizon2_1 and
                    // Horizon2_2.
                    switch (Multimedia.GM50_Direction)
                    {
                        case 0:
                        case 1:
                        case 2:
                            Horizon1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case 3:
                            Horizon2_1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Horizon2_2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                    }
                    // Meteor with direction 3 looks up "Animations_Meteor3".
                    Array_Storyboard[0] = this.TryFindResource(Source + "s_" + style.ToString() + Multimedia.GM50_Direction.ToString()) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;

                case EnumStyle.Ripple:
                    this.Animation1.Visibility = System.Windows.Visibility.Hidden;
                    this.Animation2.Visibility = System.Windows.Visibility.Hidden;
                    this.Animation3.Visibility = System.Windows.Visibility.Hidden;
                    this.All.Visibility = System.Windows.Visibility.Visible;
                    this.Dragon.Visibility = System.Windows.Visibility.Visible;
                    // Ripple colours three shapes whatever the direction, but its Storyboard key
                    // still carries the direction, e.g. 0 gives "Animations_Ripple0".
                    Ripple.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path7.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path8.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Array_Storyboard[0] = this.TryFindResource(Source + "s_" + style.ToString() + Multimedia.GM50_Direction.ToString()) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;

                case EnumStyle.Touch:
                    // Touch fills Reactive and Reactive1 before the layout switch. Its key has no
                    // direction, so it is always "Animations_Touch".
                    Reactive.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Reactive1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ALPHA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.Animation1.Visibility = System.Windows.Visibility.Hidden;
                    this.Animation2.Visibility = System.Windows.Visibility.Hidden;
                    this.Animation3.Visibility = System.Windows.Visibility.Hidden;
                    this.All.Visibility = System.Windows.Visibility.Visible;
                    this.Dragon.Visibility = System.Windows.Visibility.Visible;
                    Array_Storyboard[0] = this.TryFindResource(Source + "s_" + style.ToString()) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
                // Wave sets no fill here. Its key includes the direction, e.g. 1 gives
                // "Animations_Wave1".
                case EnumStyle.Wave:
                    this.Animation1.Visibility = System.Windows.Visibility.Hidden;
                    this.Animation2.Visibility = System.Windows.Visibility.Hidden;
                    this.Animation3.Visibility = System.Windows.Visibility.Hidden;
                    this.All.Visibility = System.Windows.Visibility.Visible;
                    this.Dragon.Visibility = System.Windows.Visibility.Visible;
                    Array_Storyboard[0] = this.TryFindResource(Source + "s_" + style.ToString() + Multimedia.GM50_Direction.ToString()) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
                // Any other style gets the animated layout and a key without direction:
                // "Animations_" plus its name.
                default:
                    this.Animation1.Visibility = System.Windows.Visibility.Hidden;
                    this.Animation2.Visibility = System.Windows.Visibility.Hidden;
                    this.Animation3.Visibility = System.Windows.Visibility.Hidden;
                    this.All.Visibility = System.Windows.Visibility.Visible;
                    this.Dragon.Visibility = System.Windows.Visibility.Visible;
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
