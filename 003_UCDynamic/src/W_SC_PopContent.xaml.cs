/*
 * Hosts a pop-up window that registers itself as Class_Login._W_PopContent, and every handler acts
 * on that field. The constructor sizes it to a 3264x1836 ratio and takes the active window as
 * owner. When loaded, the window moves to the first application window's position. Later moves
 * drag along windows of its own or its owner's type and make them topmost.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace UC_Dynamic
{
    /// <summary>
    /// Description for W_SC_PopContent.
    /// </summary>
    public partial class W_SC_PopContent : Window
    {
        /// <summary>
        /// True while Window_Loaded aligns the window, so Window_LocationChanged does not react to
        /// that move.
        /// </summary>
        private bool bActive = false;
        internal bool bApplyYesNo = false;

        /// <summary>
        /// Initializes a new instance of the W_SC_PopContent class.
        /// </summary>
        public W_SC_PopContent()
        {
            InitializeComponent();

            Class_Login._W_PopContent = null;
            // Handlers use this static field and not this, so they act on the most recently
            // constructed instance.
            Class_Login._W_PopContent = this;
            C_ScreenView.TransferWindowSize(Class_Login._W_PopContent, 3264, 1836);
            // Owner stays null when no window is active; Window_LocationChanged checks for that.
            Class_Login._W_PopContent.Owner = System.Windows.Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);

            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingsChanged); LocationChanged += new EventHandler(Window_LocationChanged);            
        }

        internal void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            C_ScreenView.TransferWindowSize(Class_Login._W_PopContent, 3264, 1836);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bActive = true;
            Window MainWindow = System.Windows.Application.Current.Windows.OfType<Window>().FirstOrDefault();
            if (MainWindow != null)
            {                
                // Takes the first application window's position; bActive keeps this from moving
                // the matched windows.
                Class_Login._W_PopContent.Top = MainWindow.Top;
                Class_Login._W_PopContent.Left = MainWindow.Left;

                // Toggling Topmost brings both windows forward without leaving them topmost.
                MainWindow.Topmost = true;
                MainWindow.Topmost = false;
                Topmost = true;
                Topmost = false;
            }
            bActive = false;
        }

        private void Window_LocationChanged(object sender, EventArgs e)
        {
            if (bActive == true) return;

            foreach (Window x in System.Windows.Application.Current.Windows)
            {
                // Matches by type name, so every open instance of this type and of the owner's
                // type moves together.
                if (x.GetType().Name == Class_Login._W_PopContent.GetType().Name
                    || (Class_Login._W_PopContent.Owner != null && x.GetType().Name == Class_Login._W_PopContent.Owner.GetType().Name))
                {
                    x.Left = Class_Login._W_PopContent.Left;
                    x.Top = Class_Login._W_PopContent.Top;

                    // Unlike the toggle in Window_Loaded, this leaves each matched window topmost.
                    x.Topmost = true;
                }
            }
        }

        #region Control Event

        private void ThumbTop_Move(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        #region Microsoft's Code

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            if (source != null)
            {
                // The hook lets WinProc see window messages before WPF handles them.
                source.AddHook(WinProc);
            }
        }

        IntPtr WinProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                case Class_Login.WM_SYSCOMMAND:
                    // Drops the four low bits the system uses in WM_SYSCOMMAND before comparing
                    // with SC_KEYMENU.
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

        private void ClosePopWindow()
        {
            // Hides the message canvas before the window closes.
            cv_SC_Message.Visibility = Visibility.Hidden;
            Close();
        }

        #endregion End of Control Event
    }
}
