/*
 * Hosts a pop-up window that shows a stack of user controls kept in Class_Login._PopWindow_Stack,
 * with the top entry in Canvas_PopMain. The constructor sizes the window, subscribes to display
 * and location changes and starts a new stack holding only the given control. setUC pushes a
 * control and BackUC pops back to the previous one. Moving this window moves every window of the
 * same type or its owner's type to the position of DataCenter._W_RegisterPopContent. Close_Window
 * and CloseWindow close the window and put a fresh instance into DataCenter. A warning overlay is
 * hidden by a click but not by a drag.
 */
using ixleRex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace UC_Dynamic
{
    /// <summary>
    /// Description for W_RegisterPopContent.
    /// </summary>
    public partial class W_RegisterPopContent : Window
    {
        /// <summary>
        /// True while Window_Loaded aligns the window, so Window_LocationChanged does not propagate
        /// that move.
        /// </summary>
        private bool bActive = false;
        /// <summary>
        /// Set while the left button is down on the warning overlay; together with bMouseMove it
        /// tells a click from a drag.
        /// </summary>
        private bool bMouseLeftDown = false;
        private bool bMouseMove = false;

        /// <summary>
        /// Initializes a new instance of the W_RegisterPopContent class.
        /// </summary>
        public W_RegisterPopContent(UserControl uc, ref W_RegisterPopContent window)
        {
            C_Log.Print("New Mask");

            InitializeComponent();
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingsChanged);
            LocationChanged += new EventHandler(Window_LocationChanged);

            // Through the ref parameter, the caller's field refers to this instance before the
            // constructor returns, so handlers that read DataCenter._W_RegisterPopContent see the
            // new window.
            window = null;
            window = this;
            // 3264/1836 is a 16:9 ratio, which TransferWindowSize keeps while fitting the work
            // area.
            C_ScreenView.TransferWindowSize(window, 3264, 1836);
            window.Owner = System.Windows.Application.Current.Windows.OfType<Window>().FirstOrDefault();

            // Any earlier stack is replaced, so a new pop-up starts with only uc.
            Class_Login._PopWindow_Stack = new Stack<UserControl>();
            Class_Login._PopWindow_Stack.Push(uc);
        }

        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            C_ScreenView.TransferWindowSize(this, 3264, 1836);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Canvas_PopMain.Content = null;
            Canvas_ChildContent.Content = null;
            // Stack<T> enumerates from the most recent push, so First() is the top entry, the same
            // as Peek().
            Canvas_PopMain.Content = Class_Login._PopWindow_Stack.First();

            bActive = true;
            Window MainWindow = System.Windows.Application.Current.Windows.OfType<Window>().FirstOrDefault();
            if (MainWindow != null)
            {                
                // Aligns the instance held in DataCenter with the first application window.
                DataCenter._W_RegisterPopContent.Top = MainWindow.Top;
                DataCenter._W_RegisterPopContent.Left = MainWindow.Left;

                // Setting and clearing Topmost brings both windows to the front without leaving
                // either topmost.
                MainWindow.Topmost = true;
                MainWindow.Topmost = false;                
                Topmost = true;
                Topmost = false;                
            }
            bActive = false;
        }

        public void setUC(UserControl uc)
        {
            Class_Login._PopWindow_Stack.Push(uc);
            Canvas_PopMain.Content = Class_Login._PopWindow_Stack.First();
        }

        public void BackUC()
        {
            // Pop needs at least one entry and throws on an empty stack; FirstOrDefault then gives
            // null, which empties the canvas.
            Class_Login._PopWindow_Stack.Pop();
            Canvas_PopMain.Content = Class_Login._PopWindow_Stack.FirstOrDefault();
        }

        public void setWindowBackground(BitmapImage image)
        {
            ImageBrush newIB = new ImageBrush();
            newIB.ImageSource = image;
            Canvas_Main.Background = newIB;
        }

        private void Window_LocationChanged(object sender, EventArgs e)
        {
            // Skips moves that Window_Loaded makes itself.
            if (bActive == true) return;

            // Records that a press on the warning overlay turned into a drag.
            if (bMouseLeftDown == true) bMouseMove = true;
            foreach (Window x in System.Windows.Application.Current.Windows)
            {
                if (x.GetType().Name == DataCenter._W_RegisterPopContent.GetType().Name
                    || x.GetType().Name == DataCenter._W_RegisterPopContent.Owner.GetType().Name)
                {
                    x.Left = DataCenter._W_RegisterPopContent.Left;
                    x.Top = DataCenter._W_RegisterPopContent.Top;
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

        public void Close_Window()
        {
            // Sends the main-function command only while Popup_flag is set; the flag is cleared
            // either way.
            if (Class_Login.Popup_flag == true)
            {
                Class_Login.Send_CMD_GotoMainFunction();
            }
            Class_Login.Popup_flag = false;
            Close();

            // Puts a ready replacement into DataCenter. Its constructor pushes a blank control,
            // and Clear then removes it, so the stack stays empty until setUC.
            DataCenter._W_RegisterPopContent = new W_RegisterPopContent(new System.Windows.Controls.UserControl(), ref DataCenter._W_RegisterPopContent);
            Class_Login._PopWindow_Stack.Clear();
        }

        /// <summary>
        /// Acts only while Popup_flag is set. It makes Pop_Login visible again and, unlike
        /// Close_Window, leaves the flag unchanged.
        /// </summary>
        public void CloseWindow()
        {
            if (Class_Login.Popup_flag == true)
            {
                Class_Login._RegisterLogin.Pop_Login.Visibility = Visibility.Visible;
                Close();

                DataCenter._W_RegisterPopContent = new W_RegisterPopContent(new System.Windows.Controls.UserControl(), ref DataCenter._W_RegisterPopContent);
                Class_Login._PopWindow_Stack.Clear();
            }
        }

        private void Visible_Changed(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        #region Microsoft's Code

        /// <summary>
        /// The window handle exists from this point, so the message hook can be added here.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            if (source != null)
            {
                source.AddHook(WinProc);
            }
        }

        IntPtr WinProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                case Class_Login.WM_SYSCOMMAND:
                    // The four low bits of a WM_SYSCOMMAND wParam are used by the system, so they
                    // are masked off before the compare.
                    int command = LOWORD(wParam.ToInt32()) & 0xfff0;

                    // When the command equals Class_Login.SC_KEYMENU, the message is marked
                    // handled, so the default handling of that command is skipped.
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

        private void Warning_Close_Click(object sender, RoutedEventArgs e)
        {
            Warning_Main.Visibility = System.Windows.Visibility.Hidden;
            warning_text.Text = "";
        }

        private void Warning_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            bMouseLeftDown = true;
            DragMove();
        }

        private void Warning_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A press and release with no movement in between dismisses the overlay, and a drag
            // leaves it shown.
            if (bMouseMove == false)
                Warning_Main.Visibility = System.Windows.Visibility.Hidden;

            bMouseLeftDown = false;
            bMouseMove = false;
        }

        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // When the window is hidden, the overlay and the drag state are reset, so a later show
            // starts clean.
            if ((bool)e.NewValue == false)
            {
                Warning_Main.Visibility = System.Windows.Visibility.Hidden;
                bMouseLeftDown = false;
                bMouseMove = false;
            }
        }

        /// <summary>
        /// Shows the given text in the warning overlay above the current content.
        /// </summary>
        public void Show_Warning(string text)
        {
            warning_text.Text = text;
            Warning_Main.Visibility = System.Windows.Visibility.Visible;
        }

        public void Show_Pop()
        {
            ShowPop.Visibility = System.Windows.Visibility.Visible;
        }

        public void Hide_Pop()
        {
            ShowPop.Visibility = System.Windows.Visibility.Hidden;
        }

        #endregion End of Control Event
    }
}
