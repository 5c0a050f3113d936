/*
 * Handles the add-product button by creating a new help control and a registration pop-up window
 * that hosts it, storing both in shared DataCenter fields and then showing the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using ixleRex;

namespace UC_Dynamic
{
    /// <summary>
    /// UC_Device_Add_Component.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Device_Add_Component : UserControl
    {
        public UC_Device_Add_Component()
        {
            InitializeComponent();
        }

        private void Add_New_Product_Click(object sender, RoutedEventArgs e)
        {
            DataCenter._Product_Registration_Help = new UC_Product_Registration_Help();
            // The window receives the help control plus a reference to the very DataCenter field
            // it is being assigned to.
            DataCenter._W_RegisterPopContent = new W_RegisterPopContent(DataCenter._Product_Registration_Help, ref (DataCenter._W_RegisterPopContent));
            DataCenter._W_RegisterPopContent.Show();
        }
    }
}
