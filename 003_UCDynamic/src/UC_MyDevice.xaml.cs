/*
 * Builds the device page once, when it is constructed: the account's login-platform icon and
 * e-mail from Class_Login._st_Account, one fixed-size card per registered product, then the add
 * tile. Loading the page raises Class_Login.IsMyDevicePage. The edit button opens the registration
 * site in the default browser. The logout button clears the login state and swaps the container
 * back to the register/login page.
 */
using System.Windows;
using System.Windows.Controls;

namespace UC_Dynamic
{
    /// <summary>
    /// The device list: the signed-in account, then one card per product of
    /// DataCenter._st_Registration and the add tile after the last one.
    /// </summary>
    public partial class UC_MyDevice : UserControl
    {
        public UC_MyDevice()
        {
            InitializeComponent();
            Devicer_UI();
        }

        /// <summary>
        /// Built once, from the login and registration data at construction.
        /// </summary>
        private void Devicer_UI()
        {
            // A platform string other than these three leaves img_User with no image.
            if (Class_Login._st_Account.csLoginPlatform == "default")
                img_User.Source = (System.Windows.Media.ImageSource)this.TryFindResource("PNG_ic_user_Member");
            else if (Class_Login._st_Account.csLoginPlatform == "google")
                img_User.Source = (System.Windows.Media.ImageSource)this.TryFindResource("PNG_ic_user_Google");
            else if (Class_Login._st_Account.csLoginPlatform == "facebook")
                img_User.Source = (System.Windows.Media.ImageSource)this.TryFindResource("PNG_ic_user_Facebook");
            Text_User.Text = Class_Login._st_Account.csEmail;

            // With no registration data, the page shows only the account and the add tile.
            if (DataCenter._st_Registration != null)
            {
                // Every card and the add tile share one size, 824 by 766, with a 22-unit gap to
                // the right and below.
                foreach (DataCenter.st_Registration product in DataCenter._st_Registration)
                    wrap_device.Children.Add(new UC_Device_Component(product) { Width = 824, Height = 766, Margin = new Thickness(0, 0, 22, 22) });
            }
            // Added after the loop, so the add tile always follows the last product card.
            wrap_device.Children.Add(new UC_Device_Add_Component() { Width = 824, Height = 766, Margin = new Thickness(0, 0, 22, 22) });
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //MyDevice 執行時須為 True
            Class_Login.IsMyDevicePage = true;
        }

        private void Edit_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Edit click");

            // Any failure to start the browser is swallowed, so the click then does nothing
            // visible.
            try
            {
                System.Diagnostics.Process.Start("https://register.example/home/login");
            }
            catch
            {

            }
        }

        private void Logout_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("My Device logout");

            // Nothing happens unless Check_Login_Status reports an active login. Otherwise both
            // flags are cleared, the saved status file is deleted, and only then is the page
            // replaced.
            if (Class_Login.Check_Login_Status())
            {
                Class_Login.Login_Status = false;
                Class_Login.Popup_flag = false;
                Class_Login.Delete_Login_Status_File();
                Class_Login._Container.ReplaceUC(Class_Login._RegisterLogin);
            }
        }
    }
}
