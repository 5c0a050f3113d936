using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace UC_Dynamic
{
    /// <summary>
    /// HID access to the full-size keyboard; its tables keep the GK50LP_* names its callers use (VID_0DB0&PID_0B5B), its layout and per-key colour tables.
    /// </summary>
    public class Class_GK50ELITE : Class_GKKeyboard
    {
        const int PID = 0xB5B;

        public static EnumLanguage Language = EnumLanguage.US;
        public static String Version = "";

        // Rows per layout: the counts Multimedia's *_SetCust and the profile loader read.
        public static uint[,] GK50LP_US = new uint[104, 5];
        public static uint[,] GK50LP_EU = new uint[105, 5];
        public static uint[,] GK50LP_JP = new uint[109, 5];

        // The panel's key buttons per layout, in table row order (filled by Multimedia.List_*).
        public static List<RadioButton> GK50_RadioButtonList_US = new List<RadioButton>();
        public static List<RadioButton> GK50_RadioButtonList_EU = new List<RadioButton>();
        public static List<RadioButton> GK50_RadioButtonList_JP = new List<RadioButton>();

        public Class_GK50ELITE() : base(PID)
        {
        }

        protected override EnumLanguage Layout
        {
            get { return Language; }
            set { Language = value; }
        }

        protected override uint[,] KeyTable
        {
            get
            {
                if (Language == EnumLanguage.EU) return GK50LP_EU;
                if (Language == EnumLanguage.JP) return GK50LP_JP;
                return GK50LP_US;
            }
        }

        public void ReadFWVersion()
        {
            Version = ReadVersion();
        }
    }
}
