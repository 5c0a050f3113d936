using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

namespace UC_Dynamic.Animation_VGA {
	public partial class UC_Panel_NV3000 : UserControl {

		public UC_Panel_NV3000(int series) {
			InitializeComponent();
			if (series == 3080) {
				bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_VGA/geforce-rtx-3080.png"));
				return;
			}
			if (series == 3090) {
				bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_VGA/geforce-rtx-3090.png"));
			}
		}
	}
}
