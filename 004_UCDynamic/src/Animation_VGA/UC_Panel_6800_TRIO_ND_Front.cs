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
	public partial class UC_Panel_6800_TRIO_ND_Front : UserControl {
		private Style StyleResource;

		private Storyboard[] Array_Storyboard = new Storyboard[1];

		private int SleepTime = 10;

		private string[] ItemStylesName = new string[] {
			"Animation_Off",
			"Animations_Rainbow",
			"Animations_Magic",
			"Animations_Patrolling",
			"Animations_Streaming",
			"Animations_Lightning",
			"Animations_Flowing",
			"Animations_Whirling",
			"Animations_FadeIn",
			"Animation_NoAnimation",
			"Animation_Breathing",
			"Animation_Flashing",
			"Animation_Doubleflashing",
			"Animations_Rainbow"
		};

		public UC_Panel_6800_TRIO_ND_Front() {
			this.InitializeComponent();
		}


		public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue, bool bRainbowMode = false) {
			if (In_AllArea || In_Area == 1) {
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
					this.pelravel.Tag = "Stop";
					this.Front1.Tag = "Stop";
					this.Front2.Tag = "Stop";
					this.side.Tag = "Stop";
					Thread.Sleep(this.SleepTime);
					switch (this.ItemStylesName[In_StyleIndex]) {
						case "Animations_Patrolling":
							this.pelravel3.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							this.Front7.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							this.Front8.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							this.side_2.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							break;
						case "Animations_Flowing":
							this.pelravel5.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							this.Front11.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							this.Front12.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							this.side_4.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							break;
						case "Animations_Whirling":
							this.pelravel7.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							this.Front15.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							this.Front16.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							this.side_6.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							break;
						case "Animations_FadeIn":
							this.Color1.Fill = new SolidColorBrush(Color.FromArgb(b, MainData.main_window.Array_MultiColorValue[0][0], MainData.main_window.Array_MultiColorValue[0][1], MainData.main_window.Array_MultiColorValue[0][2]));
							this.Color2.Fill = new SolidColorBrush(Color.FromArgb(b, MainData.main_window.Array_MultiColorValue[1][0], MainData.main_window.Array_MultiColorValue[1][1], MainData.main_window.Array_MultiColorValue[1][2]));
							this.side_8.Fill = new SolidColorBrush(Color.FromArgb(b, MainData.main_window.Array_MultiColorValue[0][0], MainData.main_window.Array_MultiColorValue[0][1], MainData.main_window.Array_MultiColorValue[0][2]));
							this.side_8_Copy.Fill = new SolidColorBrush(Color.FromArgb(b, MainData.main_window.Array_MultiColorValue[1][0], MainData.main_window.Array_MultiColorValue[1][1], MainData.main_window.Array_MultiColorValue[1][2]));
							break;
					}
					this.Animation.Visibility = Visibility.Visible;
					if (bRainbowMode && (this.ItemStylesName[In_StyleIndex].Equals("Animations_Flowing") || this.ItemStylesName[In_StyleIndex].Equals("Animations_Whirling"))) {
						this.Array_Storyboard[0] = (base.TryFindResource(this.ItemStylesName[In_StyleIndex] + "_rainbow") as Storyboard);
					} else {
						this.Array_Storyboard[0] = (base.TryFindResource(this.ItemStylesName[In_StyleIndex]) as Storyboard);
					}
					if (this.Array_Storyboard[0] != null) {
						this.Array_Storyboard[0].Begin();
						return;
					}
				} else {
					this.StyleResource = (base.TryFindResource(this.ItemStylesName[In_StyleIndex]) as Style);
					if (In_AllArea || In_Area == 1) {
						this.pelravel.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
						this.Front1.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
						this.Front2.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
						this.side.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
						if (this.StyleResource != null) {
							this.pelravel.Tag = "Stop";
							this.Front1.Tag = "Stop";
							this.Front2.Tag = "Stop";
							this.side.Tag = "Stop";
							Thread.Sleep(this.SleepTime);
							this.pelravel.Style = this.StyleResource;
							this.Front1.Style = this.StyleResource;
							this.Front2.Style = this.StyleResource;
							this.side.Style = this.StyleResource;
							this.pelravel.Tag = "Start";
							this.Front1.Tag = "Start";
							this.Front2.Tag = "Start";
							this.side.Tag = "Start";
						}
					}
				}
			}
		}
	}
}
