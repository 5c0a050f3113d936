/*
 * Draws one selectable list entry as a background image with a name label on top, and tracks the
 * entry's zone and list position. Mouse enter, leave and left-button-up swap the background
 * between default, over and down images and recolor the label. Before invoking its caller-supplied
 * callback, each of these three handlers writes the entry's list index into a shared static field
 * on MainData. Callbacks should therefore be assigned before the user interacts, and they can read
 * MainData to learn which entry fired. The checked state lives in PartName.IsChecked, which Loaded
 * and leave styling read back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Management;

namespace UC_Dynamic
{
    /// <summary>
    /// UserControl_DeviceBTN.xaml 的互動邏輯
    /// </summary>
    public partial class UserControl_DeviceBTN : UserControl
    {
        /// <summary>
        /// List position, -1 until the constructor runs. It is stored as a string in PartName.Tag
        /// and copied into MainData before each callback.
        /// </summary>
        public int iListIndex = -1;
        public int iZoneIndex = -1;
        /// <summary>
        /// Read only by the Loaded handler: when the entry starts unchecked and this is true, the
        /// label is drawn grey (90,90,90) instead of white.
        /// </summary>
        public bool bSelectAll = false;
        /// <summary>
        /// Added to main_canvas before lblName, so with equal z-index the label renders above the
        /// background.
        /// </summary>
        private Image bg = new Image();
        public TextBlock lblName = new TextBlock();
        /// <summary>
        /// Parameterless callbacks whose return value is ignored. They are called from the enter,
        /// leave and click handlers.
        /// </summary>
        private Func<object> mouse_enter_Callback;
        private Func<object> mouse_leave_Callback;
        private Func<object> checked_Callback;

        public UserControl_DeviceBTN(int zone_index, int list_index, string name, bool check = false)
        {
            InitializeComponent();
            bg.Width = 375;
            bg.Height = 65;
            // Placeholder image only; Loaded replaces it according to the initial checked state.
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
            // Offsets the label 80 px right and 20 px down inside the 375x65 background.
            Canvas.SetLeft(lblName, 80);
            Canvas.SetTop(lblName, 20);
     
            iZoneIndex = zone_index;
            iListIndex = list_index;
            PartName.Content = name;
            // PartName.IsChecked is the state that Loaded and leave styling repaint from, so it
            // must agree with what SetState shows.
            PartName.IsChecked = check;
            // Holds the list index as text, so list_index 3 gives Tag "3".
            PartName.Tag = iListIndex.ToString();
            
            

        }



        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            ImageSource sourceBG;
            // Runs once the control enters the visual tree, so a check value passed to the
            // constructor shows the down image from the start.
            if (PartName.IsChecked.Value == true)
            {
                sourceBG = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/ledname_down.png"));
                lblName.Foreground = new SolidColorBrush(Color.FromRgb(237, 28, 36));
            }
            else
            {
                sourceBG = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/ledname_default.png"));
                if (bSelectAll == true)
                {
                    lblName.Foreground = new SolidColorBrush(Color.FromRgb(90, 90, 90));
                }
                else
                {
                    lblName.Foreground = Brushes.White;
                }
            }
            bg.Source = sourceBG;
            
        }
        
        private void UserControl_MouseEnter_1(object sender, MouseEventArgs e)
        {
            SetMouseEnterStyle();

            // Written before the callback so the callback can tell which entry raised it. The
            // field is shared, so each new event overwrites it.
            MainData.iEnterCallBackIndex = iListIndex;
            try
            {
                // An unassigned (null) callback throws NullReferenceException, and this empty
                // catch swallows it, as it does any exception the callback throws.
                MouseEnterCallback();
            }
            catch { }
        }

        public void SetMouseEnterStyle()
        {
            ImageSource sourceBG = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/ledname_over.png"));
            bg.Source = sourceBG;
            // The over image is shown whether or not the entry is checked, so while hovering only
            // the label color shows the checked state.
            lblName.Foreground = (bool)PartName.IsChecked ? new SolidColorBrush(Color.FromRgb(237, 28, 36)) : Brushes.White;
        }


        private void UserControl_MouseLeave_1(object sender, MouseEventArgs e)
        {
            SetMouseLeaveStyle();

            MainData.iLeaveCallBackIndex = iListIndex;
            try
            {
                MouseLeaveCallback();
            }
            catch { }
        }

        public void SetMouseLeaveStyle()
        {
            // Restores the down or default image from IsChecked. Unlike Loaded it ignores
            // bSelectAll, so an unchecked label returns to white.
            if (PartName.IsChecked.Value == true)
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
            // Styles first, then publishes the index, so the callback sees the entry already
            // checked.
            SetCheckedStyle();

            
            MainData.iCheckedCallBackIndex = iListIndex;
            try
            {
                CheckedCallback();
            }
            catch { }
            
        }

        public void SetCheckedStyle()
        {
            
            // Only ever sets true. Repeated clicks keep the entry checked; unchecking has to come
            // from elsewhere.
            PartName.IsChecked = true;
            ImageSource sourceBG = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/ledname_down.png"));
            bg.Source = sourceBG;
            lblName.Foreground = new SolidColorBrush(Color.FromRgb(237, 28, 36));
            
        }


		public Func<object> MouseEnterCallback
		{
			get
			{
				return mouse_enter_Callback;
			}
			set
			{
				mouse_enter_Callback = value;
			}
		}
		public Func<object> MouseLeaveCallback
		{
			get
			{
				return mouse_leave_Callback;
			}
			set
			{
				mouse_leave_Callback = value;
			}
		}
		public Func<object> CheckedCallback
		{
			get
			{
				return checked_Callback;
			}
			set
			{
				checked_Callback = value;
			}
		}

        /// <summary>
        /// Repaints without changing PartName.IsChecked, so a later mouse leave repaints from
        /// IsChecked and can replace what this set.
        /// </summary>
        public void SetState(bool state)
        {
            if (state == true)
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
