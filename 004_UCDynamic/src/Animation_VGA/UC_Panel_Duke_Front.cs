using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace UC_Dynamic.Animation_VGA {
	public partial class UC_Panel_Duke_Front : UserControl {

		public UC_Panel_Duke_Front() {
			this.InitializeComponent();
		}
	}
}
