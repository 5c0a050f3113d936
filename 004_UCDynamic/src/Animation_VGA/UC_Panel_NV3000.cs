using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

namespace UC_Dynamic.Animation_VGA {
	public class UC_Panel_NV3000 : UserControl, IComponentConnector {
		internal Grid LayoutRoot;

		internal Image bg;

		private bool _contentLoaded;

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

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent() {
			if (this._contentLoaded) {
				return;
			}
			this._contentLoaded = true;
			Uri resourceLocator = new Uri("/UC_Mystic_Light;component/animation_vga/uc_panel_nv3000.xaml", UriKind.Relative);
			Application.LoadComponent(this, resourceLocator);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IComponentConnector.Connect(int connectionId, object target) {
			switch (connectionId) {
				case 1:
					this.LayoutRoot = (Grid)target;
					break;
				case 2:
					this.bg = (Image)target;
					break;
				default:
					this._contentLoaded = true;
					break;
			}
		}
	}
}
