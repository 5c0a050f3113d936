/*
 * Code-behind for a style combo-box panel that only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace UC_Dynamic
{
    /// <summary>
    /// UC_Panel_StyleComboBox.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_StyleComboBox : UserControl
    {
        public UC_Panel_StyleComboBox()
        {
            InitializeComponent();
        }
    }
}
