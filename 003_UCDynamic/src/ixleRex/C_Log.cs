/*
 * Appends timestamped lines to a per-day text file. Init must run first: until then Log_FilePath
 * is empty, FileInfo throws, and the catch silently drops every message. Both Print overloads
 * share the size cap and swallow every I/O error.
 */
using System;
using System.IO;
using System.Text;

namespace ixleRex
{
    /// <summary>
    /// 記錄log
    /// </summary>
    public static class C_Log
    {
        #region - Private Params -

        private static string Log_FilePath = "";
        /// <summary>
        /// 5 × 1024 × 1024 bytes, which is 5 MiB.
        /// </summary>
        private static int Log_MaxSize = 5242880;

        #endregion

        #region - Public Function -

        #region o Initial o

        public static void Init(String Path_Root,String Path_Extend,String FileName)
        {        
            // Path_Root and Path_Extend are joined with no separator, so Init("C:\\app", "\\Log",
            // "Run") gives C:\\app\\Log\\Run_yyyy_MM_dd.txt. The date is fixed at Init, so a
            // process that runs past midnight keeps writing to that day's file.
            Log_FilePath = String.Format("{0}{1}\\{2}_{3}.txt", Path_Root, Path_Extend, FileName, DateTime.Now.ToString("yyyy_MM_dd"));

            if (!Directory.Exists(String.Format("{0}{1}", Path_Root, Path_Extend)))
            {
                Directory.CreateDirectory(String.Format("{0}{1}", Path_Root, Path_Extend));
            }
        }

        #endregion

        #region o Print o

        /// <summary>
        /// 呈現LOg
        /// </summary>
        /// <param name="In_LogContent"></param>
        public static void Print(String In_LogContent)
        {
            // Null or empty messages are dropped.
            if(!String.IsNullOrEmpty(In_LogContent))
            {
                //initial.
                try
                {
                    FileInfo info = new FileInfo(Log_FilePath);
                    // A file over the cap is deleted whole, so its earlier entries are lost. The
                    // check comes before the write, so the file can pass the cap by one line.
                    if (info.Exists && info.Length > Log_MaxSize)
                        info.Delete();
                    //write.
                    using (StreamWriter sw = new StreamWriter(Log_FilePath, true, Encoding.UTF8))
                    {
                        // Millisecond timestamp, six spaces, then the message.
                        String outputString = String.Format("{0}      {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), In_LogContent);
                        sw.WriteLine(outputString);
                        sw.Flush();
                    }                    
                }
                catch(Exception)
                {
                    
                }
            }
        }

        /// <summary>
        /// Writes nothing when the exception is null, even if an explanation is given.
        /// Exception.ToString() includes the stack trace and inner exceptions.
        /// </summary>
        public static void Print(String In_Explanation, Exception In_Exception)
        {
            if(In_Exception != null)
            {
                try
                {
                    FileInfo info = new FileInfo(Log_FilePath);
                    if (info.Exists && info.Length > Log_MaxSize)
                        info.Delete();
                    using (StreamWriter sw = new StreamWriter(Log_FilePath, true, Encoding.UTF8))
                    {
                        String outputString = String.Format("{0}      {1} : {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), In_Explanation, In_Exception.ToString());
                        sw.WriteLine(outputString);
                        sw.Flush();
                    }
                }
                catch
                {

                }
            }
        }

        #endregion

        #endregion
    }

    
}
