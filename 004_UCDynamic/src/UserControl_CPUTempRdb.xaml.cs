using System.Windows;
using System.Windows.Controls;

namespace UC_Dynamic
{
    /// <summary>
    /// One of the round markers over the CPU-temperature colour bar; the focused one shows a dot.
    /// The owner handles MouseLeftButtonUp and keeps the focus exclusive.
    /// </summary>
    public partial class UserControl_CPUTempRdb : UserControl
    {
        public UserControl_CPUTempRdb(bool focus)
        {
            InitializeComponent();
            SetFocus(focus);
        }

        public void SetFocus(bool focus)
        {
            Dot.Visibility = focus ? Visibility.Visible : Visibility.Hidden;
        }
    }
}
