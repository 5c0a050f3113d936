/*
 * Manages WMI event watchers for process creation and deletion, process start and stop traces, USB
 * controller-device changes and power events. The watcher is chosen from the callback's method
 * signature text. Each kind has one static slot, and StartWatcher empties that slot before filling
 * it, so a callback is never attached twice to the same slot. Two helpers pull a USB VID/PID
 * string and a power event type out of the event arguments.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace ixleRex
{
    public static class C_Watcher
    {

        /// <summary>
        /// Matches the EventArrived handler signature, so the delegate's Invoke can be subscribed
        /// directly.
        /// </summary>
        public delegate void Delegate_EventWatcher(object sender, EventArrivedEventArgs e);

        static readonly Guid GUID_DEVCLASS_USB = new Guid("{36fc9e60-c465-11cf-8056-444553540000}");

        private static ManagementEventWatcher Watcher_ProcessStartTrace = null;
        private static ManagementEventWatcher Watcher_ProcessStopTrace = null;
        private static ManagementEventWatcher USBEventWatcher = null;
        private static ManagementEventWatcher PowerEventWatcher = null;
        private static ManagementEventWatcher Process_Create = null;
        private static ManagementEventWatcher Process_Delete = null;

        /// <summary>
        /// 開始一個Event Watcher 回調對應函數(須定義將回調的函數格式)
        /// </summary>
        /// <param name="In_CallbackFun"></param>
        public static void StartWatcher(Delegate_EventWatcher In_CallbackFun)
        {
            //一定要先停止之前的Event Watcher,否則會有回調重複現象
            String MethodName = Convert.ToString(In_CallbackFun.Method);
            // MethodName is the callback's MethodInfo text, e.g. "Void
            // Process_Create(System.Object, ...)", which contains the method name; StopWatcher
            // matches it with the same substrings. The chain below stops at the first match, and a
            // name with no key starts nothing.
            StopWatcher(MethodName);

            //依照回調函數所指,給定相對應的Event Watcher.
            if (MethodName.IndexOf("Process_Create") > -1)
            {
                // WITHIN 1 makes WMI poll for new Win32_Process instances at one-second intervals.
                Process_Create = new ManagementEventWatcher(new WqlEventQuery("SELECT * FROM __InstanceCreationEvent WITHIN 1 WHERE TargetInstance ISA 'Win32_Process'"));
                Process_Create.EventArrived += In_CallbackFun.Invoke;
                Process_Create.Start();
            }
            else if (MethodName.IndexOf("Process_Delete") > -1)
            {
                Process_Delete = new ManagementEventWatcher(new WqlEventQuery("SELECT * FROM __InstanceDeletionEvent WITHIN 1 WHERE TargetInstance ISA 'Win32_Process'"));
                Process_Delete.EventArrived += In_CallbackFun.Invoke;
                Process_Delete.Start();
            }
            else if (MethodName.IndexOf("ProcessStartTrace") > -1)
            {
                // Win32_ProcessStartTrace is an extrinsic event, so it needs no WITHIN polling
                // clause.
                Watcher_ProcessStartTrace = new ManagementEventWatcher(new WqlEventQuery("SELECT * FROM Win32_ProcessStartTrace"));
                Watcher_ProcessStartTrace.EventArrived += In_CallbackFun.Invoke;
                Watcher_ProcessStartTrace.Start();
            }
            else if (MethodName.IndexOf("ProcessStopTrace") > -1)
            {
                Watcher_ProcessStopTrace = new ManagementEventWatcher(new WqlEventQuery("SELECT * FROM Win32_ProcessStopTrace"));
                Watcher_ProcessStopTrace.EventArrived += In_CallbackFun.Invoke;
                Watcher_ProcessStopTrace.Start();
            }
            else
            if (MethodName.IndexOf("USBEventWatcher") > -1)
            {
                // __InstanceOperationEvent reports creation, deletion and modification of USB
                // controller-device associations alike; the callback cannot tell them apart
                // without checking the event class.
                USBEventWatcher = new ManagementEventWatcher(new WqlEventQuery("SELECT * FROM __InstanceOperationEvent WITHIN 1 WHERE TargetInstance ISA 'Win32_USBControllerDevice'"));
                USBEventWatcher.EventArrived += In_CallbackFun.Invoke;
                USBEventWatcher.Start();
            }
            else
            if (MethodName.IndexOf("PowerEventWatcher") > -1)
            {
                // Reports power state changes such as suspend and resume; GetPowerEventType reads
                // its EventType.
                PowerEventWatcher = new ManagementEventWatcher(new WqlEventQuery("SELECT * FROM Win32_PowerManagementEvent"));
                PowerEventWatcher.EventArrived += In_CallbackFun.Invoke;
                PowerEventWatcher.Start();
            }
        }

        /// <summary>
        /// 停止一個Event Watcher
        /// </summary>
        /// <param name="MethodName"></param>
        public static void StopWatcher(String MethodName)
        {

            if (MethodName.IndexOf("Process_Create") > -1 && Process_Create != null)
            {
                Process_Create.Stop();
                Process_Create.Dispose();
                Process_Create = null;
            }
            else
            if (MethodName.IndexOf("Process_Delete") > -1 && Process_Delete != null)
            {
                Process_Delete.Stop();
                Process_Delete.Dispose();
                Process_Delete = null;
            }
            else
            if (MethodName.IndexOf("ProcessStartTrace") > -1 && Watcher_ProcessStartTrace != null)
            {
                Watcher_ProcessStartTrace.Stop();
                Watcher_ProcessStartTrace.Dispose();
                Watcher_ProcessStartTrace = null;
            }
            else
            if (MethodName.IndexOf("ProcessStopTrace") > -1 && Watcher_ProcessStopTrace != null)
            {
                Watcher_ProcessStopTrace.Stop();
                Watcher_ProcessStopTrace.Dispose();
                Watcher_ProcessStopTrace = null;
            }
            else
            if (MethodName.IndexOf("USBEventWatcher") > -1 && USBEventWatcher != null)
            {
                USBEventWatcher.Stop();
                USBEventWatcher.Dispose();
                USBEventWatcher = null;
            }
            else
            if (MethodName.IndexOf("PowerEventWatcher") > -1 && PowerEventWatcher != null)
            {
                PowerEventWatcher.Stop();
                PowerEventWatcher.Dispose();
                PowerEventWatcher = null;
            }


            if (MethodName.IndexOf("USBEventWatcher") > -1)
            {
                if (USBEventWatcher != null)
                {
                    USBEventWatcher.Stop();
                    USBEventWatcher.Dispose();
                    USBEventWatcher = null;
                }
            }
        }

        /// <summary>
        /// 取得USB的PNP DeviceID
        /// </summary>
        /// <param name="In_EventArrivedEventArgs"></param>
        /// <returns></returns>
        public static String GetUSBPNPDeviceID(EventArrivedEventArgs In_EventArrivedEventArgs)
        {
            // Dependent is a WMI object path whose backslashes are doubled. Tracing
            // ...DeviceID="USB\\\\VID_1234&PID_5678\\\\6&AB": removing through the double
            // backslash and trimming quotes gives VID_1234&PID_5678\\\\6&AB. Searching from index
            // 9 skips the & at index 8, so the cut falls at the serial's &, giving
            // VID_1234&PID_5678\\\\6. The backslash cut then gives VID_1234&PID_5678. If the
            // \\\\VID marker is missing, the whole Dependent text is returned.
            using (ManagementBaseObject usbDeviceInfo = In_EventArrivedEventArgs.NewEvent["TargetInstance"] as ManagementBaseObject)
            {
                if (usbDeviceInfo["Dependent"] != null)
                {
                    String temp = usbDeviceInfo["Dependent"].ToString();
                    Int32 first, last;
                    first = temp.IndexOf("\\\\VID");
                    if (first > -1)
                    {
                        temp = temp.Remove(0, first + 2);
                        temp = temp.Trim(new Char[] { '"' });
                        last = temp.IndexOf("&", 9);
                        if (last > -1)
                        {
                            temp = temp.Remove(last);
                        }
                        last = temp.IndexOf("\\", 9);
                        if (last > -1)
                        {
                            temp = temp.Remove(last);
                        }
                    }
                    if (!String.IsNullOrWhiteSpace(temp))
                    {
                        return temp;
                    }
                }
            }
            // Returned when Dependent is null or only whitespace remains.
            return "";
        }

        /// <summary>
        /// 取得這次 PowerEvent 觸發的型態
        /// </summary>
        /// <param name="In_EventArrivedEventArgs"></param>
        /// <returns></returns>
        public static PowerEventType GetPowerEventType(EventArrivedEventArgs In_EventArrivedEventArgs)
        {
            PowerEventType mResult = PowerEventType.Unknow;
            using (ManagementBaseObject eventinfo = In_EventArrivedEventArgs.NewEvent)
            {
                // Enum.TryParse accepts numeric text, so an EventType of 4 maps to whichever
                // PowerEventType member has the value 4.
                Enum.TryParse<PowerEventType>(Convert.ToString(eventinfo["EventType"]), true, out mResult);
            }
            return mResult;
        }
    }
}
