/*
 * Controls the LEDs of the HID device opened with VID_GM41 and PID_GM41, using 65-byte reports
 * written from SetFeatureData and read back into GetFeatureData. Most exchanges are do-while loops
 * that resend every 10 ms until the reply echoes the command bytes, up to 501 sends. The SetLED_*
 * methods only set the Style, Speed, Brightness and Color_* fields and then call SetStyle.
 * SetStyle opens its own remote-control session, writes the colour, parameters and style, saves,
 * and closes the session. GetStyle fills the same fields from the device, and any field a setter
 * does not take keeps whatever the instance last held.
 */
using System;
using PelravelHid;
using System.Threading;

namespace UC_Dynamic
{
    public class Class_GM41
    {
        #region "PELRAVEL_D1_Global_Variable"
        const int VID_GM41 = 0xDB0;

        const int PID_GM41 = 0xD41;

        /// <summary>
        /// Handle from Init; zero means closed. Only a successful CloseDevice resets it to zero.
        /// </summary>
        public IntPtr device = (IntPtr)0;

        private Byte[] SetFeatureData = new Byte[65];
        private Byte[] GetFeatureData = new Byte[65];
        private Byte[] GetFeedbackData = new Byte[65];
        private Byte[] GroupData = new Byte[65];

        /// <summary>
        /// Shared by the setters, GetStyle and SetStyle. SetStyle sends Style in Data5, Speed in
        /// Data6, Brightness in Data10 and Color_R, Color_G, Color_B in Data11 to Data13, the same
        /// positions GetStyle reads for non-Customize styles.
        /// </summary>
        public Byte Style = 0;
        public Byte Color_R = 0;
        public Byte Color_G = 0;
        public Byte Color_B = 0;

        public Byte Speed = 0;
        public Byte Brightness = 0;

        /// <summary>
        /// Static, so every instance of this class shares them; GetVersion sets both.
        /// </summary>
        public static String Version = "";
        public static String OldVersion = "";

        public Boolean bLEDChange = false;

        /// <summary>
        /// Values 0 to 3 match the numbers that SetLED_Steady, SetLED_Spectrum, SetLED_Breath and
        /// SetLED_Customize assign directly; only SetLED_Off uses an enum member.
        /// </summary>
        public enum LED_Style : byte
        {
            Steady = 0,
            Spectrum = 1,
            Breath = 2,
            Customize = 3,
            Off = 0xFE
        };
        #endregion
        #region "Device_Control"
        public Boolean Init()
        {
            device = HID_Basic.openMyDevice_Read(VID_GM41, PID_GM41, 1, 0, 1);

            if (device != (IntPtr)0)
            {
                return true;
            }

            return false;
        }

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
        /// Always sends at least once, and times reaches 501 after the last possible send. A device
        /// that never echoes therefore costs 501 sends and about 5 s of sleeping. The string is
        /// then built from the last reply whether or not it matched.
        /// </summary>
        public void GetVersion()
        {
            //12 20 : Get Version
            int times = 0;
            do
            {
                Array.Clear(SetFeatureData, 0, 65);
                SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.Hi;
                SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.Version;

                HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                Thread.Sleep(10);
                times++;
            }
            while (times <= 500 && (GetFeatureData[(int)HID56F.Byte.Data1] != (byte)HID56F.CMD.Hi || GetFeatureData[(int)HID56F.Byte.Data2] != (byte)HID56F.CMD.Version));

            // Same layout as Class_GM30.GetVersion: Data11, a dot, Data15 and Data17, a dot, then
            // Data21 and Data23, each byte taken as a character. OldVersion keeps the last two
            // characters.
            Version = Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data11]).ToString() + "." + Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data15]).ToString() + Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data17]).ToString() + "." + Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data21]).ToString() + Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data23]).ToString();
            OldVersion = Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data21]).ToString() + Convert.ToChar(GetFeatureData[(int)HID56F.Byte.Data23]).ToString();
        }

        /// <summary>
        /// Reopens the device with Init, ignoring the result, then repeats the 0x80 request until
        /// Data1 and Data2 echo it.
        /// </summary>
        public void EnableRemoteControl()
        {
            Init();

            int times = 0;
            do
            {
                //00 41 80 00 00 00 00 00 
                Array.Clear(SetFeatureData, 0, 65);
                SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.RemoteControl;
                SetFeatureData[(int)HID56F.Byte.Data2] = 0x80;

                HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                Thread.Sleep(10);
                times++;
            } while (times <= 500 && (GetFeatureData[(int)HID56F.Byte.Data1] != (byte)HID56F.CMD.RemoteControl || GetFeatureData[(int)HID56F.Byte.Data2] != 0x80));
        }

        /// <summary>
        /// Ends remote control with Data2 as zero, retrying until the reply echoes 0x00 in Data2.
        /// The handle stays open.
        /// </summary>
        public void DisableRemoteControl()
        {
            int times = 0;
            do
            {
                //00 41 00 00 00 00 00 00 
                Array.Clear(SetFeatureData, 0, 65);
                SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.RemoteControl;
                SetFeatureData[(int)HID56F.Byte.Data2] = 0x00;

                HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                Thread.Sleep(10);
                times++;
            } while (times <= 500 && (GetFeatureData[(int)HID56F.Byte.Data1] != (byte)HID56F.CMD.RemoteControl || GetFeatureData[(int)HID56F.Byte.Data2] != 0x00));
        }

        /// <summary>
        /// Uses the literal command bytes 0x40 and 0x63 and takes the active style from Data10 of
        /// the reply into Style. Speed, Brightness and the colours are left as they were.
        /// </summary>
        public void GetCurrentStyle()
        {
            EnableRemoteControl();

            int times = 0;
            do
            {
                Array.Clear(SetFeatureData, 0, 65);
                SetFeatureData[(int)HID56F.Byte.Data1] = 0x40;
                SetFeatureData[(int)HID56F.Byte.Data2] = 0x63;

                HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                Thread.Sleep(10);
                times++;
            } while (times <= 500 && (GetFeatureData[(int)HID56F.Byte.Data1] != 0x40 || GetFeatureData[(int)HID56F.Byte.Data2] != (byte)0x63));

            Style = GetFeatureData[(int)HID56F.Byte.Data10];
            DisableRemoteControl();
        }

        /// <summary>
        /// The parameter Style hides the field, so the field is written through this.Style, and the
        /// Customize test below checks the requested style, not the one the device returned. The
        /// request is built once and resent unchanged because replies go to a separate buffer.
        /// </summary>
        public void GetStyle(Byte Style)
        {
            EnableRemoteControl();

            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedSetting;
            SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.LedSetting_3;
            SetFeatureData[(int)HID56F.Byte.Data5] = Style;

            int times = 0;
            do
            {
                HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                Thread.Sleep(10);
                times++;
            } while (times <= 500 && (GetFeatureData[(int)HID56F.Byte.Data1] != (byte)HID56F.CMD.LedSetting || GetFeatureData[(int)HID56F.Byte.Data2] != (byte)HID56F.CMD.LedSetting_3));

            this.Style = GetFeatureData[(int)HID56F.Byte.Data5];
            Speed = GetFeatureData[(int)HID56F.Byte.Data6];
            Brightness = GetFeatureData[(int)HID56F.Byte.Data10];

            // For Customize, the colour comes from a second LedGet and MBLED_0x91 query at Data5
            // to Data7; for any other style it comes from Data11 to Data13 of the first reply. For
            // example, GetStyle(3) issues both requests and GetStyle(0) issues only the first.
            if (Style == (int)LED_Style.Customize)
            {
                times = 0;
                do
                {
                    Array.Clear(SetFeatureData, 0, 65);
                    SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedGet;
                    SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.MBLED_0x91;

                    HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                    HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                    Thread.Sleep(10);
                    times++;
                } while (times <= 500 && (GetFeatureData[(int)HID56F.Byte.Data1] != (byte)HID56F.CMD.LedGet || GetFeatureData[(int)HID56F.Byte.Data2] != (byte)HID56F.CMD.MBLED_0x91));
                Color_R = GetFeatureData[(int)HID56F.Byte.Data5];
                Color_G = GetFeatureData[(int)HID56F.Byte.Data6];
                Color_B = GetFeatureData[(int)HID56F.Byte.Data7];
            }
            else
            {
                Color_R = GetFeatureData[(int)HID56F.Byte.Data11];
                Color_G = GetFeatureData[(int)HID56F.Byte.Data12];
                Color_B = GetFeatureData[(int)HID56F.Byte.Data13];
            }
            DisableRemoteControl();
        }

        /// <summary>
        /// For Customize, the colour is sent first with MBLED_0x91. Then the full parameter set
        /// goes with LedSetting_3, then the style with LedSetting_2, then Save. The last two loops
        /// also require Data5 of the reply to equal Style, so an echo carrying another style keeps
        /// them retrying.
        /// </summary>
        private void SetStyle()
        {
            EnableRemoteControl();
            int times = 0;
            // 3 is LED_Style.Customize written as a plain number.
            if (Style == 3)
            {
                times = 0;
                do
                {
                    Array.Clear(SetFeatureData, 0, 65);
                    SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedSetting2;
                    SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.MBLED_0x91;
                    SetFeatureData[(int)HID56F.Byte.Data5] = Color_R;
                    SetFeatureData[(int)HID56F.Byte.Data6] = Color_G;
                    SetFeatureData[(int)HID56F.Byte.Data7] = Color_B;

                    HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                    HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                    Thread.Sleep(10);
                    times++;
                } while (times <= 500 && (GetFeatureData[(int)HID56F.Byte.Data1] != (byte)HID56F.CMD.LedSetting2 || GetFeatureData[(int)HID56F.Byte.Data2] != (byte)HID56F.CMD.MBLED_0x91));
            }

            times = 0;
            do
            {
                Array.Clear(SetFeatureData, 0, 65);
                SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedSetting2;
                SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.LedSetting_3;
                SetFeatureData[(int)HID56F.Byte.Data5] = Style;
                SetFeatureData[(int)HID56F.Byte.Data6] = Speed;
                SetFeatureData[(int)HID56F.Byte.Data10] = Brightness;
                SetFeatureData[(int)HID56F.Byte.Data11] = Color_R;
                SetFeatureData[(int)HID56F.Byte.Data12] = Color_G;
                SetFeatureData[(int)HID56F.Byte.Data13] = Color_B;

                HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                Thread.Sleep(10);
                times++;
            } while (times <= 500 && (GetFeatureData[(int)HID56F.Byte.Data1] != (byte)HID56F.CMD.LedSetting2 || GetFeatureData[(int)HID56F.Byte.Data2] != (byte)HID56F.CMD.LedSetting_3 || GetFeatureData[(int)HID56F.Byte.Data5] != Style));

            times = 0;
            do
            {
                Array.Clear(SetFeatureData, 0, 65);
                SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedSetting2;
                SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.LedSetting_2;
                SetFeatureData[(int)HID56F.Byte.Data5] = Style;

                HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                Thread.Sleep(10);
                times++;
            } while (times <= 500 && (GetFeatureData[(int)HID56F.Byte.Data1] != (byte)HID56F.CMD.LedSetting2 || GetFeatureData[(int)HID56F.Byte.Data2] != (byte)HID56F.CMD.LedSetting_2 || GetFeatureData[(int)HID56F.Byte.Data5] != Style));

            Save();
            DisableRemoteControl();
        }

        /// <summary>
        /// Speed is not taken, so SetStyle sends whatever Speed the instance last held, whether
        /// from an earlier setter or from GetStyle.
        /// </summary>
        public void SetLED_Steady(Byte Brightness, Byte R, Byte G, Byte B)
        {
            Style = 0;
            this.Brightness = Brightness;
            this.Color_R = R;
            this.Color_G = G;
            this.Color_B = B;
            SetStyle();
        }

        /// <summary>
        /// Spectrum takes no colour, so Color_R, Color_G and Color_B are resent from whatever the
        /// instance holds.
        /// </summary>
        public void SetLED_Spectrum(Byte Speed, Byte Brightness)
        {
            Style = 1;
            this.Speed = Speed;
            this.Brightness = Brightness;
            SetStyle();
        }

        public void SetLED_Breath(Byte Speed, Byte Brightness, Byte R, Byte G, Byte B)
        {
            Style = 2;
            this.Speed = Speed;
            this.Brightness = Brightness;
            this.Color_R = R;
            this.Color_G = G;
            this.Color_B = B;
            SetStyle();
        }

        public void SetLED_Customize(Byte Brightness, Byte R, Byte G, Byte B)
        {
            Style = 3;
            this.Brightness = Brightness;
            this.Color_R = R;
            this.Color_G = G;
            this.Color_B = B;
            SetStyle();
        }

        /// <summary>
        /// Sends Style 0xFE together with Speed, Brightness and the colours as they currently
        /// stand.
        /// </summary>
        public void SetLED_Off()
        {
            Style = (byte)LED_Style.Off;
            SetStyle();
        }

        /// <summary>
        /// Like SetStyle, it runs its own remote-control session and saves before closing it.
        /// </summary>
        public void AutoCloseLED(Byte Enable, Byte Hour, Byte minute)
        {
            //Enable / Disable
            //Hour
            //Minute
            EnableRemoteControl();

            // This loop checks only the Enable echo and, like the others, gives up after about
            // 5 s if the device never echoes.
            int times = 0;
            do
            {
                Array.Clear(SetFeatureData, 0, 65);
                SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.LedSetting2;
                SetFeatureData[(int)HID56F.Byte.Data2] = (byte)HID56F.CMD.MBLED_0x90;
                SetFeatureData[(int)HID56F.Byte.Data5] = Enable;
                SetFeatureData[(int)HID56F.Byte.Data6] = Hour;
                SetFeatureData[(int)HID56F.Byte.Data7] = minute;

                HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                Thread.Sleep(10);
                times++;
            } while (times <= 500 && (GetFeatureData[(int)HID56F.Byte.Data1] != (byte)HID56F.CMD.LedSetting2 || GetFeatureData[(int)HID56F.Byte.Data2] != (byte)HID56F.CMD.MBLED_0x90 || GetFeatureData[(int)HID56F.Byte.Data5] != Enable));

            Save();
            DisableRemoteControl();
        }

        /// <summary>
        /// Unlike Class_GM30.Save, it retries until the reply echoes 0x50 and 0x55. SetStyle and
        /// AutoCloseLED call it inside their remote-control sessions.
        /// </summary>
        public void Save()
        {
            int times = 0;
            do
            {
                //Burn / Store the data
                Array.Clear(SetFeatureData, 0, 65);
                SetFeatureData[(int)HID56F.Byte.Data1] = 0x50;
                SetFeatureData[(int)HID56F.Byte.Data2] = 0x55;

                HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
                HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
                Thread.Sleep(10);
                times++;
            } while (times <= 500 && (GetFeatureData[(int)HID56F.Byte.Data1] != 0x50 || GetFeatureData[(int)HID56F.Byte.Data2] != 0x55));
        }

        /// <summary>
        /// Single exchange with no retry. The all-zero poll reply goes to GetFeedbackData, and 0x20
        /// in its Data2 calls ClrInterrupt, which sets bLEDChange.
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
        /// Neither this method nor ClrInterrupt retries or checks the reply.
        /// </summary>
        public void OnInterrupt()
        {
            ClrInterrupt();   //Clean the interrupt status first. To prevent the chipset setting save error
            /*
            Enable Interrupt
            ---------------------------
            00 42 00 00 00 00 00 00 
            [(int)HID56F.Byte.Data1] = 0x42;
            [(int)HID56F.Byte.Data8] = 0x01;
            ---------------------------
            */
            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.integrated;
            SetFeatureData[(int)HID56F.Byte.Data8] = 0x01;
            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
        }

        /// <summary>
        /// bLEDChange is set before the write and is never cleared anywhere in this class.
        /// </summary>
        public void ClrInterrupt()
        {
            bLEDChange = true;
            /*
            Clear Interrupt
            ---------------------------
            00 42 10 00 00 00 00 00 
            [(int)HID56F.Byte.Data1] = 0x42;
            [(int)HID56F.Byte.Data2] = 0x10;
            [(int)HID56F.Byte.Data8] = 0x01;
            ---------------------------
            */
            Array.Clear(SetFeatureData, 0, 65);
            SetFeatureData[(int)HID56F.Byte.Data1] = (byte)HID56F.CMD.integrated;
            SetFeatureData[(int)HID56F.Byte.Data2] = 0x10;
            SetFeatureData[(int)HID56F.Byte.Data8] = 0x01;
            HID_Basic.WriteDeviceOutput(device, SetFeatureData, 65);
            HID_Basic.ReadDeviceInput(device, GetFeatureData, 65);
        }
        #endregion
    }
}
