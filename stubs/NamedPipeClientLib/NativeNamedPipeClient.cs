// Stand-in for the library NamedPipeClientLib: the client of the named pipe of a privileged
// service that starts programs for the user. No such service runs here: the connection is a
// no-op and a program is started directly by this process.
using System;
using System.Diagnostics;

namespace NamedPipeClientLib
{
    public static class NativeNamedPipeClient
    {
        /// <summary>Connects to the service's pipe; nothing to connect to here.</summary>
        public static void ConnectNamedPipeServer(IntPtr hWnd)
        {
        }

        /// <summary>Starts the program; processID is its id, or -1 when it did not start.</summary>
        public static void RunExecutableByService(ProcessStartInfo startInfo, out int processID, out bool runSuccess)
        {
            processID = -1;
            runSuccess = false;
            try
            {
                using (Process process = Process.Start(startInfo))
                {
                    if (process != null)
                    {
                        processID = process.Id;
                        runSuccess = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
