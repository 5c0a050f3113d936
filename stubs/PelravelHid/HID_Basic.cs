// Stand-in for the HID device library PelravelHid: opening, writing and reading 65-byte reports
// (byte 0 is the report id) of a HID device found by vendor and product id. No device answers
// here: nothing is found, so no handle is ever open and no report goes anywhere.
using System;

namespace PelravelHid
{
    public static class HID_Basic
    {
        /// <summary>Handle of the device's HID interface MI/collection Col; IntPtr.Zero when not found.</summary>
        public static IntPtr openMyDevice_Read(int VID, int PID, int MI, int Col, int Index)
        {
            return IntPtr.Zero;
        }

        /// <summary>1 when the handle was open and is now closed.</summary>
        public static int CloseDevice(IntPtr Handle)
        {
            return 0;
        }

        /// <summary>1 when such a device is present.</summary>
        public static int IsDeviceConnect(int VID, int PID, int MI, int Col)
        {
            return 0;
        }

        /// <summary>Sends Length bytes of Data as one output report; 1 on success.</summary>
        public static int WriteDeviceOutput(IntPtr Handle, byte[] Data, int Length)
        {
            return 0;
        }

        /// <summary>Reads one input report into Data (Length bytes); 1 on success, Data left as it was otherwise.</summary>
        public static int ReadDeviceInput(IntPtr Handle, byte[] Data, int Length)
        {
            return 0;
        }
    }
}
