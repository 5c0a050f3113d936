/*
 * Style selection button that paints the canvas background with solid brushes instead of images,
 * choosing its colours and icon folder by DataCenter.PlatformInfo.IsPrestige. The constructor
 * loads the style's normal and "_down" icons and sets the label from the "StringStyle" resource
 * for the style. Loaded and the mouse handlers pick the brush and icon from StyleName.IsChecked.
 * SetState applies the same two looks from outside without touching IsChecked. Unlike the
 * background and icon, the label brush is set once and never changes with state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace UC_Dynamic
{
    public partial class UserControl_StyleBTN_P : UserControl
    {
        private ImageSource Icon_SourceDefault;
        private ImageSource Icon_SourceDown;
        /// <summary>
        /// Canvas background brushes for the normal, hover and pressed looks; the normal one is
        /// transparent on both platforms.
        /// </summary>
        private SolidColorBrush BG_SourceDefault;
        private SolidColorBrush BG_SourceOver;
        private SolidColorBrush BG_SourceDown;
        private Image Icon = new Image();

        public UserControl_StyleBTN_P(string style_name, int index)
        {
            InitializeComponent();
            // Non-Prestige uses a dark grey hover and a dark red pressed colour; Prestige uses a
            // pale blue hover and a deeper blue pressed colour.
            if (!DataCenter.PlatformInfo.IsPrestige)
            {
                BG_SourceDefault = Brushes.Transparent;
                BG_SourceOver = new SolidColorBrush(Color.FromRgb(64, 64, 65));
                BG_SourceDown = new SolidColorBrush(Color.FromRgb(157, 17, 18));
            }
            else
            {
                BG_SourceDefault = Brushes.Transparent;
                BG_SourceOver = new SolidColorBrush(Color.FromRgb(197,214,225));
                BG_SourceDown = new SolidColorBrush(Color.FromRgb(53, 109, 147));
            }
            try
            {
                // Icons come from a per-platform folder; style "X" loads "X.png" and "X_down.png"
                // from OLED/StyleZone, or from CreateCenter/OLED/StyleZone on Prestige.
                if (!DataCenter.PlatformInfo.IsPrestige) {
                    Icon_SourceDefault = new BitmapImage(new Uri(@"pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/StyleZone/" + style_name + ".png"));
                    Icon_SourceDown = new BitmapImage(new Uri(@"pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/StyleZone/" + style_name + "_down.png"));
                }
                else
                {
                    Icon_SourceDefault = new BitmapImage(new Uri(@"pack://application:,,,/UC_Mystic_Light;Component/Images/CreateCenter/OLED/StyleZone/" + style_name + ".png"));
                    Icon_SourceDown = new BitmapImage(new Uri(@"pack://application:,,,/UC_Mystic_Light;Component/Images/CreateCenter/OLED/StyleZone/" + style_name + "_down.png"));
                }
            }
            catch { }
            Icon.Width = 80;
            Icon.Height = 80;
            Icon.Source = Icon_SourceDefault;
            main_canvas.Children.Add(Icon);
            Canvas.SetLeft(Icon, 74);
            Canvas.SetTop(Icon, 0);

            main_canvas.Background = BG_SourceDefault;

            // There is no fallback to the raw name here, so a missing resource leaves both the
            // label and the toggle content null.
            string styleName = (string)MainData.main_entry.TryFindResource("StringStyle" + style_name);
            lblName.Text = styleName;
            lblName.FontFamily = new FontFamily("Segoe UI");
            lblName.FontSize = 32;
            // FindResource, unlike TryFindResource, throws when the key is not found, so
            // "Cb_forground_default" must be resolvable from this control.
            lblName.Foreground = (this.FindResource("Cb_forground_default") as SolidColorBrush);
            lblName.TextWrapping = TextWrapping.Wrap;
            lblName.LineStackingStrategy = LineStackingStrategy.BlockLineHeight;
            lblName.LineHeight = 32;

            StyleName.Content = styleName;
            StyleName.Tag = index.ToString();
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            if (StyleName.IsChecked == true)
            {
                main_canvas.Background = BG_SourceDown;
                Icon.Source = Icon_SourceDown;
            }
            else
            {
                main_canvas.Background = BG_SourceDefault;
                Icon.Source = Icon_SourceDefault;
            }
        }

        private void UserControl_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hover always uses the hover brush; only the icon reflects whether the style is
            // checked.
            main_canvas.Background = BG_SourceOver;
            Icon.Source = StyleName.IsChecked == true ? Icon_SourceDown : Icon_SourceDefault;
        }

        private void UserControl_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (StyleName.IsChecked == true)
            {
                main_canvas.Background = BG_SourceDown;
                Icon.Source = Icon_SourceDown;
            }
            else
            {
                main_canvas.Background = BG_SourceDefault;
                Icon.Source = Icon_SourceDefault;
            }
        }

        /// <summary>
        /// A click only sets IsChecked to true and shows the pressed look; it never unchecks.
        /// </summary>
        private void UserControl_MouseLeftButtonUp_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            StyleName.IsChecked = true;
            main_canvas.Background = BG_SourceDown;
            Icon.Source = Icon_SourceDown;
        }
        
        /// <summary>
        /// Visual only; IsChecked is unchanged, so a later mouse leave returns to the look
        /// IsChecked dictates.
        /// </summary>
        public void SetState(bool state)
        {
            if (state == true)
            {
                main_canvas.Background = BG_SourceDown;
                Icon.Source = Icon_SourceDown;
            }
            else
            {
                main_canvas.Background = BG_SourceDefault;
                Icon.Source = Icon_SourceDefault;
            }
        }
    }
}
