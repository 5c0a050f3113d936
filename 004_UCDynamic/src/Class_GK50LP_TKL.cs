using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace UC_Dynamic
{
    /// <summary>
    /// HID access to the tenkeyless low-profile keyboard (VID_0DB0&PID_0B5C), its layout and per-key colour tables.
    /// </summary>
    public class Class_GK50LP_TKL : Class_GKKeyboard
    {
        const int PID = 0xB5C;

        public static EnumLanguage Language = EnumLanguage.US;
        public static String Version = "";

        // Rows per layout: the counts Multimedia's *_SetCust and the profile loader read.
        public static uint[,] GK50LP_TKL_US = new uint[87, 5];
        public static uint[,] GK50LP_TKL_EU = new uint[88, 5];
        public static uint[,] GK50LP_TKL_JP = new uint[92, 5];

        // The panel's key buttons per layout, in table row order (filled by Multimedia.List_*).
        public static List<RadioButton> GK50LP_TKL_RadioButtonList_US = new List<RadioButton>();
        public static List<RadioButton> GK50LP_TKL_RadioButtonList_EU = new List<RadioButton>();
        public static List<RadioButton> GK50LP_TKL_RadioButtonList_JP = new List<RadioButton>();

        public Class_GK50LP_TKL() : base(PID)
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
                if (Language == EnumLanguage.EU) return GK50LP_TKL_EU;
                if (Language == EnumLanguage.JP) return GK50LP_TKL_JP;
                return GK50LP_TKL_US;
            }
        }

        public void ReadFWVersion()
        {
            Version = ReadVersion();
        }
    }
}
