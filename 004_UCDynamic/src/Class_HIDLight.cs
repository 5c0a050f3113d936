using System;
using System.Threading;
using PelravelHid;

namespace UC_Dynamic
{
    /// <summary>
    /// The 65-byte HID report exchange shared by the keyboard, mouse and headset classes that
    /// answer like Class_GM30 and Class_GM41: open by VID/PID, read the current style, read one
    /// style's record and read the firmware version. Each device class adds its own ids and the
    /// members its callers use.
    /// </summary>
    public abstract class Class_HIDLight
    {
        const int VID = 0xDB0;

        // A device that enumerates under more than one PID (wired and wireless) lists each here;
        // Init opens the first one that answers.
        private readonly int[] PIDs;

        public IntPtr device = (IntPtr)0;

        protected Byte[] SetFeatureData = new Byte[65];
        protected Byte[] GetFeatureData = new Byte[65];

        public Byte CurrentStyle = 0;
        public Byte CurrentR = 0;
        public Byte CurrentG = 0;
        public Byte CurrentB = 0;
        public Byte CurrentDirection = 0;
        public Byte CurrentSpeed = 0;
        public Byte CurrentBrightness = 0;
        public Byte CurrentFadeOutSpeed = 0;
        public Byte CurrentRGBColor = 0;

        protected Class_HIDLight(params int[] pids)
        {
            PIDs = pids;
        }

        public virtual Boolean Init()
        {
            foreach (int pid in PIDs)
            {
                device = HID_Basic.openMyDevice_Read(VID, pid, 1, 0, 1);
                if (device != (IntPtr)0)
                {
                    return true;
                }
            }
            return false;
        }

        public Boolean IsDeviceConnect()
        {
            foreach (int pid in PIDs)
            {
                if (HID_Basic.IsDeviceConnect(VID, pid, 0, 0) == 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends one report and repeats it until the reply echoes the command in Data1/Data2, at
        /// most 500 times as Class_GM41 does. Without an open device nothing is sent and the
        /// result is false.
        /// </summary>
        protected Boolean Query(Byte Cmd, Byte SubCmd, Byte Data3, Byte Data5)
        {
            if (device == (IntPtr)0)
            {
                return false;
            }
            int times = 0;
            do
            {
                Array.Clear(SetFeatureData, 0, 65);
                SetFeatureData[(int)HID56F.Byte.Data1] = Cmd;
                SetFeatureData[(int)HID56F.Byte.Data2] = SubCmd;
                SetFeatureData[(int)HID56F.Byte.Data3] = Data3;
                SetFeatureData[(int)HID56F.Byte.Data5] = Data5;

                HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                if (GetFeatureData[(int)HID56F.Byte.Data1] == Cmd && GetFeatureData[(int)HID56F.Byte.Data2] == SubCmd)
                {
                    return true;
                }
                Thread.Sleep(10);
                times++;
            } while (times <= 500);
            return false;
        }

        /// <summary>
        /// Reads the style the device shows now, then that style's record.
        /// </summary>
        public void GetStyle()
        {
            // As in Class_GM30.GetCurrentStyle, the current style sits in Data10 of this reply.
            if (Query((byte)HID56F.CMD.MBLED_FirmwareGet, (byte)HID56F.CMD.MBLED_CurrentStyle, 0, 0))
            {
                CurrentStyle = GetFeatureData[(int)HID56F.Byte.Data10];
            }
            GetStyle(CurrentStyle);
        }

        /// <summary>
        /// Reads the record the device keeps for one style, laid out as Class_GM30 writes it:
        /// Style Speed Direction FadeOutSpeed RGBColor Brightness R G B from Data5 on. Without a
        /// reply the Current* values keep what they held.
        /// </summary>
        public void GetStyle(Byte Style)
        {
            if (!Query((byte)HID56F.CMD.LedSetting, (byte)HID56F.CMD.LedSetting_3, 0, Style))
            {
                return;
            }
            CurrentStyle = GetFeatureData[(int)HID56F.Byte.Data5];
            CurrentSpeed = GetFeatureData[(int)HID56F.Byte.Data6];
            CurrentDirection = GetFeatureData[(int)HID56F.Byte.Data7];
            CurrentFadeOutSpeed = GetFeatureData[(int)HID56F.Byte.Data8];
            CurrentRGBColor = GetFeatureData[(int)HID56F.Byte.Data9];
            CurrentBrightness = GetFeatureData[(int)HID56F.Byte.Data10];
            CurrentR = GetFeatureData[(int)HID56F.Byte.Data11];
            CurrentG = GetFeatureData[(int)HID56F.Byte.Data12];
            CurrentB = GetFeatureData[(int)HID56F.Byte.Data13];
        }

        /// <summary>
        /// The firmware version in the form Class_GM30.GetVersion builds, e.g. "1.02.05" from the
        /// characters at Data11, 15, 17, 21 and 23; "" when the device does not answer.
        /// </summary>
        protected String ReadVersion()
        {
            if (!Query((byte)HID56F.CMD.Hi, (byte)HID56F.CMD.Version, 0, 0))
            {
                return "";
            }
            return Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data11]).ToString() + "." + Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data15]).ToString() + Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data17]).ToString() + "." + Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data21]).ToString() + Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data23]).ToString();
        }
    }
}
