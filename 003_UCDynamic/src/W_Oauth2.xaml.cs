using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace UC_Dynamic
{
    /// <summary>
    /// Description for W_Oauth2.
    /// </summary>
    public partial class W_Oauth2 : Window
    {
        UserControl g_Usercontrol;

        /// <summary>
        /// Initializes a new instance of the W_Oauth2 class.
        /// </summary>
        public W_Oauth2(UserControl uc, ref W_Oauth2 window)
        {
            // The ref parameter is assigned inside the constructor, so the caller's field already
            // points at this window before the constructor returns.
            InitializeComponent();

            window = null;
            window = this;
            // The 1300 x 1566 design size is scaled to the screen work area. The XAML Viewbox
            // stretches the fixed-size canvas to fit whatever size results.
            C_ScreenView.TransferWindowSize(window, 1300, 1566);
            // The owner is whichever window is active at construction time. With no active window,
            // Owner stays null.
            window.Owner = System.Windows.Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);

            g_Usercontrol = uc;
        }

        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            C_ScreenView.TransferWindowSize(this, 1300, 1566);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Setting Topmost to true and then false raises the window to the front without
            // leaving it pinned above other applications.
            Topmost = true;
            Topmost = false;

            Canvas_PopMain.Content = null;
            Canvas_ChildContent.Content = null;
            // Only the main slot gets the supplied control. The child slot is cleared so nothing
            // left over from earlier content overlaps it.
            Canvas_PopMain.Content = g_Usercontrol;
        }

        private void Window_LocationChanged(object sender, EventArgs e)
        {
            // Every open window whose type name matches this window or its owner is moved to this
            // window's position, so the pop-up and its owner travel together. Owner may be
            // null, and then only this window's type name is matched.
            foreach (Window x in System.Windows.Application.Current.Windows)
            {
                if (x.GetType().Name == this.GetType().Name
                    || (Owner != null && x.GetType().Name == Owner.GetType().Name))
                {
                    x.Top = Top;
                    x.Left = Left;
                }
            }
        }

        #region Microsoft's Code

        IntPtr WinProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                // The low four bits of the SC_ value are used internally by Windows, so they are
                // masked off before comparing.
                case Class_Login.WM_SYSCOMMAND:
                    int command = LOWORD(wParam.ToInt32()) & 0xfff0;

                    // 0xF100 is SC_KEYMENU. Marking it handled suppresses the Alt/F10 system menu,
                    // which this borderless window does not have.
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

        private void ThumbTop_Move(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        #endregion End of Control Event
    }
}
