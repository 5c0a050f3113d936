/*
 * Drives eleven paths of a panel from a table of resource keys indexed by In_StyleIndex. Keys
 * beginning with "Animations" name storyboards, which are started and kept in the field array so
 * the next call can stop them; other keys name styles that are assigned to every path. Both routes
 * first stop the held storyboard, derive alpha from the colour, tag the paths Stop and wait
 * briefly before applying colour.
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
    /// Interaction logic for UC_Panel_GM.xaml
    /// </summary>
    public partial class UC_Panel_GM : System.Windows.Controls.UserControl
    {

        private Storyboard[] Array_Storyboard = new Storyboard[1];

		private int SleepTime = 10;

		/// <summary>
		/// In_StyleIndex picks an entry directly, so any index outside 0 to 10 throws; entries 4
		/// and 10 hold the same key and start the same storyboard.
		/// </summary>
		private string[] ItemStylesName = new string[]  { 
            "Animation_Off", 
            "Animation_NoAnimation",
            "Animation_Breathing",
            "Animations_ColorCycle",
            "Animations_Rainbow",
            "Animations_MarqueeForward",
			"Animations_MarqueeBackward",
			"Animations_MarqueeLtoR",
		    "Animations_MarqueeRtoL",
		    "Animations_MarqueeRepeat",
		    "Animations_Rainbow"
		};

        private Style StyleResource;

        public UC_Panel_GM()
        {
            this.InitializeComponent();
        }

		public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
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
			// Black becomes fully transparent: {0,0,0} yields alpha 0, any other colour 255.
			if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
			{
				alpha = 0;
			}

			//Switch the animation
			if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
			{
				// Marquee, Rainbow,...

				Path1.Tag = Path2.Tag = Path3.Tag = Path4.Tag = Path5.Tag = Path6.Tag = Path7.Tag = Path8.Tag = Path9.Tag = Path10.Tag = Path_logo.Tag = "Stop";

				// Sleep
				Thread.Sleep(this.SleepTime);

				// Assign color value
				if (!ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow"))
				{
					// The chained assignment gives all eleven paths one shared brush instance.
					Path1.Fill = Path2.Fill = Path3.Fill = Path4.Fill = Path5.Fill = Path6.Fill = Path7.Fill = Path8.Fill = Path9.Fill = Path10.Fill = Path_logo.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
				}

				// Assign animation
				this.Array_Storyboard[0] = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
				if (this.Array_Storyboard[0] != null)
				{
					this.Array_Storyboard[0].Begin();
				}
			}
			else
			{
				// Others, OFF, StaticColor, Breathing, ...
				this.StyleResource = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

				Path1.Tag = Path2.Tag = Path3.Tag = Path4.Tag = Path5.Tag = Path6.Tag = Path7.Tag = Path8.Tag = Path9.Tag = Path10.Tag = Path_logo.Tag = "Stop";

				// Sleep
				Thread.Sleep(this.SleepTime);

				// Set color value
				Path1.Fill = Path2.Fill = Path3.Fill = Path4.Fill = Path5.Fill = Path6.Fill = Path7.Fill = Path8.Fill = Path9.Fill = Path10.Fill = Path_logo.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

				// ##### Assign animation style #####
				if (this.StyleResource != null)
				{
					Path1.Style = Path2.Style = Path3.Style = Path4.Style = Path5.Style = Path6.Style = Path7.Style = Path8.Style = Path9.Style = Path10.Style = Path_logo.Style = this.StyleResource;
					Path1.Tag = Path2.Tag = Path3.Tag = Path4.Tag = Path5.Tag = Path6.Tag = Path7.Tag = Path8.Tag = Path9.Tag = Path10.Tag = Path_logo.Tag = "Start";
				}
			}
		}
	}
}
