/*
 * Describes one motherboard model as four LED areas filled in the constructor: a fixed onboard
 * table and three strip areas whose LEDs are generated by BuildLedList. Field initializers run
 * before the constructor body, so MaxPerLedNum and the onboard table are ready when the areas are
 * added.
 */
using System.Collections.Generic;

namespace DeviceData.MB
{
    internal class NuvotonMCU_7C34 : LedDeviceData
    {
        private int MaxPerLedNum = 240;

        /// <summary>
        /// 22 entries with indices 0 to 21 in order, matching the LedCount of 22 given to the
        /// onboard area.
        /// </summary>
        private List<LedData> LedDataList_JONBOARD = new List<LedData>()
        {
            new LedData(0, "IOCOVER_1"),
            new LedData(1, "IOCOVER_2"),
            new LedData(2, "IOCOVER_3"),
            new LedData(3, "IOCOVER_4"),
            new LedData(4, "IOCOVER_5"),
            new LedData(5, "IOCOVER_6"),
            new LedData(6, "IOCOVER_7"),
            new LedData(7, "IOCOVER_8"),
            new LedData(8, "IOCOVER_9"),
            new LedData(9, "IOCOVER_10"),
            new LedData(10, "IOCOVER_11"),
            new LedData(11, "IOCOVER_12"),
            new LedData(12, "IOCOVER_13"),
            new LedData(13, "PCH_1"),
            new LedData(14, "PCH_2"),
            new LedData(15, "PCH_3"),
            new LedData(16, "PCH_4"),
            new LedData(17, "PCH_5"),
            new LedData(18, "PCH_6"),
            new LedData(19, "PCH_7"),
            new LedData(20, "PCH_8"),
            new LedData(21, "JRGB1")
        };

        public NuvotonMCU_7C34()
        {
            type = "MB";
            DeviceName = "MEG X570 GODLIKE";
            // Four matches the four areas added below: JRAINBOW1 with 200 LEDs and the other two
            // strips with MaxPerLedNum, 240 each.
            LedAreaCount = 4;
            List_LedAreaData.Add(new LedAreaData("JONBOARD", 22, true, true, GetLedDataList_JONBOARD()));
            List_LedAreaData.Add(new LedAreaData("JRAINBOW1", 200, true, true, GetLedDataList_JRAINBOW1()));
            List_LedAreaData.Add(new LedAreaData("JRAINBOW2", MaxPerLedNum, true, true, GetLedDataList_JRAINBOW2()));
            List_LedAreaData.Add(new LedAreaData("JCORSAIR", MaxPerLedNum, true, true, GetLedDataList_JCORSAIR()));
        }

        private List<LedData> GetLedDataList_JONBOARD()
        {
            // Returns the field's own list, so the area and this instance share one list object.
            return LedDataList_JONBOARD;
        }

        private List<LedData> GetLedDataList_JRAINBOW1()
        {
            return BuildLedList("JRAINBOW1_", 200);
        }

        private List<LedData> GetLedDataList_JRAINBOW2()
        {
            return BuildLedList("JRAINBOW2_", MaxPerLedNum);
        }

        private List<LedData> GetLedDataList_JCORSAIR()
        {
            return BuildLedList("JCORSAIR_", MaxPerLedNum);
        }

        /// <summary>
        /// Indices start at 0 and names at 1: for prefix JCORSAIR_ and count 240, index 0 is
        /// JCORSAIR_1 and index 239 is JCORSAIR_240; a count of 0 gives an empty list.
        /// </summary>
        private static List<LedData> BuildLedList(string prefix, int count)
        {
            List<LedData> list = new List<LedData>();
            for (int index = 0; index < count; index++)
            {
                LedData led = new LedData();
                led.Index = index;
                led.LedName = prefix + (index + 1).ToString();
                list.Add(led);
            }
            return list;
        }
    }
}
