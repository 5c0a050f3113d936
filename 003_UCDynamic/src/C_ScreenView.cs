/*
 * Sizes and places WPF windows against the primary work area and keeps screen-scaling values.
 * TransferWindowSize scales a design size to the work-area height, clamps it to the work-area
 * width and keeps the aspect ratio. TransferWindowPostion then uses given coordinates or centers
 * the window. InitScreenDPI stores a shown window's device scale.
 */
using ixleRex;
using System.Windows;

namespace UC_Dynamic
{
    public static class C_ScreenView
    {
        #region Variable

        /// <summary>
        /// Device pixels per device-independent unit; stays 1 until InitScreenDPI runs.
        /// </summary>
        internal static double ScreenDPI = 1;
        /// <summary>
        /// TransferWindowSize overwrites this with 0.95 before every use.
        /// </summary>
        internal static double DisplayMulti = 0.798;
        
        #endregion

        #region Function

        public static void InitScreenDPI(Window In_Window)
        {
            // M11 is the horizontal scale, e.g. 1.25 at 120 DPI; the window must already be
            // connected to a presentation source.
            ScreenDPI = PresentationSource.FromVisual(In_Window).CompositionTarget.TransformToDevice.M11;
        }

        public static Size TransferWindowSize(Window In_Window, double Width, double Height)
        {
            DisplayMulti = 0.95;
            // Example: work area 1040 high and design 3264x1836 give 1040/2160*1836*0.95 ≈ 839.8
            // high, then 839.8*3264/1836 ≈ 1493 wide.
            double new_h = SystemParameters.WorkArea.Height / 2160 * Height * DisplayMulti;
            double new_w = new_h * (Width / Height);
            if (new_w > SystemParameters.WorkArea.Width)
            {
                // If the window is too wide, its width becomes exactly the work-area width and its
                // height is recomputed from the same ratio.
                double new_multiper = SystemParameters.WorkArea.Width / new_w;
                new_w = new_w * new_multiper;
                new_h = new_w / (Width / Height);
            }

            if (In_Window != null)
            {
                In_Window.Width = new_w;
                In_Window.Height = new_h;
            }

            return new Size(new_w, new_h);
        }

        public static void TransferWindowPostion(Window In_Window, double In_Left, double In_Top)
        {
            if (In_Window != null)
            {
                In_Window.WindowStartupLocation = WindowStartupLocation.Manual;
                // Passing (0, 0) means "center in the work area" rather than the top-left corner.
                // Centering uses ActualWidth and ActualHeight once measured, and the requested
                // Width and Height before that (the actual size is 0 until layout).
                if (In_Left == 0 && In_Top == 0)
                {
                    double TargetWidth = In_Window.ActualWidth > 0 ? In_Window.ActualWidth : In_Window.Width;
                    double TargetHeight = In_Window.ActualHeight > 0 ? In_Window.ActualHeight : In_Window.Height;
                    // Width stays NaN when no size was ever set, and then the window is not moved.
                    if (double.IsNaN(TargetWidth) == false && double.IsNaN(TargetHeight) == false)
                    {
                        In_Window.Left = (SystemParameters.WorkArea.Width - TargetWidth) / 2;
                        In_Window.Top = (SystemParameters.WorkArea.Height - TargetHeight) / 2;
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
