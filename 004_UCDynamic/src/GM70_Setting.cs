/*
 * Holds one mouse profile: default colours for each LED, a 191-byte profile buffer and a
 * 64-character name, and moves the buffer between the device (through GM70.readProfile) and .gmpfl
 * files in the user's Documents MSI\MSIGamingCenter folder. readBIN loads a file by profile
 * number. If opening or reading it throws, readBIN resets that profile on the device, reads it
 * back and writes it out as the file. readDevice fills the buffer straight from the device.
 */
namespace UC_Dynamic
{
    using System;
    using System.IO;

    public class GM70_Setting
    {
        /// <summary>
        /// Eleven slots, filled by the constructor; the inline names show which index is which LED,
        /// and indices 5 to 9 are assigned in reverse order.
        /// </summary>
        internal RGB[] Leds = new RGB[GM70.C_MAX_RGB_LEDS];
        internal RGB LedAll = new RGB(255, 0x0, 0x0);
        /// <summary>
        /// 0xbf is 191 bytes.
        /// </summary>
        public const int ProfileData_Size = 0xbf;
        public byte[] ProfileData = new byte[ProfileData_Size];
        public char[] ProfileName = new char[64];

        public GM70_Setting()
        {
            Leds[0 /*C_WHEEL_LED*/] = new RGB(255, 0, 0);
            Leds[1 /*C_LOGO_LED*/] = new RGB(255, 128, 0);
            Leds[2 /*C_TILT_L_LED*/] = new RGB(255, 255, 0);
            Leds[3 /*C_LIFT_LED*/] = new RGB(0, 255, 0);
            Leds[4 /*C_DIST_LED*/] = new RGB(0, 255, 255);
            Leds[9 /*C_TILT_R_LED*/] = new RGB(0, 128, 255);
            Leds[8 /*C_REAR_LED*/] = new RGB(0, 0, 255);
            Leds[7 /*C_BOT_LED*/] = new RGB(128, 0, 255);
            Leds[6 /*C_SNPR_LED*/] = new RGB(255, 0, 255);
            Leds[5 /*C_PERF_LED*/] = new RGB(255, 0, 128);
            Leds[10 /*C_BATT_LED*/] = new RGB(255, 0, 0);
        }

        public void writeBIN(int profileNum)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\MSI\MSIGamingCenter\";
            // profileNum is not used here; the file name is the first 8 characters of ProfileName,
            // so readBIN only finds the file again if they spell, for example, "Profile2" for
            // profile 2.
            string BIN_NAME = new string(ProfileName, 0, 8);
            string szPath_ProfileName = path + BIN_NAME + ".gmpfl";

            using (Stream stream = File.Open(szPath_ProfileName, FileMode.Create))
            {
                stream.Write(ProfileData, 0, ProfileData_Size);
            }
        }

        public void readBIN(int profileNum)
        {
            string BIN_NAME;
            // Numbers outside 0 to 4 return at once, leaving ProfileData unchanged.
            switch (profileNum)
            {
                case 0:
                    BIN_NAME = "Profile0";
                    break;
                case 1:
                    BIN_NAME = "Profile1";
                    break;
                case 2:
                    BIN_NAME = "Profile2";
                    break;
                case 3:
                    BIN_NAME = "Profile3";
                    break;
                case 4:
                    BIN_NAME = "Profile4";
                    break;
                default:
                    return;
            }
            string szPath_ProfileName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\MSI\MSIGamingCenter\" + BIN_NAME + ".gmpfl";
            try
            {
                using (Stream stream = File.Open(szPath_ProfileName, FileMode.Open))
                {
                    // A file shorter than 191 bytes fills only that many bytes; the rest of
                    // ProfileData keeps its earlier contents.
                    stream.Read(ProfileData, 0, ProfileData_Size);

                }
            }
            catch (Exception)
            {
                // Fallback: the device's factory profile replaces the missing or unreadable file,
                // so the file exists afterwards.
                GM70.resetProfileToDefault(profileNum);
                GM70.readProfile(profileNum, ProfileData, ProfileData_Size, null);
                using (Stream stream = File.Open(szPath_ProfileName, FileMode.Create))
                {
                    stream.Write(ProfileData, 0, ProfileData_Size);
                }
            }
        }

        public void readDevice(int profileNum)
        {
            switch (profileNum)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                    GM70.readProfile(profileNum, ProfileData, ProfileData_Size, null);
                    break;
            }
        }

        /// <summary>
        /// Shallow copy: the clone shares the Leds, ProfileData and ProfileName arrays with this
        /// instance.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        internal class RGB
        {
            internal byte R = 0xff;
            internal byte G = 0x0;
            internal byte B = 0x0;

            public RGB(byte r, byte g, byte b)
            {
                R = r;
                G = g;
                B = b;
            }
        }
    }
}
