/*
 * Shows a DRAM panel whose whole behaviour comes from its XAML markup, loaded by
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace UC_Dynamic.Animation_3rd
{
    public partial class UC_Panel_DRAM : UserControl
    {
        public UC_Panel_DRAM()
        {
            InitializeComponent();
        }       
    }
}
