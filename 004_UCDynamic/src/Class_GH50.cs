using System;

namespace UC_Dynamic
{
    /// <summary>
    /// HID access to the GH50 headset (VID_0DB0&PID_0750).
    /// </summary>
    public class Class_GH50 : Class_HIDLight
    {
        public static String Version = "";

        public Class_GH50() : base(0x750)
        {
        }

        public void Read_FW_Version()
        {
            Version = ReadVersion();
        }
    }
}
