/*
 * Sizes and places WPF windows relative to the system work area. TransferWindowSize scales a
 * requested size to the work-area height and returns it, applying it to the window if one is
 * given. TransferWindowPostion either centres a window or puts it at given coordinates.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace UC_Dynamic
{
    public static class C_ScreenView
    {
        internal static double ScreenDPI = 1.0;
        internal static double DisplayMulti = 0.798;
        //內部函式，僅在本Assembly裡可呼叫

        public static void InitScreenDPI(Window In_Window)
        {
            // PresentationSource.FromVisual needs a window that is already shown, or the chained
            // calls fail.
            ScreenDPI = PresentationSource.FromVisual(In_Window).CompositionTarget.TransformToDevice.M11;
        }

        public static Size TransferWindowSize(Window In_Window, double Width, double Height)
        {
            DisplayMulti = 0.95;
            // For example, a work-area height of 1080 and Height 2160 give 1080 / 2160 × 2160 ×
            // 0.95 = 1026.
            double TargetHeight = (SystemParameters.WorkArea.Height / 2160.0) * Height * DisplayMulti;
            // Width keeps the requested aspect ratio, so 3840 × 2160 gives 1026 × 16/9 ≈ 1824.
            double TargetWidth = TargetHeight * (Width / Height);

            if (TargetWidth > SystemParameters.WorkArea.Width)
            {
                // Both sides shrink by the same ratio so the aspect ratio is kept.
                double ScaleRatio = SystemParameters.WorkArea.Width / TargetWidth;
                TargetWidth *= ScaleRatio;
                TargetHeight = TargetWidth / (Width / Height);
            }

            if (In_Window != null)
            {
                In_Window.Width = TargetWidth;
                In_Window.Height = TargetHeight;
            }
            Size NewSize = new Size(TargetWidth, TargetHeight);
            return NewSize;
        }

        public static void TransferWindowPostion(Window In_Window, double In_Left, double In_Top)
        {
            if (In_Window != null)
            {
                In_Window.WindowStartupLocation = WindowStartupLocation.Manual;
                // Zero for both coordinates means centre the window.
                if (In_Left == 0 && In_Top == 0)
                {
                    // ActualWidth and ActualHeight are 0 until layout, so the requested Width and
                    // Height are used before the window is measured.
                    double TargetWidth = In_Window.ActualWidth > 0 ? In_Window.ActualWidth : In_Window.Width;
                    double TargetHeight = In_Window.ActualHeight > 0 ? In_Window.ActualHeight : In_Window.Height;
                    // Double.Equals treats NaN as equal to itself, so an unset size skips
                    // centring.
                    if (!TargetWidth.Equals(double.NaN) && !TargetHeight.Equals(double.NaN))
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
    }
}
