/*
 * Holds the settings of one selectable item as public auto-properties with no logic of its own. No
 * property has an initializer, so the lists and arrays stay null and the numbers and flags stay 0
 * or false until a caller sets them.
 */
using System;
using System.Collections.Generic;
using CS_CommonAPI;

namespace UC_Dynamic
{
    public class PartItem
    {
        public int Index { get; set; }
        public string ItemType { get; set; }
        public Boolean LEDEffect { get; set; }

        public string MainDevice { get; set; }
        public List<EnumChipest> Chipest { get; set; }

        public string ShowName { get; set; }
        public List<EnumDeviceName> DeviceName { get; set; }

        public Boolean StyleIsEnabled { get; set; }
        public List<EnumStyle> Style { get; set; }

        public List<int> StyleID { get; set; }
        public List<string> StyleText { get; set; }
        public int StyleSelectIndex { get; set; }
        public object ExtendParameter1 { get; set; }

        public byte[] DefaultRGBValue { get; set; }

        public byte[] RGBValue { get; set; }
        public Boolean RGBMode { get; set; }

        public int[] Speed { get; set; }

        public int[] Brightness { get; set; }

        public int Filter_Device { get; set; }

        public List<int> Filter_Style { get; set; }
    }
}
