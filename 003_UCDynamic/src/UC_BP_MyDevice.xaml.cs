/*
 * Shows the signed-in account's platform icon and email, then lays out one card per registration
 * entry in rows of three and follows them with a card for adding a device. The constructor runs
 * the layout once, after InitializeComponent, so the named elements already exist. Edit opens a
 * web page in the default browser. Logout clears the login state and puts the register/login
 * control into the shared container in place of this one.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using UC_Dynamic;
using static UC_Dynamic.DataCenter;

namespace UC_Dynamic
{
    public partial class UC_BP_MyDevice : UserControl
    {
        List<st_Registration> list = new List<st_Registration>();

        public UC_BP_MyDevice()
        {
            InitializeComponent();
            Devicer_UI();
        }

        private void Devicer_UI()
        {
            // If the platform string matches none of the three values, the image keeps the source
            // set in markup. A resource key that TryFindResource cannot find yields null, which
            // clears the image.
            if (Class_Login._st_Account.csLoginPlatform == "default")
                img_User.Source = (System.Windows.Media.ImageSource)this.TryFindResource("PNG_ic_user_Member");
            else if (Class_Login._st_Account.csLoginPlatform == "google")
                img_User.Source = (System.Windows.Media.ImageSource)this.TryFindResource("PNG_ic_user_Google");
            else if (Class_Login._st_Account.csLoginPlatform == "facebook")
                img_User.Source = (System.Windows.Media.ImageSource)this.TryFindResource("PNG_ic_user_Facebook");
            Text_User.Text = Class_Login._st_Account.csEmail;

            // A null registration list is treated as zero entries, so only the add card is shown.
            int total_num = 0;
            if (DataCenter._st_Registration != null)
                total_num = DataCenter._st_Registration.Count;
            // Dividing by three and adding one always leaves a slot for the trailing add card.
            // With 3 entries there are 2 rows: three devices, then the add card alone. With 2
            // entries there is 1 row: two devices and the add card in column 4.
            int num_line = (total_num / 3) + 1;

            int m = 0;
            for (int i = 0; i < num_line; i++)
            {
                Grid grid = createGrid();
                stack_device.Children.Add(grid);

                for (int j = 0; j < 5; j++)
                {
                    // Cards go only in columns 0, 2 and 4; columns 1 and 3 are narrow gaps. Once m
                    // passes total_num, the remaining slots in the last row stay empty.
                    if ((j == 0 || j == 2 || j == 4) && m <= total_num)
                    {
                        // m equals total_num only after every entry has been placed, so the add
                        // card always comes last.
                        if (m == total_num)
                        {
                            UserControl uc_Add_Product = new UC_BP_Device_Add_Component();
                            uc_Add_Product.Width = 824;
                            uc_Add_Product.Height = 766;
                            grid.Children.Add(uc_Add_Product);
                            Grid.SetColumn(uc_Add_Product, j);
                        }
                        else
                        {
                            UserControl uc_Product = new UC_BP_Device_Component(DataCenter._st_Registration[m]);
                            uc_Product.Height = 766;
                            uc_Product.Width = 824;
                            grid.Children.Add(uc_Product);
                            Grid.SetColumn(uc_Product, j);
                        }
                        // m advances only when a card is placed, so it carries across rows and
                        // indexes the registration list.
                        m++;
                    }
                }
            }
        }

        private Grid createGrid()
        {
            Grid grid = new Grid();
            // The bottom margin spaces the stacked rows apart.
            grid.Margin = new Thickness(0, 0, 0, 22);

            {
                ColumnDefinition columnDefinition = new ColumnDefinition();
                // Star widths of 22, 1, 22, 1, 22 give each card column 22/68 of the row width and
                // each gap 1/68.
                columnDefinition.Width = new GridLength(22, GridUnitType.Star);
                grid.ColumnDefinitions.Add(columnDefinition);
            }

            {
                ColumnDefinition columnDefinition = new ColumnDefinition();
                columnDefinition.Width = new GridLength(1, GridUnitType.Star);
                grid.ColumnDefinitions.Add(columnDefinition);
            }

            {
                ColumnDefinition columnDefinition = new ColumnDefinition();
                columnDefinition.Width = new GridLength(22, GridUnitType.Star);
                grid.ColumnDefinitions.Add(columnDefinition);
            }

            {
                ColumnDefinition columnDefinition = new ColumnDefinition();
                columnDefinition.Width = new GridLength(1, GridUnitType.Star);
                grid.ColumnDefinitions.Add(columnDefinition);
            }

            {
                ColumnDefinition columnDefinition = new ColumnDefinition();
                columnDefinition.Width = new GridLength(22, GridUnitType.Star);
                grid.ColumnDefinitions.Add(columnDefinition);
            }

            return grid;
        }

        private void Edit_Click(object sender, RoutedEventArgs e)
        {
            ixleRex.C_Log.Print("Edit click");

            // Any exception from starting the browser is ignored, so the click then has no further
            // effect.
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

            // Nothing happens unless Check_Login_Status reports a login. If it does, the flags and
            // the saved status file are cleared before the register/login control replaces this
            // one.
            if (Class_Login.Check_Login_Status())
            {
                // Logout
                Class_Login.Login_Status = false;
                Class_Login.Popup_flag = false;
                Class_Login.Delete_Login_Status_File();
                Class_Login._Container.ReplaceUC(Class_Login._BP_RegisterLogin);
            }
        }
    }
}
