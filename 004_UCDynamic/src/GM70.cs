using System;
using System.Linq;

namespace UC_Dynamic
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Static entry points into the native mouse library. Every bool import is marshalled as one
    /// byte (I1) because that is how the native side returns it, and the default four-byte bool
    /// would read extra bytes. The path to the library is relative, so it loads only if Windows can
    /// find it from where the process looks. If it is missing, the first call throws
    /// DllNotFoundException. With CharSet.Auto on Windows, char[] arguments go across as UTF-16.
    /// Most setters take writeBack, which defaults to false. Per the comments, a change with
    /// writeBack false is not written back to the device.
    /// </summary>
    internal class GM70
    {
        #region enumeration
        /// <summary>
        /// Message ID base for the library's window notifications. The codes below are the command
        /// and result values used with it.
        /// </summary>
        public const int C_MSGID_DLL = 0x9100;
        public const int C_MSGID_CMD_ENTER_BLD = 0x01;
        /// <summary>
        /// SUCCESS and FALSE are plain 1 and 0. ERROR, UPDATE_START and UPDATE_FINISH are chosen to
        /// stay clear of both.
        /// </summary>
        public const int C_MSGID_RESULT_SUCCESS = 0x01;
        public const int C_MSGID_RESULT_FALSE = 0x00;
        public const int C_MSGID_CMD_UPDATE_BLOCK = 0x02;
        /// <summary>
        /// unchecked is required because 0xFFFFFFFF is larger than int.MaxValue. The stored value
        /// is -1.
        /// </summary>
        public const int C_MSGID_RESULT_ERROR = unchecked((int)0xFFFFFFFF);
        /// <summary>
        /// FINISH (0x7FFF) and START (0x7FFE) are adjacent, so tell them apart by exact value, not
        /// by range.
        /// </summary>
        public const int C_MSGID_RESULT_UPDATE_FINISH = 0x7FFF;
        public const int C_MSGID_RESULT_UPDATE_START = 0x7FFE;
        /// <summary>
        /// Commands run 0x01 to 0x03. The result codes reuse the same small numbers, so a value
        /// only means something together with the message it came in.
        /// </summary>
        public const int C_MSGID_CMD_WR_EEPROM_BLOCK = 0x03;
        //Report Id
        public const int C_RPTCMD_LOCK = 0xA1;
        /// <summary>
        /// Report IDs 0xA1 to 0xAB form one contiguous block, one per feature. Any new ID must
        /// avoid the numbers already used.
        /// </summary>
        public const int C_RPTCMD_PFSW = 0xA2;
        public const int C_RPTCMD_DPISW = 0xA3;
        public const int C_RPTCMD_RPS = 0xA4;
        public const int C_RPTCMD_LAUNCH = 0xA5;
        public const int C_RPTCMD_TESTBTN = 0xA6;
        public const int C_RPTCMD_BATTERY_STATUS = 0xA7;
        public const int C_RPTCMD_SMARTMACRO = 0xA8;
        public const int C_RPTCMD_WEB_SHARE = 0xA9;
        public const int C_RPTCMD_RESET2DEFAULT = 0xAA;
        public const int C_RPTCMD_CALI = 0xAB;

        //Switch Method
        public const int C_METHOD_OFF = 0;
        /// <summary>
        /// nMethod values for ledControl. 0 and 1 are plain off and on, and 2 and up are effects.
        /// Per the ledSpeed comment, any value from BREATH (2) to MARQUEE_5 (12) can be passed
        /// there to stand for all custom effects, so this numbering must stay contiguous.
        /// </summary>
        public const int C_METHOD_ON = 1;
        public const int C_MTHD_LED_BREATH = 2;
        public const int C_MTHD_LED_RAPIDFIRE = 3;
        public const int C_MTHD_LED_CYCLIC = 4;
        public const int C_MTHD_LED_RANDOM = 5;
        public const int C_MTHD_LED_RAINBOW = 6;
        public const int C_MTHD_LED_MARQUEE = 7;
        /// <summary>
        /// MARQUEE_1 to MARQUEE_5 run 8 to 12, directly after MARQUEE (7).
        /// </summary>
        public const int C_MTHD_LED_MARQUEE_1 = 8;
        public const int C_MTHD_LED_MARQUEE_2 = 9;
        public const int C_MTHD_LED_MARQUEE_3 = 10;
        public const int C_MTHD_LED_MARQUEE_4 = 11;
        public const int C_MTHD_LED_MARQUEE_5 = 12;

        //LED Leds[]
        public const int C_MAX_RGB_LEDS = 11;

        //Button Functions
        public const int C_FUNC_DISABLE = 0xFF;
        /// <summary>
        /// nFunction codes for setButtonFunction and getButtonFunction. 0 to 27 are contiguous.
        /// DISABLE is 0xFF, well outside that range, so it can never collide with a real function.
        /// </summary>
        public const int C_FUNC_WHEEL = 0;
        public const int C_FUNC_BUTTON = 1;
        public const int C_FUNC_KEYBD = 2;
        public const int C_FUNC_HID = 3;
        public const int C_FUNC_KS_MOUSE = 4;
        public const int C_FUNC_KS_KEYBD = 5;
        /// <summary>
        /// Per the readMacro comment, macros are numbered 0 to 7.
        /// </summary>
        public const int C_FUNC_MACRO = 6;
        public const int C_FUNC_TILT_L = 7;
        public const int C_FUNC_TILT_R = 8;
        public const int C_FUNC_DPI_INC = 9;
        public const int C_FUNC_DPI_DEC = 10;
        public const int C_FUNC_CDPI_INC = 11;
        public const int C_FUNC_CDPI_DEC = 12;
        public const int C_FUNC_PFSW = 13;
        public const int C_FUNC_DOF = 14;
        public const int C_FUNC_LAUNCH = 15;
        public const int C_FUNC_AIM = 16;
        public const int C_FUNC_RPS = 17;
        public const int C_FUNC_LOCK = 18;
        public const int C_FUNC_SW_WHEEL = 19;
        public const int C_FUNC_SCRIPT = 20;
        public const int C_FUNC_ADJCPI = 21;
        public const int C_FUNC_CODE_DPICH = 22;
        public const int C_FUNC_CODE_PFCH = 23;
        public const int C_FUNC_CODE_CPF_INC = 24;
        public const int C_FUNC_CODE_CPF_DEC = 25;
        public const int C_FUNC_CODE_SENSOR = 26;
        /// <summary>
        /// The last three codes (25 to 27) use the CODE_ prefix but share the same numbering as the
        /// plain codes above.
        /// </summary>
        public const int C_FUNC_CODE_DEFAULT = 27;

        //HID code of frequency used
        public const int C_HIDCODE_WWW = 0x223;
        /// <summary>
        /// HID usage codes. Several of them (0x223, 0x18A, 0x183, 0x192, 0x194) are above 0xFF, so
        /// they need more than one byte wherever they are passed.
        /// </summary>
        public const int C_HIDCODE_EMAIL = 0x18A;
        public const int C_HIDCODE_MEDIA = 0x183;
        public const int C_HIDCODE_PLAY = 0xB0;
        public const int C_HIDCODE_PLAYPAUSE = 0xCD;
        public const int C_HIDCODE_STOP = 0xB7;
        public const int C_HIDCODE_NEXT_TRACK = 0xB5;
        public const int C_HIDCODE_PRE_TRACK = 0xB6;
        public const int C_HIDCODE_VOL_INC = 0xE9;
        public const int C_HIDCODE_VOL_DEC = 0xEA;
        public const int C_HIDCODE_MUTE = 0xE2;
        public const int C_HIDCODE_CALCULATOR = 0x192;
        public const int C_HIDCODE_MYCOMPUTER = 0x194;

        #endregion

        //dll file
        internal const string DLL_FileName = @"Mystic_Light\IcMSIDll.dll";

        //Scanning Connected Devices
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern void scaningConnectedDevices();

        //Selecting Device
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool activatingDevice(int nDevicePos);

        //Wired devices Comm. Wired GM70 (format:"MSIWIRED")
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool activatingGM70();

        //Wireless devices Comm. GM70 Forte wireless (RF 2.4G)(format:"MSIVEN_0DB0&WPID_1734&MI_01")
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool activatingGM70Wireless();

        //Wired devices Comm. Wired GM60, L8 (format:"vid_0db0&pid_1739_mi_00")
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool activatingGM60();

        //Update firmware, nCodeSize: 0 - connect with IP only, >0 - write firm data into the device. hWnd:send WM_USER+2 to notify APP while finish updating 
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern int updateFirmware(IntPtr hWnd, byte[] buffer=null,int nCodeSize = 0);

        //Get current firmware version
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern int getFirmwareVersion();

        //Read one memory-byte at address:nAddress
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool readMemoryByte(int nAddress, ref int nData);

        //Write one memory-byte at address:nAddress
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool writeMemoryByte(int nAddress, int nData);

        //Read one sensor-byte at register:nRegNo
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool readSensorByte(int nRegNo, ref int nData);

        //Write one sensor-byte at register:nRegNo
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool writeSensorByte(int nRegNo, int nData);

        //Open transmission for GM70 new features
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool activatingNewFeatures();

        //Rebooting device to make some settings to take effect immediately
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool rebootingDevice();

        //Get current profile number, 0~4
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern int getCurrentProfile();

        //Set current profile number, 0~4, writeback=false (do not write back to device)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool setCurrentProfile(int nProfile, bool writeBack=false);

        //Get current dpi value(100~2500)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern int getCurrentDPI();

        //Set current dpi value(100~2500)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool setCurrentDPI(int nDpi, bool writeBack=false);

        //Settings of dpi step(nDpiLevel:0~4), nCpiX(dpi x), nCpiY(dpi y)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool adjustCPI(int nDpiLevel, int nCpiX, int nCpiY, bool writeBack=false);

        //Get current depth of field (Filter)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern int getCurrentDoF();

        //Set current depth of field (nDoF:Angle value, 0 ~ 25)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool setCurrentDoF(int nDoF, bool writeBack=false);

        //Get current angle snap value (0/1)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern int getCurrentAngleSnap();

        //Set current angle snap value (0/1)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool setCurrentAngleSnap(int nAngle, bool writeBack=false);

        //Get report rate, bRfMode (false:Wired, true:Wireless)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern int getCurrentRPS(bool bRfMode = false);

        //Set report rate, bRfMode (false:Wired, true:Wireless)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool setCurrentRPS(int nRPS, bool bRfMode=false, bool writeBack=false);

        //Get smart accelation value(1~60)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern int getAcceleration();

        //Get smart deceleration value(1~60)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern int getDeceleration();

        //Set smart accelation(1~60)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool setAcceleration(int nAccl, bool writeBack=false);

        //Set smart deceleration(1~60)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool setDeceleration(int nDecl, bool writeBack=false);

        //Start surface calibration (move 2300 times on a plane, make three different 90 degree corners)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool startSurfaceCalibration();

        //Stop surface calibration
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool stopSurfaceCalibration();

        //Change LED ligth ON/OFF or lighting effect, pLedList:Array of LED index, e.g. int[] pLed={1,2,3}, nLength: Length of the array if pLedList; 0, 1, 3, 5 if pLedList is set to NULL.
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool ledControl(int nMethod, int[] pLedList, int nLength=0, bool writeBack=false);

        //Coloring of the LED, color = ((B<<16)+(G<<8)+R), e.g. Red: color = 0x0000FF
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool ledColoring(int nLed, uint color, bool writeBack=false);

        //Control LED brightness, nBrightness(0~100)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool ledBrightness(int nLed, int nBrightness, bool writeBack=false);

        //Coloring the rainbow LED, color[] (color = ((B<<16)+(G<<8)+R)), e.g. Red: color = 0x0000FF, nColors:total nColors, >1.
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool ledRainbowColoring(uint[] color, int nColors, bool writeBack=false);

        //LED ligth effect speed, nMethod:MTHD_LED_?? (can be exactly the effect method or one of MTHD_LED_BREATH~MTHD_LED_MARQUEE_5 to stand for all custom effects), nSpeed (1~6, 1 fastest)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool ledSpeed(int nMethod, int nSpeed, bool writeBack=false);

        //Change the coloring of all LEDs depending on the battery life, nBatLowRaio(1~100), e.g. based on 10%: nBatLowRaio = 10;
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool ledBatteryLifeColoring(int nBatLowRaio, uint color, bool writeBack=false);

        //Control LED on/off and reduce power consumption of the battery, nTimeBaseOn2Seconds (0~120, only when nLeds=0), 0:Off; 1~120 (Represents 2s~4 minutes), Lighting time per 10 minutes can be converted with these values.
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool ledBatteryLedConfig(int nTimeBaseOn2Seconds, int nLeds, int[] pLed, bool writeBack=false);

        //Battery auto-off mechanism , nTimeBaseOnMinute (1~10 minutes), user can modify this value to decide the auto-off time.
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool powerConfig(int nTimeBaseOnMinute, bool writeBack=false);

        //Get the information of remaining power in %.
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern int getBatteryLife();

        //Set button function
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool setButtonFunction(int nButton, int nFunction, int[] nParms=null, bool writeBack=false);

        //Get button function
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool getButtonFunction(int nButton, ref int nFunction, int[] nParms, int nBytes=5);

        //Reset mouse hardware settings to default values
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern int resetMouseToDefault();

        //Reset the selected profile to its original factory settings, nProfile:0~4
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern int resetProfileToDefault(int nProfile);

        //Read profile memory from device, nProfile:0~4; buffer[]: Array including profile data stored in device. nBytes: the length of data);
        //szProfileName:The last 32 bytes of buffer is the PName including 64 bytes (use Unicode, two bytes for a character).
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern int readProfile(int nProfile, byte[] buffer=null, int nBytes=0, char[] szProfileName=null);

        //Write profile data into device
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool writeProfile(int nProfile, byte[] buffer=null, int nBytes=0, char[] szProfileName=null);

        //Read macro data from device, nMacro:0~7, buffer[] is the Array including macro data stored in device, nBytes:the length of data.
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern int readMacro(int nMacro, byte[] buffer, int nBytes, byte[] szMacroName=null);

        //Write macro data into device
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool writeMacro(int nMacro, byte[] buffer=null, int nBytes=0, char[] szMacroName=null);

        //Monitor DPI button ad Profile button for GM70, hWnd:ID of MainWindow
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool monitorInfoReport(IntPtr hWnd, bool bEnable=true);

        //For GM70 driver and utility used.
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern IntPtr processInfoReport(uint nInputCode, IntPtr hRawInput);

        //to enable launchpad for specific button/profile, (nProfile: 0~4, nButton: MYSTICLIGHT_Define.DEV_MS_BTN_LEFT~DEV_MS_BTN_TILE_R,-1 wildcard for all buttons, szPath: Path of the executable file to be start)
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        public static extern void setupLaunchpad(int nProfile, int nButton, char[] szPath);

        //Clean the launchpad
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool cleanLaunchpad();

        //Using the other tuned libraries
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool enablingEnhancedPointer(bool bEnable);

        //Transfer string to number format, e.g. (nVal: MSIPointer, 03 E8, str: "/:61442:03 E8")
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool stringToInteger(ref int nVal, char[] str);

        //Monitor device connection status Called with MainWindow ID, by calling processDeviceConnectionChanged() to judge if the device is connected or not
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool monitorDeviceConnectionStatus(IntPtr hWnd, bool bEnable=true);

        //Judge if the device is connected or not
        [DllImport(DLL_FileName, CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool processDeviceConnectionChanged(IntPtr nEventType, uint dwData=0);

        //Transfer ARGB based color value (color = ((B<<16)+(G<<8)+R))
        internal static uint RGBtoREF(Byte R, Byte G, Byte B)
        {
            // Packs the colour in B,G,R order, the reverse of the usual hex RGB order. Byte
            // operands are promoted to int before shifting, so nothing is lost, and the largest
            // result, 0xFFFFFF, fits easily. Example: R=255, G=128, B=0 gives (0<<16)+(128<<8)+255
            // = 0x0080FF = 33023.
            return (uint)((B << 16) + (G << 8) + R);
        }

    }
}
