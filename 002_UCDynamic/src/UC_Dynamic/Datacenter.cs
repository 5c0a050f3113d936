/*
 * Holds the static state shared across the plugin. PluginClass writes the host-assigned component
 * ID, the feedback handlers, the platform info and the parsed version here. It reads the name
 * arrays and the command bytes from here.
 */
using System;
using CS_CommonAPI;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media.Effects;
using System.Windows.Threading;

namespace UC_Dynamic
{
    internal static class DataCenter
    {
        internal static String ComponentName = "MicrosoftAPP";
        internal static string[] FeatureName = { "MicrosoftAPP" };
        internal static string[] DisplayName = { "Microsoft APP" };

        internal static int ComponentID;

        internal static EventHandler EventHandler_Command = null;
        internal static CommandHandler Transfer_ToUI = null;

        internal static UC_NB_MicrosoftAPP _UwpApp = null;
        internal static Struct_PlatformInfo PlatformInfo;

        internal static Boolean Running = true;

        internal static Version UWP_Version = null;

        /// <summary>
        /// Transfer_Command compares the first eight bytes of every incoming command with this
        /// array before it acts.
        /// </summary>
        internal static Byte[] CMD_SendUWP_Version = new byte[] { 0x05, 0x03, 0x01, 0x08, 0x07, 0x00, 0x00, 0x06 };
    }
}
