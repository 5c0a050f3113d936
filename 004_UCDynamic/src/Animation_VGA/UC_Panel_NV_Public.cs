using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;

namespace UC_Dynamic.Animation_VGA {
	public partial class UC_Panel_NV_Public : UserControl {
		private Style StyleResource;

		private int SleepTime = 10;

		private string[] ItemStylesName = new string[] {
			"Animation_Off",
			"Animation_NoAnimation",
			"Animation_Breathing",
			"Animation_Flashing",
			"Animation_Doubleflashing",
			"Animation_Random",
			"Animations_Default"
		};

		public UC_Panel_NV_Public() {
			this.InitializeComponent();
		}


		public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue) {
			this.StyleResource = (base.TryFindResource(this.ItemStylesName[In_StyleIndex]) as Style);
			byte b = byte.MaxValue;
			if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0) {
				b = 0;
			}
			this.Path.Tag = "Stop";
			Thread.Sleep(this.SleepTime);
			if (this.ItemStylesName[In_StyleIndex].Equals("Animations_Default")) {
				this.StyleResource = (base.TryFindResource("Animation_NoAnimation") as Style);
				this.Path.Fill = new SolidColorBrush(Color.FromArgb(b, 69, 200, 0));
			} else {
				this.Path.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
			}
			if (this.StyleResource != null) {
				this.Path.Style = this.StyleResource;
				this.Path.Tag = "Start";
			}
		}
	}
}
