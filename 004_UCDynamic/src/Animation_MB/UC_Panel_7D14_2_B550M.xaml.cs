/*
 * Sets bg.Source during construction to one of two packed images. The mkt argument decides which,
 * through an "A520" substring test; nothing else changes the image afterwards.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7D14_2_B550M.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7D14_2_B550M : UserControl
    {
        /// <summary>
        /// mkt must be non-null, because the IndexOf call below dereferences it.
        /// </summary>
        public UC_Panel_7D14_2_B550M(string mkt)
        {
            InitializeComponent();


            // The test is case-sensitive, so a lowercase "a520" falls to the else branch. IndexOf
            // returns -1 when there is no match, which is why "> -1" means "contains".
            if (mkt.IndexOf("A520") > -1)
            {

                this.bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_MB/pelravel-MAG_A520M_VECTOR_WIFI.png"));
            }
            else
            {
                this.bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_MB/pelravel-MAG_B550M_VECTOR_WIFI.png"));
            }
        }
    }
}
