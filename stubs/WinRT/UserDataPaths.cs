// Stand-in for the WinRT type Windows.Storage.UserDataPaths: the current user's known folders,
// here only Downloads, read from the shell as the WinRT type does.
using System;
using System.Runtime.InteropServices;

namespace Windows.Storage
{
    public sealed class UserDataPaths
    {
        private static readonly Guid FOLDERID_Downloads = new Guid("374DE290-123F-4565-9164-39C4925E467B");

        [DllImport("shell32.dll", CharSet = CharSet.Unicode, ExactSpelling = true, PreserveSig = false)]
        private static extern string SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags, IntPtr hToken);

        public static UserDataPaths GetDefault()
        {
            return new UserDataPaths();
        }

        /// <summary>The user's Downloads folder.</summary>
        public string Downloads
        {
            get { return SHGetKnownFolderPath(FOLDERID_Downloads, 0, IntPtr.Zero); }
        }
    }
}
