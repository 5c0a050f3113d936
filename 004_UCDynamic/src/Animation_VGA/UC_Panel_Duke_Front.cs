using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace UC_Dynamic.Animation_VGA {
	public class UC_Panel_Duke_Front : UserControl, IComponentConnector {
		internal Grid LayoutRoot;

		internal Canvas duke_front;

		private bool _contentLoaded;

		public UC_Panel_Duke_Front() {
			this.InitializeComponent();
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent() {
			if (this._contentLoaded) {
				return;
			}
			this._contentLoaded = true;
			Uri resourceLocator = new Uri("/UC_Mystic_Light;component/animation_vga/uc_panel_duke_front.xaml", UriKind.Relative);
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
					this.duke_front = (Canvas)target;
					break;
				default:
					this._contentLoaded = true;
					break;
			}
		}
	}
}
