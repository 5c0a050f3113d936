using System.Collections.Generic;
using System.Windows.Shapes;

namespace UC_Dynamic
{
    /// <summary>
    /// The GK30 keyboard's Customize state, shared by its picture panel and Multimedia.
    /// </summary>
    public static class Device_GK30
    {
        /// <summary>
        /// One row per zone (rows 0 to 5; row 6 is the second piece of zone 4): column 0 is 1 once
        /// the zone has been given a colour, column 2 its palette index, column 3 1 while the zone
        /// is the selected one.
        /// </summary>
        public static byte[,] GK30 = new byte[7, 4];

        /// <summary>The zone shapes, the hover overlays and the line shapes of the panel, by zone index.</summary>
        public static List<Path> GK30_LED = new List<Path>();
        public static List<Path> GK30_LED_Over = new List<Path>();
        public static List<Path> GK30_LED_Line = new List<Path>();

        /// <summary>The zone under the mouse and the selected zone.</summary>
        public static int GK30_Number;
        public static int GK30_Number_Checked;
    }
}
