/*
 * Code-behind half of a WPF user control whose layout comes from its paired XAML markup; the class
 * adds no behaviour beyond loading that markup.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;
using System.Windows.Shell;


namespace UC_Dynamic.Animation_MB {
    /// <summary>
    /// UC_Panel_7C56_2_B550
    /// </summary>
    public partial class UC_Panel_7C56_2_B550 : System.Windows.Controls.UserControl {
        
        public UC_Panel_7C56_2_B550()
        {
            // Builds the markup-defined content, so it must run before any element named in the
            // XAML is used.
            InitializeComponent();
        }
    }
}
