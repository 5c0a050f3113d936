/*
 * Reads DataCenter.PlatformInfo.MKT once, in the constructor, and sets bg.Source to one of three
 * packed images. Two exact MKT values each get their own image, and every other value gets a
 * shared default.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7C98_1_Z490.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7C98_1_Z490 : UserControl
    {
        public UC_Panel_7C98_1_Z490()
        {
            // This must run before the switch so that bg exists when its Source is set.
            InitializeComponent();
            // Cases match only whole strings, so "Z490 PLUS WIFI" is never treated as "Z490 PLUS".
            // A later change to MKT does not reach a control that is already built.
            switch (DataCenter.PlatformInfo.MKT)
            {
                case "Z490 PLUS":
                    this.bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_MB/pelravel-Z490_PLUS.png"));
                    break;

                case "Z490 PLUS WIFI":
                    this.bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_MB/pelravel-Z490_plus_wifi.png"));
                    break;

                // Any other string lands here, and so does null, because a switch on a null string
                // takes the default case.
                default:
                    this.bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_MB/pelravel-Z490-S01.png"));
                    break;
            }
        }
    }
}
