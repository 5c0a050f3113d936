using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace UC_Dynamic
{
    /// <summary>
    /// Shows the scan and install progress in a box in the middle of the main window: the stage
    /// text, and with showPercentText the percentage and a bar; without it the bar only runs.
    /// Called on the UI thread.
    /// </summary>
    internal class AnimationControlClass
    {
        internal bool showAnimation;
        internal bool showPercentText;
        internal string UpdateString = "";
        internal int ProgressValue;

        private Popup popup;
        private TextBlock text;
        private ProgressBar bar;

        internal void StartAnimation()
        {
            if (popup == null)
            {
                text = new TextBlock { Foreground = Brushes.White, FontSize = 16, Margin = new Thickness(0, 0, 0, 8) };
                bar = new ProgressBar { Width = 320, Height = 12, Minimum = 0, Maximum = 100 };
                StackPanel panel = new StackPanel();
                panel.Children.Add(text);
                panel.Children.Add(bar);
                popup = new Popup
                {
                    PlacementTarget = Application.Current.MainWindow,
                    Placement = PlacementMode.Center,
                    Child = new Border { Background = new SolidColorBrush(Color.FromArgb(0xE0, 0x20, 0x20, 0x20)), Padding = new Thickness(24), Child = panel }
                };
            }
            text.Text = showPercentText ? UpdateString + " " + ProgressValue + "%" : UpdateString;
            bar.IsIndeterminate = !showPercentText;
            bar.Value = ProgressValue;
            popup.IsOpen = true;
        }

        internal void StopAnimation()
        {
            if (popup != null)
            {
                popup.IsOpen = false;
            }
        }
    }
}
