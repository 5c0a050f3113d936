/*
 * Appends timestamped error entries to a per-project text file under C:\Log\MysticLight_Test, and
 * offers a message box and a process exit helper. Both WriteErrLog overloads create the folder if
 * needed and delete the file once it grows past 5 MiB. They then append one entry, ignoring
 * failures in the delete and the write.
 */
using System;
using System.IO;
using System.Windows;

namespace UC_Dynamic
{
    public class Class_LogMessage
    {
        string ProjectName = "";
        string CurrentWorkPath = "";
        string Log_File = "";

        public Class_LogMessage(string _ProjectName, string _CurrentWorkPath)
        {
            ProjectName = _ProjectName;
            CurrentWorkPath = _CurrentWorkPath;

            // The folder is fixed and only ProjectName varies the file name. The stored work path
            // is not part of the path.
            Log_File = @"C:\Log\MysticLight_Test\" + ProjectName + @".txt";
        }

        /// <summary>
        /// 写错误日志
        /// </summary>
        /// <param name="ex"></param>
        public void WriteErrLog(Exception ex)
        {
            //判断Log文件夹是否存在  
            if (!Directory.Exists(Directory.GetParent(Log_File).FullName))
            {
                // This step sits outside any try, so a failure creating the folder reaches the
                // caller.
                Directory.CreateDirectory(Directory.GetParent(Log_File).FullName);
            }

            DateTime nowTime = System.DateTime.Now;

            // 5242880 bytes is 5 MiB. Past that the whole file is removed rather than trimmed, so
            // the next write starts a fresh file and earlier entries are lost.
            if (File.Exists(Log_File) == true && new FileInfo(Log_File).Length > 5242880)
            {
                try
                {
                    File.Delete(Log_File);
                }
                catch (Exception) { }
            }
            //写log文件  
            try
            {
                nowTime = System.DateTime.Now;
                using (StreamWriter writer = new StreamWriter(Log_File, true))
                {
                    // Each entry is the local time, eight spaces, then the exception's full
                    // ToString text including the stack trace.
                    writer.WriteLine(nowTime.ToLocalTime().ToString() + "        " + ex.ToString());
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 写错误日志
        /// </summary>
        /// <param name="Content"></param>
        public void WriteErrLog(string Content)
        {
            //判断Log文件夹是否存在  
            if (!Directory.Exists(Directory.GetParent(Log_File).FullName))
            {
                Directory.CreateDirectory(Directory.GetParent(Log_File).FullName);
            }

            DateTime nowTime = System.DateTime.Now;
            if (File.Exists(Log_File) == true && new FileInfo(Log_File).Length > 5242880)
            {
                try
                {
                    File.Delete(Log_File);
                }
                catch (Exception) { }

            }

            //写log文件  
            try
            {
                nowTime = System.DateTime.Now;
                using (StreamWriter writer = new StreamWriter(Log_File, true))
                {
                    // WriteLine adds its own line break after the extra \r, so text entries end
                    // with an additional carriage return.
                    writer.WriteLine(nowTime.ToLocalTime().ToString() + "        " + Content + "\r");
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 打印输出debug信息
        /// </summary>
        /// <param name="Content"></param>
        public void PrintValueLog(string Content)
        {
        }

        /// <summary>
        /// 打印输出版本监控信息
        /// </summary>
        /// <param name="Content"></param>
        public void PrintMonitor(string Content)
        {

        }

        /// <summary>
        /// 显示MessageBox信息
        /// </summary>
        /// <param name="Content"></param>
        public void ShowMessageBox(string Content)
        {
            // Blocks the calling thread until the user dismisses the box.
            MessageBox.Show(Content, "PELRAVEL MysticLight");
        }

        /// <summary>
        /// Debug时强制关闭APP
        /// </summary>
        public void DebugCloseAPP()
        {
            // Ends the process at once with exit code 0, without returning to the caller.
            Environment.Exit(0);
        }
    }
}
