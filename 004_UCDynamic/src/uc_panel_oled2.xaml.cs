/*
 * Drives an OLED configuration panel: it restores the saved settings from the "LED" registry
 * values, lets the user pick sensor items, one of fourteen profile animations and a message, and
 * writes them back as a command. The registry is the only channel to whatever drives the display.
 * Commands are written as OLED_Cammand/OLED_Data plus OLED_Function = "Set", and a finished upload
 * is signalled through UPLOAD_GIF. A background thread rotates a 256×64 preview canvas through up
 * to four GIFs by calling back onto the UI thread. A second thread waits for an uploaded GIF to be
 * reported finished, then plays that file in the preview.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace UC_Dynamic
{
    public partial class UC_Panel_OLED2 : UserControl
    {
        public UC_Panel_OLED2()
        {
            InitializeComponent();

            // Delegates are cached once so every restart of a worker thread in Apply, Upload or
            // the switch reuses the same entry method.
            ThreadStart_UPLOAD = TimerUpload;
            ThreadStart_ShowHW = TimerShowHW;

            // gifList position must match rdbList position and each radio button's Tag, because
            // the selected index read back from a Tag or from the registry is used directly to
            // index gifList in ShowHWGIF case 3.
            gifList.Add(ProfileDefShow);
            gifList.Add(Profile1Show);
            gifList.Add(Profile2Show);
            gifList.Add(Profile3Show);
            gifList.Add(Profile4Show);
            gifList.Add(Profile5Show);
            gifList.Add(Profile6Show);
            gifList.Add(Profile7Show);
            gifList.Add(Profile8Show);
            gifList.Add(Profile9Show);
            gifList.Add(Profile10Show);
            gifList.Add(Profile11Show);
            gifList.Add(Profile12Show);
            gifList.Add(ProfileUserShow);


            rdbList.Add(rdb0);
            rdbList.Add(rdb1);
            rdbList.Add(rdb2);
            rdbList.Add(rdb3);
            rdbList.Add(rdb4);
            rdbList.Add(rdb5);
            rdbList.Add(rdb6);
            rdbList.Add(rdb7);
            rdbList.Add(rdb8);
            rdbList.Add(rdb9);
            rdbList.Add(rdb10);
            rdbList.Add(rdb11);
            rdbList.Add(rdb12);
            rdbList.Add(rdb13);


            // The position in checkList is the number saved in OLED_Data/OLED_Data2, so reordering
            // or inserting here changes the meaning of every stored setting. ShowHWGIF also treats
            // positions 0–29 as the hardware-sensor group.
            checkList.Add(ckbSpeedCPU);//0
            checkList.Add(ckbSpeedPUMP);//1
            checkList.Add(ckbSpeedSYS1);//2
            checkList.Add(ckbSpeedSYS2);//3
            checkList.Add(ckbSpeedSYS3);//4
            checkList.Add(ckbSpeedSYS4);//5
            checkList.Add(ckbSpeedSYS5);//6
            checkList.Add(ckbSpeedSYS6);//7
            checkList.Add(ckbSpeedSYS7);//8
            checkList.Add(ckbSpeedSYS8);//9
            checkList.Add(ckbSpeedMOS);//10
            checkList.Add(ckbSpeedWFLOW);//11
            checkList.Add(ckbSpeedVGA);//12
            checkList.Add(ckbSpeedSMART1);//13
            checkList.Add(ckbSpeedSMART2);//14
            checkList.Add(ckbSpeedSMART3);//15
            checkList.Add(ckbTempCPUCORE);//16
            checkList.Add(ckbTempCPU);//17
            checkList.Add(ckbTempSYS);//18
            checkList.Add(ckbTempMOS);//19
            checkList.Add(ckbTempPCH);//20
            checkList.Add(ckbTempPCIE1);//21
            checkList.Add(ckbTempPCIE2);//22
            checkList.Add(ckbTempM2);//23
            checkList.Add(ckbTempSensor1);//24
            checkList.Add(ckbTempSensor2);//25
            checkList.Add(ckbTempVGA);//26
            checkList.Add(ckbVolCPU);//27
            checkList.Add(ckbVolDDR);//28
            checkList.Add(ckbVolVGA);//29
            checkList.Add(ckbClock);//30
            checkList.Add(ckbWeather);//31
            checkList.Add(ckbMSILOGO);//32
            checkList.Add(ckbUserProfile);//33
            checkList.Add(ckbSystemMsg);//34
            checkList.Add(ckbUserMsg);//35
            checkList.Add(ckbGameBoost);//36


            // Every entry gets the same Checked/Unchecked handlers; both handlers are currently
            // empty.
            foreach (System.Windows.Controls.CheckBox ckb in checkList)
            {
                ckb.Checked += new RoutedEventHandler(ckb_Checked);
                ckb.Unchecked += new RoutedEventHandler(ckb_Unchecked);
            }

            string sOLED_Cammand = MainData.GetRegKey("LED", "OLED_Cammand");
            // Only the exact string "0" turns the switch off; a missing, empty or any other value
            // leaves it on.
            if (sOLED_Cammand == "0")
            {
                CheckBox_Switch.IsChecked = false;
            }
            else
            {
                CheckBox_Switch.IsChecked = true;
            }

            // OLED_Data2 is written by Apply with a trailing comma, e.g. "0,16,36,". That splits
            // to "0","16","36","", and the empty last element makes Convert.ToInt32 throw. The
            // catch swallows this after all real indices have been checked. A non-numeric or
            // out-of-range entry also stops the loop at that point.
            string[] sOLED_Data2 = MainData.GetRegKey("LED", "OLED_Data2").Split(',');
            try
            {
                foreach (string sstr in sOLED_Data2)
                {
                    checkList[Convert.ToInt32(sstr)].IsChecked = true;
                }
            }
            catch { }


            string sGIF = "";
            try
            {
                sGIF = MainData.GetRegKey("LED", "OLED_GIF_Select");
                if (!string.IsNullOrEmpty(sGIF)) 
                {
                    // iGIF_selected is assigned before the radio button is looked up, so an
                    // out-of-range stored value still ends up in the field even though the
                    // exception is swallowed.
                    iGIF_selected = Convert.ToInt32(sGIF);
                    rdbList[iGIF_selected].IsChecked = true;
                }
                
            }
            catch { }

            try
            {
                sGIF = MainData.GetRegKey("LED", "OLED_Message");
                if (!string.IsNullOrEmpty(sGIF))
                {
                    Text_Message.Text = sGIF;
                }

            }
            catch { }
            // Alignment is forced in code after any stored message has been loaded.
            Text_Message.TextAlignment = TextAlignment.Left;
        }

        private void ThumbTop_Move(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var win = Application.Current.Windows.OfType<Window>().FirstOrDefault();
            win.DragMove();
        }

        private void ckb_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        private void ckb_Checked(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Interrupting the rotation thread breaks its Thread.Sleep with a
        /// ThreadInterruptedException, which the worker's catch absorbs so the thread ends. The
        /// panel is then hidden through the main window's grid_oled.
        /// </summary>
        private void Button_Back_Click(object sender, RoutedEventArgs e)
        {
            if (Thread_ShowHW != null)
            {
                Thread_ShowHW.Interrupt();
            }
            MainData.main_window.grid_oled.Visibility = System.Windows.Visibility.Collapsed;            
        }
        /// <summary>
        /// Stops the preview first, saves the current selections, then starts a fresh rotation
        /// thread. The old thread is interrupted so two rotations never share _CGIFParse0.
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
            string sSet = "";
           
            // Builds the index list with a trailing comma. Checking CPU speed, CPU core
            // temperature and game boost gives "0,16,36,".
            for (int i = 0; i < checkList.Count; i++)
            {
                if (checkList[i].IsChecked == true)
                    sSet += i.ToString() + ",";
            }

            MainData.SetRegKey("LED", "OLED_GIF_Select", iGIF_selected.ToString(), RegistryValueKind.String);
            MainData.SetRegKey("LED", "OLED_Message", Text_Message.Text, RegistryValueKind.String);
            MainData.SetRegKey("LED", "OLED_Data", sSet, RegistryValueKind.String);
            MainData.SetRegKey("LED", "OLED_Data2", sSet, RegistryValueKind.String);
            // OLED_Cammand "3" pairs with OLED_Function "Set" as the apply request; the same pair
            // is written when the switch is turned on.
            MainData.SetRegKey("LED", "OLED_Cammand", "3", RegistryValueKind.String);
            MainData.SetRegKey("LED", "OLED_Function", "Set", RegistryValueKind.String);

            Thread_ShowHW = new Thread(ThreadStart_ShowHW);
            Thread_ShowHW.IsBackground = true;
            Thread_ShowHW.Start();
        }
        private delegate void Show_HW();
        /// <summary>
        /// Runs on a background thread and steps gif_num through 0,1,2,3 and back to 0. Each step
        /// calls ShowHWGIF synchronously on the UI thread via Dispatcher.Invoke, so bGif_Start is
        /// already updated when the check below reads it. Only a step that started an animation
        /// holds it for 5000 ms; unchecked steps are skipped at once. With the hardware sensors and
        /// the system message checked, the preview shows hardware for 5 s, skips 1, shows system
        /// for 5 s, skips 3, and repeats. The loop ends only when Interrupt or another exception
        /// escapes to the catch.
        /// </summary>
        private void TimerShowHW()
        {
            try
            {
                gif_num = 0;
                bGif_Start = false;
                while (true)
                {
                    this.Dispatcher.Invoke(new Show_HW(ShowHWGIF), new object[0]);
                    if (bGif_Start)
                    {
                        Thread.Sleep(5000);
                    }
                    bGif_Start = false;
                    gif_num++;
                    if (gif_num >= 4)
                    {
                        gif_num = 0;
                    }

                }
            }catch
            { }

        }
        /// <summary>
        /// Must run on the UI thread because it touches controls. Each case stops and discards the
        /// current parser before creating a new one, so only one animation drives the canvas at a
        /// time. Each case sets bGif_Start only when it actually starts an animation.
        /// </summary>
        private void ShowHWGIF()
        {
            switch (gif_num)
            {
                case 0:
                    bool bHWsensor_Start = false;
                    // Only indices 0–29 (speeds, temperatures, voltages) count as hardware items.
                    // Clock, weather, messages, user profile and game boost at 30–36 do not
                    // trigger the hardware GIF.
                    for (int i =0;i < 30;i++)
                    {
                        if (checkList[i].IsChecked == true)
                        {
                            bHWsensor_Start = true;
                            break;
                        }
                    }
                    if (bHWsensor_Start)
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
                    break;
                case 1:
                    if (ckbGameBoost.IsChecked == true)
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
                    break;
                case 2:
                    if (ckbSystemMsg.IsChecked == true)
                    {
                        _CGIFParse0.Stop();
                        Canvas_CGIFParse.Children.Clear();
                        _CGIFParse0 = new CGIFParse();
                        _CGIFParse0.SetGIFAnimation(SystemShow, Canvas_CGIFParse, false, true, 10);
                        Canvas_CGIFParse.Width = 256;
                        Canvas_CGIFParse.Height = 64;
                        _CGIFParse0.Start();
                        bGif_Start = true;
                    }
                    break;
                case 3:
                    if (ckbUserProfile.IsChecked == true)
                    {
                        _CGIFParse0.Stop();
                        Canvas_CGIFParse.Children.Clear();
                        _CGIFParse0 = new CGIFParse();
                        // Uses the profile index chosen by the radio buttons, or restored from the
                        // registry at construction.
                        _CGIFParse0.SetGIFAnimation(gifList[iGIF_selected], Canvas_CGIFParse, false, true, 10);
                        Canvas_CGIFParse.Width = 256;
                        Canvas_CGIFParse.Height = 64;
                        _CGIFParse0.Start();
                        bGif_Start = true;
                    }
                    break;


                default:
                    break;
            }
        }

        /// <summary>
        /// After the format notice, only a .gif file under 1048576 bytes (1 MiB) is accepted. Its
        /// full path goes into OLED_Data with OLED_Cammand "5". The buttons and switch are disabled
        /// until UploadFinish re-enables them. Both worker threads are interrupted before the
        /// upload watcher starts, so the preview rotation stops for the duration.
        /// </summary>
        private void Button_Upload_Click(object sender, RoutedEventArgs e)
        {
           
            MessageBox.Show(TryFindResource("StringSentenceFileFormat2") as string);
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = ".gif";
            openFileDialog.Filter = "GIF Files (*.gif)|*.gif";
            openFileDialog.InitialDirectory = "C:\\";

            if (openFileDialog.ShowDialog() == true)
            {
                FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
                if (fileInfo.Length < 1048576)
                {
                    _CGIFParse0.Stop();
                    Canvas_CGIFParse.Children.Clear();
                    Canvas_CGIFParse.Background = Brushes.Transparent;

                    filename = openFileDialog.FileName;
                    MainData.SetRegKey("LED", "OLED_Data", filename, RegistryValueKind.String);
                    MainData.SetRegKey("LED", "OLED_Cammand", "5", RegistryValueKind.String);
                    MainData.SetRegKey("LED", "OLED_Function", "Set", RegistryValueKind.String);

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
                    // The progress panel is created once and reused; later uploads only
                    // reinitialise and show it.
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
                    MessageBox.Show(TryFindResource("StringSentenceFileNotMatch") as string);

                }
            }
               
            
        }

        private delegate void Upload_Finish();
        private delegate void Uploading();
        /// <summary>
        /// Polls the registry every 10 ms until UPLOAD_GIF equals "FINISH". There is no timeout, so
        /// it waits until that value appears or the thread is interrupted. Every eleventh pass
        /// (iCount 0..10) appends a dot to strUploading, growing "Uploading" (9 characters) to 14
        /// characters with five dots before wrapping.
        /// </summary>
        private void TimerUpload()
        {
            try
            {
                int iCount = 0;
                while (MainData.GetRegKey("LED", "UPLOAD_GIF") != "FINISH")
                {
                    Thread.Sleep(10);
                    if (iCount == 10)
                    {
                        iCount = 0;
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
                        iCount++;
                    }
                }
                // Clearing UPLOAD_GIF resets the flag, so the next upload waits for a new "FINISH"
                // instead of completing immediately.
                MainData.SetRegKey("LED", "UPLOAD_GIF", "", RegistryValueKind.String);
                this.Dispatcher.Invoke(new Upload_Finish(UploadFinish), new object[0]);
            }
            catch { }
        }
        /// <summary>
        /// Copies the current dotted text into lblUploading; it must run on the UI thread.
        /// </summary>
        private void UploadingAnimation()
        {
            lblUploading.Visibility = System.Windows.Visibility.Visible;
            lblUploading.Content = strUploading;
        }

        /// <summary>
        /// Invoked on the UI thread once the upload is reported finished. It closes the progress
        /// panel and plays the uploaded file from disk through SetGIFAnimation_out on the same
        /// 256×64 canvas. It does not restart the rotation thread, so the uploaded file stays in
        /// the preview until Apply or the switch starts a rotation again.
        /// </summary>
        private void UploadFinish()
        {


            if (Panel_Progress != null)
            {
                Panel_Progress.Close();
                Panel_Progress.Visibility = System.Windows.Visibility.Collapsed;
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
        /// Locks or unlocks every control that could start another command or thread while an
        /// upload is in progress.
        /// </summary>
        private void SetBtnState(bool state)
        {
            Button_Upload.IsEnabled = state;
            Button_Back.IsEnabled = state;
            Button_Apply.IsEnabled = state;
            CheckBox_Switch.IsEnabled = state;
        }
        /// <summary>
        /// Positions the separate Caret element over the text box's caret.
        /// GetRectFromCharacterIndex can return infinite coordinates, for example before layout, so
        /// those cases leave the caret where it is. The rectangle is mapped into CanvasMain
        /// coordinates, then shortened by 8 and shifted down 4 so it is trimmed 4 px at the top and
        /// bottom.
        /// </summary>
        private void ChangeCaretPos(TextBox TextBoxBuffer)
        {
            Rect_Caret = TextBoxBuffer.GetRectFromCharacterIndex(TextBoxBuffer.CaretIndex);
            if (Double.IsInfinity(Rect_Caret.X) == false && Double.IsInfinity(Rect_Caret.Y) == false) 
            { 
                if (GetTextBoxFocus == true && Caret.Visibility != System.Windows.Visibility.Visible)
                { 
                    Caret.Visibility = System.Windows.Visibility.Visible; 
                } 
 
                Point_Caret = TextBoxBuffer.TranslatePoint(new System.Windows.Point(0, 0), CanvasMain); 
 
                Caret.Height = Rect_Caret.Height - 8; 
                Caret.Margin = new System.Windows.Thickness(Point_Caret.X + Rect_Caret.X, 
                    Point_Caret.Y + Rect_Caret.Y + 4, 0, 0);
            }
        }

        /// <summary>
        /// Select-all skips collapsed checkboxes and clears them, so items hidden on this board
        /// never end up in the saved index list.
        /// </summary>
        private void ckbAll_Checked(object sender, RoutedEventArgs e)
        {
            foreach (System.Windows.Controls.CheckBox ckb in checkList)
            {
                if (ckb.Visibility == System.Windows.Visibility.Collapsed)
                {
                    ckb.IsChecked = false;
                }
                else
                {
                    ckb.IsChecked = true;
                }
            }
        }

        private void ckbAll_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (System.Windows.Controls.CheckBox ckb in checkList)
            {
                ckb.IsChecked = false;
            }
        }

        /// <summary>
        /// The Tag is converted to an int and becomes the profile index that Apply saves as
        /// OLED_GIF_Select and that ShowHWGIF case 3 uses to index gifList.
        /// </summary>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton rbtn = sender as RadioButton;
            iGIF_selected = Convert.ToInt32(rbtn.Tag);
        }

        private void TextBox_Message_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        private void TextBox_Message_PreviewKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        /// <summary>
        /// A whitespace-only message is reduced to empty before focus leaves, so Apply saves ""
        /// rather than blanks.
        /// </summary>
        private void TextBox_Message_PreviewLostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            if (String.IsNullOrWhiteSpace((sender as TextBox).Text))
            {
                (sender as TextBox).Text = "";
            }
        }

        private void Text_Message_GotFocus(object sender, RoutedEventArgs e)
        {
            GetTextBoxFocus = true;
        }

        private void Text_Message_LostFocus(object sender, RoutedEventArgs e)
        {
            GetTextBoxFocus = false;
            Caret.Visibility = Visibility.Hidden;
        }

        private void Text_Message_SelectionChanged(object sender, RoutedEventArgs e)
        {
            ChangeCaretPos(sender as TextBox);
        }

        /// <summary>
        /// Turning the switch on hides the rect element, sends the same "3"/"Set" command as Apply,
        /// and starts a rotation thread. Unlike Apply, it neither interrupts an existing thread nor
        /// re-saves the selections.
        /// </summary>
        private void CheckBox_Switch_Checked(object sender, RoutedEventArgs e)
        {
            rect.Visibility = Visibility.Hidden;
            MainData.SetRegKey("LED", "OLED_Cammand", "3", RegistryValueKind.String);
            MainData.SetRegKey("LED", "OLED_Function", "Set", RegistryValueKind.String);

            Thread_ShowHW = new Thread(ThreadStart_ShowHW);
            Thread_ShowHW.IsBackground = true;
            Thread_ShowHW.Start();
        }

        /// <summary>
        /// Turning the switch off sends "0", ends the rotation through Interrupt, and blanks the
        /// preview canvas.
        /// </summary>
        private void CheckBox_Switch_Unchecked(object sender, RoutedEventArgs e)
        {
            rect.Visibility = Visibility.Visible;
            MainData.SetRegKey("LED", "OLED_Cammand", "0", RegistryValueKind.String);
            MainData.SetRegKey("LED", "OLED_Function", "Set", RegistryValueKind.String);

            if (Thread_ShowHW != null)
            {
                Thread_ShowHW.Interrupt();
            }
            _CGIFParse0.Stop();
            Canvas_CGIFParse.Children.Clear();
            Canvas_CGIFParse.Background = Brushes.Transparent;
        }
        /// <summary>
        /// Index order defines the stored numbering; see the constructor.
        /// </summary>
        List<CheckBox> checkList = new List<CheckBox>();
        List<RadioButton> rdbList = new List<RadioButton>();
        List<string> gifList = new List<string>();
        private int iGIF_selected;
        private ThreadStart ThreadStart_UPLOAD;
        private Thread Thread_UPLOAD;
        private ThreadStart ThreadStart_ShowHW;
        private Thread Thread_ShowHW;
        private UC_Panel_Progress Panel_Progress;
        private string filename;
        /// <summary>
        /// Shared between the rotation thread and ShowHWGIF; it only holds 0–3 because the worker
        /// wraps it at 4.
        /// </summary>
        private int gif_num;
        /// <summary>
        /// Created eagerly so Stop() can be called before any animation has been started.
        /// </summary>
        private CGIFParse _CGIFParse0 = new CGIFParse();
        private string HardwareShow = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/Hardware.gif";
        private string GameBoostShow = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/GameBoost.gif";
        private string SystemShow = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/System.gif";
        private string ProfileUserShow = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/Profile.gif";

        private string ProfileDefShow = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/0.gif";
        private string Profile1Show = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/1.gif";
        private string Profile2Show = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/2.gif";
        private string Profile3Show = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/3.gif";
        private string Profile4Show = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/4.gif";
        private string Profile5Show = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/5.gif";
        private string Profile6Show = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/6.gif";
        private string Profile7Show = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/7.gif";
        private string Profile8Show = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/8.gif";
        private string Profile9Show = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/9.gif";
        private string Profile10Show = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/10.gif";
        private string Profile11Show = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/11.gif";
        private string Profile12Show = "pack://application:,,,/UC_Mystic_Light;Component/Images/OLED II/GIF/12.gif";


        /// <summary>
        /// Set by ShowHWGIF on the UI thread and read and reset by the rotation thread right after
        /// each synchronous Invoke returns.
        /// </summary>
        private bool bGif_Start;
        /// <summary>
        /// Reset to "Uploading" after reaching 14 characters.
        /// </summary>
        private string strUploading = "Uploading";
        private Rect Rect_Caret;
        private Point Point_Caret;
        /// <summary>
        /// Tracks focus so ChangeCaretPos only reveals the custom caret while the message box has
        /// focus.
        /// </summary>
        private bool GetTextBoxFocus = false;
        private bool bShift = false;
    }
}
