using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace UC_Dynamic.Animation_VGA {
	public partial class UC_Panel_5700_GAMING_Back : UserControl {
		private Style StyleResource;

		private Storyboard[] Array_Storyboard = new Storyboard[1];

		private int SleepTime = 10;

		private string[] ItemStylesName = new string[] {
			"Animation_Off",
			"Animations_Rainbow",
			"Animations_Magic",
			"Animations_ColorShift",
			"Animations_FadeIn",
			"Animation_NoAnimation",
			"Animation_Breathing",
			"Animation_Flashing",
			"Animation_Doubleflashing",
			"Animations_Rainbow"
		};

		public UC_Panel_5700_GAMING_Back() {
			this.InitializeComponent();
		}


		public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue, bool bRainbowMode = false) {
			if (In_AllArea || In_Area == 0) {
				for (int i = 0; i < this.Array_Storyboard.Length; i++) {
					if (this.Array_Storyboard[i] != null) {
						this.Array_Storyboard[i].Stop();
					}
				}
				byte b = byte.MaxValue;
				if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0) {
					b = 0;
				}
				this.Animation.Visibility = Visibility.Hidden;
				if (this.ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0) {
					this.Path_all.Tag = "Stop";
					Thread.Sleep(this.SleepTime);
					string text = this.ItemStylesName[In_StyleIndex];
					if (text == "Animations_FadeIn") {
						this.FadeIn1.Fill = new SolidColorBrush(Color.FromArgb(b, MainData.main_window.Array_MultiColorValue[0][0], MainData.main_window.Array_MultiColorValue[0][1], MainData.main_window.Array_MultiColorValue[0][2]));
						this.FadeIn2.Fill = new SolidColorBrush(Color.FromArgb(b, MainData.main_window.Array_MultiColorValue[1][0], MainData.main_window.Array_MultiColorValue[1][1], MainData.main_window.Array_MultiColorValue[1][2]));
					}
					this.Animation.Visibility = Visibility.Visible;
					this.Array_Storyboard[0] = (base.TryFindResource(this.ItemStylesName[In_StyleIndex]) as Storyboard);
					if (this.Array_Storyboard[0] != null) {
						this.Array_Storyboard[0].Begin();
						return;
					}
				} else {
					this.StyleResource = (base.TryFindResource(this.ItemStylesName[In_StyleIndex]) as Style);
					if (In_AllArea || In_Area == 0) {
						this.Path_all.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
						if (this.StyleResource != null) {
							this.Path_all.Tag = "Stop";
							Thread.Sleep(this.SleepTime);
							this.Path_all.Style = this.StyleResource;
							this.Path_all.Tag = "Start";
						}
					}
				}
			}
		}
	}
}
