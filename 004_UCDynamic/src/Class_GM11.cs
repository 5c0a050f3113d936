using System;

namespace UC_Dynamic
{
    /// <summary>
    /// HID access to the GM11 mouse (VID_0DB0&PID_0D11).
    /// </summary>
    public class Class_GM11 : Class_HIDLight
    {
        public static String Version = "";

        public Class_GM11() : base(0xD11)
        {
        }

        public void GetFirmwareVersion()
        {
            Version = ReadVersion();
        }
    }
}
