/*
 * Builds a serial-number help screen for the register popup, with a layout fixed at construction
 * by the product type. MB, VGA, NB, MONITOR, AIO and DESKTOP show the New_Product panel, with box
 * and product pictures from resources and sample serial text. GEAR, VORTEX and WORKSTATION show
 * the Old_Product panel with a single picture. The two buttons hand control back to
 * DataCenter._W_RegisterPopContent. Close also clears the shared _notRegister list, while Back
 * keeps it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

using ixleRex;
using MonitorControlLibrary_MyDevice;
using System.Windows.Threading;

namespace UC_Dynamic
{
    /// <summary>
    /// UC_Registration_Helper.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Registration_Helper : System.Windows.Controls.UserControl
    {

        public UC_Registration_Helper(DataCenter.REGISTER_PRODUCT_TYPE type)
        {
            InitializeComponent();
            // Each case sets the visibility of every element its layout depends on, so the result
            // never relies on a previous state. A type with no case leaves both panels as the XAML
            // declares them.
            switch (type)
            {
                // MB shows both box pictures with Text_box and hides the barcode grid and the NB
                // stack. On the product side it shows Product_MB and help_img_product3 in place of
                // help_img_product2.
                case DataCenter.REGISTER_PRODUCT_TYPE.MB:
                    New_Product.Visibility = Visibility.Visible;
                    Old_Product.Visibility = Visibility.Collapsed;
                    Grid_Barcode.Visibility = Visibility.Collapsed;
                    // FindResource throws when the key is not found, so each resource key used
                    // here has to exist in scope.
                    help_img_box1.Source = (BitmapImage)this.FindResource("PNG_img_SN_MB_box1");
                    help_img_box2.Source = (BitmapImage)this.FindResource("PNG_img_SN_MB_box2");
                    help_img_box2.Visibility = Visibility.Visible;
                    Text_box.Visibility = Visibility.Visible;
                    Stack_NB.Visibility = Visibility.Collapsed;
                    Box_Code.Text = "S/N:601-7979-01SB0123456789";
                    help_img_product1.Source = (BitmapImage)this.FindResource("PNG_img_SN_MB_product");
                    help_img_product2.Visibility = Visibility.Collapsed;
                    Product_MB.Visibility = Visibility.Visible;
                    help_img_product3.Visibility = Visibility.Visible;
                    Product_Code.Text = "E123456789";
                    Text_Barcode.Visibility = Visibility.Collapsed;
                    Text_Product.Text = "Product&Barcode";
                    break;

                // VGA uses the MB layout and also shows Grid_Barcode, with two barcode pictures
                // and three barcode text lines. Text_Barcode is collapsed first and made visible
                // later in the same case; the later assignment wins.
                case DataCenter.REGISTER_PRODUCT_TYPE.VGA:
                    New_Product.Visibility = Visibility.Visible;
                    Old_Product.Visibility = Visibility.Collapsed;
                    Grid_Barcode.Visibility = Visibility.Visible;
                    help_img_barcode1.Source = (BitmapImage)this.FindResource("PNG_img_SN_VGA_barcode2");
                    help_img_barcode2.Source = (BitmapImage)this.FindResource("PNG_img_SN_VGA_barcode3");
                    help_img_box1.Source = (BitmapImage)this.FindResource("PNG_img_SN_VGA_box1");
                    help_img_box2.Source = (BitmapImage)this.FindResource("PNG_img_SN_VGA_box2");
                    help_img_box2.Visibility = Visibility.Visible;
                    Text_box.Visibility = Visibility.Visible;
                    Stack_NB.Visibility = Visibility.Collapsed;
                    Box_Code.Text = "S/N:602-V336-03SB1234567890";
                    help_img_product1.Source = (BitmapImage)this.FindResource("PNG_img_SN_VGA_product");
                    Text_Product.Text = "Product&Barcode";
                    help_img_product2.Visibility = Visibility.Collapsed;
                    Product_MB.Visibility = Visibility.Visible;
                    // Only VGA sets Text_MB; MB also shows Product_MB but keeps whatever text the
                    // XAML gives it.
                    Text_MB.Text = "S/N1:602-V336-03SB1234567890";
                    help_img_product3.Visibility = Visibility.Visible;
                    Text_Barcode.Visibility = Visibility.Collapsed;
                    Product_Code.Text = "S/N2:E123456789";
                    Barcode_Text1.Text = "S/N1:62-V336-03SB1234567890";
                    Barcode_Text2.Text = "S/N1:912-V801-1292B123456789";
                    Barcode_Text3.Text = "GT80S 6QE-483HQ1512345678";
                    Text_Barcode.Visibility = Visibility.Visible;
                    break;

                // NB puts its second box picture in help_img_box3 and its sample text in
                // Box_Code1, inside Stack_NB. It hides help_img_box2 and Text_box, and it shows
                // help_img_product2 while hiding Product_MB and help_img_product3.
                case DataCenter.REGISTER_PRODUCT_TYPE.NB:
                    New_Product.Visibility = Visibility.Visible;
                    Old_Product.Visibility = Visibility.Collapsed;
                    Grid_Barcode.Visibility = Visibility.Collapsed;
                    help_img_box1.Source = (BitmapImage)this.FindResource("PNG_img_SN_NB_box1");
                    help_img_box3.Source = (BitmapImage)this.FindResource("PNG_img_SN_NB_box2");
                    Box_Code1.Text = "S/N:GT80 2QE-123ABC1234567890";
                    help_img_product1.Source = (BitmapImage)this.FindResource("PNG_img_SN_NB_product");
                    help_img_product2.Source = (BitmapImage)this.FindResource("PNG_img_SN_NB_barcode");
                    help_img_box2.Visibility = Visibility.Collapsed;
                    Text_box.Visibility = Visibility.Collapsed;
                    Stack_NB.Visibility = Visibility.Visible;
                    Product_Code.Text = "S/N:GT80 2QE-123ABC1234567890";
                    Text_Product.Text = "Product&Barcode";
                    Product_MB.Visibility = Visibility.Collapsed;
                    help_img_product2.Visibility = Visibility.Visible;
                    help_img_product3.Visibility = Visibility.Collapsed;
                    Text_Barcode.Visibility = Visibility.Collapsed;
                    break;

                // MONITOR, AIO and DESKTOP share one layout and differ only in resource keys and
                // sample text. Box_Code and Product_Code get the same string in each of them.
                case DataCenter.REGISTER_PRODUCT_TYPE.MONITOR:
                    New_Product.Visibility = Visibility.Visible;
                    Old_Product.Visibility = Visibility.Collapsed;
                    Grid_Barcode.Visibility = Visibility.Collapsed;
                    help_img_box1.Source = (BitmapImage)this.FindResource("PNG_img_SN_Monitor_box1");
                    help_img_box2.Source = (BitmapImage)this.FindResource("PNG_img_SN_Monitor_box2");
                    help_img_box2.Visibility = Visibility.Visible;
                    Text_box.Visibility = Visibility.Visible;
                    Stack_NB.Visibility = Visibility.Collapsed;
                    Box_Code.Text = "S/N:ABCD123456789";
                    help_img_product1.Source = (BitmapImage)this.FindResource("PNG_img_SN_Monitor_product");
                    help_img_product2.Source = (BitmapImage)this.FindResource("PNG_img_SN_Monitor_barcode");
                    Product_Code.Text = "S/N:ABCD123456789";
                    Product_MB.Visibility = Visibility.Collapsed;
                    help_img_product2.Visibility = Visibility.Visible;
                    help_img_product3.Visibility = Visibility.Collapsed;
                    Text_Barcode.Visibility = Visibility.Collapsed;
                    Text_Product.Text = "Product&Barcode";
                    break;

                case DataCenter.REGISTER_PRODUCT_TYPE.AIO:
                    New_Product.Visibility = Visibility.Visible;
                    Old_Product.Visibility = Visibility.Collapsed;
                    Grid_Barcode.Visibility = Visibility.Collapsed;
                    help_img_box1.Source = (BitmapImage)this.FindResource("PNG_img_SN_AIO_box1");
                    help_img_box2.Source = (BitmapImage)this.FindResource("PNG_img_SN_AIO_box2");
                    help_img_box2.Visibility = Visibility.Visible;
                    Text_box.Visibility = Visibility.Visible;
                    Stack_NB.Visibility = Visibility.Collapsed;
                    Box_Code.Text = "S/N:MSAE6CF7S0123456";
                    help_img_product1.Source = (BitmapImage)this.FindResource("PNG_img_SN_AIO_product");
                    help_img_product2.Source = (BitmapImage)this.FindResource("PNG_img_SN_AIO_barcode");
                    Product_Code.Text = "S/N:MSAE6CF7S0123456";
                    Product_MB.Visibility = Visibility.Collapsed;
                    help_img_product2.Visibility = Visibility.Visible;
                    help_img_product3.Visibility = Visibility.Collapsed;
                    Text_Barcode.Visibility = Visibility.Collapsed;
                    Text_Product.Text = "Product&Barcode";
                    break;

                case DataCenter.REGISTER_PRODUCT_TYPE.DESKTOP:
                    New_Product.Visibility = Visibility.Visible;
                    Old_Product.Visibility = Visibility.Collapsed;
                    Grid_Barcode.Visibility = Visibility.Collapsed;
                    help_img_box1.Source = (BitmapImage)this.FindResource("PNG_img_SN_DT_box1");
                    help_img_box2.Source = (BitmapImage)this.FindResource("PNG_img_SN_DT_box2");
                    help_img_box2.Visibility = Visibility.Visible;
                    Text_box.Visibility = Visibility.Visible;
                    Stack_NB.Visibility = Visibility.Collapsed;
                    Box_Code.Text = "S/N:MSB106FCS0123456";
                    help_img_product1.Source = (BitmapImage)this.FindResource("PNG_img_SN_DT_product");
                    help_img_product2.Source = (BitmapImage)this.FindResource("PNG_img_SN_DT_barcode");
                    Product_Code.Text = "S/N:MSB106FCS0123456";
                    Product_MB.Visibility = Visibility.Collapsed;
                    help_img_product2.Visibility = Visibility.Visible;
                    help_img_product3.Visibility = Visibility.Collapsed;
                    Text_Barcode.Visibility = Visibility.Collapsed;
                    Text_Product.Text = "Product&Barcode";
                    break;

                // GEAR, VORTEX and WORKSTATION switch to Old_Product and set just help_img. The
                // New_Product elements are left untouched, since that whole panel is collapsed.
                case DataCenter.REGISTER_PRODUCT_TYPE.GEAR:
                    New_Product.Visibility = Visibility.Collapsed;
                    Old_Product.Visibility = Visibility.Visible;
                    help_img.Source = (BitmapImage)this.FindResource("PNG_help_img_gear");
                    break;

                case DataCenter.REGISTER_PRODUCT_TYPE.VORTEX:
                    New_Product.Visibility = Visibility.Collapsed;
                    Old_Product.Visibility = Visibility.Visible;
                    help_img.Source = (BitmapImage)this.FindResource("PNG_help_img_vortex");
                    break;

                case DataCenter.REGISTER_PRODUCT_TYPE.WORKSTATION:
                    New_Product.Visibility = Visibility.Collapsed;
                    Old_Product.Visibility = Visibility.Visible;
                    help_img.Source = (BitmapImage)this.FindResource("PNG_help_img_workstation");
                    break;
            }

            
        }

        #region --本機--
        /// <summary>
        /// Empty on purpose in effect: all setup happens in the constructor, so changing the
        /// product type means building a new instance.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// Sets the shared _notRegister list to null before closing the popup. This drops every
        /// product still waiting, including the queue UC_Registration_Complete reads from.
        /// </summary>
        private void Registration_Helper_Close_Click(object sender, RoutedEventArgs e)
        {
            C_Log.Print("Registration Helper Close click");
            DataCenter._notRegister = null;
            DataCenter._W_RegisterPopContent.Close_Window();
        }
        /// <summary>
        /// Returns to the popup's previous content through BackUC and leaves _notRegister as it is,
        /// so the pending products stay queued.
        /// </summary>
        private void Registration_Helper_Back_Click(object sender, RoutedEventArgs e)
        {
            C_Log.Print("Registration Helper Back click");
            DataCenter._W_RegisterPopContent.BackUC();
        }
        #endregion

    }
}
