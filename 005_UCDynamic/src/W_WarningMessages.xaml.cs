using System.Windows;

namespace UC_Dynamic
{
    /// <summary>
    /// Warns that the selected updates restart the computer; ShowDialog returns true and IsYes is
    /// set when the user goes on.
    /// </summary>
    public partial class W_WarningMessages : Window
    {
        public bool IsYes;

        public W_WarningMessages()
        {
            InitializeComponent();
            NB_Support.C_Localization.ChangeToCurrentUILanguage(this);
        }

        private void Btn_Yes_Click(object sender, RoutedEventArgs e)
        {
            IsYes = true;
            DialogResult = true;
        }

        private void Btn_No_Click(object sender, RoutedEventArgs e)
        {
            IsYes = false;
            DialogResult = false;
        }
    }
}
