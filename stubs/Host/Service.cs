// Stand-in for the host's hardware service: it drives nothing; it prints each request and answers
// it in the form its caller reads, so that the plug-in's code runs on.
using System;
using System.Linq;
using System.Text;

namespace Host
{
    static class Service
    {
        static readonly byte[] Ack = { 1 };
        static readonly byte[] None = new byte[0];

        /// <summary>Reply to a request for a component: a plug-in's name, or a module's id.</summary>
        public static byte[] Answer(string component, byte[] data)
        {
            Console.WriteLine("C_Client {0}: {1}", component, Show(data));
            string text = Encoding.ASCII.GetString(data);
            switch (component)
            {
                case "9999":   // update and registration module
                    return Starts(data, 0x05, 0x03, 0x01, 0x08, 0x00, 0x00, 0x05, 0x01) ? Ascii("[]") : Ack;
                case "1001":   // game-mode module: no game data
                    return None;
                case "Mystic_Light":
                    if (Starts(data, 0x01, 0x01)) return Ascii("[ ]");  // no device; two bytes or fewer read as "not ready"
                    if (Starts(data, 0x01, 0x05)) return Ascii("false"); // ambient link support
                    if (Starts(data, 0x02, 0x05)) return Ascii("-1");    // device not supported
                    if (Starts(data, 0x01, 0x03) || Starts(data, 0x01, 0x04) || Starts(data, 0x02, 0x06)) return None;
                    return Ack;
                case "My Device":
                    if (Starts(data, 0x00, 0x08)) return Ascii("False"); // the host has no country list ready: the plug-in asks the web service
                    return None;                                         // no VGA serial, no country
                case "LiveUpdate":
                    // Nothing is scanned or installed: the scan ends with the stored list as it is,
                    // and an install fails at once.
                    if (text.StartsWith("Scan") || text == "GetScanResult") return Ascii("Succeed");
                    if (text == "Install") return Ascii("Failed");
                    return None;
                default:
                    return None;
            }
        }

        public static string Show(byte[] data)
        {
            int header = Math.Min(8, data.Length);
            return BitConverter.ToString(data, 0, header) + " " + Encoding.UTF8.GetString(data, header, data.Length - header);
        }

        static bool Starts(byte[] data, params byte[] prefix) => data.Length >= prefix.Length && data.Take(prefix.Length).SequenceEqual(prefix);

        static byte[] Ascii(string text) => Encoding.ASCII.GetBytes(text);
    }
}
