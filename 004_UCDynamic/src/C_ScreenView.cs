/*
 * Sizes and places WPF windows against the desktop work area, and records a window's device scale
 * factor. TransferWindowSize scales a design size to the work area and applies it.
 * TransferWindowPostion then either centers the window using that size or moves it to given
 * coordinates.
 */
using System.Windows;
using System.Windows.Media;

namespace UC_Dynamic
{
    public static class C_ScreenView
    {
        internal static double ScreenDPI = 1.00;

        /// <summary>
        /// 初始化屏幕DPI
        /// </summary>
        /// <param name="In_Window">窗体对象</param>
        public static void InitScreenDPI(Window In_Window)
        {
            // The window needs a presentation source already (for example once shown), otherwise
            // FromVisual gives null. M11 is the horizontal scale, e.g. 1.5 at 144 DPI.
            ScreenDPI = PresentationSource.FromVisual(In_Window).CompositionTarget.TransformToDevice.M11;
        }

        #region MyRegion

        internal static double DisplayMulti = 0.798;

        /// <summary>
        /// UHD窗体等比例缩放
        /// </summary>
        /// <param name="In_Window">窗体对象</param>
        /// <param name="Width">标准宽度</param>
        /// <param name="Height">标准高度</param>
        public static Size TransferWindowSize(Window In_Window, double Width, double Height)
        {
            DisplayMulti = 0.95;
            //***********************
            //Fixed custom window size
            //***********************
            double temp_Width = (SystemParameters.WorkArea.Height / 2160) * Height * DisplayMulti;
            // temp_Width holds the scaled height and temp_Height the width at the design ratio. A
            // 1080-high work area with a 1600x1000 design gives 1080/2160*1000*0.95 = 475 high and
            // 475*1.6 = 760 wide.
            double temp_Height = temp_Width * (Width / Height);

            //reset window width
            if (temp_Height > SystemParameters.WorkArea.Width)
            {
                // If that width exceeds the work area, both sides shrink by one factor, so the
                // width fits exactly and the ratio is kept.
                double differenceValue = SystemParameters.WorkArea.Width / temp_Height;

                temp_Height = temp_Height * differenceValue;
                temp_Width = temp_Height / (Width / Height);
            }

            if (In_Window != null)
            {
                In_Window.Width = temp_Height;
                In_Window.Height = temp_Width;
            }

            return new Size(temp_Height, temp_Width);
        }

        /// <summary>
        /// 窗体定位
        /// </summary>
        /// <param name="In_Window">窗体对象</param>
        /// <param name="In_Left">位置：Left</param>
        /// <param name="In_Top">位置：Top</param>
        public static void TransferWindowPostion(Window In_Window, double In_Left, double In_Top)
        {
            if (In_Window != null)
            {
                In_Window.WindowStartupLocation = WindowStartupLocation.Manual;

                // Zero for both coordinates means center in the work area. A 760x475 window in a
                // 1920x1040 area gets Left 580 and Top 282.5.
                if (In_Left == 0 && In_Top == 0)
                {
                    // ActualWidth and ActualHeight are 0 until layout, so the requested Width and
                    // Height are used before the window is measured.
                    double temp_W = In_Window.ActualWidth > 0 ? In_Window.ActualWidth : In_Window.Width;
                    double temp_H = In_Window.ActualHeight > 0 ? In_Window.ActualHeight : In_Window.Height;
                    if (!double.IsNaN(temp_W) && !double.IsNaN(temp_H))
                    {
                        In_Window.Left = (SystemParameters.WorkArea.Width - temp_W) / 2;
                        In_Window.Top = (SystemParameters.WorkArea.Height - temp_H) / 2;
                    }
                }
                else
                {
                    In_Window.Left = In_Left;
                    In_Window.Top = In_Top;
                }
            }
        }

        #endregion
    }
}
