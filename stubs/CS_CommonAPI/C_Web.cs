// Stand-in for the host's common library CS_CommonAPI: file download.
using System.IO;
using System.Net;

namespace CS_CommonAPI
{
    public static class C_Web
    {
        /// <summary>Saves Url as Folder\FileName; true on success.</summary>
        public static bool Download(string Url, string Folder, string FileName)
        {
            try
            {
                Directory.CreateDirectory(Folder);
                using (var client = new WebClient())
                    client.DownloadFile(Url, Path.Combine(Folder, FileName));
                return true;
            }
            catch { return false; }
        }
    }
}
