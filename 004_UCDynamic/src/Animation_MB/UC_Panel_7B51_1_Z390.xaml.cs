/*
 * Builds the Z390 panel user control; the partial class's other half adds the style-effect method
 * that restyles the named paths.
 */
using System.Windows;
using System.Windows.Controls;

namespace UC_Dynamic.Animation_MB
{
    public partial class UC_Panel_7B51_1_Z390 : System.Windows.Controls.UserControl
    {
        public UC_Panel_7B51_1_Z390()
        {
            this.InitializeComponent();
        }
    } //class UC_Panel_7B51_1_Z390.
} //namespace UC_Dynamic.Animation_MB.
