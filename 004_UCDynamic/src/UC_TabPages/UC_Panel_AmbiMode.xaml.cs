/*
 * Drives an ambient lighting panel whose radio buttons pick a scene, and keeps three things in
 * step: the scene's on-screen animation, a looping background sound, and a local HTTP service that
 * receives JSON commands. The constructor reads the service's current command state and restores
 * the checked scene and the sound flag. After that, user actions go through the event handlers,
 * which post commands and then call SetStyleEffect and Play9ModeSound. While bInitial is false the
 * handlers only touch the UI, so restoring state never posts back. The current mode number lives
 * in MainData.ambi_window.iCurrentAmbiMode and is shared with other panels.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Web.Script.Serialization;

namespace UC_Dynamic.UC_TabPages
{    
    /// <summary>
    /// Interaction logic for UC_Panel_AmbiMode.xaml
    /// </summary>
    public partial class UC_Panel_AmbiMode : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Holds the one storyboard currently running, so SetStyleEffect can stop it before
        /// starting the next scene.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[1];        
        private Style StyleResource = null;
        public bool bInitial = false;
        /// <summary>
        /// Milliseconds SetStyleEffect blocks after setting music.Tag to "Stop" and before it
        /// changes visibility.
        /// </summary>
        private int SleepTime = 10;
        private bool StartFeedBack_CurValue = false;
        /// <summary>
        /// The order matters: a mode number N maps to index N - 2, so mode 2 is rdbSky at index 0
        /// and mode 10 is rdbRainbow at index 8.
        /// </summary>
        public List<RadioButton> list_ambi_mode = new List<RadioButton>();

        MediaPlayer player = new MediaPlayer();
        /// <summary>
        /// When false, Play9ModeSound closes the player instead of opening a file.
        /// </summary>
        public bool bPlaySound = true;

        /// <summary>
        /// Paths are relative and get joined to the application base directory before the file
        /// check and playback.
        /// </summary>
        private string CampfireSound = "Mystic_Light\\Sound\\Campfire.mp3";
        private string ForestSound = "Mystic_Light\\Sound\\Forest.mp3";
        private string MeteorShowerSound = "Mystic_Light\\Sound\\MeteorShower.mp3";
        private string OceanSound = "Mystic_Light\\Sound\\Ocean.mp3";
        private string RainbowSound = "Mystic_Light\\Sound\\Rainbow.mp3";
        private string SkySound = "Mystic_Light\\Sound\\Sky.mp3";

        public UC_Panel_AmbiMode()
        {            
            InitializeComponent();
            // Added in the same order as the mode numbers that Play9ModeSound and the mode-2
            // offset expect.
            list_ambi_mode.Add(rdbSky);
            list_ambi_mode.Add(rdbForest);
            list_ambi_mode.Add(rdbMeteorShower);
            list_ambi_mode.Add(rdbCampfire);
            list_ambi_mode.Add(rdbClub);
            list_ambi_mode.Add(rdbAudio);
            list_ambi_mode.Add(rdbMovie);
            list_ambi_mode.Add(rdbSea);
            list_ambi_mode.Add(rdbRainbow);

            Slider_Brightness.Set_FeedBack_CurValue(3);
            Slider_Brightness.LabelTitle.Text = TryFindResource("StringLabelBRIGHTNESS") as string;
            // The brightness slider runs from 0 to 100.
            Slider_Brightness._slider.Minimum = 0;
            Slider_Brightness._slider.Maximum = 100;
            
            // Starts with every scene visual hidden and no animation running.
            SetStyleEffect("");
            
            // An empty reply skips the restore, so the panel stays with nothing checked.
            string str = WebClient.WebRequestGet("http://localhost:1462/sdk/command", 200);
            if (str != "")
            {
                // smode_select is matched against the radio button Name, for example "rdbForest".
                // Checking it raises rdbSky_Checked, but bInitial is still false at this point, so
                // nothing is posted back.
                CommandSDK command = JavaScriptDeserialize<CommandSDK>(str);

                for(int i = 0; i < list_ambi_mode.Count; i ++)
                {
                    if(list_ambi_mode[i].Name == command.smode_select)
                    {
                        list_ambi_mode[i].IsChecked = true;
                        SetStyleEffect(list_ambi_mode[i].Name);
                    }
                }                
                // Only the value 1 turns sound on; any other value turns it off.
                bPlaySound = command.imode_music == 1;
            }

            // Registered once here; player_MediaEnded rewinds and replays, so a scene sound loops
            // until the player is closed.
            player.MediaEnded += player_MediaEnded;
        }

        /// <summary>
        /// Rewinds to the start and plays again, so each file loops without a gap in the logic.
        /// </summary>
        private void player_MediaEnded(object sender, EventArgs e)
        {
            player.Position = TimeSpan.Zero;
            player.Play();
        }

        /// <summary>
        /// Stores the flag and applies it at once to the current mode: it either restarts that
        /// mode's sound or closes the player.
        /// </summary>
        public void SetSoundPlayOnOff(bool state)
        {
            bPlaySound = state;
            Play9ModeSound(MainData.ambi_window.iCurrentAmbiMode);
        }

        /// <summary>
        /// Maps a mode number to a sound file, for example mode 3 to the Forest file. Modes 6, 7
        /// and 8, and any number outside the switch, leave soundMode empty, and then nothing is
        /// played.
        /// </summary>
        private void Play9ModeSound(int mode)
        {
            string soundMode = "";
            switch (mode)
            {                
                case 2:
                    soundMode = SkySound;
                    break;
                case 3:
                    soundMode = ForestSound;
                    break;
                case 4:
                    soundMode = MeteorShowerSound;
                    break;
                case 5:
                    soundMode = CampfireSound;
                    break;
                case 9:
                    soundMode = OceanSound;
                    break;
                case 10:
                    soundMode = RainbowSound;
                    break;
            }

            // Queued on the UI dispatcher so the shared MediaPlayer is only touched from that
            // thread, even when the caller is not on it.
            Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
            {
                if (bPlaySound)
                {
                    // A mode with no sound, or a file missing from disk, plays nothing. The player
                    // is not closed here, so callers that change mode close it first.
                    if (soundMode != "" && File.Exists(AppDomain.CurrentDomain.BaseDirectory + soundMode))
                    {
                        // Any failure while opening or playing is swallowed, so the panel carries
                        // on without sound.
                        try
                        {
                            player.Open(new Uri(AppDomain.CurrentDomain.BaseDirectory + soundMode));
                            player.Play();
                        }
                        catch { }
                    }
                }
                else
                {
                    // Turning sound off stops playback whatever the mode is.
                    player.Close();
                }
            }));
        }

        /// <summary>
        /// Generic wrapper around JavaScriptSerializer; the constructor uses it to turn the
        /// service's JSON reply into a CommandSDK.
        /// </summary>
        public T JavaScriptDeserialize<T>(string jsonString)
        {
            JavaScriptSerializer deserializer = new JavaScriptSerializer();
            return deserializer.Deserialize<T>(jsonString);
        }

        /// <summary>
        /// Turns the ambient panel on. It restores the radio for the stored mode and enables every
        /// radio, whether or not bInitial is set.
        /// </summary>
        private void CheckBox_AmbiModeSwitch_Checked(object sender, RoutedEventArgs e)
        {
            if (bInitial)
            {
                // The switch is disabled for 200 ms after each toggle, so rapid clicks cannot post
                // commands faster than that.
                CheckBox_AmbiModeSwitch.IsEnabled = false;
                Slider_Brightness.IsEnabled = true;

                // ModeOn is posted only when the stored mode is 1; for other modes the re-checked
                // radio below posts its own scene.
                if(MainData.ambi_window.iCurrentAmbiMode == 1)
                {
                    WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"smode_select\":\"ModeOn\"}");                    
                }

                // The delay runs on a pool thread, and the re-enable is marshalled back to the
                // dispatcher because WPF controls belong to the UI thread.
                Task.Factory.StartNew(() =>
                {
                    Thread.Sleep(200);
                    Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
                    {
                        CheckBox_AmbiModeSwitch.IsEnabled = true;
                    }));
                });
            }

            if (MainData.ambi_window != null)
            {
                if (MainData.ambi_window.Panel_AmbiMode != null)
                {                    
                    // Modes 0 and 1 give a negative index, so no radio is checked. Mode 4, for
                    // example, checks list_ambi_mode[2], which is rdbMeteorShower.
                    if (MainData.ambi_window.iCurrentAmbiMode - 2 >= 0)
                    {
                        list_ambi_mode[MainData.ambi_window.iCurrentAmbiMode - 2].IsChecked = true;
                    }
                    
                    for (int i = 0; i < list_ambi_mode.Count; i ++)
                    {
                        list_ambi_mode[i].IsEnabled = true;
                        list_ambi_mode[i].Opacity = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Turns the ambient panel off. It posts ModeOff, clears the scene and greys out the radios
        /// but keeps iCurrentAmbiMode, so turning the panel back on restores the same scene.
        /// </summary>
        private void CheckBox_AmbiModeSwitch_Unchecked(object sender, RoutedEventArgs e)
        {
            if (bInitial)
            {
                CheckBox_AmbiModeSwitch.IsEnabled = false;
                Slider_Brightness.IsEnabled = false;
                WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"smode_select\":\"ModeOff\"}");

                Task.Factory.StartNew(() =>
                {
                    Thread.Sleep(200);
                    Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
                    {
                        CheckBox_AmbiModeSwitch.IsEnabled = true;
                    }));
                });
            }

            if (MainData.ambi_window != null)
            {
                if (MainData.ambi_window.Panel_AmbiMode != null)
                {
                    // Unchecking the radios raises no Checked events, so ResetState posts nothing.
                    ResetState();

                    for (int i = 0; i < list_ambi_mode.Count; i++)
                    {
                        list_ambi_mode[i].IsEnabled = false;
                        list_ambi_mode[i].Opacity = 0.5;
                    }
                }
            }
        }

        /// <summary>
        /// Only reports the music flag to the service; it does not change bPlaySound or the player.
        /// </summary>
        private void CheckBox_SoundModeSwitch_Checked(object sender, RoutedEventArgs e)
        {
            if (bInitial)
            {
                CheckBox_SoundModeSwitch.IsEnabled = false;                
                WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"imode_music\":1}");

                Task.Factory.StartNew(() =>
                {
                    Thread.Sleep(200);
                    Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
                    {
                        CheckBox_SoundModeSwitch.IsEnabled = true;
                    }));
                });
            }
        }

        private void CheckBox_SoundModeSwitch_Unchecked(object sender, RoutedEventArgs e)
        {
            if (bInitial)
            {
                CheckBox_SoundModeSwitch.IsEnabled = false;                
                WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"imode_music\":0}");

                Task.Factory.StartNew(() =>
                {
                    Thread.Sleep(200);
                    Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
                    {
                        CheckBox_SoundModeSwitch.IsEnabled = true;
                    }));
                });
            }
        }

        private void FeedBack_CurValue(int OptionIndex, int CurValue)
        {
            if (!StartFeedBack_CurValue)
            {
                StartFeedBack_CurValue = true;
                StartFeedBack_CurValue = false;
            }
        }

        /// <summary>
        /// Unchecks every scene, hides all visuals and stops the sound, but leaves iCurrentAmbiMode
        /// unchanged.
        /// </summary>
        public void ResetState()
        {
            rdbSky.IsChecked = false;
            rdbForest.IsChecked = false;
            rdbMeteorShower.IsChecked = false;
            rdbCampfire.IsChecked = false;
            rdbClub.IsChecked = false;
            rdbAudio.IsChecked = false;
            rdbMovie.IsChecked = false;
            rdbSea.IsChecked = false;
            rdbRainbow.IsChecked = false;

            SetStyleEffect("");
            player.Close();
        }

        /// <summary>
        /// Set by the Checked handler and read by the Click handler right after it. In WPF a
        /// RadioButton raises Checked before Click, so this flag tells a new selection from a click
        /// on a radio that is already checked.
        /// </summary>
        bool bModeChecked = false;

        /// <summary>
        /// Shared by the scene radios: it reads the clicked radio from sender, not from rdbSky.
        /// </summary>
        private void rdbSky_Checked(object sender, RoutedEventArgs e)
        {
            if (bInitial)
            {                
                bModeChecked = true;

                RadioButton rdb = sender as RadioButton;
                // Selecting a scene clears game sync on the game mode panel.
                MainData.ambi_window.Panel_GameMode.GameSyncCheck.IsChecked = false;
                WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"smode_select\":\"" + rdb.Name + "\"}");

                // The radio Tag holds the mode number; for example, Tag "3" becomes mode 3 and the
                // Forest sound.
                MainData.ambi_window.iCurrentAmbiMode = Convert.ToInt32(rdb.Tag);
                SetStyleEffect(rdb.Name);

                // Closed first, because Play9ModeSound leaves the player alone for modes that have
                // no sound.
                player.Close();
                Play9ModeSound(MainData.ambi_window.iCurrentAmbiMode);
            }
        }

        /// <summary>
        /// Clicking the radio that is already selected raises no Checked event, so bModeChecked is
        /// still false here. That click deselects the scene: it posts ModeOff, sets mode 0 and
        /// clears visuals and sound.
        /// </summary>
        private void RdbSky_Click(object sender, RoutedEventArgs e)
        {
            if (bInitial)
            {
                if(!bModeChecked)
                {
                    (sender as RadioButton).IsChecked = false;                    
                    WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"smode_select\":\"ModeOff\"}");

                    MainData.ambi_window.iCurrentAmbiMode = 0;
                    SetStyleEffect("");
                    player.Close();
                }

                // Reset on every click, so the next click is judged on its own.
                bModeChecked = false;
            }
        }

        /// <summary>
        /// Switches the scene visuals: it stops the running storyboard, hides every scene element,
        /// then shows the element that matches the radio Name. An empty or unknown name leaves
        /// everything hidden.
        /// </summary>
        public void SetStyleEffect(string EventMode)
        {
            byte colorcode = 0xFF;

            // The array has one slot, so this stops at most one storyboard.
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if (Array_Storyboard[i] != null)
                    Array_Storyboard[i].Stop();
            }

            // music.Tag is set to "Stop" before the hide.
            music.Tag = "Stop";
            Thread.Sleep(SleepTime);

            music.Visibility = Visibility.Hidden;
            Sky.Visibility = Visibility.Hidden;
            Forest.Visibility = Visibility.Hidden;
            MeteorShower.Visibility = Visibility.Hidden;
            Campfire.Visibility = Visibility.Hidden;
            Club.Visibility = Visibility.Hidden;
            Sea.Visibility = Visibility.Hidden;
            Rainbow.Visibility = Visibility.Hidden;

            // Most scenes start a Storyboard resource whose key is the radio Name itself. rdbAudio
            // and rdbMovie instead apply a Style to the music element.
            switch (EventMode)
            {
                case "rdbSky":
                    Sky.Visibility = Visibility.Visible;
                    // If no resource has this key, the visual is shown without animation and the
                    // slot holds null, which the stop loop skips next time.
                    Array_Storyboard[0] = TryFindResource(EventMode) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
                case "rdbForest":
                    Forest.Visibility = Visibility.Visible;
                    Array_Storyboard[0] = TryFindResource(EventMode) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
                case "rdbMeteorShower":
                    MeteorShower.Visibility = Visibility.Visible;
                    Array_Storyboard[0] = TryFindResource(EventMode) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
                case "rdbCampfire":
                    Campfire.Visibility = Visibility.Visible;
                    Array_Storyboard[0] = TryFindResource(EventMode) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
                case "rdbClub":
                    Club.Visibility = Visibility.Visible;
                    Array_Storyboard[0] = TryFindResource(EventMode) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
                // Gives the music element a fixed opaque orange fill, then the Animation_Music
                // style.
                case "rdbAudio":
                    music.Visibility = Visibility.Visible;
                    StyleResource = TryFindResource("Animation_Music") as Style;
                    music.Tag = "Stop";
                    music.Fill = new SolidColorBrush(Color.FromArgb(colorcode, 0xFF, 0x80, 0x00));
                    music.Style = StyleResource;
                    // Tag goes from "Stop" to "Start" after the style is set, so the new style
                    // sees that change in value.
                    music.Tag = "Start";
                    break;
                // Same as rdbAudio, but with the Animation_MusicColor style and no fixed fill.
                case "rdbMovie":
                    music.Visibility = Visibility.Visible;
                    StyleResource = TryFindResource("Animation_MusicColor") as Style;
                    music.Tag = "Stop";
                    music.Style = StyleResource;
                    music.Tag = "Start";

                    break;
                case "rdbSea":
                    Sea.Visibility = Visibility.Visible;
                    Array_Storyboard[0] = TryFindResource(EventMode) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
                case "rdbRainbow":
                    Rainbow.Visibility = Visibility.Visible;
                    Array_Storyboard[0] = TryFindResource(EventMode) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
            }
        }
    }
}
