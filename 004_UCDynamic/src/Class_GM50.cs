using System;

namespace UC_Dynamic
{
    /// <summary>
    /// HID access to the GM50 mouse (VID_0DB0&PID_0D50). Its callers read the firmware version
    /// from the object (Multimedia.Device_GM50.Version).
    /// </summary>
    public class Class_GM50 : Class_HIDLight
    {
        public String Version = "";

        public Class_GM50() : base(0xD50)
        {
        }

        public void GetVersion()
        {
            Version = ReadVersion();
        }
    }
}
