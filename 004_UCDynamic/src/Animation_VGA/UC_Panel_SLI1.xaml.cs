/*
 * A user control with no logic of its own; the constructor only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.Windows.Ink;
using System.Windows.Media.Effects;

namespace UC_Dynamic.Animation_VGA
{
    public partial class UC_Panel_SLI1 : UserControl
    {
        public UC_Panel_SLI1()
        {
            this.InitializeComponent();
        }
    }
}
