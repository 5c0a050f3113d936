/*
 * Chooses which lighting-effect controls the panel shows for the selected part and style: the
 * speed, brightness and fade-out sliders, the direction combo, and for one device the two color
 * palettes. CheckSupportSpeedBright first hides the four sliders and combo. It then runs a pass
 * keyed on the chipset of tempList's first item, followed by a pass keyed on that item's device
 * string, which may first be remapped through DataCenter.List_FileUI_Define. The second pass runs
 * last, so whatever it assigns wins, while any control it leaves untouched keeps the first pass's
 * result. This method never resets slider maximums, so a branch that shows a slider without
 * assigning its maximum leaves the last value assigned.
 */
using System;
using System.Windows.Controls;

namespace UC_Dynamic
{
    public partial class MainWindow : UserControl
    {
        /// <summary>
        /// Reads shared state of the partial class (tempList, MainData.List_PartItem,
        /// CurrentPartIndex, CurrentStyleIndex) and writes only control visibility, slider maximums
        /// and one palette flag; it returns nothing. tempList must hold at least one item and both
        /// indices must be in range for the lists they index, because every lookup indexes directly
        /// without bounds checks and a bad index throws before the later pass runs. Since the four
        /// controls are reset first, their final visibility depends on the current selection alone,
        /// not on what an earlier call left.
        /// </summary>
        public void CheckSupportSpeedBright()
        {
            // Starting from all four collapsed means any control that no later branch mentions
            // stays hidden. For example, a chipset outside both case groups plus a device string
            // that matches no platform case ends with every slider and the direction combo hidden.
            // ColorPalette, ColorPalette2 and the slider maximums are not part of this reset.
            Slider_FadeOut.Visibility = System.Windows.Visibility.Collapsed;
            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;

            // The chipset always comes from the first Chipest entry of item 0, whatever
            // CurrentPartIndex is, so this pass uses item 0's chipset for every selected part. An
            // empty tempList, or an empty Chipest on item 0, throws here before anything else is
            // decided.
            EnumChipest chipset = tempList[0].Chipest[0];
            // Chipsets not named in either case group below match nothing, so this pass leaves the
            // reset state in place and only the platform pass can show controls.
            switch (chipset)
            {
                case EnumChipest.NB_1559:
                case EnumChipest.NB_1560:
                case EnumChipest.NB_1561:
                case EnumChipest.NB_1563:
                case EnumChipest.NB_1564:
                case EnumChipest.NB_1565:
                    // When the current part in MainData.List_PartItem reports SIO6795 as its first
                    // chipset, the break inside the if leaves the whole chipset switch. Both
                    // sliders therefore end this pass collapsed, and the style lookup below is
                    // never reached for that part.
                    if (MainData.List_PartItem[CurrentPartIndex].Chipest[0] == EnumChipest.SIO6795)
                    {
                        Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                        Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                        break;
                    }
                    _ = DataCenter.PlatformInfo;
                    // The style is looked up in tempList at the current part and style index,
                    // unlike the chipset, which came from item 0. An index past the end of either
                    // list throws.
                    switch (tempList[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        // Default, Off and CPUTemp leave both sliders hidden for this chipset
                        // group.
                        case EnumStyle.Default:
                        case EnumStyle.Off:
                        case EnumStyle.CPUTemp:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        // NoAnimation and the five music styles expose brightness alone, capped at
                        // 5, with speed hidden. Example: NB_1560 with MusicJAZZ gives brightness
                        // visible with maximum 5 and speed collapsed, unless a platform case below
                        // rewrites those sliders.
                        case EnumStyle.NoAnimation:
                        case EnumStyle.MusicPOP:
                        case EnumStyle.MusicRAP:
                        case EnumStyle.MusicJAZZ:
                        case EnumStyle.MusicPlay:
                        case EnumStyle.MusicMovie:
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        // Every other style shows both sliders, speed capped at 3 and brightness
                        // at 5. Fade-out and the direction combo are not touched in this pass, so
                        // they stay collapsed from the reset.
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;

                // NB_1562 uses a narrower table in which only Off hides both sliders. Default,
                // CPUTemp and the music styles, which the group above handles specially, fall to
                // the default branch here. For example, NB_1562 with MusicPOP shows speed with
                // maximum 3 and brightness with maximum 5. Unlike the group above, this case has
                // no SIO6795 check.
                case EnumChipest.NB_1562:
                    switch (tempList[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
            }

            // The second pass keys on item 0's MainDevice string and again ignores
            // CurrentPartIndex. platformName starts as that raw value and is replaced only if a
            // define entry maps it.
            string platformName = tempList[0].MainDevice;

            // Each DataCenter.List_FileUI_Define entry is read as comma-separated text. Its second
            // field is compared with the device string and its first field is the replacement. An
            // entry with no comma has no second field and throws at box[1]. The comparison is
            // exact and ordinal, with no trimming or case folding, so a stray space or different
            // letter case makes an entry miss.
            foreach (var x in DataCenter.List_FileUI_Define)
            {
                var box = x.Split(',');
                if (box[1] == platformName)
                {
                    // The first matching entry wins and the loop stops, so later entries with the
                    // same second field are ignored. Example: with MainDevice "X" and entries
                    // "A,Y" then "B,X", the first fails, the second matches and platformName
                    // becomes "B". With no match, the raw MainDevice value goes to the switch
                    // below unchanged.
                    platformName = box[0];
                    break;
                }
            }

            // Each case group below reads the style from MainData.List_PartItem at the current
            // indices and rewrites only the controls it names. Controls it leaves out keep the
            // value from the chipset pass or from the reset. A platformName matching no case
            // leaves the chipset pass's result as the final state.
            switch (platformName)
            {
                // This long list of identifier strings shares one style table; matching is exact,
                // so a string differing in letter case from these entries falls through to another
                // case or to none.
                case "10DE1B0636601462":
                case "10DE1B0636611462":
                case "10DE1B0636621462":
                case "10DE1B0636641462":
                case "10DE1B06360B1462":
                case "10DE1B06360C1462":
                case "10DE1B06360D1462":
                case "10DE1E07371E1462":
                case "10DE1E0737151462":
                case "10DE1E0737161462":
                case "10DE1E8737261462":
                case "10DE1E8737271462":
                case "10DE1E82372E1462":
                case "10DE1E81C7241462":
                case "10DE1E81C7251462":
                case "10DE1E84C7261462":
                case "10DE1E84C7271462":
                case "10DE1E8437B61462":
                case "10DE1E8137B91462":
                case "10DE1E8137BA1462":
                case "10DE1E0437101462":
                case "10DE1E0737101462":
                case "10DE1E07371B1462":
                case "10DE1E8737211462":
                case "10DE1E8237211462":
                case "10DE1E84C7281462":
                case "10DE1E0737171462":
                case "10DE1E0737191462":
                case "10DE1E8737281462":
                case "10DE1E07C72E1462":
                case "10DE1E87372A1462":
                case "10DE1E81C72E1462":
                case "10DE1E81C72F1462":
                case "10DE1F0737321462":
                case "10DE1F0737331462":
                case "10DE1F0237331462":
                case "10DE1F02C7501462":
                case "10DE1F0837381462":
                case "10DE1F0837391462":
                case "10DE1E84373E1462":
                case "10DE1E84373F1462":
                case "10DE1E89373E1462":
                case "10DE1E89373F1462":
                case "10DE1F08373E1462":
                case "10DE1F08373F1462":
                case "10DE1F0737341462":
                case "10DE1F02C7511462":
                case "10DE1F0237341462":
                case "10DE1F06C7541462":
                case "10DE1E84C7301462":
                case "10DE1E0737701462":
                case "10DE1E0737711462":
                case "10DE1E0737721462":
                case "10DE1F0837521462":
                case "10DE1F0837531462":
                case "10DE1F0837541462":
                case "10DE1E8937521462":
                case "10DE1E8937541462":
                case "10DE2182375A1462":
                case "10DE2182375B1462":
                case "10DE2182375C1462":
                case "10DE218437901462":
                case "10DE218437911462":
                case "10DE1F06C7521462":
                case "10DE1F06C7531462":
                case "10DE21C4C7581462":
                case "10DE21C4C7591462":
                case "10DE220438821462":
                case "10DE220438831462":
                case "10DE220638821462":
                case "10DE220638831462":
                case "10DE220638941462":
                case "10DE220638951462":
                case "10DE220438861462":
                case "10DE220638971462":
                case "10DE248439011462":
                case "10DE248439021462":
                case "10DE2484390C1462":
                case "10DE220538881462":
                case "10DE220538891462":
                case "10DE220838971462":
                case "10DE220438841462":
                case "10DE220438851462":
                case "10DE220638841462":
                case "10DE220638851462":
                case "10DE220638921462":
                case "10DE220638931462":
                case "10DE248439031462":
                case "10DE248439041462":
                case "10DE248639031462":
                case "10DE248639041462":
                case "10DE220538841462":
                case "10DE220538851462":
                case "10DE250339031462":
                case "10DE250339041462":
                case "10DE250439031462":
                case "10DE250439041462":
                case "10DE2206389B1462":
                case "10DE2208389B1462":
                case "10DE248639731462":
                case "10DE248639741462":
                case "10DE250339761462":
                case "10DE250339771462":
                case "10DE250439761462":
                case "10DE250439771462":
                case "10DE250339781462":
                case "10DE250339791462":
                case "10DE258350011462":
                case "100273DF39811462":
                case "1002731F38161462":
                case "1002731F38171462":
                case "1002731F38181462":
                case "1002731F38191462":
                case "1002734038201462":
                case "1002734038211462":
                case "1002731FC8101462":
                case "1002731FC8111462":
                case "100273BF39511462":
                case "100273BF39521462":
                case "100273BF39531462":
                case "100273BF39611462":
                case "100273BF39621462":
                case "100273FF50201462":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        // Default and Off hide both sliders for this group.
                        case EnumStyle.Default:
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        // NoAnimation and Lasting expose brightness alone, capped at 5.
                        case EnumStyle.NoAnimation:
                        case EnumStyle.Lasting:
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        // Remaining styles show speed capped at 3 and brightness capped at 5.
                        // Slider_FadeOut and canComboDirection are not touched, so they stay
                        // collapsed from the reset. Example: a part in this group with Wave style
                        // ends with both sliders visible, whatever the chipset pass set.
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;

                // These two identifiers have no default branch. For any style other than Default,
                // Off or NoAnimation this switch changes nothing, so the sliders keep whatever the
                // chipset pass set, or stay hidden if it set nothing.
                case "10DE2206146710DE":
                case "10DE2204147D10DE":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Default:
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // For these three name strings only the speed slider can be shown here, capped at
                // 5. Brightness is collapsed in both branches, so any brightness the chipset pass
                // showed is hidden again.
                case "KLEVV CRAS C700 RGB M.2 NVMe SSD":
                case "PLEXTOR M9P PLUS PCI NVMe SSD":
                case "PATRIOT VIPER VPR100":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        // Off and NoAnimation hide both sliders; every other style reaches the
                        // default branch.
                        case EnumStyle.Off:
                        case EnumStyle.NoAnimation:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                    }
                    break;
                // For this name string, Off hides both sliders and any other style shows
                // brightness while keeping speed hidden. No brightness maximum is assigned in this
                // case, so the brightness slider keeps the last maximum assigned to it, either by
                // the chipset pass in this call or by an earlier call.
                case "Phison M.2 SSD GEN3 RGB":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 10.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // Off and Static hide both sliders for this name string; any other style shows
                // speed alone, capped at 5, and collapses brightness.
                case "ZADAK511 SHIELD RGB DDR4":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Off:
                        case EnumStyle.Static:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                    }
                    break;
                // These two name strings set the speed slider and the direction combo but never
                // Slider_Brightness, so brightness keeps the chipset pass's result or stays hidden
                // from the reset. Off, NoAnimation and Breathing hide both speed and the combo.
                case "CORSAIR VENGEANCE RGB PRO":
                case "CORSAIR DOMINATOR PLATIUM RGB":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Off:
                        case EnumStyle.NoAnimation:
                        case EnumStyle.Breathing:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        // Rainbow is the only style in this group that also shows
                        // canComboDirection, alongside speed capped at 3.
                        case EnumStyle.Rainbow:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            canComboDirection.Visibility = System.Windows.Visibility.Visible;
                            break;
                        // Other styles show speed capped at 3 with the combo hidden.
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                    }
                    break;
                // This identifier group changes only the speed slider; brightness, fade-out and
                // the combo keep their earlier state. Example: chipset NB_1559 with Wave style
                // leaves both sliders visible after the first pass, and a device string in this
                // group then re-shows speed at maximum 3 while brightness stays visible at maximum
                // 5.
                case "VID_1B1C&PID_1BKB":
                case "VID_1B1C&PID_1BMS":
                case "VID_1B1C&PID_1BHS":
                case "VID_1B1C&PID_1BST":
                case "VID_1B1C&PID_1BMM":
                case "VID_1B1C&PID_1B20":
                case "VID_1B1C&PID_1B2D":
                case "VID_1B1C&PID_1B1E":
                case "VID_1B1C&PID_1B3E":
                case "VID_1B1C&PID_1B34":
                case "VID_1B1C&PID_1B3B":
                case "VID_1B1C&PID_0A17":
                case "VID_1B1C&PID_0A34":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        // Off, NoAnimation and Breathing collapse speed; every other style shows
                        // it with maximum 3.
                        case EnumStyle.Off:
                        case EnumStyle.NoAnimation:
                        case EnumStyle.Breathing:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // For these two identifiers Default and Off hide both sliders, NoAnimation shows
                // brightness alone at maximum 5, and all other styles show speed alone at maximum
                // 3 with brightness collapsed.
                case "VID_0D22&PID_0B70":
                case "VID_0D22&PID_0B80":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Default:
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                    }
                    break;
                // This identifier caps brightness at 3 and speed at 5. Default and Off hide both
                // sliders, and NoAnimation shows brightness alone.
                case "VID_0DB0&PID_0B40":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Default:
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        // Breathing, Wave and ColorCycle show speed alone; brightness is collapsed
                        // for them.
                        case EnumStyle.Breathing:
                        case EnumStyle.Wave:
                        case EnumStyle.ColorCycle:
                            Slider_Speed._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        // Remaining styles show both sliders with speed at maximum 5 and
                        // brightness at maximum 3.
                        default:
                            Slider_Speed._slider.Maximum = 5.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // Same layout as the group above, but both caps are 3 and the speed-only set is
                // Breathing, Rainbow, ColorCycle, Floating and Crossrange.
                case "VID_0DB0&PID_0B50":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Default:
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        case EnumStyle.Breathing:
                        case EnumStyle.Rainbow:
                        case EnumStyle.ColorCycle:
                        case EnumStyle.Floating:
                        case EnumStyle.Crossrange:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // NoAnimation and Touch show brightness alone at maximum 5. Remaining styles other
                // than Default and Off show speed at maximum 3 and brightness at maximum 5.
                case "VID_0DB0&PID_0B60":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Default:
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                        case EnumStyle.Touch:
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // Only Off hides both sliders here, so Default falls to the default branch.
                // NoAnimation and Customize show brightness alone at maximum 3, and every other
                // style shows both sliders at maximum 3.
                case "VID_0DB0&PID_0B30":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                        case EnumStyle.Customize:
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // These four identifiers assign all four reset controls in every branch, so
                // nothing from the chipset pass survives for them.
                case "VID_0DB0&PID_0B5A":
                case "VID_0DB0&PID_0B5B":
                case "VID_0DB0&PID_0B5C":
                case "VID_0DB0&PID_0B7A":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        // Off hides every slider and the combo.
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_FadeOut.Visibility = System.Windows.Visibility.Collapsed;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                        // NoAnimation, Customize and Overlap show brightness alone at maximum 5.
                        case EnumStyle.Customize:
                        case EnumStyle.Overlap:
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            Slider_FadeOut.Visibility = System.Windows.Visibility.Collapsed;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        // Breath shows speed (maximum 3) and brightness (maximum 5) without
                        // fade-out or direction.
                        case EnumStyle.Breath:
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            Slider_FadeOut.Visibility = System.Windows.Visibility.Collapsed;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        // Reactive, Whirlpool and Wave add the direction combo to both sliders,
                        // with the same caps as Breath.
                        case EnumStyle.Reactive:
                        case EnumStyle.Whirlpool:
                        case EnumStyle.Wave:
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            Slider_FadeOut.Visibility = System.Windows.Visibility.Collapsed;
                            canComboDirection.Visibility = System.Windows.Visibility.Visible;
                            break;
                        // Every other style, Default included, shows all three sliders and the
                        // combo, with fade-out capped at 3. This is one of only three branches in
                        // the method that show Slider_FadeOut.
                        default:
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_FadeOut._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            Slider_FadeOut.Visibility = System.Windows.Visibility.Visible;
                            canComboDirection.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // For this identifier NoAnimation, Meteor and Touch show brightness alone at
                // maximum 3. Other styles apart from Default and Off show speed at maximum 5 and
                // brightness at maximum 3.
                case "VID_0DB0&PID_0D20":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Default:
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                        case EnumStyle.Meteor:
                        case EnumStyle.Touch:
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 5.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // For these five identifiers Default and Off hide both sliders, NoAnimation shows
                // brightness alone at maximum 5, and any other style shows speed at 3 and
                // brightness at 5.
                case "VID_0D22&PID_0D60":
                case "VID_0D22&PID_0D7A":
                case "VID_0D22&PID_0D7B":
                case "VID_0D22&PID_0D7C":
                case "VID_0D22&PID_0D70":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Default:
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // As in the four-identifier group above, every branch here assigns all four reset
                // controls, and every cap is 3.
                case "VID_0DB0&PID_0D50":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Default:
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_FadeOut.Visibility = System.Windows.Visibility.Collapsed;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        // NoAnimation and Touch show brightness alone.
                        case EnumStyle.NoAnimation:
                        case EnumStyle.Touch:
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            Slider_FadeOut.Visibility = System.Windows.Visibility.Collapsed;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        // Breathing and Rainbow show both sliders without fade-out or direction.
                        case EnumStyle.Breathing:
                        case EnumStyle.Rainbow:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            Slider_FadeOut.Visibility = System.Windows.Visibility.Collapsed;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        // Wave differs from Breathing and Rainbow only by showing the direction
                        // combo.
                        case EnumStyle.Wave:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            Slider_FadeOut.Visibility = System.Windows.Visibility.Collapsed;
                            canComboDirection.Visibility = System.Windows.Visibility.Visible;
                            break;
                        // Remaining styles show fade-out as well, capped at 3, plus the combo.
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_FadeOut._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            Slider_FadeOut.Visibility = System.Windows.Visibility.Visible;
                            canComboDirection.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // This identifier also drives ColorPalette2's rainbow block: disabled for
                // NoAnimation and the default branch, enabled for Breath and Reactive. The Off
                // branch does not call SetRainbowBlockEnabled, so the block keeps whatever state
                // the last call that set it left. Slider_FadeOut is not touched and stays
                // collapsed from the reset.
                case "VID_0DB0&PID_0D11":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            ColorPalette2.SetRainbowBlockEnabled(false);
                            break;
                        // Breath and Reactive show both sliders at maximum 3 but keep the
                        // direction combo hidden.
                        case EnumStyle.Breath:
                        case EnumStyle.Reactive:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            ColorPalette2.SetRainbowBlockEnabled(true);
                            break;
                        // Remaining styles, Default included, show both sliders and the combo.
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            canComboDirection.Visibility = System.Windows.Visibility.Visible;
                            ColorPalette2.SetRainbowBlockEnabled(false);
                            break;
                    }
                    break;
                // Every branch for this identifier assigns all four reset controls, and all caps
                // are 3.
                case "VID_0DB0&PID_0D30":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_FadeOut.Visibility = System.Windows.Visibility.Collapsed;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        // NoAnimation and Customize show brightness alone.
                        case EnumStyle.NoAnimation:
                        case EnumStyle.Customize:
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            Slider_FadeOut.Visibility = System.Windows.Visibility.Collapsed;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        // Breath and Reactive show both sliders without the combo.
                        case EnumStyle.Breath:
                        case EnumStyle.Reactive:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            Slider_FadeOut.Visibility = System.Windows.Visibility.Collapsed;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        // Whirlpool, Wave and Ripple differ from Breath and Reactive only by
                        // showing the direction combo.
                        case EnumStyle.Whirlpool:
                        case EnumStyle.Wave:
                        case EnumStyle.Ripple:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            Slider_FadeOut.Visibility = System.Windows.Visibility.Collapsed;
                            canComboDirection.Visibility = System.Windows.Visibility.Visible;
                            break;
                        // Remaining styles, Default included, show fade-out as well, capped at 3.
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_FadeOut._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            Slider_FadeOut.Visibility = System.Windows.Visibility.Visible;
                            canComboDirection.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // This identifier also chooses between the two palettes: ColorPalette is shown
                // only for Customize, and every other branch shows ColorPalette2 and hides
                // ColorPalette. Slider_FadeOut is not touched, so it stays collapsed from the
                // reset.
                case "VID_0DB0&PID_0D2E":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            ColorPalette.Visibility = System.Windows.Visibility.Collapsed;
                            ColorPalette2.Visibility = System.Windows.Visibility.Visible;
                            break;
                        // NoAnimation, Reactive and Spectrum show brightness alone at maximum 3.
                        case EnumStyle.NoAnimation:
                        case EnumStyle.Reactive:
                        case EnumStyle.Spectrum:
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            ColorPalette.Visibility = System.Windows.Visibility.Collapsed;
                            ColorPalette2.Visibility = System.Windows.Visibility.Visible;
                            break;
                        // Breathing and Rainbow show both sliders at maximum 3 with the combo
                        // hidden.
                        case EnumStyle.Breathing:
                        case EnumStyle.Rainbow:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            ColorPalette.Visibility = System.Windows.Visibility.Collapsed;
                            ColorPalette2.Visibility = System.Windows.Visibility.Visible;
                            break;
                        // Customize has the same sliders as NoAnimation; only the palette choice
                        // differs.
                        case EnumStyle.Customize:
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            canComboDirection.Visibility = System.Windows.Visibility.Collapsed;
                            ColorPalette.Visibility = System.Windows.Visibility.Visible;
                            ColorPalette2.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        // Remaining styles show both sliders and the direction combo, with
                        // ColorPalette2 kept as the visible palette.
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            canComboDirection.Visibility = System.Windows.Visibility.Visible;
                            ColorPalette.Visibility = System.Windows.Visibility.Collapsed;
                            ColorPalette2.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // For these two identifiers only Off is in the hide set, so Default reaches the
                // default branch and shows both sliders at maximum 3. NoAnimation and Customize
                // show brightness alone at maximum 3.
                case "VID_0DB0&PID_0D41":
                case "VID_0DB0&PID_0D4B":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                        case EnumStyle.Customize:
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // MusicJAZZ is grouped with Default and Off here, so it hides both sliders, while
                // any other music style falls to the default branch and shows speed at 3 and
                // brightness at 5.
                case "VID_0D22&PID_2871":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Default:
                        case EnumStyle.Off:
                        case EnumStyle.MusicJAZZ:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 5.0;

                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // Brightness is collapsed in every branch here, and speed is shown at maximum 10
                // for any style other than Default, Off, NoAnimation and Beat.
                case "VID_0DB0&PID_0750":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Default:
                        case EnumStyle.Off:
                        case EnumStyle.NoAnimation:
                        case EnumStyle.Beat:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 10.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                    }
                    break;
                // MusicJAZZ again joins the hide set with Default and Off. NoAnimation and Random
                // show brightness alone at maximum 3.
                case "VID_1FC9&PID_000B":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Default:
                        case EnumStyle.Off:
                        case EnumStyle.MusicJAZZ:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                        case EnumStyle.Random:
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        // Remaining styles show both sliders, both capped at 3.
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // Default and Off hide both sliders, NoAnimation shows brightness alone at 5, and
                // other styles show speed at 3 and brightness at 5.
                case "VID_0DB0&PID_48D1":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Default:
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // These three identifiers never show brightness; speed appears at maximum 3 for
                // any style except Default, Off and NoAnimation.
                case "VID_1038&PID_1126":
                case "VID_1038&PID_1128":
                case "VID_1038&PID_1136":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Default:
                        case EnumStyle.Off:
                        case EnumStyle.NoAnimation:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                    }
                    break;
                // This table matches the first chipset group's except that CPUTemp is not in the
                // hide set, so CPUTemp shows speed at 3 and brightness at 5 here.
                case "VID_1462&PID_3FA4":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Default:
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                        case EnumStyle.MusicPOP:
                        case EnumStyle.MusicRAP:
                        case EnumStyle.MusicJAZZ:
                        case EnumStyle.MusicPlay:
                        case EnumStyle.MusicMovie:
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // ThermalTemp joins Off in hiding both sliders, while Default is not listed and so
                // shows speed at 3 and brightness at 5. NoAnimation and the five music styles show
                // brightness alone at 5.
                case "VID_1462&PID_905D":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Off:
                        case EnumStyle.ThermalTemp:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                        case EnumStyle.MusicPOP:
                        case EnumStyle.MusicRAP:
                        case EnumStyle.MusicJAZZ:
                        case EnumStyle.MusicPlay:
                        case EnumStyle.MusicMovie:
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // Off alone hides both sliders, NoAnimation shows brightness alone at maximum 3,
                // and every other style shows speed at maximum 5 and brightness at maximum 3.
                case "VID_2516&PID_0051":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 5.0;
                            Slider_Brightness._slider.Maximum = 3.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
                // NoAnimation, Colorful, Flow, Random and Blink show brightness alone at maximum
                // 5. Remaining styles other than Off show speed at 3 and brightness at 5; Default
                // is not listed, so it shows both.
                case "VID_0DB0&PID_CA00":
                    switch (MainData.List_PartItem[CurrentPartIndex].Style[CurrentStyleIndex])
                    {
                        case EnumStyle.Off:
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case EnumStyle.NoAnimation:
                        case EnumStyle.Colorful:
                        case EnumStyle.Flow:
                        case EnumStyle.Random:
                        case EnumStyle.Blink:
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Collapsed;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                        default:
                            Slider_Speed._slider.Maximum = 3.0;
                            Slider_Brightness._slider.Maximum = 5.0;
                            Slider_Speed.Visibility = System.Windows.Visibility.Visible;
                            Slider_Brightness.Visibility = System.Windows.Visibility.Visible;
                            break;
                    }
                    break;
            }

        }
    }
}
