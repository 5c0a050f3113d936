/*
 * Sends the lighting settings held in tempList to whichever panel field matches the active device,
 * after one call to SetAnimationOff. The device identity always comes from entry 0: its MainDevice
 * may be translated through the comma-separated rows of DataCenter.List_FileUI_Define, and a large
 * string switch then picks one or more panel fields. Some sections also test
 * DataCenter.PlatformInfo.MKT to choose between fields that share one identifier. There are two
 * call shapes. The indexed form passes the loop index with entry i's StyleSelectIndex and
 * RGBValue. The device form passes MainDevice, the selected Style entry and RGBValue, all taken
 * from entry 0.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Windows.Media.Animation;
using System.Runtime.CompilerServices;
using System.Management;
using System.Web.Script.Serialization;

namespace UC_Dynamic
{
    public partial class MainWindow : UserControl
    {
        #region SetAnimation

        /// <summary>
        /// The only results are SetStyleEffect calls on panel fields; nothing is returned. With an
        /// empty tempList the loop body never runs, so only SetAnimationOff has an effect and
        /// tempList[0] is never read. A name that matches no label falls out of the switch, which
        /// has no default section, and that pass ends without touching any panel.
        /// </summary>
        public void SetAnimationOn()
        {
            // Runs once, before the loop, so whatever it changes is already in place when the
            // first SetStyleEffect call below is made. It is not repeated for each entry.
            SetAnimationOff();

            // One pass per tempList entry. The indexed form passes i together with
            // tempList[i].StyleSelectIndex and tempList[i].RGBValue. With three entries, a
            // matching panel therefore gets calls for i = 0, 1 and 2, each carrying that entry's
            // own style index and colour.
            for (int i = 0; i < tempList.Count; i++)
            {
                // The type test reads entry 0 on every pass, not entry i, so either every pass
                // takes this branch or none does. When it does, the name lookup and the device
                // switch are bypassed for the whole loop.
                if (tempList[0].ItemType == "S01")
                {
                    // A null Panel_SLI is skipped without error. The continue below runs in either
                    // case, so a list whose first entry is S01 never reaches the device switch.
                    if (Panel_SLI != null)
                        Panel_SLI.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                    // Skipping the lookup here also means an S01 entry never needs a matching row
                    // in List_FileUI_Define.
                    continue;
                }

                // Starts from entry 0's raw MainDevice. If no row matches, this raw string is what
                // the switch compares. So the labels below include both plain names and identifier
                // strings, and either can be reached.
                string ItemName = tempList[0].MainDevice;
                // A linear scan over every row, repeated on every pass. Entry 0 does not change
                // inside the loop, so every pass arrives at the same ItemName; the result is not
                // cached between passes.
                foreach (string strTemp in DataCenter.List_FileUI_Define)
                {
                    // Every row scanned must contain at least one comma. Split on a row without
                    // one returns a single element, and Temp[1] then throws
                    // IndexOutOfRangeException. Fields after the second are ignored.
                    string[] Temp = strTemp.Split(',');
                    // The comparison is an exact, case-sensitive ordinal match, so stray spaces or
                    // different casing in a row prevent a match. If MainDevice is null, no row
                    // matches, and a null string then matches no case label below, so nothing is
                    // updated.
                    if (Temp[1] == ItemName)
                    {
                        // The first field replaces the device string. Example: with rows "A,B"
                        // then "C,B" and MainDevice "B", ItemName becomes "A". The break below
                        // means the later duplicate row is never consulted.
                        ItemName = Temp[0];
                        break;
                    }
                }
                // Labels are exact string matches on the translated or raw name. In C# every
                // section must end in a jump. Here continue does that job and moves straight on to
                // the next loop index, so no code after the switch would run on these paths.
                switch (ItemName)
                {
                    // Stacked labels share one body, so both names drive Panel_7B45_2. This body
                    // shows the shape most name and identifier sections use: false as the first
                    // argument, then the loop index, then entry i's StyleSelectIndex and RGBValue.
                    case "Z370 GAMING PRO CARBON":
                    case "Z370 GAMING PRO CARBON AC":
                        // A null field ends this pass with continue rather than throwing. A panel
                        // that was never assigned is simply left alone for this index, and the
                        // loop goes on to the next entry.
                        if (Panel_7B45_2 == null) continue;
                        Panel_7B45_2.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // These two labels share Panel_B916_1. The label in the next section has its
                    // own field, Panel_B916_Z490, so a name added here would not reach that field.
                    case "Z370 Gaming Infinite X":
                    case "Z390 Gaming Infinite X Plus 9":
                        if (Panel_B916_1 == null) continue;
                        Panel_B916_1.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MEG Z490 Infinite X":
                        // Guarded separately from Panel_B916_1. Either field can be null without
                        // affecting the other, because each belongs to a different label.
                        if (Panel_B916_Z490 == null) continue;
                        Panel_B916_Z490.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // Three labels share Panel_B915_1. The label in the following section uses the
                    // separate Panel_B915_H410 field, so the choice between the two fields depends
                    // only on the label.
                    case "B360 Gaming Infinite A":
                    case "B365 Gaming Infinite A 9":
                    case "H310 Gaming Infinite":
                        if (Panel_B915_1 == null) continue;
                        Panel_B915_1.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MAG H410 Infinite":
                        if (Panel_B915_H410 == null) continue;
                        Panel_B915_H410.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // Two labels drive Panel_B917_1 with the indexed form. Entry i supplies the
                    // style index and colour for each pass.
                    case "Z370 Gaming Aegis Ti3":
                    case "Z270 Gaming Aegis Ti3":
                        if (Panel_B917_1 == null) continue;
                        Panel_B917_1.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // Single-label sections like this one and the next map exactly one name to one
                    // field. Renaming the label changes which device name reaches that field.
                    case "B360 Gaming Aegis 3 8":
                        if (Panel_B918_1 == null) continue;
                        Panel_B918_1.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "H310 Gaming Nightblade MI3 8":
                        if (Panel_B919_1 == null) continue;
                        Panel_B919_1.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // Three labels share Panel_B920_1, so any of those names produces the same
                    // indexed calls on the same field.
                    case "H310 Gaming Trident3":
                    case "MPG H410 Trident 3":
                    case "MPG H510 Trident 3":
                        if (Panel_B920_1 == null) continue;
                        Panel_B920_1.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // Four labels share Panel_B926_1. Two other names below are split onto
                    // Panel_B926_B460 and Panel_B926_1_B360. These three fields are chosen purely
                    // by label, with no MKT test.
                    case "Trident X":
                    case "Trident X Plus":
                    case "Trident A Plus":
                    case "Trident X 10":
                        if (Panel_B926_1 == null) continue;
                        Panel_B926_1.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "Trident A 10":
                        if (Panel_B926_B460 == null) continue;
                        Panel_B926_B460.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "Trident A":
                        if (Panel_B926_1_B360 == null) continue;
                        Panel_B926_1_B360.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // Two labels share Panel_B928_1 with the same indexed call.
                    case "H310 Gaming Infinite S":
                    case "MAG H410 Infinite S":
                        if (Panel_B928_1 == null) continue;
                        Panel_B928_1.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // Four labels share Panel_B929_1. Each of them produces one indexed call per
                    // tempList entry on that field.
                    case "Z390 Prestige P100":
                    case "B360 Prestige P100A":
                    case "Z490 Creator P100X":
                    case "Creator B460 P100A":
                        if (Panel_B929_1 == null) continue;
                        Panel_B929_1.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MEG Z490 Aegis Ti5":
                        if (Panel_B931_Z490 == null) continue;
                        Panel_B931_Z490.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;

                    // From here the labels are identifier-style strings. ItemName can equal one of
                    // them either because MainDevice was left unchanged by the lookup or because a
                    // row's first field holds that string.
                    case "MS-7B22_2":
                        if (Panel_7B22_2_H370 == null) continue;
                        Panel_7B22_2_H370.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B22_3":
                        if (Panel_7B22_3_B360 == null) continue;
                        Panel_7B22_3_B360.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // The three MKT values listed end the pass before the null check. On those
                    // platforms Panel_7B53_1_B360M gets no call even when it is assigned; any
                    // other MKT value, including null, goes on to the field.
                    case "MS-7B53_1":
                        if (DataCenter.PlatformInfo.MKT == "B360M PRO-VH" ||
                            DataCenter.PlatformInfo.MKT == "B360M FIRE" ||
                            DataCenter.PlatformInfo.MKT == "B360M WIND")
                            continue;

                        if (Panel_7B53_1_B360M == null) continue;
                        Panel_7B53_1_B360M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // MS-7B28_1 and MS-7B28_3 use two distinct fields. The numeric suffix of the
                    // identifier alone picks the field here, with no MKT test.
                    case "MS-7B28_1":
                        if (Panel_7B28_1_H310 == null) continue;
                        Panel_7B28_1_H310.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B28_3":
                        if (Panel_7B28_3_H310 == null) continue;
                        Panel_7B28_3_H310.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // The two 7B23 variants map to separate fields, each with its own null check,
                    // so updating one never touches the other.
                    case "MS-7B23_1":
                        if (Panel_7B23_1_B360M == null) continue;
                        Panel_7B23_1_B360M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B23_2":
                        if (Panel_7B23_2_B360M == null) continue;
                        Panel_7B23_2_B360M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B24_1":
                        if (Panel_7B24_1_B360M == null) continue;
                        Panel_7B24_1_B360M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B19_1":
                        if (Panel_7B19_1_B360M == null) continue;
                        Panel_7B19_1_B360M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // One identifier, one field, and no platform test. The same holds for each
                    // single-field section that follows until MS-7C13_1.
                    case "MS-7B31_1":
                        if (Panel_7B31_1_B360I == null) continue;
                        Panel_7B31_1_B360I.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B51_1":
                        if (Panel_7B51_1_Z390 == null) continue;
                        Panel_7B51_1_Z390.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B98_1":
                        if (Panel_7B98_1_Z390 == null) continue;
                        Panel_7B98_1_Z390.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C00_1":
                        if (Panel_7C00_1_Z390M == null) continue;
                        Panel_7C00_1_Z390M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C04_1":
                        if (Panel_7C04_1_Z390I == null) continue;
                        Panel_7C04_1_Z390I.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // This identifier alone does not fix the field; MKT chooses between two. An
                    // exact match on the listed value routes to Panel_7C13_1_H310M_VH. Every other
                    // value, null included, reaches Panel_7C13_1_H310M below.
                    case "MS-7C13_1":
                        if (DataCenter.PlatformInfo.MKT == "H310M PRO-VLH PLUS")
                        {
                            if (Panel_7C13_1_H310M_VH == null) continue;
                            Panel_7C13_1_H310M_VH.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                            // This continue is required. Without it, control would drop to the
                            // second null check, and Panel_7C13_1_H310M would also receive the
                            // same call in the same pass.
                            continue;
                        }

                        if (Panel_7C13_1_H310M == null) continue;
                        Panel_7C13_1_H310M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // Same MKT split as MS-7C13_1. An exact match on the listed value selects
                    // Panel_7C10_1_H310M_V, and anything else selects Panel_7C10_1_H310M_D.
                    case "MS-7C10_1":
                        if (DataCenter.PlatformInfo.MKT == "H310M PRO-V PLUS")
                        {
                            if (Panel_7C10_1_H310M_V == null) continue;
                            Panel_7C10_1_H310M_V.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                            continue;
                        }

                        if (Panel_7C10_1_H310M_D == null) continue;
                        Panel_7C10_1_H310M_D.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // The identifiers from here through MS-7C05_1 each map straight to their own
                    // field, without consulting MKT.
                    case "MS-7C01_1":
                        if (Panel_7C01_1_H310M == null) continue;
                        Panel_7C01_1_H310M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C06_1":
                        if (Panel_7C06_1_X299 == null) continue;
                        Panel_7C06_1_X299.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C05_1":
                        if (Panel_7C05_1_X299M == null) continue;
                        Panel_7C05_1_X299M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // Neither path calls a panel. With the listed MKT value, break leaves the
                    // switch; no statement follows the switch inside the loop body, so the loop
                    // moves to the next index. Any other value continues directly to the same
                    // place.
                    case "MS-7B94_1":
                        if (DataCenter.PlatformInfo.MKT == "X299 PRO 10G")
                        {
                            break;
                        }
                        else
                        {
                            continue;
                        }
                    case "MS-7B96_1":
                        continue;



                    // Each identifier from here through MS-7C81_1 maps to a distinct field, and no
                    // two labels share one. Editing one of these sections therefore affects
                    // exactly one identifier.
                    case "MS-7B16_1":
                        if (Panel_7B16_1_B360 == null) continue;
                        Panel_7B16_1_B360.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B10_1":
                        if (Panel_7B10_1_Z390 == null) continue;
                        Panel_7B10_1_Z390.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B12_1":
                        if (Panel_7B12_1_Z390 == null) continue;
                        Panel_7B12_1_Z390.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B17_1":
                        if (Panel_7B17_1_Z390 == null) continue;
                        Panel_7B17_1_Z390.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B17_2":
                        if (Panel_7B17_2_Z390 == null) continue;
                        Panel_7B17_2_Z390.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B18_1":
                        if (Panel_7B18_1_Z390 == null) continue;
                        Panel_7B18_1_Z390.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B50_1":
                        if (Panel_7B50_1_Z390M == null) continue;
                        Panel_7B50_1_Z390M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // The 7C7x and 7C8x identifiers below follow the same single-field pattern.
                    // The field is updated with entry i's values once per pass.
                    case "MS-7C70_1":
                        if (Panel_7C70_1_Z490 == null) continue;
                        Panel_7C70_1_Z490.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C71_1":
                        if (Panel_7C71_1_Z490 == null) continue;
                        Panel_7C71_1_Z490.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C73_1":
                        if (Panel_7C73_1_Z490 == null) continue;
                        Panel_7C73_1_Z490.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C75_2":
                        if (Panel_7C75_2_Z490 == null) continue;
                        Panel_7C75_2_Z490.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C76_1":
                        if (Panel_7C76_1_Z490M == null) continue;
                        Panel_7C76_1_Z490M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C79_1":
                        if (Panel_7C79_1_Z490 == null) continue;
                        Panel_7C79_1_Z490.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C80_1":
                        if (Panel_7C80_1_Z490 == null) continue;
                        Panel_7C80_1_Z490.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C81_1":
                        if (Panel_7C81_1_B460 == null) continue;
                        Panel_7C81_1_B460.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // The four 7B79 variants each use a different field, and two of those fields
                    // carry a _Max suffix. MKT is not consulted, so the suffix in the identifier
                    // alone decides which field is updated.
                    case "MS-7B79_1":
                        if (Panel_7B79_1_X470 == null) continue;
                        Panel_7B79_1_X470.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B79_2":
                        if (Panel_7B79_2_X470 == null) continue;
                        Panel_7B79_2_X470.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B79_3":
                        if (Panel_7B79_3_X470_Max == null) continue;
                        Panel_7B79_3_X470_Max.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B79_4":
                        if (Panel_7B79_4_X470_Max == null) continue;
                        Panel_7B79_4_X470_Max.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // Sections 7B77, 7B78 and 7B85 each drive one field with the indexed form.
                    // Nothing here depends on the platform string.
                    case "MS-7B77_1":
                        if (Panel_7B77_1_X470 == null) continue;
                        Panel_7B77_1_X470.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B78_1":
                        if (Panel_7B78_1_X470 == null) continue;
                        Panel_7B78_1_X470.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B85_1":
                        if (Panel_7B85_1_B450 == null) continue;
                        Panel_7B85_1_B450.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;

                    // A single-field section. A null Panel_7B92_1_X399 skips this pass without any
                    // other effect.
                    case "MS-7B92_1":
                        if (Panel_7B92_1_X399 == null) continue;
                        Panel_7B92_1_X399.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;

                    case "MS-7B86_1":
                        if (Panel_7B86_1_B450 == null) continue;
                        Panel_7B86_1_B450.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // MS-7B86_2 drives Panel_7B86_1_B450_APRO, a field whose name carries _1.
                    // Matching is by label only, so a field's name does not have to follow the
                    // identifier's suffix.
                    case "MS-7B86_2":
                        if (Panel_7B86_1_B450_APRO == null) continue;
                        Panel_7B86_1_B450_APRO.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // The _3 and _4 variants use two separate _Max fields, each guarded by its own
                    // null check.
                    case "MS-7B86_3":
                        if (Panel_7B86_3_B450_Max == null) continue;
                        Panel_7B86_3_B450_Max.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B86_4":
                        if (Panel_7B86_4_B450_Max == null) continue;
                        Panel_7B86_4_B450_Max.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B87_1":
                        if (Panel_7B87_1_B450M == null) continue;
                        Panel_7B87_1_B450M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;

                    // MS-7A39_1 and MS-7A40_2 each map to one field, with no MKT test.
                    case "MS-7A39_1":
                        if (Panel_7A39_1_A320M == null) continue;
                        Panel_7A39_1_A320M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7A40_2":
                        if (Panel_7A40_2_B450I == null) continue;
                        Panel_7A40_2_B450I.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // MKT decides between two fields here. The _Max field chosen on a match is
                    // also the one MS-7C02_3 below uses, so that field can be reached from either
                    // identifier.
                    case "MS-7C02_1":
                        if (DataCenter.PlatformInfo.MKT == "B450 TOMAHAWK MAX")
                        {
                            if (Panel_7C02_1_B450_Max == null) continue;
                            Panel_7C02_1_B450_Max.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                            continue;
                        }

                        if (Panel_7C02_1_B450 == null) continue;
                        Panel_7C02_1_B450.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // Always uses Panel_7C02_1_B450_Max, with no MKT test, unlike MS-7C02_1 above,
                    // which needs a matching MKT value to reach the same field.
                    case "MS-7C02_3":
                        if (Panel_7C02_1_B450_Max == null) continue;
                        Panel_7C02_1_B450_Max.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    // Both branches of this if/else end in continue. An exact match on the listed
                    // MKT value selects the _Max field, and any other value selects
                    // Panel_7B89_1_B450M.
                    case "MS-7B89_1":
                        if (DataCenter.PlatformInfo.MKT == "B450M MORTAR MAX")
                        {
                            if (Panel_7B89_1_B450M_Max == null) continue;
                            Panel_7B89_1_B450M_Max.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                            continue;
                        }
                        else
                        {
                            if (Panel_7B89_1_B450M == null) continue;
                            Panel_7B89_1_B450M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                            continue;
                        }
                    case "MS-7B89_2":
                        if (Panel_7B89_2_B450M == null) continue;
                        Panel_7B89_2_B450M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B90_1":
                        if (Panel_7B90_1_B450M == null) continue;
                        Panel_7B90_1_B450M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B90_2":
                        if (Panel_7B90_2_B450M == null) continue;
                        Panel_7B90_2_B450M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;

                    // The six 7A38 variants use six separate fields, and only the _8 variant's
                    // field carries a _Max suffix. None of them consults MKT.
                    case "MS-7A38_3":
                        if (Panel_7A38_3_B450M == null) continue;
                        Panel_7A38_3_B450M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7A38_4":
                        if (Panel_7A38_4_B450M == null) continue;
                        Panel_7A38_4_B450M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7A38_5":
                        if (Panel_7A38_5_B450M == null) continue;
                        Panel_7A38_5_B450M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7A38_6":
                        if (Panel_7A38_6_B450M == null) continue;
                        Panel_7A38_6_B450M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7A38_7":
                        if (Panel_7A38_7_B450M == null) continue;
                        Panel_7A38_7_B450M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7A38_8":
                        if (Panel_7A38_8_B450M_Max == null) continue;
                        Panel_7A38_8_B450M_Max.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;

                    // An exact match on the listed MKT value selects Panel_7B84_1_A320M; otherwise
                    // the section uses Panel_7B84_1_B450M. Both fields are shared with MS-7B84_2
                    // below.
                    case "MS-7B84_1":
                        if (DataCenter.PlatformInfo.MKT == "A320M PRO-M2")
                        {
                            if (Panel_7B84_1_A320M == null) continue;
                            Panel_7B84_1_A320M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                            continue;
                        }
                        else
                        {
                            if (Panel_7B84_1_B450M == null) continue;
                            Panel_7B84_1_B450M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                            continue;
                        }
                    // This is a nested switch on MKT. A continue inside it targets the enclosing
                    // for loop rather than the inner switch, so each inner section ends the whole
                    // pass. Because every inner path ends that way, the outer section needs no
                    // jump of its own after the inner switch.
                    case "MS-7B84_2":
                        switch (DataCenter.PlatformInfo.MKT)
                        {
                            // This value reuses Panel_7B84_1_A320M from MS-7B84_1, so both
                            // identifiers can drive that one field.
                            case "A320M PRO-M2 V2":
                                if (Panel_7B84_1_A320M == null) continue;
                                Panel_7B84_1_A320M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                                continue;
                            case "B450M PRO-M2 MAX":
                                if (Panel_7B84_2_B450M_Max == null) continue;
                                Panel_7B84_2_B450M_Max.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                                continue;
                            // Every other MKT value, including null, which a string switch routes
                            // to default, uses the shared Panel_7B84_1_B450M.
                            default:
                                if (Panel_7B84_1_B450M == null) continue;
                                Panel_7B84_1_B450M.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                                continue;
                        }

                    // The identifiers from here to MS-7C84_1 each drive a single field of their
                    // own with the indexed form.
                    case "MS-7C34_1":
                        if (Panel_7C34_1_X570 == null) continue;
                        Panel_7C34_1_X570.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C35_1":
                        if (Panel_7C35_1_X570 == null) continue;
                        Panel_7C35_1_X570.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C36_1":
                        if (Panel_7C36_1_X570 == null) continue;
                        Panel_7C36_1_X570.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C37_1":
                        if (Panel_7C37_1_X570 == null) continue;
                        Panel_7C37_1_X570.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C37_2":
                        if (Panel_7C37_2_X570 == null) continue;
                        Panel_7C37_2_X570.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7B93_1":
                        if (Panel_7B93_1_X570 == null) continue;
                        Panel_7B93_1_X570.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C84_1":
                        if (Panel_7C84_1_X570 == null) continue;
                        Panel_7C84_1_X570.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;

                    case "MS-7C59_1":
                        if (Panel_7C59_1_X590 == null) continue;
                        Panel_7C59_1_X590.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C60_1":
                        continue;

                    // These four identifiers also map one to one onto fields. MS-7C91_1 and
                    // MS-7C91_2 are kept apart by their suffix alone.
                    case "MS-7C90_1":
                        if (Panel_7C90_1_B550 == null) continue;
                        Panel_7C90_1_B550.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C91_1":
                        if (Panel_7C91_1_B550 == null) continue;
                        Panel_7C91_1_B550.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C91_2":
                        if (Panel_7C91_2_B550 == null) continue;
                        Panel_7C91_2_B550.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;
                    case "MS-7C56_1":
                        if (Panel_7C56_1_B550 == null) continue;
                        Panel_7C56_1_B550.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;

                    // This identifier drives two fields, and each has its own null check. If one
                    // is null, the other still receives the indexed call with false as the first
                    // argument.
                    case "VID_1462&PID_1562":
                        if (Panel_NB_1562 != null)
                        {
                            Panel_NB_1562.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        }
                        if (Panel_NB_17Lx != null)
                        {
                            Panel_NB_17Lx.SetStyleEffect(false, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        }
                        continue;
                    // The hex-string labels start here. Four stacked labels share this body. These
                    // calls pass true as the first argument, and this pair also passes entry i's
                    // RGBMode as a fifth argument.
                    case "10DE1B0636601462":
                    case "10DE1B0636611462":
                    case "10DE1B0636621462":
                    case "10DE1B0636641462":
                        if (Panel_1080Ti_Lightning_Front != null)
                        {
                            Panel_1080Ti_Lightning_Front.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        if (Panel_1080Ti_Lightning_Back != null)
                        {
                            Panel_1080Ti_Lightning_Back.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    case "10DE1B06360B1462":
                    case "10DE1B06360C1462":
                    case "10DE1B06360D1462":
                        // The two fields in this section receive different argument lists.
                        // Panel_1080Ti_TRIO_Front gets the four-argument form without RGBMode,
                        // while Panel_1080Ti_TRIO_Back gets the five-argument form with it.
                        if (Panel_1080Ti_TRIO_Front != null)
                        {
                            Panel_1080Ti_TRIO_Front.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        }
                        if (Panel_1080Ti_TRIO_Back != null)
                        {
                            Panel_1080Ti_TRIO_Back.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    // Thirteen labels share this body. The back field is called before the front
                    // field; the two calls are independent, and each has its own null check.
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
                        if (Panel_2080Ti_TRIO_Back != null)
                        {
                            Panel_2080Ti_TRIO_Back.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        if (Panel_2080Ti_TRIO_Front != null)
                        {
                            Panel_2080Ti_TRIO_Front.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    // Three labels share the single field Panel_2080Ti_LIGNTNING, and no second
                    // field is updated for this group.
                    case "10DE1E0737701462":
                    case "10DE1E0737711462":
                    case "10DE1E0737721462":
                        if (Panel_2080Ti_LIGNTNING != null)
                        {
                            Panel_2080Ti_LIGNTNING.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    // Seven labels drive Panel_2080Ti_DUKE with the five-argument form, passing
                    // entry i's RGBMode.
                    case "10DE1E0437101462":
                    case "10DE1E0737101462":
                    case "10DE1E07371B1462":
                    case "10DE1E8737211462":
                    case "10DE1E8237211462":
                    case "10DE1E84C7281462":
                    case "10DE1F0737301462":
                        if (Panel_2080Ti_DUKE != null)
                        {
                            Panel_2080Ti_DUKE.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    case "10DE1E0737171462":
                    case "10DE1E0737191462":
                        if (Panel_2080Ti_SEA != null)
                        {
                            Panel_2080Ti_SEA.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    // Panel_2080_SEA is separate from Panel_2080Ti_SEA in the previous section.
                    // Which of the two is updated depends only on which label group the name falls
                    // in.
                    case "10DE1E8737281462":
                    case "10DE1E07C72E1462":
                    case "10DE1E87372A1462":
                    case "10DE1E81C72E1462":
                    case "10DE1E81C72F1462":
                        if (Panel_2080_SEA != null)
                        {
                            Panel_2080_SEA.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    // Twelve labels share this body and its two fields, back first, then front.
                    // Each field is called only when it is not null.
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
                        if (Panel_2080Ti_GAMING_Back != null)
                        {
                            Panel_2080Ti_GAMING_Back.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        if (Panel_2080Ti_GAMING_Front != null)
                        {
                            Panel_2080Ti_GAMING_Front.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    // Five labels share one back field. No front field is called for this group.
                    case "10DE1F0737341462":
                    case "10DE1F02C7511462":
                    case "10DE1F0237341462":
                    case "10DE1F06C7541462":
                    case "10DE1E84C7301462":
                        if (Panel_2080Ti_ARMOR_Back != null)
                        {
                            Panel_2080Ti_ARMOR_Back.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    // Fourteen labels share Panel_2060_GAMING. Every entry in tempList produces
                    // one call on it, carrying that entry's mode.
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
                        if (Panel_2060_GAMING != null)
                        {
                            Panel_2060_GAMING.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    case "10DE1F8238701462":
                    case "10DE1F8238711462":
                    case "10DE1F8238001462":
                    case "10DE1F8238011462":
                    case "10DE218738501462":
                    case "10DE218738511462":
                    case "10DE218838501462":
                    case "10DE218838511462":
                        // Panel_TU117 receives the literal false in the fifth position instead of
                        // entry i's RGBMode, so an entry's mode value has no influence on this
                        // field.
                        if (Panel_TU117 != null)
                        {
                            Panel_TU117.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, false);
                        }
                        continue;
                    case "10DE1E0712A410DE":
                    case "10DE1E8712A610DE":
                        // Panel_NV_Public uses the four-argument indexed form, so RGBMode is not
                        // passed for these two labels.
                        if (Panel_NV_Public != null)
                        {
                            Panel_NV_Public.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        }
                        continue;
                    // Eight labels share Panel_5700_GAMING_Back, and no front field is called for
                    // them.
                    case "1002731F38161462":
                    case "1002731F38171462":
                    case "1002731F38181462":
                    case "1002731F38191462":
                    case "1002734038201462":
                    case "1002734038211462":
                    case "1002731FC8101462":
                    case "1002731FC8111462":
                        if (Panel_5700_GAMING_Back != null)
                        {
                            Panel_5700_GAMING_Back.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    // Two labels drive the Panel_3080_TRIO back and front pair, both with the
                    // five-argument form.
                    case "10DE220638821462":
                    case "10DE220638831462":
                        if (Panel_3080_TRIO_Back != null)
                        {
                            Panel_3080_TRIO_Back.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        if (Panel_3080_TRIO_Front != null)
                        {
                            Panel_3080_TRIO_Front.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    // Panel_3080_TRIO_Suprim_Front is shared with the next section, and only the
                    // back field differs between them. A change to how the front field is called
                    // here affects both label groups.
                    case "10DE220438861462":
                    case "10DE220438821462":
                    case "10DE220438831462":
                    case "10DE220638971462":
                    case "10DE220638941462":
                    case "10DE220638951462":
                        if (Panel_3080_TRIO_Suprim_Back != null)
                        {
                            Panel_3080_TRIO_Suprim_Back.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        if (Panel_3080_TRIO_Suprim_Front != null)
                        {
                            Panel_3080_TRIO_Suprim_Front.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    // Six labels pair Panel_3080_TRIO_Suprim_Back2 with the same front field the
                    // previous section uses.
                    case "10DE248439011462":
                    case "10DE248439021462":
                    case "10DE2484390C1462":
                    case "10DE220538881462":
                    case "10DE220538891462":
                    case "10DE220838971462":
                        if (Panel_3080_TRIO_Suprim_Back2 != null)
                        {
                            Panel_3080_TRIO_Suprim_Back2.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        if (Panel_3080_TRIO_Suprim_Front != null)
                        {
                            Panel_3080_TRIO_Suprim_Front.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    // Eighteen labels share Panel_3080_TRIO_ND_Front. No back field is called for
                    // this group.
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
                        if (Panel_3080_TRIO_ND_Front != null)
                        {
                            Panel_3080_TRIO_ND_Front.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    // Ten labels drive Panel_3080_TRIO_NB_Front, which is separate from the ND
                    // front field above.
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
                        if (Panel_3080_TRIO_NB_Front != null)
                        {
                            Panel_3080_TRIO_NB_Front.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    // Five labels share Panel_6800_TRIO_ND_Front; the next section maps a single
                    // label to its own field.
                    case "100273BF39511462":
                    case "100273BF39521462":
                    case "100273BF39531462":
                    case "100273BF39611462":
                    case "100273BF39621462":
                        if (Panel_6800_TRIO_ND_Front != null)
                        {
                            Panel_6800_TRIO_ND_Front.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;
                    case "100273FF50201462":
                        if (Panel_P120_GAMING_Front != null)
                        {
                            Panel_P120_GAMING_Front.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue, tempList[i].RGBMode);
                        }
                        continue;

                    // Most sections from here use the device form: MainDevice, the Style entry
                    // chosen by StyleSelectIndex, and RGBValue, all read from entry 0 rather than
                    // entry i. Every pass therefore repeats an identical call; with a
                    // tempList.Count of 3, Panel_GK80 receives the same arguments three times.
                    case "VID_0D22&PID_0B80":
                        if (Panel_GK80 == null) continue;
                        // StyleSelectIndex is used to index Style, so it must be a valid position
                        // in that collection. This form passes the selected element itself, not
                        // its index.
                        Panel_GK80.SetStyleEffect(tempList[0].MainDevice,
                                                  tempList[0].Style[tempList[0].StyleSelectIndex],
                                                  tempList[0].RGBValue);
                        continue;

                    case "VID_0DB0&PID_0B60":
                        if (Panel_GK60 == null) continue;
                        Panel_GK60.SetStyleEffect(tempList[0].MainDevice,
                                                  tempList[0].Style[tempList[0].StyleSelectIndex],
                                                  tempList[0].RGBValue);
                        continue;

                    case "VID_0DB0&PID_0B30":
                        if (Panel_GK30 == null) continue;
                        Panel_GK30.SetStyleEffect(tempList[0].MainDevice,
                                                  tempList[0].Style[tempList[0].StyleSelectIndex],
                                                  tempList[0].RGBValue);
                        continue;

                    // This four-argument device form adds entry 0's RGBMode. Panel_GK80,
                    // Panel_GK60 and Panel_GK30 above use the three-argument form without it.
                    case "VID_0DB0&PID_0B5A":
                        if (Panel_GK50LP == null) continue;
                        Panel_GK50LP.SetStyleEffect(tempList[0].MainDevice,
                                                  tempList[0].Style[tempList[0].StyleSelectIndex],
                                                  tempList[0].RGBValue,
                                                  tempList[0].RGBMode);
                        continue;

                    case "VID_0DB0&PID_0B5B":
                        if (Panel_GK50ELITE == null) continue;
                        Panel_GK50ELITE.SetStyleEffect(tempList[0].MainDevice,
                                                  tempList[0].Style[tempList[0].StyleSelectIndex],
                                                  tempList[0].RGBValue,
                                                  tempList[0].RGBMode);
                        continue;
                    // Like the section above, this one passes RGBMode, and so does Panel_GK71
                    // next. All their values come from entry 0.
                    case "VID_0DB0&PID_0B5C":
                        if (Panel_GK50LP_TKL == null) continue;
                        Panel_GK50LP_TKL.SetStyleEffect(tempList[0].MainDevice,
                                                  tempList[0].Style[tempList[0].StyleSelectIndex],
                                                  tempList[0].RGBValue,
                                                  tempList[0].RGBMode);
                        continue;
                    case "VID_0DB0&PID_0B7A":
                        if (Panel_GK71 == null) continue;
                        Panel_GK71.SetStyleEffect(tempList[0].MainDevice,
                                                  tempList[0].Style[tempList[0].StyleSelectIndex],
                                                  tempList[0].RGBValue,
                                                  tempList[0].RGBMode);
                        continue;

                    // Five labels share Panel_GM. Unlike its neighbours, this field gets the
                    // indexed form with true and entry i's values, so each tempList entry can send
                    // different settings.
                    case "VID_0D22&PID_0D60":
                    case "VID_0D22&PID_0D7A":
                    case "VID_0D22&PID_0D7B":
                    case "VID_0D22&PID_0D7C":
                    case "VID_0D22&PID_0D70":
                        if (Panel_GM == null) continue;
                        Panel_GM.SetStyleEffect(true, i, tempList[i].StyleSelectIndex, tempList[i].RGBValue);
                        continue;

                    // The device-form sections from here to Panel_GM41W differ only in their field
                    // and in whether RGBMode is appended. Panel_GM50, Panel_GM08 and Panel_DM07
                    // omit it.
                    case "VID_0DB0&PID_0D50":
                        if (Panel_GM50 == null) continue;
                        Panel_GM50.SetStyleEffect(tempList[0].MainDevice,
                                                  tempList[0].Style[tempList[0].StyleSelectIndex],
                                                  tempList[0].RGBValue);
                        continue;

                    case "VID_0DB0&PID_0D08":
                        if (Panel_GM08 == null) continue;
                        Panel_GM08.SetStyleEffect(tempList[0].MainDevice,
                                                  tempList[0].Style[tempList[0].StyleSelectIndex],
                                                  tempList[0].RGBValue);
                        continue;

                    case "VID_0DB0&PID_CD07":
                        if (Panel_DM07 == null) continue;
                        Panel_DM07.SetStyleEffect(tempList[0].MainDevice,
                                                  tempList[0].Style[tempList[0].StyleSelectIndex],
                                                  tempList[0].RGBValue);
                        continue;

                    // From Panel_GM11 through Panel_GM41W, the four-argument device form is used,
                    // which adds entry 0's RGBMode.
                    case "VID_0DB0&PID_0D11":
                        if (Panel_GM11 == null) continue;
                        Panel_GM11.SetStyleEffect(tempList[0].MainDevice,
                                                  tempList[0].Style[tempList[0].StyleSelectIndex],
                                                  tempList[0].RGBValue,
                                                  tempList[0].RGBMode);
                        continue;

                    case "VID_0DB0&PID_0D30":
                        if (Panel_GM30 == null) continue;
                        Panel_GM30.SetStyleEffect(tempList[0].MainDevice,
                                                  tempList[0].Style[tempList[0].StyleSelectIndex],
                                                  tempList[0].RGBValue,
                                                  tempList[0].RGBMode);
                        continue;

                    case "VID_0DB0&PID_0D2E":
                        if (Panel_GM20ELITE == null) continue;
                        Panel_GM20ELITE.SetStyleEffect(tempList[0].MainDevice,
                                                  tempList[0].Style[tempList[0].StyleSelectIndex],
                                                  tempList[0].RGBValue,
                                                  tempList[0].RGBMode);
                        continue;

                    case "VID_0DB0&PID_0D41":
                        if (Panel_GM41 == null) continue;
                        Panel_GM41.SetStyleEffect(tempList[0].MainDevice,
                                                  tempList[0].Style[tempList[0].StyleSelectIndex],
                                                  tempList[0].RGBValue,
                                                  tempList[0].RGBMode);
                        continue;

                    case "VID_0DB0&PID_0D4B":
                        if (Panel_GM41W == null) continue;
                        Panel_GM41W.SetStyleEffect(tempList[0].MainDevice,
                                                  tempList[0].Style[tempList[0].StyleSelectIndex],
                                                  tempList[0].RGBValue,
                                                  tempList[0].RGBMode);
                        continue;



                    // The labels below are plain names, so they match when MainDevice already
                    // equals the name or when a List_FileUI_Define row maps the device string to
                    // it. Each of these sections uses the three-argument device form.
                    case "HyperX Predator DDR4 RGB":
                        if (Panel_DRAM_Predator == null) continue;
                        Panel_DRAM_Predator.SetStyleEffect(tempList[0].MainDevice,
                                                           tempList[0].Style[tempList[0].StyleSelectIndex],
                                                           tempList[0].RGBValue);
                        continue;

                    case "HyperX Fury DDR4 RGB":
                        if (Panel_DRAM_Fury == null) continue;
                        Panel_DRAM_Fury.SetStyleEffect(tempList[0].MainDevice,
                                                       tempList[0].Style[tempList[0].StyleSelectIndex],
                                                       tempList[0].RGBValue);
                        continue;

                    // This name and the next each drive their own field, separate from
                    // Panel_DRAM_Fury above. All three are chosen purely by exact name.
                    case "Kingston Fury Beast DDR4 RGB":
                        if (Panel_DRAM_Fury_BEAST == null) continue;
                        Panel_DRAM_Fury_BEAST.SetStyleEffect(tempList[0].MainDevice,
                                                             tempList[0].Style[tempList[0].StyleSelectIndex],
                                                             tempList[0].RGBValue);
                        continue;
                    case "Kingston Fury Renegade DDR4 RGB":
                        if (Panel_DRAM_Fury_RENEGADE == null) continue;
                        Panel_DRAM_Fury_RENEGADE.SetStyleEffect(tempList[0].MainDevice,
                                                                tempList[0].Style[tempList[0].StyleSelectIndex],
                                                                tempList[0].RGBValue);
                        continue;
                    case "GAMER Aurora Vision":
                        if (Panel_DRAM_GAMER_Aurora == null) continue;
                        Panel_DRAM_GAMER_Aurora.SetStyleEffect(tempList[0].MainDevice,
                                                             tempList[0].Style[tempList[0].StyleSelectIndex],
                                                             tempList[0].RGBValue);
                        continue;

                    case "PATRIOT VIPER RGB":
                        if (Panel_DRAM_PATRIOT == null) continue;
                        Panel_DRAM_PATRIOT.SetStyleEffect(tempList[0].MainDevice,
                                                          tempList[0].Style[tempList[0].StyleSelectIndex],
                                                          tempList[0].RGBValue);
                        continue;

                    // Identifier-style labels resume here, each driving one field through the
                    // three-argument device form from entry 0.
                    case "VID_0D22&PID_2871":
                        if (Panel_GH == null) continue;
                        Panel_GH.SetStyleEffect(tempList[0].MainDevice,
                                                tempList[0].Style[tempList[0].StyleSelectIndex],
                                                tempList[0].RGBValue);
                        continue;

                    case "VID_0DB0&PID_0750":
                        if (Panel_GH50 == null) continue;
                        Panel_GH50.SetStyleEffect(tempList[0].MainDevice,
                                                  tempList[0].Style[tempList[0].StyleSelectIndex],
                                                  tempList[0].RGBValue);
                        continue;

                    // Panel_FrozrXL, Panel_TORX_Fan and Panel_CPUCooler below each follow the same
                    // single-field device-form pattern.
                    case "VID_1FC9&PID_000B":
                        if (Panel_FrozrXL == null) continue;
                        Panel_FrozrXL.SetStyleEffect(tempList[0].MainDevice,
                                                     tempList[0].Style[tempList[0].StyleSelectIndex],
                                                     tempList[0].RGBValue);
                        continue;

                    case "VID_0DB0&PID_0537":
                        if (Panel_TORX_Fan == null) continue;
                        Panel_TORX_Fan.SetStyleEffect(tempList[0].MainDevice,
                                                      tempList[0].Style[tempList[0].StyleSelectIndex],
                                                      tempList[0].RGBValue);
                        continue;

                    case "VID_0DB0&PID_48D1":
                        if (Panel_CPUCooler == null) continue;
                        Panel_CPUCooler.SetStyleEffect(tempList[0].MainDevice,
                                                       tempList[0].Style[tempList[0].StyleSelectIndex],
                                                       tempList[0].RGBValue);
                        continue;

                    // One identifier drives two fields, back first, each skipped only when it is
                    // null. Both receive identical arguments from entry 0.
                    case "VID_1038&PID_1126":
                        if (Panel_MPG27CQ_Back != null)
                        {
                            Panel_MPG27CQ_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        if (Panel_MPG27CQ_Front != null)
                        {
                            Panel_MPG27CQ_Front.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        continue;
                    // Both fields here, and both in the next section, receive the literal false as
                    // a fourth argument, so entry 0's RGBMode is not used for these identifiers.
                    case "VID_1038&PID_1128":
                        if (Panel_MPG34_Back != null)
                        {
                            Panel_MPG34_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue,
                                                              false);
                        }
                        if (Panel_MPG34_Front != null)
                        {
                            Panel_MPG34_Front.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue,
                                                              false);
                        }
                        continue;
                    case "VID_1038&PID_1136":
                        if (Panel_MEG38_Back != null)
                        {
                            Panel_MEG38_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue,
                                                              false);
                        }
                        if (Panel_MEG38_Front != null)
                        {
                            Panel_MEG38_Front.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue,
                                                              false);
                        }
                        continue;
                    // Seventeen back fields share this identifier. Every one that is not null
                    // receives the same three-argument device call, in the order written. Nothing
                    // here consults MKT, so whichever of these fields are assigned all receive the
                    // effect.
                    case "VID_1462&PID_3FA4":
                        if (Panel_MAG27CQ_Back != null)
                        {
                            Panel_MAG27CQ_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }

                        if (Panel_MAG32_Back != null)
                        {
                            Panel_MAG32_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        if (Panel_NXG25_Back != null)
                        {
                            Panel_NXG25_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        if (Panel_NXG253_Back != null)
                        {
                            Panel_NXG253_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        if (Panel_MAG272R_Back != null)
                        {
                            Panel_MAG272R_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        if (Panel_MAG272CR_Back != null)
                        {
                            Panel_MAG272CR_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        // The order of these calls has no data dependency: each reads only entry
                        // 0, so the calls can be moved without changing any argument.
                        if (Panel_Creator32_Back != null)
                        {
                            Panel_Creator32_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        if (Panel_MAG271R_Back != null)
                        {
                            Panel_MAG271R_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        if (Panel_MAG301CR_Back != null)
                        {
                            Panel_MAG301CR_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        if (Panel_MAG251RX_Back != null)
                        {
                            Panel_MAG251RX_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        if (Panel_MAG270CR_Back != null)
                        {
                            Panel_MAG270CR_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        if (Panel_MAG271VCR_Back != null)
                        {
                            Panel_MAG271VCR_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        if (Panel_MPG343CQR_Back != null)
                        {
                            Panel_MPG343CQR_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        if (Panel_MPG321QRF_Back != null)
                        {
                            Panel_MPG321QRF_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        if (Panel_MAG275R_Back != null)
                        {
                            Panel_MAG275R_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        if (Panel_AG321CR_Back != null)
                        {
                            Panel_AG321CR_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        if (Panel_MPG273CQR_Back != null)
                        {
                            Panel_MPG273CQR_Back.SetStyleEffect(tempList[0].MainDevice,
                                                              tempList[0].Style[tempList[0].StyleSelectIndex],
                                                              tempList[0].RGBValue);
                        }
                        continue;
                    // Panel_905D receives false as its fourth argument. After this section the
                    // loop starts its next pass, and the method returns once i reaches
                    // tempList.Count.
                    case "VID_1462&PID_905D":
                        if (Panel_905D != null)
                        {
                            Panel_905D.SetStyleEffect(tempList[0].MainDevice,
                                                      tempList[0].Style[tempList[0].StyleSelectIndex],
                                                      tempList[0].RGBValue,
                                                      false);
                        }
                        continue;
                }
            }
        }
        #endregion
    }
}
