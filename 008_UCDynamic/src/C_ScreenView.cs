using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace UC_Dynamic;
/// <summary>
/// 螢幕顯示類別
/// </summary>
public static class C_ScreenView
{
   /// <summary>
   /// S2.Y1.WPF專案 Window界面初始化完成以後用，設定螢幕相關縮放
   /// </summary>
   /// <param name="In_Window"></param>
   public static void InitScreenDPI(Window In_Window)
   {
      // M11 is the horizontal device scale; this needs the window to have a presentation source,
      // i.e. be shown.
      ScreenDPI = PresentationSource.FromVisual(In_Window).CompositionTarget.TransformToDevice.M11;
   }

   /// <summary>
   /// S2.Y2.WPF專案 視窗尺寸調整
   /// </summary>
   /// <param name="In_Window"></param>
   /// <param name="Width"></param>
   /// <param name="Height"></param>
   public static Size TransferWindowSize(Window In_Window, double Width, double Height)
   {
      // This overwrites the field's initial 0.798 on every call, so sizing always uses 0.95.
      DisplayMulti = 0.95;
      // Height is scaled as if the design targets a 2160-unit-high work area, then shrunk by
      // DisplayMulti. Example: work area 1040, Height 1000 gives 1040/2160*1000*0.95 ≈ 457.4.
      double H = SystemParameters.WorkArea.Height / 2160 * Height * DisplayMulti;
      // Width follows from height so the requested aspect ratio is kept.
      double W = H * (Width / Height);
      if (W > SystemParameters.WorkArea.Width)
      {
         // If the width would overflow the work area, both sides shrink by the same factor so the
         // ratio is still kept.
         double Multi = SystemParameters.WorkArea.Width / W;
         W = W * Multi;
         H = W / (Width / Height);
      }
      if (In_Window is not null)
      {
         In_Window.Width = W;
         In_Window.Height = H;
      }
      return new Size(W, H);
   }

   /// <summary>
   /// S2.Y3.WPF專案 視窗置中顯示
   /// </summary>
   /// <param name="In_Window"></param>
   /// <param name="In_Left"></param>
   /// <param name="In_Top"></param>
   public static void TransferWindowPostion(Window In_Window, double In_Left = 0, double In_Top = 0)
   {

      if (In_Window is not null)
      {
         In_Window.WindowStartupLocation = WindowStartupLocation.Manual;
         // Both zero means centre; so an explicit request for (0,0) also centres rather than
         // placing at the corner.
         if (In_Left == 0 && In_Top == 0)
         {
            // ActualWidth and ActualHeight are 0 until layout, so the requested Width and Height
            // are used before the window is measured.
            double W = In_Window.ActualWidth > 0 ? In_Window.ActualWidth : In_Window.Width;
            double H = In_Window.ActualHeight > 0 ? In_Window.ActualHeight : In_Window.Height;
            if (!double.IsNaN(W) && !double.IsNaN(H))
            {
               In_Window.Left = (SystemParameters.WorkArea.Width - W) / 2;
               In_Window.Top = (SystemParameters.WorkArea.Height - H) / 2;
            }
         }
         else
         {
            In_Window.Left = In_Left;
            In_Window.Top = In_Top;
         }
      }
   }
   #region 內部屬性和函式    
   internal static double ScreenDPI = 1f;
   internal static double DisplayMulti = 0.798;
   #endregion
}
