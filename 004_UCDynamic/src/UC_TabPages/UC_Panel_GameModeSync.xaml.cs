/*
 * Shows one game's sync settings: its style events in a combo box, buttons for its colour
 * profiles, and animated previews for the Hue, Nano and keyboard or all-device zones. initial must
 * run first, because it finds the game's index in lightobjEx_list and builds the previews.
 * SetGameModeStyleZone then fills the combo box. Choosing a style rebuilds the colour buttons, and
 * checking a button updates only the previews. Apply writes the checked profile into the chosen
 * event and posts the light object.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic.UC_TabPages
{
    /// <summary>
    /// UC_Panel_GameModeSync.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_GameModeSync : System.Windows.Controls.UserControl
    {
        private string token = "";

        /// <summary>
        /// Index of this game in lightobjEx_list; initial sets it, and every other lookup depends
        /// on it.
        /// </summary>
        private int iCurrentToken = -1;

        /// <summary>
        /// Blocks re-entry into StyleName_Checked3 while that handler changes check states itself.
        /// </summary>
        private bool IsStyleEvent = true;

        /// <summary>
        /// Event index of the style last picked with a colour button; SetAmbiProfile writes to this
        /// event.
        /// </summary>
        private int CurrentStyleIndex = -1;

        private bool StartFeedBack_CurValue;

        private Animation.UC_Panel_ACOdysseyHue Panel_ACOdysseyHue;
        private Animation.UC_Panel_ACOdysseyNano Panel_ACOdysseyNano;
        private Animation.UC_Panel_ACOdysseyKB Panel_ACOdysseyKB;
        private Animation.UC_Panel_ACOdysseyAllDevice Panel_ACOdysseyAllDevice;

        public UC_Panel_GameModeSync()
        {
            InitializeComponent();

            Slider_Brightness.Set_FeedBack_CurValue(4);
            Slider_Brightness.LabelTitle.Text = this.TryFindResource("StringLabelBRIGHTNESS") as string;
            // The brightness slider covers 0 to 100.
            Slider_Brightness._slider.Minimum = 0;
            Slider_Brightness._slider.Maximum = 100;
        }

        public void initial(string _token)
        {
            token = _token;

            // There is no break, so if several entries share the token, the last one wins.
            for (int i = 0; i < MainData.lightobjEx_list.Count; i++)
            {
                if (token == MainData.lightobjEx_list[i].application_token)
                {
                    iCurrentToken = i;
                }
            }

            // The canvases are emptied so that calling initial again does not stack previews.
            canHue.Children.Clear();
            canNano.Children.Clear();
            canKB.Children.Clear();
            canAllDevice.Children.Clear();

            if(DataCenter.PlatformInfo.Platform_Type == (uint)DataCenter.Platform_Type_enum.TwoZone)
            {
                lblKB.Visibility = Visibility.Visible;
                lblAllDevice.Visibility = Visibility.Hidden;
            }
            else
            {
                lblKB.Visibility = Visibility.Hidden;
                lblAllDevice.Visibility = Visibility.Visible;
            }


            // Hue and Nano previews are always made; on a TwoZone platform a keyboard preview is
            // added, and otherwise an all-device one.
            Panel_ACOdysseyHue = new Animation.UC_Panel_ACOdysseyHue(token);
            Panel_ACOdysseyNano = new Animation.UC_Panel_ACOdysseyNano(token);
            canHue.Children.Add(Panel_ACOdysseyHue);
            canNano.Children.Add(Panel_ACOdysseyNano);

            if (DataCenter.PlatformInfo.Platform_Type == (uint)DataCenter.Platform_Type_enum.TwoZone)
            {
                Panel_ACOdysseyKB = new Animation.UC_Panel_ACOdysseyKB(token);
                canKB.Children.Add(Panel_ACOdysseyKB);
            }
            else
            {
                Panel_ACOdysseyAllDevice = new Animation.UC_Panel_ACOdysseyAllDevice(token);
                canAllDevice.Children.Add(Panel_ACOdysseyAllDevice);
            }
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the items resets SelectedIndex to -1, and that change is ignored here.
            if ((sender as ComboBox).SelectedIndex > -1)
            {
                switch ((sender as ComboBox).Name)
                {
                    case "ComboBox_Style":
                        {
                            StyleName_Checked2(ComboIndexToEventIndex(ComboBox_Style.SelectedIndex));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Converts a combo position into an event index by skipping device events. With device
        /// flags [false, true, false], position 1 passes event 0, skips event 1 and returns 2. A
        /// position past the last listed event returns -1.
        /// </summary>
        private int ComboIndexToEventIndex(int comboIndex)
        {
            for (int i = 0; i < MainData.lightobjEx_list[iCurrentToken].event_count; i++)
            {
                if (MainData.lightobjEx_list[iCurrentToken].events.ElementAt(i).Value.eventtype.device)
                {
                    continue;
                }

                if (comboIndex == 0)
                {
                    return i;
                }

                comboIndex--;
            }

            return -1;
        }

        /// <summary>
        /// index is a combo position, not an event index.
        /// </summary>
        public void SetGameModeStyleZone(int index)
        {
            lbl_GameTitle.Content = MainData.lightobjEx_list[iCurrentToken].application_description;

            ComboBox_Style.Items.Clear();

            for (int i = 0; i < MainData.lightobjEx_list[iCurrentToken].event_count; i++)
            {
                // Device events are left out of the combo box. Its indices therefore match
                // events.ElementAt(i) only when no device event comes before a listed one, so
                // ComboIndexToEventIndex maps them back to event indices.
                if (MainData.lightobjEx_list[iCurrentToken].events.ElementAt(i).Value.eventtype.device)
                {
                    continue;
                }

                ComboBox_Style.Items.Add(MainData.lightobjEx_list[iCurrentToken].events.ElementAt(i).Value.description);
            }

            // Setting the selection raises SelectionChanged, which builds the colour buttons for
            // the matching event.
            ComboBox_Style.SelectedIndex = index;
        }

        /// <summary>
        /// index is an event index; the buttons receive it, and their Tags carry it back to
        /// StyleName_Checked3.
        /// </summary>
        private void StyleName_Checked2(int index)
        {
            ProfileColorZone.Children.Clear();

            UserControl_ProfileColorBTN uc = new UserControl_ProfileColorBTN(this.token, "Default", index, 0);
            uc.Width = 455;
            uc.Height = 120;
            uc.StyleName.Checked += new RoutedEventHandler(StyleName_Checked3);
            uc.SetValue(System.Windows.Automation.AutomationProperties.NameProperty, "Default color");

            ProfileColorZone.Children.Add(uc);

            // Custom colours are added only if they exist, so the zone holds the Default button
            // plus up to two more. Buttons keep their slot order, and the button whose Tag holds
            // current_profile is checked.
            uc = new UserControl_ProfileColorBTN(this.token, "Color 1", index, 1);

            if (uc.bExist)
            {
                uc.Width = 455;
                uc.Height = 120;
                uc.StyleName.Checked += new RoutedEventHandler(StyleName_Checked3);
                uc.SetValue(System.Windows.Automation.AutomationProperties.NameProperty, "Color 1");

                ProfileColorZone.Children.Add(uc);
            }

            uc = new UserControl_ProfileColorBTN(this.token, "Color 2", index, 2);

            if (uc.bExist)
            {
                uc.Width = 455;
                uc.Height = 120;
                uc.StyleName.Checked += new RoutedEventHandler(StyleName_Checked3);
                uc.SetValue(System.Windows.Automation.AutomationProperties.NameProperty, "Color 2");

                ProfileColorZone.Children.Add(uc);
            }

            string currentProfile = MainData.lightobjEx_list[iCurrentToken].events.ElementAt(index).Value.vfx_infos.current_profile.ToString();
            // Checking the matching button raises StyleName_Checked3, so the previews show the
            // saved profile right away.
            for (int i = 0; i < ProfileColorZone.Children.Count; i++)
            {
                UserControl_ProfileColorBTN btn = ProfileColorZone.Children[i] as UserControl_ProfileColorBTN;
                if (btn.StyleName.Tag.ToString().Split(new char[] { ',' })[1] == currentProfile)
                {
                    btn.StyleName.IsChecked = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Makes the clicked button the only checked one and previews its style and profile.
        /// </summary>
        private void StyleName_Checked3(object sender, RoutedEventArgs e)
        {
            if (IsStyleEvent)
            {
                IsStyleEvent = false;

                // The loop also unchecks the sender. Checking it again raises Checked once more,
                // and the flag makes that nested call do nothing.
                for (int i = 0; i < ProfileColorZone.Children.Count; i++)
                {
                    (ProfileColorZone.Children[i] as UserControl_ProfileColorBTN).StyleName.IsChecked = false;
                    (ProfileColorZone.Children[i] as UserControl_ProfileColorBTN).SetState(false);
                }

                (sender as CheckBox).IsChecked = true;

                // The Tag holds "eventIndex,profileSlot"; for example "3,1" means event 3 with
                // Color 1.
                string[] sary = (sender as CheckBox).Tag.ToString().Split(new char[] { ',' });

                CurrentStyleIndex = Convert.ToInt32(sary[0]);

                // Only the previews change here; nothing is saved until Apply.
                SetStyle(MainData.lightobjEx_list[iCurrentToken].events.ElementAt(Convert.ToInt32(sary[0])).Value.eventname, Convert.ToInt32(sary[1]));

                IsStyleEvent = true;
            }
        }

        private void Button_Apply_Click(object sender, RoutedEventArgs e)
        {
            SetAmbiProfile();
        }

        private void SetAmbiProfile()
        {
            int colorZoneIndex = -1;

            // Looks at every colour button present and takes the profile slot from its Tag.
            for(int i = 0; i < ProfileColorZone.Children.Count; i++)
            {
                if((ProfileColorZone.Children[i] as UserControl_ProfileColorBTN).StyleName.IsChecked == true)
                {
					colorZoneIndex = Convert.ToInt32((ProfileColorZone.Children[i] as UserControl_ProfileColorBTN).StyleName.Tag.ToString().Split(new char[] { ',' })[1]);
                    break;
                }
            }

            // Nothing is saved if no button is checked. The profile goes to the event in
            // CurrentStyleIndex, which only StyleName_Checked3 sets.
            if(colorZoneIndex >= 0)
            {
				MainData.lightobjEx_list[iCurrentToken].events.ElementAt(CurrentStyleIndex).Value.vfx_infos.current_profile = colorZoneIndex;

                MainData.ambi_window.PostLightObj(this.token);
            }
        }

        /// <summary>
        /// Each preview is null-checked, because only one of the keyboard and all-device panels is
        /// created, and none exist before initial.
        /// </summary>
        public void SetStyle(string EventMode, int profileIndex)
        {
            if (Panel_ACOdysseyHue != null)
            {
                Panel_ACOdysseyHue.SetStyleEffect(this.token, EventMode, profileIndex);
            }

            if (Panel_ACOdysseyNano != null)
            {
                Panel_ACOdysseyNano.SetStyleEffect(this.token, EventMode, profileIndex);
            }

            if (Panel_ACOdysseyKB != null)
            {
                Panel_ACOdysseyKB.SetStyleEffect(this.token, EventMode, profileIndex);
            }

            if (Panel_ACOdysseyAllDevice != null)
            {
                Panel_ACOdysseyAllDevice.SetStyleEffect(this.token, EventMode, profileIndex);
            }
        }

        private void Button_Back_Click(object sender, RoutedEventArgs e)
        {
            // Goes back to the game-mode tab by its page name.
            MainData.ambi_window.SetTabPage("Style_Button_GameMode");
        }
    }
}
