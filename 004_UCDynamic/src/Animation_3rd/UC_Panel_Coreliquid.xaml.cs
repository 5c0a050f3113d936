/*
 * Shows a Coreliquid cooler picture chosen by a fan-type value read through MainData.GetRegKey.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace UC_Dynamic.Animation_3rd
{
    /// <summary>
    /// UC_Panel_Coreliquid.xaml 的交互逻辑
    /// </summary>
    public partial class UC_Panel_Coreliquid : UserControl
    {
        public UC_Panel_Coreliquid()
        {
            InitializeComponent();

            string _fan_support = MainData.GetRegKey("LED", "Coreliquid_FanType");
            try
            {
                // The value is appended to the file name, so "2" loads coreliquid2.png; any
                // failure is swallowed and bg keeps its earlier Source.
                bg.Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/MiddleZone/Style_Button_Fan_Cooling/" + "coreliquid" + _fan_support + ".png"));
            }
            catch
            {

            }
        }
    }
}
