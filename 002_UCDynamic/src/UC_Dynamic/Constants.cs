using System.IO;

namespace UC_Dynamic
{
    /// <summary>
    /// Folder and file names of the Live Update data; the Live Update page adds its own in its
    /// part of this class.
    /// </summary>
    internal static partial class Constants
    {
        #region LiveUpdate CommonApplicationData_Folder
        public static string __FN_DAT_STORED_UPDATE_LIST__ = "StoredUpdates.json";
        /// <summary>
        /// Shared folder under CommonApplicationData; the list is read from &lt;that
        /// folder&gt;\Live Update\StoredUpdates.json.
        /// </summary>
        public static string __FOLDER_PATH_CommonApplicationData__ = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "PELRAVEL", "One Dragon Center", "NoteBook");
        public static string __FOLDER_NAME_APPLICATION__ = "Live Update";
        public static string __FOLDER_PATH_TO_APPLICATION_SETTINGS__ = Path.Combine(__FOLDER_PATH_CommonApplicationData__, __FOLDER_NAME_APPLICATION__);
        #endregion
    }
}
