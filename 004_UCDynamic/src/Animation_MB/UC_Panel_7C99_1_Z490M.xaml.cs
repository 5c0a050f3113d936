/*
 * Chooses bg.Source at construction from DataCenter.PlatformInfo.MKT. "Z490M PLUS" and "Z490M PLUS
 * WIFI" each map to their own packed image, and everything else shares one fallback.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7C99_1_Z490M.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7C99_1_Z490M : UserControl
    {
        public UC_Panel_7C99_1_Z490M()
        {
            // This must run before the switch so that bg exists when its Source is set.
            InitializeComponent();
            // Matching is exact and case-sensitive. For example, "Z490M PLUS WIFI" hits the second
            // case, while "z490m plus" hits default. MKT is read only this once.
            switch (DataCenter.PlatformInfo.MKT)
            {
                case "Z490M PLUS":
                    this.bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_MB/pelravel-z490m_plus.png"));
                    break;

                case "Z490M PLUS WIFI":
                    this.bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_MB/pelravel-z490m_plus_wifi.png"));
                    break;

                // This catches unlisted names and a null MKT.
                default:
                    this.bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_MB/pelravel-z490m-s01.png"));
                    break;
            }
        }
    }
}
