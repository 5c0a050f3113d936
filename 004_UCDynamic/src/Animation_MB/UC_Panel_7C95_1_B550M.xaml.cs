/*
 * Sets bg.Source once, during construction, to one of two packed images. The choice depends on
 * whether the caller's mkt string contains "DASH", and nothing switches the image later.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7C95_1_B550M.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7C95_1_B550M : UserControl
    {
        public UC_Panel_7C95_1_B550M(string mkt)
        {
            // This call must come first: bg is wired up from the XAML here, so setting its Source
            // earlier would hit a null field.
            InitializeComponent();



            // This is a case-sensitive substring test, so "dash" in lowercase falls to the else
            // branch. A null mkt throws here.
            if (mkt.IndexOf("DASH") > -1)
            {
                this.bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_MB/pelravel-b550m_pro-dash.png"));
            }
            else
            {
                this.bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_MB/pelravel-b550m_pro-vdh_wifi.png"));
            }


        }
    }
}
