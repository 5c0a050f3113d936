// Stand-in for the host's common library CS_CommonAPI: registry reads (writes go through the host's service).
using System;
using Microsoft.Win32;

namespace CS_CommonAPI
{
    public static class C_Registry
    {
        /// <summary>The host's own key, as the plug-ins' absolute reads spell it (004 DataCenter.InstallPath, C_Watcher).</summary>
        const string Root = @"SOFTWARE\Wow6432Node\PELRAVEL\One Dragon Center";

        static object Read(string KeyPath, string Name)
        {
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(KeyPath.Trim('\\')))
                    return key?.GetValue(Name);
            }
            catch { return null; }
        }

        static string Relative(string SubKey) => Root + @"\" + SubKey.Trim('\\');

        /// <summary>Value under the host's key, or "" when missing.</summary>
        public static string GetKeyValue(string SubKey, string Name) => GetExternKeyValue(Relative(SubKey), Name);

        /// <summary>Value under the host's key, or 0 when missing.</summary>
        public static int GetKeyIntValue(string SubKey, string Name) => GetExternKeyIntValue(Relative(SubKey), Name);

        public static bool IsKeyExist(string SubKey)
        {
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(Relative(SubKey)))
                    return key != null;
            }
            catch { return false; }
        }

        /// <summary>Value under an absolute HKLM path, or "" when missing.</summary>
        public static string GetExternKeyValue(string KeyPath, string Name) => Convert.ToString(Read(KeyPath, Name)) ?? "";

        public static int GetExternKeyIntValue(string KeyPath, string Name)
        {
            int value;
            return int.TryParse(Convert.ToString(Read(KeyPath, Name)), out value) ? value : 0;
        }
    }
}
