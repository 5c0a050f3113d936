using System;
using System.Windows;
using System.Windows.Controls;

namespace UC_Dynamic
{
    /// <summary>
    /// A titled slider. Set_FeedBack_CurValue tells it which value it stands for: 0 speed and 1
    /// brightness of the main window, 2 fade-out (read from _slider.Value), 3 and 4 the ambient
    /// brightness of the ambient-mode and game-sync pages.
    /// </summary>
    public partial class UC_Slider_Style : UserControl
    {
        private int OptionIndex = -1;
        private bool bFeedBack = false;

        public UC_Slider_Style()
        {
            InitializeComponent();
        }

        public void Set_FeedBack_CurValue(int optionIndex)
        {
            OptionIndex = optionIndex;
        }

        /// <summary>
        /// Shows a value that comes from the device or service. The main window's current speed or
        /// brightness follows it, but nothing is sent back to the service.
        /// </summary>
        public void SetFeedBackValue(int value)
        {
            bFeedBack = true;
            _slider.Value = value;
            bFeedBack = false;
        }

        private void _slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            int value = Convert.ToInt32(_slider.Value);
            LabelValue.Text = value.ToString();
            switch (OptionIndex)
            {
                case 0:
                    MainData.main_window.CurrentSpeed = value;
                    break;
                case 1:
                    MainData.main_window.CurrentBright = value;
                    break;
                case 3:
                case 4:
                    if (!bFeedBack)
                    {
                        MainData.ambi_window.iCurrentAmbiBright = value;
                        WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"ibrightness\":" + value.ToString() + "}");
                    }
                    break;
            }
        }
    }
}
