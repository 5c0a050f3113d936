/*
 * Builds the game-mode page: a checkbox for a global sync switch, and a grid of game images, one
 * for each light object whose image control reports that it exists. Clicking an image opens that
 * game's tab through the main window. When the switch is checked, the ambient-mode panel is reset,
 * a mode-off command is posted to a local HTTP endpoint and the registry value is set to "True".
 * Unchecking writes "False". GameModeChanged copies the on/off flag for the current game option
 * from the online game data into each matching light object, and posts only the objects whose flag
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Microsoft.Win32;

namespace UC_Dynamic.UC_TabPages
{
    /// <summary>
    /// UC_Panel_GameMode.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_GameMode : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Holds only the images whose bExist was true, in the order they appear on screen;
        /// GameModeChanged searches these games first.
        /// </summary>
        private List<UserControl_GameImage> list_game = new List<UserControl_GameImage>();

        public UC_Panel_GameMode()
        {
            InitializeComponent();

            // The stored flag is compared in upper case, so any casing of "true" checks the box;
            // if all_switch is null the box keeps its XAML state.
            if (MainData.all_switch != null)
            {
                GameSyncCheck.IsChecked = (MainData.all_switch["isenablesdk"].ToUpper() == "TRUE");
            }

            // The handlers are attached after the initial IsChecked is set, so loading the stored
            // state does not post the command or write the registry.
            GameSyncCheck.Unchecked += AllSwitchSyncCheck_Unchecked;
            GameSyncCheck.Checked += AllSwitchSyncCheck_Checked;

            // Counts light objects with no image, so the shown images fill grid cells without
            // gaps.
            int skipped = 0;

            for (int i = 0; i < MainData.lightobjEx_list.Count; i++)
            {
                UserControl_GameImage uc = new UserControl_GameImage(MainData.lightobjEx_list[i].application_token);

                if (!uc.bExist)
                {
                    skipped++;
                    continue;
                }

                uc.Width = 900;
                uc.Height = 330;

                uc.MouseLeftButtonUp += new MouseButtonEventHandler(UC_GI_MouseLeftButtonUp);

                list_game.Add(uc);

                main.Children.Add(uc);

                // Three images per row: with i = 4 and one skipped earlier, the cell index is 3,
                // which gives row 1, column 0.
                int row = (i - skipped) / 3;
                int column = (i - skipped) % 3;

                // Left is 83 + 954 × column and top is 364 + 368 × row; for row 1, column 0 that
                // is (83, 732).
                Canvas.SetLeft(uc, 38 + 45 + column * 954);
                Canvas.SetTop(uc, 254 + 110 + row * 368);
            }
        }

        void AllSwitchSyncCheck_Checked(object sender, RoutedEventArgs e)
        {
            if (MainData.ambi_window.Panel_AmbiMode != null)
            {
                MainData.ambi_window.Panel_AmbiMode.ResetState();
            }

            string jsonStr = "{\"smode_select\":\"ModeOff\"}";
            WebClient.WebRequestPost("http://localhost:1462/sdk/command", jsonStr);

            MainData.SetRegKey("LED", "Ambi_AllSwitch", "True", RegistryValueKind.String);
        }

        void AllSwitchSyncCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            MainData.SetRegKey("LED", "Ambi_AllSwitch", "False", RegistryValueKind.String);
        }

        /// <summary>
        /// The sender is the clicked game image, and its Game_Token chooses the tab to open.
        /// </summary>
        private void UC_GI_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            UserControl_GameImage uc = (sender as UserControl_GameImage);

            MainData.ambi_window.SetTabPage(uc.Game_Token);
        }

        public void GameModeChanged()
        {
            if (MainData.GameData != null && MainData.GameData.List_GameData != null)
            {
                bool bMatch = false;

                for (int i = 0; i < list_game.Count; i++)
                {
                    foreach (Online_GameDataV2.GameData gd in MainData.GameData.List_GameData)
                    {
                        // Entries without a GUID, supported options or option values are ignored.
                        if (gd.GUID == null || gd.SupportOption == null || gd.Option == null)
                        {
                            continue;
                        }

                        if (gd.GUID == list_game[i].Game_Token && gd.SupportOption.Contains(MainData.iGameOptionIndex))
                        {
                            // The flag is at the same position in Option as the option index is in
                            // SupportOption: with SupportOption {2, 5} and option index 5,
                            // Option[1] is used.
                            int index = Array.FindIndex(gd.SupportOption, x => x == MainData.iGameOptionIndex);

                            bool curOption = gd.Option[index];

                            int _index = MainData.lightobjEx_list.FindIndex(x => x.application_token == list_game[i].Game_Token);

                            // The object is posted only when its flag changes, so calling this
                            // again with unchanged data sends nothing.
                            if (curOption != MainData.lightobjEx_list[_index].option.vfx_on)
                            {
                                MainData.lightobjEx_list[_index].option.vfx_on = curOption;
                                MainData.ambi_window.PostLightObj(list_game[i].Game_Token);
                            }

                            bMatch = true;
                            // This stops the search of the data entries for this game only; the
                            // outer loop goes on to the next displayed game.
                            break;
                        }
                    }
                }

                // If no displayed game matched, every light object is checked the same way,
                // including those that have no image on this page.
                if (!bMatch)
                {
                    for (int i = 0; i < MainData.lightobjEx_list.Count; i++)
                    {
                        foreach (Online_GameDataV2.GameData gd in MainData.GameData.List_GameData)
                        {
                            if (gd.GUID == null || gd.SupportOption == null || gd.Option == null)
                            {
                                continue;
                            }

                            if (gd.GUID == MainData.lightobjEx_list[i].application_token && gd.SupportOption.Contains(MainData.iGameOptionIndex))
                            {
                                int index = Array.FindIndex(gd.SupportOption, x => x == MainData.iGameOptionIndex);

                                bool curOption = gd.Option[index];

                                if (curOption != MainData.lightobjEx_list[i].option.vfx_on)
                                {
                                    MainData.lightobjEx_list[i].option.vfx_on = curOption;
                                    MainData.ambi_window.PostLightObj(MainData.lightobjEx_list[i].application_token);
                                }

                                bMatch = true;
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
