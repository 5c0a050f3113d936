// Stand-in for the host program: loads a plug-in assembly, starts its PluginClass in the host's
// order, shows it scaled in a window, prints what the plug-in sends and hands it the commands
// typed on the console. Usage: Host.exe <plug-in.dll> [UI_Platform] [Platform_Type]
using System;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using CS_CommonAPI;

namespace Host
{
    static class Program
    {
        const int PluginComponentID = 1;

        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Host <plug-in assembly> [UI_Platform, 1] [Platform_Type, 1]");
                return 2;
            }
            var assembly = Assembly.LoadFrom(args[0]);
            var type = assembly.GetTypes().First(t => typeof(IPlugin_UI).IsAssignableFrom(t) && !t.IsAbstract);
            var plugin = (IPlugin_UI)Activator.CreateInstance(type);
            var app = new Application();

            C_Client.Service = (id, data) => Service.Answer(id == PluginComponentID ? plugin.ComponentName() : id.ToString(), data);
            plugin.ComponentID(PluginComponentID);
            plugin.Transfer_StructData(PlatformInfo(args.Length > 1 ? uint.Parse(args[1]) : 1, args.Length > 2 ? uint.Parse(args[2]) : 1));
            plugin.Transfer_ToUI((target, data) => Console.WriteLine("Transfer_ToUI {0}: {1}", target, Service.Show(data)));
            Console.WriteLine("MainEntry: {0}", plugin.MainEntry());

            // The plug-ins are drawn in the host's 3264x1836 design frame, scaled to the window.
            var grid = new Grid { Width = 3264, Height = 1836 };
            plugin.MapToContent(plugin.DisplayName().FirstOrDefault(), grid);
            var window = new Window { Title = plugin.ComponentName(), Content = new Viewbox { Child = grid }, Width = 1632, Height = 918 };
            window.Closed += (s, e) => plugin.Release();
            new Thread(() => Commands(plugin, window)) { IsBackground = true }.Start();
            return app.Run(window);
        }

        /// <summary>Each typed line, 8 hex bytes and an optional text after them (sent as its UTF-8 bytes), goes to Transfer_Command on the window's thread.</summary>
        static void Commands(IPlugin_UI plugin, Window window)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    var parts = line.Split(new[] { ' ' }, 9);
                    var data = parts.Take(8).Select(p => Convert.ToByte(p, 16)).Concat(Encoding.UTF8.GetBytes(parts.Length > 8 ? parts[8] : "")).ToArray();
                    var reply = window.Dispatcher.Invoke(() => plugin.Transfer_Command(data));
                    if (reply != null) Console.WriteLine("Transfer_Command: {0}", Service.Show(reply));
                }
                catch (Exception e) { Console.WriteLine(e.Message); }
            }
        }

        /// <summary>What the host reads of this PC; the platform kinds are given (1 gaming notebook by default).</summary>
        static Struct_PlatformInfo PlatformInfo(uint uiPlatform, uint platformType)
        {
            // .NET Framework reports build 9200 for Windows 8.1 and later without a manifest.
            int build = C_Registry.GetExternKeyIntValue(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentBuildNumber");
            var info = new Struct_PlatformInfo
            {
                UI_Platform = uiPlatform,
                Platform_Type = platformType,
                OS_LCID = CultureInfo.CurrentUICulture.LCID,
                OS_BuildNumber = build > 0 ? build : Environment.OSVersion.Version.Build
            };
            try
            {
                foreach (ManagementObject system in new ManagementObjectSearcher("SELECT Manufacturer, Model FROM Win32_ComputerSystem").Get())
                {
                    info.Platform_Manufacturer = Convert.ToString(system["Manufacturer"]) ?? "";
                    info.MKT = Convert.ToString(system["Model"]) ?? "";
                }
                foreach (ManagementObject bios in new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BIOS").Get())
                    info.SN = Convert.ToString(bios["SerialNumber"]) ?? "";
            }
            catch { }
            return info;
        }
    }
}
