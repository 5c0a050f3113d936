/*
 * Shows serial-number help for the registration pop-up. A row of nine category toggle buttons each
 * has a click handler that loads help images and sample serial text into shared elements of the
 * page. The Workstation, Vortex and gaming-gear handlers show the Old_Product panel with a single
 * help image. The other six show the New_Product panel and rearrange its box, product and barcode
 * parts. Every handler ends with updateChecked, which makes the toggle row act like a radio group.
 * Loading, Back and Close all go through the shared pop-up host in
 * DataCenter._W_RegisterPopContent.
 */
using System;
using System.Net.NetworkInformation;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Runtime;
using System.Runtime.Serialization.Json;
using System.ComponentModel;

using ixleRex;
using System.Data.SQLite;

using Image = System.Windows.Controls.Image;
using Path = System.IO.Path;

namespace UC_Dynamic
{
    /// <summary>
    /// Interaction logic for UC_Registration_Helper_Category.xaml
    /// </summary>
    /// 

    public partial class UC_Registration_Helper_Category : UserControl
    {
        /// <summary>
        /// Holds the nine category toggles that updateChecked keeps mutually exclusive; a toggle
        /// added to the XAML must also be added here, or clicking another category will never
        /// uncheck it.
        /// </summary>
        ToggleButton[] g_Category;
        public UC_Registration_Helper_Category()
        {
            InitializeComponent();
            // Built after InitializeComponent because the named toggle fields are only assigned
            // during that call; before it, this array would hold nulls.
            g_Category = new System.Windows.Controls.Primitives.ToggleButton[] { toggle_NoteBook, toggle_Workstation, toggle_Desktop, toggle_Vortex, toggle_AIO, toggle_Monitor, toggle_Motherboard, toggle_Graphics_Card, toggle_Gaming_Gear };
        }

        //*************************************************
        //* Window Event
        //*************************************************
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Replaces the shared pop-up window's background with the application-level resource
            // DC_PNG_POP_BG; if that resource is missing or is not a BitmapImage, the as cast
            // passes null.
            DataCenter._W_RegisterPopContent.setWindowBackground(System.Windows.Application.Current.Resources["DC_PNG_POP_BG"] as BitmapImage);
        }

        private void Registration_Helper_Category_Back_Click(object sender, RoutedEventArgs e)
        {
            C_Log.Print("Registration Helper Category Back click");
            // Navigation is handed to the shared pop-up host rather than done here, so this
            // control holds no record of the page it came from.
            DataCenter._W_RegisterPopContent.BackUC();
        }

        private void Registration_Helper_Category_Close_Click(object sender, RoutedEventArgs e) 
        {
            C_Log.Print("Registration Helper Category Close click");
            DataCenter._W_RegisterPopContent.Close_Window();
        }

        /// <summary>
        /// Checks the given toggle and unchecks the rest. For example, passing toggle_Desktop sets
        /// index 2 to true and the other eight to false. A toggle that is not in g_Category leaves
        /// all nine unchecked.
        /// </summary>
        private void updateChecked(ToggleButton toggle)
        {
            for(int i=0; i< g_Category.Length; i++)
            {
                if (toggle.Equals(g_Category[i]))
                {
                    g_Category[i].IsChecked = true;
                }
                else
                {
                    g_Category[i].IsChecked = false;
                }
            }
        }

        /// <summary>
        /// The notebook layout hides help_img_box2 and Text_box and shows Stack_NB instead. That is
        /// why the box serial goes into Box_Code1 and the second image into help_img_box3, not
        /// Box_Code and help_img_box2 as in the other new-style handlers.
        /// </summary>
        private void NoteBook_Click(object sender, RoutedEventArgs e)
        {
            // Each new-style handler resets every shared element it uses, because visibility and
            // text left by the previous category persist. For example, Grid_Barcode, which the
            // graphics-card handler shows, must be hidden again here.
            Old_Product.Visibility = Visibility.Hidden;
            New_Product.Visibility = Visibility.Visible;
            Grid_Barcode.Visibility = Visibility.Hidden;

            // FindResource throws if a key is not found in the resource lookup chain, so each
            // PNG_img_SN_* key used below must exist in the resources.
            help_img_box1.Source = FindResource("PNG_img_SN_NB_box1") as BitmapImage;
            help_img_box3.Source = FindResource("PNG_img_SN_NB_box2") as BitmapImage;
            Box_Code1.Text = "S/N:GT80 2QE-123ABC1234567890";

            help_img_product1.Source = FindResource("PNG_img_SN_NB_product") as BitmapImage;
            help_img_product2.Source = FindResource("PNG_img_SN_NB_barcode") as BitmapImage;

            help_img_box2.Visibility = Visibility.Hidden;
            Text_box.Visibility = Visibility.Hidden;
            Stack_NB.Visibility = Visibility.Visible;

            Product_Code.Text = "S/N:GT80 2QE-123ABC1234567890";
            Text_Product.Text = "Product&Barcode";            
            // These four lines restore the standard product row after the motherboard or
            // graphics-card layouts swap in Product_MB and help_img_product3.
            Product_MB.Visibility = Visibility.Hidden;
            help_img_product2.Visibility = Visibility.Visible;
            help_img_product3.Visibility = Visibility.Hidden;
            Text_Barcode.Visibility = Visibility.Hidden;
            updateChecked(toggle_NoteBook);
        }

        private void Mobile_Workstation_Click(object sender, RoutedEventArgs e)
        {
            // Old-style categories only switch panels and set help_img; they leave the New_Product
            // elements as the last new-style handler set them, hidden behind the swapped panel.
            New_Product.Visibility = Visibility.Hidden;
            Old_Product.Visibility = Visibility.Visible;

            help_img.Source = FindResource("PNG_help_img_workstation") as BitmapImage;
            updateChecked(toggle_Workstation);
        }

        private void Desktop_Click(object sender, RoutedEventArgs e)
        {
            New_Product.Visibility = Visibility.Visible;
            Old_Product.Visibility = Visibility.Hidden;
            Grid_Barcode.Visibility = Visibility.Hidden;

            help_img_box1.Source = FindResource("PNG_img_SN_DT_box1") as BitmapImage;
            help_img_box2.Source = FindResource("PNG_img_SN_DT_box2") as BitmapImage;
            Box_Code.Text = "S/N:MSB106FCS0123456";

            help_img_box2.Visibility = Visibility.Visible;
            Text_box.Visibility = Visibility.Visible;
            Stack_NB.Visibility = Visibility.Hidden;

            help_img_product1.Source = FindResource("PNG_img_SN_DT_product") as BitmapImage;
            help_img_product2.Source = FindResource("PNG_img_SN_DT_barcode") as BitmapImage;
            Product_Code.Text = "S/N:MSB106FCS0123456";
            Text_Product.Text = "Product&Barcode";
            Product_MB.Visibility = Visibility.Hidden;
            help_img_product2.Visibility = Visibility.Visible;
            help_img_product3.Visibility = Visibility.Hidden;
            Text_Barcode.Visibility = Visibility.Hidden;

            updateChecked(toggle_Desktop);
        }

        private void Vortex_Click(object sender, RoutedEventArgs e)
        {
            New_Product.Visibility = Visibility.Hidden;
            Old_Product.Visibility = Visibility.Visible;

            help_img.Source = FindResource("PNG_help_img_vortex") as BitmapImage;
            updateChecked(toggle_Vortex);
        }

        private void AIO_Click(object sender, RoutedEventArgs e)
        {
            New_Product.Visibility = Visibility.Visible;
            Old_Product.Visibility = Visibility.Hidden;
            Grid_Barcode.Visibility = Visibility.Hidden;

            help_img_box1.Source = FindResource("PNG_img_SN_AIO_box1") as BitmapImage;
            help_img_box2.Source = FindResource("PNG_img_SN_AIO_box2") as BitmapImage;
            Box_Code.Text = "S/N:MSAE6CF7S0123456";

            help_img_box2.Visibility = Visibility.Visible;
            Text_box.Visibility = Visibility.Visible;
            Stack_NB.Visibility = Visibility.Hidden;

            help_img_product1.Source = FindResource("PNG_img_SN_AIO_product") as BitmapImage;
            help_img_product2.Source = FindResource("PNG_img_SN_AIO_barcode") as BitmapImage;
            Product_Code.Text = "S/N:MSAE6CF7S0123456";
            Text_Product.Text = "Product&Barcode";
            Product_MB.Visibility = Visibility.Hidden;
            help_img_product2.Visibility = Visibility.Visible;
            help_img_product3.Visibility = Visibility.Hidden;
            Text_Barcode.Visibility = Visibility.Hidden;

            updateChecked(toggle_AIO);
        }

        private void Monitor_Click(object sender, RoutedEventArgs e)
        {
            New_Product.Visibility = Visibility.Visible;
            Old_Product.Visibility = Visibility.Hidden;
            Grid_Barcode.Visibility = Visibility.Hidden;

            help_img_box1.Source = FindResource("PNG_img_SN_Monitor_box1") as BitmapImage;
            help_img_box2.Source = FindResource("PNG_img_SN_Monitor_box2") as BitmapImage;
            Box_Code.Text = "S/N:ABCD123456789";

            help_img_box2.Visibility = Visibility.Visible;
            Text_box.Visibility = Visibility.Visible;
            Stack_NB.Visibility = Visibility.Hidden;

            help_img_product1.Source = FindResource("PNG_img_SN_Monitor_product") as BitmapImage;
            help_img_product2.Source = FindResource("PNG_img_SN_Monitor_barcode") as BitmapImage;

            Product_Code.Text = "S/N:ABCD123456789";
            Text_Product.Text = "Product&Barcode";
            Product_MB.Visibility = Visibility.Hidden;
            help_img_product2.Visibility = Visibility.Visible;
            help_img_product3.Visibility = Visibility.Hidden;
            Text_Barcode.Visibility = Visibility.Hidden;

            updateChecked(toggle_Monitor);
        }

        /// <summary>
        /// The motherboard layout sets no help_img_product2 source and hides that image. It shows
        /// Product_MB and help_img_product3 instead, and Product_Code carries a short code instead
        /// of repeating the box serial.
        /// </summary>
        private void Motherboard_Click(object sender, RoutedEventArgs e)
        {
            New_Product.Visibility = Visibility.Visible;
            Old_Product.Visibility = Visibility.Hidden;
            Grid_Barcode.Visibility = Visibility.Hidden;

            help_img_box1.Source = FindResource("PNG_img_SN_MB_box1") as BitmapImage;
            help_img_box2.Source = FindResource("PNG_img_SN_MB_box2") as BitmapImage;
            Box_Code.Text = "S/N:601-7979-01SB0123456789";

            help_img_box2.Visibility = Visibility.Visible;
            Text_box.Visibility = Visibility.Visible;
            Stack_NB.Visibility = Visibility.Hidden;

            help_img_product1.Source = FindResource("PNG_img_SN_MB_product") as BitmapImage;
            Text_Product.Text = "Product&Barcode";
            help_img_product2.Visibility = Visibility.Hidden;
            Product_MB.Visibility = Visibility.Visible;
            help_img_product3.Visibility = Visibility.Visible;
            Text_Barcode.Visibility = Visibility.Hidden;

            Product_Code.Text = "E123456789";
            updateChecked(toggle_Motherboard);
        }

        /// <summary>
        /// The graphics-card layout is the only one that shows Grid_Barcode, filling its two
        /// barcode images and three barcode texts. It also fills Text_MB for the Product_MB row.
        /// </summary>
        private void Graphics_Card_Click(object sender, RoutedEventArgs e)
        {
            Old_Product.Visibility = Visibility.Hidden;
            New_Product.Visibility = Visibility.Visible;
            Grid_Barcode.Visibility = Visibility.Visible;

            help_img_barcode1.Source = FindResource("PNG_img_SN_VGA_barcode2") as BitmapImage;
            help_img_barcode2.Source = FindResource("PNG_img_SN_VGA_barcode3") as BitmapImage;
            help_img_box1.Source = FindResource("PNG_img_SN_VGA_box1") as BitmapImage;            
            help_img_box2.Source = FindResource("PNG_img_SN_VGA_box2") as BitmapImage;
            help_img_box2.Visibility = Visibility.Visible;
            Text_box.Visibility = Visibility.Visible;
            Stack_NB.Visibility = Visibility.Hidden;

            help_img_box2.Visibility = Visibility.Visible;
            Text_box.Visibility = Visibility.Visible;
            Stack_NB.Visibility = Visibility.Hidden;

            Box_Code.Text = "S/N:602-V336-03SB1234567890";
            help_img_product1.Source = FindResource("PNG_img_SN_VGA_product") as BitmapImage;
            Text_Product.Text = "Product&Barcode";
            help_img_product2.Visibility = Visibility.Hidden;
            Product_MB.Visibility = Visibility.Visible;
            Text_MB.Text = "S/N1:602-V336-03SB1234567890";
            help_img_product3.Visibility = Visibility.Visible;
            // Text_Barcode ends visible because the later assignment wins over this one.
            Text_Barcode.Visibility = Visibility.Hidden;
            Product_Code.Text = "S/N2:E123456789";
            Barcode_Text1.Text = "S/N1:62-V336-03SB1234567890";
            Barcode_Text2.Text = "S/N1:912-V801-1292B123456789";
            Barcode_Text3.Text = "GT80S 6QE-483HQ1512345678";
            Text_Barcode.Visibility = Visibility.Visible;
            updateChecked(toggle_Graphics_Card);
        }

        private void Gaming_Gear_Click(object sender, RoutedEventArgs e)
        {
            New_Product.Visibility = Visibility.Hidden;
            Old_Product.Visibility = Visibility.Visible;

            help_img.Source = FindResource("PNG_help_img_gear") as BitmapImage;
            updateChecked(toggle_Gaming_Gear);
        }

    }

}
