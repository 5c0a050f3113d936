/*
 * Drives a WPF panel that discovers lighting devices through a local HTTP SDK endpoint, lists them
 * as UserControl_AmbiDevice rows, connects the chosen one, then handles rotation and light-side
 * assignment. Button_Discover_Click polls device info once a second for up to 30 rounds. Clicking
 * a row sends a select request and starts HueConnect, NanoConnect or NanoCanvasConnect. These poll
 * a message code, show the matching HueMessages or NanoMessages entry and run a countdown thread
 * for codes 1 and 3. Registry-change watchers carry the same codes by another route. Background
 * work reaches controls only through the dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Threading;

namespace UC_Dynamic.UC_TabPages
{
    /// <summary>
    /// UC_Panel_AmbiConnect.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_AmbiConnect : UserControl
    {
        /// <summary>
        /// Same shape as EventArrivedEventHandler, so StartWatcher can wrap any matching handler
        /// and pick its watcher from the handler's method name.
        /// </summary>
        public delegate void Delegate_EventWatcher(object sender, EventArrivedEventArgs e);

        /// <summary>
        /// Current rotation in degrees, kept in 0..359 by the four rotate buttons and posted to the
        /// SDK as inanoleaf_rotation. All four buttons share it, so a 30-degree step on the panel
        /// carries over to the 90-degree canvas buttons: 30 plus one canvas counterclockwise step
        /// gives 120.
        /// </summary>
        private int degree = 0;
        /// <summary>
        /// Index of the light currently being assigned a side. The watchers, the L/R pollers and
        /// HueConnect's completion task all overwrite it, and Button_HueL/HueR send HueIndex - 1 as
        /// the dictionary key.
        /// </summary>
        private int HueIndex;
        /// <summary>
        /// The ThreadStart is kept and reused while non-null; the Thread is replaced on each start,
        /// because a Thread object can be started only once.
        /// </summary>
        private ThreadStart ThreadStart_TimerHueCountDown;
        private Thread Thread_TimerHueCountDown;
        private ThreadStart ThreadStart_TimerNanoCountDown;
        private Thread Thread_TimerNanoCountDown;
        /// <summary>
        /// Set only at the end of the constructor. The radio-button Checked handlers test it, so
        /// any Checked event raised while InitializeComponent is still running does nothing.
        /// </summary>
        private bool bInitial;
        /// <summary>
        /// Row the user last clicked, refreshed or deleted. The connect loops read it to show its
        /// refresh and delete buttons on success, or to uncheck it on failure.
        /// </summary>
        private UserControl_AmbiDevice selected_ucAD;
        /// <summary>
        /// Position in each list equals the SDK message code, so the constructor's Add order
        /// defines the mapping: 0 finish, 1 start discover, 2 find, 3 press, 4 connect fail, 5 not
        /// found.
        /// </summary>
        private List<string> HueMessages = new List<string>();
        private List<string> NanoMessages = new List<string>();
        /// <summary>
        /// Last message code that started a countdown. -1 until a connect begins, then reset to 0
        /// so the first 1 or 3 always differs and starts a timer. The countdown threads read it to
        /// decide what to show.
        /// </summary>
        private int iHueMsgIndex = -1;
        private int iNanoMsgIndex = -1;
        /// <summary>
        /// Substituted for {0} by string.Format in every NanoMessages text. It is taken from the
        /// clicked row's device_name label.
        /// </summary>
        private string Nanoleaf_Device_Name = "";
        /// <summary>
        /// Static, so every instance of this control shares the same three watchers. StartWatcher
        /// and StopWatcher are the only code that creates or disposes them.
        /// </summary>
        private static ManagementEventWatcher RegEvent_AmbientConnectHueMsg_Watcher = null;
        private static ManagementEventWatcher RegEvent_AmbientConnectNanoMsg_Watcher = null;
        private static ManagementEventWatcher RegEvent_AmbientResponse_Watcher = null;
        /// <summary>
        /// Relative key under HKEY_LOCAL_MACHINE that the watchers and, through MainData, the LED
        /// values are built on.
        /// </summary>
        static string Project_Name = @"One Dragon Center\Component\Mystic_Light";
        /// <summary>
        /// On a 64-bit OS the path goes through Wow6432Node, the registry view used by 32-bit
        /// programs; otherwise it sits directly under SOFTWARE. StartWatcher appends \LED and
        /// doubles the backslashes for WQL.
        /// </summary>
        public static string PELRAVEL_Project_Path
        {
            get
            {
                if (Environment.Is64BitOperatingSystem == true)
                {//64位系統
                    return @"SOFTWARE\Wow6432Node\PELRAVEL\" + Project_Name;
                }
                else
                {//32位系統
                    return @"SOFTWARE\PELRAVEL\" + Project_Name;
                }
            }
        }

        /// <summary>
        /// 1 selects the hueinfos branch of discovery and 2 the nanoleafinfos branch. The same
        /// number is posted as the isstart_discover value. RdbHue_Checked and RdbNano_Checked
        /// switch it.
        /// </summary>
        int DeviceType = 2;
        public UC_Panel_AmbiConnect()
        {
            // The message lists are filled after InitializeComponent because TryFindResource
            // searches this element's resources and its ancestors. A missing key yields null but
            // still occupies its slot, so later codes keep their positions.
            InitializeComponent();
            HueMessages.Add(TryFindResource("StringAmbientSentenceConnectFinishHue") as string);
            HueMessages.Add(TryFindResource("StringAmbientSentenceStartDiscoverHue") as string);
            HueMessages.Add(TryFindResource("StringAmbientSentenceFindHue") as string);
            HueMessages.Add(TryFindResource("StringAmbientSentencePressHue") as string);
            HueMessages.Add(TryFindResource("StringAmbientSentenceConnectFailHue") as string);
            HueMessages.Add(TryFindResource("StringAmbientSentenceNotFindHue") as string);
            NanoMessages.Add(TryFindResource("StringAmbientSentenceConnectFinishNano") as string);
            NanoMessages.Add(TryFindResource("StringAmbientSentenceStartDiscoverNano") as string);
            NanoMessages.Add(TryFindResource("StringAmbientSentenceFindNano") as string);
            NanoMessages.Add(TryFindResource("StringAmbientSentencePressNano") as string);
            NanoMessages.Add(TryFindResource("StringAmbientSentenceConnectFailNano") as string);
            NanoMessages.Add(TryFindResource("StringAmbientSentenceNotFindNano") as string);
            // From here on the radio handlers are allowed to reset the list and canvases.
            bInitial = true;
        }

        /// <summary>
        /// Aborts whichever countdown threads are running and nulls both fields, so the next
        /// connect builds fresh ones. The registry watchers are separate and are stopped only
        /// through StopWatcher.
        /// </summary>
        public void Release()
        {
            // 關閉Hue Count Down TimerThread
            if (Thread_TimerHueCountDown != null)
            {
                Thread_TimerHueCountDown.Abort();
                ThreadStart_TimerHueCountDown = null;
                Thread_TimerHueCountDown = null;
            }
            // 關閉Nano Count Down TimerThread
            if (Thread_TimerNanoCountDown != null)
            {
                Thread_TimerNanoCountDown.Abort();
                ThreadStart_TimerNanoCountDown = null;
                Thread_TimerNanoCountDown = null;
            }
        }
        /// <summary>
        /// Locks rotation and side buttons until a connect reports code 0, then reads the stored
        /// rotation from the SDK and applies it to the Nano image.
        /// </summary>
        public void initial()
        {
            Button_Counterclockwise.IsEnabled = false;
            Button_Clockwise.IsEnabled = false;
            Button_HueL.IsEnabled = false;
            Button_HueR.IsEnabled = false;
            string sCommandInfo = WebClient.WebRequestGet("http://localhost:1462/sdk/command", 200);
            // An empty string means the GET returned nothing, so the image keeps its current
            // transform.
            if(sCommandInfo!="")
            {
                CommandSDK cmd = MainData.ambi_window.JavaScriptDeserialize<CommandSDK>(sCommandInfo);
                // Uses the same 360 - angle formula as Button_Clockwise_Click. A stored rotation
                // of 90 gives a 270-degree render angle, the same pose as -90.
                RotateTransform rotatetrans = new RotateTransform(360 - cmd.inanoleaf_rotation);
                Nano.RenderTransformOrigin = new Point(0.5, 0.5);
                Nano.RenderTransform = rotatetrans;
            }

        }

        #region---Event Watcher Function---
        /// <summary>
        /// Runs on a WMI thread whenever the Ambi_ConnectHueGet value changes. It reads the code,
        /// empties the value and shows HueMessages[code] on the UI thread. Code 0 unlocks the side
        /// buttons and asks for light 0 to be displayed.
        /// </summary>
        public void RegEvent_AmbientConnectHueMsgWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            string strReg = MainData.GetRegKey("LED", "Ambi_ConnectHueGet");
            if (!String.IsNullOrEmpty(strReg))
            {
                // Emptying the value is itself a value change and raises this event again. That
                // second call reads an empty string and stops at the IsNullOrEmpty test. The same
                // code can also be written again later and still be noticed.
                MainData.SetRegKey("LED", "Ambi_ConnectHueGet", "", Microsoft.Win32.RegistryValueKind.String);
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    TextBlock_HueMsg.Inlines.Clear();
                    // The code is parsed inside the dispatcher callback. A non-numeric value
                    // throws FormatException there, and a number outside 0..5 throws
                    // ArgumentOutOfRangeException on the list index.
                    TextBlock_HueMsg.Inlines.Add(new Run(HueMessages[Convert.ToInt32(strReg)]));
                    // 當Connect完成時，Auto跳到第一個燈炮調整設定 
                    if (Convert.ToInt32(strReg) == 0)
                    {
                        HueIndex = 0;
                        Button_HueL.IsEnabled = true;
                        Button_HueR.IsEnabled = true;
                        // Queued behind the current callback, so the "Set Light 1 L or R" prompt
                        // (HueIndex 0 plus one) replaces the finish message just written.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            TextBlock_HueMsg.Inlines.Clear();
                            TextBlock_HueMsg.Inlines.Add(new Run("Set Light " + (HueIndex + 1).ToString() + " L or R"));
                        }));
                        // Writes "SetDisplayHueLight,0" into Ambi_request, a comma-separated
                        // command and argument, the same format that Ambi_response is parsed in.
                        MainData.SetRegKey("LED", "Ambi_request", "SetDisplayHueLight" + "," + (HueIndex).ToString(), Microsoft.Win32.RegistryValueKind.String);
                    }
                }));

            }
        }

        /// <summary>
        /// Same consume-and-clear pattern as the Hue watcher, for Ambi_ConnectNanoGet. The text
        /// goes into TextBlock_NanoMsg without string.Format, so a {0} in the template is shown as
        /// written. Code 0 unlocks the rotate buttons.
        /// </summary>
        public void RegEvent_AmbientConnectNanoMsgWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            string strReg = MainData.GetRegKey("LED", "Ambi_ConnectNanoGet");
            if (!String.IsNullOrEmpty(strReg))
            {
                MainData.SetRegKey("LED", "Ambi_ConnectNanoGet", "", Microsoft.Win32.RegistryValueKind.String);
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    TextBlock_NanoMsg.Inlines.Clear();
                    TextBlock_NanoMsg.Inlines.Add(new Run(NanoMessages[Convert.ToInt32(strReg)]));
                    // 當Connect完成才能旋轉圖片
                    if (Convert.ToInt32(strReg) == 0)
                    {
                        Button_Counterclockwise.IsEnabled = true;
                        Button_Clockwise.IsEnabled = true;
                    }
                }));
            }
        }

        /// <summary>
        /// Handles replies in "command,argument" form from Ambi_response. For "SetHueLightLR,2" it
        /// prompts "Set Light 3 L or R", writes "SetDisplayHueLight,2" back to Ambi_request and
        /// increments HueIndex. An argument of -1 ends the assignment.
        /// </summary>
        public void RegEvent_AmbientResponseWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            string strReg = MainData.GetRegKey("LED", "Ambi_response");
            if (!String.IsNullOrEmpty(strReg))
            {
                MainData.SetRegKey("LED", "Ambi_response", "", Microsoft.Win32.RegistryValueKind.String);
                // Split returns at least one element, so sArg[0] exists. A value with no comma has
                // no sArg[1], and reading it throws.
                string[] sArg = strReg.Split(',');
                if (sArg.Count() > 0)
                {
                    switch (sArg[0])
                    {
                        case "SetHueLightLR":
                            // The UI callback parses sArg[1] again when it runs; sArg is a local
                            // array, so it still holds this event's values.
                            if (Convert.ToInt32(sArg[1]) != -1)
                            {
                                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    TextBlock_HueMsg.Inlines.Clear();
                                    TextBlock_HueMsg.Inlines.Add(new Run("Set Light " + (Convert.ToInt32(sArg[1]) + 1).ToString() + " L or R"));
                                }));
                                MainData.SetRegKey("LED", "Ambi_request", "SetDisplayHueLight" + "," + (sArg[1]).ToString(), Microsoft.Win32.RegistryValueKind.String);
                                HueIndex++;
                            }
                            else
                                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    TextBlock_HueMsg.Inlines.Clear();
                                    TextBlock_HueMsg.Inlines.Add(new Run("Lights setting finished."));
                                }));
                            break;
                    }
                }
            }
        }
        #endregion
        #region---Button Event Function---
        /// <summary>
        /// Chooses the watcher by substring of the handler's method description, stops any existing
        /// watcher of that kind, then creates and starts a new one. A handler matching none of the
        /// three names starts nothing. Callbacks arrive on a WMI thread, which is why every handler
        /// goes through the dispatcher.
        /// </summary>
        public static void StartWatcher(Delegate_EventWatcher In_CallbackFun)
        {
            // MethodInfo.ToString gives a signature such as "Void
            // RegEvent_AmbientResponseWatcher_EventArrived(System.Object,
            // System.Management.EventArrivedEventArgs)". The IndexOf tests below look for the name
            // inside it.
            string MethodName = Convert.ToString(In_CallbackFun.Method);
            // Calling StopWatcher first lets StartWatcher be called repeatedly: the old watcher is
            // stopped and disposed before its static field is overwritten.
            StopWatcher(MethodName);
            if (MethodName.IndexOf("RegEvent_AmbientConnectHueMsgWatcher") > -1)
            {
                // The backslashes in KeyPath are doubled because WQL string literals treat a
                // backslash as an escape. For example, SOFTWARE\PELRAVEL\... becomes
                // SOFTWARE\\PELRAVEL\\... in the query.
                RegEvent_AmbientConnectHueMsg_Watcher = new ManagementEventWatcher(new WqlEventQuery("SELECT * FROM RegistryValueChangeEvent WHERE Hive = 'HKEY_LOCAL_MACHINE' AND KeyPath = '" + (PELRAVEL_Project_Path + @"\LED").Replace(@"\", @"\\") + "' AND ValueName = 'Ambi_ConnectHueGet'"));
                // The delegate is wrapped as an EventArrivedEventHandler; the two signatures
                // match, so the callback receives the watcher as sender.
                RegEvent_AmbientConnectHueMsg_Watcher.EventArrived += new EventArrivedEventHandler(In_CallbackFun);
                RegEvent_AmbientConnectHueMsg_Watcher.Start();
            }
            else if (MethodName.IndexOf("RegEvent_AmbientConnectNanoMsgWatcher") > -1)
            {
                // Same query on the same key, filtered to the Ambi_ConnectNanoGet value.
                RegEvent_AmbientConnectNanoMsg_Watcher = new ManagementEventWatcher(new WqlEventQuery("SELECT * FROM RegistryValueChangeEvent WHERE Hive = 'HKEY_LOCAL_MACHINE' AND KeyPath = '" + (PELRAVEL_Project_Path + @"\LED").Replace(@"\", @"\\") + "' AND ValueName = 'Ambi_ConnectNanoGet'"));
                RegEvent_AmbientConnectNanoMsg_Watcher.EventArrived += new EventArrivedEventHandler(In_CallbackFun);
                RegEvent_AmbientConnectNanoMsg_Watcher.Start();
            }
            else if (MethodName.IndexOf("RegEvent_AmbientResponseWatcher") > -1)
            {
                // Same query on the same key, filtered to the Ambi_response value.
                RegEvent_AmbientResponse_Watcher = new ManagementEventWatcher(new WqlEventQuery("SELECT * FROM RegistryValueChangeEvent WHERE Hive = 'HKEY_LOCAL_MACHINE' AND KeyPath = '" + (PELRAVEL_Project_Path + @"\LED").Replace(@"\", @"\\") + "' AND ValueName = 'Ambi_response'"));
                RegEvent_AmbientResponse_Watcher.EventArrived += new EventArrivedEventHandler(In_CallbackFun);
                RegEvent_AmbientResponse_Watcher.Start();
            }
        }

        /// <summary>
        /// Uses the same substring matching as StartWatcher, so passing Convert.ToString of the
        /// handler's Method stops the right watcher. If that watcher was never started the null
        /// test makes the call a no-op. Stop, Dispose, then null leaves the field ready for the
        /// next start.
        /// </summary>
        public static void StopWatcher(string MethodName)
        {
            if (MethodName.IndexOf("RegEvent_AmbientConnectHueMsgWatcher") > -1)
            {
                if (RegEvent_AmbientConnectHueMsg_Watcher != null)
                {
                    RegEvent_AmbientConnectHueMsg_Watcher.Stop();
                    RegEvent_AmbientConnectHueMsg_Watcher.Dispose();
                    RegEvent_AmbientConnectHueMsg_Watcher = null;
                }
            }
            else if (MethodName.IndexOf("RegEvent_AmbientConnectNanoMsgWatcher") > -1)
            {
                if (RegEvent_AmbientConnectNanoMsg_Watcher != null)
                {
                    RegEvent_AmbientConnectNanoMsg_Watcher.Stop();
                    RegEvent_AmbientConnectNanoMsg_Watcher.Dispose();
                    RegEvent_AmbientConnectNanoMsg_Watcher = null;
                }
            }
            else if (MethodName.IndexOf("RegEvent_AmbientResponseWatcher") > -1)
            {
                if (RegEvent_AmbientResponse_Watcher != null)
                {
                    RegEvent_AmbientResponse_Watcher.Stop();
                    RegEvent_AmbientResponse_Watcher.Dispose();
                    RegEvent_AmbientResponse_Watcher = null;
                }
            }
        }
        #endregion
        #region---UI Button Function---
        /// <summary>
        /// Steps the panel 30 degrees counterclockwise. 330 + 30 reaches 360 and wraps to 0. WPF
        /// treats positive angles as clockwise, so -degree turns the image the other way: degree 60
        /// renders as -60. The new value is posted to the SDK.
        /// </summary>
        private void Button_Counterclockwise_Click(object sender, RoutedEventArgs e)
        {
            degree += 30;
            if (degree >= 360)
                degree = 0;
            // 可經由此方式改變Direction
            RotateTransform rotatetrans = new RotateTransform(-degree);
            Nano.RenderTransformOrigin = new Point(0.5, 0.5);
            Nano.RenderTransform = rotatetrans;
            WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"inanoleaf_rotation\":" + degree.ToString() + "}");
        }

        /// <summary>
        /// Steps 30 degrees back. 0 - 30 wraps to 330, which renders as 360 - 330 = 30, a 30-degree
        /// clockwise turn. 360 - degree and -degree give the same pose, so both buttons agree on
        /// the meaning of degree.
        /// </summary>
        private void Button_Clockwise_Click(object sender, RoutedEventArgs e)
        {
            degree -= 30;
            if (degree < 0)
                degree += 360;
            // 可經由此方式改變Direction
            RotateTransform rotatetrans = new RotateTransform(360 - degree);
            Nano.RenderTransformOrigin = new Point(0.5, 0.5);
            Nano.RenderTransform = rotatetrans;
            WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"inanoleaf_rotation\":" + degree.ToString() + "}");
        }

        /// <summary>
        /// Same as the panel buttons but in 90-degree steps on NanoCanvas. From 270, +90 reaches
        /// 360 and wraps to 0. The rotation key posted is the same one the panel buttons use.
        /// </summary>
        private void Button_CanvasCounterclockwise_Click(object sender, RoutedEventArgs e)
        {
            degree += 90;
            if (degree >= 360)
                degree = 0;
            // 可經由此方式改變Direction
            RotateTransform rotatetrans = new RotateTransform(-degree);
            NanoCanvas.RenderTransformOrigin = new Point(0.5, 0.5);
            NanoCanvas.RenderTransform = rotatetrans;
            WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"inanoleaf_rotation\":" + degree.ToString() + "}");
        }

        /// <summary>
        /// 90-degree clockwise step for the canvas. From 0 it goes to 270 and renders at 360 - 270
        /// = 90.
        /// </summary>
        private void Button_CanvasClockwise_Click(object sender, RoutedEventArgs e)
        {
            degree -= 90;
            if (degree < 0)
                degree += 360;
            // 可經由此方式改變Direction
            RotateTransform rotatetrans = new RotateTransform(360 - degree);
            NanoCanvas.RenderTransformOrigin = new Point(0.5, 0.5);
            NanoCanvas.RenderTransform = rotatetrans;
            WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"inanoleaf_rotation\":" + degree.ToString() + "}");
        }

        /// <summary>
        /// Posts side 0 for the light keyed HueIndex - 1: with HueIndex 2 the body is
        /// {"dicphilips_select_side":{"1":0}}. A background task then polls every 500 ms until the
        /// SDK's select index changes. 0 means all lights are done and locks the buttons; any other
        /// new value becomes HueIndex and is prompted.
        /// </summary>
        private void Button_HueL_Click(object sender, RoutedEventArgs e)
        {
            WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"dicphilips_select_side\":{\"" + (HueIndex - 1).ToString() + "\":0}}");
            Task.Factory.StartNew(() =>
            {
                // This loop has no round limit; it keeps polling while the SDK reports the same
                // index as HueIndex.
                while (true)
                {
                    // 取得SDK情報
                    string sCommand = WebClient.WebRequestGet("http://localhost:1462/sdk/command", 200);
                    CommandSDK cmd = MainData.ambi_window.JavaScriptDeserialize<CommandSDK>(sCommand);
                    if (cmd.iphilips_select_index == 0)
                    {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            TextBlock_HueMsg.Inlines.Clear();
                            TextBlock_HueMsg.Inlines.Add(new Run("Lights setting finished."));
                            Button_HueL.IsEnabled = false;
                            Button_HueR.IsEnabled = false;
                        }));
                        break;
                    }
                    else if (cmd.iphilips_select_index != HueIndex)
                    {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // HueIndex is updated on the UI thread; the loop breaks right after
                            // queueing this, so it never compares against the stale value.
                            HueIndex = cmd.iphilips_select_index;
                            TextBlock_HueMsg.Inlines.Clear();
                            // Unlike the watcher prompts, the index is shown without adding one,
                            // so select index 2 reads "Set Light 2".
                            TextBlock_HueMsg.Inlines.Add(new Run("Set Light " + (cmd.iphilips_select_index).ToString() + " L or R"));
                        }));
                        break;
                    }
                    else
                        Thread.Sleep(500);
                }
            });
        }

        /// <summary>
        /// Same as Button_HueL_Click but posts side 1 for the light keyed HueIndex - 1, then waits
        /// the same way for the SDK's select index to move.
        /// </summary>
        private void Button_HueR_Click(object sender, RoutedEventArgs e)
        {
            WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"dicphilips_select_side\":{\"" + (HueIndex - 1).ToString() + "\":1}}");
            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    // 取得SDK情報
                    string sCommand = WebClient.WebRequestGet("http://localhost:1462/sdk/command", 200);
                    CommandSDK cmd = MainData.ambi_window.JavaScriptDeserialize<CommandSDK>(sCommand);
                    if (cmd.iphilips_select_index == 0)
                    {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            TextBlock_HueMsg.Inlines.Clear();
                            TextBlock_HueMsg.Inlines.Add(new Run("Lights setting finished."));
                            Button_HueL.IsEnabled = false;
                            Button_HueR.IsEnabled = false;
                        }));
                        break;
                    }
                    else if (cmd.iphilips_select_index != HueIndex)
                    {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            HueIndex = cmd.iphilips_select_index;
                            TextBlock_HueMsg.Inlines.Clear();
                            TextBlock_HueMsg.Inlines.Add(new Run("Set Light " + (cmd.iphilips_select_index).ToString() + " L or R"));
                        }));
                        break;
                    }
                    else
                        Thread.Sleep(500);
                }
            });
        }

        private void Button_NanoConnect_Click(object sender, RoutedEventArgs e)
        {
            
        }
        /// <summary>
        /// Starts a connect and polls the SDK once a second on a background task. Codes 1 and 3
        /// restart the countdown only when the code changes, other codes stop it, and 0, 4 and 5
        /// end the loop. For 4 and 5 the row is unchecked, so clicking it again reconnects.
        /// </summary>
        public void NanoConnect()
        {
            TextBlock_NanoMsg.Inlines.Clear();
            TextBlock_NanoMsg.Inlines.Add(new Run("Start connecting..."));
            WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"isstart_nanoleaf_connect\":true}");
            // Reset to 0 so that a first reported code of 1 or 3 differs from it and starts a
            // countdown.
            iNanoMsgIndex = 0;
            Task.Factory.StartNew(() =>
            {
                // The first poll comes 100 ms after the start request is posted.
                Thread.Sleep(100);
                while (true)
                {
                    // 取得SDK情報
                    string sCommand = WebClient.WebRequestGet("http://localhost:1462/sdk/command", 200);
                    CommandSDK cmd = MainData.ambi_window.JavaScriptDeserialize<CommandSDK>(sCommand);

                    // All control updates for this poll are queued here. The terminal check below
                    // runs on the polling thread without waiting for this callback.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Codes outside 0..NanoMessages.Count-1 skip every UI change, but the
                        // terminal test after this callback still sees the raw code.
                        if (cmd.inanoleaf_connect_message > -1 && cmd.inanoleaf_connect_message < NanoMessages.Count)
                        {
                            // 2020/5/10
                            // 只有在(1)連線中與(3)請按下nanoleaf button時才跑count down Timer
                            if(cmd.inanoleaf_connect_message == 1 || cmd.inanoleaf_connect_message == 3)
                            {
                                // 當不同狀態才會重新TimerThread
                                if (cmd.inanoleaf_connect_message != iNanoMsgIndex)
                                {
                                    // 每當有訊息結果便把TimerThread停止，避免都收到以通知訊息卻繼續跑CountDown
                                    if (Thread_TimerNanoCountDown != null)
                                    {
                                        Thread_TimerNanoCountDown.Abort();
                                        ThreadStart_TimerNanoCountDown = null;
                                        Thread_TimerNanoCountDown = null;
                                    }
                                    iNanoMsgIndex = cmd.inanoleaf_connect_message;
                                    TextBlock_NanoMsg.Inlines.Clear();
                                    // string.Format puts Nanoleaf_Device_Name in place of {0}; a
                                    // template without a placeholder is shown unchanged.
                                    TextBlock_NanoMsg.Inlines.Add(new Run(string.Format(NanoMessages[cmd.inanoleaf_connect_message], Nanoleaf_Device_Name)));
                                    // 啟動TimerThread
                                    // 產生CountDown的TimerThread
                                    if (ThreadStart_TimerNanoCountDown == null)
                                        ThreadStart_TimerNanoCountDown = new ThreadStart(TimerNanoCountDown);
                                    // A fresh Thread each time, because an aborted or finished
                                    // Thread cannot be started again.
                                    Thread_TimerNanoCountDown = new Thread(ThreadStart_TimerNanoCountDown);
                                    Thread_TimerNanoCountDown.Start();
                                }
                            }
                            else
                            {
                                // 每當有訊息結果便把TimerThread停止，避免都收到以通知訊息卻繼續跑CountDown
                                if (Thread_TimerNanoCountDown != null)
                                {
                                    Thread_TimerNanoCountDown.Abort();
                                    ThreadStart_TimerNanoCountDown = null;
                                    Thread_TimerNanoCountDown = null;
                                }
                                // Any code other than 1 or 3 ends a running countdown first, so a
                                // stale "(n)" suffix does not overwrite this message a second
                                // later.
                                TextBlock_NanoMsg.Inlines.Clear();
                                TextBlock_NanoMsg.Inlines.Add(new Run(string.Format(NanoMessages[cmd.inanoleaf_connect_message], Nanoleaf_Device_Name)));
                            }

                            // Success unlocks the rotate buttons, shows refresh and delete on the
                            // selected row and re-enables the controls that SetUIDisable(false)
                            // locked when the connect began.
                            if (cmd.inanoleaf_connect_message == 0)
                            {
                                Button_Counterclockwise.IsEnabled = true;
                                Button_Clockwise.IsEnabled = true;
                                // 2020/5/4
                                // 因為Nano無Scene，所以改為Refresh
                                if (selected_ucAD != null)
                                {
                                    selected_ucAD.btnRefresh.Visibility = Visibility.Visible;
                                    selected_ucAD.btnDelete.Visibility = Visibility.Visible;
                                }
                                SetUIDisable(true);
                            }
                        }
                    }));
                    // 0 is success, 4 connect failure and 5 not found, the same codes the
                    // countdown shows when it runs out. Codes 1, 2 and 3 keep the loop polling.
                    if (cmd.inanoleaf_connect_message == 0 || cmd.inanoleaf_connect_message == 4 || cmd.inanoleaf_connect_message == 5)
                    {
                        // Stop count down timer or Complete reset timer
                        if (Thread_TimerNanoCountDown != null)
                        {
                            Thread_TimerNanoCountDown.Abort();
                            ThreadStart_TimerNanoCountDown = null;
                            Thread_TimerNanoCountDown = null;
                        }
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // 30 is the value the countdown ends on, so the bar shows complete.
                            Progress_Nano.Value = 30;
                            SetUIDisable(true);
                            // Unchecking matters because UcAD_MouseLeftButtonUp reconnects only
                            // rows whose IsChecked is false.
                            if (cmd.inanoleaf_connect_message != 0)
                            {
                                // 如果不是Complete情況
                                selected_ucAD.IsChecked = false;
                                selected_ucAD.SetCheckedState(false);
                            }
                        }));
                        break;
                    }
                    else
                        Thread.Sleep(1000);
                }
            });
        }

        /// <summary>
        /// Same flow as NanoConnect, writing to TextBlock_NanoCanvasMsg and Progress_NanoCanvas. It
        /// shares iNanoMsgIndex and the Nano countdown thread. TimerNanoCountDown moves both
        /// progress bars but writes its ticking text only to TextBlock_NanoMsg.
        /// </summary>
        public void NanoCanvasConnect()
        {
            TextBlock_NanoCanvasMsg.Inlines.Clear();
            TextBlock_NanoCanvasMsg.Inlines.Add(new Run("Start connecting..."));
            WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"isstart_nanoleaf_connect\":true}");
            iNanoMsgIndex = 0;
            Task.Factory.StartNew(() =>
            {
                Thread.Sleep(100);
                while (true)
                {
                    // 取得SDK情報
                    string sCommand = WebClient.WebRequestGet("http://localhost:1462/sdk/command", 200);
                    CommandSDK cmd = MainData.ambi_window.JavaScriptDeserialize<CommandSDK>(sCommand);

                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Same range gate as in NanoConnect: only codes 0..5 update the canvas
                        // text.
                        if (cmd.inanoleaf_connect_message > -1 && cmd.inanoleaf_connect_message < NanoMessages.Count)
                        {
                            // 2020/5/10
                            // 只有在(1)連線中與(3)請按下nanoleaf button時才跑count down Timer
                            if (cmd.inanoleaf_connect_message == 1 || cmd.inanoleaf_connect_message == 3)
                            {
                                // 當不同狀態才會重新TimerThread
                                if (cmd.inanoleaf_connect_message != iNanoMsgIndex)
                                {
                                    // 每當有訊息結果便把TimerThread停止，避免都收到以通知訊息卻繼續跑CountDown
                                    if (Thread_TimerNanoCountDown != null)
                                    {
                                        Thread_TimerNanoCountDown.Abort();
                                        ThreadStart_TimerNanoCountDown = null;
                                        Thread_TimerNanoCountDown = null;
                                    }
                                    iNanoMsgIndex = cmd.inanoleaf_connect_message;
                                    TextBlock_NanoCanvasMsg.Inlines.Clear();
                                    TextBlock_NanoCanvasMsg.Inlines.Add(new Run(string.Format(NanoMessages[cmd.inanoleaf_connect_message], Nanoleaf_Device_Name)));
                                    // 啟動TimerThread
                                    // 產生CountDown的TimerThread
                                    if (ThreadStart_TimerNanoCountDown == null)
                                        ThreadStart_TimerNanoCountDown = new ThreadStart(TimerNanoCountDown);
                                    Thread_TimerNanoCountDown = new Thread(ThreadStart_TimerNanoCountDown);
                                    Thread_TimerNanoCountDown.Start();
                                }
                            }
                            else
                            {
                                // 每當有訊息結果便把TimerThread停止，避免都收到以通知訊息卻繼續跑CountDown
                                if (Thread_TimerNanoCountDown != null)
                                {
                                    Thread_TimerNanoCountDown.Abort();
                                    ThreadStart_TimerNanoCountDown = null;
                                    Thread_TimerNanoCountDown = null;
                                }
                                TextBlock_NanoCanvasMsg.Inlines.Clear();
                                TextBlock_NanoCanvasMsg.Inlines.Add(new Run(string.Format(NanoMessages[cmd.inanoleaf_connect_message], Nanoleaf_Device_Name)));
                            }

                            if (cmd.inanoleaf_connect_message == 0)
                            {
                                Button_Counterclockwise.IsEnabled = true;
                                Button_Clockwise.IsEnabled = true;
                                // 2020/5/4
                                // 因為Nano無Scene，所以改為Refresh
                                if (selected_ucAD != null)
                                {
                                    selected_ucAD.btnRefresh.Visibility = Visibility.Visible;
                                    selected_ucAD.btnDelete.Visibility = Visibility.Visible;
                                }
                                SetUIDisable(true);
                            }
                        }
                    }));
                    // The same three terminal codes as NanoConnect; only the progress bar differs.
                    if (cmd.inanoleaf_connect_message == 0 || cmd.inanoleaf_connect_message == 4 || cmd.inanoleaf_connect_message == 5)
                    {
                        // Stop count down timer or Complete reset timer
                        if (Thread_TimerNanoCountDown != null)
                        {
                            Thread_TimerNanoCountDown.Abort();
                            ThreadStart_TimerNanoCountDown = null;
                            Thread_TimerNanoCountDown = null;
                        }
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            Progress_NanoCanvas.Value = 30;
                            SetUIDisable(true);
                            if (cmd.inanoleaf_connect_message != 0)
                            {
                                // 如果不是Complete情況
                                selected_ucAD.IsChecked = false;
                                selected_ucAD.SetCheckedState(false);
                            }
                        }));
                        break;
                    }
                    else
                        Thread.Sleep(1000);
                }
            });
        }

        private void Button_HueConnect_Click(object sender, RoutedEventArgs e)
        {
        }
        
        /// <summary>
        /// Connect sequence for the HueConnect path. Messages are shown without string.Format.
        /// Codes 4 and 5 end with the row unchecked. Code 0 ends the loop after starting a second
        /// task that waits for the SDK to report the first light to assign.
        /// </summary>
        public void HueConnect()
        {
            TextBlock_HueMsg.Inlines.Clear();
            TextBlock_HueMsg.Inlines.Add(new Run("Start connecting..."));
            WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"isstart_philips_connect\":true}");
            iHueMsgIndex = 0;
            Task.Factory.StartNew(() =>
            {
                Thread.Sleep(100);
                while (true)
                {
                    // 取得SDK情報
                    string sCommand = WebClient.WebRequestGet("http://localhost:1462/sdk/command", 200);
                    CommandSDK cmd = MainData.ambi_window.JavaScriptDeserialize<CommandSDK>(sCommand);

                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Messages are used raw here because HueMessages texts are not formatted
                        // with a device name.
                        if (cmd.iphilips_connect_message > -1 && cmd.iphilips_connect_message < HueMessages.Count)
                        {
                            // 2020/5/10
                            // 只有在(1)連線中與(3)請按下huebridge button時才跑count down Timer
                            if (cmd.iphilips_connect_message == 1 || cmd.iphilips_connect_message == 3)
                            {
                                // 當不同狀態才會重新TimerThread
                                if (cmd.iphilips_connect_message != iHueMsgIndex)
                                {
                                    // 每當有訊息結果便把TimerThread停止，避免都收到以通知訊息卻繼續跑CountDown
                                    if (Thread_TimerHueCountDown != null)
                                    {
                                        Thread_TimerHueCountDown.Abort();
                                        ThreadStart_TimerHueCountDown = null;
                                        Thread_TimerHueCountDown = null;
                                    }
                                    iHueMsgIndex = cmd.iphilips_connect_message;
                                    TextBlock_HueMsg.Inlines.Clear();
                                    TextBlock_HueMsg.Inlines.Add(new Run(HueMessages[cmd.iphilips_connect_message]));
                                    // 啟動TimerThread
                                    // 產生CountDown的TimerThread
                                    if (ThreadStart_TimerHueCountDown == null)
                                        ThreadStart_TimerHueCountDown = new ThreadStart(TimerHueCountDown);
                                    Thread_TimerHueCountDown = new Thread(ThreadStart_TimerHueCountDown);
                                    Thread_TimerHueCountDown.Start();
                                }
                            }
                            else
                            {
                                // 每當有訊息結果便把TimerThread停止，避免都收到以通知訊息卻繼續跑CountDown
                                if (Thread_TimerHueCountDown != null)
                                {
                                    Thread_TimerHueCountDown.Abort();
                                    ThreadStart_TimerHueCountDown = null;
                                    Thread_TimerHueCountDown = null;
                                }
                                TextBlock_HueMsg.Inlines.Clear();
                                TextBlock_HueMsg.Inlines.Add(new Run(HueMessages[cmd.iphilips_connect_message]));
                            }

                            // 當Connect完成時，Auto跳到第一個燈炮調整設定 
                            if (cmd.iphilips_connect_message == 0)
                            {
                                // The side buttons unlock as soon as the connection completes,
                                // before the first light index has arrived from the inner task
                                // below.
                                Button_HueL.IsEnabled = true;
                                Button_HueR.IsEnabled = true;
                                // 2020/5/4
                                // 當完成連線時， 則設定之前若有save則顯示Scene
                                if (selected_ucAD != null)
                                {
                                    selected_ucAD.btnRefresh.Visibility = Visibility.Visible;
                                    selected_ucAD.btnDelete.Visibility = Visibility.Visible;
                                }
                                SetUIDisable(true);
                            }

                        }
                    }));
                    // Failure codes are checked before success. Unlike NanoConnect, 0 is handled
                    // in its own branch because it needs the follow-up poll.
                    if (cmd.iphilips_connect_message == 4 || cmd.iphilips_connect_message == 5)
                    {
                        // Stop count down timer or Complete reset timer
                        if (Thread_TimerHueCountDown != null)
                        {
                            Thread_TimerHueCountDown.Abort();
                            ThreadStart_TimerHueCountDown = null;
                            Thread_TimerHueCountDown = null;
                        }
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            Progress_Hue.Value = 30;
                            SetUIDisable(true);
                            selected_ucAD.IsChecked = false;
                            selected_ucAD.SetCheckedState(false);
                        }));
                        break;
                    }
                    else if (cmd.iphilips_connect_message == 0)
                    {
                        // 當燈炮設定完成時跳出
                        Task.Factory.StartNew(() =>
                        {
                            while (true)
                            {
                                // 取得SDK情報
                                sCommand = WebClient.WebRequestGet("http://localhost:1462/sdk/command", 200);
                                cmd = MainData.ambi_window.JavaScriptDeserialize<CommandSDK>(sCommand);
                                HueIndex = 0;
                                if (cmd.iphilips_select_index != HueIndex)
                                {
                                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        HueIndex = cmd.iphilips_select_index;
                                        TextBlock_HueMsg.Inlines.Clear();
                                        TextBlock_HueMsg.Inlines.Add(new Run("Set Light " + (cmd.iphilips_select_index).ToString() + " L or R"));
                                    }));
                                    break;
                                }
                                else
                                    Thread.Sleep(100);
                            }
                        });
                        // Stop count down timer or Complete reset timer
                        if (Thread_TimerHueCountDown != null)
                        {
                            Thread_TimerHueCountDown.Abort();
                            ThreadStart_TimerHueCountDown = null;
                            Thread_TimerHueCountDown = null;
                        }
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            Progress_Hue.Value = 30;
                            SetUIDisable(true);
                        }));
                        break;
                    }
                    else
                        Thread.Sleep(1000);
                }
            });
        }

        /// <summary>
        /// Cancel flag for the running discovery. Clicking a row or switching device type sets it.
        /// The discovery loop checks it before and after each one-second sleep, and its final block
        /// is skipped when it is set.
        /// </summary>
        bool bCancel;
        /// <summary>
        /// Posts a discover request for DeviceType, clears all three message blocks, then polls the
        /// matching info endpoint up to 30 times, one second apart. Each round adds rows for ids
        /// not yet listed, repositions rows already present and auto-checks the first connected
        /// device once. Unless cancelled, it ends with a full bar, the done label and the button
        /// re-enabled.
        /// </summary>
        private void Button_Discover_Click(object sender, RoutedEventArgs e)
        {
            Button_Discover.IsEnabled = false;
            // These locals are captured by the lambdas below. count is advanced on the task thread
            // and read by queued callbacks. selected_index persists across rounds, so
            // auto-selection happens at most once per discovery.
            int count = 0;
            int selected_index = -1;
            string request = "";
            bCancel = false;
            Progress_Discover.Value = 0;
            lblDiscoverState.Visibility = Visibility.Hidden;
            WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"isstart_discover\":" + DeviceType.ToString() + "}");
            TextBlock_HueMsg.Inlines.Clear();
            TextBlock_NanoMsg.Inlines.Clear();
            TextBlock_NanoCanvasMsg.Inlines.Clear();
            // 防止因為ScreenColor沒開啟而導致Sound需再一次關閉
            MainData.ambi_window.SetSoundOnOff(false);
            switch (DeviceType)
            {
                case 1:
                    Task.Factory.StartNew(() =>
                    {
                        while (count < 30)
                        {
                            if (bCancel)
                                break;
                            count++;
                            // The callback reads count when it runs, so the bar shows whatever
                            // round the loop has reached by then.
                            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                Progress_Discover.Value = count;
                            }));
                            Thread.Sleep(1000);
                            if (bCancel)
                                break;
                            // 取得SDK情報
                            request = WebClient.WebRequestGet("http://localhost:1462/sdk/command/hueinfos", 200);
                            // Starts empty so that an empty reply, or a deserialization error
                            // swallowed by the catch, leaves Count at 0 and the list untouched for
                            // this round.
                            Dictionary<string, HueInfo> infos = new Dictionary<string, HueInfo>();
                            if (request != "")
                            {
                                try
                                {
                                    infos = MainData.ambi_window.JavaScriptDeserialize<Dictionary<string, HueInfo>>(request);
                                }
                                catch { }
                                if (infos.Count > 0)
                                {
                                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        for (int i = 0; i < infos.Count; i++)
                                        {
                                            bool bAlready = false;
                                            // Rows are matched by id, so a device reported in
                                            // several rounds gets only one row.
                                            foreach (UserControl_AmbiDevice uc in this.Cv_Info_Conn_List.Children)
                                            {
                                                if (uc.Id == infos.ElementAt(i).Value.id)
                                                    bAlready = true;
                                            }
                                            if (!bAlready)
                                            {
                                                // 建立新的
                                                UserControl_AmbiDevice ucAD = new UserControl_AmbiDevice(i, infos.ElementAt(i).Value.id, UserControl_AmbiDevice.AmbiDeviceType.Hue, infos.ElementAt(i).Value.host_name, infos.ElementAt(i).Value.connection);
                                                ucAD.MouseLeftButtonUp += new MouseButtonEventHandler(this.UcAD_MouseLeftButtonUp);
                                                ucAD.btnRefresh.Visibility = infos.ElementAt(i).Value.save == true ? Visibility.Visible : Visibility.Hidden;
                                                ucAD.btnDelete.Visibility = infos.ElementAt(i).Value.save == true ? Visibility.Visible : Visibility.Hidden;
                                                ucAD.btnRefresh.Click += new RoutedEventHandler(this.BtnRefresh_Click);
                                                ucAD.btnDelete.Click += new RoutedEventHandler(this.BtnDelete_Click);
                                                this.Cv_Info_Conn_List.Children.Add(ucAD);
                                            }
                                            else
                                                (this.Cv_Info_Conn_List.Children[i] as UserControl_AmbiDevice).Margin = new Thickness(0, i * 174, 0, 0);
                                        }
                                        // The first entry whose connection flag is true is checked
                                        // and its position stored, which blocks this block in
                                        // later rounds.
                                        if (selected_index < 0)
                                        {
                                            for (int i = 0; i < infos.Count; i++)
                                            {
                                                if (infos.ElementAt(i).Value.connection)
                                                {
                                                    (this.Cv_Info_Conn_List.Children[i] as UserControl_AmbiDevice).IsChecked = true;
                                                    (this.Cv_Info_Conn_List.Children[i] as UserControl_AmbiDevice).SetCheckedState(true);
                                                    selected_index = i;
                                                    break;
                                                }
                                            }
                                        }
                                        // Each row takes 174 units of height: three devices give
                                        // 522.
                                        Cv_Info_Conn_List.Height = 174 * infos.Count;
                                    }));
                                }
                            }
                        }
                        // Runs once after the loop. A cancelled run skips it, leaving the bar and
                        // button as the cancelling handler set them.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            if (!bCancel)
                            {
                                Progress_Discover.Value = 30;
                                lblDiscoverState.Visibility = Visibility.Visible;
                                Button_Discover.IsEnabled = true;
                            }
                        }));
                    });
                    break;
                // Same loop as case 1 against nanoleafinfos. Each device's model decides whether
                // its row gets the panel or the canvas type.
                case 2:
                    Task.Factory.StartNew(() =>
                    {
                        while (count < 30)
                        {
                            if (bCancel)
                                break;
                            count++;
                            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                Progress_Discover.Value = count;
                            }));
                            Thread.Sleep(1000);
                            if (bCancel)
                                break;
                            // 取得SDK情報
                            request = WebClient.WebRequestGet("http://localhost:1462/sdk/command/nanoleafinfos", 200);
                            Dictionary<string, NanoleafInfo> infos = new Dictionary<string, NanoleafInfo>();
                            if (request != "")
                            {
                                try
                                {
                                    infos = MainData.ambi_window.JavaScriptDeserialize<Dictionary<string, NanoleafInfo>>(request);
                                }
                                catch { }
                                if (infos.Count > 0)
                                {
                                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        for (int i = 0; i < infos.Count; i++)
                                        {
                                            bool bAlready = false;
                                            foreach (UserControl_AmbiDevice uc in this.Cv_Info_Conn_List.Children)
                                            {
                                                if (uc.Id == infos.ElementAt(i).Value.id)
                                                    bAlready = true;
                                            }
                                            if (!bAlready)
                                            {
                                                // 建立新的
                                                UserControl_AmbiDevice ucAD = new UserControl_AmbiDevice(i, infos.ElementAt(i).Value.id, infos.ElementAt(i).Value.model == "NL22" ? UserControl_AmbiDevice.AmbiDeviceType.Nanoleaf : UserControl_AmbiDevice.AmbiDeviceType.Nanoleaf_Canvas, infos.ElementAt(i).Value.host_name, infos.ElementAt(i).Value.connection);
                                                ucAD.MouseLeftButtonUp += new MouseButtonEventHandler(this.UcAD_MouseLeftButtonUp);
                                                ucAD.btnRefresh.Visibility = infos.ElementAt(i).Value.save == true ? Visibility.Visible : Visibility.Hidden;
                                                ucAD.btnDelete.Visibility = infos.ElementAt(i).Value.save == true ? Visibility.Visible : Visibility.Hidden;
                                                ucAD.btnRefresh.Click += new RoutedEventHandler(this.BtnRefresh_Click);
                                                ucAD.btnDelete.Click += new RoutedEventHandler(this.BtnDelete_Click);
                                                this.Cv_Info_Conn_List.Children.Add(ucAD);
                                            }
                                            else
                                                (this.Cv_Info_Conn_List.Children[i] as UserControl_AmbiDevice).Margin = new Thickness(0, i * 174, 0, 0);
                                        }
                                        if (selected_index < 0)
                                        {
                                            for (int i = 0; i < infos.Count; i++)
                                            {
                                                if (infos.ElementAt(i).Value.connection)
                                                {
                                                    (this.Cv_Info_Conn_List.Children[i] as UserControl_AmbiDevice).IsChecked = true;
                                                    (this.Cv_Info_Conn_List.Children[i] as UserControl_AmbiDevice).SetCheckedState(true);
                                                    selected_index = i;
                                                    break;
                                                }
                                            }
                                        }
                                        Cv_Info_Conn_List.Height = 174 * infos.Count;
                                    }));
                                }
                            }
                        }
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            if (!bCancel)
                            {
                                Progress_Discover.Value = 30;
                                lblDiscoverState.Visibility = Visibility.Visible;
                                Button_Discover.IsEnabled = true;
                            }
                        }));
                    });
                    break;
            }
        }

        /// <summary>
        /// Locks the UI, posts a remove request for the clicked row and hides that type's settings
        /// canvas if the row was the selected one. It then waits a second, rebuilds the whole list
        /// of that type from a fresh info reply and unlocks. All of this runs on the UI thread.
        /// </summary>
        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            SetUIDisable(false);
            // The button's Tag holds the row position, used both to find the row among Children
            // and, through its index, as the SDK index.
            int clickIndex = Convert.ToInt32((sender as Button).Tag);
            string request = "";
            bool bLight = false;
            // Compared before selected_ucAD is overwritten on the next line; after that the test
            // could only ever match.
            if (selected_ucAD != null)
                if (clickIndex == selected_ucAD.index)
                    bLight = true;
            selected_ucAD = this.Cv_Info_Conn_List.Children[clickIndex] as UserControl_AmbiDevice;
            int ucIndex = selected_ucAD.index;
            switch (selected_ucAD.DeviceType)
            {
                case UserControl_AmbiDevice.AmbiDeviceType.Hue:
                    if (bLight == true)
                        canHue.Visibility = Visibility.Hidden;
                    WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"ihue_remove\":" + ucIndex.ToString() + "}");
                    break;
                case UserControl_AmbiDevice.AmbiDeviceType.Nanoleaf:
                    if (bLight == true)
                        canNano.Visibility = Visibility.Hidden;
                    WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"inanoleaf_remove\":" + ucIndex.ToString() + "}");
                    break;
                case UserControl_AmbiDevice.AmbiDeviceType.Nanoleaf_Canvas:
                    if (bLight == true)
                        canNanoCanvas.Visibility = Visibility.Hidden;
                    WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"inanoleaf_remove\":" + ucIndex.ToString() + "}");
                    break;
            }
            // The list is re-read one second after the remove request. The thread sleeps here, so
            // the window processes no input during that second.
            Thread.Sleep(1000);
            // Clearing removes the row from the panel, but selected_ucAD still holds it, so its
            // DeviceType can pick the refresh branch below.
            Cv_Info_Conn_List.Children.Clear();
            switch (selected_ucAD.DeviceType)
            {
                case UserControl_AmbiDevice.AmbiDeviceType.Hue:
                    request = WebClient.WebRequestGet("http://localhost:1462/sdk/command/hueinfos", 200);
                    Dictionary<string, HueInfo> hueinfos = new Dictionary<string, HueInfo>();
                    if (request != "")
                    {
                        try
                        {
                            hueinfos = MainData.ambi_window.JavaScriptDeserialize<Dictionary<string, HueInfo>>(request);
                        }
                        catch { }
                        if (hueinfos.Count > 0)
                        {
                            // With the list cleared no id check is needed; every entry gets a new
                            // row whose index matches its new position.
                            for (int i = 0; i < hueinfos.Count; i++)
                            {
                                // 建立新的
                                UserControl_AmbiDevice ucAD = new UserControl_AmbiDevice(i, hueinfos.ElementAt(i).Value.id, UserControl_AmbiDevice.AmbiDeviceType.Hue, hueinfos.ElementAt(i).Value.host_name, hueinfos.ElementAt(i).Value.connection);
                                ucAD.MouseLeftButtonUp += new MouseButtonEventHandler(this.UcAD_MouseLeftButtonUp);
                                ucAD.btnRefresh.Visibility = hueinfos.ElementAt(i).Value.save == true ? Visibility.Visible : Visibility.Hidden;
                                ucAD.btnDelete.Visibility = hueinfos.ElementAt(i).Value.save == true ? Visibility.Visible : Visibility.Hidden;
                                ucAD.btnRefresh.Click += new RoutedEventHandler(this.BtnRefresh_Click);
                                ucAD.btnDelete.Click += new RoutedEventHandler(this.BtnDelete_Click);
                                this.Cv_Info_Conn_List.Children.Add(ucAD);
                            }
                            Cv_Info_Conn_List.Height = 174 * hueinfos.Count;
                        }
                    }
                    break;
                case UserControl_AmbiDevice.AmbiDeviceType.Nanoleaf:
                // Both device types share one info endpoint, so deleting either rebuilds the full
                // list for both.
                case UserControl_AmbiDevice.AmbiDeviceType.Nanoleaf_Canvas:
                    request = WebClient.WebRequestGet("http://localhost:1462/sdk/command/nanoleafinfos", 200);
                    Dictionary<string, NanoleafInfo> nanoinfos = new Dictionary<string, NanoleafInfo>();
                    if (request != "")
                    {
                        try
                        {
                            nanoinfos = MainData.ambi_window.JavaScriptDeserialize<Dictionary<string, NanoleafInfo>>(request);
                        }
                        catch { }
                        if (nanoinfos.Count > 0)
                        {
                            for (int i = 0; i < nanoinfos.Count; i++)
                            {
                                // 建立新的
                                UserControl_AmbiDevice ucAD = new UserControl_AmbiDevice(i, nanoinfos.ElementAt(i).Value.id, nanoinfos.ElementAt(i).Value.model == "NL22" ? UserControl_AmbiDevice.AmbiDeviceType.Nanoleaf : UserControl_AmbiDevice.AmbiDeviceType.Nanoleaf_Canvas, nanoinfos.ElementAt(i).Value.host_name, nanoinfos.ElementAt(i).Value.connection);
                                ucAD.MouseLeftButtonUp += new MouseButtonEventHandler(this.UcAD_MouseLeftButtonUp);
                                ucAD.btnRefresh.Visibility = nanoinfos.ElementAt(i).Value.save == true ? Visibility.Visible : Visibility.Hidden;
                                ucAD.btnDelete.Visibility = nanoinfos.ElementAt(i).Value.save == true ? Visibility.Visible : Visibility.Hidden;
                                ucAD.btnRefresh.Click += new RoutedEventHandler(this.BtnRefresh_Click);
                                ucAD.btnDelete.Click += new RoutedEventHandler(this.BtnDelete_Click);
                                this.Cv_Info_Conn_List.Children.Add(ucAD);
                            }
                            Cv_Info_Conn_List.Height = 174 * nanoinfos.Count;
                        }
                    }
                    break;
            }
            // Cleared so a later delete does not compare against a row that no longer exists.
            selected_ucAD = null;
            SetUIDisable(true);
        }
        /// <summary>
        /// Locks the UI, makes the clicked row current and runs the row-click handler to show the
        /// matching canvas and cancel discovery. That handler also connects if the row is
        /// unchecked. The switch below then posts the select request and starts the connect
        /// sequence for the row's type in every case.
        /// </summary>
        private void BtnRefresh_Click(object sender, RoutedEventArgs e)
        {
            SetUIDisable(false);
            int clickIndex = Convert.ToInt32((sender as Button).Tag);
            selected_ucAD = this.Cv_Info_Conn_List.Children[clickIndex] as UserControl_AmbiDevice;
            UcAD_MouseLeftButtonUp(selected_ucAD, null);
            int ucIndex = selected_ucAD.index;
            switch (selected_ucAD.DeviceType)
            {
                case UserControl_AmbiDevice.AmbiDeviceType.Hue:
                    WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"ihue_select\":" + ucIndex.ToString() + "}");
                    HueConnect();
                    break;
                case UserControl_AmbiDevice.AmbiDeviceType.Nanoleaf:
                    // The name is stored before NanoConnect starts, because its messages format it
                    // into {0}.
                    Nanoleaf_Device_Name = selected_ucAD.device_name.Content.ToString();
                    WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"inanoleaf_select\":" + ucIndex.ToString() + "}");
                    NanoConnect();
                    break;
                case UserControl_AmbiDevice.AmbiDeviceType.Nanoleaf_Canvas:
                    Nanoleaf_Device_Name = selected_ucAD.device_name.Content.ToString();
                    WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"inanoleaf_select\":" + ucIndex.ToString() + "}");
                    NanoCanvasConnect();
                    break;
            }
        }
        /// <summary>
        /// Cancels any running discovery and makes the sender the current row. Shows only the
        /// canvas for its type, and connects only if the row is not yet checked. A second after,
        /// the discovery bar is set full, since the cancelled loop skips its own final update.
        /// </summary>
        private void UcAD_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            bCancel = true;
            int clickIndex = -1;
            // BtnRefresh_Click passes the row itself as sender and null event args; the args are
            // never read.
            selected_ucAD = sender as UserControl_AmbiDevice;
            clickIndex = selected_ucAD.index;
            switch (selected_ucAD.DeviceType)
            {
                case UserControl_AmbiDevice.AmbiDeviceType.Hue:
                    canNano.Visibility = Visibility.Hidden;
                    canNanoCanvas.Visibility = Visibility.Hidden;
                    canHue.Visibility = Visibility.Visible;
                    // Marking the row checked before connecting stops a second click from starting
                    // a parallel connect; a failed connect unchecks it again.
                    if (!selected_ucAD.IsChecked)
                    {
                        // 2020/5/4
                        // 關閉UI Enable Refresh Delete Button
                        SetUIDisable(false);
                        selected_ucAD.IsChecked = true;
                        WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"ihue_select\":" + clickIndex.ToString() + "}");
                        HueConnect();
                    }
                    break;
                case UserControl_AmbiDevice.AmbiDeviceType.Nanoleaf:
                    canNano.Visibility = Visibility.Visible;
                    canNanoCanvas.Visibility = Visibility.Hidden;
                    canHue.Visibility = Visibility.Hidden;
                    Nanoleaf_Device_Name = selected_ucAD.device_name.Content.ToString();
                    if (!selected_ucAD.IsChecked)
                    {
                        // 2020/5/4
                        // 關閉UI Enable Refresh Delete Button
                        SetUIDisable(false);
                        selected_ucAD.IsChecked = true;
                        WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"inanoleaf_select\":" + clickIndex.ToString() + "}");
                        NanoConnect();
                    }
                    break;
                case UserControl_AmbiDevice.AmbiDeviceType.Nanoleaf_Canvas:
                    canNano.Visibility = Visibility.Hidden;
                    canNanoCanvas.Visibility = Visibility.Visible;
                    canHue.Visibility = Visibility.Hidden;
                    Nanoleaf_Device_Name = selected_ucAD.device_name.Content.ToString();
                    if (!selected_ucAD.IsChecked)
                    {
                        // 2020/5/4
                        // 關閉UI Enable Refresh Delete Button
                        SetUIDisable(false);
                        selected_ucAD.IsChecked = true;
                        WebClient.WebRequestPost("http://localhost:1462/sdk/command", "{\"inanoleaf_select\":" + clickIndex.ToString() + "}");
                        NanoCanvasConnect();
                    }
                    break;
            }
            Task.Factory.StartNew(() =>
            {
                Thread.Sleep(1000);
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    Progress_Discover.Value = 30;
                }));
            });
        }
        /// <summary>
        /// Cancels discovery, resets the bar and label, switches DeviceType to 2, empties the
        /// device list and collapses every settings canvas, so the next discovery starts from an
        /// empty list.
        /// </summary>
        private void RdbNano_Checked(object sender, RoutedEventArgs e)
        {
            if (bInitial == true)
            {
                bCancel = true;
                Button_Discover.IsEnabled = true;
                Progress_Discover.Value = 0;
                lblDiscoverState.Visibility = Visibility.Hidden;
                DeviceType = 2;
                this.Cv_Info_Conn_List.Children.Clear();
                canNano.Visibility = Visibility.Collapsed;
                canNanoCanvas.Visibility = Visibility.Collapsed;
                canHue.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Same reset as RdbNano_Checked with DeviceType 1, so discovery queries hueinfos next.
        /// </summary>
        private void RdbHue_Checked(object sender, RoutedEventArgs e)
        {
            if (bInitial == true)
            {
                bCancel = true;
                Button_Discover.IsEnabled = true;
                Progress_Discover.Value = 0;
                lblDiscoverState.Visibility = Visibility.Hidden;
                DeviceType = 1;
                this.Cv_Info_Conn_List.Children.Clear();
                canNano.Visibility = Visibility.Collapsed;
                canNanoCanvas.Visibility = Visibility.Collapsed;
                canHue.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Despite the name, true enables and false disables. The connect paths pass false when
        /// they start and true when they end. That also covers the main window's back button, so
        /// the user cannot leave this panel mid-connect.
        /// </summary>
        private void SetUIDisable(bool state)
        {
            rdbNano.IsEnabled = state;
            rdbHue.IsEnabled = state;
            Button_Discover.IsEnabled = state;
            Cv_Info_Conn_List.IsEnabled = state;
            canNano.IsEnabled = state;
            canNanoCanvas.IsEnabled = state;
            canHue.IsEnabled = state;
            MainData.ambi_window.Button_Back.IsEnabled = state;
        }
        private void Button_Apply_Click(object sender, RoutedEventArgs e)
        {

        }
        #endregion
        #region---Thread Functions-----
        /// <summary>
        /// Waits a second, then ticks 30 times, one second apart, showing the current code's
        /// message with the seconds left and moving both Nano progress bars. With 10 seconds left
        /// the bars read 20. When the ticks run out, code 1 becomes message 5 and code 3 becomes
        /// message 4.
        /// </summary>
        private void TimerNanoCountDown()
        {
            // 先等待1秒再開始顯示訊息
            Thread.Sleep(1000);
            int Count = 30;
            while (Count > 0)
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // iNanoMsgIndex is read when each callback runs, so if the connect loop has
                    // moved past codes 1 and 3 the tick changes nothing.
                    if (iNanoMsgIndex == 1 || iNanoMsgIndex == 3)
                    {
                        TextBlock_NanoMsg.Inlines.Clear();
                        TextBlock_NanoMsg.Inlines.Add(new Run(string.Format(NanoMessages[iNanoMsgIndex], Nanoleaf_Device_Name) + "(" + Count.ToString() + ")"));
                        // 30秒Progress從0~30開始到結束
                        Progress_Nano.Value = 30 - Count;
                        Progress_NanoCanvas.Value = 30 - Count;
                    }
                }));
                Count--;
                Thread.Sleep(1000);
            }
            // The loop only ends at 0, so this runs whenever the thread was not aborted first.
            if (Count == 0)
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (iNanoMsgIndex == 1)
                    {
                        TextBlock_NanoMsg.Inlines.Clear();
                        TextBlock_NanoMsg.Inlines.Add(new Run(string.Format(NanoMessages[5], Nanoleaf_Device_Name)));
                        Progress_Nano.Value = 30;
                        Progress_NanoCanvas.Value = 30;
                    }
                    else if (iNanoMsgIndex == 3)
                    {
                        TextBlock_NanoMsg.Inlines.Clear();
                        TextBlock_NanoMsg.Inlines.Add(new Run(string.Format(NanoMessages[4], Nanoleaf_Device_Name)));
                        Progress_Nano.Value = 30;
                        Progress_NanoCanvas.Value = 30;
                    }
                }));
            }
        }
        /// <summary>
        /// Hue counterpart of TimerNanoCountDown: same timing and the same 1→5 and 3→4 mapping at
        /// timeout, writing unformatted HueMessages to TextBlock_HueMsg and moving only
        /// Progress_Hue.
        /// </summary>
        private void TimerHueCountDown()
        {
            // 先等待1秒再開始顯示訊息
            Thread.Sleep(1000);
            int Count = 30;
            while (Count > 0)
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Like the Nano timer, it checks iHueMsgIndex when the callback runs, so a
                    // code that has left 1 or 3 stops the ticking text.
                    if (iHueMsgIndex == 1 || iHueMsgIndex == 3)
                    {
                        TextBlock_HueMsg.Inlines.Clear();
                        TextBlock_HueMsg.Inlines.Add(new Run(HueMessages[iHueMsgIndex] + "(" + Count.ToString() + ")"));
                        // 30秒Progress從0~30開始到結束
                        Progress_Hue.Value = 30 - Count;
                    }
                }));
                Count--;
                Thread.Sleep(1000);
            }
            // Reached only when all 30 ticks ran without the thread being aborted by a new code or
            // Release.
            if (Count == 0)
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (iHueMsgIndex == 1)
                    {
                        TextBlock_HueMsg.Inlines.Clear();
                        TextBlock_HueMsg.Inlines.Add(new Run(HueMessages[5]));
                        Progress_Hue.Value = 30;
                    }
                    else if (iHueMsgIndex == 3)
                    {
                        TextBlock_HueMsg.Inlines.Clear();
                        TextBlock_HueMsg.Inlines.Add(new Run(HueMessages[4]));
                        Progress_Hue.Value = 30;
                    }
                }));
            }
        }
        #endregion        
    }
}
