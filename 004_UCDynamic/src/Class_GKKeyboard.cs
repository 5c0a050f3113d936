using System;
using PelravelHid;

namespace UC_Dynamic
{
    /// <summary>
    /// What the per-key keyboards (GK50LP, GK50ELITE, GK50LP_TKL, GK71) share: the layout the
    /// keyboard reports and the per-key colour table of that layout. Each keyboard class keeps
    /// its own static Language, Version and tables.
    /// </summary>
    public abstract class Class_GKKeyboard : Class_HIDLight
    {
        // KR keyboards use the US table and row count.
        public enum EnumLanguage { US, KR, EU, JP };

        // Keys sent or read in one 65-byte report: four values each, from Data5 on.
        const int KeysPerReport = 14;

        protected Class_GKKeyboard(int pid) : base(pid)
        {
        }

        /// <summary>
        /// The static Language of the keyboard class.
        /// </summary>
        protected abstract EnumLanguage Layout { get; set; }

        /// <summary>
        /// The static key table (uint[rows, 5]) of the current Language. Column 0 is left to the
        /// key; columns 1 to 4 hold its four colour values, the ones *_SetCust sends.
        /// </summary>
        protected abstract uint[,] KeyTable { get; }

        /// <summary>
        /// Opens the keyboard and reads the layout it reports (Data9 of the version reply: 0 US,
        /// 1 KR, 2 EU, 3 JP), so the right key list and table are used after it.
        /// </summary>
        public override Boolean Init()
        {
            if (!base.Init())
            {
                return false;
            }
            if (Query((byte)HID56F.CMD.Hi, (byte)HID56F.CMD.Version, 0, 0) && GetFeatureData[(int)HID56F.Byte.Data9] <= (byte)EnumLanguage.JP)
            {
                Layout = (EnumLanguage)GetFeatureData[(int)HID56F.Byte.Data9];
            }
            return true;
        }

        /// <summary>
        /// Reads the per-key colours into columns 1 to 4 of the current layout's table, page by
        /// page (the page number goes in Data3). A page without a reply leaves the rest unchanged.
        /// </summary>
        public void GetCustomize()
        {
            uint[,] table = KeyTable;
            int rows = table.GetLength(0);
            for (int page = 0; page * KeysPerReport < rows; page++)
            {
                if (!Query((byte)HID56F.CMD.LedGet, (byte)HID56F.CMD.MBLED_0x91, (byte)page, 0))
                {
                    return;
                }
                for (int key = 0; key < KeysPerReport && page * KeysPerReport + key < rows; key++)
                {
                    for (int column = 1; column <= 4; column++)
                    {
                        table[page * KeysPerReport + key, column] = GetFeatureData[(int)HID56F.Byte.Data5 + key * 4 + column - 1];
                    }
                }
            }
        }
    }
}
