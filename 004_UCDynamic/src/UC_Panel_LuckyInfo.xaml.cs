/*
 * Plays two GIF animations on an info panel: the sleep image on one canvas and the game-on image
 * on the other. Each animation has its own CGIFParse and is drawn into a 256 by 64 transparent
 * canvas. The constructor sets up both before the panel is used. The back button hands closing
 * over to Info_Close on MainData.Panel_VGA_OLED.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic
{
    public partial class UC_Panel_LuckyInfo : UserControl
    {
        private CGIFParse _CGIFParse60 = new CGIFParse();
        private CGIFParse _CGIFParse61 = new CGIFParse();

        private string GameOn = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/GIF/GameOn.gif";
        private string GameSleep = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/GIF/GameSleep.gif";

        public UC_Panel_LuckyInfo()
        {
            InitializeComponent();

            // Stops the field-initialized parser and empties the canvas before a new parser is
            // bound to it, so the canvas holds only what the new parser adds.
            _CGIFParse60.Stop();
            Canvas_CGIFParse60.Children.Clear();
            Canvas_CGIFParse60.Background = Brushes.Transparent;
            _CGIFParse60 = new CGIFParse();
            _CGIFParse60.SetGIFAnimation(GameSleep, Canvas_CGIFParse60, false, true, 10);
            Canvas_CGIFParse60.Width = 256;
            Canvas_CGIFParse60.Height = 64;
            _CGIFParse60.Start();

            _CGIFParse61.Stop();
            Canvas_CGIFParse61.Children.Clear();
            Canvas_CGIFParse61.Background = Brushes.Transparent;
            _CGIFParse61 = new CGIFParse();
            _CGIFParse61.SetGIFAnimation(GameOn, Canvas_CGIFParse61, false, true, 10);
            Canvas_CGIFParse61.Width = 256;
            Canvas_CGIFParse61.Height = 64;
            _CGIFParse61.Start();
        }

        private void Button_Back_Click(object sender, RoutedEventArgs e)
        {
            MainData.Panel_VGA_OLED.Info_Close();
        }
    }
}
