/*
 * Shows the final thank-you page of the registration pop-up; once loaded, it sets the host
 * window's background to the shared DC_PNG_POP_BG image, as the other registration pages do.
 */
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

using ixleRex;
using System.Data.SQLite;

using Image = System.Windows.Controls.Image;
using Path = System.IO.Path;

namespace UC_Dynamic
{
    /// <summary>
    /// Interaction logic for UC_Registration_Thanks.xaml
    /// </summary>
    public partial class UC_Registration_Thanks : UserControl
    {
        public UC_Registration_Thanks()
        {
            InitializeComponent();
        }

        //*************************************************
        //* Window Event
        //*************************************************
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The background is reapplied on every load because the host window is shared and
            // another page may have changed it.
            DataCenter._W_RegisterPopContent.setWindowBackground(System.Windows.Application.Current.Resources["DC_PNG_POP_BG"] as BitmapImage);
        }
    }
}
