/*
 * Builds the B360M panel user control; InitializeComponent creates the path its animation half
 * restyles.
 */
using System.Windows;
using System.Windows.Controls;

namespace UC_Dynamic.Animation_MB
{
    public partial class UC_Panel_7B53_1_B360M : System.Windows.Controls.UserControl
    {
        public UC_Panel_7B53_1_B360M()
        {
            this.InitializeComponent();
        } //UC_Panel_7B53_1_B360M().
    } //class UC_Panel_7B53_1_B360M.
} //namespace UC_Dynamic.Animation_MB.
