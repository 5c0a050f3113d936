using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Interop;
using System.Windows.Media.Effects;

namespace UC_Dynamic
{
    #region The C_ScreenView Class Definition <<=========

    public static class C_ScreenView
    {
        /// <summary>
        /// Scale factor from device-independent units to device pixels; stays 1 until InitScreenDPI
        /// runs.
        /// </summary>
        internal static Double ScreenDPI = 1;
        internal static Double DisplayMulti = 0.798;

        /// <summary>
        /// Call once the window has a presentation source (it has been shown), since FromVisual
        /// needs one; M11 is the horizontal factor, e.g. 1.5 at 144 DPI.
        /// </summary>
        public static void InitScreenDPI(Window In_Window)
        {
            ScreenDPI = PresentationSource.FromVisual(In_Window).CompositionTarget.TransformToDevice.M11;
        }

        /// <summary>
        /// Transfer the window size to fix the screen.
        /// </summary>
        /// <param name="In_window">The window you want to transfor.</param>
        public static Size TransferWindowSize(Window In_Window, Double Width, Double Height)
        {
            // Each call resets DisplayMulti to 0.95, so its initial 0.798 only matters to code
            // that reads it before any call.
            DisplayMulti = 0.95;
            // Height is scaled against a 2160-pixel reference, e.g. work area 1040 and Height 2160
            // give 1040 × 0.95 = 988; a 3840-wide design then gets 988 × 16/9 ≈ 1756.
            Double Actual_Height = (SystemParameters.WorkArea.Height / 2160) * Height * DisplayMulti;
            Double Actual_Width = Actual_Height * (Width / Height);
            // When too wide, the width is clamped to the work area width and the height recomputed
            // to keep the aspect ratio.
            if (Actual_Width > SystemParameters.WorkArea.Width)
            {
                Double Compresseder = SystemParameters.WorkArea.Width / Actual_Width;
                Actual_Width = Actual_Width * Compresseder;
                Actual_Height = Actual_Width / (Width / Height);
            }
            // A null window is allowed; only the computed size is returned.
            if (In_Window != null)
            {
                In_Window.Width = Actual_Width;
                In_Window.Height = Actual_Height;
            }
            return new Size(Actual_Width, Actual_Height);
        }

        /// <summary>
        /// set the window center to the current screen , if the In_Left and In_Top is 0,0 
        /// </summary>
        /// <param name="In_Window">TargetWindow</param>
        /// <param name="In_Left">Left position</param>
        /// <param name="In_Top">top position</param>
        public static void TransferWindowPostion(Window In_Window, Double In_Left = 0, Double In_Top = 0)
        {


            if (In_Window != null)
            {
                In_Window.WindowStartupLocation = WindowStartupLocation.Manual;
                // (0,0) means "center", so a window cannot be placed at the origin this way.
                if ((In_Left == 0) && (In_Top == 0))
                {
                    // ActualWidth is 0 before layout, so fall back to Width; an unset Width is NaN
                    // and centering is then skipped.
                    Double Center_Width = (In_Window.ActualWidth > 0) ? In_Window.ActualWidth : In_Window.Width;
                    Double Center_Height = (In_Window.ActualHeight > 0) ? In_Window.ActualHeight : In_Window.Height;
                    if ((!double.IsNaN(Center_Width)) && (!double.IsNaN(Center_Height)))
                    {
                        In_Window.Left = (System.Windows.SystemParameters.WorkArea.Width - Center_Width) / 2;
                        In_Window.Top = (System.Windows.SystemParameters.WorkArea.Height - Center_Height) / 2;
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
    #endregion The C_ScreenView Class Definition <<=========

}
