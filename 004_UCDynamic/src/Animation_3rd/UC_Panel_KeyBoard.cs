/*
 * Hosts a keyboard panel defined entirely in XAML; the constructor only loads that markup, and
 * nothing else happens here.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace UC_Dynamic.Animation_3rd
{
	/// <summary>
	/// UC_Panel_KeyBoard.xaml 的互動邏輯
	/// </summary>
	public partial class UC_Panel_KeyBoard : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
	{
        public UC_Panel_KeyBoard()
		{
			this.InitializeComponent();
		}
    }
}
