/*
 * Code-behind for a panel that only loads its markup, with no logic of its own.
 */
using System.Windows.Controls;

namespace UC_Dynamic.Animation_MB {
    /// <summary>
    /// UC_Panel_7D49_2_A520M.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7D49_2_A520M : UserControl {
        public UC_Panel_7D49_2_A520M() {
            this.InitializeComponent();
        }
    }
}
