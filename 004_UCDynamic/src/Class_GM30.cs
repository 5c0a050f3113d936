/*
 * Controls the LEDs of the HID device opened with VID_GM30 and PID_GM30 by exchanging 65-byte
 * reports through HID_Basic. Each command is built in SetFeatureData, written, and answered by a
 * read into GetFeatureData, or into GetFeedbackData when polling. The public SetLED_* methods
 * start remote control and use the private GetStyle to load the device's stored values for the
 * chosen style into the Current* fields. They then overwrite only the fields they take as
 * arguments, send the full set with SetStyle (which then calls Save), and end remote control. Most
 * read commands resend every 5 ms until the reply echoes the command bytes, bounded by a counter
 * and a registry check. The buffers and Current* fields are shared instance state, so calls on one
 * instance must not overlap.
 */
using System;
using PelravelHid;
using System.Threading;
using CS_CommonAPI;

namespace UC_Dynamic
{
    public class Class_GM30
    {
        #region "PELRAVEL_D1_Global_Variable"
        const int VID_GM30 = 0xDB0;

        const int PID_GM30 = 0xD30;

        /// <summary>
        /// Handle returned by HID_Basic; zero means no device is open. Init replaces it on every
        /// call, and only a successful CloseDevice sets it back to zero.
        /// </summary>
        public IntPtr device = (IntPtr)0;

        /// <summary>
        /// Request and reply buffers of 65 bytes shared by every method. Each command clears
        /// SetFeatureData first so that bytes left from the previous command are not sent with the
        /// next one.
        /// </summary>
        private Byte[] SetFeatureData = new Byte[65];
        private Byte[] GetFeatureData = new Byte[65];
        private Byte[] GetFeedbackData = new Byte[65];
        private Byte[] GroupData = new Byte[65];

        /// <summary>
        /// Last known LED parameters. GetStyle fills them from a reply and SetStyle sends them back
        /// from the same positions, so a value that is read goes back to the device unchanged
        /// unless a caller replaces it.
        /// </summary>
        public Byte CurrentStyle = 0;
        public Byte CurrentR = 0;
        public Byte CurrentG = 0;
        public Byte CurrentB = 0;
        public Byte CurrentDirection = 0;
        public Byte CurrentSpeed = 0;
        public Byte CurrentBrightness = 0;
        public Byte CurrentFadeOutSpeed = 0;
        public Byte CurrentRGBColor = 0;

        /// <summary>
        /// Per-LED bytes of the Customize style. GetCustomize and SetCustomize fill all 27, and
        /// SetCustomize sends them from Data5 onward.
        /// </summary>
        public Byte[] CurrentLED = new Byte[27];

        /// <summary>
        /// Static, so every instance of this class shares them; GetVersion overwrites both.
        /// </summary>
        public static String Version = "";
        public static String OldVersion = "";

        /// <summary>
        /// Set to true by ClrInterrupt, which both Get_DeviceFeedback and OnInterrupt call; nothing
        /// in this class sets it back to false.
        /// </summary>
        public Boolean bLEDChange = false;

        /// <summary>
        /// Off is 0xFE, outside the 0 to 8 range of the other styles. The SetLED_* methods convert
        /// these members to the byte placed in Data5.
        /// </summary>
        public enum LED_Style : byte
        {
            Off = 0xFE,
            Steady = 0,
            Breath = 1,
            Wave = 2,
            Whirlpool = 3,
            Radar = 4,
            Horizon = 5,
            Ripple = 6,
            Reactive = 7,
            Customize = 8
        };
        #endregion
        #region "Device_Control"
        /// <summary>
        /// Opens the device through HID_Basic and stores the handle, returning true only for a
        /// nonzero handle. Every EnableRemoteControl calls it again and ignores the result.
        /// </summary>
        public Boolean Init()
        {
            device = HID_Basic.openMyDevice_Read(VID_GM30, PID_GM30, 1, 0, 1);

            if (device != (IntPtr)0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true and resets the handle to zero only when HID_Basic.CloseDevice returns 1. On
        /// any other result the old handle stays in device.
        /// </summary>
        public Boolean CloseDevice()
        {
            if (HID_Basic.CloseDevice(device) == 1)
            {
                device = (IntPtr)0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reopens the device through Init, then sends RemoteControl with 0x80 in Data2 once. The
        /// reply is read but not compared, so this returns after a single exchange whatever the
        /// device answers.
        /// </summary>
        public void EnableRemoteControl()
        {
            Init();

            //00 41 80 00 00 00 00 00 
            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.RemoteControl;
            SetFeatureData[(int)HID56F.Byte.Data2] = 0x80;

            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
        }

        /// <summary>
        /// Ends remote control by sending Data2 as zero, with one exchange and no retry. The device
        /// handle stays open.
        /// </summary>
        public void DisableRemoteControl()
        {
            //00 41 00 00 00 00 00 00 
            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.RemoteControl;
            SetFeatureData[(int)HID56F.Byte.Data2] = (byte)0x00;

            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
        }

        /// <summary>
        /// Writes the Current* fields in three exchanges and then calls Save. The first write sends
        /// MBLED_0x90 with no payload, the same command AutoCloseLED sends with enable, hour and
        /// minute. The second selects the style with LedSetting_2, and the third sends all nine
        /// values with LedSetting_3. Replies are read but not compared to the requests. Callers
        /// must already have enabled remote control, as every SetLED_* does.
        /// </summary>
        private void SetStyle()
        {
            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedSetting2;
            SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.MBLED_0x90;

            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);

            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedSetting2;
            SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.LedSetting_2;
            SetFeatureData[(int)HID56F.Byte.Data5] = CurrentStyle;

            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);

            //Style Speed Direction FadeOutSpeed RGBColor Brightness R G B
            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedSetting2;
            SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.LedSetting_3;
            SetFeatureData[(int)HID56F.Byte.Data5] = CurrentStyle;
            SetFeatureData[(int)HID56F.Byte.Data6] = CurrentSpeed;
            SetFeatureData[(int)HID56F.Byte.Data7] = CurrentDirection;
            SetFeatureData[(int)HID56F.Byte.Data8] = CurrentFadeOutSpeed;
            SetFeatureData[(int)HID56F.Byte.Data9] = CurrentRGBColor;
            SetFeatureData[(int)HID56F.Byte.Data10] = CurrentBrightness;
            SetFeatureData[(int)HID56F.Byte.Data11] = CurrentR;
            SetFeatureData[(int)HID56F.Byte.Data12] = CurrentG;
            SetFeatureData[(int)HID56F.Byte.Data13] = CurrentB;

            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);

            Save();
        }

        /// <summary>
        /// Public form of the read. It wraps the request in EnableRemoteControl and
        /// DisableRemoteControl and asks for the stored parameters of the Style argument rather
        /// than CurrentStyle. All nine Current* fields, CurrentStyle included, are replaced from
        /// the reply.
        /// </summary>
        public void GetStyle(Byte Style)
        {
            EnableRemoteControl();
            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedSetting;
            SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.LedSetting_3;
            SetFeatureData[(int)HID56F.Byte.Data5] = Style;

            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
            // Retries until the reply echoes this command in Data1/Data2, at most 501 times as
            // Class_GM41 does. It also stops early when the "SSimulationData" registry value lacks
            // "PID_0D30". Either way the Current* fields below are read from whatever reply came
            // last.
            int times = 0;
            while (times <= 500 && (GetFeatureData[(int)HID56F.Byte.Data1] != (byte)HID56F.CMD.LedSetting || GetFeatureData[(int)HID56F.Byte.Data2] != (byte)HID56F.CMD.LedSetting_3))
            {
                times++;
                Thread.Sleep(5);
                Array.Clear(SetFeatureData, 0, 65);
                SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedSetting;
                SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.LedSetting_3;
                SetFeatureData[(int)HID56F.Byte.Data5] = Style;

                HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                if (MainData.GetRegKey("LED", "SSimulationData").IndexOf("PID_0D30") < 0)
                {
                    break;
                }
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
            DisableRemoteControl();
        }

        /// <summary>
        /// Same request and retry as the public GetStyle, but keyed on CurrentStyle and without
        /// starting or ending remote control, because its SetLED_* callers already hold it open. It
        /// replaces CurrentStyle with the reply's Data5, so SetStyle later sends the style the
        /// device echoed.
        /// </summary>
        private void GetStyle()
        {
            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedSetting;
            SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.LedSetting_3;
            SetFeatureData[(int)HID56F.Byte.Data5] = CurrentStyle;

            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
            // Up to 501 retries at 5 ms each add at most about 2.5 s of sleeping before the fields
            // are taken from the last reply.
            int times = 0;
            while (times <= 500 && (GetFeatureData[(int)HID56F.Byte.Data1] != (byte)HID56F.CMD.LedSetting || GetFeatureData[(int)HID56F.Byte.Data2] != (byte)HID56F.CMD.LedSetting_3))
            {
                times++;
                Thread.Sleep(5);
                Array.Clear(SetFeatureData, 0, 65);
                SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedSetting;
                SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.LedSetting_3;
                SetFeatureData[(int)HID56F.Byte.Data5] = CurrentStyle;

                HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                if (MainData.GetRegKey("LED", "SSimulationData").IndexOf("PID_0D30") < 0)
                {
                    break;
                }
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
        /// Asks with MBLED_FirmwareGet and MBLED_CurrentStyle, retrying like GetStyle, and takes
        /// the active style from Data10 of the reply rather than Data5. The request carries the old
        /// CurrentStyle in Data5, and no other Current* field changes.
        /// </summary>
        public void GetCurrentStyle()
        {
            EnableRemoteControl();
            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.MBLED_FirmwareGet;
            SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.MBLED_CurrentStyle;
            SetFeatureData[(int)HID56F.Byte.Data5] = CurrentStyle;

            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
            int times = 0;
            while (times <= 500 && (GetFeatureData[(int)HID56F.Byte.Data1] != (byte)HID56F.CMD.MBLED_FirmwareGet || GetFeatureData[(int)HID56F.Byte.Data2] != (byte)HID56F.CMD.MBLED_CurrentStyle))
            {
                times++;
                Thread.Sleep(5);
                Array.Clear(SetFeatureData, 0, 65);
                SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.MBLED_FirmwareGet;
                SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.MBLED_CurrentStyle;
                SetFeatureData[(int)HID56F.Byte.Data5] = CurrentStyle;

                HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                if (MainData.GetRegKey("LED", "SSimulationData").IndexOf("PID_0D30") < 0)
                {
                    break;
                }
            }
            CurrentStyle = GetFeatureData[(int)HID56F.Byte.Data10];

            DisableRemoteControl();
        }

        /// <summary>
        /// Sets CurrentStyle to 0xFE and reads the stored values for it. Because no field is
        /// overridden, SetStyle writes those values straight back, so the device receives the Off
        /// style with whatever speed, colour and brightness it reported.
        /// </summary>
        public void SetLED_Off()
        {
            EnableRemoteControl();
            CurrentStyle = Convert.ToByte(LED_Style.Off);
            GetStyle();
            SetStyle();
            DisableRemoteControl();
        }

        /// <summary>
        /// Pattern shared by every SetLED_* method: enable, pick the style, load its stored values
        /// with GetStyle, overwrite only the parameters passed in, write and save with SetStyle,
        /// then disable. Fields not taken here keep the device's values. For example, a Steady call
        /// with Brightness 100 and R, G, B 255, 0, 0 resends the stored Speed and Direction
        /// unchanged.
        /// </summary>
        public void SetLED_Steady(Byte Brightness, Byte R, Byte G, Byte B)
        {
            EnableRemoteControl();
            CurrentStyle = Convert.ToByte(LED_Style.Steady);
            GetStyle();
            CurrentBrightness = Brightness;
            CurrentR = R;
            CurrentG = G;
            CurrentB = B;
            SetStyle();
            DisableRemoteControl();
        }

        public void SetLED_Breath(Byte Speed, Byte RGBColor, Byte Brightness, Byte R, Byte G, Byte B)
        {
            EnableRemoteControl();
            CurrentStyle = Convert.ToByte(LED_Style.Breath);
            GetStyle();
            CurrentSpeed = Speed;
            CurrentRGBColor = RGBColor;
            CurrentBrightness = Brightness;
            CurrentR = R;
            CurrentG = G;
            CurrentB = B;
            SetStyle();
            DisableRemoteControl();
        }

        /// <summary>
        /// Wave takes no colour, so CurrentR, CurrentG, CurrentB, CurrentRGBColor and
        /// CurrentFadeOutSpeed go back to the device exactly as GetStyle read them.
        /// </summary>
        public void SetLED_Wave(Byte Speed, Byte Direction, Byte Brightness)
        {
            EnableRemoteControl();
            CurrentStyle = Convert.ToByte(LED_Style.Wave);
            GetStyle();
            CurrentSpeed = Speed;
            CurrentDirection = Direction;
            CurrentBrightness = Brightness;
            SetStyle();
            DisableRemoteControl();
        }

        /// <summary>
        /// Same parameter set as Wave, so the colour fields and CurrentFadeOutSpeed are likewise
        /// resent as stored.
        /// </summary>
        public void SetLED_Whirlpool(Byte Speed, Byte Direction, Byte Brightness)
        {
            EnableRemoteControl();
            CurrentStyle = Convert.ToByte(LED_Style.Whirlpool);
            GetStyle();
            CurrentSpeed = Speed;
            CurrentDirection = Direction;
            CurrentBrightness = Brightness;
            SetStyle();
            DisableRemoteControl();
        }

        public void SetLED_Radar(Byte Speed, Byte Direction, Byte FadeOutSpeed, Byte RGBColor, Byte Brightness, Byte R, Byte G, Byte B)
        {
            EnableRemoteControl();
            CurrentStyle = Convert.ToByte(LED_Style.Radar);
            GetStyle();
            CurrentSpeed = Speed;
            CurrentDirection = Direction;
            CurrentFadeOutSpeed = FadeOutSpeed;
            CurrentRGBColor = RGBColor;
            CurrentBrightness = Brightness;
            CurrentR = R;
            CurrentG = G;
            CurrentB = B;
            SetStyle();
            DisableRemoteControl();
        }

        public void SetLED_Horizon(Byte Speed, Byte Direction, Byte FadeOutSpeed, Byte RGBColor, Byte Brightness, Byte R, Byte G, Byte B)
        {
            EnableRemoteControl();
            CurrentStyle = Convert.ToByte(LED_Style.Horizon);
            GetStyle();
            CurrentSpeed = Speed;
            CurrentDirection = Direction;
            CurrentFadeOutSpeed = FadeOutSpeed;
            CurrentRGBColor = RGBColor;
            CurrentBrightness = Brightness;
            CurrentR = R;
            CurrentG = G;
            CurrentB = B;
            SetStyle();
            DisableRemoteControl();
        }

        public void SetLED_Ripple(Byte Speed, Byte Direction, Byte FadeOutSpeed, Byte RGBColor, Byte Brightness, Byte R, Byte G, Byte B)
        {
            EnableRemoteControl();
            CurrentStyle = Convert.ToByte(LED_Style.Ripple);
            GetStyle();
            CurrentSpeed = Speed;
            CurrentDirection = Direction;
            // FadeOutSpeed is taken as a parameter and stored here, so SetStyle sends the
            // requested value.
            CurrentFadeOutSpeed = FadeOutSpeed;
            CurrentRGBColor = RGBColor;
            CurrentBrightness = Brightness;
            CurrentR = R;
            CurrentG = G;
            CurrentB = B;
            SetStyle();
            DisableRemoteControl();
        }

        /// <summary>
        /// Reactive takes no Direction, so CurrentDirection is resent as the device reported it.
        /// </summary>
        public void SetLED_Reactive(Byte Speed, Byte FadeOutSpeed, Byte RGBColor, Byte Brightness, Byte R, Byte G, Byte B)
        {
            EnableRemoteControl();
            CurrentStyle = Convert.ToByte(LED_Style.Reactive);
            GetStyle();
            CurrentSpeed = Speed;
            CurrentFadeOutSpeed = FadeOutSpeed;
            CurrentRGBColor = RGBColor;
            CurrentBrightness = Brightness;
            CurrentR = R;
            CurrentG = G;
            CurrentB = B;
            SetStyle();
            DisableRemoteControl();
        }

        /// <summary>
        /// Order matters here. SetStyle first switches the device to Customize and saves,
        /// GetCustomize loads the stored per-LED bytes into CurrentLED, and SetCustomize then
        /// replaces them with LED and saves again. Brightness is the only shared parameter
        /// overridden, and LED needs at least 27 elements.
        /// </summary>
        public void SetLED_Customize(Byte Brightness, Byte[] LED)
        {
            EnableRemoteControl();
            CurrentStyle = Convert.ToByte(LED_Style.Customize);
            GetStyle();
            CurrentBrightness = Brightness;
            SetStyle();
            GetCustomize();
            SetCustomize(LED);
            DisableRemoteControl();
        }

        /// <summary>
        /// Copies the first 27 elements of LED into CurrentLED and sends them from Data5 onward
        /// with MBLED_0x91 and MBLED_0xFF, then saves. A shorter array throws
        /// IndexOutOfRangeException in the first loop before anything is written, leaving
        /// CurrentLED partly updated. Elements past 27 are ignored. It does not start remote
        /// control itself.
        /// </summary>
        public void SetCustomize(byte[] LED)
        {
            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedSetting2;
            SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.MBLED_0x91;
            SetFeatureData[(int)HID56F.Byte.Data3] = (byte)HID56F.CMD.MBLED_0xFF;

            for (int i = 0; i < 27; i++)
            {
                CurrentLED[i] = LED[i];
            }

            for (int i = 0; i < 27; i++)
            {
                SetFeatureData[(int)HID56F.Byte.Data5 + i] = CurrentLED[i];
            }

            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
            Save();
        }

        /// <summary>
        /// Requests the per-LED bytes with LedGet, retrying like GetStyle until Data1 and Data2
        /// echo LedGet and MBLED_0x91. It then copies the 27 bytes from Data5 into CurrentLED. The
        /// Data3 byte is sent but not checked in the reply.
        /// </summary>
        public void GetCustomize()
        {
            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedGet;
            SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.MBLED_0x91;
            SetFeatureData[(int)HID56F.Byte.Data3] = (byte)HID56F.CMD.MBLED_0xFF;

            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
            int times = 0;
            while (times <= 500 && (GetFeatureData[(int)HID56F.Byte.Data1] != (byte)HID56F.CMD.LedGet || GetFeatureData[(int)HID56F.Byte.Data2] != (byte)HID56F.CMD.MBLED_0x91))
            {
                times++;
                Thread.Sleep(5);
                Array.Clear(SetFeatureData, 0, 65);
                SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedGet;
                SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.MBLED_0x91;
                SetFeatureData[(int)HID56F.Byte.Data3] = (byte)HID56F.CMD.MBLED_0xFF;

                HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                if (MainData.GetRegKey("LED", "SSimulationData").IndexOf("PID_0D30") < 0)
                {
                    break;
                }
            }
            // i runs over reply positions Data5 to Data5 + 26, and i minus Data5 maps them to
            // CurrentLED indexes 0 to 26.
            for (int i = (int)HID56F.Byte.Data5; i < (int)HID56F.Byte.Data5 + 27; i++)
            {
                CurrentLED[i - (int)HID56F.Byte.Data5] = (byte)GetFeatureData[i];
            }
        }

        /// <summary>
        /// Sends MBLED_0x90 with enable, hour and min in Data5 to Data7 inside its own
        /// remote-control session, then saves. The values go out as given with no range check, and
        /// the reply is not compared.
        /// </summary>
        public void AutoCloseLED(Byte enable, Byte hour, byte min)
        {
            EnableRemoteControl();
            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedSetting2;
            SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.MBLED_0x90;
            SetFeatureData[(int)HID56F.Byte.Data5] = enable;
            SetFeatureData[(int)HID56F.Byte.Data6] = hour;
            SetFeatureData[(int)HID56F.Byte.Data7] = min;

            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);

            Save();
            DisableRemoteControl();
        }

        /// <summary>
        /// Sends the fixed bytes 0x50 and 0x55 in Data1 and Data2 once, without retry. SetStyle,
        /// SetCustomize and AutoCloseLED call it as their last device step.
        /// </summary>
        public void Save()
        {
            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = 0x50;
            SetFeatureData[(int)HID56F.Byte.Data2] = 0x55;

            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
        }

        /// <summary>
        /// Polls with an all-zero report and reads into its own GetFeedbackData buffer, so the poll
        /// does not overwrite the last command reply. When Data2 of the poll reply is 0x20, it
        /// calls ClrInterrupt, which also sets bLEDChange.
        /// </summary>
        public void Get_DeviceFeedback()
        {
            Array.Clear(GetFeedbackData, 0, 65);
            Array.Clear(SetFeatureData, 0, 65);
            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeedbackData, 65);
            if (GetFeedbackData[(int)HID56F.Byte.Data2] == 0x20)
            {
                ClrInterrupt();  //If LED status have been changed, clear the Interrupt.
            }
        }
        #endregion
        #region "Interrupt_Control"
        /// <summary>
        /// Differs from ClrInterrupt only by leaving Data2 at zero instead of 0x10; both send
        /// integrated with Data8 set to 1. Because it calls ClrInterrupt, it also sets bLEDChange.
        /// Neither method retries or checks the reply.
        /// </summary>
        public void OnInterrupt()
        {
            ClrInterrupt();   //Clean the interrupt status first. To prevent the chipset setting save error
            //Enable Interrupt
            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.integrated;
            SetFeatureData[(int)HID56F.Byte.Data8] = 0x01;
            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
        }

        /// <summary>
        /// bLEDChange is set before the write, so the flag is raised whatever the exchange returns.
        /// </summary>
        public void ClrInterrupt()
        {
            bLEDChange = true;
            //[Clear Interrupt status]
            //00 42 10 00 00 00 00 00 
            //00 01
            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.integrated;
            SetFeatureData[(int)HID56F.Byte.Data2] = 0x10;
            SetFeatureData[(int)HID56F.Byte.Data8] = 0x01;
            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
        }

        /// <summary>
        /// Runs without EnableRemoteControl, so it uses whatever handle device already holds.
        /// </summary>
        public void GetVersion()
        {
            //12 20 : Get Version
            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.Hi;
            SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.Version;

            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
            // Unlike the other waits, this one sleeps after the write. It is bounded like the others
            // and also ends on the registry check.
            int times = 0;
            while (times <= 500 && (GetFeatureData[(int)HID56F.Byte.Data1] != (byte)HID56F.CMD.Hi || GetFeatureData[(int)HID56F.Byte.Data2] != (byte)HID56F.CMD.Version))
            {
                times++;
                Array.Clear(SetFeatureData, 0, 65);
                SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.Hi;
                SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.Version;

                HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                Thread.Sleep(10);
                if (MainData.GetRegKey("LED", "SSimulationData").IndexOf("PID_0D30") < 0)
                {
                    break;
                }
            }

            // Builds the version from five single reply bytes, each taken as a character code. For
            // example, bytes 0x31, 0x30, 0x32, 0x30 and 0x35 at Data11, Data15, Data17, Data21 and
            // Data23 give "1.02.05", and OldVersion keeps the last two characters, "05".
            Version = Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data11]).ToString() + "." + Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data15]).ToString() + Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data17]).ToString() + "." + Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data21]).ToString() + Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data23]).ToString();
            OldVersion = Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data21]).ToString() + Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data23]).ToString();
        }

        #endregion
    }
}
