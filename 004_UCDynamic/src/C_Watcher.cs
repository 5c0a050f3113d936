/*
 * Starts and stops WMI event subscriptions, with one static ManagementEventWatcher per kind, and
 * extracts data from the events they deliver. StartWatcher picks the subscription from the text of
 * the callback's method signature: USB controller device changes, power management events, or
 * changes to specific registry values under HKEY_LOCAL_MACHINE. StopWatcher uses the same
 * substring matching to stop and dispose one watcher. StartWatcher calls it first, so a restart
 * replaces the old subscription. GetUSBPNPDeviceID and GetPowerEventType read the payload of an
 * arrived event.
 */
using System;
using System.Management;
using CS_CommonAPI;

namespace UC_Dynamic
{
    public static class C_Watcher
    {
        private static String ClassName = "CWatcher";

        /// <summary>
        /// USB 类设备的 GUID
        /// </summary>
        private static readonly Guid GUID_DEVCLASS_USB = new Guid("{36fc9e60-c465-11cf-8056-444553540000}"); // USB class devices

        /// <summary>
        /// Each slot holds the running watcher of one kind, or null when that kind is stopped. Only
        /// StartWatcher and StopWatcher change them.
        /// </summary>
        private static ManagementEventWatcher USBEventWatcher = null;
        private static ManagementEventWatcher PowerEventWatcher = null;

        private static ManagementEventWatcher GameModeSettingEventWatcher = null;
        private static ManagementEventWatcher MAGDeviceChangedEventWatcher = null;

        private static ManagementEventWatcher Ti5_OLEDBTNEventWatcher = null;
        private static ManagementEventWatcher MEG38_OLEDBTNEventWatcher = null;

        /// <summary>
        /// Has the same signature as EventArrivedEventHandler, so a callback can be wrapped
        /// directly into one. The watcher raises it on a worker thread, not a UI thread.
        /// </summary>
        public delegate void Delegate_EventWatcher(object sender, EventArrivedEventArgs e);

        /// <summary>
        /// 启动Watcher
        /// </summary>
        /// <param name="In_CallbackFun"></param>
        public static void StartWatcher(Delegate_EventWatcher In_CallbackFun)
        {
            // MethodInfo.ToString yields the return type, name and parameter types, e.g. "Void
            // USBEventWatcher_EventArrived(System.Object,
            // System.Management.EventArrivedEventArgs)". The callback's method name therefore
            // decides which watcher is built. The first matching branch wins, so any name
            // containing "USBEventWatcher" gets the USB query. A name matching none starts
            // nothing.
            String MethodName = Convert.ToString(In_CallbackFun.Method);

            // Stopping first disposes an earlier watcher of the same kind. Without it the field
            // would be overwritten while the old subscription kept calling back.
            StopWatcher(MethodName);

            if (MethodName.IndexOf("USBEventWatcher") > -1)
            {
                // __InstanceOperationEvent covers creation, deletion and modification of the
                // association instances. WITHIN 1 polls for them every second.
                string queryString = "SELECT * FROM __InstanceOperationEvent WITHIN 1 WHERE TargetInstance ISA 'Win32_USBControllerDevice'";
                USBEventWatcher = new ManagementEventWatcher(new WqlEventQuery(queryString));
                USBEventWatcher.EventArrived += new EventArrivedEventHandler(In_CallbackFun);
                USBEventWatcher.Start();
            }
            else if (MethodName.IndexOf("PowerEventWatcher") > -1)
            {
                string queryString = String.Format("SELECT * FROM Win32_PowerManagementEvent");
                PowerEventWatcher = new ManagementEventWatcher(new WqlEventQuery(queryString));
                PowerEventWatcher.EventArrived += new EventArrivedEventHandler(In_CallbackFun);
                PowerEventWatcher.Start();
            }
            else if (MethodName.IndexOf("GameModeSettingEventWatcher") > -1)
            {
                string subkey = @"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Base Module\GameData";
                // WQL string literals treat a backslash as an escape, so each one in the key path
                // is doubled.
                subkey = subkey.Replace(@"\", @"\\");

                string queryString = String.Format(@"SELECT * FROM RegistryValueChangeEvent WHERE Hive = 'HKEY_LOCAL_MACHINE' AND KeyPath = '{0}' AND ValueName = 'Settings'", subkey);
                GameModeSettingEventWatcher = new ManagementEventWatcher(new WqlEventQuery(queryString));
                GameModeSettingEventWatcher.EventArrived += new EventArrivedEventHandler(In_CallbackFun);
                GameModeSettingEventWatcher.Start();
            }
            else if (MethodName.IndexOf("MAGDeviceChangedEventWatcher") > -1)
            {
                String subkey = @"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\Mystic_Light\LED";
                subkey = subkey.Replace(@"\", @"\\");

                String queryString = String.Format(@"SELECT * FROM RegistryValueChangeEvent WHERE Hive = 'HKEY_LOCAL_MACHINE' AND KeyPath = '{0}' AND ValueName = 'MAG_DeviceChanged'", subkey);
                MAGDeviceChangedEventWatcher = new ManagementEventWatcher(new WqlEventQuery(queryString));
                MAGDeviceChangedEventWatcher.EventArrived += new EventArrivedEventHandler(In_CallbackFun);
                MAGDeviceChangedEventWatcher.Start();
            }
            else if (MethodName.IndexOf("Ti5_OLEDBTNEventWatcher") > -1)
            {
                // The key path here is written pre-escaped, giving the same doubled backslashes as
                // the Replace calls above.
                String queryString = "SELECT * FROM RegistryValueChangeEvent WHERE Hive = 'HKEY_LOCAL_MACHINE' AND KeyPath = 'SOFTWARE\\\\Wow6432Node\\\\PELRAVEL\\\\One Dragon Center\\\\Component\\\\Device\\\\KnobController\\\\MysticLightSync' AND ValueName = 'Apply'";
                Ti5_OLEDBTNEventWatcher = new ManagementEventWatcher(new WqlEventQuery(queryString));
                Ti5_OLEDBTNEventWatcher.EventArrived += new EventArrivedEventHandler(In_CallbackFun);
                Ti5_OLEDBTNEventWatcher.Start();
            }
            else if (MethodName.IndexOf("MEG38_OLEDBTNEventWatcher") > -1)
            {
                String queryString = "SELECT * FROM RegistryValueChangeEvent WHERE Hive = 'HKEY_LOCAL_MACHINE' AND KeyPath = 'SOFTWARE\\\\Wow6432Node\\\\PELRAVEL\\\\One Dragon Center\\\\Component\\\\Device\\\\MEG381CQR_Knob\\\\MysticLightSync' AND ValueName = 'Apply'";
                MEG38_OLEDBTNEventWatcher = new ManagementEventWatcher(new WqlEventQuery(queryString));
                MEG38_OLEDBTNEventWatcher.EventArrived += new EventArrivedEventHandler(In_CallbackFun);
                MEG38_OLEDBTNEventWatcher.Start();
            }
        }

        /// <summary>
        /// 停止Watcher
        /// </summary>
        /// <param name="MethodName"></param>
        public static void StopWatcher(String MethodName)
        {
            // Only one watcher is stopped per call, chosen by the same substring order as
            // StartWatcher. An unmatched name, or a watcher that is already null, leaves
            // everything unchanged.
            if (MethodName.IndexOf("USBEventWatcher") > -1 && USBEventWatcher != null)
            {
                USBEventWatcher.Stop();
                USBEventWatcher.Dispose();
                USBEventWatcher = null;
            }
            else if (MethodName.IndexOf("PowerEventWatcher") > -1 && PowerEventWatcher != null)
            {
                PowerEventWatcher.Stop();
                PowerEventWatcher.Dispose();
                PowerEventWatcher = null;
            }
            else if (MethodName.IndexOf("GameModeSettingEventWatcher") > -1 && GameModeSettingEventWatcher != null)
            {
                GameModeSettingEventWatcher.Stop();
                GameModeSettingEventWatcher.Dispose();
                GameModeSettingEventWatcher = null;
            }
            else if (MethodName.IndexOf("MAGDeviceChangedEventWatcher") > -1 && MAGDeviceChangedEventWatcher != null)
            {
                MAGDeviceChangedEventWatcher.Stop();
                MAGDeviceChangedEventWatcher.Dispose();
                MAGDeviceChangedEventWatcher = null;
            }
            else if (MethodName.IndexOf("Ti5_OLEDBTNEventWatcher") > -1 && Ti5_OLEDBTNEventWatcher != null)
            {
                Ti5_OLEDBTNEventWatcher.Stop();
                Ti5_OLEDBTNEventWatcher.Dispose();
                Ti5_OLEDBTNEventWatcher = null;
            }
            else if (MethodName.IndexOf("MEG38_OLEDBTNEventWatcher") > -1 && MEG38_OLEDBTNEventWatcher != null)
            {
                MEG38_OLEDBTNEventWatcher.Stop();
                MEG38_OLEDBTNEventWatcher.Dispose();
                MEG38_OLEDBTNEventWatcher = null;
            }
        }

        /// <summary>
        /// 获取USB的PNPDeviceID
        /// </summary>
        /// <param name="In_EventArrivedEventArgs"></param>
        /// <returns></returns>
        public static string GetUSBPNPDeviceID(EventArrivedEventArgs In_EventArrivedEventArgs)
        {
            // TargetInstance is the Win32_USBControllerDevice association. Its Dependent property
            // is the object path of the device entity.
            using (ManagementBaseObject rEventObject = In_EventArrivedEventArgs.NewEvent["TargetInstance"] as ManagementBaseObject)
            {
                if (rEventObject["Dependent"] != null)
                {
                    String tmpStr = rEventObject["Dependent"].ToString();
                    //Dependent = "\\\\<PC>\\root\\cimv2:Win32_PnPEntity.DeviceID=\"HID\\\\VID_0202&PID_6EFF&MI_03\\\\7&2EC45E4D&0&0000\""
                    int tmpIndex = tmpStr.IndexOf(@"\\VID");
                    if (tmpIndex > -1)
                    {
                        // Tracing the sample above: dropping everything up to and including the
                        // backslashes before VID leaves VID_0202&PID_6EFF&MI_03\\7&2EC45E4D&0&0000
                        // plus a closing quote, which Trim removes.
                        tmpStr = tmpStr.Remove(0, tmpIndex + 2);        //去左尾 VID
                        tmpStr = tmpStr.Trim('\"');                     //去右尾 "
                        // Searching from index 9 skips the ampersand at index 8 after the vendor
                        // part. The next ampersand (index 17 in the sample) is where the cut
                        // happens, leaving VID_0202&PID_6EFF.
                        tmpIndex = tmpStr.IndexOf(@"&", 9);             //MI_xx 
                        if (tmpIndex > -1)
                        {
                            tmpStr = tmpStr.Remove(tmpIndex);           //去右尾 &MI_xx
                        }

                        // When there is no &MI_ part, the previous cut lands inside the instance
                        // id after a backslash, e.g. VID_0202&PID_6EFF\\7. Removing from the
                        // backslash at index 17 leaves only vendor and product.
                        tmpIndex = tmpStr.IndexOf(@"\", 9);             //索引批WIN7系统 
                        if (tmpIndex > -1)
                        {
                            tmpStr = tmpStr.Remove(tmpIndex);           //去右尾 
                        }
                    }

                    // If no \\VID marker was found, the whole Dependent path is returned
                    // unchanged. An empty or whitespace result falls through to the empty string.
                    if (!String.IsNullOrWhiteSpace(tmpStr))
                    {
                        return tmpStr;
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// 获取电源操作事件码
        /// </summary>
        /// <param name="In_EventArrivedEventArgs"></param>
        /// <returns></returns>
        public static PowerEvent GetPowerEventType(EventArrivedEventArgs In_EventArrivedEventArgs)
        {
            PowerEvent rPowerEvent = PowerEvent.Unknow;

            using (ManagementBaseObject rEventObject = In_EventArrivedEventArgs.NewEvent)
            {
                // EventType is numeric. Enum.TryParse accepts a numeric string as the member with
                // that value, even one with no declared name.
                Enum.TryParse(Convert.ToString(rEventObject["EventType"]), true, out rPowerEvent);
            }

            return rPowerEvent;
        }
    }
}
