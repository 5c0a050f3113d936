/*
 * Exposes functions exported by the native API_LiveUpdate_x64.dll to managed code as static extern
 * methods. The DLL is loaded on the first call to any of them. A missing DLL raises
 * DllNotFoundException, and a missing export raises EntryPointNotFoundException at that call.
 * Every binding uses stdcall and Unicode, and every string crossing the boundary is marshalled as
 * a BSTR. Callers get ordinary .NET strings, and the interop marshaller allocates and frees the
 * native BSTRs on each call.
 */
using System;

namespace UC_Dynamic
{
    /// <summary>
    /// Holds no state, so each method is a direct, independent call into the native DLL and can be
    /// called in any order the native side allows.
    /// </summary>
    static class Define_Dll
    {
        #region API_LiveUpdate_x64.dll
        /// <summary>
        /// The native function allocates the returned BSTR. The marshaller copies it into a managed
        /// String and then frees the BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("API_LiveUpdate_x64.dll", EntryPoint = "Return_URL", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public static extern String Return_URL();

        /// <summary>
        /// The serial is passed in as a BSTR allocated for the duration of the call. The Boolean
        /// result uses default marshalling, a 4-byte Win32 BOOL where any nonzero value means true.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("API_LiveUpdate_x64.dll", EntryPoint = "CheckSerialNumber", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern Boolean CheckSerialNumber([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]String csSN);

        /// <summary>
        /// Takes no input and gets its result only from the returned BSTR, which is copied and
        /// freed like the one from Return_URL.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("API_LiveUpdate_x64.dll", EntryPoint = "Get_VGA_SerialNumber", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public static extern String Get_VGA_SerialNumber();

        /// <summary>
        /// Produces two strings per call: the return value, and csPath through an out BSTR. The
        /// native side allocates csPath, and the marshaller copies and frees it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("API_LiveUpdate_x64.dll", EntryPoint = "Return_DownLoad_ProductPic", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public static extern String Return_DownLoad_ProductPic([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] String csName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out String csPath);

        /// <summary>
        /// Same signature and marshalling as Return_DownLoad_ProductPic. Only the native entry
        /// point that is invoked differs.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("API_LiveUpdate_x64.dll", EntryPoint = "Return_DownLoad_ProductPic_NB", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public static extern String Return_DownLoad_ProductPic_NB([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] String csName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out String csPath);

        /// <summary>
        /// Returns void, so the product name and serial number come back only through the two out
        /// BSTR parameters.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("API_LiveUpdate_x64.dll", EntryPoint = "Get_MB_Info_Step1", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void Get_MB_Info_Step1([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out String csProductName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out String csSerialNumber);

        /// <summary>
        /// Same shape as Get_MB_Info_Step1, two out BSTRs and no return value, bound to a different
        /// export.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("API_LiveUpdate_x64.dll", EntryPoint = "Get_SPB_Info_Step1", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void Get_SPB_Info_Step1([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out String csProductName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out String csSerialNumber);

        /// <summary>
        /// Both values come back through out BSTRs and end up as ordinary managed strings.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("API_LiveUpdate_x64.dll", EntryPoint = "Return_WebInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void Return_WebInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out String csUser, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out String csPassword);

        /// <summary>
        /// No-argument BSTR return, marshalled the same way as Return_URL.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("API_LiveUpdate_x64.dll", EntryPoint = "Return_URL_LightUp", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public static extern String Return_URL_LightUp();
        #endregion
    }
}
