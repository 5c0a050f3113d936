/*
 * Draws a select-all entry with the same background-and-label layout as the device button, but it
 * holds no indices and calls no callbacks. A click toggles SelectAll.IsChecked. Hover and leave
 * styling follows that flag, while SetState repaints from a given value without touching it. Other
 * code has to read SelectAll or call SetState to act on or mirror the selection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace UC_Dynamic
{
    /// <summary>
    /// UserControl_DeviceSelectAll.xaml 的互動邏輯
    /// </summary>
    public partial class UserControl_DeviceSelectAll : UserControl
    {
        /// <summary>
        /// Added to main_canvas before lblName, so the label renders above it.
        /// </summary>
        private Image bg = new Image();
        public TextBlock lblName = new TextBlock();
        public UserControl_DeviceSelectAll(string name, bool check = false)
        {
            InitializeComponent();
            bg.Width = 375;
            bg.Height = 65;
            ImageSource imagesource = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/ledname_default.png"));
            bg.Source = imagesource;
            main_canvas.Children.Add(bg);
            Canvas.SetLeft(bg, 0);
            Canvas.SetTop(bg, 0);

            lblName.Width = 375;
            lblName.Height = 52;
            lblName.Text = name;
            lblName.FontFamily = new System.Windows.Media.FontFamily("Segoe UI");
            lblName.FontSize = 24;
            lblName.Foreground = Brushes.White;
            lblName.TextWrapping = TextWrapping.Wrap;
            lblName.LineStackingStrategy = LineStackingStrategy.BlockLineHeight;
            lblName.LineHeight = 19;
            main_canvas.Children.Add(lblName);
            Canvas.SetLeft(lblName, 80);
            Canvas.SetTop(lblName, 20);

            // SelectAll is the checkable element whose IsChecked drives every style decision
            // below.
            SelectAll.Content = name;
            SelectAll.IsChecked = check;


        }



        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            ImageSource sourceBG;
            // Chooses the initial image once the control is loaded. IsChecked is non-null here
            // because the constructor assigned it from a bool.
            if (SelectAll.IsChecked.Value == true)
            {
                sourceBG = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/ledname_down.png"));
                lblName.Foreground = new SolidColorBrush(Color.FromRgb(237, 28, 36));
            }
            else
            {
                sourceBG = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/ledname_default.png"));
                lblName.Foreground = Brushes.White;
            }
            bg.Source = sourceBG;

        }

        private void UserControl_MouseEnter_1(object sender, MouseEventArgs e)
        {
            SetMouseEnterStyle();
        }
        public void SetMouseEnterStyle()
        {
            ImageSource sourceBG = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/ledname_over.png"));
            bg.Source = sourceBG;
            // The over image is shown regardless of state; only the label color differs while
            // hovered.
            lblName.Foreground = (bool)SelectAll.IsChecked ? new SolidColorBrush(Color.FromRgb(237, 28, 36)) : Brushes.White;
        }

        private void UserControl_MouseLeave_1(object sender, MouseEventArgs e)
        {
            SetMouseLeaveStyle();
        }

        public void SetMouseLeaveStyle()
        {
            // On leave, the down or default image is picked from IsChecked.
            if (SelectAll.IsChecked.Value == true)
            {
                ImageSource sourceBG = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/ledname_down.png"));
                bg.Source = sourceBG;
                lblName.Foreground = new SolidColorBrush(Color.FromRgb(237, 28, 36));
            }
            else
            {
                ImageSource sourceBG = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/ledname_default.png"));
                bg.Source = sourceBG;
                lblName.Foreground = Brushes.White;
            }
        }

        public void UserControl_MouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            // Only restyles and toggles. Nothing is published to MainData here, unlike the device
            // button's click handler.
            SetCheckedStyle();


            
        }

        public void SetCheckedStyle()
        {
            // Negates the nullable flag, so true becomes false and false becomes true; a null
            // value would stay null.
            SelectAll.IsChecked = !SelectAll.IsChecked;
            
            // Keeps the over image after the click because the pointer is still on the control.
            // The leave handler later switches to down or default.
            ImageSource sourceBG = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/ledname_over.png"));
            bg.Source = sourceBG;
            lblName.Foreground = SelectAll.IsChecked == true ? new SolidColorBrush(Color.FromRgb(237, 28, 36)) : Brushes.White;
        }

        /// <summary>
        /// Visual only; SelectAll.IsChecked is left unchanged, so the next leave repaints from the
        /// flag.
        /// </summary>
        public void SetState(bool state)
        {
            if(state == true)
            {
                ImageSource sourceBG = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/ledname_down.png"));
                bg.Source = sourceBG;
                lblName.Foreground = new SolidColorBrush(Color.FromRgb(237, 28, 36));
            }
            else
            {
                ImageSource sourceBG = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/ledname_default.png"));
                bg.Source = sourceBG;
                lblName.Foreground = Brushes.White;
            }
        }
    }
}
