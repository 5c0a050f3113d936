// Stand-in for the monitor control library MonitorControlLibrary_MyDevice: the monitors attached
// to this PC and their bar codes. A plain device stand-in: no monitor is reached here, so
// Initialize finds none and GetDCBarCode returns an empty list. Only the members part 003 calls.
using System.Collections.Generic;

namespace MonitorControlLibrary_MyDevice
{
    public class MonitorUnit
    {
        private static MonitorUnit instance;
        private readonly List<string> barCodes = new List<string>();

        public static MonitorUnit GetInstance()
        {
            if (instance == null)
                instance = new MonitorUnit();
            return instance;
        }

        /// <summary>Looks for the attached monitors again; the stand-in reaches none.</summary>
        public void Initialize()
        {
            barCodes.Clear();
        }

        /// <summary>The bar codes (serials) of the monitors found by Initialize, comma-separated.</summary>
        public string GetDCBarCode()
        {
            return string.Join(",", barCodes);
        }
    }
}
