using PelravelHid;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Shapes;

namespace UC_Dynamic
{
    public class Class_GK60
    {
        /// <summary>
        /// Every extern below loads from this relative DLL path with the Cdecl calling convention.
        /// With no CharSet given, string arguments such as the password, chip name and hex data are
        /// marshalled as ANSI. Each bool result is read as a four-byte Win32 BOOL.
        /// </summary>
        internal const string DLL_FileName = @"Mystic_Light\SnxHidLib.dll";


        /// <summary>
        /// The SnxISP_ imports are static and touch no field of this class. Any state they keep,
        /// such as the password, chip name, VID/PID or loaded hex data, lives inside the native
        /// library between calls.
        /// </summary>
        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SnxISP_SetPassword(string strPassword);

        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SnxISP_SetChipName(string strChipName);

        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SnxISP_GetChipSeries(string strChipName);

        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SnxISP_SetVendorID(int wVid);

        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SnxISP_SetProductID(int wPid);

        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SnxISP_SetCodeSecurity(int nCodeSecurity);

        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SnxISP_LoadHexFileData(string strHexFileData);

        /// <summary>
        /// Takes the same int VID/PID pair as SnxISP_SetVendorID and SnxISP_SetProductID, but gets
        /// them as arguments rather than from earlier setter calls.
        /// </summary>
        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SnxISP_GetDevNum(int wVid, int wPid);

        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SnxISP_StartISP();

        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void SnxISP_SetXtalEnable(bool Enable);

        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SnxISP_GetISPProcessPos();

        [DllImport(DLL_FileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SnxISP_IsWorkFinished();

        //HID GK60
        IntPtr device = IntPtr.Zero;
        /// <summary>
        /// Init and IsDeviceConnect both use this VID/PID pair, so changing one constant changes
        /// both the handle that is opened and the presence check.
        /// </summary>
        const int VID_GK60 = 0x0DB0;
        const int PID_GK60 = 0x0B60;
        /// <summary>
        /// Shared request/reply buffer of 65 bytes. Each command method clears it, fills the header
        /// and payload, writes it, and then reads the device reply back into the same array. Fields
        /// are parsed from the reply afterwards. Calls that overlap would corrupt each other's
        /// frames.
        /// </summary>
        byte[] Data = new byte[65];
        /// <summary>
        /// Kept separate from Data so that Enable and Disable, which run inside Send_To_Device, do
        /// not wipe a request already staged in Data.
        /// </summary>
        byte[] Enadle_Disable = new byte[65];
        /// <summary>
        /// Set only by Get_Device_Information from reply byte 8, and at most one of the three is
        /// true at a time.
        /// </summary>
        public bool bGK60_US;
        public bool bGK60_UK;
        public bool bGK60_JP;
        public byte FWVersion;
        public bool isGK60Connect;
        public bool isGK60Connect_Temp;
        /// <summary>
        /// These Current* values are filled only by Get_Device_Lighting_Effect and keep their old
        /// values when that call returns false.
        /// </summary>
        public byte CurrentStyle;
        public byte CurrentSpeed;
        public byte CurrentFadeOutSpeed;
        public byte CurrentDirection;
        public byte CurrentBrightness;
        /// <summary>
        /// Brackets one write/read exchange of Data with an Enable frame before it and a Disable
        /// frame after it. The reply replaces the request in Data, so callers read results from
        /// Data once this returns.
        /// </summary>
        public void Send_To_Device()
        {
            Enable();
            HID_Basic.WriteDeviceOutput(device, Data, 65);
            HID_Basic.ReadDeviceInput(device, Data, 65);
            Disable();
        }
        /// <summary>
        /// Stores the handle that every later exchange writes to and reads from, so this must
        /// succeed before any command method is called. A zero handle means the open failed.
        /// </summary>
        public bool Init()
        {
            device = HID_Basic.openMyDevice_Read(VID_GK60, PID_GK60, 2, 0, 1);
            if (device != IntPtr.Zero)
            {
                return true;
            }
            return false;
        }
        public bool CloseDevice()
        {
            // The handle is reset only when the close reports 1. On any other result the old
            // handle stays in device and this returns false.
            if (HID_Basic.CloseDevice(device) == 1)
            {
                device = IntPtr.Zero;
                return true;
            }
            return false;
        }
        public bool IsDeviceConnect()
        {
            // Checks presence by VID/PID alone and ignores the device handle, so it can return
            // true while device is still IntPtr.Zero.
            if (HID_Basic.IsDeviceConnect(VID_GK60, PID_GK60, 0, 0) == 1)
            {
                return true;
            }
            return false;
        }
        public void Enable()
        {
            // Clearing first means no byte from the previous frame or reply leaks into this one.
            // The reply read into Enadle_Disable is not examined.
            Array.Clear(Enadle_Disable, 0, 65);
            Enadle_Disable[1] = 16;
            Enadle_Disable[3] = 2;
            Enadle_Disable[5] = 0xA5;
            Enadle_Disable[6] = 0x5A;
            HID_Basic.WriteDeviceOutput(device, Enadle_Disable, 65);
            HID_Basic.ReadDeviceInput(device, Enadle_Disable, 65);
        }
        public void Disable()
        {
            Array.Clear(Enadle_Disable, 0, 65);
            Enadle_Disable[1] = 16;
            // Differs from the Enable frame only in byte 2, which is 1 here instead of 0, and in
            // the pair written to bytes 5 and 6.
            Enadle_Disable[2] = 1;
            Enadle_Disable[3] = 2;
            Enadle_Disable[5] = 0x3C;
            Enadle_Disable[6] = 0xC3;
            HID_Basic.WriteDeviceOutput(device, Enadle_Disable, 65);
            HID_Basic.ReadDeviceInput(device, Enadle_Disable, 65);
        }
        public bool Get_Device_Information()
        {
            // Query frame: byte 1 is 0x90, byte 2 is 0 and byte 3 is 2. The reply carries the
            // firmware version in byte 7 and the layout code in byte 8.
            Array.Clear(Data, 0, 65);
            Data[1] = 0x90;
            Data[3] = 2;
            // Send_To_Device also sends Enable, so the Enable frame goes out twice before this
            // query.
            Enable();
            Send_To_Device();
            // Every command method treats reply bytes 5 and 6 equal to 0x46 and 0x41 as failure
            // and leaves its outputs untouched in that case.
            if (Data[5] == 0x46 && Data[6] == 0x41)
            {
                return false;
            }
            else
            {
                FWVersion = Data[7];
                // All three flags are cleared first so a layout from an earlier call cannot
                // survive. A byte 8 other than 0x10, 0x20 or 0x30 leaves all of them false, yet
                // the method still returns true.
                bGK60_US = bGK60_UK = bGK60_JP = false;
                if (Data[8] == 0x10)
                {
                    bGK60_US = true;
                }
                else if (Data[8] == 0x20)
                {
                    bGK60_UK = true;
                }
                else if (Data[8] == 0x30)
                {
                    bGK60_JP = true;
                }
                return true;
            }
        }
        public bool Get_Device_Lighting_Effect()
        {
            Array.Clear(Data, 0, 65);
            // Same command byte as the information query, but with byte 2 set to 1. Unlike
            // Get_Device_Information, it relies only on the Enable inside Send_To_Device.
            Data[1] = 0x90;
            Data[2] = 1;
            Data[3] = 2;
            Send_To_Device();
            if (Data[5] == 0x46 && Data[6] == 0x41)
            {
                return false;
            }
            else
            {
                CurrentStyle = Data[5];
                // Byte 6 packs two 4-bit values. For example, 0x35 (53) gives a speed of 53 / 16 =
                // 3 and a fade-out speed of 53 % 16 = 5.
                CurrentSpeed = (byte)(Data[6] / 16);
                CurrentFadeOutSpeed = (byte)(Data[6] % 16);
                CurrentDirection = Data[7];
                CurrentBrightness = Data[8];
                return true;
            }
        }
        public bool Set_Device_Lighting_Effect(byte Style, byte Speed, byte Fade_Out_Speed, byte Direction, byte Brightness)
        {
            Array.Clear(Data, 0, 65);
            Data[1] = 0x11;
            Data[3] = 4;
            Data[5] = Style;
            // This is the inverse of the unpacking in Get_Device_Lighting_Effect: Speed 3 with
            // Fade_Out_Speed 5 gives 53 (0x35). Both must be in 0–15 to round-trip. A fade of 16
            // or more carries into the speed nibble, and the cast keeps only the low 8 bits.
            Data[6] = (byte)(16 * Speed + Fade_Out_Speed);
            Data[7] = Direction;
            Data[8] = Brightness;
            Send_To_Device();
            if (Data[5] == 0x46 && Data[6] == 0x41)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public bool Set_Default_Lighting_Effect()
        {
            Array.Clear(Data, 0, 65);
            // Byte 2 is 2 and byte 3 is left at 0. No payload is sent, and success is judged only
            // by the failure marker in the reply.
            Data[1] = 0x11;
            Data[2] = 2;
            Send_To_Device();
            if (Data[5] == 0x46 && Data[6] == 0x41)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// The caller fills the custom data from index 4 onward. Set_Customize_Lighting_Effect
        /// overwrites bytes 1–3 with its page headers, and Get_Customize_Lighting_Effect replaces
        /// all 65 bytes with the device replies.
        /// </summary>
        public byte[] Customize_Page1 = new byte[65];
        public byte[] Customize_Page2 = new byte[65];
        public byte[] Customize_Page3 = new byte[65];
        public bool Set_Customize_Lighting_Effect()
        {
            // Byte 2 numbers the page from 0 to 2, and byte 3 gives the length 60, 60 and 24, a
            // total of 144 payload bytes.
            Customize_Page1[1] = 18;
            Customize_Page1[2] = 0;
            Customize_Page1[3] = 60;
            Customize_Page2[1] = 18;
            Customize_Page2[2] = 1;
            Customize_Page2[3] = 60;
            Customize_Page3[1] = 18;
            Customize_Page3[2] = 2;
            Customize_Page3[3] = 24;
            Array.Clear(Data, 0, 65);
            // A single Enable/Disable pair brackets all four writes here, instead of using
            // Send_To_Device for each page.
            Enable();
            HID_Basic.WriteDeviceOutput(device, Customize_Page1, 65);
            // Each page's reply lands in Data and is replaced by the next one, so the replies to
            // the three pages are never checked.
            HID_Basic.ReadDeviceInput(device, Data, 65);
            HID_Basic.WriteDeviceOutput(device, Customize_Page2, 65);
            HID_Basic.ReadDeviceInput(device, Data, 65);
            HID_Basic.WriteDeviceOutput(device, Customize_Page3, 65);
            HID_Basic.ReadDeviceInput(device, Data, 65);
            Array.Clear(Data, 0, 65);
            // Final frame sent after the pages, with command byte 18 and byte 2 set to 135. Only
            // its reply is tested for the failure marker below.
            Data[1] = 18;
            Data[2] = 135;
            HID_Basic.WriteDeviceOutput(device, Data, 65);
            HID_Basic.ReadDeviceInput(device, Data, 65);
            Disable();
            if (Data[5] == 0x46 && Data[6] == 0x41)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public bool Get_Customize_Lighting_Effect()
        {
            // Each read goes straight into a Customize_Page array, so the device reply, including
            // its header bytes, replaces whatever the caller had stored there. Data only carries
            // the three requests: command 146 with page numbers 0–2 and lengths 60, 60 and 24.
            Enable();
            Array.Clear(Data, 0, 65);
            Data[1] = 146;
            Data[2] = 0;
            Data[3] = 60;
            HID_Basic.WriteDeviceOutput(device, Data, 65);
            HID_Basic.ReadDeviceInput(device, Customize_Page1, 65);
            Array.Clear(Data, 0, 65);
            Data[1] = 146;
            Data[2] = 1;
            Data[3] = 60;
            HID_Basic.WriteDeviceOutput(device, Data, 65);
            HID_Basic.ReadDeviceInput(device, Customize_Page2, 65);
            Array.Clear(Data, 0, 65);
            Data[1] = 146;
            Data[2] = 2;
            Data[3] = 24;
            HID_Basic.WriteDeviceOutput(device, Data, 65);
            HID_Basic.ReadDeviceInput(device, Customize_Page3, 65);
            Disable();
            // The method fails if any of the three page replies carries the failure marker in
            // bytes 5 and 6, and succeeds only when none does.
            if ((Customize_Page1[5] == 0x46 && Customize_Page1[6] == 0x41) || (Customize_Page2[5] == 0x46 && Customize_Page2[6] == 0x41) || (Customize_Page3[5] == 0x46 && Customize_Page3[6] == 0x41))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        //Declare range
        public byte[,] GK60_US = new byte[118, 2];
        public int GK60_US_Number;
        public int GK60_US_Page;
        public int GK60_US_PageNumber;
        //Declare Down range
        public int GK60_US_Page_Down;
        public int GK60_US_PageNumber_Down;
        //Region Relation used
        public enum GK60_Page : byte
        {
            CLK_A = 0x01, CLK_B = 0x02, CLK_C = 0x02, CLK_D = 0x01, CLK_E = 0x01, CLK_F = 0x01,
            CLK_G = 0x01, CLK_H = 0x01, CLK_I = 0x03, CLK_J = 0x01, CLK_K = 0x01,
            CLK_L = 0x01, CLK_M = 0x01, CLK_N = 0x02, CLK_O = 0x03, CLK_P = 0x03,
            CLK_Q = 0x01, CLK_R = 0x01, CLK_S = 0x01, CLK_T = 0x01, CLK_U = 0x01,
            CLK_V = 0x02, CLK_W = 0x01, CLK_X = 0x02, CLK_Y = 0x01, CLK_Z = 0x02,
            CLK_1 = 0x01, CLK_2 = 0x01, CLK_3 = 0x01, CLK_4 = 0x01, CLK_5 = 0x01,
            CLK_6 = 0x01, CLK_7 = 0x01, CLK_8 = 0x02, CLK_9 = 0x02, CLK_0 = 0x02,
            CLK_Enter_US = 0x01, CLK_Enter_UKJP = 0x01, CLK_Escape = 0x01, CLK_Backspace = 0x02, CLK_Tab = 0x01,
            CLK_Space = 0x02, CLK_MinusAndUnderscore = 0x02, CLK_EqualsAndPlus = 0x02, CLK_BracketLeft = 0x03, CLK_BracketRight = 0x03,
            CLK_Backslash = 0x03, CLK_SemicolonAndColon = 0x01, CLK_ApostropheAndDoubleQuote = 0x01, CLK_GraveAccentAndTilde = 0x01, CLK_CommaAndLessThan = 0x01,
            CLK_PeriodAndBiggerThan = 0x01, CLK_SlashAndQuestionMark = 0x01, CLK_CapsLock = 0x01,
            CLK_F1 = 0x01, CLK_F2 = 0x01, CLK_F3 = 0x01, CLK_F4 = 0x01, CLK_F5 = 0x01,
            CLK_F6 = 0x01, CLK_F7 = 0x02, CLK_F8 = 0x02, CLK_F9 = 0x02, CLK_F10 = 0x02,
            CLK_F11 = 0x02, CLK_F12 = 0x02, CLK_PrintScreen = 0x02, CLK_ScrollLock = 0x01, CLK_PauseBreak = 0x01,
            CLK_Insert = 0x02, CLK_Home = 0x01, CLK_PageUp = 0x01, CLK_Delete = 0x03, CLK_End = 0x02,
            CLK_PageDown = 0x02, CLK_RightArrow = 0x02, CLK_LeftArrow = 0x01, CLK_DownArrow = 0x02, CLK_UpArrow = 0x02,
            CLK_NumLock = 0x02, CLK_KeypadSlash = 0x02, CLK_KeypadAsterisk = 0x02, CLK_KeypadMinus = 0x02,
            CLK_KeypadPlus = 0x03, CLK_KeypadEnter = 0x02, CLK_Keypad1 = 0x02, CLK_Keypad2 = 0x02, CLK_Keypad3 = 0x02,
            CLK_Keypad4 = 0x02, CLK_Keypad5 = 0x02, CLK_Keypad6 = 0x02, CLK_Keypad7 = 0x02, CLK_Keypad8 = 0x02,
            CLK_Keypad9 = 0x02, CLK_Keypad0 = 0x03, CLK_KeypadComma = 0x03, CLK_LeftCtrl = 0x02, CLK_LeftShift = 0x02,
            CLK_LeftAlt = 0x02, CLK_LeftGui = 0x02, CLK_RightCtrl = 0x01, CLK_RightShift_USUK = 0x01, CLK_RightAlt = 0x01,
            CLK_RightGui = 0x01, CLK_Fn = 0x01, CLK_RightShift_JP = 0x01, CLK_JP_Backslash = 0x01, CLK_JP_131 = 0x02,
            CLK_JP_Change = 0x02, CLK_JP_Unchange = 0x02, CLK_JP_Or = 0x02, CLK_JP_Backspace = 0x02, CLK_JP_BracketRight = 0x01,
            CLK_JP_Space = 0x02, CLK_EU_LeftShift = 0x02, CLK_EU_EUR2 = 0x02,
        }
        /// <summary>
        /// Lists the same member names as GK60_Page, so one key name gives a pair: its page from
        /// GK60_Page and a number from this enum. Values repeat across names here too, such as
        /// CLK_C, CLK_I and CLK_K, which are all 0x0D.
        /// </summary>
        public enum GK60_PageNumber : byte
        {
            CLK_A = 0x36, CLK_B = 0x0F, CLK_C = 0x0D, CLK_D = 0x38, CLK_E = 0x28, CLK_F = 0x39, CLK_G = 0x3A, CLK_H = 0x3B, CLK_I = 0x0D,
            CLK_J = 0x3C, CLK_K = 0x0D, CLK_L = 0x0E, CLK_M = 0x1D, CLK_N = 0x10, CLK_O = 0x0E, CLK_P = 0x0F, CLK_Q = 0x26, CLK_R = 0x29,
            CLK_S = 0x37, CLK_T = 0x2A, CLK_U = 0x2C, CLK_V = 0x0E, CLK_W = 0x27, CLK_X = 0x0C, CLK_Y = 0x2B, CLK_Z = 0x0B, CLK_1 = 0x16,
            CLK_2 = 0x17, CLK_3 = 0x18, CLK_4 = 0x19, CLK_5 = 0x1A, CLK_6 = 0x1B, CLK_7 = 0x1C, CLK_8 = 0x39, CLK_9 = 0x3A, CLK_0 = 0x3B,
            CLK_Enter_US = 0x12, CLK_Enter_UKJP = 0x12, CLK_Escape = 0x05, CLK_Backspace = 0x3F, CLK_Tab = 0x25, CLK_Space = 0x1F, CLK_MinusAndUnderscore = 0x3C,
            CLK_EqualsAndPlus = 0x3D, CLK_BracketLeft = 0x10, CLK_BracketRight = 0x11, CLK_Backslash = 0x13, CLK_SemicolonAndColon = 0x0F, CLK_ApostropheAndDoubleQuote = 0x10, CLK_GraveAccentAndTilde = 0x15, CLK_CommaAndLessThan = 0x1E, CLK_PeriodAndBiggerThan = 0x1F, CLK_SlashAndQuestionMark = 0x20,
            CLK_CapsLock = 0x35, CLK_F1 = 0x07, CLK_F2 = 0x08, CLK_F3 = 0x09, CLK_F4 = 0x0A, CLK_F5 = 0x0B, CLK_F6 = 0x0C, CLK_F7 = 0x29, CLK_F8 = 0x2A,
            CLK_F9 = 0x2C, CLK_F10 = 0x2D, CLK_F11 = 0x2E, CLK_F12 = 0x2F, CLK_PrintScreen = 0x30, CLK_ScrollLock = 0x3D, CLK_PauseBreak = 0x3E, CLK_Insert = 0x40, CLK_Home = 0x3F,
            CLK_PageUp = 0x40, CLK_Delete = 0x14, CLK_End = 0x05, CLK_PageDown = 0x06, CLK_RightArrow = 0x14, CLK_LeftArrow = 0x34, CLK_DownArrow = 0x13, CLK_UpArrow = 0x11,
            CLK_NumLock = 0x21, CLK_KeypadSlash = 0x22, CLK_KeypadAsterisk = 0x23, CLK_KeypadMinus = 0x24, CLK_KeypadPlus = 0x07, CLK_KeypadEnter = 0x34, CLK_Keypad1 = 0x35, CLK_Keypad2 = 0x36,
            CLK_Keypad3 = 0x37, CLK_Keypad4 = 0x31, CLK_Keypad5 = 0x32, CLK_Keypad6 = 0x33, CLK_Keypad7 = 0x25, CLK_Keypad8 = 0x26, CLK_Keypad9 = 0x27, CLK_Keypad0 = 0x06,
            CLK_KeypadComma = 0x05, CLK_LeftCtrl = 0x19, CLK_LeftShift = 0x09, CLK_LeftAlt = 0x1C, CLK_LeftGui = 0x1A, CLK_RightCtrl = 0x33, CLK_RightShift_USUK = 0x22,
            CLK_RightAlt = 0x2F, CLK_RightGui = 0x30, CLK_Fn = 0x31, CLK_RightShift_JP = 0x22, CLK_JP_Backslash = 0x21, CLK_JP_131 = 0x1E, CLK_JP_Change = 0x1D, CLK_JP_Unchange = 0x1B,
            CLK_JP_Or = 0x3E, CLK_JP_Backspace = 0x3F, CLK_JP_BracketRight = 0x11, CLK_JP_Space = 0x1F, CLK_EU_LeftShift = 0x09, CLK_EU_EUR2 = 0x0A
        }
        /// <summary>
        /// Holds WPF System.Windows.Shapes.Rectangle objects. This class only creates the empty
        /// list and never adds to it.
        /// </summary>
        public List<Rectangle> GK60_US_RectangleList = new List<Rectangle>();
    }
}
