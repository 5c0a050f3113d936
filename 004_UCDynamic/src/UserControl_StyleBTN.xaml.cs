/*
 * Builds a style selection button from images packed in the UC_Mystic_Light assembly: a background
 * with normal, hover and pressed images, an icon named after the style, and a label. The label
 * text is looked up as the "StringStyle" resource for the style through MainData.main_entry,
 * falling back to the raw style name. Loaded and the mouse handlers follow StyleName.IsChecked.
 * The checked look uses the pressed background, the "_down" icon and a red label. SetState applies
 * either look from outside without touching IsChecked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace UC_Dynamic
{
    public partial class UserControl_StyleBTN : UserControl
    {
        private ImageSource BG_SourceDefault;
        private ImageSource BG_SourceOver;
        private ImageSource BG_SourceDown;
        /// <summary>
        /// Icon images, null when the matching image for this style name could not be loaded.
        /// </summary>
        private ImageSource Icon_SourceDefault;
        private ImageSource Icon_SourceDown;
        private Image bg = new Image();
        private Image Icon = new Image();

        public UserControl_StyleBTN(string style_name, int index)
        {
            InitializeComponent();
            BG_SourceDefault = new BitmapImage(new Uri(@"pack://application:,,,/UC_Mystic_Light;Component/Images/StyleZone/ledeffect_default.png"));
            BG_SourceOver = new BitmapImage(new Uri(@"pack://application:,,,/UC_Mystic_Light;Component/Images/StyleZone/ledeffect_over.png"));
            BG_SourceDown = new BitmapImage(new Uri(@"pack://application:,,,/UC_Mystic_Light;Component/Images/StyleZone/ledeffect_down.png"));
            // If the style's default icon cannot be loaded, the constructor throws and both icons
            // stay null; if only the "_down" image fails, just the pressed icon is null.
            try
            {
                Icon_SourceDefault = new BitmapImage(new Uri(@"pack://application:,,,/UC_Mystic_Light;Component/Images/StyleZone/" + style_name + ".png"));
                Icon_SourceDown = new BitmapImage(new Uri(@"pack://application:,,,/UC_Mystic_Light;Component/Images/StyleZone/" + style_name + "_down.png"));
            }
            catch { }
            Icon.Width = 80;
            Icon.Height = 80;
            Icon.Source = Icon_SourceDefault;
            // The icon is 80 wide at left 140 on a 360-wide background, i.e. (360 - 80) / 2 = 140,
            // so it sits centred above the background, which starts at top 80 where the icon ends.
            main_canvas.Children.Add(Icon);
            Canvas.SetLeft(Icon, 140);
            Canvas.SetTop(Icon, 0);

            bg.Width = 360;
            bg.Height = 80;
            bg.Source = BG_SourceDefault;
            main_canvas.Children.Add(bg);
            Canvas.SetLeft(bg, 23-23);
            Canvas.SetTop(bg, 66 + 14);

            // The cast gives null for a missing key and throws if the resource exists but is not a
            // string.
            string styleName = (string)MainData.main_entry.TryFindResource("StringStyle" + style_name);
            if (string.IsNullOrEmpty(styleName))
                styleName = style_name;
            lblName.Text = styleName;
            lblName.FontFamily = new FontFamily("Segoe UI");
            lblName.FontSize = 28;
            lblName.Foreground = Brushes.White;
            lblName.TextWrapping = TextWrapping.Wrap;
            lblName.LineStackingStrategy = LineStackingStrategy.BlockLineHeight;
            lblName.LineHeight = 28;

            StyleName.Content = styleName;
            StyleName.Tag = index.ToString();
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            if (StyleName.IsChecked == true)
            {
                bg.Source = BG_SourceDown;
                Icon.Source = Icon_SourceDown;
                // This red (237, 28, 36) marks a checked style; unchecked labels are white.
                lblName.Foreground = new SolidColorBrush(Color.FromRgb(237, 28, 36));
            }
            else
            {
                bg.Source = BG_SourceDefault;
                Icon.Source = Icon_SourceDefault;
                lblName.Foreground = Brushes.White;
            }
        }

        /// <summary>
        /// Hover always shows the over background, while the icon and label keep the checked or
        /// unchecked look.
        /// </summary>
        private void UserControl_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            bg.Source = BG_SourceOver;
            Icon.Source = StyleName.IsChecked == true ? Icon_SourceDown : Icon_SourceDefault;
            lblName.Foreground = StyleName.IsChecked == true ? new SolidColorBrush(Color.FromRgb(237, 28, 36)) : Brushes.White;
        }

        private void UserControl_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (StyleName.IsChecked == true)
            {
                bg.Source = BG_SourceDown;
                Icon.Source = Icon_SourceDown;
                lblName.Foreground = new SolidColorBrush(Color.FromRgb(237, 28, 36));
            }
            else
            {
                bg.Source = BG_SourceDefault;
                Icon.Source = Icon_SourceDefault;
                lblName.Foreground = Brushes.White;
            }
        }

        /// <summary>
        /// A click only ever checks the toggle; unchecking other buttons is left to code outside
        /// this class.
        /// </summary>
        private void UserControl_MouseLeftButtonUp_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            StyleName.IsChecked = true;
            bg.Source = BG_SourceDown;
            Icon.Source = Icon_SourceDown;
            lblName.Foreground = new SolidColorBrush(Color.FromRgb(237, 28, 36));
        }
        
        /// <summary>
        /// Visual only; IsChecked keeps its value, and the next mouse leave or Loaded re-applies
        /// the look that IsChecked dictates.
        /// </summary>
        public void SetState(bool state)
        {
            if (state == true)
            {
                bg.Source = BG_SourceDown;
                Icon.Source = Icon_SourceDown;
                lblName.Foreground = new SolidColorBrush(Color.FromRgb(237, 28, 36));
            }
            else
            {
                bg.Source = BG_SourceDefault;
                Icon.Source = Icon_SourceDefault;
                lblName.Foreground = Brushes.White;
            }
        }
    }
}
