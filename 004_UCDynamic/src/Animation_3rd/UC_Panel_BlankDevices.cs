using System;
using System.Windows.Controls;
using System.Linq;
using System.Windows.Shapes;

namespace UC_Dynamic.Animation_3rd
{
    // Pictures of other devices (monitors, memory, keyboards, mice, headsets, coolers) that MainWindow.SetMiddleImage creates.
    // Their art is missing: each is a blank area with the members its callers use. With no zone to
    // colour or point at, an effect changes nothing and no callback is raised.

    /// <summary>A device whose zones take the chosen effect.</summary>
    public class UC_Panel_BlankDevice : UserControl
    {
        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue) { }
    }

    /// <summary>A device whose zones take the chosen effect, in rainbow colours with bRainbowMode.</summary>
    public class UC_Panel_BlankRainbowDevice : UserControl
    {
        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue, bool bRainbowMode = false) { }
    }

    /// <summary>
    /// A mouse whose zones the user colours one by one: the picked colours, as the comma-separated
    /// values that the profile and the registry keep.
    /// </summary>
    public class UC_Panel_BlankPickColorMouse : UC_Panel_BlankRainbowDevice
    {
        private byte[] PickColor = new byte[0];

        public string GetPickColor()
        {
            return string.Join(",", PickColor.Select(x => x.ToString()));
        }

        public void SetPickColor(byte[] In_ColorValue)
        {
            PickColor = (byte[])In_ColorValue.Clone();
        }
    }

    public class UC_Panel_DRAM_Fury_BEAST : UC_Panel_BlankDevice { }
    public class UC_Panel_DRAM_Fury_RENEGADE : UC_Panel_BlankDevice { }
    public class UC_Panel_DRAM_GAMER_Aurora : UC_Panel_BlankDevice { }
    public class UC_Panel_DRAM_PATRIOT : UC_Panel_BlankDevice { }
    public class UC_Panel_DRAM_Predator : UC_Panel_BlankDevice { }
    public class UC_Panel_FrozrXL : UC_Panel_BlankDevice { }
    public class UC_Panel_GH : UC_Panel_BlankDevice { }
    public class UC_Panel_GH50 : UC_Panel_BlankDevice { }
    public class UC_Panel_GK60 : UC_Panel_BlankDevice { }
    public class UC_Panel_GK80 : UC_Panel_BlankDevice { }
    public class UC_Panel_MAG271R_Back : UC_Panel_BlankDevice { }
    public class UC_Panel_MAG271VCR_Back : UC_Panel_BlankDevice { }
    public class UC_Panel_MAG272CR_Back : UC_Panel_BlankDevice { }
    public class UC_Panel_MAG272R_Back : UC_Panel_BlankDevice { }
    public class UC_Panel_MAG301CR_Back : UC_Panel_BlankDevice { }
    public class UC_Panel_MAG32_Back : UC_Panel_BlankDevice { }
    public class UC_Panel_MPG321QRF_Back : UC_Panel_BlankDevice { }
    public class UC_Panel_MPG343CQR_Back : UC_Panel_BlankDevice { }
    public class UC_Panel_NXG25_Back : UC_Panel_BlankDevice
    {
        internal Path logo_ON = new Path();
        internal Path logo_OFF = new Path();
    }
    public class UC_Panel_TORX_Fan : UC_Panel_BlankDevice { }

    public class UC_Panel_GM20ELITE : UC_Panel_BlankPickColorMouse { }
    public class UC_Panel_GM30 : UC_Panel_BlankPickColorMouse { }
    public class UC_Panel_MEG38_Back : UC_Panel_BlankRainbowDevice { }
    public class UC_Panel_MEG38_Front : UC_Panel_BlankRainbowDevice { }
    public class UC_Panel_MPG34_Back : UC_Panel_BlankRainbowDevice { }

    // Pictures only.
    public class UC_Panel_ENESSD : UserControl { }
    public class UC_Panel_Earphone : UserControl { }
    public class UC_Panel_EarphoneStand : UserControl { }
    public class UC_Panel_Fan : UserControl { }
    public class UC_Panel_GK40 : UserControl { }
    public class UC_Panel_GK50 : UserControl { }
    public class UC_Panel_GK70 : UserControl { }
    public class UC_Panel_Mouse : UserControl { }
    public class UC_Panel_Mousemat : UserControl { }
    public class UC_Panel_PCIESSD : UserControl { }
    public class UC_Panel_SSD : UserControl { }
    public class UC_Panel_Test : UserControl { }
    public class UC_Panel_USBDevice : UserControl { }
}
