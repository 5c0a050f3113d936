/*
 * Switches a panel between two static shapes, U and Dragon, and two animated layers, Animation1
 * and Animation2. Each call stops the held storyboard, derives alpha from the colour, restores the
 * static shapes, tags them Stop and waits briefly. Off, NoAnimation and non-rainbow Breath then
 * colour the static shapes and apply a named style. Rainbow Breath, Reactive and every other value
 * hide the static shapes and start a storyboard whose key is built from the enum name.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Threading;


namespace UC_Dynamic.Animation_3rd
{
    /// <summary>
    /// Interaction logic for UC_Panel_GM11.xaml
    /// </summary>
    public partial class UC_Panel_GM11 : System.Windows.Controls.UserControl
    {

        private Storyboard[] Array_Storyboard = new Storyboard[1];

		private int SleepTime = 10;

        private Style StyleResource;

        public UC_Panel_GM11()
        {
            this.InitializeComponent();
        }

		public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue, bool bRainbowMode = false)
		{
			// Stop all animations
			for (int i = 0; i < this.Array_Storyboard.Length; i++)
			{
				if (this.Array_Storyboard[i] != null)
				{
					this.Array_Storyboard[i].Stop();
				}
			}

			// Alpha blending settings
			byte alpha = 255;
			// Black turns transparent: {0,0,0} yields alpha 0, anything else 255.
			if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
			{
				alpha = 0;
			}

			// Assign default animation style
			this.Animation1.Visibility = Visibility.Hidden;
			this.Animation2.Visibility = Visibility.Hidden;
			this.U.Visibility = Visibility.Visible;
			this.Dragon.Visibility = Visibility.Visible;
			
			this.U.Tag = "Stop";
			this.Dragon.Tag = "Stop";

			Thread.Sleep(this.SleepTime);

			// Assign animation style and color
			string AnimationStyle = "Animation";

			switch (style)
			{
				case EnumStyle.Off:
				case EnumStyle.NoAnimation:
					this.StyleResource = this.TryFindResource(AnimationStyle + "_" + style.ToString()) as Style;

					this.U.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
					this.Dragon.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

					// ##### Assign animation style #####
					if (this.StyleResource != null)
					{
						this.U.Style = this.StyleResource;
						this.Dragon.Style = this.StyleResource;

						this.U.Tag = "Start";
						this.Dragon.Tag = "Start";
					}
					break;

				case EnumStyle.Breath:
					if (bRainbowMode)
					{
						this.Animation1.Visibility = Visibility.Visible;
						this.Animation2.Visibility = Visibility.Visible;
						this.U.Visibility = Visibility.Hidden;
						this.Dragon.Visibility = Visibility.Hidden;

						// Rainbow keys add "s_" and a trailing "R", so Breath becomes
						// "Animations_BreathR"; the colour bytes are not used on this route.
						this.Array_Storyboard[0] = this.TryFindResource(AnimationStyle + "s_" + style.ToString() + "R") as Storyboard;
						// A missing key leaves the slot null and nothing runs, while the animated
						// layers stay visible.
						if (this.Array_Storyboard[0] != null)
						{
							this.Array_Storyboard[0].Begin();
						}
					}
					else
					{
						this.StyleResource = this.TryFindResource(AnimationStyle + "_" + style.ToString()) as Style;

						this.U.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
						this.Dragon.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

						// ##### Assign animation style #####
						if (this.StyleResource != null)
						{
							this.U.Style = this.StyleResource;
							this.Dragon.Style = this.StyleResource;

							this.U.Tag = "Start";
							this.Dragon.Tag = "Start";
						}
					}
					break;

				// Reactive always shows the animated layers; without rainbow it colours U_Reactive
				// and D_Reactive and starts "Animations_Reactive".
				case EnumStyle.Reactive:
					this.Animation1.Visibility = Visibility.Visible;
					this.Animation2.Visibility = Visibility.Visible;
					this.U.Visibility = Visibility.Hidden;
					this.Dragon.Visibility = Visibility.Hidden;

					if (bRainbowMode)
					{
						this.Array_Storyboard[0] = this.TryFindResource(AnimationStyle + "s_" + style.ToString() + "R") as Storyboard;
						if (this.Array_Storyboard[0] != null)
						{
							this.Array_Storyboard[0].Begin();
						}
					}
					else
					{
						this.U_Reactive.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
						this.D_Reactive.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

						this.Array_Storyboard[0] = this.TryFindResource(AnimationStyle + "s_" + style.ToString()) as Storyboard;
						if (this.Array_Storyboard[0] != null)
						{
							this.Array_Storyboard[0].Begin();
						}
					}
					break;

				default:
					this.Animation1.Visibility = Visibility.Visible;
					this.Animation2.Visibility = Visibility.Visible;
					this.U.Visibility = Visibility.Hidden;
					this.Dragon.Visibility = Visibility.Hidden;

					// The key also appends the current value of Multimedia.GM11_Direction, so the
					// same style resolves to different storyboards depending on that static
					// setting when this call runs.
					this.Array_Storyboard[0] = this.TryFindResource(AnimationStyle + "s_" + style.ToString() + Multimedia.GM11_Direction.ToString()) as Storyboard;
					if (this.Array_Storyboard[0] != null)
					{
						this.Array_Storyboard[0].Begin();
					}
					break;
			}
		}
	}
}
