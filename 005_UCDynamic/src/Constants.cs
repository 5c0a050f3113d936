namespace UC_Dynamic
{
    /// <summary>
    /// The Live Update page's own files, in __FOLDER_PATH_TO_APPLICATION_SETTINGS__.
    /// </summary>
    internal static partial class Constants
    {
        /// <summary>Holds the setup-files folder found at the first install.</summary>
        public static string __FN_DAT_TEMP_FOLDER_PATH__ = "TempFolderPath.txt";
        /// <summary>The drivers of the running install, as JSON.</summary>
        public static string __FN_DAT_UPDATE_PROGRESS__ = "UpdateProgress.json";
        /// <summary>The install results, as JSON.</summary>
        public static string __FN_DAT_UPDATE_HISTORY_LIST__ = "UpdateHistory.json";
    }
}
