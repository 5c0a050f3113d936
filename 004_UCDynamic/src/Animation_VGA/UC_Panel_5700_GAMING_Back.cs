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
	public class UC_Panel_5700_GAMING_Back : UserControl, IComponentConnector {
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

		internal Grid LayoutRoot;

		internal Path Keep;

		internal Path Path_all;

		internal Grid Animation;

		internal Path Magic;

		internal Path Rainbow;

		internal Path FadeIn1;

		internal Path FadeIn2;

		internal Path ColorShift;

		private bool _contentLoaded;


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

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent() {
			if (this._contentLoaded) {
				return;
			}
			this._contentLoaded = true;
			Uri resourceLocator = new Uri("/UC_Mystic_Light;component/animation_vga/uc_panel_5700_gaming_back.xaml", UriKind.Relative);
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
					this.Keep = (Path)target;
					return;
				case 3:
					this.Path_all = (Path)target;
					return;
				case 4:
					this.Animation = (Grid)target;
					return;
				case 5:
					this.Magic = (Path)target;
					return;
				case 6:
					this.Rainbow = (Path)target;
					return;
				case 7:
					this.FadeIn1 = (Path)target;
					return;
				case 8:
					this.FadeIn2 = (Path)target;
					return;
				case 9:
					this.ColorShift = (Path)target;
					return;
				default:
					this._contentLoaded = true;
					return;
			}
		}
	}
}
