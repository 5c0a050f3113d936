/*
 * Shows the UWP entries from a stored update list as a scaled list that can be used by keyboard
 * and narrator, and opens each entry's store page. On Loaded it builds a ScaleTransform from the
 * main window size, reads the JSON list through LoadDrvLstFromFile, filters it into DrvLst_UWP and
 * sets the paired IsWaitForUpdate and IsShowingUpdate flags that the XAML binds to. Row clicks,
 * and Enter or Space, go through OpenToMicrosoftStore. One Popup, built lazily and reused, shows a
 * driver's rich-text description on hover and is emptied each time it closes. DataCenter.Running,
 * set on Loaded and cleared on Unloaded, controls the Process_Timer loop.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Diagnostics;
using System.ComponentModel;
using CS_CommonAPI;
using System.Threading;
using System.Text;
using System.Windows.Input;
using System.IO;
using System.Windows.Automation;
using System.Globalization;
using System.Linq;

namespace UC_Dynamic
{
    public partial class UC_NB_MicrosoftAPP : UserControl, INotifyPropertyChanged
    {
        #region Constructor
        /// <summary>
        /// Localization is applied before the resource lookup below. Only a UI language resource
        /// name containing zh-CN, compared without regard to case, replaces DataCenter.DisplayName
        /// with the localized Str_MicrosoftAPP text.
        /// </summary>
        public UC_NB_MicrosoftAPP()
        {
            InitializeComponent();

            NB_Support.C_Localization.ChangeToCurrentUILanguage(this);

            if (NB_Support.C_Localization.GetCurrentUILanguageResourceName().ToLowerInvariant().Contains("zh-CN".ToLowerInvariant()))
            {
                DataCenter.DisplayName = new string[] { (string)this.TryFindResource("Str_MicrosoftAPP") };
            }

            NB_Support.C_Layout.ChangeToSelectedLayout(this);
        }
        #endregion

        #region Implement UserControl API of UC_Dynamic
        /// <summary>
        /// InitFeatures is reset just before it is returned, so this entry point always reports 0.
        /// </summary>
        public int MainEntry()
        {
            InitFeatures = 0;



            return InitFeatures;
        }
        #endregion


        #region Command Definitions
        /// <summary>
        /// Fixed command payloads for DataCenter.Transfer_ToUI; the two differ only in their last
        /// byte. CMD_GotoSystemInfo is sent when the waiting text is clicked.
        /// </summary>
        internal static byte[] CMD_GotoLiveUpdate = new byte[] { 2, 0, 0, 1, 255, 255, 255, 7 };
        internal static byte[] CMD_GotoSystemInfo = new byte[] { 2, 0, 0, 1, 255, 255, 255, 6 };

        #endregion

        #region Member variables

        #region INotifyPropertyChanged
        /// <summary>
        /// PropertyChanged starts with an empty handler, so it can be raised here without a null
        /// check. Every setter below notifies even when the value has not changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string prop)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }

        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        #endregion


        private bool _isNoUpdate;
        public bool IsNoUpdate
        {
            get
            {
                return _isNoUpdate;
            }
            set
            {
                _isNoUpdate = value;

                OnPropertyChanged("IsNoUpdate");
            }
        }

        /// <summary>
        /// Loaded always sets this flag and IsShowingUpdate to opposite values, so after Loaded the
        /// two are never both true.
        /// </summary>
        private bool _isWaitForUpdate;
        public bool IsWaitForUpdate
        {
            get
            {
                return _isWaitForUpdate;
            }
            set
            {
                _isWaitForUpdate = value;

                OnPropertyChanged("IsWaitForUpdate");
            }
        }

        private bool _isShowingUpdate;
        public bool IsShowingUpdate
        {
            get
            {
                return _isShowingUpdate;
            }
            set
            {
                _isShowingUpdate = value;

                OnPropertyChanged("IsShowingUpdate");
            }
        }

        /// <summary>
        /// Holds every entry read from the stored update list. Only assigning a new list raises
        /// PropertyChanged, so adding to or removing from the existing list does not refresh the
        /// bindings.
        /// </summary>
        List<Driver> m_DrvLst_NeedToBeUpdated = new List<Driver>();
        public List<Driver> DrvLst_NeedToBeUpdated
        {
            get
            {
                return m_DrvLst_NeedToBeUpdated;
            }
            set
            {
                m_DrvLst_NeedToBeUpdated = value;

                OnPropertyChanged("DrvLst_NeedToBeUpdated");
            }
        }

        /// <summary>
        /// Filtered subset of DrvLst_NeedToBeUpdated. FindAll builds a new list that holds the same
        /// Driver objects, so a change to a driver shows in both lists.
        /// </summary>
        private List<Driver> m_DrvLst_UWP = new List<Driver>();
        public List<Driver> DrvLst_UWP
        {
            get
            {
                return m_DrvLst_UWP;
            }
            set
            {
                m_DrvLst_UWP = value;

                OnPropertyChanged("DrvLst_UWP");
            }
        }

        /// <summary>
        /// Starts at 0.5 and is recomputed in Loaded from the main window size.
        /// </summary>
        private double _scale_X = 0.5;
        public double Scale_X
        {
            get
            {
                return _scale_X;
            }
            set
            {
                _scale_X = value;

                OnPropertyChanged("Scale_X");
            }
        }

        private double _scale_y = 0.5;
        public double Scale_Y
        {
            get
            {
                return _scale_y;
            }
            set
            {
                _scale_y = value;

                OnPropertyChanged("Scale_Y");
            }
        }

        /// <summary>
        /// Shared LayoutTransform for the standard tooltip and the custom Popup. It stays null
        /// until Loaded creates it.
        /// </summary>
        private ScaleTransform _scaleTransform;
        public ScaleTransform ScaleTransform
        {
            get
            {
                return _scaleTransform;
            }
            set
            {
                _scaleTransform = value;

                OnPropertyChanged("ScaleTransform");
            }
        }

        /// <summary>
        /// When true, Loaded keeps only UWP entries whose OS is win11; otherwise the OS is ignored.
        /// </summary>
        private bool _isUpgradedWin11 = false;
        public bool IsUpgradedWin11
        {
            get
            {
                return _isUpgradedWin11;
            }
            set
            {
                _isUpgradedWin11 = value;

                OnPropertyChanged("IsUpgradedWin11");
            }
        }


        private int InitFeatures; /// For Future Use
        private Thread Thread_Timer;
        /// <summary>
        /// Overwritten with each reply that Process_Timer gets from C_Client.SendData.
        /// </summary>
        private byte[] ByteBuffer;

        List<string> UpgradeableModelList = new List<string>
        {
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
            "GE75 Raider 10SE","GE75 Raider 10SF","GE75 Raider 10SFS"
            ,"GE75 Raider 10SGS","GE75 Raider 10SF","GE75 Raider 10SFS","GE75 Raider 10SGS"
            ,"GF75 Thin 10SDR","GF75 Thin 10SCSXR","GF75 Thin 10SER","GF75 Thin 10SDR","GF75 Thin 10SER",
            "GF75 Thin 10SCSXK","GF75 Thin 10SEK","WF75 10TK","GF75 Thin 10SER","GF75 Thin 10SDR",
            "Creator 17M A10SE","Creator 17M A10SD","GF75 Thin 10SCX","GF75 Thin 10SCSR","GF75 Thin 10SCXK","GF75 Thin 10SCSR",
            "GF75 Thin 10SCXR","GF75 Thin 10SCSR","WF75 10TJ","GF75 Thin 10SCXR","WF75 10TI",
            "GF75 Thin 10SCSK","GF75 Thin 10SCSK","GF75 Thin 10UEK","GF75 Thin 10UEK","GF75 Thin 10UE","GF75 Thin 10SC","GF75 Thin 10SC",
            "GS75 Stealth 10SF","GS75 Stealth 10SFS","GS75 Stealth 10SGS","GS75 Stealth 10SE","GS75 Stealth 10SE",
            "GS75 Stealth 10SF","GS75 Stealth 10SFS","WS75 10TK","GS75 Stealth 10SE","GS75 Stealth 10SF","GS75 Stealth 10SGS",
            "GS75 Stealth 10SFS","WS75 10TK","WS75 10TM",
            "Creator 17 A10SFS","Creator 17 A10SF","Creator 17 A10SGS","Creator 17 A10SE",
            "GT76 Titan 10SF","GT76 Titan DT 10SFS","GT76 Titan DT 10SGS"
            ,"GE76 Raider 10UG","GE76 Raider 10UG","GE76 Raider 10UH","GE76 Raider 10UE"
        };

        #endregion

        /// <summary>
        /// Sets DataCenter.Running before anything else; Unloaded clears it again.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            DataCenter.Running = true;


            // Each axis is scaled separately: a 1632 x 918 window gives 0.5 on both axes, and a
            // 3264 x 1836 window gives 1.
            Scale_X = Application.Current.MainWindow.ActualWidth / 3264;
            Scale_Y = Application.Current.MainWindow.ActualHeight / 1836;
            ScaleTransform = new ScaleTransform(Scale_X, Scale_Y);

            // The Popup is created after ScaleTransform exists, because creating it copies
            // ScaleTransform into the Popup's LayoutTransform at once. Created any earlier, it
            // would get null.
            CreateCustomToolTipInstance();

            // A first guess from whether the file exists. The checks below overwrite both flags
            // based on what the list actually contains.
            if (File.Exists(Path.Combine(Constants.__FOLDER_PATH_TO_APPLICATION_SETTINGS__, Constants.__FN_DAT_STORED_UPDATE_LIST__)))
            {
                IsWaitForUpdate = false;
                IsShowingUpdate = true;
            }
            else
            {
                IsWaitForUpdate = true;
                IsShowingUpdate = false;
            }

            // LoadDrvLstFromFile returns an empty list, not null, when the file is missing or
            // cannot be read, so Count needs no null check.
            DrvLst_NeedToBeUpdated = LoadDrvLstFromFile(Constants.__FN_DAT_STORED_UPDATE_LIST__);
            if (DrvLst_NeedToBeUpdated.Count > 0)
            {
                if (IsUpgradedWin11)
                {
                    // Both comparisons ignore case. OS can be compared directly because
                    // LoadDrvLstFromFile replaces a null OS with an empty string.
                    DrvLst_UWP = DrvLst_NeedToBeUpdated.FindAll(d => d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase) && d.OS.Equals("win11", StringComparison.InvariantCultureIgnoreCase));
                }
                else
                {
                    DrvLst_UWP = DrvLst_NeedToBeUpdated.FindAll(d => d.Guid.Equals("UWP", StringComparison.InvariantCultureIgnoreCase));
                }
                // If the filtered list is empty, the waiting view is shown even when the file held
                // other entries.
                if (DrvLst_UWP.Count > 0)
                {
                    IsWaitForUpdate = false;
                    IsShowingUpdate = true;


                    // The layout pass generates the ListViewItem containers for the newly bound
                    // list. Without it the helper would find no items and set nothing.
                    lv_uwp.UpdateLayout();
                    ListViewHeler.SetListViewItemAutomationProperties(lv_uwp, AutomationProperties.IsOffscreenBehaviorProperty, IsOffscreenBehavior.Onscreen);   /// must be onscreen for narrator
                }
                else
                {
                    IsWaitForUpdate = true;
                    IsShowingUpdate = false;
                }
            }
            else
            {
                IsWaitForUpdate = true;
                IsShowingUpdate = false;
            }

            Thread_Timer = new Thread(Process_Timer);

        }

        /// <summary>
        /// Clearing Running ends the Process_Timer loop at its next check. A thread that has not
        /// stopped is also interrupted, and its reference is dropped.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            DataCenter.Running = false;

            if (Thread_Timer != null)
            {
                if (Thread_Timer.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    Thread_Timer.Interrupt();
                    Thread_Timer = null;
                }
            }
        }

        /// <summary>
        /// Reads a JSON list of Driver from the settings folder and fills in the display data each
        /// entry needs. A missing file gives an empty list, and any exception is logged to the
        /// console and also gives an empty list, so callers always get a list.
        /// </summary>
        private List<Driver> LoadDrvLstFromFile(string filename)
        {
            List<Driver> LocalDrvLst = new List<Driver>();
            try
            {

                var filepath = Path.Combine(Constants.__FOLDER_PATH_TO_APPLICATION_SETTINGS__, filename);
                if (File.Exists(filepath))
                {
                    LocalDrvLst = CS_CommonAPI.C_JSON.JSONDeSerializer<List<Driver>>(File.ReadAllText(filepath));
                    foreach (Driver drv in LocalDrvLst)
                    {

                        // The match ignores case, so "uwp" qualifies. Only an empty description
                        // gets the localized Str_UWP_Desc text; a description from the file is
                        // kept.
                        if (drv.Guid.ToUpper().Equals("UWP") && string.IsNullOrEmpty(drv.Description))  //; No Relase Notes from Json file
                        {
                            drv.Description = (string)TryFindResource("Str_UWP_Desc");
                        }

                        drv.ToolTip_HyperLinkFontColor = (System.Windows.Media.SolidColorBrush)TryFindResource("ToolTip_HyperLinkFontColor");

                        drv.ConvertHtmlToRtb();  /// because xaml file has no way can send local varibable to binding converter

                        // Replacing null with an empty string lets Loaded call d.OS.Equals without
                        // a null check.
                        if (drv.OS == null)
                        {
                            drv.OS = "";
                        }
                    }
                    return LocalDrvLst;
                }
                return new List<Driver>();
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
                return new List<Driver>();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Runs while DataCenter.Running is set. Each pass sends the ASCII request GetTimeTicks to
        /// DataCenter.ComponentID and stores the reply in ByteBuffer.
        /// </summary>
        private void Process_Timer()
        {
            while (DataCenter.Running)
            {
                if (!DataCenter.Running)
                {
                    break;
                }

                ByteBuffer = CS_CommonAPI.C_Client.SendData(DataCenter.ComponentID,
                    Encoding.ASCII.GetBytes("GetTimeTicks"));
                try
                {
                    // The condition is always false, so this returns only after its 100 ms
                    // timeout. That paces the loop at no more than about ten requests a second.
                    SpinWait.SpinUntil(() => false, 100);
                }
                catch (Exception InnerException)
                {
                    Console.WriteLine(InnerException.Message);
                }

            }
        }

        private void Lv_uwp_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Rewrites a store address into the store path form. Everything from the first ? on is
        /// cut, and the first path segment after the fixed prefix becomes store unless it already
        /// is.
        /// </summary>
        private string ProcessAddress(string address)
        {
            const string MS_store = @"https://www.microsoft.com/";
            if (address.Contains('?'))
            {
                address = address.Remove(address.IndexOf('?'));    /// Remove the trail URL for Microsoft Insinuate
            }

            // For example, a remainder of en-us/p/app/abc splits into en-us, p, app and abc. en-us
            // is replaced, which gives store/p/app/abc after the prefix.
            string PartsOfUri = address.Remove(0, address.IndexOf(MS_store) + MS_store.Length);
            string[] val = PartsOfUri.Split('/');
            if (val[0] != "store")
            {
                try
                {
                    CultureInfo cultureInfo = CultureInfo.GetCultureInfo(val[0]);
                }
                catch (Exception Ex)
                {
                    Console.WriteLine(Ex.Message);
                }

                val[0] = "store";
            }
            return MS_store + string.Join("/", val);
        }


        private void NameCellGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The clicked grid's DataContext is its row's Driver. A DataContext of another
                // type throws InvalidCastException, which is only logged.
                Driver drv = (Driver)((Grid)sender).DataContext;
                OpenToMicrosoftStore(drv);
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
            }

        }

        /// <summary>
        /// An entry whose File holds the store host opens the rewritten address. Otherwise Link
        /// opens only if it parses as an absolute URI that is neither a local file nor a UNC path;
        /// anything else is ignored.
        /// </summary>
        private void OpenToMicrosoftStore(Driver SelectedItem)
        {
            if (SelectedItem == null) { return; }

            if (SelectedItem.File.Contains("www.microsoft.com"))    ///#linker
            {
                Process.Start(ProcessAddress(SelectedItem.File));
                return;
            }

            Uri storeUri;
            if (!Uri.TryCreate(SelectedItem.Link, UriKind.Absolute, out storeUri) || storeUri.IsFile || storeUri.IsUnc)
            {
                return;
            }
            Process.Start(SelectedItem.Link);     /// store
        }


        /// <summary>
        /// This event is used for tooltip alignment
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NameCellGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {

            // UpdateLayout forces an immediate layout pass for the resized grid instead of waiting
            // for the next one.
            Grid grid_column_description = (Grid)sender;

            grid_column_description.UpdateLayout();
        }

        private void ListViewScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Delta is positive when the wheel turns away from the user, so subtracting it scrolls
            // up. One standard notch of 120 moves 120 units.
            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);

            // Marking the event handled stops the inner ListView from scrolling again on the same
            // wheel turn.
            e.Handled = true;
        }

        #region ToolTip
        /// <summary>
        /// Applies the shared ScaleTransform whenever the standard tooltip resizes, so it matches
        /// the scaled window.
        /// </summary>
        private void ToolTip_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ((ToolTip)sender).LayoutTransform = ScaleTransform;
        }
        #endregion

        #region Mouse event criteria
        #region MouseLeftButtonDown
        private void Tblk_waitUpdate_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            /// Switch to MB_SystemInfo
            DataCenter.Transfer_ToUI("MainUI", CMD_GotoSystemInfo);
        }

        #endregion

        #region KeyDown
        private void Lv_uwp_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender == null) { return; }

            // Enter or Space opens the selected row, the keyboard counterpart of clicking a name
            // cell. With no selection, OpenToMicrosoftStore just returns.
            if (e.Key == Key.Enter || e.Key == Key.Return || e.Key == Key.Space)
            {
                try
                {
                    Driver selectedItem = (Driver)((ListView)sender).SelectedItem;
                    OpenToMicrosoftStore(selectedItem);
                }
                catch (Exception Ex)
                {
                    Console.WriteLine(Ex.Message);
                }
            }
        }
        #endregion

        #endregion

        #region CustomTooltip
        /// <summary>
        /// Used as the width of both the Popup and the Border built for each description, so the
        /// two widths match.
        /// </summary>
        double ToolTip_Width = 1390;
        private Popup m_customToolTip;
        private bool m_cursorIsInToolTip = false;
        /// <summary>
        /// Builds the single Popup that is reused for every description. Later calls do nothing, so
        /// its event handlers are attached only once.
        /// </summary>
        private void CreateCustomToolTipInstance()
        {
            if (m_customToolTip == null)
            {
                m_customToolTip = new Popup()
                {
                    Width = ToolTip_Width,
                    Placement = PlacementMode.Mouse
                };

                m_customToolTip.MouseEnter += new MouseEventHandler(CustomTooltip_MouseEnter);
                m_customToolTip.MouseLeave += new MouseEventHandler(CustomTooltip_MouseLeave);
                CustomTooltip_SizeChanged(m_customToolTip, null);    /// The customTooltip can be placement, the property must be set before customTooltip opened
                m_customToolTip.SizeChanged += new SizeChangedEventHandler(CustomTooltip_SizeChanged);

            }
        }

        /// <summary>
        /// Hides the Popup and detaches both the Border and the driver's RichTextBox. A WPF element
        /// can have only one parent, so the RichTextBox must be released before the next hover
        /// places it in a new Border. The flag reset is queued on the dispatcher rather than done
        /// at once.
        /// </summary>
        private void CloseCustomTooTip()
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                m_cursorIsInToolTip = false;
            }));

            m_customToolTip.IsOpen = false;
            if (m_customToolTip.Child != null)
            {
                if (((Border)m_customToolTip.Child).Child != null)    /// set REF nulll
                {
                    ((Border)m_customToolTip.Child).Child = null;
                }
                m_customToolTip.Child = null;
            }
        }

        private void CustomTooltip_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ((Popup)sender).LayoutTransform = ScaleTransform;
        }

        /// <summary>
        /// Records, through the dispatcher, that the pointer has entered the Popup. Any failure is
        /// ignored.
        /// </summary>
        private void CustomTooltip_MouseEnter(object sender, MouseEventArgs e)
        {
            try

            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    m_cursorIsInToolTip = true;
                }));
            }
            catch (Exception Ex)
            {

            }
        }

        /// <summary>
        /// Leaving the Popup itself closes it. This is what closes a relatively placed description
        /// after the pointer has moved into it.
        /// </summary>
        private void CustomTooltip_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                CloseCustomTooTip();
            }
            catch (Exception Ex)
            {

            }
        }

        /// <summary>
        /// Shows the hovered row's description in the shared Popup, or closes the Popup if that
        /// description is empty. An open Popup is closed first, then its target and placement are
        /// set, and IsOpen is set last so it opens with the new content.
        /// </summary>
        private void ToolTip_Sensor_MouseEnter(object sender, MouseEventArgs e)
        {
            Driver curDrv = (Driver)((FrameworkElement)sender).DataContext;

            if (!string.IsNullOrEmpty(curDrv.Description))
            {
                CreateCustomToolTipInstance();

                if (m_customToolTip.IsOpen)   /// if rebinding the description when tooltip opened,tooltip won't open detection
                {
                    CloseCustomTooTip();
                }


                m_customToolTip.PlacementTarget = (UIElement)sender;


                // The RichTextBox belongs to the Driver and is reused on every hover, so its
                // foreground is reset from resources each time.
                curDrv.Description_RichTextBox.Foreground = (System.Windows.Media.SolidColorBrush)TryFindResource("ToolTip_FontColor");
                Border border = new Border()
                {
                    Width = ToolTip_Width,
                    Background = (SolidColorBrush)TryFindResource("ToolTip_Background"),
                    BorderThickness = (Thickness)TryFindResource("ToolTip_BorderThickness"),
                    BorderBrush = (System.Windows.Media.SolidColorBrush)TryFindResource("ToolTip_BorderColor"),
                    Child = curDrv.Description_RichTextBox
                };

                // A description containing http gets Relative placement at the sensor element
                // instead of following the mouse.
                if (curDrv.Description.Contains("http"))    ///  yellow desc
                {
                    m_customToolTip.Placement = PlacementMode.Relative;
                }
                else
                {
                    m_customToolTip.Placement = PlacementMode.Mouse;
                }
                m_customToolTip.Child = border;
                m_customToolTip.IsOpen = true;     /// <----put in the final of code  must
            }
            else
            {
                if (m_customToolTip != null)
                {
                    if (m_customToolTip.IsOpen == true)
                    {
                        CloseCustomTooTip();
                    }
                }
            }
        }

        /// <summary>
        /// A description containing http, in any case, stays open while the pointer is over the
        /// Popup, so its links can be reached, and the Popup's own MouseLeave closes it later. Any
        /// other description closes at once.
        /// </summary>
        private void ToolTip_Sensor_MouseLeave(object sender, MouseEventArgs e)
        {

            Driver curDrv = (Driver)((FrameworkElement)sender).DataContext;

            if (string.IsNullOrEmpty(curDrv.Description))
            {
                return;
            }

            if (m_customToolTip != null)
            {
                if (m_customToolTip.IsOpen)
                {
                    if (curDrv.Description.ToLowerInvariant().Contains("http"))
                    {
                        if (!m_customToolTip.IsMouseOver)
                        {
                            CloseCustomTooTip();
                        }
                    }
                    else
                    {
                        CloseCustomTooTip();
                    }
                }
            }
        }
        #endregion
    }
}
