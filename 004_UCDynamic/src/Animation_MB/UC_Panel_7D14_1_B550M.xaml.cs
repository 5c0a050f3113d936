/*
 * Sets bg.Source once, during construction. The mkt argument picks between two packed images
 * depending on whether it contains "A520".
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7D14_1_B550M.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7D14_1_B550M : UserControl
    {
        /// <summary>
        /// mkt must be non-null, because the IndexOf call below dereferences it.
        /// </summary>
        public UC_Panel_7D14_1_B550M(string mkt)
        {
            InitializeComponent();


            // This is a case-sensitive substring test, so "A520" anywhere in mkt chooses the first
            // image. Any other text, including an empty string, gets the second.
            if (mkt.IndexOf("A520")>-1)
            {
                this.bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_MB/pelravel-A520M_PRO.png"));
            }
            else
            {
                this.bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_MB/pelravel-B550M_PRO.png"));
            }
                
        }
    }
}
