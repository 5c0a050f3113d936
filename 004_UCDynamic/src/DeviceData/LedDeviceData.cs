/*
 * Plain data model for an LED device: a device holds named areas, each area holds indexed, named
 * LEDs, and device-specific subclasses fill these lists in their constructors.
 */
using System.Collections.Generic;

namespace DeviceData
{
    internal class LedDeviceData
    {
        /// <summary>
        /// Set by subclasses by hand; nothing here keeps it equal to List_LedAreaData.Count.
        /// </summary>
        internal int LedAreaCount;
        internal string type = "";
        internal string DeviceName = "";
        internal List<LedAreaData> List_LedAreaData = new List<LedAreaData>();

        public LedDeviceData()
        {
        }
    }

    internal class LedAreaData
    {
        internal int LedCount;
        internal bool IsProgrammable;
        internal bool IsAutonomousControllable;
        internal string LedAreaName = "";
        internal List<LedData> List_LedData = new List<LedData>();

        /// <summary>
        /// Stores the given list itself rather than a copy, and does not check that LedCount equals
        /// the list's length.
        /// </summary>
        internal LedAreaData(string _LedAreaName, int _LedCount, bool _IsProgrammable, bool _IsAutonomousControllable, List<LedData> _List_LedData)
        {
            LedAreaName = _LedAreaName;
            LedCount = _LedCount;
            IsProgrammable = _IsProgrammable;
            IsAutonomousControllable = _IsAutonomousControllable;
            List_LedData = _List_LedData;
        }
    }

    internal class LedData
    {
        internal int Index;
        internal string LedName = "";

        internal LedData()
        {
        }

        internal LedData(int _Index, string _LedName)
        {
            Index = _Index;
            LedName = _LedName;
        }
    }

    internal class RGB
    {
        private byte r;
        private byte g;
        private byte b;

        public RGB()
        {
        }
    }
}
