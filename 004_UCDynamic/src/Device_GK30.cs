using System.Collections.Generic;
using System.Windows.Shapes;

namespace UC_Dynamic
{
    /// <summary>
    /// The GK30 keyboard's seven custom colour zones, shared by its panel (UC_Panel_GK30) and
    /// Multimedia.GK30_SetCust / GK30_LoadDataFromProfile.
    /// </summary>
    public static class Device_GK30
    {
        // One row per zone: [0] set, [1] unused, [2] colour index of ColorPalette2, [3] chosen.
        public static byte[,] GK30 = new byte[7, 4];

        public static List<Path> GK30_LED = new List<Path>();
        public static List<Path> GK30_LED_Over = new List<Path>();
        public static List<Path> GK30_LED_Line = new List<Path>();

        // The zone under the mouse and the zone last clicked.
        public static int GK30_Number = 0;
        public static int GK30_Number_Checked = 0;
    }
}
