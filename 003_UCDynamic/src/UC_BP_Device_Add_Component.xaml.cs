/*
 * Shows an add-product tile; a click creates a new help page and a new registration pop-up window
 * holding it, stores both in DataCenter and shows the window.
 */
using System.Windows;
using System.Windows.Controls;

namespace UC_Dynamic
{
    /// <summary>
    /// Interaction logic for UC_BP_Device_Add_Component.xaml
    /// </summary>
    public partial class UC_BP_Device_Add_Component : UserControl
    {
        public UC_BP_Device_Add_Component()
        {
            InitializeComponent();
        }

        private void Add_New_Product_Click(object sender, RoutedEventArgs e)
        {
            DataCenter._Product_Registration_Help = new UC_Product_Registration_Help();
            // The window receives a reference to the same DataCenter field it is assigned to.
            DataCenter._W_RegisterPopContent = new W_RegisterPopContent(DataCenter._Product_Registration_Help, ref DataCenter._W_RegisterPopContent);
            DataCenter._W_RegisterPopContent.Show();
        }
    }
}
