/*
 * Shows a warning dialog with the given text as soon as it is constructed; its close button closes
 * it. When display settings change, it resizes to an 800x450 ratio. When it moves, windows of its
 * type or its owner's type follow it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace UC_Dynamic
{
    /// <summary>
    /// Description for W_Warning.
    /// </summary>
    public partial class W_Warning : Window
    {
        /// <summary>
        /// Initializes a new instance of the W_Warning class.
        /// </summary>
        public W_Warning(string text)
        {
            InitializeComponent();

            // The text is set before Show, so the dialog never appears empty.
            warning_text.Text = text;

            // The owner is the first other window the application opened, if any. WindowStartupLocation
            // in the XAML centers the dialog on that owner.
            Owner = System.Windows.Application.Current.Windows.OfType<Window>().FirstOrDefault(w => w != this);

            // Constructing the dialog also shows it, without modal blocking, so callers don't call
            // Show themselves.
            this.Show();
        }

        #region Screen size change event

        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            // 800/450 is 16:9; TransferWindowSize scales that to the work area.
            C_ScreenView.TransferWindowSize(this, 800, 450);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Setting and clearing Topmost brings the dialog to the front without keeping it above
            // other windows.
            Topmost = true;
            Topmost = false;
        }

        private void Window_LocationChanged(object sender, EventArgs e)
        {
            foreach (Window x in System.Windows.Application.Current.Windows)
            {
                // Owner can be null, and then only warning windows are moved.
                if (x.GetType().Name == this.GetType().Name
                    || (Owner != null && x.GetType().Name == Owner.GetType().Name))
                {
                    x.Top = Top;
                    x.Left = Left;
                }
            }
        }

        #endregion

        #region Microsoft's Code

        IntPtr WinProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                case Class_Login.WM_SYSCOMMAND:
                    // The four low bits of a WM_SYSCOMMAND wParam are reserved for the system, so
                    // only the remaining bits are compared with SC_KEYMENU.
                    int command = LOWORD(wParam.ToInt32()) & 0xfff0;

                    handled = (command == Class_Login.SC_KEYMENU);
                    break;
                default:
                    break;
            }
            return new IntPtr(1);
        }

        static int LOWORD(int n)
        {
            return n & 0xffff;
        }

        #endregion End of Microsoft's Code

        #region Control Event

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #endregion End of Control Event
    }
}
