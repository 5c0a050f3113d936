/*
 * Holds the component's shared static state: the identity and names reported to the host, protocol
 * constants, the main control and window, the part list filled by PluginClass, and values read
 * from the registry and the device data file.
 */
using System;
using System.Collections.Generic;
using CS_CommonAPI;

namespace UC_Dynamic
{
    internal static class DataCenter
    {
        #region GlobelDefine
        internal static int ComponentID = new int();
        internal static Struct_PlatformInfo PlatformInfo;

        /// <summary>
        /// Platform kinds beyond the host's Platform_Type values 1 (NB), 2 (SPB) and 3 (MB).
        /// </summary>
        internal enum Platform_Type_enum
        {
            TwoZone = 4,
        }

        public const int SC_KEYMENU = 0xF100;
        public const int WM_SYSCOMMAND = 0x0112;

        internal static String ComponentName = "Mystic_Light";
        internal static String[] FeatureName = new String[] { "Mystic_Light" };
        internal static String[] DisplayName = new String[] { "Mystic Light" };

        internal static CommandHandler Transfer_ToUI = null;

        /// <summary>
        /// PluginClass.Transfer_Command compares only the first 8 bytes of this array to recognise
        /// the version command.
        /// </summary>
        internal static byte[] CMD_SendUWP_Version = new byte[] { 0x05, 0x03, 0x01, 0x08, 0x07, 0, 0, 0x06 };
        /// <summary>
        /// This default stays until a version command replaces it.
        /// </summary>
        internal static Version sUWP_Version = Version.Parse("2.0.100.0");

        internal static UC_Mystic_Light _Mystic_Light = null;
        internal static AmbiWindow _W_AmbiWindow = null;

        internal static List<Struct_PartItem> List_Struct_PartItem = null;

        internal static string[] Array_StrValue = null;

        internal static String InstallPath = C_Registry.GetExternKeyValue(@"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center\Component\SDK\", "WorkDir");

        /// <summary>
        /// Static initializers run in textual order when the class is first used. InstallPath is
        /// therefore read before this line builds the data file path from it.
        /// </summary>
        internal static List<string> List_FileContent = C_File.GetFileContent_List(InstallPath + @"Data\Device.dat");
        internal static List<string> List_FileUI_Define = new List<string>();

        //Device support Check
        internal static string str_device = "";
        internal static bool bPELRAVEL = true;
        #endregion
    }
}
