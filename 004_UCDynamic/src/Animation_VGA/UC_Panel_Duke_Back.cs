using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace UC_Dynamic.Animation_VGA {
	public class UC_Panel_Duke_Back : UserControl, IComponentConnector {
		internal Grid LayoutRoot;

		internal Canvas duke_back;

		private bool _contentLoaded;

		public UC_Panel_Duke_Back() {
			this.InitializeComponent();
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent() {
			if (this._contentLoaded) {
				return;
			}
			this._contentLoaded = true;
			Uri resourceLocator = new Uri("/UC_Mystic_Light;component/animation_vga/uc_panel_duke_back.xaml", UriKind.Relative);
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
					this.duke_back = (Canvas)target;
					break;
				default:
					this._contentLoaded = true;
					break;
			}
		}
	}
}
