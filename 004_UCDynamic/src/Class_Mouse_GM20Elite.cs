using System;
using PelravelHid;

namespace UC_Dynamic
{
    /// <summary>
    /// HID access to the GM20 Elite mouse (VID_0DB0&PID_0D2E). Its firmware version is a number,
    /// compared by its callers as four hex digits.
    /// </summary>
    public class Class_Mouse_GM20Elite : Class_HIDLight
    {
        public static int Version = 0;

        public bool isInit = false;
        public bool isHIDOpened = false;

        public Class_Mouse_GM20Elite() : base(0xD2E)
        {
        }

        /// <summary>
        /// Opens the device first unless it is open already (its callers call no Init), then
        /// reads the version: major in Data11, minor in Data12, so 1 and 2 give 0x0102; 0 when the
        /// device does not answer.
        /// </summary>
        public void ReadFWVersion()
        {
            if (!isHIDOpened)
            {
                isHIDOpened = Init();
                isInit = isHIDOpened;
            }
            Version = 0;
            if (Query((byte)HID56F.CMD.Hi, (byte)HID56F.CMD.Version, 0, 0))
            {
                Version = (GetFeatureData[(int)HID56F.Byte.Data11] << 8) | GetFeatureData[(int)HID56F.Byte.Data12];
            }
        }
    }
}
