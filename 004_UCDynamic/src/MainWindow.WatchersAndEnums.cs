/*
 * Declares shared static state for the MainWindow control: a path string, five WMI event watchers
 * that start unassigned, a delegate shaped like a WMI event callback, and two private enums for
 * sync styles and insert/remove choices.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using CS_CommonAPI;
using System.Runtime.Serialization.Json;
using System.Management;
using Microsoft.Win32;
using System.Windows.Threading;

namespace UC_Dynamic
{
    /// <summary>
    /// MainWindow.xaml Interaction logic
    /// </summary>
    public partial class MainWindow : UserControl
    {


        private static string Project_Name = @"One Dragon Center\Component\Mystic_Light";


        /// <summary>
        /// These are static, so each watcher is shared by every MainWindow instance; null means no
        /// watcher is held yet.
        /// </summary>
        private static ManagementEventWatcher RegEvent_AIControl_Watcher = null;
        private static ManagementEventWatcher RegEvent_Corsair_SDK_Watcher = null;
        private static ManagementEventWatcher RegEvent_MultiDevice_Watcher = null;

        private static ManagementEventWatcher RegEvent_LED_PreSync_Watcher = null;
        private static ManagementEventWatcher RegEvent_LED_Watcher = null;

        /// <summary>
        /// The signature matches the EventArrived handler, so methods of this type can be attached
        /// to the watchers above.
        /// </summary>
        public delegate void Delegate_EventWatcher(object sender, EventArrivedEventArgs e);



        /// <summary>
        /// Members take implicit values in order, from Off = 0 to CPUTemp = 10, so reordering them
        /// changes any int cast.
        /// </summary>
        private enum AllSyncStyle
        {
            Off,
            Rainbow,
            ColorShift,
            Lapped,
            Sequence,
            Music,
            Marquee,
            Breathing,
            Flashing,
            NoAnimation,
            CPUTemp,
        }

        private enum ResetBtArray
        {
            Insert,
            Remove,
        }

    }
}
