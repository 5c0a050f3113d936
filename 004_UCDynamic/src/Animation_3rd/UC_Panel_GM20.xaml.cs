/*
 * Panel whose content comes wholly from its XAML; the code-behind only loads that markup when
 * constructed.
 */
using System.Windows;
using System.Windows.Controls;


namespace UC_Dynamic.Animation_3rd
{
    /// <summary>
    /// Interaction logic for UC_Panel_GM20.xaml
    /// </summary>
    public partial class UC_Panel_GM20 : System.Windows.Controls.UserControl
    {

        public UC_Panel_GM20()
        {
            this.InitializeComponent();
        }

	}
}
