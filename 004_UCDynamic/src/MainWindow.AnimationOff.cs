/*
 * Sends an off style to the on-screen panel or panels that belong to the device at the head of
 * tempList, choosing them by that device's name. SetAnimationOff reads only tempList[0]. An item
 * whose ItemType is "S01" goes straight to Panel_SLI. Any other item first has its MainDevice name
 * rewritten through the alias lines in DataCenter.List_FileUI_Define, and the result is then
 * matched against a long switch of device labels. Each branch checks its panel field for null
 * before calling it, so panel fields that hold no instance are skipped. Every call passes the
 * colour read from ColorPalette.GetCurrentRGB at the moment of that call.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace UC_Dynamic
{
    public partial class MainWindow : UserControl
    {
        /// <summary>
        /// Works only on the first entry of tempList; later entries are ignored. The effect is a
        /// call on the panels named in at most one switch branch. Most branches touch one or two
        /// panels, but VID_1462&amp;PID_3FA4 touches seventeen. Nothing happens when the resolved
        /// name matches no case, because the switch has no default label. The method relies on
        /// tempList, the panel fields, DataCenter and ColorPalette being prepared by other parts of
        /// MainWindow before it is called.
        /// </summary>
        public void SetAnimationOff()
        {
            // An empty list means there is no device to switch off. Returning here also stops the
            // tempList[0] reads below from indexing past the end of the list.
            if (tempList.Count < 1)
                return;

            // The "S01" item type bypasses both the alias lookup and the device switch, so only
            // Panel_SLI is touched for it, whatever its MainDevice holds. The comparison is exact
            // and case-sensitive, so any other spelling falls into the else branch.
            if (tempList[0].ItemType == "S01")
            {
                // This null guard follows the same pattern as every switch branch: the call runs
                // only when the field holds a panel. It uses the four-argument form: true, two
                // zeros and the current colour.
                if (Panel_SLI != null)
                    Panel_SLI.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
            }
            else
            {
                /* Get realy device name we need use & discard warp String define (FileUI_Define.csv) */
                String curDevice = tempList[0].MainDevice;
                // Holds the comma-separated fields of the alias line being examined in the loop
                // below.
                String[] tempArray;
                // Scans the alias lines in order and stops at the first line whose second field
                // equals the device name, so when two lines share an alias the earlier one
                // decides. If no line matches, curDevice keeps the raw MainDevice value and the
                // switch is tried with that name. Example: with a line "MS-7B22_2,MyBoard" and a
                // MainDevice of "MyBoard", curDevice becomes "MS-7B22_2" and the MS-7B22_2 case
                // runs.
                foreach (String tempString in DataCenter.List_FileUI_Define)
                {
                    // Splits on every comma without trimming, so a line "A, B" yields " B" with a
                    // leading space, which does not equal a MainDevice of "B". Each line must
                    // contain at least one comma. A line without one gives a single field, and
                    // reading tempArray[1] then throws IndexOutOfRangeException.
                    tempArray = tempString.Split(',');
                    // Exact, case-sensitive string equality. Matching field 1 is what maps an
                    // alias back to the name held in field 0.
                    if (tempArray[1] == curDevice)
                    {
                        // After this assignment curDevice no longer holds the value being searched
                        // for. Only the break that follows stops a later line, whose alias equals
                        // the new name, from rewriting it a second time.
                        curDevice = tempArray[0];
                        break;
                    }
                }

                // Dispatches on the resolved name. The labels fall into families visible in their
                // spelling: board names and "MS-" codes, sixteen-character hexadecimal strings,
                // strings in the VID_…&PID_… form, and module names. Matching is exact and
                // case-sensitive. An unlisted name leaves every panel unchanged.
                switch (curDevice)
                {
                    // Stacked case labels share one body. Sending another name to Panel_7B45_2
                    // only needs one more label here. A given string may appear in only one case
                    // of the switch, otherwise the compiler rejects it.
                    case "Z370 GAMING PRO CARBON": case "Z370 GAMING PRO CARBON AC":
                        if(Panel_7B45_2 != null)
                            Panel_7B45_2.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    // Board-name labels like these match only when an alias line maps to them or
                    // when MainDevice already holds that exact name.
                    case "Z370 Gaming Infinite X": case "Z390 Gaming Infinite X Plus 9":
                        if(Panel_B916_1!= null)
                            Panel_B916_1.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "MEG Z490 Infinite X":
                        if(Panel_B916_Z490 != null)
                            Panel_B916_Z490.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    // Three labels drive Panel_B915_1, while the label of the next case has its
                    // own field, Panel_B915_H410. A label must therefore sit in the group whose
                    // panel it should reach.
                    case "B360 Gaming Infinite A": case "B365 Gaming Infinite A 9": case "H310 Gaming Infinite":
                        if(Panel_B915_1 != null)
                            Panel_B915_1.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "MAG H410 Infinite":
                        if(Panel_B915_H410 != null)
                            Panel_B915_H410.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "Z370 Gaming Aegis Ti3": case "Z270 Gaming Aegis Ti3":
                        if(Panel_B917_1 != null)
                            Panel_B917_1.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "B360 Gaming Aegis 3 8":
                        if(Panel_B918_1 != null)
                            Panel_B918_1.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "H310 Gaming Nightblade MI3 8":
                        if(Panel_B919_1 != null)
                            Panel_B919_1.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    // All board cases from here up to the MS- codes use the four-argument call
                    // with true, 0, 0 and the colour. Most graphics-card branches further down add
                    // a fifth argument, false.
                    case "H310 Gaming Trident3": case "MPG H410 Trident 3": case "MPG H510 Trident 3":
                        if(Panel_B920_1 != null)
                            Panel_B920_1.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    // Labels are compared as whole strings, so a name that only starts with one of
                    // these labels does not match it. Each of the three neighbouring Panel_B926
                    // fields is reached only through its own labels.
                    case "Trident X": case "Trident X Plus": case "Trident A Plus": case "Trident X 10":
                        if(Panel_B926_1 != null)
                            Panel_B926_1.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "Trident A 10":
                        if(Panel_B926_B460!= null)
                            Panel_B926_B460.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "Trident A":
                        if(Panel_B926_1_B360 != null)
                            Panel_B926_1_B360.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "H310 Gaming Infinite S": case "MAG H410 Infinite S":
                        if(Panel_B928_1 != null)
                            Panel_B928_1.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "Z390 Prestige P100": case "B360 Prestige P100A": case "Z490 Creator P100X": case "Creator B460 P100A":
                        if(Panel_B929_1 != null)
                            Panel_B929_1.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MEG Z490 Aegis Ti5":
                        if(Panel_B931_Z490 != null)
                            Panel_B931_Z490.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    // From here the labels are "MS-" codes with an underscore suffix. Each code
                    // usually maps to one panel whose field name repeats the code.
                    case "MS-7B22_2":
                        if (Panel_7B22_2_H370 != null)
                            Panel_7B22_2_H370.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "MS-7B22_3":
                        if (Panel_7B22_3_B360 != null)
                            Panel_7B22_3_B360.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    // This code is filtered further by DataCenter.PlatformInfo.MKT. For the three
                    // MKT values listed, the branch does nothing. For any other value, including
                    // null, Panel_7B53_1_B360M is updated, because string != treats null as
                    // unequal to each listed value.
                    case "MS-7B53_1":
                        if (DataCenter.PlatformInfo.MKT != "B360M PRO-VH" && DataCenter.PlatformInfo.MKT != "B360M FIRE" && DataCenter.PlatformInfo.MKT != "B360M WIND")
                        {
                            if (Panel_7B53_1_B360M != null)
                                Panel_7B53_1_B360M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        }
                        break;

                    case "MS-7B28_1":
                        if (Panel_7B28_1_H310 != null)
                            Panel_7B28_1_H310.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "MS-7B28_3":
                        if (Panel_7B28_3_H310 != null)
                            Panel_7B28_3_H310.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "MS-7B23_1":
                        if (Panel_7B23_1_B360M != null)
                            Panel_7B23_1_B360M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "MS-7B23_2":
                        if (Panel_7B23_2_B360M != null)
                            Panel_7B23_2_B360M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "MS-7B24_1":
                        if (Panel_7B24_1_B360M != null)
                            Panel_7B24_1_B360M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "MS-7B19_1":
                        if (Panel_7B19_1_B360M != null)
                            Panel_7B19_1_B360M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "MS-7B31_1":
                        if (Panel_7B31_1_B360I != null)
                            Panel_7B31_1_B360I.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B51_1":
                        if (Panel_7B51_1_Z390 != null)
                            Panel_7B51_1_Z390.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B98_1":
                        if (Panel_7B98_1_Z390 != null)
                            Panel_7B98_1_Z390.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C00_1":
                        if (Panel_7C00_1_Z390M != null)
                            Panel_7C00_1_Z390M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C04_1":
                        if (Panel_7C04_1_Z390I != null)
                            Panel_7C04_1_Z390I.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    // One code, two panels: the exact MKT string tested here selects
                    // Panel_7C13_1_H310M_VH, and any other MKT value falls to Panel_7C13_1_H310M.
                    case "MS-7C13_1":
                        if (DataCenter.PlatformInfo.MKT == "H310M PRO-VLH PLUS") 
                        {
                            if (Panel_7C13_1_H310M_VH != null)
                                Panel_7C13_1_H310M_VH.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        }
                        else 
                        {
                            if (Panel_7C13_1_H310M != null)
                                Panel_7C13_1_H310M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        }
                        break;
                    // Follows the same MKT split as MS-7C13_1. The tested MKT string selects
                    // Panel_7C10_1_H310M_V, and every other value selects Panel_7C10_1_H310M_D.
                    case "MS-7C10_1":
                        if (DataCenter.PlatformInfo.MKT == "H310M PRO-V PLUS") 
                        {
                            if(Panel_7C10_1_H310M_V != null)
                                Panel_7C10_1_H310M_V.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        }
                        else 
                        {
                            if(Panel_7C10_1_H310M_D != null)
                                Panel_7C10_1_H310M_D.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        }
                        break;
                    case "MS-7C01_1":
                        if (Panel_7C01_1_H310M != null)
                            Panel_7C01_1_H310M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C06_1":
                        if (Panel_7C06_1_X299 != null)
                            Panel_7C06_1_X299.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C05_1":
                        if (Panel_7C05_1_X299M != null)
                            Panel_7C05_1_X299M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    // These two codes are matched, but their bodies only break, so no panel is
                    // updated for them.
                    case "MS-7B94_1":
                        break;
                    case "MS-7B96_1":
                        break;

                    case "MS-7B16_1":
                        if (Panel_7B16_1_B360 != null)
                            Panel_7B16_1_B360.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B10_1":
                        if (Panel_7B10_1_Z390 != null)
                            Panel_7B10_1_Z390.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B12_1":
                        if (Panel_7B12_1_Z390 != null)
                            Panel_7B12_1_Z390.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B17_1":
                        if (Panel_7B17_1_Z390 != null)
                            Panel_7B17_1_Z390.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B17_2":
                        if (Panel_7B17_2_Z390 != null)
                            Panel_7B17_2_Z390.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B18_1":
                        if (Panel_7B18_1_Z390 != null)
                            Panel_7B18_1_Z390.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B50_1":
                        if (Panel_7B50_1_Z390M != null)
                            Panel_7B50_1_Z390M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C70_1":
                        if (Panel_7C70_1_Z490 != null)
                            Panel_7C70_1_Z490.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C71_1":
                        if (Panel_7C71_1_Z490 != null)
                            Panel_7C71_1_Z490.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C73_1":
                        if (Panel_7C73_1_Z490 != null)
                            Panel_7C73_1_Z490.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C75_2":
                        if (Panel_7C75_2_Z490 != null)
                            Panel_7C75_2_Z490.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C76_1":
                        if (Panel_7C76_1_Z490M != null)
                            Panel_7C76_1_Z490M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C79_1":
                        if (Panel_7C79_1_Z490 != null)
                            Panel_7C79_1_Z490.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C80_1":
                        if (Panel_7C80_1_Z490 != null)
                            Panel_7C80_1_Z490.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C81_1":
                        if (Panel_7C81_1_B460 != null)
                            Panel_7C81_1_B460.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    // The four MS-7B79 suffixes map one-to-one to four separate panels. Suffixes
                    // _3 and _4 use the fields ending in _X470_Max.
                    case "MS-7B79_1":
                        if (Panel_7B79_1_X470 != null)
                            Panel_7B79_1_X470.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B79_2":
                        if (Panel_7B79_2_X470 != null)
                            Panel_7B79_2_X470.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B79_3":
                        if (Panel_7B79_3_X470_Max != null)
                            Panel_7B79_3_X470_Max.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B79_4":
                        if (Panel_7B79_4_X470_Max != null)
                            Panel_7B79_4_X470_Max.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B77_1":
                        if (Panel_7B77_1_X470 != null)
                            Panel_7B77_1_X470.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B78_1":
                        if (Panel_7B78_1_X470 != null)
                            Panel_7B78_1_X470.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B85_1":
                        if (Panel_7B85_1_B450 != null)
                            Panel_7B85_1_B450.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B92_1":
                        if (Panel_7B92_1_X399 != null)
                            Panel_7B92_1_X399.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B86_1":
                        if (Panel_7B86_1_B450 != null)
                            Panel_7B86_1_B450.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    // Suffix _2 of MS-7B86 drives a field whose name carries the _1 prefix,
                    // Panel_7B86_1_B450_APRO. This field is separate from Panel_7B86_1_B450, which
                    // suffix _1 uses, so renaming either field means updating the matching case
                    // here.
                    case "MS-7B86_2":
                        if (Panel_7B86_1_B450_APRO != null)
                            Panel_7B86_1_B450_APRO.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "MS-7B86_3":
                        if (Panel_7B86_3_B450_Max != null)
                            Panel_7B86_3_B450_Max.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "MS-7B86_4":
                            if (Panel_7B86_4_B450_Max != null)
                                Panel_7B86_4_B450_Max.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;


                    case "MS-7B87_1":
                        if (Panel_7B87_1_B450M != null)
                            Panel_7B87_1_B450M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7A39_1":
                        if (Panel_7A39_1_A320M != null)
                            Panel_7A39_1_A320M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7A40_2":
                        if (Panel_7A40_2_B450I != null)
                            Panel_7A40_2_B450I.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    // MKT refines this code: the single MKT value tested selects
                    // Panel_7C02_1_B450_Max, and any other value selects Panel_7C02_1_B450.
                    case "MS-7C02_1":
                        if (DataCenter.PlatformInfo.MKT == "B450 TOMAHAWK MAX")
                        {
                            if (Panel_7C02_1_B450_Max != null)
                                Panel_7C02_1_B450_Max.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        }
                        else
                        {
                            if (Panel_7C02_1_B450 != null)
                                Panel_7C02_1_B450.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        }
                        break;
                    // MS-7C02_3 shares Panel_7C02_1_B450_Max with the matching MKT path of
                    // MS-7C02_1, but reaches it without checking MKT.
                    case "MS-7C02_3":
                        if (Panel_7C02_1_B450_Max != null)
                            Panel_7C02_1_B450_Max.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    // The same MKT-based choice as MS-7C02_1, here between Panel_7B89_1_B450M_Max
                    // and the plain Panel_7B89_1_B450M.
                    case "MS-7B89_1":
                        if (DataCenter.PlatformInfo.MKT == "B450M MORTAR MAX")
                        {
                            if (Panel_7B89_1_B450M_Max != null)
                                Panel_7B89_1_B450M_Max.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        }
                        else
                        {
                            if (Panel_7B89_1_B450M != null)
                                Panel_7B89_1_B450M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        }
                        break;
                    case "MS-7B89_2":
                        if (Panel_7B89_2_B450M != null)
                            Panel_7B89_2_B450M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B90_1":
                        if (Panel_7B90_1_B450M != null)
                            Panel_7B90_1_B450M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B90_2":
                        if (Panel_7B90_2_B450M != null)
                            Panel_7B90_2_B450M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    // Suffixes _3 through _8 of MS-7A38 each map to their own panel. Only suffix
                    // _8 uses a field ending in _Max.
                    case "MS-7A38_3":
                        if (Panel_7A38_3_B450M != null)
                            Panel_7A38_3_B450M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "MS-7A38_4":
                        if (Panel_7A38_4_B450M != null)
                            Panel_7A38_4_B450M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7A38_5":
                        if (Panel_7A38_5_B450M != null)
                            Panel_7A38_5_B450M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7A38_6":
                        if (Panel_7A38_6_B450M != null)
                            Panel_7A38_6_B450M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7A38_7":
                        if (Panel_7A38_7_B450M != null)
                            Panel_7A38_7_B450M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "MS-7A38_8":
                            if (Panel_7A38_8_B450M_Max != null)
                                Panel_7A38_8_B450M_Max.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    // MKT chooses the panel for this code: the one value tested gives
                    // Panel_7B84_1_A320M, and anything else gives Panel_7B84_1_B450M.
                    case "MS-7B84_1":
                        if (DataCenter.PlatformInfo.MKT == "A320M PRO-M2")
                        {
                            if (Panel_7B84_1_A320M != null)
                                Panel_7B84_1_A320M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        }
                        else
                        {
                            if (Panel_7B84_1_B450M != null)
                                Panel_7B84_1_B450M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        }
                        break;
                    // A nested switch on MKT gives suffix _2 three outcomes. Its first case reuses
                    // Panel_7B84_1_A320M and its default reuses Panel_7B84_1_B450M, the same two
                    // panels as MS-7B84_1. Only the second MKT value has a panel of its own.
                    case "MS-7B84_2":
                        switch (DataCenter.PlatformInfo.MKT)
                        {
                            case "A320M PRO-M2 V2":
                                if (Panel_7B84_1_A320M != null)
                                    Panel_7B84_1_A320M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                                break;

                            case "B450M PRO-M2 MAX":
                                if (Panel_7B84_2_B450M_Max != null)
                                    Panel_7B84_2_B450M_Max.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                                break;
                            default:
                                if (Panel_7B84_1_B450M != null)
                                    Panel_7B84_1_B450M.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                                break;
                        }
                        // This break ends the outer case. The breaks inside the nested switch only
                        // leave the inner switch.
                        break;

                    // Each code in this run drives a single panel whose field name repeats the
                    // code.
                    case "MS-7C34_1":
                        if (Panel_7C34_1_X570 != null)
                            Panel_7C34_1_X570.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C35_1":
                        if (Panel_7C35_1_X570 != null)
                            Panel_7C35_1_X570.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C36_1":
                        if (Panel_7C36_1_X570 != null)
                            Panel_7C36_1_X570.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C37_1":
                        if (Panel_7C37_1_X570 != null)
                            Panel_7C37_1_X570.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C37_2":
                        if (Panel_7C37_2_X570 != null)
                            Panel_7C37_2_X570.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7B93_1":
                        if (Panel_7B93_1_X570 != null)
                            Panel_7B93_1_X570.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C84_1":
                        if (Panel_7C84_1_X570 != null)
                            Panel_7C84_1_X570.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C59_1":
                        if (Panel_7C59_1_X590 != null)
                            Panel_7C59_1_X590.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    // Matched with a body that only breaks, so no panel is updated for this code.
                    case "MS-7C60_1":
                        break;

                    case "MS-7C90_1":
                        if (Panel_7C90_1_B550 != null)
                            Panel_7C90_1_B550.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C91_1":
                        if (Panel_7C91_1_B550 != null)
                            Panel_7C91_1_B550.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
                    case "MS-7C91_2":
                        if (Panel_7C91_2_B550 != null)
                            Panel_7C91_2_B550.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "MS-7C56_1":
                        if (Panel_7C56_1_B550 != null)
                            Panel_7C56_1_B550.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    // Two panels are updated for one key, each under its own guard, so a null
                    // first panel does not stop the second call.
                    case "VID_1462&PID_1562":
                        if (Panel_NB_1562 != null)
                            Panel_NB_1562.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        if (Panel_NB_17Lx != null)
                            Panel_NB_17Lx.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;
    
                    // The sixteen-character hexadecimal keys must equal the resolved name exactly,
                    // with their letters in upper case. The same characters in lower case would
                    // match no case.
                    case "10DE1B0636601462":
                    case "10DE1B0636611462":
                    case "10DE1B0636621462":
                    case "10DE1B0636641462":
                        // Both calls in this group pass a trailing false. The next group passes it
                        // only for the back panel. Whether the argument is passed is fixed per
                        // call in this code, not derived from the device.
                        if (Panel_1080Ti_Lightning_Front != null)
                            Panel_1080Ti_Lightning_Front.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        if (Panel_1080Ti_Lightning_Back != null)
                            Panel_1080Ti_Lightning_Back.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;
                    case "10DE1B06360B1462": 
                    case "10DE1B06360C1462":
                    case "10DE1B06360D1462":
                        // Panel_1080Ti_TRIO_Front gets the four-argument call, and
                        // Panel_1080Ti_TRIO_Back gets the five-argument one with false.
                        if (Panel_1080Ti_TRIO_Front != null)
                            Panel_1080Ti_TRIO_Front.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        if (Panel_1080Ti_TRIO_Back != null)
                            Panel_1080Ti_TRIO_Back.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;

                    case "10DE1E07371E1462":
                    case "10DE1E0737151462":
                    case "10DE1E0737161462":
                    case "10DE1E8737261462":
                    case "10DE1E8737271462":
                    case "10DE1E82372E1462":    /* RTX 2080 Ti TRIO <-> G5X (same ID?) */
                    case "10DE1E81C7241462":    /* RTX 2080 TRIO <-> G5 (same ID?) */
                    case "10DE1E81C7251462":    /* RTX 2080 TRIO <-> G5 (same ID?) */
                    case "10DE1E84C7261462":    /* RTX 2080 SUPER TRIO <-> ??? (same ID?) */
                    case "10DE1E84C7271462":    /* RTX 2080 SUPER TRIO <-> ??? (same ID?) */
                    case "10DE1E8437B61462":    /* RTX 2080 VENTUS OC <-> ??? (same ID?) */
                    case "10DE1E8137B91462":    /* RTX 2080 TRIO <-> ??? (same ID?) */
                    case "10DE1E8137BA1462":    /* RTX 2080 TRIO <-> ??? (same ID?) */
                        // Thirteen keys drive the same pair of panels. Back is updated before
                        // front here, the reverse of the 1080Ti branches, and each call has its
                        // own null guard.
                        if (Panel_2080Ti_TRIO_Back != null)
                            Panel_2080Ti_TRIO_Back.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        if (Panel_2080Ti_TRIO_Front != null)
                            Panel_2080Ti_TRIO_Front.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;

                    case "10DE1E0737701462":    /* RTX 2080 Ti LIGHTNING */
                    case "10DE1E0737711462":    /* RTX 2080 Ti LIGHTNING */
                    case "10DE1E0737721462":    /* RTX 2080 Ti LIGHTNING */
                        if (Panel_2080Ti_LIGNTNING != null)
                            Panel_2080Ti_LIGNTNING.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;

                    case "10DE1E0437101462":    /* RTX 2080 DUKE */
                    case "10DE1E0737101462":    /* RTX 2080 DUKE */
                    case "10DE1E07371B1462":    /* RTX 2080 Ti DUKE */
                    case "10DE1E8737211462":    /* RTX 2080 Ti DUKE */
                    case "10DE1E8237211462":    /* RTX 2080 DUKE */
                    case "10DE1E84C7281462":    /* RTX 2080 SUPER DUKE */
                    case "10DE1F0737301462":    /* RTX 2070 DUKE */
                        // Seven keys share Panel_2080Ti_DUKE, covering the several models listed
                        // in the trailing comments. Only this one panel is updated, with the
                        // trailing false.
                        if (Panel_2080Ti_DUKE != null)
                            Panel_2080Ti_DUKE.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;

                    case "10DE1E0737171462":    /* RTX 2080 Ti WATERFORCE */
                    case "10DE1E0737191462":    /* RTX 2080 Ti WATERFORCE */
                        if (Panel_2080Ti_SEA != null)
                            Panel_2080Ti_SEA.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;
                    case "10DE1E8737281462":    /* RTX 2080 WATERFORCE */
                    case "10DE1E07C72E1462":    /* RTX 2080 Ti WATERFORCE WB */
                    case "10DE1E87372A1462":    /* RTX 2080 Ti XTREME */
                    case "10DE1E81C72E1462":    /* RTX 2080 XTREME */
                    case "10DE1E81C72F1462":    /* RTX 2080 XTREME */
                        if (Panel_2080_SEA != null)
                            Panel_2080_SEA.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;

                    case "10DE1F0737321462":    /* RTX_2070_SUPER_GAMING */
                    case "10DE1F0737331462":    /* RTX 2070 SUPER GAMING <-> white-board (same ID?) */
                    case "10DE1F0237331462":    /* RTX 2070 GAMING <-> white-board (same ID?) */
                    case "10DE1F02C7501462":    /* RTX 2070 SUPER GAMING X TRIO <-> ??? (same ID?) */
                    case "10DE1F0837381462":    /* RTX 2060 SUPER <-> ??? (same ID?) */
                    case "10DE1F0837391462":    /* RTX 2060 SUPER <-> ??? (same ID?) */
                    case "10DE1E84373E1462":    /* RTX 2080 SUPER GAMING */
                    case "10DE1E84373F1462":    /* RTX 2080 SUPER GAMING */
                    case "10DE1E89373E1462":    /* RTX 2080 SUPER GAMING */
                    case "10DE1E89373F1462":    /* RTX 2080 SUPER GAMING */
                    case "10DE1F08373E1462":    /* RTX 2060 SUPER GAMING */
                    case "10DE1F08373F1462":    /* RTX 2060 SUPER GAMING */
                        // Twelve keys share the GAMING back and front panels, back first. A change
                        // to either panel affects every model listed in these labels.
                        if (Panel_2080Ti_GAMING_Back != null)
                            Panel_2080Ti_GAMING_Back.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        if (Panel_2080Ti_GAMING_Front != null)
                            Panel_2080Ti_GAMING_Front.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);                       
                        break;

                    case "10DE1F0737341462":    /* RTX 2070 SUPER VENTUS <-> ??? (same ID?) */
                    case "10DE1F02C7511462":    /* RTX 2070 SUPER VENTUS OC <-> ??? (same ID?) */
                    case "10DE1F0237341462":    /* RTX 2070 VENTUS <-> ??? (same ID?) */
                    case "10DE1F06C7541462":    /* RTX 2070 ARMOR <-> ??? (same ID?) */
                    case "10DE1E84C7301462":    /* RTX 2080 SUPER ARMOR <-> ??? (same ID?) */
                        // Only a back panel is updated for these five keys; there is no
                        // front-panel call in this branch.
                        if (Panel_2080Ti_ARMOR_Back != null)
                            Panel_2080Ti_ARMOR_Back.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;

                    case "10DE1F0837521462":    /* RTX 2060 SUPER <-> ??? (same ID?) */
                    case "10DE1F0837531462":    /* RTX 2060 SUPER ARMOR <-> ??? (same ID?) */
                    case "10DE1F0837541462":    /* RTX 2060 SUPER ARMOR OC <-> ??? (same ID?) */
                    case "10DE1E8937521462":    /* RTX 2080 VENTUS OC 8G */
                    case "10DE1E8937541462":    /* RTX 2080 ARMOR OC 8G */
                    case "10DE2182375A1462":    /* RTX 2080 Ti ARMOR <-> ??? (same ID?) */
                    case "10DE2182375B1462":    /* RTX 2080 Ti ARMOR <-> ??? (same ID?) */
                    case "10DE2182375C1462":    /* RTX 2080 Ti ARMOR <-> ??? (same ID?) */
                    case "10DE218437901462":    /* RTX 2080 SUPER ARMOR <-> ??? (same ID?) */
                    case "10DE218437911462":    /* RTX 2080 SUPER ARMOR <-> ??? (same ID?) */
                    case "10DE1F06C7521462":    /* RXT 2070 ARMOR <-> ??? (same ID?) */
                    case "10DE1F06C7531462":    /* RTX 2070 ARMOR <-> ??? (same ID?) */
                    case "10DE21C4C7581462":    /* RTX 2070 SUPER ARMOR OC <-> ??? (same ID?) */
                    case "10DE21C4C7591462":    /* RTX 2070 SUPER ARMOR OC <-> ??? (same ID?) */
                        // Fourteen keys, including several whose trailing comments name other
                        // models, all drive Panel_2060_GAMING. The panel's field name therefore
                        // does not show which keys reach it.
                        if (Panel_2060_GAMING != null) 
                            Panel_2060_GAMING.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;

                    case "10DE1F8238701462":    /* RTX 3050 TWIN X2 */
                    case "10DE1F8238711462":    /* RTX 3050 TWIN X2 */
                    case "10DE1F8238001462":    /* RTX 3050 VENTUS 2X 8G */
                    case "10DE1F8238011462":    /* RTX 3050 GAMING X 8G */
                    case "10DE218738501462":    /* RTX 3060 GAMING X TRIO 12G */
                    case "10DE218738511462":    /* RTX 3060 GAMING X TRIO 12G */
                    case "10DE218838501462":    /* RTX 3060 Ti GAMING X TRIO */
                    case "10DE218838511462":    /* RTX 3060 Ti GAMING X TRIO */
                        // Eight keys share Panel_TU117 and use the five-argument call with false.
                        if(Panel_TU117 != null)
                            Panel_TU117.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;
                    
                    case "10DE1E0712A410DE":
                    case "10DE1E8712A610DE":
                        // These two keys differ from every other hexadecimal key in their last
                        // four characters. Unlike their neighbours, they use the four-argument
                        // call without the trailing false.
                        if (Panel_NV_Public != null)
                            Panel_NV_Public.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "1002731F38161462":    /* RX 5600/5700 <-> non-XT version */
                    case "1002731F38171462":    /* RX 5600/5700 <-> non-XT version */
                    case "1002731F38181462":    /* RX 5600/5700 <-> non-XT version */
                    case "1002731F38191462":    /* RX 5600/5700 <-> non-XT version */
                    case "1002734038201462":    /* 5600/5700 XT <-> white color */
                    case "1002734038211462":    /* 5600/5700 XT <-> black color */
                    case "1002731FC8101462":    /* Radeon Pro W5700X */
                    case "1002731FC8111462":    /* Radeon Pro W5700X */
                        // Eight keys update only a back panel, with the trailing false.
                        if (Panel_5700_GAMING_Back != null)
                            Panel_5700_GAMING_Back.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;

                    case "10DE220638821462":
                    case "10DE220638831462":
                        // Back then front, each under its own null guard and each with the
                        // trailing false.
                        if(Panel_3080_TRIO_Back != null)
                            Panel_3080_TRIO_Back.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        if (Panel_3080_TRIO_Front != null)
                            Panel_3080_TRIO_Front.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;

                    case "10DE220438861462":
                    case "10DE220438821462":    /* RTX 3090 TRIO <-> White color */
                    case "10DE220438831462":
                    case "10DE220638971462":
                    case "10DE220638941462":
                    case "10DE220638951462":
                        // Six keys share the Suprim back and front pair.
                        if (Panel_3080_TRIO_Suprim_Back != null)
                            Panel_3080_TRIO_Suprim_Back.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        if (Panel_3080_TRIO_Suprim_Front != null)
                            Panel_3080_TRIO_Suprim_Front.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;

                    case "10DE248439011462":
                    case "10DE248439021462":    /* Ti */
                    case "10DE2484390C1462":    /* Ti */
                    case "10DE220538881462":
                    case "10DE220538891462":    /* Ti */
                    case "10DE220838971462":    /* Ti */
                        // This branch shares Panel_3080_TRIO_Suprim_Front with the previous group
                        // but pairs it with a second back field, Panel_3080_TRIO_Suprim_Back2.
                        // Changes to the front panel therefore show in both groups.
                        if (Panel_3080_TRIO_Suprim_Back2 != null)
                            Panel_3080_TRIO_Suprim_Back2.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        if (Panel_3080_TRIO_Suprim_Front != null)
                            Panel_3080_TRIO_Suprim_Front.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;
                    case "10DE220438841462":
                    case "10DE220438851462":
                    case "10DE220638841462":
                    case "10DE220638851462":
                    case "10DE220638921462":    /* Ti */
                    case "10DE220638931462":    /* Ti */
                    case "10DE248439031462":
                    case "10DE248439041462":
                    case "10DE248639031462":    /* Ti */
                    case "10DE248639041462":    /* Ti */
                    case "10DE220538841462":
                    case "10DE220538851462":
                    case "10DE250339031462":    /* 3080 Ti Suprim X */
                    case "10DE250339041462":    /* 3080 Ti Suprim X */
                    case "10DE250439031462":    /* 3080 Ti Suprim X */
                    case "10DE250439041462":    /* 3080 Ti Suprim X */
                    case "10DE2206389B1462":    /* 3090 */
                    case "10DE2208389B1462":    /* 3090 */
                        // Eighteen keys update only Panel_3080_TRIO_ND_Front; there is no
                        // back-panel call for them.
                        if (Panel_3080_TRIO_ND_Front != null)
                            Panel_3080_TRIO_ND_Front.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;

                    case "10DE248639731462":    /* 3070 */
                    case "10DE248639741462":    /* Ti */
                    case "10DE250339761462":    /* 3080 Ti */
                    case "10DE250339771462":    /* 3080 Ti */
                    case "10DE250439761462":    /* Ti */
                    case "10DE250439771462":    /* Ti */
                    case "10DE250339781462":    /* 3080 Ti Gaming X Trio */
                    case "10DE250339791462":    /* 3080 Ti Gaming X Trio */
                    case "10DE258350011462":    /* 3090 */
                    case "100273DF39811462":
                        // Ten keys, the last with a different prefix from the others, all drive
                        // Panel_3080_TRIO_NB_Front.
                        if (Panel_3080_TRIO_NB_Front != null)
                            Panel_3080_TRIO_NB_Front.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;

                    case "100273BF39511462":
                    case "100273BF39521462":
                    case "100273BF39531462":    /* Ti */
                    case "100273BF39611462":
                    case "100273BF39621462":    /* Ti */
                        // Five keys share Panel_6800_TRIO_ND_Front.
                        if (Panel_6800_TRIO_ND_Front != null)
                            Panel_6800_TRIO_ND_Front.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;
                    case "100273FF50201462":    /* RX 6700X */
                        // A single key drives Panel_P120_GAMING_Front with the trailing false.
                        if (Panel_P120_GAMING_Front != null)
                            Panel_P120_GAMING_Front.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB, false);
                        break;

                    // From here most branches use the other call form: the raw
                    // tempList[0].MainDevice, EnumStyle.Off and the colour. They pass the original
                    // MainDevice, not the resolved curDevice, so when an alias line rewrote the
                    // name, the panel still receives the alias.
                    case "VID_0D22&PID_0B80":
                        if (Panel_GK80 != null)
                            Panel_GK80.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;

                    case "VID_0D22&PID_2871":
                        if (Panel_GH != null)
                            Panel_GH.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;


                    case "VID_0DB0&PID_0B60":
                        if (Panel_GK60 != null) 
                            Panel_GK60.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;
                    case "VID_0DB0&PID_0B30":
                        if (Panel_GK30 != null) 
                            Panel_GK30.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;

                    // These three keys, and several further branches below, add a trailing false
                    // to the EnumStyle.Off call. Panel_GK80, Panel_GH, Panel_GK60 and Panel_GK30
                    // are called without it.
                    case "VID_0DB0&PID_0B5A":
                        if (Panel_GK50LP != null) 
                            Panel_GK50LP.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB, false);
                        break;
                    case "VID_0DB0&PID_0B5B":
                        if (Panel_GK50ELITE != null)
                            Panel_GK50ELITE.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB, false);
                        break;
                    case "VID_0DB0&PID_0B5C":
                        if (Panel_GK50LP_TKL != null)
                            Panel_GK50LP_TKL.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB, false);
                        break;

                    case "VID_0DB0&PID_0B7A":
                        // The guard and the call sit on one line here, but they behave the same as
                        // the two-line form used elsewhere.
                        if (Panel_GK71 != null) Panel_GK71.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB, false);
                        break;

                    // Five keys drive Panel_GM through the four-argument true, 0, 0 call instead
                    // of the EnumStyle.Off form used by the neighbouring branches, so no device
                    // name is passed to it.
                    case "VID_0D22&PID_0D60":
                    case "VID_0D22&PID_0D7A":
                    case "VID_0D22&PID_0D7B":
                    case "VID_0D22&PID_0D7C":
                    case "VID_0D22&PID_0D70":
                        if (Panel_GM != null)
                            Panel_GM.SetStyleEffect(true, 0, 0, ColorPalette.GetCurrentRGB);
                        break;

                    case "VID_0DB0&PID_0D50":
                        if (Panel_GM50 != null)
                            Panel_GM50.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;

                    case "VID_0DB0&PID_0D08":
                        if (Panel_GM08 != null)
                            Panel_GM08.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;

                    case "VID_0DB0&PID_CD07":
                        if (Panel_DM07 != null)
                            Panel_DM07.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;

                    case "VID_0DB0&PID_0D11":
                        if (Panel_GM11 != null)
                            Panel_GM11.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB, false);
                        break;

                    case "VID_0DB0&PID_0D30":
                        if (Panel_GM30 != null)
                            Panel_GM30.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB, false);
                        break;
                    case "VID_0DB0&PID_0D2E":
                        if (Panel_GM20ELITE != null)
                            Panel_GM20ELITE.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB, false);
                        break;

                    case "VID_0DB0&PID_0D41":
                        if (Panel_GM41 != null)
                            Panel_GM41.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB, false);
                        break;

                    case "VID_0DB0&PID_0D4B":
                        if (Panel_GM41W != null)
                            Panel_GM41W.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB, false);
                        break;

                    // These branches are keyed by plain module names rather than codes, so they
                    // match only when the resolved name equals the label character for character.
                    case "HyperX Predator DDR4 RGB":
                        if (Panel_DRAM_Predator != null)
                            Panel_DRAM_Predator.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;

                    case "HyperX Fury DDR4 RGB":
                        if (Panel_DRAM_Fury != null)
                            Panel_DRAM_Fury.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;

                    case "Kingston Fury Beast DDR4 RGB":
                        if (Panel_DRAM_Fury_BEAST != null) 
                            Panel_DRAM_Fury_BEAST.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;

                    case "Kingston Fury Renegade DDR4 RGB":
                        if (Panel_DRAM_Fury_RENEGADE != null)
                            Panel_DRAM_Fury_RENEGADE.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;

                    case "GAMER Aurora Vision":
                        if (Panel_DRAM_GAMER_Aurora != null)
                            Panel_DRAM_GAMER_Aurora.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;

                    case "PATRIOT VIPER RGB":
                        if (Panel_DRAM_PATRIOT != null)
                            Panel_DRAM_PATRIOT.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;

                    case "VID_0DB0&PID_0750":
                        if (Panel_GH50 != null)
                            Panel_GH50.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;

                    // This key has a different VID prefix from its neighbours and otherwise
                    // follows the same EnumStyle.Off form without the trailing false.
                    case "VID_1FC9&PID_000B":
                        if (Panel_FrozrXL != null)
                            Panel_FrozrXL.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;

                    case "VID_0DB0&PID_0537":
                        if (Panel_TORX_Fan != null) 
                            Panel_TORX_Fan.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;
                    case "VID_0DB0&PID_48D1":
                        if (Panel_CPUCooler != null)
                            Panel_CPUCooler.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;

                    // Two panels, back then front, both receive the raw MainDevice and no trailing
                    // false.
                    case "VID_1038&PID_1126":
                        if (Panel_MPG27CQ_Back != null)
                            Panel_MPG27CQ_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        if (Panel_MPG27CQ_Front != null)
                            Panel_MPG27CQ_Front.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;
                    // The same back-and-front layout as the previous key, but both calls carry the
                    // trailing false.
                    case "VID_1038&PID_1128":
                        if (Panel_MPG34_Back != null)
                            Panel_MPG34_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB, false);
                        if (Panel_MPG34_Front != null)
                            Panel_MPG34_Front.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB, false);
                        break;
                    // Another back-and-front pair, again with the trailing false on both calls.
                    case "VID_1038&PID_1136":

                        if (Panel_MEG38_Back != null) 
                            Panel_MEG38_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB, false);
                        if (Panel_MEG38_Front != null) 
                            Panel_MEG38_Front.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB, false);
                        break;

                    // One key updates seventeen back panels in sequence, each under its own null
                    // guard. Every non-null one receives the same MainDevice, EnumStyle.Off and
                    // colour. Adding a further panel for this key means appending another guarded
                    // call before the break.
                    case "VID_1462&PID_3FA4":
                        if (Panel_MAG27CQ_Back != null)
                            Panel_MAG27CQ_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        if (Panel_MAG32_Back != null)
                            Panel_MAG32_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        if (Panel_NXG25_Back != null)
                            Panel_NXG25_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        if (Panel_NXG253_Back != null)
                            Panel_NXG253_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);

                        if (Panel_MAG272R_Back != null)
                            Panel_MAG272R_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        if (Panel_MAG272CR_Back != null)
                            Panel_MAG272CR_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        if (Panel_Creator32_Back != null)
                            Panel_Creator32_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        if (Panel_MAG271R_Back != null)
                            Panel_MAG271R_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        if (Panel_MAG301CR_Back != null)
                            Panel_MAG301CR_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        if (Panel_MAG251RX_Back != null)
                            Panel_MAG251RX_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        if (Panel_MAG270CR_Back != null)
                            Panel_MAG270CR_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        
                        if (Panel_MAG271VCR_Back != null)
                            Panel_MAG271VCR_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        if (Panel_MPG343CQR_Back != null)
                            Panel_MPG343CQR_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        if (Panel_MPG321QRF_Back != null)
                            Panel_MPG321QRF_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        if (Panel_MAG275R_Back != null)
                            Panel_MAG275R_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        if (Panel_AG321CR_Back != null)
                            Panel_AG321CR_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        if (Panel_MPG273CQR_Back != null)
                            Panel_MPG273CQR_Back.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB);
                        break;

                    // This is the last case. A name matching none of the labels above leaves the
                    // switch with no call at all.
                    case "VID_1462&PID_905D":
                        if (Panel_905D != null)
                            Panel_905D.SetStyleEffect(tempList[0].MainDevice, EnumStyle.Off, ColorPalette.GetCurrentRGB, false);
                        break;
                }
            }
        }
    }
}
