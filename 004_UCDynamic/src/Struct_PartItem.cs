namespace UC_Dynamic
{
    /// <summary>
    /// One lighting part as the service sends it (JSON list, command 01 01) and takes it back
    /// (01 02). Flags are 0/1 and colours three ints; PartItem is the UI's form of it.
    /// </summary>
    public class Struct_PartItem
    {
        public int Index;
        public string ItemType;
        public int LEDEffect;
        public string MainDevice;
        public EnumChipest[] Chipest;
        public string ShowName;
        public EnumDeviceName[] DeviceName;
        public int StyleIsEnabled;
        public EnumStyle[] Style;
        public int[] StyleID;
        public string[] StyleText;
        public int StyleSelectIndex;
        /// <summary>Optional; null when the part has none.</summary>
        public int[] ExtendParameter1;
        public int[] DefaultRGBValue;
        public int[] RGBValue;
        public int RGBMode;
        public int[] Speed;
        public int[] Brightness;
        public int Filter_Device;
        public int[] Filter_Style;
    }
}
