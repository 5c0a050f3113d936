/*
 * Keeps the page's log file. Log appends one timestamped line, and CleanLog cuts the file down to
 * its last lines. Both methods take logLock, so a trim that reads and rewrites the whole file
 * cannot interleave with an append from another thread.
 */
using System;
using System.IO;
using System.Linq;

namespace UC_Dynamic
{
    /// <summary>
    /// The page's log, LiveUpdate.log in __FOLDER_PATH_TO_APPLICATION_SETTINGS__. A log failure is
    /// only written to the console.
    /// </summary>
    internal static class Helpers
    {
        private static readonly object logLock = new object();

        /// <summary>
        /// The path is built on each read, from the settings folder constant.
        /// </summary>
        private static string LogFile
        {
            get { return Path.Combine(Constants.__FOLDER_PATH_TO_APPLICATION_SETTINGS__, "LiveUpdate.log"); }
        }

        /// <summary>
        /// Keeps only the last maxLines lines of the log.
        /// </summary>
        internal static void CleanLog(int maxLines)
        {
            lock (logLock)
            {
                try
                {
                    if (File.Exists(LogFile))
                    {
                        string[] lines = File.ReadAllLines(LogFile);
                        if (lines.Length > maxLines)
                        {
                            // This keeps the tail. For example, with 1200 lines and maxLines 1000
                            // it skips 200 lines and rewrites the last 1000. With maxLines 0 the
                            // file is left empty.
                            File.WriteAllLines(LogFile, lines.Skip(lines.Length - maxLines));
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        internal static void Log(string message)
        {
            lock (logLock)
            {
                try
                {
                    // This creates the settings folder on the first write so the append has a
                    // folder to write into. It does nothing when the folder already exists.
                    Directory.CreateDirectory(Constants.__FOLDER_PATH_TO_APPLICATION_SETTINGS__);
                    // Each entry is local time at second precision in a sortable 24-hour format,
                    // then a space and the message.
                    File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }
    }
}
