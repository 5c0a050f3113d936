using System;
using CS_CommonAPI;

namespace UC_Dynamic
{
    internal static class DataCenter
    {
        internal static String ComponentName = "LiveUpdate";
        internal static string[] FeatureName = { "LiveUpdate" };
        internal static string[] DisplayName = { "Live Update" };

        internal static int ComponentID;

        internal static CommandHandler Transfer_ToUI = null;

        internal static Struct_PlatformInfo PlatformInfo;

        /// <summary>
        /// Set while the page is loaded; the scan and install threads stop when it is cleared.
        /// </summary>
        internal static Boolean Running = true;
    }
}
