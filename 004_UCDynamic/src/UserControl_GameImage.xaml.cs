/*
 * Shows one game's tile, identified by a token that is matched against MainData.lightobjEx_list,
 * online game data and loader keys. On construction it sets the sync checkbox from the game data's
 * option flag for the current option index when a matching entry exists. If that flag differs from
 * the local vfx_on, it overwrites vfx_on and posts the profile; otherwise the checkbox falls back
 * to vfx_on. Checking or unchecking sets vfx_on, posts through the ambient window, then mirrors
 * the flag into game data and saves it. MainData must already hold an entry for the token before
 * construction.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace UC_Dynamic
{
    /// <summary>
    /// UserControl_GameImage.xaml 的互動邏輯
    /// </summary>
    public partial class UserControl_GameImage : UserControl
    {
        
        private ImageSource BG_Source;

        private ImageSource BG_SourceDefault;
        private ImageSource BG_SourceOver;
        private ImageSource BG_SourceDown;

        /// <summary>
        /// Used as the match key against application_token, GUID and loader keys, and as the image
        /// file name.
        /// </summary>
        public string Game_Token = "";
        
        /// <summary>
        /// Index of this game in MainData.lightobjEx_list, -1 until found.
        /// </summary>
        private int iCurrentToken = -1;

        /// <summary>
        /// Set to false when the per-game image cannot be loaded.
        /// </summary>
        public bool bExist = true;

        public bool bGameModeEvent = false;
        
        public UserControl_GameImage(string token)
        {
            InitializeComponent();
            Game_Token = token;
            // Keeps the last match; if the token appears at positions 2 and 5, iCurrentToken ends
            // as 5.
            for (int i = 0; i < MainData.lightobjEx_list.Count; i++)
            {
                if (Game_Token == MainData.lightobjEx_list[i].application_token)
                {
                    iCurrentToken = i;
                }
            }

            // Loads game data lazily on first use.
            if (MainData.GameData == null)  MainData.GetGameData_GameMode();
            if (MainData.GameData != null && MainData.GameData.List_GameData != null)
            {
                bool b = false;
                foreach (Online_GameDataV2.GameData gname in MainData.GameData.List_GameData)
                {
                    // Entries missing GUID, SupportOption or Option are skipped before any
                    // indexing.
                    if (gname.GUID != null && gname.SupportOption != null && gname.Option != null)
                    {
                        if (gname.GUID == Game_Token && gname.SupportOption.Contains(MainData.iGameOptionIndex))
                        {
                            // SupportOption and Option are parallel arrays. For SupportOption
                            // {1,3} and option index 3, id is 1 and the flag is Option[1].
                            int id = Array.FindIndex(gname.SupportOption, x => x == MainData.iGameOptionIndex);
                            SyncCheck.IsChecked = gname.Option[id];
                            // The game data flag takes precedence: local vfx_on is overwritten and
                            // the profile is posted only on a mismatch.
                            if (MainData.lightobjEx_list[iCurrentToken].option.vfx_on != gname.Option[id])
                            {
                                MainData.lightobjEx_list[iCurrentToken].option.vfx_on = gname.Option[id];
                                int index = -1;
                                // Looks up the token's position among the loader keys, keeping the
                                // last match. That position selects the lightobjEx_list entry that
                                // is serialized.
                                for (int i = 0; i < MainData.loader.Count; i++)
                                {
                                    if (token == MainData.loader.ElementAt(i).Key)
                                    {
                                        index = i;
                                    }
                                }
                                // Posts only when the token was found among the loader keys; the
                                // body is the entry serialized to JSON.
                                if (index > -1) WebClient.WebRequestPost("http://localhost:1462/sdk/" + Game_Token + "/profile", JavaScriptSerialize<LightObjEx>(MainData.lightobjEx_list[index]));
                            }
                            b = true;
                            break;
                        }
                    }
                }
                // No matching game data entry, so the checkbox falls back to the local vfx_on
                // flag.
                if (!b)
                {
                    SyncCheck.IsChecked = MainData.lightobjEx_list[iCurrentToken].option.vfx_on;
                }
            }
            else
            {
                SyncCheck.IsChecked = MainData.lightobjEx_list[iCurrentToken].option.vfx_on;
            }

            // Subscribed only after IsChecked is set above, so the initial assignment does not
            // trigger a post or save.
            SyncCheck.Checked += SyncCheck_Checked;
            SyncCheck.Unchecked += SyncCheck_Unchecked;

            // Gives screen readers the game's description followed by " sync".
            SyncCheck.SetValue(System.Windows.Automation.AutomationProperties.NameProperty, MainData.lightobjEx_list[iCurrentToken].application_description + " sync");        

            lblName.Text = MainData.lightobjEx_list[iCurrentToken].application_description;

            try
            {
                // The image resource is named after the token. If loading throws, the fallback
                // image is used, the checkbox is hidden and bExist becomes false.
                BG_Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/Ambient/Games/" + token + ".png"));
            }
            catch
            {
                BG_Source = new BitmapImage(new Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/Ambient/no game.png"));
                SyncCheck.Visibility = System.Windows.Visibility.Hidden;
                bExist = false;
            }

        }

        private string JavaScriptSerialize<T>(T t)
        {
            // Serializes the object's public properties to a JSON string.
            System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            return serializer.Serialize(t);
        }

        private void SyncCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            // Updates the local flag and posts it before touching game data, so the post happens
            // even if no game data entry matches.
            MainData.lightobjEx_list[iCurrentToken].option.vfx_on = false;

            MainData.ambi_window.PostLightObj(Game_Token);
            if (MainData.GameData == null) MainData.GetGameData_GameMode();
            if (MainData.GameData != null && MainData.GameData.List_GameData != null)
            {
                foreach (Online_GameDataV2.GameData gname in MainData.GameData.List_GameData)
                {
                    if (gname.GUID != null && gname.SupportOption != null && gname.Option != null )
                    {
                        if (gname.GUID == Game_Token && gname.SupportOption.Contains(MainData.iGameOptionIndex))
                        {
                            // For an uninstalled game, game data is left unchanged and nothing is
                            // saved.
                            if (!gname.Installed) break;
                            int id = Array.FindIndex(gname.SupportOption, x => x == MainData.iGameOptionIndex);
                            // Changes the shared in-memory game data, then saves all of it.
                            gname.Option[id] = false;
                            MainData.SetGameData_GameMode();
                            break;
                        }
                    }
                }
            }
            
        }



        private void SyncCheck_Checked(object sender, RoutedEventArgs e)
        {
            MainData.lightobjEx_list[iCurrentToken].option.vfx_on = true;

            MainData.ambi_window.PostLightObj(Game_Token);
            // Checking any single game also turns on the panel's overall game sync checkbox;
            // unchecking never turns it off.
            if (MainData.ambi_window.Panel_GameMode.GameSyncCheck.IsChecked == false) MainData.ambi_window.Panel_GameMode.GameSyncCheck.IsChecked = true;
            
            if (MainData.GameData == null) MainData.GetGameData_GameMode();
            if (MainData.GameData != null && MainData.GameData.List_GameData != null)
            {
                foreach (Online_GameDataV2.GameData gname in MainData.GameData.List_GameData)
                {
                    if (gname.GUID != null && gname.SupportOption != null && gname.Option != null)
                    {
                        if (gname.GUID == Game_Token && gname.SupportOption.Contains(MainData.iGameOptionIndex))
                        {
                            if (!gname.Installed) break;
                            int id = Array.FindIndex(gname.SupportOption, x => x == MainData.iGameOptionIndex);
                            gname.Option[id] = true;
                            MainData.SetGameData_GameMode();
                            break;
                        }
                    }
                }
            }
            

            
        }



        

        

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Applies the image chosen in the constructor once the control is loaded.
            bg.Source = BG_Source;
        }

        private void UserControl_MouseEnter_1(object sender, MouseEventArgs e)
        {

        }

        private void UserControl_MouseLeave_1(object sender, MouseEventArgs e)
        {
            
        }
        
        private void UserControl_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            
        }

        
    }
}
