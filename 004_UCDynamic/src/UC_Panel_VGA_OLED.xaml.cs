/*
 * Lets the user set up a graphics adapter's OLED display and previews the chosen animations on a
 * canvas; the settings are exchanged through registry values by way of MainData. initial() reads
 * the adapter's stored mode and selection list, and Button_Apply_Click writes them back. The
 * upload and MSILOGO buttons store a GIF path and start a thread that polls the registry until it
 * reads "FINISH", then show that GIF. TimerShowHW cycles the hardware-info animations in the
 * background and reaches the UI only through Dispatcher.Invoke, sharing gif_num, bGif_Start,
 * bLonger and _CGIFParse0 with the UI thread. Worker threads are ended by Thread.Interrupt, whose
 * exception the empty catch blocks swallow.
 */
using System;
using System.Linq;
using System.Threading;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.IO;
using System.Windows.Threading;
using Microsoft.Win32;
using System.Security.Principal;

namespace UC_Dynamic
{
    /// <summary>
    /// UC_Panel_VGA_OLED.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_VGA_OLED : UserControl
    {
        /// <summary>
        /// Both ThreadStart delegates are built once in the constructor and reused; a new Thread is
        /// created from them every time a worker is started.
        /// </summary>
        ThreadStart ThreadStart_UPLOAD;
        Thread Thread_UPLOAD;
        ThreadStart ThreadStart_ShowHW;
        Thread Thread_ShowHW;

        /// <summary>
        /// These three panels are created on first use and then kept and reused.
        /// </summary>
        UC_Panel_Progress Panel_Progress;
        UC_Panel_LuckyInfo Panel_LuckyInfo;
        UC_Panel_ProfileInfo Panel_ProfileInfo;

        /// <summary>
        /// Path of the GIF last sent for upload; UploadFinish reads it to preview that file.
        /// </summary>
        String filename;

        /// <summary>
        /// Replaced by a new instance each time another animation is shown, and always stopped
        /// before it is replaced.
        /// </summary>
        CGIFParse _CGIFParse0 = new CGIFParse();

        /// <summary>
        /// Adapter index placed in front of the per-adapter registry value names; for example,
        /// adapter 1 reads "1VGA_OLED_Cammand". It must be set before initial() is called.
        /// </summary>
        public int iAdapter = 0;
        string LIGHTNING = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/GIF/LIGHTNING.gif";
        string GameOn = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/GIF/GameOn.gif";
        string GameSleep = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/GIF/GameSleep.gif";
        string FanSpeed = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/GIF/FanSpeed.gif";
        string Frequency = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/GIF/Frequency.gif";
        string GPUTemperature = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/GIF/GPUTemperature.gif";
        string MemoryUsage = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/GIF/MemoryUsage.gif";
        string ProfileShow = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/GIF/Profile.gif";

        /// <summary>
        /// Slot 0 to 6 of the hardware-info cycle; TimerShowHW advances it and ShowHWGIF reads it
        /// on the UI thread.
        /// </summary>
        int gif_num = 0;
        /// <summary>
        /// Set by ShowHWGIF when the current slot's checkbox was on, so that the worker waits
        /// before moving to the next slot.
        /// </summary>
        Boolean bGif_Start = false;
        /// <summary>
        /// Chooses the 12-second wait over the 5-second one; only slot 0, the temperature
        /// animation, sets it.
        /// </summary>
        Boolean bLonger = false;
        public UC_Panel_VGA_OLED()
        {
            this.InitializeComponent();
            ThreadStart_UPLOAD = new ThreadStart(TimerUpload);
            ThreadStart_ShowHW = new ThreadStart(TimerShowHW);
        }

        public void initial()
        {
            string data = MainData.GetRegKey("LED", iAdapter.ToString() + "VGA_OLED_Cammand");
            // Only the exact value "0" selects Disable; any other stored value selects Hardware
            // mode.
            if (data == "0")
            {
                rdbDisable.IsChecked = true;
            }
            else
            {
                rdbHardware.IsChecked = true;
            }

            // All checkboxes are cleared first, so that only the flags stored for this adapter end
            // up checked.
            ckbLIGHTNING.IsChecked = false;
            ckbTempAnima.IsChecked = false;

            ckbGPUTemp.IsChecked = false;
            ckbGPUFreq.IsChecked = false;
            ckbFanSpeed.IsChecked = false;
            ckbMemUsage.IsChecked = false;
            ckbUserProfile.IsChecked = false;

            // Data2 holds the comma-separated flag list written by Apply; "2,8,32," checks
            // LIGHTNING, GPUTemp and FanSpeed. The trailing comma leaves an empty last element,
            // Convert.ToInt32 throws on it, and the catch ends the loop after the real values have
            // been applied.
            string data2 = MainData.GetRegKey("LED", iAdapter.ToString() + "VGA_OLED_Data2");
            string[] values = data2.Split(',');
            try
            {
                foreach (string value in values)
                {
                    switch (Convert.ToInt32(value))
                    {
                        case 2:
                            ckbLIGHTNING.IsChecked = true;
                            break;
                        case 4:
                            ckbTempAnima.IsChecked = true;
                            break;
                        case 8:
                            ckbGPUTemp.IsChecked = true;
                            break;
                        case 16:
                            ckbGPUFreq.IsChecked = true;
                            break;
                        case 32:
                            ckbFanSpeed.IsChecked = true;
                            break;
                        case 64:
                            ckbMemUsage.IsChecked = true;
                            break;
                        case 128:
                            ckbUserProfile.IsChecked = true;
                            break;
                    }

                }
            }
            catch { }

            // Hardware mode starts the cycling preview thread; Disable only clears the preview.
            if (rdbHardware.IsChecked == true)
            {
                Thread_ShowHW = new Thread(ThreadStart_ShowHW);
                Thread_ShowHW.IsBackground = true;
                Thread_ShowHW.Start();
            }
            else if (rdbDisable.IsChecked == true)
            {
                _CGIFParse0.Stop();
                Canvas_CGIFParse.Children.Clear();
                Canvas_CGIFParse.Background = Brushes.Transparent;
            }
        }

        private void ThumbTop_Move(object sender, MouseButtonEventArgs e)
        {
            // Dragging the top thumb moves the first open application window.
            Window win = Application.Current.Windows.OfType<Window>().FirstOrDefault();
            win.DragMove();
        }

        private void Button_Back_Click(object sender, RoutedEventArgs e)
        {
            // Interrupting the cycle thread ends it at its next wait, so it stops replacing the
            // preview after the canvas is cleared here.
            if (Thread_ShowHW != null) Thread_ShowHW.Interrupt();
            _CGIFParse0.Stop();
            Canvas_CGIFParse.Children.Clear();
            Canvas_CGIFParse.Background = Brushes.Transparent;
            MainData.main_window.grid_oled.Visibility = System.Windows.Visibility.Hidden;
        }

        private void Button_Apply_Click(object sender, RoutedEventArgs e)
        {
            if (Thread_ShowHW != null) Thread_ShowHW.Interrupt();
            // Records which adapter the following settings belong to; this value name carries no
            // adapter prefix and is shared by all adapters.
            MainData.SetRegKey("LED", "VGA_OLED_Data3", iAdapter.ToString(), RegistryValueKind.String); //set which VGA data
            _CGIFParse0.Stop();
            Canvas_CGIFParse.Children.Clear();
            Canvas_CGIFParse.Background = Brushes.Transparent;

            if (rdbHardware.IsChecked == true)
            {
                // Builds the flag list in fixed order, each value followed by a comma; LIGHTNING
                // plus MemUsage gives "2,64,". No boxes checked gives an empty string.
                string str = "";
                if (ckbLIGHTNING.IsChecked == true)
                {
                    str = str + "2,";
                }
                if (ckbTempAnima.IsChecked == true)
                {
                    str = str + "4,";
                }
                if (ckbGPUTemp.IsChecked == true)
                {
                    str = str + "8,";
                }
                if (ckbGPUFreq.IsChecked == true)
                {
                    str = str + "16,";
                }
                if (ckbFanSpeed.IsChecked == true)
                {
                    str = str + "32,";
                }
                if (ckbMemUsage.IsChecked == true)
                {
                    str = str + "64,";
                }
                if (ckbUserProfile.IsChecked == true)
                {
                    str = str + "128,";
                }

                MainData.SetRegKey("LED", iAdapter.ToString() + "VGA_OLED_Data", str, RegistryValueKind.String);
                // The same list goes to Data and Data2; Data2 is the value initial() reads back to
                // restore the checkboxes.
                MainData.SetRegKey("LED", iAdapter.ToString() + "VGA_OLED_Data2", str, RegistryValueKind.String);

                MainData.SetRegKey("LED", iAdapter.ToString() + "VGA_OLED_Cammand", "2", RegistryValueKind.String);//set Hardware Info mode
                // Function is set to "Set" only after the data and mode values have been written.
                MainData.SetRegKey("LED", "VGA_OLED_Function", "Set", RegistryValueKind.String);

                // A fresh cycle thread is started, since the previous one was interrupted at the
                // top of this method.
                Thread_ShowHW = new Thread(ThreadStart_ShowHW);
                Thread_ShowHW.IsBackground = true;
                Thread_ShowHW.Start();
            }
            else if (rdbDisable.IsChecked == true)
            {
                MainData.SetRegKey("LED", iAdapter.ToString() + "VGA_OLED_Cammand", "0", RegistryValueKind.String);
                MainData.SetRegKey("LED", "VGA_OLED_Function", "Set", RegistryValueKind.String);

                _CGIFParse0.Stop();
                Canvas_CGIFParse.Children.Clear();
                Canvas_CGIFParse.Background = Brushes.Transparent;
            }
        }
        /// <summary>
        /// Runs on a background thread. Each pass calls ShowHWGIF synchronously on the UI thread,
        /// so bGif_Start is already set when it is tested. The loop waits 12 s for the temperature
        /// slot and 5 s for the others. When a slot's box is off nothing was started, so the loop
        /// moves to the next slot without waiting. Slots run 0 to 6 and then wrap to 0. An
        /// Interrupt during a wait throws, the catch swallows it, and the thread ends.
        /// </summary>
        private void TimerShowHW()
        {
            try
            {
                gif_num = 0;
                bGif_Start = false;
                while (true)
                {
                    this.Dispatcher.Invoke(new Show_HW(ShowHWGIF));
                    if (bGif_Start == true)
                    {
                        if (bLonger == true)
                        {
                            Thread.Sleep(12000);
                        }
                        else
                        {
                            Thread.Sleep(5000);
                        }
                    }

                    bGif_Start = false;
                    gif_num++;
                    if (gif_num >= 7)
                    {
                        gif_num = 0;
                    }

                }
            }
            catch { }
        }
        /// <summary>
        /// Delegate type used to marshal ShowHWGIF onto the UI thread through Dispatcher.Invoke.
        /// </summary>
        private delegate void Show_HW();
        /// <summary>
        /// Runs on the UI thread for the slot in gif_num. The old animation is stopped and a new
        /// parser is created before every slot. Only a slot whose checkbox is on loads a GIF and
        /// sets bGif_Start.
        /// </summary>
        private void ShowHWGIF()
        {
            bLonger = false;

            _CGIFParse0.Stop();
            Canvas_CGIFParse.Children.Clear();
            _CGIFParse0 = new CGIFParse();
            switch (gif_num)
            {
                case 0:
                    {
                        if (ckbTempAnima.IsChecked == true)
                        {
                            // This temperature value name puts the adapter index at the end,
                            // unlike the other per-adapter names in this class.
                            string temp0 = MainData.GetRegKey("LED", "GPU_Temperature_Current" + iAdapter.ToString());
                            Boolean st = false;
                            try
                            {
                                // At 60 or above GameOn is chosen; "72" gives GameOn and "59"
                                // gives GameSleep. A non-numeric value throws, leaves st false and
                                // so gives GameSleep.
                                st = Convert.ToInt32(temp0) >= 60;
                            }
                            catch { }
                            if (st == true)
                            {
                                _CGIFParse0.SetGIFAnimation(GameOn, Canvas_CGIFParse, false, true, 10);
                            }
                            else
                            {
                                _CGIFParse0.SetGIFAnimation(GameSleep, Canvas_CGIFParse, false, true, 10);
                            }
                            bGif_Start = true;
                            bLonger = true;
                        }
                        break;
                    }
                case 1:
                    {
                        if (ckbLIGHTNING.IsChecked == true)
                        {
                            _CGIFParse0.SetGIFAnimation(LIGHTNING, Canvas_CGIFParse, false, true, 10);
                            bGif_Start = true;
                        }
                        break;
                    }
                case 2:
                    {
                        if (ckbFanSpeed.IsChecked == true)
                        {
                            _CGIFParse0.SetGIFAnimation(FanSpeed, Canvas_CGIFParse, false, true, 10);
                            bGif_Start = true;
                        }
                        break;
                    }
                case 3:
                    {
                        if (ckbGPUTemp.IsChecked == true)
                        {
                            _CGIFParse0.SetGIFAnimation(GPUTemperature, Canvas_CGIFParse, false, true, 10);
                            bGif_Start = true;
                        }
                        break;
                    }
                case 4:
                    {
                        if (ckbGPUFreq.IsChecked == true)
                        {
                            _CGIFParse0.SetGIFAnimation(Frequency, Canvas_CGIFParse, false, true, 10);
                            bGif_Start = true;
                        }
                        break;
                    }
                case 5:
                    {
                        if (ckbMemUsage.IsChecked == true)
                        {
                            _CGIFParse0.SetGIFAnimation(MemoryUsage, Canvas_CGIFParse, false, true, 10);
                            bGif_Start = true;
                        }
                        break;
                    }
                case 6:
                    {
                        if (ckbUserProfile.IsChecked == true)
                        {
                            _CGIFParse0.SetGIFAnimation(ProfileShow, Canvas_CGIFParse, false, true, 10);
                            bGif_Start = true;
                        }
                        break;
                    }
            }
            // The canvas is sized to 256 by 64, and Start is called even when this slot loaded no
            // GIF.
            Canvas_CGIFParse.Width = 256;
            Canvas_CGIFParse.Height = 64;
            _CGIFParse0.Start();
        }

        private void Button_LuckyInfo_Click(object sender, RoutedEventArgs e)
        {
            // The panel is created once; clearing Canvas_Info first keeps only one info panel
            // shown at a time.
            if (Panel_LuckyInfo == null)
            {
                Panel_LuckyInfo = new UC_Panel_LuckyInfo();
            }
            Canvas_Info.Children.Clear();
            Canvas_Info.Children.Add(Panel_LuckyInfo);
            Panel_LuckyInfo.Visibility = System.Windows.Visibility.Visible;
            Canvas_Info.Visibility = System.Windows.Visibility.Visible;
        }

        private void Button_ProfileInfo_Click(object sender, RoutedEventArgs e)
        {
            if (Panel_ProfileInfo == null)
            {
                Panel_ProfileInfo = new UC_Panel_ProfileInfo();
            }
            Canvas_Info.Children.Clear();
            Canvas_Info.Children.Add(Panel_ProfileInfo);
            Panel_ProfileInfo.Visibility = System.Windows.Visibility.Visible;
            Canvas_Info.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Only hides the host canvas; the info panel stays a child and is reused on the next
        /// click.
        /// </summary>
        public void Info_Close()
        {
            Canvas_Info.Visibility = System.Windows.Visibility.Hidden;
        }
        private void Button_Upload_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show((string)this.TryFindResource("StringSentenceFileFormat"));

            Microsoft.Win32.OpenFileDialog OpenFileDialog1 = new Microsoft.Win32.OpenFileDialog();
            OpenFileDialog1.DefaultExt = ".gif";
            OpenFileDialog1.Filter = "GIF Files (*.gif)|*.gif";
            OpenFileDialog1.InitialDirectory = "C:\\";

            if (OpenFileDialog1.ShowDialog() == true)
            {
                FileInfo file = new FileInfo(OpenFileDialog1.FileName);
                // The file must be under 131072 bytes, so a file of exactly 131072 bytes is
                // rejected.
                if (file.Length < 131072)
                {
                    _CGIFParse0.Stop();
                    Canvas_CGIFParse.Children.Clear();
                    Canvas_CGIFParse.Background = Brushes.Transparent;

                    filename = OpenFileDialog1.FileName;
                    MainData.SetRegKey("LED", "VGA_OLED_Data3", iAdapter.ToString(), RegistryValueKind.String);
                    MainData.SetRegKey("LED", iAdapter.ToString() + "VGA_OLED_Data", filename, RegistryValueKind.String);
                    // Mode "5" marks the stored path as a GIF to upload, and Function "Set" is
                    // written after the path.
                    MainData.SetRegKey("LED", iAdapter.ToString() + "VGA_OLED_Cammand", "5", RegistryValueKind.String);
                    MainData.SetRegKey("LED", "VGA_OLED_Function", "Set", RegistryValueKind.String);

                    // These buttons stay disabled until UploadFinish runs, which happens only
                    // after the registry reports "FINISH".
                    SetBtnState(false);
                    // Both workers are interrupted so that neither the cycle nor an earlier upload
                    // wait goes on alongside the new upload.
                    if (Thread_ShowHW != null) Thread_ShowHW.Interrupt();
                    if (Thread_UPLOAD != null) Thread_UPLOAD.Interrupt();

                    Thread_UPLOAD = new Thread(ThreadStart_UPLOAD);
                    Thread_UPLOAD.IsBackground = true;
                    Thread_UPLOAD.Start();

                    // The progress panel is added to Canvas_Upload only on first use; later
                    // uploads reset it through initial().
                    if (Panel_Progress == null)
                    {
                        Panel_Progress = new UC_Panel_Progress();
                        Canvas_Upload.Children.Clear();
                        Canvas_Upload.Children.Add(Panel_Progress);
                    }

                    Panel_Progress.initial();
                    Panel_Progress.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    MessageBox.Show((string)this.TryFindResource("StringSentenceFileNotMatch"));
                }
            }
        }

        private void Button_MSILOGO_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to remove previous “user profile ” settings?", "", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                _CGIFParse0.Stop();
                Canvas_CGIFParse.Children.Clear();
                Canvas_CGIFParse.Background = Brushes.Transparent;

                // Restores the GIF stored in the Mystic_Light folder under the application's base
                // directory. If that file is missing, the preview is cleared and nothing else
                // happens.
                filename = System.AppDomain.CurrentDomain.BaseDirectory + "Mystic_Light\\LIGHTNING.gif";
                if (File.Exists(filename))
                {
                    // Uses the same registry sequence and thread handling as Button_Upload_Click.
                    MainData.SetRegKey("LED", "VGA_OLED_Data3", iAdapter.ToString(), RegistryValueKind.String);
                    MainData.SetRegKey("LED", iAdapter.ToString() + "VGA_OLED_Data", filename, RegistryValueKind.String);
                    MainData.SetRegKey("LED", iAdapter.ToString() + "VGA_OLED_Cammand", "5", RegistryValueKind.String);
                    MainData.SetRegKey("LED", "VGA_OLED_Function", "Set", RegistryValueKind.String);

                    SetBtnState(false);
                    if (Thread_ShowHW != null) Thread_ShowHW.Interrupt();
                    if (Thread_UPLOAD != null) Thread_UPLOAD.Interrupt();

                    Thread_UPLOAD = new Thread(ThreadStart_UPLOAD);
                    Thread_UPLOAD.IsBackground = true;
                    Thread_UPLOAD.Start();

                    if (Panel_Progress == null)
                    {
                        Panel_Progress = new UC_Panel_Progress();
                        Canvas_Upload.Children.Clear();
                        Canvas_Upload.Children.Add(Panel_Progress);
                    }

                    Panel_Progress.initial();
                    Panel_Progress.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Polls every 10 ms until the upload flag reads "FINISH", then resets it to an empty
        /// string so the next upload waits again. An Interrupt during the sleep ends the wait
        /// without calling UploadFinish.
        /// </summary>
        private void TimerUpload()
        {
            try
            {
                while (MainData.GetRegKey("LED", "VGA_UPLOAD_GIF") != "FINISH")
                {
                    Thread.Sleep(10);
                }
                MainData.SetRegKey("LED", "VGA_UPLOAD_GIF", "", RegistryValueKind.String);
                this.Dispatcher.Invoke(new Upload_Finish(UploadFinish));
            }
            catch { }
        }

        /// <summary>
        /// Delegate type used to marshal UploadFinish onto the UI thread.
        /// </summary>
        private delegate void Upload_Finish();
        /// <summary>
        /// Runs on the UI thread once the upload has finished. It closes the progress panel,
        /// previews the uploaded file through SetGIFAnimation_out and re-enables the buttons. The
        /// hardware-info cycle is not restarted here.
        /// </summary>
        private void UploadFinish()
        {
            if (Panel_Progress != null)
            {
                Panel_Progress.Close();
                Panel_Progress.Visibility = System.Windows.Visibility.Hidden;
            }

            _CGIFParse0.Stop();
            Canvas_CGIFParse.Children.Clear();

            _CGIFParse0 = new CGIFParse();
            _CGIFParse0.SetGIFAnimation_out(filename, Canvas_CGIFParse, false, true);

            Canvas_CGIFParse.Width = 256;
            Canvas_CGIFParse.Height = 64;
            _CGIFParse0.Start();

            SetBtnState(true);
        }

        /// <summary>
        /// Only these five buttons are toggled; the radio buttons and checkboxes stay usable during
        /// an upload.
        /// </summary>
        private void SetBtnState(Boolean state)
        {
            Button_Upload.IsEnabled = state;
            Button_Back.IsEnabled = state;
            Button_Apply.IsEnabled = state;
            Button_LuckyInfo.IsEnabled = state;
            Button_ProfileInfo.IsEnabled = state;
        }

        private void rdbHardware_Checked(object sender, RoutedEventArgs e)
        {
            // rect is shown only while Disable is chosen.
            rect.Visibility = System.Windows.Visibility.Hidden;
        }

        private void rdbDisable_Checked(object sender, RoutedEventArgs e)
        {
            rect.Visibility = System.Windows.Visibility.Visible;
        }

    }


}
