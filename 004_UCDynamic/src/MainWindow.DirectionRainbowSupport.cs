/*
 * Decides, for the current part and style, which optional controls this user control offers. The
 * direction canvas is hidden outright, and selection 4 of ColorPalette is switched on or off. The
 * decision reads MainData.List_PartItem at CurrentPartIndex, that part's Style entry at
 * CurrentStyleIndex and the bRainbowSelect flag, so both indexes must be valid before the methods
 * run. Enabling runs in two passes: the first is keyed on the part's first chip type, the second
 * on its product name after mapping through DataCenter.List_FileUI_Define. When the second pass
 * matches a name, it overrides the first pass's result.
 */
namespace UC_Dynamic
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Hides canDire unconditionally. Hidden keeps the element's layout space in WPF, unlike
        /// Collapsed.
        /// </summary>
        public void CheckSupportDirection()
        {
            this.canDire.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Sets whether ColorPalette selection 4 is enabled for the current part and style. With
        /// bRainbowSelect false it is always disabled. Otherwise, a chip type and product name that
        /// neither switch lists leave the palette's previous setting untouched, since neither
        /// switch's default case sets it.
        /// </summary>
        public void CheckSupportRainbowSelect()
        {
            if (bRainbowSelect)
            {
                // Only the first entry of Chipest is consulted. Chip types missing from this
                // switch change nothing here, leaving the product-name pass below as the only
                // thing that can set selection 4.
                switch (MainData.List_PartItem[this.CurrentPartIndex].Chipest[0])
                {
                    case EnumChipest.NUC126_1:
                    case EnumChipest.NUC126_7B10:
                    case EnumChipest.NUC126_Z490:
                    case EnumChipest.NUC126_B915:
                    case EnumChipest.NUC126_B931:
                        // For these NUC126 chip types, only the two music styles enable selection
                        // 4. Style is indexed by CurrentStyleIndex, so that index must lie within
                        // the part's Style list.
                        switch (MainData.List_PartItem[this.CurrentPartIndex].Style[this.CurrentStyleIndex])
                        {
                            case EnumStyle.MusicJAZZ:
                            case EnumStyle.MusicMovie:
                                this.ColorPalette.SetSelectionEnable(4, true);
                                break;
                            default:
                                this.ColorPalette.SetSelectionEnable(4, false);
                                break;
                        }
                        break;
                    case EnumChipest.ENE2:
                        // A part whose ShowName contains "Front" is disabled whatever its style;
                        // IndexOf with a string argument matches case-sensitively here. Other ENE2
                        // parts depend on the style list below.
                        if (MainData.List_PartItem[this.CurrentPartIndex].ShowName.IndexOf("Front") > -1)
                        {
                            this.ColorPalette.SetSelectionEnable(4, false);
                        }
                        else
                        {
                            switch (MainData.List_PartItem[this.CurrentPartIndex].Style[this.CurrentStyleIndex])
                            {
                                case EnumStyle.Unite:
                                case EnumStyle.MFLD2019_Smoothing:
                                case EnumStyle.ATX2019_ReflashRate5:
                                case EnumStyle.ATX2019_ReflashRate6:
                                case EnumStyle.MusicJAZZ:
                                    this.ColorPalette.SetSelectionEnable(4, true);
                                    break;
                                default:
                                    this.ColorPalette.SetSelectionEnable(4, false);
                                    break;
                            }
                        }
                        break;
                    case EnumChipest.ITE1:
                    case EnumChipest.ITE2:
                        // ITE1 and ITE2 enable selection 4 only for these four styles and disable
                        // it for every other style.
                        switch (MainData.List_PartItem[this.CurrentPartIndex].Style[this.CurrentStyleIndex])
                        {
                            case EnumStyle.Off:
                            case EnumStyle.Recall:
                            case EnumStyle.Activated:
                            case EnumStyle.RandomActivated:
                                this.ColorPalette.SetSelectionEnable(4, true);
                                break;
                            default:
                                this.ColorPalette.SetSelectionEnable(4, false);
                                break;
                        }
                        break;
                    case EnumChipest.ITE3:
                        switch (MainData.List_PartItem[this.CurrentPartIndex].Style[this.CurrentStyleIndex])
                        {
                            case EnumStyle.Marquee:
                            case EnumStyle.Stack:
                            case EnumStyle.Meteor:
                            case EnumStyle.Jumping:
                            case EnumStyle.Pendulum:
                                this.ColorPalette.SetSelectionEnable(4, true);
                                break;
                            default:
                                this.ColorPalette.SetSelectionEnable(4, false);
                                break;
                        }
                        break;
                    case EnumChipest.ITE4:
                    case EnumChipest.ITE6:
                        switch (MainData.List_PartItem[this.CurrentPartIndex].Style[this.CurrentStyleIndex])
                        {
                            case EnumStyle.Marquee:
                            case EnumStyle.Stack:
                            case EnumStyle.Meteor:
                            case EnumStyle.Dance:
                            case EnumStyle.Rhythm:
                            case EnumStyle.Whirling:
                            case EnumStyle.Twisting:
                            case EnumStyle.Crossing:
                                this.ColorPalette.SetSelectionEnable(4, true);
                                break;
                            default:
                                this.ColorPalette.SetSelectionEnable(4, false);
                                break;
                        }
                        break;
                    case EnumChipest.ITE5:
                    case EnumChipest.ITE7:
                    case EnumChipest.ITE8:
                        switch (MainData.List_PartItem[this.CurrentPartIndex].Style[this.CurrentStyleIndex])
                        {
                            case EnumStyle.Marquee:
                            case EnumStyle.Stack:
                            case EnumStyle.Meteor:
                            case EnumStyle.Laminating:
                            case EnumStyle.Rhythm:
                            case EnumStyle.Flowing:
                            case EnumStyle.Whirling:
                            case EnumStyle.Twisting:
                            case EnumStyle.RainDrop:
                            case EnumStyle.JCORSAIR_ColorWave:
                                this.ColorPalette.SetSelectionEnable(4, true);
                                break;
                            default:
                                this.ColorPalette.SetSelectionEnable(4, false);
                                break;
                        }
                        break;
                }

                // MainDevice is translated through List_FileUI_Define, whose entries are
                // comma-separated, with the name to match in field 1 and the replacement in field
                // 0. Each entry needs at least two fields, or reading field 1 throws. The first
                // match wins because of the break. With no match, the raw MainDevice value reaches
                // the switch below unchanged.
                string strProductName = MainData.List_PartItem[this.CurrentPartIndex].MainDevice;
                foreach (string strTemp in DataCenter.List_FileUI_Define)
                {
                    string[] strTemp_2 = strTemp.Split(new char[] { ',' });
                    if (strTemp_2[1] == strProductName)
                    {
                        strProductName = strTemp_2[0];
                        break;
                    }
                }

                // This pass runs after the chip pass and overwrites its result for the listed
                // names. Example: a NUC126_1 part in MusicJAZZ is enabled above. If its mapped
                // name is "VID_0DB0&PID_0D30", it is disabled here, because MusicJAZZ is not in
                // that name's list.
                switch (strProductName)
                {
                    case "VID_0DB0&PID_0B5A":
                    case "VID_0DB0&PID_0B5B":
                    case "VID_0DB0&PID_0B5C":
                    case "VID_0DB0&PID_0B7A":
                        {
                            switch (MainData.List_PartItem[this.CurrentPartIndex].Style[this.CurrentStyleIndex])
                            {
                                // The list is inverted for these names: the styles below disable
                                // selection 4, and every other style enables it.
                                case EnumStyle.Off:
                                case EnumStyle.NoAnimation:
                                case EnumStyle.Static_Water_1:
                                case EnumStyle.Static_Water_2:
                                case EnumStyle.Static_Water_3:
                                    this.ColorPalette.SetSelectionEnable(4, false);
                                    break;
                                default:
                                    this.ColorPalette.SetSelectionEnable(4, true);
                                    break;
                            }
                        }
                        break;
                    case "VID_0DB0&PID_0D30":
                        {
                            // For this name, only these five styles enable selection 4, whatever
                            // the chip pass decided.
                            switch (MainData.List_PartItem[this.CurrentPartIndex].Style[this.CurrentStyleIndex])
                            {
                                case EnumStyle.Marquee:
                                case EnumStyle.Rhythm:
                                case EnumStyle.MFLD2019_Jumping:
                                case EnumStyle.Stack:
                                case EnumStyle.Ripple:
                                    this.ColorPalette.SetSelectionEnable(4, true);
                                    break;
                                default:
                                    this.ColorPalette.SetSelectionEnable(4, false);
                                    break;
                            }
                        }
                        break;
                    case "VID_0DB0&PID_CA00":
                    case "VID_1462&PID_905D":
                        {
                            switch (MainData.List_PartItem[this.CurrentPartIndex].Style[this.CurrentStyleIndex])
                            {
                                case EnumStyle.MusicJAZZ:
                                case EnumStyle.MusicMovie:
                                    this.ColorPalette.SetSelectionEnable(4, true);
                                    break;
                                default:
                                    this.ColorPalette.SetSelectionEnable(4, false);
                                    break;
                            }
                        }
                        break;
                    // Names not listed keep whatever the chip pass set, or the palette's earlier
                    // state if that pass set nothing.
                    default:
                        break;
                }
            }
            else
            {
                // With bRainbowSelect off, neither pass runs, and selection 4 is disabled
                // regardless of part or style.
                this.ColorPalette.SetSelectionEnable(4, false);
            }
        }
    }
}
