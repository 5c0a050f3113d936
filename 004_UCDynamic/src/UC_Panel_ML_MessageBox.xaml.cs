/*
 * Message box panel that hides itself when its back button is clicked; Collapsed also removes it
 * from layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace UC_Dynamic
{
    public partial class UC_Panel_ML_MessageBox : UserControl
    {
        public UC_Panel_ML_MessageBox()
        {
            InitializeComponent();
        }

        private void Button_Back_Click(object sender, RoutedEventArgs e)
        {
            this.Visibility = Visibility.Collapsed;
        }
    }
}
