// Stand-in for the HID device library PelravelHid: positions and command codes of the 65-byte
// reports. The codes the callers' comments give (0x12 0x20 version, 0x41 remote control,
// 0x42 integrated, 0x90/0x91/0xFF sub-commands) are those; the others are placeholders, since
// no device answers here.
namespace PelravelHid
{
    public static class HID56F
    {
        /// <summary>Byte positions in a report; position 0 is the report id.</summary>
        public enum Byte
        {
            Data1 = 1,
            Data2 = 2,
            Data3 = 3,
            Data5 = 5,
            Data6 = 6,
            Data7 = 7,
            Data8 = 8,
            Data9 = 9,
            Data10 = 10,
            Data11 = 11,
            Data12 = 12,
            Data13 = 13,
            Data15 = 15,
            Data17 = 17,
            Data21 = 21,
            Data23 = 23,
        }

        /// <summary>Command bytes (Data1) and sub-commands (Data2, Data3).</summary>
        public enum CMD : byte
        {
            LedSetting = 0x01,
            LedSetting2 = 0x02,
            LedGet = 0x03,
            LedSetting_2 = 0x04,
            LedSetting_3 = 0x05,
            MBLED_FirmwareGet = 0x06,
            MBLED_CurrentStyle = 0x07,
            Hi = 0x12,
            Version = 0x20,
            RemoteControl = 0x41,
            integrated = 0x42,
            MBLED_0x90 = 0x90,
            MBLED_0x91 = 0x91,
            MBLED_0xFF = 0xFF,
        }
    }
}
