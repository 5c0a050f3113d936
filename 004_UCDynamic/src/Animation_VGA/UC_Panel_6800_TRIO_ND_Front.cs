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
	public class UC_Panel_6800_TRIO_ND_Front : UserControl, IComponentConnector {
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

		internal Grid LayoutRoot;

		internal Canvas BasicStyle;

		internal Path pelravel;

		internal Path Front1;

		internal Path Front2;

		internal Path side;

		internal Grid Animation;

		internal Canvas Rainbow;

		internal Path pelravel1;

		internal Path Front3;

		internal Path Front4;

		internal Path side_0;

		internal Canvas Magic;

		internal Path pelravel2;

		internal Path Front5;

		internal Path Front6;

		internal Path side_1;

		internal Canvas Patrolling;

		internal Path pelravel3;

		internal Path Front7;

		internal Path Front8;

		internal Path side_2;

		internal Canvas Lightning;

		internal Path pelravel4;

		internal Path Front9;

		internal Path Front10;

		internal Path pelravel4_Copy;

		internal Path Front9_Copy;

		internal Path Front10_Copy;

		internal Path side_3;

		internal Path side_3_Copy;

		internal Canvas Flowing;

		internal Path pelravel5;

		internal Path Front11;

		internal Path Front12;

		internal Path side_4;

		internal Canvas Flowing_R;

		internal Path pelravel6;

		internal Path Front13;

		internal Path Front14;

		internal Path side_5;

		internal Canvas Whirling;

		internal Path pelravel7;

		internal Path Front15;

		internal Path Front16;

		internal Path side_6;

		internal Canvas Whirling_R;

		internal Path pelravel8;

		internal Path Front17;

		internal Path Front18;

		internal Path side_7;

		internal Canvas FadeIn;

		internal Path Color1;

		internal Path Color2;

		internal Path side_8;

		internal Path side_8_Copy;

		internal Canvas Streaming;

		internal Path pelravel9;

		internal Path Front19;

		internal Path Front20;

		internal Path side_9;

		private bool _contentLoaded;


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

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent() {
			if (this._contentLoaded) {
				return;
			}
			this._contentLoaded = true;
			Uri resourceLocator = new Uri("/UC_Mystic_Light;component/animation_vga/uc_panel_6800_trio_nd_front.xaml", UriKind.Relative);
			Application.LoadComponent(this, resourceLocator);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IComponentConnector.Connect(int connectionId, object target) {
			switch (connectionId) {
				case 1:
					this.LayoutRoot = (Grid)target;
					return;
				case 2:
					this.BasicStyle = (Canvas)target;
					return;
				case 3:
					this.pelravel = (Path)target;
					return;
				case 4:
					this.Front1 = (Path)target;
					return;
				case 5:
					this.Front2 = (Path)target;
					return;
				case 6:
					this.side = (Path)target;
					return;
				case 7:
					this.Animation = (Grid)target;
					return;
				case 8:
					this.Rainbow = (Canvas)target;
					return;
				case 9:
					this.pelravel1 = (Path)target;
					return;
				case 10:
					this.Front3 = (Path)target;
					return;
				case 11:
					this.Front4 = (Path)target;
					return;
				case 12:
					this.side_0 = (Path)target;
					return;
				case 13:
					this.Magic = (Canvas)target;
					return;
				case 14:
					this.pelravel2 = (Path)target;
					return;
				case 15:
					this.Front5 = (Path)target;
					return;
				case 16:
					this.Front6 = (Path)target;
					return;
				case 17:
					this.side_1 = (Path)target;
					return;
				case 18:
					this.Patrolling = (Canvas)target;
					return;
				case 19:
					this.pelravel3 = (Path)target;
					return;
				case 20:
					this.Front7 = (Path)target;
					return;
				case 21:
					this.Front8 = (Path)target;
					return;
				case 22:
					this.side_2 = (Path)target;
					return;
				case 23:
					this.Lightning = (Canvas)target;
					return;
				case 24:
					this.pelravel4 = (Path)target;
					return;
				case 25:
					this.Front9 = (Path)target;
					return;
				case 26:
					this.Front10 = (Path)target;
					return;
				case 27:
					this.pelravel4_Copy = (Path)target;
					return;
				case 28:
					this.Front9_Copy = (Path)target;
					return;
				case 29:
					this.Front10_Copy = (Path)target;
					return;
				case 30:
					this.side_3 = (Path)target;
					return;
				case 31:
					this.side_3_Copy = (Path)target;
					return;
				case 32:
					this.Flowing = (Canvas)target;
					return;
				case 33:
					this.pelravel5 = (Path)target;
					return;
				case 34:
					this.Front11 = (Path)target;
					return;
				case 35:
					this.Front12 = (Path)target;
					return;
				case 36:
					this.side_4 = (Path)target;
					return;
				case 37:
					this.Flowing_R = (Canvas)target;
					return;
				case 38:
					this.pelravel6 = (Path)target;
					return;
				case 39:
					this.Front13 = (Path)target;
					return;
				case 40:
					this.Front14 = (Path)target;
					return;
				case 41:
					this.side_5 = (Path)target;
					return;
				case 42:
					this.Whirling = (Canvas)target;
					return;
				case 43:
					this.pelravel7 = (Path)target;
					return;
				case 44:
					this.Front15 = (Path)target;
					return;
				case 45:
					this.Front16 = (Path)target;
					return;
				case 46:
					this.side_6 = (Path)target;
					return;
				case 47:
					this.Whirling_R = (Canvas)target;
					return;
				case 48:
					this.pelravel8 = (Path)target;
					return;
				case 49:
					this.Front17 = (Path)target;
					return;
				case 50:
					this.Front18 = (Path)target;
					return;
				case 51:
					this.side_7 = (Path)target;
					return;
				case 52:
					this.FadeIn = (Canvas)target;
					return;
				case 53:
					this.Color1 = (Path)target;
					return;
				case 54:
					this.Color2 = (Path)target;
					return;
				case 55:
					this.side_8 = (Path)target;
					return;
				case 56:
					this.side_8_Copy = (Path)target;
					return;
				case 57:
					this.Streaming = (Canvas)target;
					return;
				case 58:
					this.pelravel9 = (Path)target;
					return;
				case 59:
					this.Front19 = (Path)target;
					return;
				case 60:
					this.Front20 = (Path)target;
					return;
				case 61:
					this.side_9 = (Path)target;
					return;
				default:
					this._contentLoaded = true;
					return;
			}
		}
	}
}
