using System;
using System.Windows.Controls;

namespace UC_Dynamic.Animation_VGA
{
    // Graphics card pictures that MainWindow.SetMiddleImage and UC_Panel_VGA_Persistence create.
    // Their art is missing: each is a blank area with the members its callers use. With no zone to
    // colour or point at, an effect changes nothing and no callback is raised.

    /// <summary>A card whose zones take the effect chosen by style index.</summary>
    public class UC_Panel_BlankCard : UserControl
    {
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue, bool bRainbowMode = false) { }
    }

    public class UC_Panel_2060_GAMING : UC_Panel_BlankCard { }
    public class UC_Panel_2080Ti_ARMOR_Back : UC_Panel_BlankCard { }
    public class UC_Panel_2080Ti_DUKE : UC_Panel_BlankCard { }
    public class UC_Panel_2080Ti_GAMING_Back : UC_Panel_BlankCard { }
    public class UC_Panel_2080Ti_GAMING_Front : UC_Panel_BlankCard { }
    public class UC_Panel_2080Ti_LIGNTNING : UC_Panel_BlankCard { }
    public class UC_Panel_2080Ti_SEA : UC_Panel_BlankCard { }
    public class UC_Panel_2080Ti_TRIO_Back : UC_Panel_BlankCard { }
    public class UC_Panel_2080Ti_TRIO_Front : UC_Panel_BlankCard { }
    public class UC_Panel_2080_SEA : UC_Panel_BlankCard { }
    public class UC_Panel_3080_TRIO_Back : UC_Panel_BlankCard { }
    public class UC_Panel_3080_TRIO_Front : UC_Panel_BlankCard { }
    public class UC_Panel_3080_TRIO_NB_Front : UC_Panel_BlankCard { public UC_Panel_3080_TRIO_NB_Front(string device) { } }
    public class UC_Panel_3080_TRIO_ND_Front : UC_Panel_BlankCard { }
    public class UC_Panel_3080_TRIO_Suprim_Back : UC_Panel_BlankCard { }
    public class UC_Panel_3080_TRIO_Suprim_Back2 : UC_Panel_BlankCard { }
    public class UC_Panel_3080_TRIO_Suprim_Front : UC_Panel_BlankCard { }

    /// <summary>The persistence page's card: style, lightning pattern and the first LED of the chosen fan count.</summary>
    public class UC_Panel_2080Ti_LIGNTNING_Persistence : UserControl
    {
        public void SetStyleEffect(bool bZero, int iStyleIndex, int iLightningIndex, int iFanLEDStart, byte[] In_ColorValue) { }
    }

    // Pictures only.
    public class UC_Panel_1080Ti_Gaming_Back : UserControl { }
    public class UC_Panel_1080Ti_Gaming_Back2 : UserControl { }
    public class UC_Panel_1080Ti_Gaming_Front : UserControl { }
}
