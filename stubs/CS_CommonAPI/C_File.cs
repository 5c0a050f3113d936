// Stand-in for the host's common library CS_CommonAPI: file reads, empty when the file is missing.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CS_CommonAPI
{
    public static class C_File
    {
        public static string GetFileContent(string FilePath)
        {
            try { return File.ReadAllText(FilePath); }
            catch { return ""; }
        }

        public static List<string> GetFileContent_List(string FilePath)
        {
            try { return File.ReadAllLines(FilePath).ToList(); }
            catch { return new List<string>(); }
        }
    }
}
