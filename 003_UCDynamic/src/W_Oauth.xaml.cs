/*
 * Hosts a user control in a borderless pop-up window owned by whichever application window was
 * active when it was created. The constructor stores the control, sizes the window through
 * C_ScreenView and passes the new instance back through the ref parameter. Window_Loaded then
 * places the control into Canvas_PopMain. Dragging the top thumb moves the window, and
 * LocationChanged moves every window with the same type name or the owner's type name to the same
 * position. WinProc filters system commands, marking the keyboard-menu command as handled.
 */
#region Namespace
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Runtime;
using System.Runtime.Serialization.Json;
using System.ComponentModel;

using ixleRex;
using System.Data.SQLite;

using Image = System.Windows.Controls.Image;
using Path = System.IO.Path;
using TextBox = System.Windows.Controls.TextBox;
#endregion

namespace UC_Dynamic
{
    /// <summary>
    /// Interaction logic for W_Oauth.xaml
    /// </summary>
    public partial class W_Oauth : Window
    {
        UserControl g_Usercontrol = null;

        /// <summary>
        /// The caller's variable is assigned inside the constructor through the ref parameter.
        /// SingleOrDefault gives a null owner when no window is active and throws if more than one
        /// reports IsActive.
        /// </summary>
        public W_Oauth(UserControl uc, ref W_Oauth window)
        {
            InitializeComponent();
            window = null;
            window = this;
            C_ScreenView.TransferWindowSize(window, 0, 0);
            window.Owner = System.Windows.Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);
            g_Usercontrol = uc;
        }

        //*************************************************
        //*************************************************
        //* Window Event
        //*************************************************
        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            C_ScreenView.TransferWindowSize(this, 0, 0);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Setting Topmost and then clearing it brings the window to the front without leaving
            // it always on top.
            Topmost = true;
            Topmost = false;
            // Both hosts are cleared before the stored control is placed, so Canvas_ChildContent
            // starts empty.
            Canvas_PopMain.Content = null;
            Canvas_ChildContent.Content = null;
            Canvas_PopMain.Content = g_Usercontrol;
        }

        private void Window_LocationChanged(object sender, EventArgs e)
        {
            foreach (Window item in System.Windows.Application.Current.Windows)
            {
                // Matching by type name moves this window, any other W_Oauth and every window of
                // the owner's type, which keeps the owner under the dragged pop-up.
                if (item.GetType().Name == this.GetType().Name || (this.Owner != null && item.GetType().Name == this.Owner.GetType().Name))
                {
                    item.Top = this.Top;
                    item.Left = this.Left;
                }
            }
        }

        #region System Command Hook
        private IntPtr WinProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                case Class_Login.WM_SYSCOMMAND:
                    // Only the low word is taken, and its low four bits are masked off because
                    // Windows uses those bits internally. For example, wParam 0xF101 gives 0xF100.
                    int command = LOWORD(wParam.ToInt32()) & 0xFFF0;
                    handled = command == Class_Login.SC_KEYMENU;
                    break;
                default:
                    break;
            }
            return new IntPtr(1);
        }
        private static int LOWORD(int n)
        {
            return n & 0xffff;
        }
        #endregion

        #region UI
        /// <summary>
        /// DragMove throws unless the left mouse button is down, so this handler must stay attached
        /// to a left-button press event.
        /// </summary>
        private void ThumbTop_Move(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }
        #endregion

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
    }
}
