using System;

namespace UC_Dynamic
{
    /// <summary>
    /// HID access to the wireless GM41 mouse, which enumerates as VID_0DB0&PID_0D4B or
    /// VID_0DB0&PID_0D4C; one object serves both.
    /// </summary>
    public class Class_GM41W : Class_HIDLight
    {
        public static String Version = "";

        public Class_GM41W() : base(0xD4B, 0xD4C)
        {
        }

        public void GetVersion()
        {
            Version = ReadVersion();
        }
    }
}
