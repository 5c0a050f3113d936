using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Data;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Text;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using CS_CommonAPI;
using System.Windows.Automation;
using System.Globalization;
using System.Windows.Media;
using Microsoft.Win32.SafeHandles;
using System.Windows.Documents;
using System.Windows.Input;
using Windows.ApplicationModel;
using Windows.Storage;
using NamedPipeClientLib;
using System.Reflection;
using System.Windows.Shapes;

namespace UC_Dynamic
{
    /// <summary>
    /// Interaction logic for UC_NB_Update.xaml
    /// </summary>
    public partial class UC_NB_Update : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// Starting the event with an empty handler means OnPropertyChanged can invoke it without a
        /// null check, even before any binding has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (c, d) => { };
        /// <summary>
        /// Every property setter in this class calls this with a literal name. The literal must
        /// match the property name exactly, or bindings on that property never refresh.
        /// </summary>
        protected virtual void OnPropertyChanged(string prop)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }

        /// <summary>
        /// Used only by OpenFolderToSetupFiles, which passes WS_SHOWNORMAL to restore the newly
        /// opened explorer window before bringing it to the foreground.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern Boolean ShowWindowAsync(IntPtr hWnd, Int32 cmdShow);

        [DllImport("USER32.DLL")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Reset to 0 and returned by MainEntry; no other shown code changes it.
        /// </summary>
        private int InitFeatures;
        /// <summary>
        /// A new Thread object is created for every scan and every install start.
        /// UserControl_Unloaded interrupts whichever one is not yet stopped and drops the
        /// reference.
        /// </summary>
        private Thread Thread_Scan, Thread_Install;
        /// <summary>
        /// Show command passed to ShowWindowAsync together with the explorer window handle.
        /// </summary>
        private const int WS_SHOWNORMAL = 1;

        /// <summary>
        /// View states for UpdateUiBy. Each of the six values makes exactly one visibility flag
        /// true and sets the other five to false.
        /// </summary>
        enum UiStatus
        {
            WaitForUpdate = 0,
            NoUpdate,
            NoConnection,
            ShowUpdateList,
            AnimationForInstalling,
            WarningsForReboot
        };
        /// <summary>
        /// Full list of scan results. The three lists below are always rebuilt from this one by
        /// filtering, never edited directly, so changes belong here followed by UpdateList.
        /// </summary>
        private List<Driver> m_DrvLst_NeedToBeUpdated = new List<Driver>();
        private List<Driver> m_DrvLst_Recommend = new List<Driver>();
        /// <summary>
        /// DrvLst_1st receives entries whose server version is newer, and DrvLst_2nd receives the
        /// rest. Both leave out entries whose Guid is "UWP" and are deduplicated by
        /// RemoveDuplicates.
        /// </summary>
        private List<Driver> m_DrvLst_1st = new List<Driver>();
        private List<Driver> m_DrvLst_2nd = new List<Driver>();
        /// <summary>
        /// Only replacing the whole list raises a notification, because List&lt;T&gt; reports
        /// nothing on its own. An in-place change, such as the element swap in
        /// UpdateUI_StopInstalling, is shown only after the derived lists are reassigned.
        /// </summary>
        public List<Driver> DrvLst_NeedToBeUpdated
        {
            get => m_DrvLst_NeedToBeUpdated;
            set
            {
                m_DrvLst_NeedToBeUpdated = value;
                OnPropertyChanged("DrvLst_NeedToBeUpdated");
            }
        }
        public List<Driver> DrvLst_Recommend
        {
            get => m_DrvLst_Recommend;
            set
            {
                m_DrvLst_Recommend = value;
                OnPropertyChanged("DrvLst_Recommend");
            }
        }

        public List<Driver> DrvLst_1st
        {
            get => m_DrvLst_1st;
            set
            {
                m_DrvLst_1st = value;
                OnPropertyChanged("DrvLst_1st");
            }
        }
        public List<Driver> DrvLst_2nd
        {
            get => m_DrvLst_2nd;
            set
            {
                m_DrvLst_2nd = value;
                OnPropertyChanged("DrvLst_2nd");
            }
        }


        /// <summary>
        /// Visibility flags bound by the view. UpdateUiBy writes all of them except
        /// _isShowingRecommend, which is set only from UpdateRecommendList during load.
        /// </summary>
        private bool _isNoUpdate;
        private bool _isWaitForUpdate;
        private bool _isNotConnected;
        private bool _isShowingUpdate;
        private bool _isShowingRecommend;
        private bool _isShowingRebootWarning;
        public bool IsNoUpdate
        {
            get => _isNoUpdate;
            set
            {
                _isNoUpdate = value;
                OnPropertyChanged("IsNoUpdate");
            }
        }

        public bool IsWaitForUpdate
        {
            get => _isWaitForUpdate;
            set
            {
                _isWaitForUpdate = value;
                OnPropertyChanged("IsWaitForUpdate");
            }
        }

        public bool IsNotConnected
        {
            get => _isNotConnected;
            set
            {
                _isNotConnected = value;
                OnPropertyChanged("IsNotConnected");
            }
        }

        public bool IsShowingUpdate
        {
            get => _isShowingUpdate;
            set
            {
                _isShowingUpdate = value;
                OnPropertyChanged("IsShowingUpdate");
            }
        }

        public bool IsShowingRecommend
        {
            get => _isShowingRecommend;
            set
            {
                _isShowingRecommend = value;
                OnPropertyChanged("IsShowingRecommend");
            }
        }
        public bool IsShowingRebootWarning
        {
            get => _isShowingRebootWarning;
            set
            {
                _isShowingRebootWarning = value;
                OnPropertyChanged("IsShowingRebootWarning");
            }
        }

        /// <summary>
        /// Set in Btn_Install_Click when any selected driver's reboot field equals "true" in any
        /// letter case. When set, the warning dialog must be confirmed before installing starts.
        /// </summary>
        bool needReboot;
        private bool _isEnable_InstallButton;
        private bool _isInstalling;
        private bool _isScaning;
        /// <summary>
        /// JSON of the drivers chosen for install, written to the progress file. It holds an empty
        /// string when serialization throws, and the file is still written so StartInstallThread
        /// finds it.
        /// </summary>
        private string InstallListInJson;
        /// <summary>
        /// Counts checked rows that have a newer server version. Loaded resets it to 0;
        /// CheckBox_Unchecked turns the install button off once it falls to 0 or below.
        /// </summary>
        private int InstallListCounter = 0;
        public bool IsEnable_InstallButton
        {
            get => _isEnable_InstallButton;
            set
            {
                _isEnable_InstallButton = value;
                OnPropertyChanged("IsEnable_InstallButton");
            }
        }

        public bool IsInstalling
        {
            get => _isInstalling;
            set
            {
                _isInstalling = value;
                OnPropertyChanged("IsInstalling");
            }
        }

        public bool IsScaning
        {
            get => _isScaning;
            set
            {
                _isScaning = value;
                OnPropertyChanged("IsScaning");
            }
        }


        #region for BIOS

        /// <summary>
        /// Placeholder text that Loaded replaces with the stored list file's last write date, or
        /// with an empty string when that file is missing.
        /// </summary>
        string _lastUpdateTime = "2019/07/31";
        public string LastUpdateTime
        {
            get => _lastUpdateTime;
            set
            {
                _lastUpdateTime = value;
                OnPropertyChanged("LastUpdateTime");
            }
        }

        /// <summary>
        /// Stays empty until UserControl_Loaded fills in the full path. Loaded sets it before
        /// calling Btn_Scan_Click, which depends on it to stamp and read the file.
        /// </summary>
        string FullFilename_StoredUpdateList = "";

        #endregion


        #region for Update Installation(Progress Bar : Animation control API)

        private bool _isAnimationVisible;
        int _ProgressPercentage = 32;

        /// <summary>
        /// Gets or sets a value indicating whether Animation is visiable
        /// </summary>
        public bool IsAnimationVisible
        {
            get { return _isAnimationVisible; }
            set
            {
                _isAnimationVisible = value;
                OnPropertyChanged("IsAnimationVisible");
            }
        }

        public int ProgressPercentage
        {
            get => _ProgressPercentage;
            set
            {
                _ProgressPercentage = value;
                OnPropertyChanged("ProgressPercentage");
            }
        }

        /// <summary>
        /// Gets or sets a general-purpose animation class
        /// </summary>
        AnimationControlClass animationControlClass;


        /// <summary>
        /// AnimationControl tries to control(start/stop) the animation effect
        /// </summary>
        /// <param name="showAnimation"></param>
        /// <param name="showPercentText"></param>
        private void AnimationControl(bool showAnimation, bool showPercentText, string updateString = "", int? progressValue = null)
        {
            if (animationControlClass == null)
            {
                animationControlClass = new AnimationControlClass();
            }
            animationControlClass.showAnimation = showAnimation;
            animationControlClass.showPercentText = showPercentText;
            animationControlClass.UpdateString = updateString;
            if (progressValue != null)
            {
                animationControlClass.ProgressValue = progressValue.Value;
            }
            if (showAnimation)
            {
                animationControlClass.StartAnimation();
            }
            else
            {
                animationControlClass.StopAnimation();
            }
        }

        private void UpdateUiBy(UiStatus uiStatus)
        {
            // Called from scan and install threads. Off the UI thread the call is queued with
            // BeginInvoke and returns at once, so the flags change later, on the UI thread, in
            // queue order.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new Action<UiStatus>((s) =>
               {
                   UpdateUiBy(s);
               }), uiStatus);
                return;
            }
            // In every case exactly one flag ends up true, so the panels bound to these flags
            // never overlap. An unknown value falls to default and leaves all flags unchanged.
            switch (uiStatus)
            {
                case UiStatus.WaitForUpdate:
                    IsWaitForUpdate = true;
                    IsNotConnected = false;
                    IsNoUpdate = false;
                    IsShowingUpdate = false;
                    IsAnimationVisible = false;
                    IsShowingRebootWarning = false;
                    break;
                case UiStatus.NoUpdate:
                    IsWaitForUpdate = false;
                    IsNotConnected = false;
                    IsNoUpdate = true;
                    IsShowingUpdate = false;
                    IsAnimationVisible = false;
                    IsShowingRebootWarning = false;
                    break;
                case UiStatus.NoConnection:
                    IsWaitForUpdate = false;
                    IsNotConnected = true;
                    IsNoUpdate = false;
                    IsShowingUpdate = false;
                    IsAnimationVisible = false;
                    IsShowingRebootWarning = false;
                    break;
                case UiStatus.ShowUpdateList:
                    IsWaitForUpdate = false;
                    IsNotConnected = false;
                    IsNoUpdate = false;
                    IsShowingUpdate = true;
                    IsAnimationVisible = false;
                    IsShowingRebootWarning = false;
                    break;
                case UiStatus.AnimationForInstalling:
                    IsWaitForUpdate = false;
                    IsNotConnected = false;
                    IsNoUpdate = false;
                    IsShowingUpdate = false;
                    IsAnimationVisible = true;
                    IsShowingRebootWarning = false;
                    break;
                case UiStatus.WarningsForReboot:
                    IsWaitForUpdate = false;
                    IsNotConnected = false;
                    IsNoUpdate = false;
                    IsShowingUpdate = false;
                    IsAnimationVisible = false;
                    IsShowingRebootWarning = true;
                    break;
                default:
                    break;
            }
        }
        #endregion
        private string GetAppVersion()
        {
            try
            {
                PackageVersion version = Package.Current.Id.Version;
                return String.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
            }
            catch
            {
                return System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();
            }
        }


        #region for PELRAVEL Center Live Update

        #region Define Scale_X Scale_Y
        /// <summary>
        /// Temporary factors; UserControl_Loaded replaces them with the main window's actual size
        /// divided by 3264 and 1836.
        /// </summary>
        double _scale_X = 0.5;
        double _scale_y = 0.5;
        private ScaleTransform _scaleTransform;
        /// <summary>
        /// The same ScaleTransform instance is assigned as LayoutTransform to every tooltip and
        /// popup, so they scale together with the window.
        /// </summary>
        public ScaleTransform ScaleTransform
        {
            get => _scaleTransform;
            set
            {
                _scaleTransform = value;
                OnPropertyChanged("ScaleTransform");
            }
        }
        public double Scale_X
        {
            get => _scale_X;
            set
            {
                _scale_X = value;
                OnPropertyChanged("Scale_X");
            }
        }
        public double Scale_Y
        {
            get => _scale_y;
            set
            {
                _scale_y = value;
                OnPropertyChanged("Scale_Y");
            }
        }
        #endregion

        #region Define parameter for display install list

        /// <summary>
        /// Grid_Main_SizeChanged applies these wider header widths when the control is wider than
        /// 3000 units, and the narrower set below otherwise.
        /// </summary>
        double Column_00_Width_Expand = 360;
        double Column_0_Width_Expand = 680;
        double Column_1_Width_Expand = 520;
        double Column_2_Width_Expand = 520;
        double Column_3_Width_Expand = 448;

        double Column_00_Width = 290;
        double Column_0_Width = 610;
        double Column_1_Width = 440;
        double Column_2_Width = 440;
        double Column_3_Width = 350;
        #endregion


        #region Define CMD
        byte[] ShowOuterLineFlash = new byte[] { 0x09, 0x09, 0x09, 0x09, 0xFF, 0xFF, 0xFF, 0x01 };
        byte[] CloseOuterLineFlash = new byte[] { 0x09, 0x09, 0x09, 0x09, 0xFF, 0xFF, 0xFF, 0x02 };
        byte[] CMD_UPDATE_UI_SHOW = new byte[] { 0x05, 0x03, 0x01, 0x08, 0x07, 0x01, 0x00, 0x01 };
        byte[] CMD_UPDATE_UI_HIDE = new byte[] { 0x05, 0x03, 0x01, 0x08, 0x07, 0x01, 0x00, 0x02 };

        /// <summary>
        /// Eight-byte command that InstallModules sends to the "MainUI" target before module data
        /// goes out.
        /// </summary>
        internal byte[] CMD_LU_UI_UpdateMode = new byte[] { 0x05, 0x03, 0x01, 0x08, 0x07, 0x00, 0x00, 0x01 };
        /// <summary>
        /// Sent to client 9999 by Btn_Install_Click to fetch the module list as UTF-8 JSON. A reply
        /// of one byte or less leaves List_AvailableModule null.
        /// </summary>
        private byte[] CMD_AvailableModule = new byte[] { 0x05, 0x03, 0x01, 0x08, 0x00, 0x00, 0x05, 0x01 };
        /// <summary>
        /// Holds only an eight-byte header at first. InstallModules resizes it on every call so the
        /// JSON payload starts at offset 8.
        /// </summary>
        private byte[] CMD_LU_InstallData = new byte[] { 0x05, 0x03, 0x01, 0x08, 0x00, 0x00, 0x05, 0x02 };
        #endregion

        // Models that may show the Windows 11 upgrade message.
        List<string> UpgradeableModelList = new List<string>(){
            "GE66 Raider 10SFS",
            "GE66 Raider 10SE",
            "GE66 Raider 10SF",
            "GE66 Raider 10SFS",
            "GE66 Raider 10SGS",
            "GE66 Raider 10UG",
            "GE66 Raider 10UE",
            "GE66 Raider 10UH",
            "GE66 Raider 10UG",
            "GP66 Leopard 10UG",
            "GP66 Leopard 10UG",
            "GP66 Leopard 10UE",
            "GP66 Leopard 10UH",
            "GP66 Leopard 10UE",
            "Modern 15 A10RAS",
            "Modern 15 A10M",
            "Prestige 14 A10SC",
            "Prestige 14 A10RBS",
            "Prestige 14 A10RAS",
            "WF65 10TH",
            "WF65 10TH",
            "GF63 Thin 10SCSR",
            "GF63 Thin 10SCXR",
            "GF63 Thin 10SCSR",
            "GF63 Thin 10SCXR",
            "GF63 Thin 10SCXR",
            "GF63 Thin 10SCSR",
            "GF63 Thin 10SCS",
            "GF63 Thin 10SCSR",
            "GF63 Thin 10SCSR",
            "WF65 10TI",
            "GF63 Thin 10SCXR",
            "GF63 Thin 10SCSR",
            "GF63 Thin 10SCXR",
            "GF63 Thin 10SC",
            "GF63 Thin 10SC",
            "Prestige 15 A10SC",
            "GL65 Leopard 10SFK",
            "GL65 Leopard 10SFK",
            "GL65 Leopard 10SDR",
            "GL65 Leopard 10SFKV",
            "GL65 Leopard 10SER",
            "GL65 Leopard 10SEK",
            "GL65 Leopard 10SFSK",
            "GL65 Leopard 10SER",
            "GL65 Leopard 10SEK",
            "GL65 Leopard 10SDK",
            "GL65 Leopard 10SDR",
            "GL65 Leopard 10SFR",
            "GL65 Leopard 10SCXK",
            "GL65 Leopard 10SCSR",
            "GL65 Leopard 10SCXR",
            "GL65 Leopard 10SCXK",
            "GL65 Leopard 10SCSR",
            "GL65 Leopard 10SCXK",
            "GL65 Leopard 10SCSK",
            "GL65 Leopard 10SCXK",
            "GL65 Leopard 10SCSK",
            "GS66 Stealth 10SF",
            "GS66 Stealth 10SE",
            "GS66 Stealth 10SFS",
            "GS66 Stealth 10SD",
            "GS66 Stealth 10SGS",
            "GS66 Stealth 10SE",
            "GS66 Stealth 10SF",
            "GS66 Stealth 10SFS",
            "GS66 Stealth 10SGS",
            "Creator 15 A10SDT",
            "Creator 15 A10SFS",
            "Creator 15 A10SET",
            "Creator 15 A10SFT",
            "Creator 15 A10SD",
            "WS66 10TKT",
            "Creator 15 A10SFS",
            "Creator 15 A10SE",
            "Creator 15 A10SE",
            "WS66 10TMT",
            "WS66 10TKT",
            "GS66 Stealth 10UE",
            "GS66 Stealth 10UH",
            "GS66 Stealth 10UG",
            "GS66 Stealth 10UE",
            "GS66 Stealth 10UH",
            "GF65 Thin 10SDR",
            "GF65 Thin 10SER",
            "GF65 Thin 10SDR",
            "GF65 Thin 10SER",
            "GF65 Thin 10SCSXR",
            "Creator 15M A10SE",
            "Creator 15M A10SD",
            "GF65 Thin 10UE",
            "GF65 Thin 10UE",
            "GL75 Leopard 10SFK",
            "GL75 Leopard 10SDK",
            "GL75 Leopard 10SDR",
            "GL75 Leopard 10SER",
            "GP75 Leopard 10SEK",
            "GL75 Leopard 10SFR",
            "GL75 LEOPARD 10SFSK",
            "GP75 Leopard 10SFSK",
            "GL75 Leopard 10SFK",
            "GL75 Leopard 10SFR",
            "GL75 Leopard 10SCSR",
            "GL75 Leopard 10SCXR",
            "GL75 Leopard 10SCSK",
            "GL75 Leopard 10SCXK",
            "GE75 Raider 10SE",
            "GE75 Raider 10SF",
            "GE75 Raider 10SFS",
            "GE75 Raider 10SGS",
            "GE75 Raider 10SF",
            "GE75 Raider 10SFS",
            "GE75 Raider 10SGS",
            "GF75 Thin 10SDR",
            "GF75 Thin 10SCSXR",
            "GF75 Thin 10SER",
            "GF75 Thin 10SDR",
            "GF75 Thin 10SER",
            "GF75 Thin 10SCSXK",
            "GF75 Thin 10SEK",
            "WF75 10TK",
            "GF75 Thin 10SER",
            "GF75 Thin 10SDR",
            "Creator 17M A10SE",
            "Creator 17M A10SD",
            "GF75 Thin 10SCX",
            "GF75 Thin 10SCSR",
            "GF75 Thin 10SCXK",
            "GF75 Thin 10SCSR",
            "GF75 Thin 10SCXR",
            "GF75 Thin 10SCSR",
            "WF75 10TJ",
            "GF75 Thin 10SCXR",
            "WF75 10TI",
            "GF75 Thin 10SCSK",
            "GF75 Thin 10SCSK",
            "GF75 Thin 10UEK",
            "GF75 Thin 10UEK",
            "GF75 Thin 10UE",
            "GF75 Thin 10SC",
            "GF75 Thin 10SC",
            "GS75 Stealth 10SF",
            "GS75 Stealth 10SFS",
            "GS75 Stealth 10SGS",
            "GS75 Stealth 10SE",
            "GS75 Stealth 10SE",
            "GS75 Stealth 10SF",
            "GS75 Stealth 10SFS",
            "WS75 10TK",
            "GS75 Stealth 10SE",
            "GS75 Stealth 10SF",
            "GS75 Stealth 10SGS",
            "GS75 Stealth 10SFS",
            "WS75 10TK",
            "WS75 10TM",
            "Creator 17 A10SFS",
            "Creator 17 A10SF",
            "Creator 17 A10SGS",
            "Creator 17 A10SE",
            "GT76 Titan 10SF",
            "GT76 Titan DT 10SFS",
            "GT76 Titan DT 10SGS",
            "GE76 Raider 10UG",
            "GE76 Raider 10UG",
            "GE76 Raider 10UH",
            "GE76 Raider 10UE"
        };

        /// <summary>
        /// A new dialog is created for every install that needs a reboot. Its ShowDialog result
        /// decides whether StartInstallThread runs.
        /// </summary>
        private W_WarningMessages w_WarningMessages;

        /// <summary>
        /// IsUpgradedWin11 is set in Loaded for listed models on OS build 22000 or later. It is
        /// cleared again after a scan when any entry lacks an OS value.
        /// IsSelected_LiveUpdate_Win11_Button records which OS tab is active.
        /// </summary>
        private bool _isUpgradedWin11;
        private bool _isUpgradedWin11_show2Tabs;
        private bool _isSelected_LiveUpdate_Win11_Button;
        public bool IsUpgradedWin11
        {
            get => _isUpgradedWin11;
            set
            {
                _isUpgradedWin11 = value;
                OnPropertyChanged("IsUpgradedWin11");
            }
        }
        public bool IsUpgradedWin11_show2Tabs
        {
            get => _isUpgradedWin11_show2Tabs;
            set
            {
                _isUpgradedWin11_show2Tabs = value;
                OnPropertyChanged("IsUpgradedWin11_show2Tabs");
            }
        }
        public bool IsSelected_LiveUpdate_Win11_Button
        {
            get => _isSelected_LiveUpdate_Win11_Button;
            set
            {
                _isSelected_LiveUpdate_Win11_Button = value;
                OnPropertyChanged("IsSelected_LiveUpdate_Win11_Button");
            }
        }
        #endregion

        public UC_NB_Update()
        {
            // InitializeComponent must run first so the named elements and resources exist before
            // localization and layout are applied to this control.
            InitializeComponent();
            Helpers.CleanLog(20000);
            NB_Support.C_Localization.ChangeToCurrentUILanguage(this);
            // Only for the zh-CN resource set, the display name in DataCenter is replaced with the
            // localized "Str_LiveUpdate" string.
            if (NB_Support.C_Localization.GetCurrentUILanguageResourceName().IgnoreCaseContains("zh-CN"))
            {
                DataCenter.DisplayName = new string[] { (string)TryFindResource("Str_LiveUpdate") };
            }
            NB_Support.C_Layout.ChangeToSelectedLayout(this);
            // Opens the pipe connection that OpenFolderToSetupFiles later uses to launch explorer
            // through RunExecutableByService.
            NativeNamedPipeClient.ConnectNamedPipeServer(IntPtr.Zero);
        }

        public int MainEntry()
        {
            // Always returns 0; nothing in this method reports failure.
            InitFeatures = 0;
            return InitFeatures;
        }

        /// <summary>
        /// Raw reply to the scan command, filled on the scan thread and decoded as UTF-8.
        /// </summary>
        private byte[] ByteBuffer_Scan;
        #region Scan software update status
        private void Btn_Scan_Click(object sender, RoutedEventArgs e)
        {
            // A fresh Thread is built on every click, so the Unstarted check below is met for it
            // right away.
            Thread_Scan = new Thread(ScanUpdate);
            IsScaning = true;
            if ((Thread_Scan != null) && (Thread_Scan.IsAlive == false) && (Thread_Scan.ThreadState == System.Threading.ThreadState.Unstarted))
            {
                // The stored list file is stamped with the current time, or created as an empty
                // JSON array "[]", so LastUpdateTime shows today's date once a scan starts. Each
                // failure is only logged.
                if (System.IO.File.Exists(FullFilename_StoredUpdateList))
                {
                    try
                    {
                        File.SetLastWriteTime(FullFilename_StoredUpdateList, DateTime.Now);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        System.IO.File.WriteAllText(FullFilename_StoredUpdateList, "[]");
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
                try
                {
                    // If reading the timestamp fails, today's date is shown instead, so the label
                    // is never left stale.
                    LastUpdateTime = File.GetLastWriteTime(FullFilename_StoredUpdateList).ToShortDateString();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    LastUpdateTime = DateTime.Now.ToShortDateString();
                }

                // The thread starts before the animation, and the animation runs only while
                // IsScaning is true, which was set just above.
                Thread_Scan.Start();
                AnimationControl(IsScaning, false, "Scanning");
            }
            else
            {
                Thread_Scan.Interrupt();
                Thread_Scan.Start();
            }

        }

        private void ScanUpdate()
        {
            // DataCenter.Running is cleared on unload, so a scan that starts after unloading sends
            // nothing and only resets the scanning state at the end.
            if (DataCenter.Running)
            {
                // First asks with the culture name attached, for example "Scan;en-US". An empty
                // reply triggers a second request with plain "Scan".
                ByteBuffer_Scan = SendData("Scan;" + CultureInfo.CurrentCulture.Name);
                if (ByteBuffer_Scan.Length == 0)
                {
                    //Normal condition
                    ByteBuffer_Scan = SendData("Scan");
                }
                //Notify UI to update
                if (ByteBuffer_Scan.Length != 0)
                {
                    string scanResult = "";
                    try
                    {
                        scanResult = Encoding.UTF8.GetString(ByteBuffer_Scan);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                    // A reply longer than 100 characters is taken to be the JSON driver list
                    // itself. Shorter replies are status words or error text. A JSON parse failure
                    // is logged and leaves the previous list shown.
                    if (scanResult.Length > 100)
                    {
                        try
                        {
                            DrvLst_NeedToBeUpdated = CS_CommonAPI.C_JSON.JSONDeSerializer<List<Driver>>(scanResult);
                            // UpdateList re-posts itself to the UI thread, so calling it from this
                            // background thread is allowed.
                            UpdateList();
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    }
                    else
                    {
                        if (scanResult.Equals("Scanning"))
                        {
                            //scanning, wait until succeed
                            TimeSpan currentSpan = new TimeSpan(DateTime.Now.Ticks);
                            // Polling "GetScanResult" lasts at most 100 seconds from now. After
                            // that the result becomes "Scan Timeout", which is handled by the
                            // default case below.
                            TimeSpan timeoutSpan = currentSpan.Add(new TimeSpan(0, 0, 100));
                            while (scanResult.Equals("Scanning"))
                            {
                                // Each pass sends another request as soon as the previous reply
                                // arrives. The loop stops when the reply is no longer "Scanning"
                                // or the deadline has passed.
                                if (timeoutSpan > new TimeSpan(DateTime.Now.Ticks))
                                {
                                    byte[] scanResultBuffer = SendData("GetScanResult");
                                    try
                                    {
                                        scanResult = Encoding.UTF8.GetString(scanResultBuffer);
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine(ex.Message);
                                        scanResult = "Scan Failed";
                                    }
                                }
                                else
                                {
                                    scanResult = "Scan Timeout";
                                    break;
                                }
                            }
                        }
                        // Only the exact words "Succeed" and "Failed" have their own cases. "Scan
                        // Timeout", "Scan Failed" and any other text fall to default, which
                        // reloads the stored list and may show an error panel.
                        switch (scanResult)
                        {
                            case "Succeed":
                                Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    // On success the service is expected to have written the
                                    // stored list file, so the list is read from disk rather than
                                    // from the reply.
                                    DrvLst_NeedToBeUpdated = LoadDrvLstFromFile(Constants.__FN_DAT_STORED_UPDATE_LIST__);
                                    // If any entry has no OS value, the Windows 11 layout is
                                    // switched off and the normal list margins and background are
                                    // put back.
                                    if (DrvLst_NeedToBeUpdated.Any((d) => string.IsNullOrEmpty(d.OS)))
                                    {
                                        IsUpgradedWin11 = false;

                                        scrollViewer.Margin = (Thickness)TryFindResource("ScrollViewer_Of_ListView_MarginThickness");
                                        Sp_Lists.Margin = (Thickness)TryFindResource("StackPanel_ListView_MarginThickness");
                                        grid_list_container_for_backgroundColor.Background = (SolidColorBrush)TryFindResource("GridListBackgroundBrush");
                                    }
                                    UpdateList();
                                }));
                                break;
                            case "Failed":
                                Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    UpdateUiBy(UiStatus.NoUpdate);

                                }));
                                break;
                            default:
                                Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    DrvLst_NeedToBeUpdated = LoadDrvLstFromFile(Constants.__FN_DAT_STORED_UPDATE_LIST__);
                                    if (DrvLst_NeedToBeUpdated.Any((d) => string.IsNullOrEmpty(d.OS)))
                                    {
                                        IsUpgradedWin11 = false;

                                        scrollViewer.Margin = (Thickness)TryFindResource("ScrollViewer_Of_ListView_MarginThickness");
                                        Sp_Lists.Margin = (Thickness)TryFindResource("StackPanel_ListView_MarginThickness");
                                        grid_list_container_for_backgroundColor.Background = (SolidColorBrush)TryFindResource("GridListBackgroundBrush");
                                    }
                                    UpdateList();
                                    // Only replies shorter than 100 characters are checked. A
                                    // reply of exactly 100 characters shows neither error panel.
                                    if (scanResult.Length < 100)
                                    {
                                        // Any reply containing one of these HTTP status numbers,
                                        // for example "Error (503)", shows the 404 panel. It does
                                        // so only when no stored entries exist; otherwise the
                                        // reloaded list stays visible.
                                        if (scanResult.Contains("(401)") || scanResult.Contains("403") || scanResult.Contains("404") || scanResult.Contains("500") || scanResult.Contains("502") || scanResult.Contains("503") || scanResult.Contains("504"))
                                        {
                                            if (DrvLst_NeedToBeUpdated.Count == 0)
                                            {
                                                sp_404.Visibility = Visibility.Visible;
                                                sp_noConnect.Visibility = Visibility.Hidden;
                                                UpdateUiBy(UiStatus.NoConnection);
                                            }
                                        }
                                        else
                                        {
                                            // Any other short reply, such as "Scan Timeout", is
                                            // shown as text in the no-connection panel, even if
                                            // stored entries were just loaded.
                                            tblk_netErrorMsg.Text = scanResult;
                                            sp_404.Visibility = Visibility.Hidden;
                                            sp_noConnect.Visibility = Visibility.Visible;
                                            UpdateUiBy(UiStatus.NoConnection);
                                        }
                                    }
                                }));
                                break;
                        }
                    }
                }
            }
            //Notify UI update complete
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // Queued after any result handling posted above, so the scanning animation stops
                // once the list has been refreshed, and it stops even when nothing was sent.
                IsScaning = false;
                AnimationControl(IsScaning, false);
            }));
        }
        #endregion

        /// <summary>
        /// Stops a second click while install setup is running. It is cleared when the install
        /// thread is set up, when the reboot dialog is declined, or when nothing is selected.
        /// </summary>
        private bool isBtnInstallClicked;
        /// <summary>
        /// Fallback labels. Btn_Install_Click replaces them with localized resources, and
        /// TryFindResource gives null when a key is missing.
        /// </summary>
        private string sInstalling = "Installing";
        private string sDownloading = "Downloading";
        /// <summary>
        /// Download folder root. Empty means UpdateUI_StopInstalling uses the user's default
        /// Downloads folder when it opens the "Live Update" subfolder.
        /// </summary>
        private string sTempFolder = "";
        /// <summary>
        /// Fetched once, on the first install that includes a module row, and then reused for the
        /// lifetime of the control.
        /// </summary>
        internal List<Define_Package_NB> List_AvailableModule;
        /// <summary>
        /// Cleared at the start of every install click. If it still holds entries after drivers
        /// finish, or when only modules were chosen, InstallModules sends it.
        /// </summary>
        internal List<InstallData> List_InstallData = new List<InstallData>();

        private void Btn_Install_Click(object sender, RoutedEventArgs e)
        {
            #region[Get Install Source Folder]
            if (string.IsNullOrEmpty(sTempFolder))
            {
                #region [Current APP always install files to the below "software-setup" folder. We don't care where window folders are now.]
                try
                {
                    string Fullfile_TempFolderPath = System.IO.Path.Combine(Constants.__FOLDER_PATH_TO_APPLICATION_SETTINGS__, Constants.__FN_DAT_TEMP_FOLDER_PATH__);
                    // When the saved path file exists with more than 10 characters, nothing is
                    // read from it. sTempFolder stays empty here, so the default Downloads folder
                    // is used later.
                    if (File.Exists(Fullfile_TempFolderPath) && File.ReadAllText(Fullfile_TempFolderPath).Length > 10)
                    {
                        //:: Use already-current window software-setup folder
                    }
                    else
                    {
                        // :: Get window software-setup folder wherever the window folders are now !!!
                        sTempFolder = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "{374DE290-123F-4565-9164-39C4925E467B}", string.Empty).ToString();
                        if (!string.IsNullOrEmpty(sTempFolder))
                        {
                            try
                            {
                                File.WriteAllText(Fullfile_TempFolderPath, sTempFolder);
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.StackTrace + " ; " + ex.Message);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    sTempFolder = string.Empty;
                    Console.WriteLine(ex.StackTrace + " ; " + ex.Message);
                }
                #endregion
            }
            #endregion


            // The folder lookup above runs before this guard, so even a repeated click may resolve
            // and save the folder.
            if (isBtnInstallClicked)
            {
                return;
            }

            isBtnInstallClicked = true;

            // Resolved at click time so the progress labels follow the current UI language.
            sInstalling = TryFindResource("Tab_LiveUpdate_Installing") as string;
            sDownloading = TryFindResource("Tab_LiveUpdate_Downloading") as string;

            // Install source(driver) check box--> Checked status
            List<Driver> InstallDrivers = DrvLst_1st.FindAll((d) => d.InstallStatus == Driver.ProcessStatus.InWaitingList.ToString());

            // Install source(driver) check box--> Checked status --> Recommend List
            List<Driver> InstallRecommendDrivers = DrvLst_Recommend.FindAll((d) => d.InstallStatus == Driver.ProcessStatus.InWaitingList.ToString());

            if (InstallRecommendDrivers != null && InstallRecommendDrivers.Count > 0)
            {
                InstallDrivers.AddRange(InstallRecommendDrivers);
            }


            #region Install Source(Driver) only--> Add File Info (Step -> Add)

            List_InstallData.Clear();
            int availableModuleCount = 0;
            foreach (Driver drv in InstallDrivers)
            {
                try
                {
                    if (drv.Other != null)
                    {
                        #region Install Source(Driver) only(2)-1--> AvailableModule Info (Step -> search AvailableModule then Add)

                        // A row is a module when Other is "Mods" or Guid is "AvailableModule". It
                        // is matched to the fetched module list by DisplayStr equal to the row's
                        // Name, and rows with no match are skipped.
                        if (drv.Other.Equals("Mods") || drv.Guid.Equals("AvailableModule"))
                        {
                            availableModuleCount++;
                            if (List_AvailableModule == null)
                            {
                                byte[] re_arr = CS_CommonAPI.C_Client.SendData(9999, CMD_AvailableModule);
                                if (re_arr.Length > 1)
                                {
                                    string drvList = Encoding.UTF8.GetString(re_arr);
                                    List_AvailableModule = CS_CommonAPI.C_JSON.JSONDeSerializer<List<Define_Package_NB>>(drvList);
                                }
                            }
                            // Fix Crash because "List_AvailableModule" can be a possible null.

                            if (List_AvailableModule == null)
                            {
                                // Without a module list, break ends the whole loop, so later
                                // driver rows are not checked for modules either.
                                break;
                            }
                            int find_dx = List_AvailableModule.FindIndex(x => x.DisplayStr.Equals(drv.Name));
                            if (find_dx != -1)
                            {
                                CS_CommonAPI.InstallData _InstData = new CS_CommonAPI.InstallData();
                                // 0x50 + 0x01 evaluates to 0x51 and is set on every module entry
                                // built here.
                                _InstData.iType = 0x50 + 0x01;
                                _InstData.DisplayStr = List_AvailableModule[find_dx].DisplayStr;   // Common
                                _InstData.LocalVer = List_AvailableModule[find_dx].LocalVer;       // Common
                                _InstData.OnlineVer = List_AvailableModule[find_dx].OnlineVer;     // Common
                                _InstData.Size = List_AvailableModule[find_dx].Size;               // Common
                                _InstData.FileName = List_AvailableModule[find_dx].File;           // [Note : Important]               
                                _InstData.Parameter = List_AvailableModule[find_dx].Parameter;     // [Note : Important]               
                                _InstData.WebPath = List_AvailableModule[find_dx].WebPath;         // Common
                                // Module entries carry an empty HardwareId; every other field is
                                // copied from the matched module record.
                                _InstData.HardwareId = "";                                         // null for "AvailableModule" only
                                _InstData.InstallReboot = List_AvailableModule[find_dx].InstallReboot;
                                _InstData.CRC = List_AvailableModule[find_dx].CRC;                 // Common(except for Window Key)
                                List_InstallData.Add(_InstData);
                            }
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            #endregion

            // Removing while walking backwards keeps the indexes of rows not yet visited
            // unchanged. Only rows whose Guid is "AvailableModule" are removed; rows flagged only
            // by Other "Mods" stay in the driver install.
            for (int i = InstallDrivers.Count - 1; i >= 0; i--)
            {
                if (InstallDrivers[i].Guid.Equals("AvailableModule"))
                {
                    InstallDrivers.Remove(InstallDrivers[i]);
                }
            }

            if (InstallDrivers.Count > 0)
            {
                // Progress starts at 0 with the localized installing label before the reboot
                // dialog appears, so the animation already runs while the dialog is open.
                AnimationControl(true, false, sInstalling, progressValue: 0);
                needReboot = false;

                foreach (Driver driver in InstallDrivers)
                {
                    if (driver.reboot.Equals("true", StringComparison.OrdinalIgnoreCase))
                    {
                        needReboot = true;
                        break;
                    }
                }
                //serialize the install list and save it to the progress file
                try
                {
                    InstallListInJson = CS_CommonAPI.C_JSON.JSONSerializer<List<Driver>>(InstallDrivers);
                }
                catch (Exception ex)
                {
                    InstallListInJson = "";
                    Console.WriteLine(ex.StackTrace + " ; " + ex.Message);
                }
                try
                {
                    // StartInstallThread starts the install only if this progress file exists, so
                    // it must be written before that call. UpdateUI_StopInstalling later reads it
                    // back to know which rows were attempted.
                    System.IO.File.WriteAllText(System.IO.Path.Combine(Constants.__FOLDER_PATH_TO_APPLICATION_SETTINGS__, Constants.__FN_DAT_UPDATE_PROGRESS__), InstallListInJson);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.StackTrace + " ; " + ex.Message);
                }

                #region Install Source(Driver) only(2)-2--> need to enter "Reboot" Message Window
                if (needReboot)
                {
                    w_WarningMessages = new W_WarningMessages();
                    // The dialog is owned by the single active window. SingleOrDefault gives null
                    // when none is active and throws when more than one is.
                    w_WarningMessages.Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);
                    w_WarningMessages.IsYes = false;
                    C_ScreenView.TransferWindowSize(w_WarningMessages, 3264, 1836);
                    C_ScreenView.TransferWindowPostion(w_WarningMessages, Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive).Left, Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive).Top);
                    // ShowDialog blocks until the dialog closes. Only a true result starts the
                    // install; cancelling re-enables the button and stops the animation with the
                    // percent text visible.
                    if (w_WarningMessages.ShowDialog() == true)
                    {
                        StartInstallThread();
                    }
                    else
                    {
                        isBtnInstallClicked = false;
                        AnimationControl(false, true);
                    }
                }
                else
                #endregion
                {
                    StartInstallThread();
                }
            }
            else
            {
                // When only module rows were selected, the driver install is skipped and they go
                // straight to the module installer; the click guard is released as it is when the
                // driver install thread is set up.
                if (List_InstallData.Count > 0)
                {
                    isBtnInstallClicked = false;
                    InstallModules();
                    return;
                }
                else
                {
                    isBtnInstallClicked = false;
                }
            }

        }

        private void InstallModules()
        {
            try
            {
                // Appends the entry count and the first name to ModuleUpdate.log in the settings
                // folder; a failed write is only logged to the console.
                System.IO.File.AppendAllText(System.IO.Path.Combine(Constants.__FOLDER_PATH_TO_APPLICATION_SETTINGS__, "ModuleUpdate.log"), "In InstallModules(): List_InstallData.Count=" + List_InstallData.Count + ((List_InstallData.Count > 0) ? " ; Name = " + List_InstallData[0].DisplayStr : "") + Environment.NewLine);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace + " ; " + ex.Message);
            }

            DataCenter.Transfer_ToUI("MainUI", CMD_LU_UI_UpdateMode);

            // Serialization and sending run off the UI thread. The list is read when the thread
            // runs, not when it is created.
            Thread thr_InstallModule = new Thread(() =>
            {
                byte[] data_arr = Encoding.UTF8.GetBytes(CS_CommonAPI.C_JSON.JSONSerializer<List<InstallData>>(List_InstallData));
                // Array.Resize keeps the existing elements up to the new length, so the eight
                // header bytes survive every call. For example, a 200-byte JSON payload gives a
                // 208-byte command with the JSON at offsets 8 to 207.
                Array.Resize<byte>(ref CMD_LU_InstallData, 8 + data_arr.Length);
                Array.Copy(data_arr, 0, CMD_LU_InstallData, 8, data_arr.Length);
                CS_CommonAPI.C_Client.SendData(9999, CMD_LU_InstallData);
            });

            thr_InstallModule.Start();
        }

        private void StartInstallThread()
        {
            try
            {
                #region if -- Install Source(Driver) resolved
                // Btn_Install_Click writes this file first. Without it the install does not start
                // and only the animation is stopped.
                if (File.Exists(System.IO.Path.Combine(Constants.__FOLDER_PATH_TO_APPLICATION_SETTINGS__, Constants.__FN_DAT_UPDATE_PROGRESS__)) == true)
                {
                    Thread_Install = new Thread(InstallUpdate);

                    // The click guard is released as soon as the thread object exists, before the
                    // install itself has finished.
                    isBtnInstallClicked = false;

                    if (Thread_Install != null && (!Thread_Install.IsAlive) && (Thread_Install.ThreadState == System.Threading.ThreadState.Unstarted))
                    {
                        Thread_Install.Start();
                    }
                    else
                    {
                        Thread_Install.Interrupt();
                        Thread_Install.Start();
                    }
                }
                #endregion
                else
                {
                    AnimationControl(false, true);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace + " ; " + ex.Message);
            }
        }
        private byte[] ByteBuffer_Install;
        #region Install software update
        private void InstallUpdate()
        {
            if (DataCenter.Running)
            {
                // Any reply other than "Installing", including "Failed", ends the install view
                // through UpdateUI_StopInstalling. An empty reply does nothing here.
                ByteBuffer_Install = SendData("Install");

                if (ByteBuffer_Install.Length != 0)
                {
                    string installResult = Encoding.UTF8.GetString(ByteBuffer_Install);
                    Helpers.Log("installResult=" + installResult);
                    switch (installResult)
                    {
                        case "Installing":
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                // IsInstalling is set on the UI thread, so the loop below waits in
                                // 200 ms steps until that queued action has run before it starts
                                // polling.
                                IsInstalling = true;
                            }));
                            //Wait until init progress vaild
                            while (!IsInstalling)
                            {
                                SpinWait.SpinUntil(() => { return false; }, 200);
                            }

                            // Ends once UpdateUI_StopInstalling clears IsInstalling on the UI
                            // thread. Because that change is queued, a terminal reply may be
                            // followed by one more request before the loop sees it.
                            while (IsInstalling)
                            {
                                byte[] progress_arr = SendData("GetProgress");
                                #region Update Progress output as String(VALUER MAX : 8 Bytes)
                                if (progress_arr != null && progress_arr.Length != 0)
                                {
                                    int progressValue;
                                    string progress_result = Encoding.UTF8.GetString(progress_arr);
                                    Helpers.Log("progress_result=" + progress_result);
                                    // A bare number such as "42" updates the bar under the
                                    // installing label. Any value outside 0 to 99, such as "100"
                                    // or "-1", is treated as the end of the install.
                                    if (int.TryParse(progress_result, out progressValue))
                                    {
                                        if ((progressValue >= 0) && (progressValue < 100))
                                        {
                                            Dispatcher.BeginInvoke(new Action(() =>
                                            {
                                                AnimationControl(IsInstalling, true, sInstalling, progressValue);
                                                Console.WriteLine($"Installation progress: {progressValue}%");
                                            }));
                                        }
                                        else if ((progressValue < 0) || (progressValue >= 100))
                                        {
                                            UpdateUI_StopInstalling();
                                        }
                                    }
                                    else if (progress_result.Contains(";"))
                                    {
                                        string[] progressResultStringArray = progress_result.Split(';');
                                        if ((progressResultStringArray.Length > 1) && int.TryParse(progressResultStringArray[1], out progressValue))
                                        {
                                            if ((progressValue >= 0) && (progressValue < 100))
                                            {
                                                Dispatcher.BeginInvoke(new Action(() =>
                                                {
                                                    if (progressResultStringArray[0].Equals("Installing"))
                                                    {
                                                        AnimationControl(IsInstalling, true, sInstalling, progressValue);
                                                    }
                                                    else if (progressResultStringArray[0].Equals("Downloading"))
                                                    {
                                                        AnimationControl(IsInstalling, true, sDownloading, progressValue);
                                                    }
                                                    else
                                                    {
                                                        AnimationControl(IsInstalling, true, progressResultStringArray[0], progressValue);
                                                    }
                                                    Console.WriteLine($"Installation progress: {progressValue}%");
                                                }));
                                            }
                                            else if ((progressValue < 0) || (progressValue >= 100))
                                            {
                                                UpdateUI_StopInstalling();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Console.WriteLine($"Installation finished: {progress_result}");
                                        UpdateUI_StopInstalling();
                                    }
                                }
                                else //Received Command but receive nothing, something goes wrong, so stop UI installing
                                {

                                    UpdateUI_StopInstalling();
                                }
                                #endregion

                                #region Sleep thread, and wait for receiving Interrupt signal
                                try
                                {
                                    // SpinUntil with a condition that is always false simply waits
                                    // the full 500 ms, which sets the polling interval.
                                    SpinWait.SpinUntil(() => { return false; }, 500);
                                    Console.WriteLine("Thread '{0}' sleep for 1000 ms.", Thread.CurrentThread.Name);
                                }
                                catch (ThreadInterruptedException)
                                {
                                    Console.WriteLine("Thread '{0}' awoken.", Thread.CurrentThread.Name);
                                }
                                catch (ThreadAbortException)
                                {
                                    Console.WriteLine("Thread '{0}' aborted.", Thread.CurrentThread.Name);
                                }
                                finally
                                {
                                    Console.WriteLine("Thread '{0}' executing finally block.", Thread.CurrentThread.Name);
                                }
                                #endregion
                            }
                            break;
                        case "Failed":
                        default:
                            UpdateUI_StopInstalling();
                            break;
                    }
                }
            }
        }

        #endregion
        private byte[] SendData(string command)
        {
            // Commands are ASCII-encoded and sent to this component's own ID. Callers test the
            // reply's Length to detect that nothing came back.
            return CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID, Encoding.ASCII.GetBytes(command));
        }
        private void UpdateUI_StopInstalling()
        {
            // All the work runs on the UI thread because it touches the list views and the bound
            // lists.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                try
                {
                    lv_DrvLst_2.UnselectAll();
                    lv_DrvLst_1.UnselectAll();
                    lv_DrvLst_0.UnselectAll();
                    List<Driver> progress_list = LoadDrvLstFromFile(Constants.__FN_DAT_UPDATE_PROGRESS__);
                    List<Driver> history_list = LoadDrvLstFromFile(Constants.__FN_DAT_UPDATE_HISTORY_LIST__);
                    bool needToCheckInstalStatus = false;

                    for (int i = 0; i < DrvLst_NeedToBeUpdated.Count; i++)
                    {
                        // Only rows listed in the progress file, matched by both Guid and Name,
                        // are checked. Each is looked up in the history file by the same two keys.
                        if (progress_list.FirstOrDefault(x => x.Guid.Equals(DrvLst_NeedToBeUpdated[i].Guid) && x.Name.Equals(DrvLst_NeedToBeUpdated[i].Name)) != null)
                        {
                            Driver tmpDrv = history_list.FirstOrDefault(x => x.Guid.Equals(DrvLst_NeedToBeUpdated[i].Guid) && x.Name.Equals(DrvLst_NeedToBeUpdated[i].Name));
                            if (tmpDrv != null)
                            {
                                // A row counts as done when its history entry has matching
                                // installed and display versions, or has CurrentStatus
                                // InstallCompleted. Done rows are replaced by their history
                                // record; any other recorded row makes the download folder open.
                                if (tmpDrv.InstalledVersion.Equals(tmpDrv.DisplayVersion) || tmpDrv.CurrentStatus == Driver.ProcessStatus.InstallCompleted)
                                {
                                    //successful installation is recorded in the history list
                                    DrvLst_NeedToBeUpdated[i] = tmpDrv;
                                }
                                else
                                {
                                    needToCheckInstalStatus = true;
                                }
                            }
                        }
                    }
                    if (needToCheckInstalStatus)
                    {
                        //History record shows the update was not applied, INSTALL FAILED MAYBE

                        string downloadFolder = string.IsNullOrEmpty(sTempFolder) ? UserDataPaths.GetDefault().Downloads : sTempFolder;
                        downloadFolder = System.IO.Path.Combine(downloadFolder, "Live Update");
                        OpenFolderToSetupFiles(downloadFolder);
                    }
                    // Split() with no arguments splits on whitespace, so the search terms are
                    // "PELRAVEL" and "Recommend". UWP entries are left out here and from every list
                    // below.
                    DrvLst_Recommend = DrvLst_NeedToBeUpdated.FindAll(d => d.Other.IgnoreCaseContains("PELRAVEL Recommend".Split()) && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase));

                    if (IsUpgradedWin11_show2Tabs)
                    {
                        // The Windows 11 filter is used only when every entry has an OS value. A
                        // single entry without one sends all entries to the unfiltered lists.
                        if (DrvLst_NeedToBeUpdated.All(d => !string.IsNullOrEmpty(d.OS)))
                        {
                            IsSelected_LiveUpdate_Win11_Button = true;
                            DrvLst_1st = DrvLst_NeedToBeUpdated.FindAll(d => d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase) && d.OS.IgnoreCaseEquals("win11"));
                            DrvLst_2nd = DrvLst_NeedToBeUpdated.FindAll(d => !d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase) && d.OS.IgnoreCaseEquals("win11"));
                        }
                        else
                        {
                            DrvLst_1st = DrvLst_NeedToBeUpdated.FindAll(d => d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase));
                            DrvLst_2nd = DrvLst_NeedToBeUpdated.FindAll(d => !d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase));
                        }
                    }
                    else
                    {
                        DrvLst_1st = DrvLst_NeedToBeUpdated.FindAll(d => d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase));
                        DrvLst_2nd = DrvLst_NeedToBeUpdated.FindAll(d => !d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase));
                    }

                    DrvLst_1st = RemoveDuplicates(DrvLst_1st);
                    DrvLst_2nd = RemoveDuplicates(DrvLst_2nd);
                    lv_DrvLst_2.UpdateLayout();
                    lv_DrvLst_1.UpdateLayout();
                    lv_DrvLst_0.UpdateLayout();

                    // Marks the list items as onscreen for UI Automation, which the Win11 and
                    // Win10 tab handlers skip after they refilter.
                    ListViewHeler.SetListViewItemAutomationProperties(
                          lv_DrvLst_1,
                          AutomationProperties.IsOffscreenBehaviorProperty,
                          IsOffscreenBehavior.Onscreen);

                    ListViewHeler.SetListViewItemAutomationProperties(
                          lv_DrvLst_2,
                          AutomationProperties.IsOffscreenBehaviorProperty,
                          IsOffscreenBehavior.Onscreen);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                // Cleared outside the try so the polling loop in InstallUpdate ends even if
                // rebuilding the lists threw.
                IsInstalling = false;
                // Check and call AvailableModule Install
                try
                {
                    System.IO.File.AppendAllText(System.IO.Path.Combine(Constants.__FOLDER_PATH_TO_APPLICATION_SETTINGS__, "ModuleUpdate.log"), "List_InstallData.Count=" + List_InstallData.Count + ((List_InstallData.Count > 0) ? " ; Name = " + List_InstallData[0].DisplayStr : "") + Environment.NewLine);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.StackTrace + " ; " + ex.Message);
                }
                // Modules are installed only after the driver pass has finished. With no modules,
                // the animation stops and the percent text stays visible, because IsInstalling is
                // now false.
                if (List_InstallData.Count > 0)
                {
                    InstallModules();
                }
                else
                {
                    AnimationControl(IsInstalling, true);
                }

            }));

        }
        /// <summary>
        /// Opens the folder to software-setup folder and files.
        /// </summary>
        /// <param name="folder">The folder path.</param>
        private void OpenFolderToSetupFiles(string folder)
        {
            try
            {
                if (!string.IsNullOrEmpty(folder))
                {
                    Console.WriteLine($"Opening folder to installation files. ");
                    int processID = -1;

                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = $"C:\\Windows\\explorer.exe";
                    startInfo.Arguments = $"{folder}";
                    startInfo.CreateNoWindow = false;

                    // The time is taken before the launch request, so the search below picks the
                    // explorer process that started within one second after it.
                    var tryOpenFolderTime = DateTime.Now;
                    // Explorer is started through the service over the named pipe connected in the
                    // constructor. Whether it worked comes back in runSuccess.
                    NativeNamedPipeClient.RunExecutableByService(startInfo, out processID, out bool runSuccess);
                    Console.WriteLine($"processID = {processID} ; runSuccess = {runSuccess}");

                    if (runSuccess)
                    {
                        try
                        {
                            var allProcess = Process.GetProcessesByName("explorer");
                            if ((allProcess != null) && (allProcess.Length > 0))
                            {
                                foreach (var process in allProcess)
                                {
                                    var processStartTime = process.StartTime;
                                    // For example, a request at 10:00:00.000 matches a process
                                    // started at 10:00:00.400. It does not match one that started
                                    // earlier, or more than 1000 ms later. Only the first match is
                                    // brought forward.
                                    if ((processStartTime > tryOpenFolderTime) && ((processStartTime.Subtract(tryOpenFolderTime).TotalMilliseconds) < 1000))
                                    {
                                        ShowWindowAsync(process.MainWindowHandle, WS_SHOWNORMAL);
                                        SetForegroundWindow(process.MainWindowHandle);
                                        break;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine($"Failed to move explorer window to front. " + ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Failed to open folder to install files. " + ex.Message);
            }
        }

        List<Driver> LoadDrvLstFromFile(string filename)
        {
            // A missing file gives an empty list. A parse error is logged and also gives an empty
            // list, while an error inside the loop returns the entries already processed.
            List<Driver> drvList = new List<Driver>();
            try
            {
                string fileName = System.IO.Path.Combine(Constants.__FOLDER_PATH_TO_APPLICATION_SETTINGS__, filename);
                if (System.IO.File.Exists(fileName) == true)
                {
                    drvList = CS_CommonAPI.C_JSON.JSONDeSerializer<List<Driver>>(System.IO.File.ReadAllText(fileName));

                    foreach (var drv in drvList)
                    {

                        #region -- [Scan Phase 1] Make "PELRAVEL Center (NotebookManager)", or "Offline Driver Installer for Win7 only (CRO)", or "PELRAVEL Package (Window OS)" ShowDownload as true --

                        string[] findStr = new string[]
                        {
                            "PELRAVEL", //Both "PELRAVEL Center" and "Create Recovery Offline"
                            "Center",
                            "Offline",
                            "Package"
                        };
                        // Entries whose names match these terms are compared with this app's own
                        // version instead of the installed version in the file. The download
                        // button shows only when the server version is strictly newer.
                        if (drv.Name.IgnoreCaseContains(findStr))
                        {
                            drv.InstalledVersion = GetAppVersion();
                            if (CompareVersion(drv.InstalledVersion.Split('.'), drv.DisplayVersion.Split('.')) == true)
                            {
                                drv.IsShowingDownloadButton = true;
                                drv.ServerHasNewerVersion = true;
                            }
                            else
                            {
                                drv.IsShowingDownloadButton = false;
                                drv.ServerHasNewerVersion = false;
                            }
                        }
                        #endregion

                        #region -- Tool Tip HyperLinkFontColor For Rich Text Box --
                        // Each entry is given the hyperlink brush and a converted rich-text
                        // description here, so lists loaded any other way would have neither.
                        drv.ToolTip_HyperLinkFontColor = (SolidColorBrush)TryFindResource("ToolTip_HyperLinkFontColor");
                        #endregion

                        #region -- Convert Driver's Description HTML Format to RichTextBox Format. As 'Object' --

                        drv.ConvertHtmlToRtb();
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return drvList;
        }

        void SaveDrvLstToFile(List<Driver> drvList, string filename)
        {
        }


        #region Calculate difference of version
        /// <summary>
        /// Compares the parts in order as integers: the first part that differs decides, so "1.10"
        /// against "1.9" is false because 9 is less than 10. Different part counts or a non-numeric
        /// part give false, and identical versions give null.
        /// </summary>
        public bool? CompareVersion(string[] localDrvVersion, string[] serverDrvVersion)
        {
            bool isIdentical = true;
            if (localDrvVersion.Length == serverDrvVersion.Length)
            {
                for (int i = 0; i < localDrvVersion.Length; i++)
                {
                    int localValue, serverValue;
                    if (int.TryParse(localDrvVersion[i], out localValue)
                        && int.TryParse(serverDrvVersion[i], out serverValue)
                    )
                    {
                        if (serverValue > localValue)
                        {
                            return true;
                        }
                        else if (serverValue < localValue)
                        {
                            return false;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                //All value identical
                if (isIdentical)
                {
                    return null;
                }
            }
            //Version string format not recognized
            return false;
        }
        #endregion

        void UpdateList()
        {
            // Scan code calls this from a background thread. In that case it is re-posted to the
            // UI thread and returns at once.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new Action(() =>
               {
                   UpdateList();
               }));
                return;
            }

            // An empty result shows the no-update view and leaves the derived lists as they were.
            if (DrvLst_NeedToBeUpdated.Count > 0)
            {
                #region For [Recommend] List
                DrvLst_Recommend = DrvLst_NeedToBeUpdated.FindAll(d => d.Other.IgnoreCaseContains("PELRAVEL Recommend".Split()) && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase));
                #endregion

                #region For [Need to be Update] List
                //List1: Priority update
                if (IsUpgradedWin11_show2Tabs)
                {
                    if (DrvLst_NeedToBeUpdated.All(d => !string.IsNullOrEmpty(d.OS)))
                    {
                        IsSelected_LiveUpdate_Win11_Button = true;
                        DrvLst_1st = DrvLst_NeedToBeUpdated.FindAll(d => d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase) && d.OS.IgnoreCaseEquals("win11"));
                        DrvLst_2nd = DrvLst_NeedToBeUpdated.FindAll(d => !d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase) && d.OS.IgnoreCaseEquals("win11"));
                    }
                    else
                    {
                        DrvLst_1st = DrvLst_NeedToBeUpdated.FindAll(d => d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase));
                        DrvLst_2nd = DrvLst_NeedToBeUpdated.FindAll(d => !d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase));
                    }
                }
                else
                {
                    DrvLst_1st = DrvLst_NeedToBeUpdated.FindAll(d => d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase));
                    DrvLst_2nd = DrvLst_NeedToBeUpdated.FindAll(d => !d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase));
                }

                DrvLst_1st = RemoveDuplicates(DrvLst_1st);
                DrvLst_2nd = RemoveDuplicates(DrvLst_2nd);
                lv_DrvLst_2.UpdateLayout();
                lv_DrvLst_1.UpdateLayout();

                ListViewHeler.SetListViewItemAutomationProperties(
                      lv_DrvLst_1,
                      AutomationProperties.IsOffscreenBehaviorProperty,
                      IsOffscreenBehavior.Onscreen);

                ListViewHeler.SetListViewItemAutomationProperties(
                      lv_DrvLst_2,
                      AutomationProperties.IsOffscreenBehaviorProperty,
                      IsOffscreenBehavior.Onscreen);
                #endregion
                // Called after the lists are assigned so the view switches to the list panel with
                // the new content already bound.
                UpdateUiBy(UiStatus.ShowUpdateList);

            }
            else
            {
                UpdateUiBy(UiStatus.NoUpdate);
            }
        }


        /// <summary>
        /// Keeps the first entry of each group with the same Name, InstalledVersion and
        /// DisplayVersion, in the original order. For example, A 1.0→2.0, A 1.0→2.0, A 1.0→2.1
        /// leaves two entries. If any comparison throws, such as on a null field, the input is
        /// returned unchanged.
        /// </summary>
        List<Driver> RemoveDuplicates(List<Driver> drvLst)
        {
            List<Driver> tmpLst = new List<Driver>();
            try
            {
                for (int i = 0; i < drvLst.Count; i++)
                {
                    bool isDuplicate = false;
                    for (int j = 0; j < tmpLst.Count; j++)
                    {
                        if (drvLst[i].Name.Equals(tmpLst[j].Name) && drvLst[i].InstalledVersion.Equals(tmpLst[j].InstalledVersion) && drvLst[i].DisplayVersion.Equals(tmpLst[j].DisplayVersion)
                        )
                        {
                            isDuplicate = true;
                        }
                    }
                    if (!isDuplicate)
                    {
                        tmpLst.Add(drvLst[i]);
                    }
                }
            }
            catch (Exception)
            {
                return drvLst;
            }
            return tmpLst;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Set before the scan thread starts, because ScanUpdate and InstallUpdate do nothing
            // while this is false.
            DataCenter.Running = true;
            //==============================================================
            //Changed Configuration (Window Size) 

            Scale_X = Application.Current.MainWindow.ActualWidth / 3264;
            // For example, a main window 1632 wide and 918 high gives scale factors of 0.5 and
            // 0.5.
            Scale_Y = Application.Current.MainWindow.ActualHeight / 1836;
            ScaleTransform = new ScaleTransform(Scale_X, Scale_Y);
            //==============================================================

            animationControlClass = new AnimationControlClass();
            IsNoUpdate = false;
            IsShowingUpdate = true;
            IsEnable_InstallButton = false;
            IsInstalling = false;
            IsScaning = false;
            IsAnimationVisible = false;
            InstallListCounter = 0;

            // The Windows 11 tooltip is built only for OS build 22000 or later and a model name
            // found in the list above. Two-tab mode is switched off in that case.
            if ((DataCenter.PlatformInfo.OS_BuildNumber >= 22000) && (UpgradeableModelList.IndexOf(DataCenter.PlatformInfo.MKT) >= 0))
            {
                IsUpgradedWin11 = true;
                Create_ToolTip_UpgradedWin11_Content();
                IsUpgradedWin11_show2Tabs = false;
            }
            #region Define Position to List Margin For Normal Condition

            scrollViewer.Margin = (Thickness)TryFindResource("ScrollViewer_Of_ListView_MarginThickness");
            Sp_Lists.Margin = (Thickness)TryFindResource("StackPanel_ListView_MarginThickness");
            grid_list_container_for_backgroundColor.Background = (SolidColorBrush)TryFindResource("GridListBackgroundBrush");

            #endregion

            // Must follow the ScaleTransform assignment, because the popup takes its
            // LayoutTransform from it when created.
            CreateCustomToolTipInstance();

            #region Enable "Recommend" Tab
            // UpdateRecommendList empties the recommend list and returns false, so the recommend
            // tab starts hidden.
            IsShowingRecommend = UpdateRecommendList();
            #endregion

            IsSelected_LiveUpdate_Win11_Button = true;

            #region Last Update Time
            // Must be set before Btn_Scan_Click below, which stamps and reads this file.
            FullFilename_StoredUpdateList = System.IO.Path.Combine(Constants.__FOLDER_PATH_TO_APPLICATION_SETTINGS__, Constants.__FN_DAT_STORED_UPDATE_LIST__);

            if (System.IO.File.Exists(FullFilename_StoredUpdateList))
            {
                try
                {
                    LastUpdateTime = File.GetLastWriteTime(FullFilename_StoredUpdateList).ToShortDateString();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            else
            {
                LastUpdateTime = "";

                try
                {
                    System.IO.File.WriteAllText(FullFilename_StoredUpdateList, "[]");
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            #endregion

            // The scan runs in the background while the stored list is shown at once. An empty
            // stored list shows the waiting view until the scan posts its results.
            Btn_Scan_Click(null, null);
            DrvLst_NeedToBeUpdated = LoadDrvLstFromFile(Constants.__FN_DAT_STORED_UPDATE_LIST__);
            if (DrvLst_NeedToBeUpdated.Count == 0)
            {
                UpdateUiBy(UiStatus.WaitForUpdate);
                return;
            }
            UpdateList();
        }

        private bool UpdateRecommendList()
        {
            bool ret = false;
            // Starts the recommend list empty; UpdateList and UpdateUI_StopInstalling refill it
            // from scan results.
            DrvLst_Recommend = new List<Driver>();

            return ret;

        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Clearing the flag makes any scan or install started later skip its work. The thread
            // references are dropped so a later load builds new threads.
            DataCenter.Running = false;
            if ((Thread_Scan != null) && (Thread_Scan.ThreadState != System.Threading.ThreadState.Stopped))
            {
                Thread_Scan.Interrupt();
                Thread_Scan = null;
            }
            if ((Thread_Install != null) && (Thread_Install.ThreadState != System.Threading.ThreadState.Stopped))
            {
                Thread_Install.Interrupt();
                Thread_Install = null;
            }
        }

        private void ListViewScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // e.Delta is positive when the wheel turns away from the user, so one typical step of
            // 120 moves the view up 120 units. Marking it handled keeps the inner list views from
            // scrolling on their own.
            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);
            e.Handled = true;
        }

        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        #region Install list selection
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Only rows with a newer server version are queued and counted; ticking any other row
            // changes nothing here.
            Driver drv = (Driver)((CheckBox)sender).DataContext;
            if (drv.ServerHasNewerVersion)
            {
                drv.InstallStatus = Driver.ProcessStatus.InWaitingList.ToString();
                InstallListCounter++;
                IsEnable_InstallButton = true;
            }
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Driver drv = (Driver)((CheckBox)sender).DataContext;
            if (drv.ServerHasNewerVersion)
            {
                drv.InstallStatus = null;
                // The counter goes down on each uncheck of a counted row, so with two ticked rows,
                // unticking one leaves the button enabled at a count of 1.
                if (--InstallListCounter <= 0)
                {
                    IsEnable_InstallButton = false;
                }
            }
        }
        #endregion

        private void Grid_Main_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Uses this control's own width; for example, a width of 3264 selects the expanded
            // header widths.
            if (ActualWidth > 3000)
            {
                textBlock_type.Width = Column_00_Width_Expand;
                textBlock_item.Width = Column_0_Width_Expand;
                textBlock_currentVer.Width = Column_1_Width_Expand;
                textBlock_onlineVer.Width = Column_2_Width_Expand;
                textBlock_size.Width = Column_3_Width_Expand;
            }
            else
            {
                textBlock_type.Width = Column_00_Width;
                textBlock_item.Width = Column_0_Width;
                textBlock_currentVer.Width = Column_1_Width;
                textBlock_onlineVer.Width = Column_2_Width;
                textBlock_size.Width = Column_3_Width;
            }
        }

        private void UC_NB_Update1_SizeChanged(object sender, SizeChangedEventArgs e)
        {

        }

        #region PELRAVEL Live update --> ToolTip 

        #region Define ToolTip Width

        //Used for ListView Item "Description" tool tip normal condition
        double ToolTip_Width = 1390;
        #endregion
        private ToolTip m_toolTip;
        private System.Threading.Timer m_toolTipClosingTimer;

        private void ToolTip_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ((ToolTip)sender).LayoutTransform = ScaleTransform;
        }

        private void ToolTipClosingCallBack(object p_useless)
        {
            // Timer callbacks run on a thread-pool thread, so closing the tooltip has to go
            // through the Dispatcher. Called from MouseLeave on the UI thread, Invoke runs the
            // action directly.
            Dispatcher.Invoke(new Action(() =>
            {
                m_toolTip.IsOpen = false;
            }));
        }
        private void Tblk_name_MouseEnter(object sender, MouseEventArgs e)
        {
            if (string.IsNullOrEmpty(((Driver)((TextBlock)sender).DataContext).Description))
            {
                ((TextBlock)sender).ToolTip = null;
                return;
            }

            // The timer is created disarmed (-1, -1) and armed after the tooltip opens, so it
            // fires once 2.5 seconds later and closes the tooltip even if the pointer stays.
            m_toolTipClosingTimer = new System.Threading.Timer(ToolTipClosingCallBack, null, -1, -1);
            var ctnt = new TextBlock
            {
                Text = ((Driver)((TextBlock)sender).DataContext).Description,
                Foreground = new SolidColorBrush(Colors.White),
                FontFamily = new FontFamily("Segoe UI"),
                FontSize = 32,
                TextWrapping = TextWrapping.WrapWithOverflow,
                Margin = new Thickness(50)
            };
            m_toolTip = new ToolTip
            {
                Content = ctnt,
                Background = new SolidColorBrush(Colors.Black),
                Width = ToolTip_Width,
            };

            ((TextBlock)sender).ToolTip = m_toolTip;
            m_toolTip.IsOpen = true;
            m_toolTipClosingTimer.Change(2500, -1);
        }

        private void Tblk_name_MouseLeave(object sender, MouseEventArgs e)
        {
            if (m_toolTip != null)
            {
                ToolTipClosingCallBack(null);
            }
        }

        private void Tblk_name_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            // Marking the event handled stops an empty tooltip from appearing for rows without a
            // description.
            if (string.IsNullOrEmpty(((Driver)((TextBlock)sender).DataContext).Description))
            {
                e.Handled = true;
                return;
            }
        }


        System.Windows.Controls.Primitives.Popup m_customToolTip;
        /// <summary>
        /// Set true and false through queued Dispatcher actions as the pointer enters and leaves
        /// the popup.
        /// </summary>
        bool m_cursorIsInToolTip;

        private void CreateCustomToolTipInstance()
        {
            // Built only once. The scale is applied right away, because SizeChanged may not fire
            // before the popup first opens.
            if (m_customToolTip == null)
            {
                m_customToolTip = new System.Windows.Controls.Primitives.Popup
                {
                    Width = ToolTip_Width,
                    Placement = System.Windows.Controls.Primitives.PlacementMode.Mouse
                };
                m_customToolTip.MouseEnter += CustomTooltip_MouseEnter;
                m_customToolTip.MouseLeave += CustomTooltip_MouseLeave;
                CustomTooltip_SizeChanged(m_customToolTip, null);
                m_customToolTip.SizeChanged += CustomTooltip_SizeChanged;
            }
        }

        private void CloseCustomTooTip()
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                m_cursorIsInToolTip = false;
            }));

            // The popup closes before its content is taken apart. Both the Border's child and the
            // popup's child are cleared, so the shared rich text box can be put into a new Border
            // on the next hover.
            m_customToolTip.IsOpen = false;

            if (m_customToolTip.Child != null)
            {
                if (((Border)m_customToolTip.Child).Child != null)
                {
                    ((Border)m_customToolTip.Child).Child = null;
                }
                m_customToolTip.Child = null;
            }


        }

        private void CustomTooltip_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ((System.Windows.Controls.Primitives.Popup)sender).LayoutTransform = ScaleTransform;
        }

        private void CustomTooltip_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    m_cursorIsInToolTip = true;
                }));
            }
            catch (Exception)
            {

            }

        }

        private void CustomTooltip_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                CloseCustomTooTip();
            }
            catch (Exception)
            {

            }

        }


        private void ToolTip_Sensor_MouseEnter(object sender, MouseEventArgs e)
        {
            // Each row's DataContext must be a Driver. The description's rich text box is reused
            // on every hover, which is why any open popup is closed and emptied first.
            Driver item = (Driver)((FrameworkElement)sender).DataContext;
            if (!string.IsNullOrEmpty(item.Description))
            {
                CreateCustomToolTipInstance();

                if (m_customToolTip.IsOpen)
                {
                    CloseCustomTooTip();
                }

                m_customToolTip.PlacementTarget = (UIElement)sender;

                //Normal Case
                item.Description_RichTextBox.Foreground = (SolidColorBrush)TryFindResource("ToolTip_FontColor");

                Border tmpBorder = new Border
                {
                    Width = ToolTip_Width,
                    Background = (SolidColorBrush)TryFindResource("ToolTip_Background"),
                    BorderThickness =(Thickness)TryFindResource("ToolTip_BorderThickness"),
                    BorderBrush = (SolidColorBrush)TryFindResource("ToolTip_BorderColor"),
                    Child = item.Description_RichTextBox
                };
                #region Describ : Set ToolTip Placement To Relative if driver's description contains "http".
                // A description containing "http" places the popup relative to the row instead of
                // following the mouse. That lets the pointer move onto it, which MouseLeave below
                // allows for.
                if (item.Description.Contains("http"))
                {
                    m_customToolTip.Placement = System.Windows.Controls.Primitives.PlacementMode.Relative;
                }
                else
                {
                    m_customToolTip.Placement = System.Windows.Controls.Primitives.PlacementMode.Mouse;
                }
                #endregion
                m_customToolTip.Child = tmpBorder;
                m_customToolTip.IsOpen = true;
            }
            else
            {
                if (m_customToolTip != null && m_customToolTip.IsOpen)
                {
                    CloseCustomTooTip();
                }
            }
        }

        private void ToolTip_Sensor_MouseLeave(object sender, MouseEventArgs e)
        {
            Driver item = (Driver)((FrameworkElement)sender).DataContext;

            if (string.IsNullOrEmpty(item.Description))
            {
                return;
            }

            if (m_customToolTip != null && m_customToolTip.IsOpen)
            {
                // The popup stays open only when the description has a link and the pointer is
                // over the popup; the popup's own MouseLeave then closes it.
                if (!item.Description.IgnoreCaseContains("http") || (m_customToolTip.IsMouseOver == false))
                {
                    CloseCustomTooTip();
                }
            }
        }
        #endregion

        #region Upgraded Windows 11 OS Update Message
        /// <summary>
        /// Built once in Loaded, and only for upgradeable Windows 11 models. The Windows 11 hover
        /// handlers put this same instance into a new Border each time.
        /// </summary>
        public System.Windows.Controls.RichTextBox ToolTip_UpgradedWin11_RichTextBox { get; set; }
        public SolidColorBrush ToolTip_UpgradedWin11_HyperLinkFontColor = new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)255, (byte)0, (byte)0));

        public void Create_ToolTip_UpgradedWin11_Content()
        {
            ToolTip_UpgradedWin11_RichTextBox = new RichTextBox
            {
                Foreground = (SolidColorBrush)TryFindResource("ToolTip_FontColor"),
                Background = new SolidColorBrush(Colors.Transparent),
                BorderThickness = new Thickness(0),
                Margin = new Thickness(30),
                FontFamily = new System.Windows.Media.FontFamily("Segoe UI"),
                FontSize = 32,
                IsDocumentEnabled = true,
                IsReadOnly = true
            };

            Paragraph newParagraph = new Paragraph();
            newParagraph.Margin = new Thickness(0);
            // The two localized message lines are joined with blank lines, and extra line breaks
            // set the hyperlink apart below them.
            string Drv_description_firstLine = (string)TryFindResource("Tab_LiveUpdate_UpgradeWin11_Message_Line1") +
               "\r\n\r\n" +
               (string)TryFindResource("Tab_LiveUpdate_UpgradeWin11_Message_Line2") +
               "\r\n\r\n\r\n";

            newParagraph.Inlines.Add(Drv_description_firstLine);

            #region Start : Hyperlink statement
            string Drv_description_firstHyperLink = (string)TryFindResource("Tab_LiveUpdate_UpgradeWin11_HyperLinkText_Line1");
            
            string Drv_Sensor_Hyperlink_firstLine = (string)TryFindResource("Tab_LiveUpdate_UpgradeWin11_HyperLink_URL");


            Hyperlink hyperlink = new Hyperlink();
            hyperlink.Foreground = (SolidColorBrush)TryFindResource("ToolTip_HyperLinkFontColor");
            hyperlink.IsEnabled = true;
            hyperlink.Inlines.Add(Drv_description_firstHyperLink);
            // The link target comes from a localized resource. RequestNavigate passes the URI
            // string to Process.Start so the system opens it.
            hyperlink.NavigateUri = new Uri(Drv_Sensor_Hyperlink_firstLine);
            hyperlink.RequestNavigate += (sender, args) => {
                Process.Start(args.Uri.ToString());
            };
            newParagraph.Inlines.Add(hyperlink);

            #endregion

            #region Get Special Case For UpgradedWin11_first MessaegBox Form Driver
            // Any blocks the new box starts with are removed, so the document holds only this
            // paragraph.
            if (ToolTip_UpgradedWin11_RichTextBox.Document.Blocks.Count > 0)
            {
                ToolTip_UpgradedWin11_RichTextBox.Document.Blocks.Clear();
            }
            ToolTip_UpgradedWin11_RichTextBox.Document.Blocks.Add(newParagraph);

            #endregion

        }

        #region (Start) For Upgrade Windows 11 OS Update Message --> ToolTip Action Code
        private double ToolTip_Width_UpgradedWin11 = 1390;
        private System.Windows.Controls.Primitives.Popup m_customToolTip_UpgradedWin11;
        /// <summary>
        /// Created once on first hover, with the same shared ScaleTransform applied at once, as in
        /// the description popup.
        /// </summary>
        private void CreateCustomToolTipInstance_UpgradedWin11()
        {
            if (m_customToolTip_UpgradedWin11 == null)
            {
                m_customToolTip_UpgradedWin11 = new System.Windows.Controls.Primitives.Popup
                {
                    Width = ToolTip_Width_UpgradedWin11,
                    Placement = System.Windows.Controls.Primitives.PlacementMode.Mouse
                };
                m_customToolTip_UpgradedWin11.MouseEnter += CustomTooltip_UpgradedWin11_MouseEnter;
                m_customToolTip_UpgradedWin11.MouseLeave += CustomTooltip_UpgradedWin11_MouseLeave;
                CustomTooltip_UpgradedWin11_SizeChanged(m_customToolTip_UpgradedWin11, null);
                m_customToolTip_UpgradedWin11.SizeChanged += CustomTooltip_UpgradedWin11_SizeChanged;
            }
        }

        private void CloseCustomTooTip_UpgradedWin11()
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
            }));

            // Closing and then detaching both child levels frees
            // ToolTip_UpgradedWin11_RichTextBox, so the next hover can place it in a new Border.
            m_customToolTip_UpgradedWin11.IsOpen = false;

            if (m_customToolTip_UpgradedWin11.Child != null)
            {
                if (((Border)m_customToolTip_UpgradedWin11.Child).Child != null)
                {
                    ((Border)m_customToolTip_UpgradedWin11.Child).Child = null;
                }
                m_customToolTip_UpgradedWin11.Child = null;
            }
        }

        private void CustomTooltip_UpgradedWin11_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ((System.Windows.Controls.Primitives.Popup)sender).LayoutTransform = ScaleTransform;
        }

        private void CustomTooltip_UpgradedWin11_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                }));
            }
            catch (Exception)
            {

            }

        }

        private void CustomTooltip_UpgradedWin11_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                CloseCustomTooTip_UpgradedWin11();
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Any open popup is closed first because its Border still holds the shared rich text box.
        /// The popup is always placed relative to the sensor element so the pointer can reach the
        /// link.
        /// </summary>
        private void ToolTip_UpgradedWin11_Sensor_MouseEnter(object sender, MouseEventArgs e)
        {
            CreateCustomToolTipInstance_UpgradedWin11();

            if (m_customToolTip_UpgradedWin11.IsOpen)
            {
                CloseCustomTooTip_UpgradedWin11();
            }

            m_customToolTip_UpgradedWin11.PlacementTarget = (UIElement)sender;

            //Normal Case
            ToolTip_UpgradedWin11_RichTextBox.Foreground = (SolidColorBrush)TryFindResource("ToolTip_FontColor");

            Border tmpBorder = new Border
            {
                Width = ToolTip_Width_UpgradedWin11,
                Background = (SolidColorBrush)TryFindResource("ToolTip_Background"),
                BorderThickness = (Thickness)TryFindResource("ToolTip_BorderThickness"),
                BorderBrush = (SolidColorBrush)TryFindResource("ToolTip_BorderColor"),
                Child = ToolTip_UpgradedWin11_RichTextBox
            };

            m_customToolTip_UpgradedWin11.Placement = System.Windows.Controls.Primitives.PlacementMode.Relative;

            m_customToolTip_UpgradedWin11.Child = tmpBorder;
            m_customToolTip_UpgradedWin11.IsOpen = true;
        }

        private void ToolTip_UpgradedWin11_Sensor_MouseLeave(object sender, MouseEventArgs e)
        {
            if (m_customToolTip_UpgradedWin11 != null && m_customToolTip_UpgradedWin11.IsOpen)
            {
                // The popup stays open while the pointer is over it; its own MouseLeave handler
                // closes it later.
                if (m_customToolTip_UpgradedWin11.IsMouseOver == false)
                {
                    CloseCustomTooTip_UpgradedWin11();
                }

            }

        }
        #endregion (END) For Upgrade Windows 11 OS Update Message --> ToolTip Action Code

        #endregion

        #region Win11 and Win10 Driver ListView
        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {

        }

        private void ScrollViewer_TargetUpdated(object sender, DataTransferEventArgs e)
        {

        }

        private void Lv_DrvLst_1_TargetUpdated(object sender, DataTransferEventArgs e)
        {

        }

        private void Lv_DrvLst_2_TargetUpdated(object sender, DataTransferEventArgs e)
        {

        }

        #region Tab_LiveUpdate_Btn
        private void Btn_liveUpdate_win11_Click(object sender, RoutedEventArgs e)
        {
            // The IsInitialized check skips clicks raised before the control has finished
            // initializing.
            if (this.IsInitialized == true)
            {
                IsSelected_LiveUpdate_Win11_Button = true;

                lv_DrvLst_1.UnselectAll();

                // Only lists that are not empty are refiltered, so an empty list stays empty after
                // switching tabs. If no row is marked win11, the second filter keeps only rows
                // whose Guid is "AvailableModule".
                if (DrvLst_1st.Count > 0)
                {
                    DrvLst_1st = DrvLst_NeedToBeUpdated.FindAll(d => d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase) && d.OS.IgnoreCaseEquals("win11"));

                    if (DrvLst_1st.Count == 0)
                    {
                        DrvLst_1st = DrvLst_NeedToBeUpdated.FindAll(d => d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase) && (d.OS.IgnoreCaseEquals("win11") || d.Guid.IgnoreCaseEquals("AvailableModule")));
                    }
                }

                if (DrvLst_2nd.Count > 0)
                {
                    DrvLst_2nd = DrvLst_NeedToBeUpdated.FindAll(d => !d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase) && d.OS.IgnoreCaseEquals("win11"));

                    if (DrvLst_2nd.Count == 0)
                    {
                        DrvLst_2nd = DrvLst_NeedToBeUpdated.FindAll(d => !d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase) && (d.OS.IgnoreCaseEquals("win11") || d.Guid.IgnoreCaseEquals("AvailableModule")));
                    }
                }
                // Unlike UpdateList, the automation offscreen settings are not reapplied after
                // this refilter.
                lv_DrvLst_2.UpdateLayout();
                lv_DrvLst_1.UpdateLayout();
            }
        }

        private void Btn_liveUpdate_win10_Click(object sender, RoutedEventArgs e)
        {
            // Same steps as the Windows 11 handler but for "win10" rows. The selection flag is set
            // to false so bindings show the Windows 10 tab as active.
            if (this.IsInitialized == true)
            {
                IsSelected_LiveUpdate_Win11_Button = false;

                lv_DrvLst_1.UnselectAll();

                if (DrvLst_1st.Count > 0)
                {
                    // For example, with two newer rows marked win11 and none marked win10, this
                    // list ends up holding only any "AvailableModule" rows.
                    DrvLst_1st = DrvLst_NeedToBeUpdated.FindAll(d => d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase) && d.OS.IgnoreCaseEquals("win10"));

                    if (DrvLst_1st.Count == 0)
                    {
                        DrvLst_1st = DrvLst_NeedToBeUpdated.FindAll(d => d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase) && (d.OS.IgnoreCaseEquals("win10") || d.Guid.IgnoreCaseEquals("AvailableModule")));
                    }
                }

                if (DrvLst_2nd.Count > 0)
                {
                    DrvLst_2nd = DrvLst_NeedToBeUpdated.FindAll(d => !d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase) && d.OS.IgnoreCaseEquals("win10"));

                    if (DrvLst_2nd.Count == 0)
                    {
                        DrvLst_2nd = DrvLst_NeedToBeUpdated.FindAll(d => !d.ServerHasNewerVersion && !d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase) && (d.OS.IgnoreCaseEquals("win10") || d.Guid.IgnoreCaseEquals("AvailableModule")));
                    }
                }
                lv_DrvLst_2.UpdateLayout();
                lv_DrvLst_1.UpdateLayout();
            }
        }
        #endregion
        #endregion
    }

}
