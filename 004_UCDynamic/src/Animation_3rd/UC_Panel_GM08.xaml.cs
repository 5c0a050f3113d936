/*
 * Recolours three paths of a panel and applies a named style to them. Each call stops any
 * storyboard held in the field array, computes alpha from the colour, tags the paths Stop and
 * waits briefly. For the three handled styles it then looks up a style keyed by the enum name,
 * gives each path its own brush of the colour and, if the style exists, assigns it and tags the
 * paths Start.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Threading;


namespace UC_Dynamic.Animation_3rd
{
    /// <summary>
    /// Interaction logic for UC_Panel_GM08.xaml
    /// </summary>
    public partial class UC_Panel_GM08 : System.Windows.Controls.UserControl
    {

        private Storyboard[] Array_Storyboard = new Storyboard[1];

		private int SleepTime = 10;

        private Style StyleResource;

        public UC_Panel_GM08()
        {
            this.InitializeComponent();
        }

		public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue)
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
			// A colour of {0,0,0} produces alpha 0, making the paths invisible; {0,0,1} or any
			// other colour gives 255. At least three bytes are read.
			if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
			{
				alpha = 0;
			}

			// Assign default animation style
			this.p1.Tag = "Stop";
			this.p2.Tag = "Stop";
			this.p3.Tag = "Stop";

			// Assign animation style and color
			Thread.Sleep(this.SleepTime);
			// Combined with the enum name, this gives keys such as "Animation_NoAnimation".
			string AnimationStyle = "Animation";

			switch (style)
			{
				// Values outside these three fall through untouched, leaving the paths tagged Stop
				// with their earlier fill and style.
				case EnumStyle.Off:
				case EnumStyle.NoAnimation:
				case EnumStyle.Breathing:
					{
						this.StyleResource = this.TryFindResource(AnimationStyle + "_" + style.ToString()) as Style;

						this.p1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
						this.p2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
						this.p3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

						// ##### Assign animation style #####
						if (this.StyleResource != null)
						{
							this.p1.Style = this.StyleResource;
							this.p2.Style = this.StyleResource;
							this.p3.Style = this.StyleResource;

							this.p1.Tag = "Start";
							this.p2.Tag = "Start";
							this.p3.Tag = "Start";
						}
					}
					break;
			}
		}
	}
}
