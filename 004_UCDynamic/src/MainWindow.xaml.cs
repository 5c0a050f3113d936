/*
 * Holds the state of the MainWindow user control as plain fields: arrays of button controls,
 * jagged byte tables, current-position indices, many boolean mode flags, ThreadStart and Thread
 * pairs, and one field for each panel control type. No field here runs code. Apart from the few
 * initializers, every field starts at its CLR default of null, 0 or false, so any member that
 * reads one must assign it first or handle that default. Because MainWindow is declared partial,
 * all of its members, wherever they are declared, read and write these same fields. The public
 * fields can also be set from outside the class. Each Thread field sits next to a ThreadStart
 * field of matching name that holds the delegate for a thread to run.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using swc = System.Windows.Controls;
using System.Management;
using System.IO.Ports;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;
using UC_Dynamic.Animation_MB;
using UC_Dynamic.Animation_VGA;
using UC_Dynamic.Animation_3rd;
using UC_Dynamic.Animation_Sync;
using CS_CommonAPI;
using Microsoft.Win32;
using System.Windows.Ink;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Runtime.CompilerServices;
using System.Windows.Media.Animation;

namespace UC_Dynamic
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : UserControl
    {
        #region #全域
        /// <summary>
        /// Public array of sync buttons. It is null until assigned, and its Length is fixed once
        /// the array is created, so holding more buttons means allocating a new array rather than
        /// growing this one.
        /// </summary>
        public UserControl_SyncBTN[] StackButtonArray;
        /// <summary>
        /// Plain counter that starts at 0. No declaration here ties it to the length of any array
        /// above, so the two can differ unless the code that assigns them keeps them equal.
        /// </summary>
        public int IconCount;
        /// <summary>
        /// The device and style button arrays follow the same rule as the sync array: each is null
        /// until created and fixed in length afterwards.
        /// </summary>
        public UserControl_DeviceBTN[] DeviceButtonArray;
        public UserControl_StyleBTN[] StyleButtonArray;
        /// <summary>
        /// Jagged tables: each outer slot is a separate byte[] that starts null and may have its
        /// own length. A read such as Array_MultiColorValue[i][j] needs both the outer array and
        /// row i assigned first, and each element holds 0 to 255.
        /// </summary>
        public byte[][] Array_MultiColorValue;
        public byte[][] Array_B926MultiColorValue;
        public byte[][] Array_CPUTempMultiColorValue;
        /// <summary>
        /// The select-all control and the option canvas are public references that stay null until
        /// something assigns them.
        /// </summary>
        public UserControl_DeviceSelectAll CheckBox_SelectAll;
        public Canvas Canvas_Option_Panel;
        /// <summary>
        /// Typed as the ToggleButton base class from Primitives, so any control deriving from it
        /// can be stored here. It starts null.
        /// </summary>
        private System.Windows.Controls.Primitives.ToggleButton CurrentTbtn; //目前按鈕
        public PELRAVEL_7B10Led Device_7B10;

        /// <summary>
        /// These current-position indices all start at 0, which is also the first valid index. An
        /// index that was never assigned cannot be told apart from a deliberate choice of the first
        /// entry.
        /// </summary>
        private int CurrentMultiColorsIndex;
        private int CurrentCPUTempMultiColorsIndex;
        private int CurrentProfileIndex;
        private int CurrentB926PartIndex;
        /// <summary>
        /// Byte holds 0 to 255. Arithmetic on it yields int and must be cast back. In an unchecked
        /// context the cast wraps, so (byte)(250 + 10) gives 4, while a checked context throws
        /// OverflowException.
        /// </summary>
        private Byte CurrentAllSyncG;
        private Byte CurrentAllSyncB;
        /// <summary>
        /// Integer flag starting at 0; its type allows any int, not just 0 and 1.
        /// </summary>
        private int iUSB_Flag;
        /// <summary>
        /// Public mode flag, false until set from inside or outside the class.
        /// </summary>
        public bool bDQA_Mode;

        /// <summary>
        /// The explicit false matches the default for bool, so removing the initializer would not
        /// change the starting value.
        /// </summary>
        private bool StartFeedBack_CurValue = false;

        #region SDK flag
        /// <summary>
        /// Both start false, and as public fields they can be set from outside the class as well as
        /// by this control.
        /// </summary>
        public bool bVC_VersionChecked = false;
        public bool bInited = false;
        #endregion
        #region Style flag
        /// <summary>
        /// Style selection flags, all false at start.
        /// </summary>
        private bool bSelectParty;
        private bool bRainbowSelect;
        private bool bDirectionSelect;
        #endregion

        #region B926 app flag
        private bool bB926_Event; //b926 為了避免connected event  重新設定的時候又觸發了connected
        #endregion


        /// <summary>
        /// All five flags start false; the last two are public and can also be changed from outside
        /// the class.
        /// </summary>
        private bool bRazerSwitchChecked;
        private bool bAllSyncSwitchChecked;
        private bool bSelectAllSwitchChecked;
        public bool b1562SpFW; //1562 special fw
        public bool bColorsAll;
        #region TabClick event="MasLight only" : "MasLight+AMbi Other"
        /// <summary>
        /// Integer selector starting at 0, so reading it before assignment yields 0 rather than an
        /// error.
        /// </summary>
        private int MainStyle;
        #endregion

        /// <summary>
        /// Creates the outer array with 8 slots, indices 0 to 7, but every slot is null. Each row
        /// must be assigned before Array_ColorBlock[k][n] is read, and index 8 throws
        /// IndexOutOfRangeException.
        /// </summary>
        private byte[][] Array_ColorBlock = new byte[8][];

        #region Thread
        /// <summary>
        /// A ThreadStart names the method a Thread runs. A Thread object can be started only once:
        /// a second Start on the same instance throws ThreadStateException, so running the work
        /// again needs a new Thread built from the delegate.
        /// </summary>
        private ThreadStart ThreadStart_TimerRazerCheck;
        private Thread Thread_TimerRazerCheck;

        /// <summary>
        /// Second delegate and thread pair, kept as separate fields so this work has its own Thread
        /// object and lifetime, apart from the pair above.
        /// </summary>
        private ThreadStart ThreadStart_TimerRazerSwitchCheck;
        private Thread Thread_TimerRazerSwitchCheck;
        #endregion

        //xaml.cs
        #region Radio button BE LOADED Flag
        /*profile*/
        private bool bRdbProfileChanged;
        /*profile*/
        public bool bRdbProfileLoadFlag;
        #endregion

        #region OFF MULTI SELECT flag
        /// <summary>
        /// Multi-select flags, all false at start: one for the event and one each for side, front
        /// and back.
        /// </summary>
        private bool bMultiSelectEvent;
        private bool bMultiSelectSide;
        private bool bMultiSelectFront;
        private bool bMultiSelectBack;
        #endregion

        #region Apply button lock
        /// <summary>
        /// Starts false, as do the two public apply flags that follow in the same region.
        /// </summary>
        private bool bApplyClick;

        //第五代1660b/1650
        public bool bGK50_CustApply;

        //第五代
        public bool bGK30_CustApply;
        #endregion

        #region Thread

        #region SYNC
        //for slider event : use many event collide to a function
        private ThreadStart ThreadStart_TimerSync;
        /// <summary>
        /// One Thread per effect, each next to its own ThreadStart. All start null, and the
        /// single-start rule noted above applies to each one, so restarting an effect needs a fresh
        /// Thread.
        /// </summary>
        private Thread Thread_TimerSync;
        private ThreadStart ThreadStart_TimerSyncNoAnimation;
        private Thread Thread_TimerSyncNoAnimation;
        private ThreadStart ThreadStart_TimerSyncOff;
        private Thread Thread_TimerSyncOff;
        private ThreadStart ThreadStart_TimerSyncRainbow;
        private Thread Thread_TimerSyncRainbow;
        private ThreadStart ThreadStart_TimerSyncBreathing;
        private Thread Thread_TimerSyncBreathing;
        private ThreadStart ThreadStart_TimerSyncFlashing;
        private Thread Thread_TimerSyncFlashing;
        private ThreadStart ThreadStart_TimerSyncMarquee;
        private Thread Thread_TimerSyncMarquee;
        private ThreadStart ThreadStart_TimerSyncColorShift;
        private Thread Thread_TimerSyncColorShift;

        /// <summary>
        /// The lapped and sequence pairs follow the same pattern as the effects above. Each Thread
        /// field is independent, so stopping or replacing one does not touch the others.
        /// </summary>
        private ThreadStart ThreadStart_TimerSyncLapped;
        private Thread Thread_TimerSyncLapped;

        private ThreadStart ThreadStart_TimerSyncSequence;
        private Thread Thread_TimerSyncSequence;
        private ThreadStart ThreadStart_TimerSyncMusic;
        private Thread Thread_TimerSyncMusic;
        /// <summary>
        /// The last pair in the group, null at start like every other Thread and ThreadStart field
        /// here.
        /// </summary>
        private ThreadStart ThreadStart_TimerSyncCPUTemp;
        private Thread Thread_TimerSyncCPUTemp;

        /// <summary>
        /// G and B byte pairs for five effects, each explicitly set to 0, the same as the byte
        /// default. They are stored apart from the CurrentAllSyncG and CurrentAllSyncB pair
        /// declared earlier, so changing one effect's pair leaves the others unchanged.
        /// </summary>
        private byte NoAnimation_G = 0;
        private byte NoAnimation_B = 0;
        private byte Breathing_G = 0;
        private byte Breathing_B = 0;
        private byte Flashing_G = 0;
        private byte Flashing_B = 0;
        private byte Marquee_G = 0;
        private byte Marquee_B = 0;
        private byte Music_G = 0;
        private byte Music_B = 0;

        #endregion
        #endregion

        #region SYNC btn status Variable
        /// <summary>
        /// Sync button status flags, both false at start.
        /// </summary>
        private bool IsStackBtn;
        private bool IsBtnChangeCombo;
        #endregion

        #region Device Selector Variable
        /// <summary>
        /// Both start at 0, so before a page count is computed the total reads as zero pages while
        /// the current page reads as the first page.
        /// </summary>
        private int TotalDevicePages;
        private int CurrentDevicePage;
        #endregion



        #region variable about smart rgb canvas

        /// <summary>
        /// Public flag, false at start; as a field it records a state only and does nothing when
        /// changed.
        /// </summary>
        public bool IsTextChangeEvent;

        /// <summary>
        /// One public field per panel control type. Every one starts null, so each must be created
        /// before its members are used, and one that is never assigned stays null.
        /// </summary>
        public UC_Panel_MB Panel_MB;
        public UC_Panel_7A90_1 Panel_7A90_1;
        public UC_Panel_7A91_1 Panel_7A91_1;
        public UC_Panel_7A93_1 Panel_7A93_1;
        public UC_Panel_7A94_1 Panel_7A94_1;
        public UC_Panel_7A94_2 Panel_7A94_2;
        public UC_Panel_7A95_1 Panel_7A95_1;
        public UC_Panel_7A98_1 Panel_7A98_1;
        public UC_Panel_7B05_1 Panel_7B05_1;
        public UC_Panel_7B05_2 Panel_7B05_2;
        public UC_Panel_7B06_1 Panel_7B06_1;
        public UC_Panel_7B09_1 Panel_7B09_1;
        public UC_Panel_7B09_2 Panel_7B09_2;
        public UC_Panel_7B40_1 Panel_7B40_1;
        public UC_Panel_7B58_1 Panel_7B58_1;
        public UC_Panel_7B61_1 Panel_7B61_1;
        public UC_Panel_7B44_1 Panel_7B44_1;
        public UC_Panel_7B49_1 Panel_7B49_1;
        public UC_Panel_7B48_1 Panel_7B48_1;
        public UC_Panel_7B48_1S Panel_7B48_1S;
        public UC_Panel_7B48_1OC Panel_7B48_1OC;
        public UC_Panel_7B46_1 Panel_7B46_1;
        public UC_Panel_7B46_2 Panel_7B46_2;
        public UC_Panel_7B47_1 Panel_7B47_1;
        public UC_Panel_7B45_1 Panel_7B45_1;
        public UC_Panel_7B45_2 Panel_7B45_2;
        public UC_Panel_7B43_1 Panel_7B43_1;
        public UC_Panel_7B54_1 Panel_7B54_1;
        public UC_Panel_7B73_1 Panel_7B73_1;
        public UC_Panel_7A16_1_Z170 Panel_7A16_1_Z170;
        public UC_Panel_7A45_1_B150M Panel_7A45_1_B150M;
        public UC_Panel_7A82_1_H110M Panel_7A82_1_H110M;
        public UC_Panel_7970_1_Z170A Panel_7970_1_Z170A;
        public UC_Panel_7970_2_Z170A Panel_7970_2_Z170A;
        public UC_Panel_7979_1_B150M Panel_7979_1_B150M;
        public UC_Panel_7982_1_B150M Panel_7982_1_B150M;
        public UC_Panel_7984_1_Z170A Panel_7984_1_Z170A;
        public UC_Panel_7994_1_B150M Panel_7994_1_B150M;
        public UC_Panel_7994_1_H110M Panel_7994_1_H110M;
        public UC_Panel_7A59_1_Z270 Panel_7A59_1_Z270;
        public UC_Panel_7A59_2_Z270 Panel_7A59_2_Z270;
        public UC_Panel_7A67_1_B250I Panel_7A67_1_B250I;
        public UC_Panel_7A67_1_H270I Panel_7A67_1_H270I;
        public UC_Panel_7A70_1_B250M Panel_7A70_1_B250M;
        public UC_Panel_7A70_2_B250M Panel_7A70_2_B250M;
        public UC_Panel_7A70_2_H270M Panel_7A70_2_H270M;
        public UC_Panel_7A72_1_B250 Panel_7A72_1_B250;
        public UC_Panel_7A72_1_Z270 Panel_7A72_1_Z270;
        public UC_Panel_7A74_1_B250M Panel_7A74_1_B250M;
        public UC_Panel_7A68_1_Z270 Panel_7A68_1_Z270;
        public UC_Panel_7A68_2_Z270 Panel_7A68_2_Z270;
        public UC_Panel_7A68_1_H270 Panel_7A68_1_H270;
        public UC_Panel_7A68_1_B250 Panel_7A68_1_B250;
        public UC_Panel_7A57_1_Z270 Panel_7A57_1_Z270;
        public UC_Panel_7A57_2_Z270 Panel_7A57_2_Z270;
        public UC_Panel_7A58_1_Z270 Panel_7A58_1_Z270;
        public UC_Panel_7A62_1_Z270 Panel_7A62_1_Z270;
        public UC_Panel_7A62_1_H270 Panel_7A62_1_H270;
        public UC_Panel_7A62_1_B250 Panel_7A62_1_B250;
        public UC_Panel_7A63_1_Z270 Panel_7A63_1_Z270;
        public UC_Panel_7A64_1_H270 Panel_7A64_1_H270;
        public UC_Panel_7A64_1_B250 Panel_7A64_1_B250;
        public UC_Panel_7A65_1_B250M Panel_7A65_1_B250M;
        public UC_Panel_7A69_1_B250M Panel_7A69_1_B250M;
        public UC_Panel_7A69_2_B250M Panel_7A69_2_B250M;
        public UC_Panel_7A69_1_H270M Panel_7A69_1_H270M;
        public UC_Panel_7A69_1_Z270M Panel_7A69_1_Z270M;
        public UC_Panel_7A78_1_Z270 Panel_7A78_1_Z270;
        public UC_Panel_7A78_2_Z270 Panel_7A78_2_Z270;
        public UC_Panel_7A79_1_B250M Panel_7A79_1_B250M;
        public UC_Panel_7B16_1_B360 Panel_7B16_1_B360;
        public UC_Panel_7B19_1_B360M Panel_7B19_1_B360M;
        public UC_Panel_7B22_2_H370 Panel_7B22_2_H370;
        public UC_Panel_7B22_3_B360 Panel_7B22_3_B360;
        public UC_Panel_7B23_1_B360M Panel_7B23_1_B360M;
        public UC_Panel_7B23_2_B360M Panel_7B23_2_B360M;
        public UC_Panel_7B23_3_B360M Panel_7B23_3_B360M;
        public UC_Panel_7B24_1_B360M Panel_7B24_1_B360M;
        public UC_Panel_7B24_2_B360M Panel_7B24_2_B360M;
        public UC_Panel_7B27_1_H310M Panel_7B27_1_H310M;
        public UC_Panel_7B28_1_H310 Panel_7B28_1_H310;
        public UC_Panel_7B28_3_H310 Panel_7B28_3_H310;
        public UC_Panel_7B30_1_B360M Panel_7B30_1_B360M;
        public UC_Panel_7B31_1_B360I Panel_7B31_1_B360I;
        public UC_Panel_7B33_1_H310M Panel_7B33_1_H310M;
        public UC_Panel_7B33_1_H310M_VD Panel_7B33_1_H310M_VD;
        public UC_Panel_7B33_1_H310M_D Panel_7B33_1_H310M_D;
        public UC_Panel_7B33_1_H310M_NANO Panel_7B33_1_H310M_NANO;
        public UC_Panel_7B53_1_B360M Panel_7B53_1_B360M;
        public UC_Panel_7B53_1_B360M_VH Panel_7B53_1_B360M_VH;
        public UC_Panel_7B53_1_B360M_WIND Panel_7B53_1_B360M_WIND;
        public UC_Panel_7B75_1_H310M Panel_7B75_1_H310M;
        public UC_Panel_7C13_1_H310M Panel_7C13_1_H310M;
        public UC_Panel_7C13_1_H310M_VH Panel_7C13_1_H310M_VH;
        public UC_Panel_7C10_1_H310M_V Panel_7C10_1_H310M_V;
        public UC_Panel_7C10_1_H310M_D Panel_7C10_1_H310M_D;
        public UC_Panel_7C01_1_H310M Panel_7C01_1_H310M;
        public UC_Panel_7C39_1_B365M Panel_7C39_1_B365M;
        public UC_Panel_7C67_1_B365M Panel_7C67_1_B365M;
        public UC_Panel_7B10_1_Z390 Panel_7B10_1_Z390;
        public UC_Panel_7B12_1_Z390 Panel_7B12_1_Z390;
        public UC_Panel_7B17_1_Z390 Panel_7B17_1_Z390;
        public UC_Panel_7B17_2_Z390 Panel_7B17_2_Z390;
        public UC_Panel_7B18_1_Z390 Panel_7B18_1_Z390;
        public UC_Panel_7B50_1_Z390M Panel_7B50_1_Z390M;
        public UC_Panel_7B51_1_Z390 Panel_7B51_1_Z390;
        public UC_Panel_7B98_1_Z390 Panel_7B98_1_Z390;
        public UC_Panel_7C00_1_Z390M Panel_7C00_1_Z390M;
        public UC_Panel_7C04_1_Z390I Panel_7C04_1_Z390I;
        public UC_Panel_7C22_1_Z390 Panel_7C22_1_Z390;
        public UC_Panel_7C24_1_Z390M Panel_7C24_1_Z390M;
        public UC_Panel_7C70_1_Z490 Panel_7C70_1_Z490;
        public UC_Panel_7C71_1_Z490 Panel_7C71_1_Z490;
        public UC_Panel_7C71_2_Z490 Panel_7C71_2_Z490;
        public UC_Panel_7C73_1_Z490 Panel_7C73_1_Z490;
        public UC_Panel_7C75_1_Z490 Panel_7C75_1_Z490;
        public UC_Panel_7C75_2_Z490 Panel_7C75_2_Z490;
        public UC_Panel_7C76_1_Z490M Panel_7C76_1_Z490M;
        public UC_Panel_7C77_1_Z490I Panel_7C77_1_Z490I;
        public UC_Panel_7C79_1_Z490 Panel_7C79_1_Z490;
        public UC_Panel_7C80_1_Z490 Panel_7C80_1_Z490;
        public UC_Panel_7C98_1_Z490 Panel_7C98_1_Z490;
        public UC_Panel_7C99_1_Z490M Panel_7C99_1_Z490M;
        public UC_Panel_7C81_1_B460 Panel_7C81_1_B460;
        public UC_Panel_7C81_2_B460 Panel_7C81_2_B460;
        public UC_Panel_7C82_1_B460M Panel_7C82_1_B460M;
        public UC_Panel_7C83_1_B460M Panel_7C83_1_B460M;
        public UC_Panel_7C83_2_B460M Panel_7C83_2_B460M;
        public UC_Panel_7C85_1_B460 Panel_7C85_1_B460;
        public UC_Panel_7C86_1_B460I Panel_7C86_1_B460I;
        public UC_Panel_7C86_2_H410I Panel_7C86_2_H410I;
        public UC_Panel_7C88_1_B460M Panel_7C88_1_B460M;
        public UC_Panel_7C89_1_H410M Panel_7C89_1_H410M;
        public UC_Panel_7D03_1_Z590 Panel_7D03_1_Z590;
        public UC_Panel_7D04_1_Z590 Panel_7D04_1_Z590;
        public UC_Panel_7D04_2_Z590 Panel_7D04_2_Z590;
        public UC_Panel_7D05_1_Z590I Panel_7D05_1_Z590I;
        public UC_Panel_7D06_1_Z590 Panel_7D06_1_Z590;
        public UC_Panel_7D06_2_Z590 Panel_7D06_2_Z590;
        public UC_Panel_7D07_1_Z590 Panel_7D07_1_Z590;
        public UC_Panel_7D07_2_Z590 Panel_7D07_2_Z590;
        public UC_Panel_7D07_3_Z590 Panel_7D07_3_Z590;
        public UC_Panel_7D08_1_Z590 Panel_7D08_1_Z590;
        public UC_Panel_7D08_2_Z590 Panel_7D08_2_Z590;
        public UC_Panel_7C06_1_X299 Panel_7C06_1_X299;
        public UC_Panel_7C05_1_X299M Panel_7C05_1_X299M;
        public UC_Panel_7B96_1_X299 Panel_7B96_1_X299;
        public UC_Panel_7B94_1_X299 Panel_7B94_1_X299;
        public UC_Panel_7B94_1_X299_10G Panel_7B94_1_X299_10G;
        public UC_Panel_7B79_1_X470 Panel_7B79_1_X470;
        public UC_Panel_7B79_2_X470 Panel_7B79_2_X470;
        public UC_Panel_7B79_3_X470_Max Panel_7B79_3_X470_Max;
        public UC_Panel_7B79_4_X470_Max Panel_7B79_4_X470_Max;
        public UC_Panel_7B77_1_X470 Panel_7B77_1_X470;
        public UC_Panel_7B78_1_X470 Panel_7B78_1_X470;
        public UC_Panel_7B85_1_B450 Panel_7B85_1_B450;
        public UC_Panel_7B86_1_B450 Panel_7B86_1_B450;
        public UC_Panel_7B86_1_B450_APRO Panel_7B86_1_B450_APRO;
        public UC_Panel_7B86_3_B450_Max Panel_7B86_3_B450_Max;
        public UC_Panel_7B86_4_B450_Max Panel_7B86_4_B450_Max;
        public UC_Panel_7B87_1_B450M Panel_7B87_1_B450M;
        public UC_Panel_7A40_2_B450I Panel_7A40_2_B450I;
        public UC_Panel_7A39_1_A320M Panel_7A39_1_A320M;
        public UC_Panel_7C02_1_B450 Panel_7C02_1_B450;
        public UC_Panel_7C02_1_B450_Max Panel_7C02_1_B450_Max;
        public UC_Panel_7B89_1_B450M Panel_7B89_1_B450M;
        public UC_Panel_7B89_1_B450M_Max Panel_7B89_1_B450M_Max;
        public UC_Panel_7B89_2_B450M Panel_7B89_2_B450M;
        public UC_Panel_7B90_1_B450M Panel_7B90_1_B450M;
        public UC_Panel_7B90_2_B450M Panel_7B90_2_B450M;
        public UC_Panel_7A38_3_B450M Panel_7A38_3_B450M;
        public UC_Panel_7A38_4_B450M Panel_7A38_4_B450M;
        public UC_Panel_7A38_5_B450M Panel_7A38_5_B450M;
        public UC_Panel_7A38_6_B450M Panel_7A38_6_B450M;
        public UC_Panel_7A38_7_B450M Panel_7A38_7_B450M;
        public UC_Panel_7A38_8_B450M_Max Panel_7A38_8_B450M_Max;
        public UC_Panel_7B84_1_B450M Panel_7B84_1_B450M;
        public UC_Panel_7B84_2_B450M_Max Panel_7B84_2_B450M_Max;
        public UC_Panel_7B84_1_A320M Panel_7B84_1_A320M;
        public UC_Panel_7C87_1_B450M Panel_7C87_1_B450M;
        public UC_Panel_7B92_1_X399 Panel_7B92_1_X399;
        public UC_Panel_7C37_1_X570 Panel_7C37_1_X570;
        public UC_Panel_7C37_2_X570 Panel_7C37_2_X570;
        public UC_Panel_7C37_3_X570 Panel_7C37_3_X570;
        public UC_Panel_7C34_1_X570 Panel_7C34_1_X570;
        public UC_Panel_7C35_1_X570 Panel_7C35_1_X570;
        public UC_Panel_7C35_2_X570 Panel_7C35_2_X570;
        public UC_Panel_7C36_1_X570 Panel_7C36_1_X570;
        public UC_Panel_7B93_1_X570 Panel_7B93_1_X570;
        public UC_Panel_7C84_1_X570 Panel_7C84_1_X570;
        public UC_Panel_7C59_1_X590 Panel_7C59_1_X590;
        public UC_Panel_7C60_1_X590 Panel_7C60_1_X590;
        public UC_Panel_7C60_1_X590_10G Panel_7C60_1_X590_10G;
        public UC_Panel_7C90_1_B550 Panel_7C90_1_B550;
        public UC_Panel_7C91_1_B550 Panel_7C91_1_B550;
        public UC_Panel_7C91_2_B550 Panel_7C91_2_B550;
        public UC_Panel_7C91_3_B550 Panel_7C91_3_B550;
        public UC_Panel_7C92_1_B550I Panel_7C92_1_B550I;
        public UC_Panel_7C94_1_B550 Panel_7C94_1_B550;
        public UC_Panel_7C56_1_B550 Panel_7C56_1_B550;
        public UC_Panel_7C56_2_B550 Panel_7C56_2_B550;
        public UC_Panel_7C95_1_B550M Panel_7C95_1_B550M;
        public UC_Panel_7C95_2_B550M Panel_7C95_2_B550M;
        public UC_Panel_7D14_1_B550M Panel_7D14_1_B550M;
        public UC_Panel_7D14_2_B550M Panel_7D14_2_B550M;
        public UC_Panel_7D13_1_B550 Panel_7D13_1_B550;
        public UC_Panel_7D13_2_B550 Panel_7D13_2_B550;
        public UC_Panel_7D49_1_A520M Panel_7D49_1_A520M;
        public UC_Panel_7D49_2_A520M Panel_7D49_2_A520M;
        public UC_Panel_B915_1 Panel_B915_1;
        public UC_Panel_B915_H410 Panel_B915_H410;
        public UC_Panel_B916_1 Panel_B916_1;
        public UC_Panel_B916_Z490 Panel_B916_Z490;
        public UC_Panel_B917_1 Panel_B917_1;
        public UC_Panel_B918_1 Panel_B918_1;
        public UC_Panel_B919_1 Panel_B919_1;
        public UC_Panel_B920_1 Panel_B920_1;
        public UC_Panel_B926_1 Panel_B926_1;
        public UC_Panel_B926_1_B360 Panel_B926_1_B360;
        public UC_Panel_B926_B460 Panel_B926_B460;
        public UC_Panel_B928_1 Panel_B928_1;

        public UC_Panel_B929_1 Panel_B929_1;
        public UC_Panel_B931_Z490 Panel_B931_Z490;

        public UC_Panel_NB_1562 Panel_NB_1562;
        public UC_Panel_NB_17Lx Panel_NB_17Lx;

        //VGA
        public UC_Panel_1080Ti_Gaming_Back Panel_1080Ti_Gaming_Back;
        /// <summary>
        /// Same rule for this group: each field holds a distinct control type, none is created by
        /// its declaration, and all start null.
        /// </summary>
        public UC_Panel_1080Ti_Gaming_Back2 Panel_1080Ti_Gaming_Back2;
        public UC_Panel_1080Ti_Gaming_Front Panel_1080Ti_Gaming_Front;
        public UC_Panel_1080Ti_Lightning_Back Panel_1080Ti_Lightning_Back;
        public UC_Panel_1080Ti_Lightning_Front Panel_1080Ti_Lightning_Front;
        public UC_Panel_1080Ti_TRIO_Back Panel_1080Ti_TRIO_Back;
        public UC_Panel_1080Ti_TRIO_Front Panel_1080Ti_TRIO_Front;
        public UC_Panel_Duke_Back Panel_Duke_Back;
        public UC_Panel_Duke_Front Panel_Duke_Front;
        public UC_Panel_2080Ti_DUKE Panel_2080Ti_DUKE;
        public UC_Panel_2080Ti_SEA Panel_2080Ti_SEA;
        public UC_Panel_2080_SEA Panel_2080_SEA;
        public UC_Panel_2080Ti_TRIO_Back Panel_2080Ti_TRIO_Back;
        public UC_Panel_2080Ti_TRIO_Front Panel_2080Ti_TRIO_Front;

        public UC_Panel_2080Ti_GAMING_Back Panel_2080Ti_GAMING_Back;
        public UC_Panel_2080Ti_GAMING_Front Panel_2080Ti_GAMING_Front;
        public UC_Panel_2080Ti_ARMOR_Back Panel_2080Ti_ARMOR_Back;
        public UC_Panel_2080Ti_LIGNTNING Panel_2080Ti_LIGNTNING;
        public UC_Panel_2060_GAMING Panel_2060_GAMING;
        public UC_Panel_TU117 Panel_TU117;
        public UC_Panel_SLI Panel_SLI;
        public UC_Panel_SLI1 Panel_SLI1;
        public UC_Panel_NV_Public Panel_NV_Public;

        /// <summary>
        /// Panel fields of different types; none can be stored in another's field without a cast,
        /// since each is declared with its own type.
        /// </summary>
        public UC_Panel_5700_GAMING_Back Panel_5700_GAMING_Back;
        public UC_Panel_3080_TRIO_Back Panel_3080_TRIO_Back;
        public UC_Panel_3080_TRIO_Front Panel_3080_TRIO_Front;
        public UC_Panel_3080_TRIO_ND_Front Panel_3080_TRIO_ND_Front;
        public UC_Panel_3080_TRIO_NB_Front Panel_3080_TRIO_NB_Front;
        public UC_Panel_3080_TRIO_Suprim_Back Panel_3080_TRIO_Suprim_Back;
        public UC_Panel_3080_TRIO_Suprim_Front Panel_3080_TRIO_Suprim_Front;
        public UC_Panel_3080_TRIO_Suprim_Back2 Panel_3080_TRIO_Suprim_Back2;
        public UC_Panel_6800_TRIO_ND_Front Panel_6800_TRIO_ND_Front;

        public UC_Panel_NV3000 Panel_NV3000;

        public UC_Panel_P120_GAMING_Front Panel_P120_GAMING_Front;


        //3rd Party
        public UC_Panel_DRAM Panel_DRAM;
        /// <summary>
        /// Further panel fields declared the same way. Each is public and null until assigned, and
        /// nothing in these declarations links one panel field to another.
        /// </summary>
        public UC_Panel_DRAM_Predator Panel_DRAM_Predator;
        public UC_Panel_DRAM_Fury Panel_DRAM_Fury;
        public UC_Panel_DRAM_Fury_BEAST Panel_DRAM_Fury_BEAST;
        public UC_Panel_DRAM_Fury_RENEGADE Panel_DRAM_Fury_RENEGADE;
        public UC_Panel_DRAM_GAMER_Aurora Panel_DRAM_GAMER_Aurora;
        public UC_Panel_DRAM_PATRIOT Panel_DRAM_PATRIOT;
        public UC_Panel_KeyBoard Panel_KeyBoard;
        public UC_Panel_Mouse Panel_Mouse;
        public UC_Panel_GM Panel_GM;
        public UC_Panel_GM20 Panel_GM20;
        public UC_Panel_GM50 Panel_GM50;
        public UC_Panel_GM11 Panel_GM11;
        public UC_Panel_GM30 Panel_GM30;
        public UC_Panel_GM20ELITE Panel_GM20ELITE;
        public UC_Panel_GM08 Panel_GM08;
        public UC_Panel_DM07 Panel_DM07;
        public UC_Panel_GM41 Panel_GM41;
        public UC_Panel_GM41W Panel_GM41W;
        public UC_Panel_GH Panel_GH;
        public UC_Panel_GH50 Panel_GH50;


        /// <summary>
        /// Declared one per type like the rest, so adding a new panel type here means adding
        /// another field rather than extending a collection.
        /// </summary>
        public UC_Panel_GK70 Panel_GK70;
        public UC_Panel_GK80 Panel_GK80;
        public UC_Panel_GK40 Panel_GK40;
        public UC_Panel_GK50 Panel_GK50;
        public UC_Panel_GK60 Panel_GK60;
        public UC_Panel_GK30 Panel_GK30;
        public UC_Panel_GK50LP Panel_GK50LP;
        public UC_Panel_GK50ELITE Panel_GK50ELITE;
        public UC_Panel_GK50LP_TKL Panel_GK50LP_TKL;

        //1660 and B927 and 1650
        public UC_Panel_GK71 Panel_GK71;

        /// <summary>
        /// Remaining panel fields keep the same null-until-assigned rule.
        /// </summary>
        public UC_Panel_SSD Panel_SSD;
        public UC_Panel_ENESSD Panel_ENESSD;
        public UC_Panel_PCIESSD Panel_PCIESSD;
        public UC_Panel_Fan Panel_Fan;
        public UC_Panel_TORX_Fan Panel_TORX_Fan;
        public UC_Panel_FrozrXL Panel_FrozrXL;
        public UC_Panel_CPUCooler Panel_CPUCooler;
        public UC_Panel_Mousemat Panel_Mousemat;
        public UC_Panel_Earphone Panel_Earphone;
        public UC_Panel_EarphoneStand Panel_EarphoneStand;
        public UC_Panel_MPG27CQ_Back Panel_MPG27CQ_Back;
        public UC_Panel_MPG27CQ_Front Panel_MPG27CQ_Front;

        public UC_Panel_MPG34_Back Panel_MPG34_Back;
        public UC_Panel_MPG34_Front Panel_MPG34_Front;

        public UC_Panel_MEG38_Back Panel_MEG38_Back;
        public UC_Panel_MEG38_Front Panel_MEG38_Front;

        /// <summary>
        /// Each panel field is separate, so assigning one leaves all others unchanged.
        /// </summary>
        public UC_Panel_MAG27CQ_Back Panel_MAG27CQ_Back;

        public UC_Panel_MAG32_Back Panel_MAG32_Back;
        public UC_Panel_NXG25_Back Panel_NXG25_Back;
        public UC_Panel_NXG253_Back Panel_NXG253_Back;
        public UC_Panel_MAG272R_Back Panel_MAG272R_Back;
        public UC_Panel_MAG272CR_Back Panel_MAG272CR_Back;
        public UC_Panel_Creator32_Back Panel_Creator32_Back;
        public UC_Panel_MAG271R_Back Panel_MAG271R_Back;
        public UC_Panel_MAG301CR_Back Panel_MAG301CR_Back;
        public UC_Panel_MAG251RX_Back Panel_MAG251RX_Back;
        public UC_Panel_MAG270CR_Back Panel_MAG270CR_Back;
        public UC_Panel_MAG271VCR_Back Panel_MAG271VCR_Back;
        public UC_Panel_MPG343CQR_Back Panel_MPG343CQR_Back;
        public UC_Panel_MPG321QRF_Back Panel_MPG321QRF_Back;
        public UC_Panel_MAG275R_Back Panel_MAG275R_Back;
        public UC_Panel_AG321CR_Back Panel_AG321CR_Back;
        public UC_Panel_MPG273CQR_Back Panel_MPG273CQR_Back;


        /// <summary>
        /// Panel fields again, including a test panel, all null at start.
        /// </summary>
        public UC_Panel_905D Panel_905D;
        public UC_Panel_USBDevice Panel_USBDevice;
        public UC_Panel_Coreliquid Panel_Coreliquid;
        public UC_Panel_Test Panel_Test;

        //Sync add
        public UC_Panel_Sync0 Panel_Sync0;
        /// <summary>
        /// Sync panel fields numbered 0 to 11 are separate fields, not an array. They cannot be
        /// indexed by number, and each must be referred to by its own name.
        /// </summary>
        public UC_Panel_Sync1 Panel_Sync1;
        public UC_Panel_Sync2 Panel_Sync2;
        public UC_Panel_Sync3 Panel_Sync3;
        public UC_Panel_Sync4 Panel_Sync4;
        public UC_Panel_Sync5 Panel_Sync5;
        public UC_Panel_Sync6 Panel_Sync6;
        public UC_Panel_Sync7 Panel_Sync7;
        public UC_Panel_Sync8 Panel_Sync8;
        public UC_Panel_Sync9 Panel_Sync9;
        public UC_Panel_Sync10 Panel_Sync10;
        public UC_Panel_Sync11 Panel_Sync11;
        #endregion

        #region variable about gk50/gm50 PELRAVEL black
        /// <summary>
        /// Three monitor flags, false at start.
        /// </summary>
        private bool bGM50HW_Monitor;
        private bool bGM11HW_Monitor;
        private bool bGM30HW_Monitor;
        #endregion


        #region style variable
        /// <summary>
        /// Style paging matches device paging: both the total and the current page start at 0.
        /// </summary>
        private int TotalStylePages;
        private int CurrentStylePage;
        #endregion

        #region variable about enable switch
        /// <summary>
        /// Rect and Point are value types, so these fields can never be null. The default Rect sits
        /// at 0,0 with zero width and height, which is not Rect.Empty, so IsEmpty reports false
        /// before any assignment. Point starts at 0,0.
        /// </summary>
        private Rect Rect_Caret;
        private Point Point_Caret;
        #endregion

        /// <summary>
        /// Focus, shift and suspend flags, all false at start.
        /// </summary>
        private bool GetTextBoxFocus;
        private bool bShift;
        private bool bSuspend;
        #endregion
    }
}
