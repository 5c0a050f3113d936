using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace UC_Dynamic
{
    /// <summary>
    /// An INI file in the profile folder MainData.DirPath (profiles *.cfg, *.ML3, the error log).
    /// </summary>
    public class Class_INI
    {
        public string path;
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <param name="FileName">name of the file inside MainData.DirPath, which is created if missing</param>
        public Class_INI(string FileName)
        {
            Directory.CreateDirectory(MainData.DirPath);
            path = MainData.DirPath + FileName;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        /// <summary>
        /// Default is returned when the section or key is missing. Values are read up to 32766
        /// characters: a keyboard's CUSTCOLOR list holds four numbers for each of up to 109 keys.
        /// </summary>
        public string IniReadValue(string Section, string Key, string Default)
        {
            StringBuilder temp = new StringBuilder(32767);
            GetPrivateProfileString(Section, Key, Default, temp, 32767, this.path);
            return temp.ToString();
        }
    }
}
