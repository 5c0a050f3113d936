/*
 * Reads and writes key-value pairs in an INI file through the Win32 private-profile functions in
 * kernel32. The file path is stored at construction, and each call passes it to the API directly,
 * with no caching.
 */
using System.Text;
using System.Runtime.InteropServices;
namespace UC_Dynamic
{
    public class IniFile
    {
        /// <summary>
        /// Public and mutable; every read and write uses its current value.
        /// </summary>
        public string path;
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        /// <summary>
        /// INIPath为文件路径，例如：@"​C:​\setup.ini​"
        /// </summary>
        /// <param name="INIPath"></param>
        public IniFile(string INIPath)
        {
            path = INIPath;
        }
        /// <summary>
        /// 写入INI文件
        /// </summary>
        /// <param name="Section">项目名称(如 [TypeName] )</param>
        /// <param name="Key">键</param>
        /// <param name="Value">值</param>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // The API's return value is discarded, so a failed write raises no error.
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        /// <summary>
        /// 读出INI文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public string IniReadValue(string Section, string Key)
        {
            // The buffer holds 255 characters, so longer values come back truncated. A missing key
            // yields the empty default.
            StringBuilder temp = new StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();
        }
    }
}
