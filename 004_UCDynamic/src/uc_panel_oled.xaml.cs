/*
 * Drives an OLED settings panel where checkboxes pick which readings and screens to show, radio
 * buttons pick hardware display or disable, and buttons apply the choice, switch to a built-in
 * animation, or upload a user GIF. Every choice leaves this class only as string values written
 * through MainData.SetRegKey under the LED section: a command code in OLED_Cammand, data in
 * OLED_Data, then OLED_Function set to Set. The constructor restores the saved mode and checked
 * boxes. Apply starts a background thread that cycles preview GIFs through the dispatcher. Upload
 * starts another thread that polls UPLOAD_GIF until it reads FINISH and then previews the chosen
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace UC_Dynamic
{
    /// <summary>
    /// uc_panel_oled.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_OLED : UserControl
    {
        /// <summary>
        /// Position in this list is the index saved in OLED_Data and OLED_Data2, so reordering it
        /// changes what saved settings mean. Entries 0 to 21 are the speed, temperature and voltage
        /// boxes that ShowHWGIF counts for the hardware preview; entries 22 to 25 are the four
        /// screen options.
        /// </summary>
        List<CheckBox> checkList = new List<CheckBox>();
        /// <summary>
        /// Current preview player; each new animation stops and replaces it, and it is only touched
        /// on the UI thread.
        /// </summary>
        CGIFParse _CGIFParse0 = new CGIFParse();
        /// <summary>
        /// Pack URIs of the preview GIFs used by ShowHWGIF and the logo button; the constructor can
        /// swap HardwareShow for a platform-specific file.
        /// </summary>
        private string HardwareShow = @"pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/GIF/Hardware.gif";
        private string GameBoostShow = @"pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/GIF/GameBoost.gif";
        private string SystemShow = @"pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/GIF/System.gif";
        private string ProfileShow = @"pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/GIF/Profile.gif";
        private string GameOn = @"pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/GIF/GameOn.gif";

        /// <summary>
        /// The ThreadStart delegates are built once in the constructor, but a fresh Thread is
        /// created for every apply or upload, since a Thread cannot be restarted.
        /// </summary>
        ThreadStart ThreadStart_UPLOAD;
        Thread Thread_UPLOAD;
        ThreadStart ThreadStart_ShowHW;
        Thread Thread_ShowHW;
        UC_Panel_Progress Panel_Progress;

        /// <summary>
        /// Set by the upload button before the upload thread starts, and read later by UploadFinish
        /// to preview the same file.
        /// </summary>
        string filename;
        /// <summary>
        /// Index of the preview in the 0 to 3 rotation, advanced by TimerShowHW and read by
        /// ShowHWGIF on the UI thread.
        /// </summary>
        int gif_num;
        /// <summary>
        /// Set by ShowHWGIF when it starts a GIF, telling TimerShowHW whether to hold that slot for
        /// five seconds.
        /// </summary>
        bool bGif_Start;
        /// <summary>
        /// Text that TimerUpload extends with dots while polling.
        /// </summary>
        string strUploading = "Uploading";

        public UC_Panel_OLED()
        {
            InitializeComponent();
            ThreadStart_UPLOAD = new ThreadStart(TimerUpload);
            ThreadStart_ShowHW = new ThreadStart(TimerShowHW);

            // When the platform MKT string contains this substring, the hardware preview is
            // swapped, the game boost option is hidden, several labels are renamed and the first
            // five SYS checkboxes are moved.
            if (DataCenter.PlatformInfo.MKT.IndexOf("X570") > -1)
            {
                HardwareShow = @"pack://application:,,,/UC_Mystic_Light;Component/Images/OLED/GIF/Hardware_X570.gif";
                lblGame.Visibility = Visibility.Hidden;
                ckbGameBoost.Visibility = Visibility.Hidden;
                lblCPU1.Text = "CPU CORE";
                lblCPU2.Content = "CPU";
                lblPCH.Content = "CHIPSET";
                lblPCIE4.Content = "PCIE3";
                lblSYS5.Content = "CHIPSET";
                lblSYS6.Content = "SYS5";
                lblSYS7.Content = "SYS6";
                lblSYS8.Content = "SYS7";
                lblSYS1.Margin = new Thickness(1387, 506, 0, 0);
                ckbSpeedSYS1.Margin = new Thickness(1310, 515, 0, 0);
                lblSYS2.Margin = new Thickness(1663, 506, 0, 0);
                ckbSpeedSYS2.Margin = new Thickness(1577, 515, 0, 0);
                lblSYS3.Margin = new Thickness(577, 581, 0, 0);
                ckbSpeedSYS3.Margin = new Thickness(509, 590, 0, 0);
                lblSYS4.Margin = new Thickness(844, 581, 0, 0);
                ckbSpeedSYS4.Margin = new Thickness(776, 590, 0, 0);
                lblSYS5.Margin = new Thickness(1111, 506, 0, 0);
                ckbSpeedSYS5.Margin = new Thickness(1043, 515, 0, 0);
            }


            // The add order here fixes each box's saved index, for example ckbSpeedCPU is 0 and
            // ckbGameBoost is 25.
            checkList.Add(ckbSpeedCPU);
            checkList.Add(ckbSpeedPUMP);
            checkList.Add(ckbSpeedSYS1);
            checkList.Add(ckbSpeedSYS2);
            checkList.Add(ckbSpeedSYS3);
            checkList.Add(ckbSpeedSYS4);
            checkList.Add(ckbSpeedSYS5);
            checkList.Add(ckbSpeedSYS6);
            checkList.Add(ckbSpeedSYS7);
            checkList.Add(ckbSpeedSYS8);
            checkList.Add(ckbTempCPU1);
            checkList.Add(ckbTempCPU2);
            checkList.Add(ckbTempSYS);
            checkList.Add(ckbTempMOS);
            checkList.Add(ckbTempPCH);
            checkList.Add(ckbTempPCIE1);
            checkList.Add(ckbTempPCIE4);
            checkList.Add(ckbTempM2);
            checkList.Add(ckbTempSensor1);
            checkList.Add(ckbTempSensor2);
            checkList.Add(ckbVolCPU);
            checkList.Add(ckbVolDDR);
            checkList.Add(ckbMSILOGO);
            checkList.Add(ckbUserProfile);
            checkList.Add(ckbSystemMsg);
            checkList.Add(ckbGameBoost);

            foreach (var item in checkList)
            {
                item.Checked += new RoutedEventHandler(ckb_Checked);
                item.Unchecked += new RoutedEventHandler(ckb_Unchecked);
            }

            //讀key值
            string oled_mode = MainData.GetRegKey("LED", "OLED_Cammand");
            // Only the exact value "0" selects Disable; any other value, including an empty or
            // missing one, selects Hardware.
            if (oled_mode == "0")
            {
                rdbDisable.IsChecked = true;
            }
            else
            {
                rdbHardware.IsChecked = true;
            }

            // OLED_Data2 holds indices written by Apply, such as "0,5,22,". The trailing comma
            // leaves an empty last element, so Convert.ToInt32 throws FormatException and the
            // catch ends the loop after every real index is applied. A non-numeric or out-of-range
            // entry also stops the loop, leaving later entries unchecked.
            string[] data = MainData.GetRegKey("LED", "OLED_Data2").Split(',');
            try
            {
                foreach (string mode in data)
                {
                    checkList[Convert.ToInt32(mode)].IsChecked = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Drags the application's first window while the top thumb is held, so the borderless
        /// panel can be moved.
        /// </summary>
        private void ThumbTop_Move(object sender, MouseButtonEventArgs e)
        {
            var window = Application.Current.Windows.OfType<Window>().FirstOrDefault();
            window.DragMove();
        }

        private void ckb_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        private void ckb_Checked(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Interrupting the preview thread ends it at its next sleep or dispatcher wait through its
        /// catch-all handler, before the panel grid is collapsed.
        /// </summary>
        private void Button_Back_Click(object sender, RoutedEventArgs e)
        {
            if (Thread_ShowHW != null)
            {
                Thread_ShowHW.Interrupt();
            }
            MainData.main_window.grid_oled.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The preview thread and current GIF are stopped first, so an old rotation cannot start
        /// another GIF over the new setting. In hardware mode the checked indices are joined with
        /// trailing commas: boxes 0 and 22 give "0,22,". The string goes to both OLED_Data and
        /// OLED_Data2 with command "2", then the rotation thread restarts. Disable writes command
        /// "0" and leaves the canvas empty.
        /// </summary>
        private void Button_Apply_Click(object sender, RoutedEventArgs e)
        {
            if (Thread_ShowHW != null)
            {
                Thread_ShowHW.Interrupt();
            }
            _CGIFParse0.Stop();
            Canvas_CGIFParse.Children.Clear();
            Canvas_CGIFParse.Background = Brushes.Transparent;

            // IsChecked is a nullable bool; the cast assumes these radio buttons never hold the
            // null state.
            if ((bool)rdbHardware.IsChecked)
            {
                string data = "";
                for (int i = 0; i < checkList.Count; i++)
                {
                    if ((bool)checkList[i].IsChecked)
                    {
                        data = data + i.ToString() + ",";
                    }
                }

                MainData.SetRegKey("LED", "OLED_Data", data, Microsoft.Win32.RegistryValueKind.String);
                MainData.SetRegKey("LED", "OLED_Data2", data, Microsoft.Win32.RegistryValueKind.String);
                MainData.SetRegKey("LED", "OLED_Cammand", "2", Microsoft.Win32.RegistryValueKind.String);
                MainData.SetRegKey("LED", "OLED_Function", "Set", Microsoft.Win32.RegistryValueKind.String);

                Thread_ShowHW = new Thread(ThreadStart_ShowHW);
                Thread_ShowHW.IsBackground = true;
                Thread_ShowHW.Start();


            }
            else if ((bool)rdbDisable.IsChecked)
            {
                MainData.SetRegKey("LED", "OLED_Cammand", "0", Microsoft.Win32.RegistryValueKind.String);
                MainData.SetRegKey("LED", "OLED_Function", "Set", Microsoft.Win32.RegistryValueKind.String);
                _CGIFParse0.Stop();
                Canvas_CGIFParse.Children.Clear();
                Canvas_CGIFParse.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// Loops until interrupted, running ShowHWGIF on the UI thread each pass and sleeping five
        /// seconds only when that slot started a GIF, so unchecked slots are skipped without delay.
        /// gif_num wraps from 4 back to 0. With only ckbSystemMsg checked, slots 0, 1 and 3 return
        /// at once and slot 2 replays the system GIF every five seconds. An interrupt during Sleep
        /// or Invoke throws, and the empty catch ends the thread.
        /// </summary>
        private void TimerShowHW()
        {
            try
            {
                gif_num = 0;
                bGif_Start = false;
                while (true)
                {
                    Dispatcher.Invoke(new Show_HW(ShowHWGIF));
                    if (bGif_Start)
                    {
                        System.Threading.Thread.Sleep(5000);
                    }
                    bGif_Start = false;
                    gif_num++;
                    if (gif_num >= 4)
                    {
                        gif_num = 0;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Chooses the preview for the current slot: slot 0 shows the hardware GIF when any of the
        /// first 22 boxes is checked, and slots 1 to 3 need game boost, system message and user
        /// profile respectively. Each started GIF stops and discards the old player, clears the
        /// canvas, builds a new CGIFParse, sizes the canvas to 256 by 64 and starts it. Each return
        /// leaves bGif_Start false, so the caller does not wait.
        /// </summary>
        private void ShowHWGIF()
        {
            bool bCheck;
            switch (gif_num)
            {
                case 0:
                    bCheck = false;

                    for (int i = 0; i < 22; i++)
                    {
                        if ((bool)checkList[i].IsChecked)
                        {
                            bCheck = true;
                            break;
                        }
                    }

                    if (bCheck)
                    {
                        _CGIFParse0.Stop();
                        Canvas_CGIFParse.Children.Clear();
                        _CGIFParse0 = new CGIFParse();
                        _CGIFParse0.SetGIFAnimation(HardwareShow, Canvas_CGIFParse, false, true, 10);
                        Canvas_CGIFParse.Width = 256;
                        Canvas_CGIFParse.Height = 64;
                        _CGIFParse0.Start();
                        bGif_Start = true;
                    }
                    else
                    {
                        return;
                    }
                    break;
                case 1:
                    if ((bool)ckbGameBoost.IsChecked)
                    {
                        _CGIFParse0.Stop();
                        Canvas_CGIFParse.Children.Clear();
                        _CGIFParse0 = new CGIFParse();
                        _CGIFParse0.SetGIFAnimation(GameBoostShow, Canvas_CGIFParse, false, true, 10);
                        Canvas_CGIFParse.Width = 256;
                        Canvas_CGIFParse.Height = 64;
                        _CGIFParse0.Start();
                        bGif_Start = true;
                    }
                    else
                    {
                        return;
                    }
                    break;
                case 2:
                    if ((bool)ckbSystemMsg.IsChecked)
                    {
                        _CGIFParse0.Stop();
                        Canvas_CGIFParse.Children.Clear();
                        _CGIFParse0 = new CGIFParse();
                        _CGIFParse0.SetGIFAnimation(SystemShow, Canvas_CGIFParse, false, true, 100);
                        Canvas_CGIFParse.Width = 256;
                        Canvas_CGIFParse.Height = 64;
                        _CGIFParse0.Start();
                        bGif_Start = true;
                    }
                    else
                    {
                        return;
                    }
                    break;
                case 3:
                    if ((bool)ckbUserProfile.IsChecked)
                    {
                        _CGIFParse0.Stop();
                        Canvas_CGIFParse.Children.Clear();
                        _CGIFParse0 = new CGIFParse();
                        _CGIFParse0.SetGIFAnimation(ProfileShow, Canvas_CGIFParse, false, true, 10);
                        Canvas_CGIFParse.Width = 256;
                        Canvas_CGIFParse.Height = 64;
                        _CGIFParse0.Start();
                        bGif_Start = true;
                    }
                    else
                    {
                        return;
                    }
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// After OK, the preview rotation is interrupted, command "6" is written and the GameOn GIF
        /// is previewed; cancelling changes nothing.
        /// </summary>
        private void Button_MSILOGO_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("After press OK, USER GIF will be replaced by PELRAVEL GIF, do you want to continue?", "", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                if (Thread_ShowHW != null)
                {
                    Thread_ShowHW.Interrupt();
                }
                MainData.SetRegKey("LED", "OLED_Cammand", "6", Microsoft.Win32.RegistryValueKind.String);
                MainData.SetRegKey("LED", "OLED_Function", "Set", Microsoft.Win32.RegistryValueKind.String);
                _CGIFParse0.Stop();
                Canvas_CGIFParse.Children.Clear();

                _CGIFParse0 = new CGIFParse();
                _CGIFParse0.SetGIFAnimation(GameOn, Canvas_CGIFParse, false, true, 10);
                Canvas_CGIFParse.Width = 256;
                Canvas_CGIFParse.Height = 64;
                _CGIFParse0.Start();
            }
        }

        /// <summary>
        /// Only files under 131072 bytes are accepted, so a file of exactly that size is refused
        /// with a message. An accepted path is written to OLED_Data with command "5". The four main
        /// buttons stay disabled until UploadFinish re-enables them. Any running preview or earlier
        /// upload thread is interrupted before the new upload thread starts. The progress panel is
        /// created on first use and reset with initial() on every upload.
        /// </summary>
        private void Button_Upload_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show((string)TryFindResource("StringSentenceFileFormat"));

            var dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.DefaultExt = ".gif";
            dialog.Filter = "GIF Files (*.gif)|*.gif";
            dialog.InitialDirectory = @"C:\";
            if ((bool)dialog.ShowDialog())
            {
                FileInfo titleFileInfo = new FileInfo(dialog.FileName);
                // FileInfo.Length is read from the file the dialog returned.
                if (titleFileInfo.Length < 131072)
                {
                    _CGIFParse0.Stop();
                    Canvas_CGIFParse.Children.Clear();
                    Canvas_CGIFParse.Background = Brushes.Transparent;
                    filename = dialog.FileName;
                    MainData.SetRegKey("LED", "OLED_Data", filename, Microsoft.Win32.RegistryValueKind.String);
                    MainData.SetRegKey("LED", "OLED_Cammand", "5", Microsoft.Win32.RegistryValueKind.String);
                    MainData.SetRegKey("LED", "OLED_Function", "Set", Microsoft.Win32.RegistryValueKind.String);

                    SetBtnState(false);

                    if (Thread_ShowHW != null)
                    {
                        Thread_ShowHW.Interrupt();
                    }

                    if (Thread_UPLOAD != null)
                    {
                        Thread_UPLOAD.Interrupt();
                    }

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
                    Panel_Progress.Visibility = Visibility.Visible;
                }
                else
                {
                    MessageBox.Show((string)TryFindResource("StringSentenceFileNotMatch"));
                }
            }
        }

        /// <summary>
        /// Polls UPLOAD_GIF about every 10 ms until it reads FINISH. It then resets the value to an
        /// empty string, so the next upload does not see FINISH at once, and runs UploadFinish on
        /// the UI thread.
        /// </summary>
        private void TimerUpload()
        {
            try
            {
                int strChange = 0;
                while (MainData.GetRegKey("LED", "UPLOAD_GIF") != "FINISH")
                {
                    System.Threading.Thread.Sleep(10);
                    // strChange counts 0 to 10, so the text changes every eleventh poll.
                    // "Uploading" has 9 characters and gains one dot per change until it reaches
                    // 14, then starts over, giving at most five dots.
                    if (strChange == 10)
                    {
                        strChange = 0;
                        if (strUploading.Length >= 14)
                        {
                            strUploading = "Uploading";
                        }
                        else
                        {
                            strUploading += ".";
                        }
                    }
                    else
                    {
                        strChange++;
                    }
                }

                MainData.SetRegKey("LED", "UPLOAD_GIF", "", Microsoft.Win32.RegistryValueKind.String);
                Dispatcher.Invoke(new Upload_Finish(UploadFinish));
            }
            catch { }
        }

        /// <summary>
        /// Shows the uploading label with whatever text TimerUpload last built.
        /// </summary>
        private void UploadingAnimation()
        {
            lblUploading.Visibility = Visibility.Visible;
            lblUploading.Content = strUploading;
        }

        /// <summary>
        /// Runs on the UI thread after the upload completes: it hides the progress panel, previews
        /// the uploaded file with SetGIFAnimation_out at 256 by 64, and re-enables the buttons.
        /// </summary>
        private void UploadFinish()
        {
            if (Panel_Progress != null)
            {
                Panel_Progress.Close();
                Panel_Progress.Visibility = Visibility.Collapsed;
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
        /// Enables or disables upload, logo, back and apply together, so no other action starts
        /// while an upload is in progress.
        /// </summary>
        private void SetBtnState(bool state)
        {
            Button_Upload.IsEnabled = state;
            Button_MSILOGO.IsEnabled = state;
            Button_Back.IsEnabled = state;
            Button_Apply.IsEnabled = state;
        }

        /// <summary>
        /// Hardware mode hides rect; Disable shows it again.
        /// </summary>
        private void rdbHardware_Checked(object sender, RoutedEventArgs e)
        {
            rect.Visibility = Visibility.Hidden;
        }

        private void rdbDisable_Checked(object sender, RoutedEventArgs e)
        {
            rect.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Checks every box in checkList, including the four screen options and any box hidden on
        /// the matching platform.
        /// </summary>
        private void ckbAll_Checked(object sender, RoutedEventArgs e)
        {
            foreach (var item in checkList)
            {
                item.IsChecked = true;
            }
        }

        /// <summary>
        /// Clears every box in checkList, which also clears the screen options.
        /// </summary>
        private void ckbAll_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (var item in checkList)
            {
                item.IsChecked = false;
            }
        }

        /// <summary>
        /// Parameterless delegates passed to Dispatcher.Invoke to run these methods on the UI
        /// thread.
        /// </summary>
        private delegate void Show_HW();
        private delegate void Upload_Finish();
        private delegate void Uploading();
    }
}
