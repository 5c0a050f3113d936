/*
 * Builds one selectable profile entry: a round gradient swatch tinted with a profile's display
 * colour, a background image and a wrapped text label. The constructor finds the light object
 * whose application token matches, takes the first colour of the requested profile and lays out
 * the canvas. The Loaded and mouse handlers then swap the background image and label brush
 * according to StyleName.IsChecked. SetState applies the same two looks from outside without
 * changing IsChecked. When the profile index is beyond the colour list, the constructor stops
 * early and only bExist reports it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace UC_Dynamic
{
    public partial class UserControl_ProfileColorBTN : UserControl
    {
        /// <summary>
        /// Background images for the normal, hover and pressed looks; each stays null when its
        /// resource key is missing, and the image then shows nothing in that state.
        /// </summary>
        private ImageSource BG_SourceDefault;
        private ImageSource BG_SourceOver;
        private ImageSource BG_SourceDown;
        private Image bg = new Image();
        private Ellipse Icon = new Ellipse();

        /// <summary>
        /// Set to false only when a light object matched the token but profileIndex was past the
        /// end of its display colours.
        /// </summary>
        public bool bExist = true;

        public UserControl_ProfileColorBTN(string token, string style_name, int index, int profileIndex)
        {
            InitializeComponent();
            // TryFindResource returns null for a missing key; when found, the resource's string
            // form is used as an absolute image URI, and the Uri constructor throws if it is not
            // one.
            if(TryFindResource("AmbientLight_Button_AmbiGameSync_Profile_default") != null)
                BG_SourceDefault = new BitmapImage(new Uri(this.TryFindResource("AmbientLight_Button_AmbiGameSync_Profile_default").ToString()));

            if (TryFindResource("AmbientLight_Button_AmbiGameSync_Profile_over") != null)
                BG_SourceOver = new BitmapImage(new Uri(this.TryFindResource("AmbientLight_Button_AmbiGameSync_Profile_over").ToString()));

            if (TryFindResource("AmbientLight_Button_AmbiGameSync_Profile_down") != null)
                BG_SourceDown = new BitmapImage(new Uri(this.TryFindResource("AmbientLight_Button_AmbiGameSync_Profile_down").ToString()));

            // Red, green and blue of the swatch, white by default, so when no light object matches
            // the token the gradient runs white to white and the swatch is plain white.
            byte l = 255;
            byte a = 255;
            byte b = 255;
            bExist = true;
            int index_lobj = -1;
            // The loop does not stop at the first match, so when several entries share the token
            // the last one is used.
            for(int i1 = 0; i1 < MainData.lightobjEx_list.Count; i1++)
            {
                if (token == MainData.lightobjEx_list[i1].application_token)
                {
                    index_lobj = i1;
                }
            }
            if (index_lobj > -1)
            {
                // ElementAt picks the index-th event in the collection's enumeration order and
                // throws if index is out of range; for profileIndex only the upper bound is
                // checked here.
                if (profileIndex < MainData.lightobjEx_list[index_lobj].events.ElementAt(index).Value.vfx_infos.colors_display.Count)
                {
                    // Only the first colour of the chosen profile tints the swatch.
                    l = MainData.lightobjEx_list[index_lobj].events.ElementAt(index).Value.vfx_infos.colors_display[profileIndex][0].r;
                    a = MainData.lightobjEx_list[index_lobj].events.ElementAt(index).Value.vfx_infos.colors_display[profileIndex][0].g;
                    b = MainData.lightobjEx_list[index_lobj].events.ElementAt(index).Value.vfx_infos.colors_display[profileIndex][0].b;
                }
                else
                {
                    bExist = false;
                    // Returning here skips all layout, so the control shows no swatch, background
                    // or label text.
                    return;
                }
            }
            Icon.Height = 64;
            Icon.Width = 64;
            // Diagonal gradient from white at the top-left to the profile colour at the
            // bottom-right, e.g. a colour of (255, 0, 0) fades from white into red.
            LinearGradientBrush gradient_brush = new LinearGradientBrush(
                System.Windows.Media.Color.FromArgb(255, 255, 255, 255),
                System.Windows.Media.Color.FromArgb(255, l, a, b),
                new Point(0, 0),
                new Point(1, 1)
            );
            Icon.Stroke = Brushes.Transparent;
            Icon.Fill = gradient_brush;
            // Children added later draw over earlier ones, so where the swatch (top 60 to 124) and
            // the background (top 74 to 150) overlap, the background image is on top.
            main_canvas.Children.Add(Icon);
            Canvas.SetLeft(Icon, 79);
            Canvas.SetTop(Icon, 58 + 2);

            bg.Width = 455;
            bg.Height = 76;
            bg.Source = BG_SourceDefault;
            main_canvas.Children.Add(bg);
            Canvas.SetLeft(bg, 23 - 23);
            Canvas.SetTop(bg, 66 + 8);

            lblName.Text = style_name;
            lblName.FontFamily = new FontFamily("Segoe UI");
            lblName.FontSize = 28;
            lblName.Foreground = this.TryFindResource("AmbientLight_Button_AmbiGameSync_Profile_Foreground_default") as SolidColorBrush;
            lblName.TextWrapping = TextWrapping.Wrap;
            lblName.LineStackingStrategy = LineStackingStrategy.BlockLineHeight;
            lblName.LineHeight = 28;

            // The tag packs both positions as "index,profileIndex", e.g. index 2 and profile 1
            // give "2,1", so a reader must split on the comma.
            StyleName.Content = style_name;
            StyleName.Tag = index.ToString() + "," + profileIndex.ToString();
        }

        /// <summary>
        /// IsChecked may be set after construction, so the look is re-synced once the control is
        /// loaded.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            if (StyleName.IsChecked == true)
            {
                bg.Source = BG_SourceDown;
                lblName.Foreground = this.TryFindResource("AmbientLight_Button_AmbiGameSync_Profile_Foreground_down") as SolidColorBrush;
            }
            else
            {
                bg.Source = BG_SourceDefault;
                lblName.Foreground = this.TryFindResource("AmbientLight_Button_AmbiGameSync_Profile_Foreground_default") as SolidColorBrush;
            }
        }

        /// <summary>
        /// Hover always shows the over image; only the label colour still tells a checked entry
        /// from an unchecked one.
        /// </summary>
        private void UserControl_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            bg.Source = BG_SourceOver;
            lblName.Foreground = StyleName.IsChecked == true ? this.TryFindResource("AmbientLight_Button_AmbiGameSync_Profile_Foreground_down") as SolidColorBrush : this.TryFindResource("AmbientLight_Button_AmbiGameSync_Profile_Foreground_default") as SolidColorBrush;
        }

        private void UserControl_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (StyleName.IsChecked == true)
            {
                bg.Source = BG_SourceDown;
                lblName.Foreground = this.TryFindResource("AmbientLight_Button_AmbiGameSync_Profile_Foreground_down") as SolidColorBrush;
            }
            else
            {
                bg.Source = BG_SourceDefault;
                lblName.Foreground = this.TryFindResource("AmbientLight_Button_AmbiGameSync_Profile_Foreground_default") as SolidColorBrush;
            }
        }

        /// <summary>
        /// A click only ever checks the toggle, so clicking an entry that is already checked leaves
        /// it checked.
        /// </summary>
        private void UserControl_MouseLeftButtonUp_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            StyleName.IsChecked = true;
            bg.Source = BG_SourceDown;
            lblName.Foreground = this.TryFindResource("AmbientLight_Button_AmbiGameSync_Profile_Foreground_down") as SolidColorBrush;
        }
        
        /// <summary>
        /// Changes only the visuals; IsChecked is untouched, so the next mouse leave restores the
        /// look that IsChecked dictates.
        /// </summary>
        public void SetState(bool state)
        {
            if (state == true)
            {
                bg.Source = BG_SourceDown;
                lblName.Foreground = this.TryFindResource("AmbientLight_Button_AmbiGameSync_Profile_Foreground_down") as SolidColorBrush;
            }
            else
            {
                bg.Source = BG_SourceDefault;
                lblName.Foreground = this.TryFindResource("AmbientLight_Button_AmbiGameSync_Profile_Foreground_default") as SolidColorBrush;
            }
        }
    }
}
