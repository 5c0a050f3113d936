/*
 * Builds an ambient-lighting control page from a local HTTP SDK service. The constructor reads the
 * loader map, one profile per loader key into MainData.lightobjEx_list, the global enable setting
 * and the current command, then either marks the API as missing or calls Initial. SetTabPage
 * creates each tab's panel on first use, keeps it in a field and swaps it into canTabContent one
 * at a time. Any tab name other than the three fixed styles is treated as a loader key and shown
 * in the game-mode sync panel. PostLightObj sends a profile back by the key's position, so
 * lightobjEx_list must stay in loader order.
 */
using Microsoft.Win32;
using CS_CommonAPI;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Web.Script.Serialization;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using UC_Dynamic.UC_TabPages;
using System.Windows.Ink;

namespace UC_Dynamic
{
    public partial class AmbiWindow : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Stays false until Initial finishes, so the radio button handlers ignore Checked events
        /// raised while the control is being built.
        /// </summary>
        private bool bInited = false;
        private bool bActive = false;
        public string CurrentAmbiMode = "";
        /// <summary>
        /// Holds two values, seeded in the constructor and replaced only when the command reply
        /// carries at least two entries.
        /// </summary>
        public List<int> iCurrentAmbiModeSize = new List<int>();
        public int iCurrentAmbiMode = 0;
        /// <summary>
        /// Taken from the command reply's ibrightness and pushed into the brightness sliders each
        /// time the ambient or sync tab is shown; stays 0 if no command reply was read.
        /// </summary>
        public int iCurrentAmbiBright = 0;

        public UC_TabPages.UC_Panel_GameMode Panel_GameMode;
        public UC_TabPages.UC_Panel_GameModeSync Panel_GameModeSync;
        public UC_TabPages.UC_Panel_AmbiMode Panel_AmbiMode;
        public UC_TabPages.UC_Panel_AmbiConnect Panel_AmbiConnect;

        public AmbiWindow()
        {
            InitializeComponent();

            iCurrentAmbiModeSize.Add(11);
            iCurrentAmbiModeSize.Add(4);

            string result = "";
            string result_2 = "";

            // An empty reply leaves MainData.loader as it was; if it is still null, the loop below
            // throws, the catch logs it, and the check after the try reports the API as not found.
            result = WebClient.WebRequestGet(@"http://localhost:1462/sdk/loader", 200);//loader

            try
            {
                if (result != "")
                {
                    MainData.loader = JavaScriptDeserialize<Dictionary<string, string>>(result);
                }

                // Rebuilt on every construction so that index i holds the profile of the i-th
                // loader key, the pairing PostLightObj depends on.
                MainData.lightobjEx_list = new List<LightObjEx>();

                for (int i=0; i< MainData.loader.Count; i++)
                {
                    // An exception here ends the loop through the catch and leaves fewer profiles
                    // than loader keys, which the check after the try turns into API_NotFound.
                    result_2 = WebClient.WebRequestGet(@"http://localhost:1462/sdk/" + MainData.loader.ElementAt(i).Key + "/profile", 200);
                    MainData.lightobjEx_list.Add(JavaScriptDeserialize<LightObjEx>(result_2));
                }

                result = WebClient.WebRequestGet(@"http://localhost:1462/sdk/setting", 200);
                if (result != "")
                {
                    MainData.all_switch = JavaScriptDeserialize<Dictionary<string, string>>(result);
                    // The flag is compared case-insensitively, so "true" and "TRUE" both store
                    // True; a reply without the isenablesdk key throws KeyNotFoundException and
                    // skips the command step.
                    if (MainData.all_switch["isenablesdk"].ToUpper() == "TRUE")
                    {
                        MainData.SetRegKey("LED", "Ambi_AllSwitch", "True", RegistryValueKind.String);
                    }
                    else
                    {
                        MainData.SetRegKey("LED", "Ambi_AllSwitch", "False", RegistryValueKind.String);
                    }
                }


                result = WebClient.WebRequestGet(@"http://localhost:1462/sdk/command", 200);

                if (result != "")
                {
                    CommandSDK csdk = JavaScriptDeserialize<CommandSDK>(result);

                    // The ambient panel is created here, before any tab is shown, so its switches
                    // can be preset; SetTabPage later reuses this same instance.
                    Panel_AmbiMode = new UC_Panel_AmbiMode();

                    if (csdk.smode_select != null)
                    {
                        // A selected mode containing "rdb" or "ModeOn" leaves the switch as the
                        // panel created it, any other mode turns it off, and a missing mode turns
                        // it on.
                        if (csdk.smode_select.IndexOf("rdb") > -1 || csdk.smode_select.IndexOf("ModeOn") > -1)
                        {
                        }
                        else
                        {
                            Panel_AmbiMode.CheckBox_AmbiModeSwitch.IsChecked = false;
                        }
                    }
                    else
                    {
                        Panel_AmbiMode.CheckBox_AmbiModeSwitch.IsChecked = true;
                    }

                    // Any nonzero imode_music turns the sound switch on, e.g. 2 checks it and 0
                    // clears it.
                    Panel_AmbiMode.CheckBox_SoundModeSwitch.IsChecked = (csdk.imode_music == 0) ? false : true;
                    Panel_AmbiMode.bInitial = true;
                    // Only the first two sizes are copied, and only when at least two are present;
                    // otherwise the seeded values stay.
                    if ((csdk.imode_size != null) && (csdk.imode_size.Count > 1))
                    {
                        iCurrentAmbiModeSize[0] = csdk.imode_size[0];
                        iCurrentAmbiModeSize[1] = csdk.imode_size[1];

                    }
                    iCurrentAmbiBright = csdk.ibrightness;

                }

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

            // Example: with three loader keys and an exception on the second profile, the list
            // holds one profile, the counts differ, and Initial is never called, so bInited stays
            // false.
            if ((MainData.loader == null) || (MainData.loader.Count == 0) || (MainData.lightobjEx_list.Count != MainData.loader.Count)) { MainData.WindowState = (int)WindowConnect_State.API_NotFound; return; }
            MainData.WindowState = (int)WindowConnect_State.API_OK;

            Initial();
        }

        /// <summary>
        /// Shows the game mode tab first, then, if ShowPage is set, switches to every loader key
        /// whose value equals it; each switch clears the canvas, so when several keys match, the
        /// last one in loader order stays shown.
        /// </summary>
        public void Initial()
        {
            SetTabPage("Style_Button_GameMode");

            //if draw ambi page
            if (MainData.ShowPage != "")
            {
                for (int i = 0; i < MainData.loader.Count; i++)
                {
                    if (MainData.loader.ElementAt(i).Value == MainData.ShowPage)
                    {
                        SetTabPage(MainData.loader.ElementAt(i).Key);
                    }
                }

            }

            bInited = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void ThumbTop_Move(object sender, MouseButtonEventArgs e)
        {
            // Drags the first window the application lists, which need not be the one hosting this
            // control.
            System.Windows.Application.Current.Windows.OfType<Window>().FirstOrDefault().DragMove();
        }

        public T JavaScriptDeserialize<T>(string jsonString)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            return serializer.Deserialize<T>(jsonString);
        }


        public string JavaScriptSerialize<T>(T t)
        {

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            return serializer.Serialize(t);
        }

        /// <summary>
        /// Finds the token's position among the loader keys and posts the profile at that same
        /// position in lightobjEx_list; an unknown token posts nothing, and since dictionary keys
        /// are unique, at most one index matches.
        /// </summary>
        public void PostLightObj(string token)
        {
            int i_Index = -1;

            for (int i = 0; i < MainData.loader.Count; i++)
            {
                if (token == MainData.loader.ElementAt(i).Key) { i_Index = i; }
            }

            if (i_Index > -1)
            {
                WebClient.WebRequestPost(@"http://localhost:1462/sdk/" + token + "/profile", JavaScriptSerialize<LightObjEx>(MainData.lightobjEx_list[i_Index]));
            }
        }

        /// <summary>
        /// Leaves the ambient page by unchecking both ambient toggles on the main window, closing
        /// the ambient view and hiding its test element.
        /// </summary>
        private void Button_Back_Click(object sender, RoutedEventArgs e)
        {
            MainData.main_window.AmbientLight.IsChecked = false;
            MainData.main_window.AmbientLight_Only.IsChecked = false;
            MainData.main_window.AmbientLight_Close();
            MainData.main_window.test.Visibility = System.Windows.Visibility.Hidden;
        }

        private void RadioButton_GameMode_Checked(object sender, RoutedEventArgs e)
        {
            if (bInited)
            {
                SetTabPage("Style_Button_GameMode");
            }
        }

        private void RadioButton_AmbientMode_Checked(object sender, RoutedEventArgs e)
        {
            if (bInited)
            {
                SetTabPage("Style_Button_AmbiMode");
            }
        }

        private void RadioButton_AmbientLink_Checked(object sender, RoutedEventArgs e)
        {
            if (bInited)
            {
                SetTabPage("Style_Button_AmbiConnect");
            }
        }

        /// <summary>
        /// Does nothing until the ambient panel exists, which happens once a command reply was read
        /// in the constructor or the ambient tab was opened.
        /// </summary>
        public void SetSoundOnOff(bool bState)
        {
            if (Panel_AmbiMode != null) Panel_AmbiMode.SetSoundPlayOnOff(bState);
        }

        public void SetTabPage(string type)
        {

            // Clearing first keeps one panel in canTabContent at a time; panels stay in their
            // fields, so their state survives between tab switches.
            canTabContent.Children.Clear();

            switch (type)
            {
                case "Style_Button_GameMode":
                    if (Panel_GameMode == null) { Panel_GameMode = new UC_Panel_GameMode(); }
                    canTabContent.Children.Add(Panel_GameMode);
                    break;

                case "Style_Button_AmbiMode":
                    if (Panel_AmbiMode == null) { Panel_AmbiMode = new UC_Panel_AmbiMode(); }

                    Panel_AmbiMode.Slider_Brightness.SetFeedBackValue(iCurrentAmbiBright);
                    // The command is read again on every visit, so the checked mode follows the
                    // service rather than the values read in the constructor.
                    string result = WebClient.WebRequestGet(@"http://localhost:1462/sdk/command", 200);

                    if (result != "")
                    {
                        CommandSDK csdk = JavaScriptDeserialize<CommandSDK>(result);

                        for (int i = 0; i < Panel_AmbiMode.list_ambi_mode.Count; i++)
                        {
                            // A mode button is checked only when its Name equals smode_select
                            // exactly; if none match, the buttons keep their previous state.
                            if (Panel_AmbiMode.list_ambi_mode[i].Name == csdk.smode_select)
                            {
                                Panel_AmbiMode.CheckBox_AmbiModeSwitch.IsChecked = true;
                                Panel_AmbiMode.list_ambi_mode[i].IsChecked = true;
                                Panel_AmbiMode.SetStyleEffect(Panel_AmbiMode.list_ambi_mode[i].Name);
                            }
                        }
                    }

                    canTabContent.Children.Add(Panel_AmbiMode);

                    // When the switch is off after this visit's matching, the panel is reset and
                    // every mode button is disabled and shown at half opacity.
                    if (Panel_AmbiMode.CheckBox_AmbiModeSwitch.IsChecked == false)
                    {
                        Panel_AmbiMode.ResetState();
                        for(int i=0;i< Panel_AmbiMode.list_ambi_mode.Count;i++)
                        {
                            Panel_AmbiMode.list_ambi_mode[i].IsEnabled = false;
                            Panel_AmbiMode.list_ambi_mode[i].Opacity = 0.5;
                        }
                    }
                    break;

                case "Style_Button_AmbiConnect":
                    if (Panel_AmbiConnect == null) { Panel_AmbiConnect = new UC_Panel_AmbiConnect(); }
                    Panel_AmbiConnect.initial();
                    canTabContent.Children.Add(Panel_AmbiConnect);
                    break;

                // Any other type is taken as a loader key, as passed by Initial, and opens the
                // sync panel for it with zone 0 selected.
                default:

                        if (Panel_GameModeSync == null) { Panel_GameModeSync = new UC_Panel_GameModeSync(); }

                        Panel_GameModeSync.initial(type);
                        Panel_GameModeSync.Slider_Brightness.SetFeedBackValue(iCurrentAmbiBright);
                        canTabContent.Children.Add(Panel_GameModeSync);

                        Panel_GameModeSync.SetGameModeStyleZone(0);
                    break;
            }
        }

    }
}
