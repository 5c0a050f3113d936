/*
 * Shows upload progress by polling the registry instead of receiving events. initial() resets the
 * bar and starts a background thread that reads PROGRESS_BASE as the total and PROGRESS_VALUE as
 * the current count from the LED key once a second. It pushes a percentage onto the bar through
 * the dispatcher. The thread stops by itself once the count reaches the total, and Close() resets
 * the fields and aborts it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Threading;
using CS_CommonAPI;

namespace UC_Dynamic
{
    /// <summary>
    /// UC_Panel_Progress.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_Progress : UserControl
    {
        private ThreadStart ThreadStart_UPLOAD;
        private Thread Thread_UPLOAD;

        /// <summary>
        /// UpdateIndex and BinFileLenth are written by the polling thread and read by
        /// Update_Progress on the UI thread.
        /// </summary>
        private int UpdateIndex { get; set; }
        private int BinFileLenth { get; set; }
        private delegate void RunProgress();

        public UC_Panel_Progress()
        {
            InitializeComponent();
        }

        public void initial()
        {
            pbState.Value = 0;
            BinFileLenth = 0;
            UpdateIndex = 0;

            ThreadStart_UPLOAD = new ThreadStart(TimerUpload);
            Thread_UPLOAD = new Thread(ThreadStart_UPLOAD);
            // A background thread does not keep the process alive if the window closes while
            // polling.
            Thread_UPLOAD.IsBackground = true;
            Thread_UPLOAD.Start();
        }

        public void Close()
        {
            pbState.Value = 0;
            BinFileLenth = 0;
            UpdateIndex = 0;

            if (Thread_UPLOAD != null)
                Thread_UPLOAD.Abort();
        }

        private void TimerUpload()
        {
            try
            {
                while (true)
                {
                    // A registry string that Convert.ToInt32 cannot parse throws here, and the
                    // empty catch then ends the loop without updating the bar any further.
                    BinFileLenth = Convert.ToInt32(MainData.GetRegKey("LED", "PROGRESS_BASE"));
                    UpdateIndex = Convert.ToInt32(MainData.GetRegKey("LED", "PROGRESS_VALUE"));
                    // A total of 0 means no upload size is known yet, so the bar is left alone and
                    // polling continues.
                    if (BinFileLenth > 0)
                        this.Dispatcher.Invoke(new RunProgress(Update_Progress));
                    // The loop stops when the count reaches the total. For example, with a total
                    // of 200 and a count of 200 the bar is set to 100 and the thread exits.
                    if ( (BinFileLenth > 0 && UpdateIndex >= BinFileLenth) )
                        break;
                    Thread.Sleep(1000);
                }
            }
            catch { }
        }

        private void Update_Progress()
        {
            int UpdatePercenttage = 0;
            // Update_Progress computes the percentage with integer division. For example, a count
            // of 50 out of 200 gives 5000 / 200 = 25. If the division throws, the catch leaves the
            // bar at 0.
            try { UpdatePercenttage = ((int)UpdateIndex * 100) / BinFileLenth; }
            catch { }
            pbState.Value = UpdatePercenttage;
        }
    }
}
