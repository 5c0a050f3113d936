/*
 * Pushes the user's current lighting choices to the on-screen preview panel of the device being
 * edited. SetAnimation runs only after initialization, and it reads only the first entry of
 * tempList. It first checks whether that entry is of item type S01, which goes to the SLI panel.
 * Otherwise it turns the entry's MainDevice string into a lookup key through
 * DataCenter.List_FileUI_Define. It then walks one long else-if chain that matches that key
 * against fixed strings and calls SetStyleEffect on the matching panel fields. Each call uses the
 * select-all checkbox, the current part and style indices, and the colour from ColorPalette.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media.Animation;
using CS_CommonAPI;
using Form = System.Windows.Forms.Form;
using MenuItem = System.Windows.Controls.MenuItem;
using MessageBox = System.Windows.MessageBox;
using UserControl = System.Windows.Controls.UserControl;
using System.Windows.Threading;
using Microsoft.VisualBasic.CompilerServices;
using UC_Dynamic.Animation_MB;
using UC_Dynamic.Animation_3rd;
using UC_Dynamic.Animation_VGA;

namespace UC_Dynamic
{
    public partial class MainWindow : UserControl
    {

        /// <summary>
        /// Reads shared state and has no parameters or return value: bInited, tempList,
        /// CurrentPartIndex, CurrentStyleIndex, the select-all checkbox, ColorPalette and the many
        /// panel fields. Call it again after any of these change so the preview shows the new
        /// choice. For any key that matches no branch, the method returns without touching any
        /// panel.
        /// </summary>
        public void SetAnimation()
        {
            // Until bInited is set, the whole body is skipped. Calls made before initialization
            // therefore do nothing, instead of reading tempList or panel fields that may not be
            // ready yet.
            if (bInited)
            {
                // This is a binary (case-sensitive) compare, so only the exact text S01 takes this
                // path; the VB helper treats a null ItemType like an empty string. tempList must
                // hold at least one entry here, because only index 0 is ever read. The S01 case
                // goes straight to Panel_SLI and never runs the MainDevice lookup below.
                if (Operators.CompareString(tempList[0].ItemType, "S01", TextCompare: false) == 0)
                {
                    // If Panel_SLI is null, this item type updates nothing and no other panel is
                    // tried in its place.
                    if (Panel_SLI != null)
                    {
                        // The arguments are: the select-all state, the part offset inside this
                        // device, the style index and the current colour. The offset is
                        // CurrentPartIndex minus the first entry's Index; for example, with
                        // CurrentPartIndex 12 and tempList[0].Index 10, the panel receives part 2.
                        // The same four-argument form is repeated in most branches below.
                        Panel_SLI.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                    }
                }
                else
                {
                    
                    // Starts with the raw MainDevice value. If no define entry matches, this raw
                    // value is the key used in the chain below.
                    string str = tempList[0].MainDevice;
                    // Each entry in List_FileUI_Define is treated as comma-separated text. Field 1
                    // is matched against the device string, and field 0 becomes the key on a
                    // match.
                    foreach (string Define in DataCenter.List_FileUI_Define)
                    {
                        // Every entry must contain at least one comma. Otherwise array[1] does not
                        // exist and this loop cannot continue past that entry.
                        string[] array = Define.Split(',');
                        // The comparison is exact and case-sensitive (ordinary string equality).
                        // For example, an entry "KeyA,DevB" matches only when MainDevice is
                        // exactly "DevB".
                        if (array[1] == str)
                        {
                            // Replaces the device string with the entry's first field; in the
                            // example above, str becomes "KeyA".
                            str = array[0];
                            // Stops at the first match, so when several entries share the same
                            // second field, the earliest entry in the list decides the key.
                            break;
                        }
                    }
                    
                    
                        // From here on, a holds the resolved key; it is compared by binary string
                        // comparison in each branch, and the first branch that matches ends the
                        // chain.
                        string a;
                        a = str;
                        // The first branch accepts either of two fixed names. Because every
                        // condition uses exact equality, a key can match at most one branch as
                        // long as no string appears twice in the chain.
                        if (Operators.CompareString(a, "Z370 GAMING PRO CARBON", TextCompare: false) == 0 || Operators.CompareString(a, "Z370 GAMING PRO CARBON AC", TextCompare: false) == 0)
                        {
                            // Each panel field can be null. A null field means there is no preview
                            // panel for this key, so the branch ends quietly instead of throwing.
                            if (Panel_7B45_2 != null)
                            {
                                // Passes the same four values as the SLI path. All board-style
                                // panels take the part offset relative to tempList[0].Index rather
                                // than the absolute CurrentPartIndex.
                                Panel_7B45_2.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }



                        else if (Operators.CompareString(a, "Z370 Gaming Infinite X", TextCompare: false) == 0 || Operators.CompareString(a, "Z390 Gaming Infinite X Plus 9", TextCompare: false) == 0)
                        { 
                            // Two names share this panel, so a single panel field covers both
                            // listed keys.
                            if (Panel_B916_1 != null)
                            {
                                // Same four-argument call. The part offset lets this panel find
                                // which of its own zones is selected.
                                Panel_B916_1.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }

                        else if (Operators.CompareString(a, "MEG Z490 Infinite X", TextCompare: false) == 0)
                        {
                            // This key has its own panel field, separate from the one used by the
                            // previous branch.
                            if (Panel_B916_Z490 != null)
                            {
                                // The select-all value is read from the checkbox at call time, so
                                // toggling it and calling SetAnimation again updates every zone or
                                // just one.
                                Panel_B916_Z490.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if(Operators.CompareString(a,"B360 Gaming Infinite A",false) == 0 || Operators.CompareString(a, "B365 Gaming Infinite A 9", false) == 0 || Operators.CompareString(a, "H310 Gaming Infinite", false) == 0 )
                        {
                            // Three different names lead to this one panel; any of them reaches
                            // the same null check.
                            if (Panel_B915_1 != null)
                            {
                                // The style index is passed as a plain number here; this panel
                                // type, not this method, decides what that style looks like.
                                Panel_B915_1.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if ((Operators.CompareString(a, "MAG H410 Infinite", false) == 0))
                        {
                            // This branch is only reached when every earlier condition has failed,
                            // because the chain stops at its first match.
                            if (Panel_B915_H410 != null)
                            {
                                Panel_B915_H410.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if ((Operators.CompareString(a, "Z370 Gaming Aegis Ti3", false) == 0) || (Operators.CompareString(a, "Z270 Gaming Aegis Ti3", false) == 0))
                        {
                            // Two names share this panel field.
                            if (Panel_B917_1 != null)
                            {
                                Panel_B917_1.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "B360 Gaming Aegis 3 8", false) == 0)
                        {
                            // A single-name branch with its own panel field.
                            if (Panel_B918_1 != null)
                            {
                                Panel_B918_1.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "H310 Gaming Nightblade MI3 8", false) == 0)
                        {
                            // A single-name branch; a null panel leaves the preview unchanged.
                            if (Panel_B919_1 != null)
                            {
                                Panel_B919_1.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "H310 Gaming Trident3", false) == 0 || Operators.CompareString(a, "MPG H410 Trident 3", false) == 0 || Operators.CompareString(a, "MPG H510 Trident 3", false) == 0)
                         {
                            // Three names map to this panel, so changing any one of them affects
                            // all three devices' previews.
                            if (Panel_B920_1 != null)
                            {
                                Panel_B920_1.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "Trident X", false) == 0 || Operators.CompareString(a, "Trident X Plus", false) == 0 || Operators.CompareString(a, "Trident A Plus", false) == 0 || Operators.CompareString(a, "Trident X 10", false) == 0)
                        {
                            // Four names share this panel, while nearby similar names below have
                            // their own panels. Only exact spelling decides which branch is taken.
                            if (Panel_B926_1 != null)
                            {
                                Panel_B926_1.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "Trident A 10", false) == 0)
                        {
                            // This key is handled separately from the four names just above, even
                            // though the text is similar, because the compare is exact.
                            if (Panel_B926_B460 != null)
                            {
                                Panel_B926_B460.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "Trident A", false) == 0)
                        {
                            // This key must not collide with the longer keys above. Exact equality
                            // keeps it from matching them, whatever the branch order.
                            if (Panel_B926_1_B360 != null)
                            {
                                Panel_B926_1_B360.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "H310 Gaming Infinite S", false) == 0 || Operators.CompareString(a, "MAG H410 Infinite S", false) == 0)
                        {
                            // Two names share this panel.
                            if (Panel_B928_1 != null)
                            {
                                Panel_B928_1.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "Z390 Prestige P100", false) == 0 || Operators.CompareString(a, "B360 Prestige P100A", false) == 0 || Operators.CompareString(a, "Z490 Creator P100X", false) == 0 || Operators.CompareString(a, "Creator B460 P100A", false) == 0)
                        {
                            // Four names share this panel field.
                            if (Panel_B929_1 != null)
                            {
                                Panel_B929_1.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MEG Z490 Aegis Ti5", false) == 0)
                        {
                            // A single-name branch with its own panel.
                            if (Panel_B931_Z490 != null)
                            {
                                Panel_B931_Z490.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B22_2", false) == 0)
                        {
                            // From here, many keys look like board-code strings. These usually
                            // arrive through the define-list lookup above rather than straight
                            // from MainDevice.
                            if (Panel_7B22_2_H370 != null)
                            {
                                Panel_7B22_2_H370.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B22_3", false) == 0)
                        {
                            // A separate key and panel field from the preceding code; the two
                            // differ only in their last characters.
                            if (Panel_7B22_3_B360 != null)
                            {
                                Panel_7B22_3_B360.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B53_1", false) == 0)
                        {
                            // For this key, the platform's MKT value decides whether any panel is
                            // updated. It is read fresh on every call, so it is never cached here.
                            string mKT3 = DataCenter.PlatformInfo.MKT;
                            // The panel is updated only when MKT matches none of the three listed
                            // values and the panel field is not null. If MKT equals any of those
                            // three, this key changes nothing at all.
                            if (Operators.CompareString(mKT3, "B360M PRO-VH", false) != 0 && Operators.CompareString(mKT3, "B360M FIRE", false) != 0 && Operators.CompareString(mKT3, "B360M WIND", false) != 0 && Panel_7B53_1_B360M != null)
                            {
                                // Reached only through the combined test above, which already
                                // includes the null check.
                                Panel_7B53_1_B360M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B28_1", false) == 0)
                        {
                            // Ordinary single-panel branch; the null check is the only guard.
                            if (Panel_7B28_1_H310 != null)
                            {
                                Panel_7B28_1_H310.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B28_3", false) == 0)
                        {
                            // Its own key and panel field, distinct from the neighbouring key that
                            // ends in _1.
                            if (Panel_7B28_3_H310 != null)
                            {
                                Panel_7B28_3_H310.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B23_1", false) == 0)
                        {
                            // Single-panel branch; the chain ends here whether or not the panel
                            // exists.
                            if (Panel_7B23_1_B360M != null)
                            {
                                Panel_7B23_1_B360M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B23_2", false) == 0)
                        {
                            // Separate key and panel from the _1 variant above.
                            if (Panel_7B23_2_B360M != null)
                            {
                                Panel_7B23_2_B360M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B24_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7B24_1_B360M != null)
                            {
                                Panel_7B24_1_B360M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B19_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7B19_1_B360M != null)
                            {
                                Panel_7B19_1_B360M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B31_1", false) == 0)
                        {
                            // Single-panel branch; a null field skips the update.
                            if (Panel_7B31_1_B360I != null)
                            {
                                Panel_7B31_1_B360I.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B51_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7B51_1_Z390 != null)
                            {
                                Panel_7B51_1_Z390.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B98_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7B98_1_Z390 != null)
                            {
                                Panel_7B98_1_Z390.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C00_1", false) == 0)
                        {
                            // Single-panel branch; a null field skips the update.
                            if (Panel_7C00_1_Z390M != null)
                            {
                                Panel_7C00_1_Z390M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C04_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7C04_1_Z390I != null)
                            {
                                Panel_7C04_1_Z390I.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C13_1", false) == 0)
                        {
                            // This key picks one of two panels based on the platform's MKT value,
                            // so the same board key can show two different previews.
                            string mKT15 = DataCenter.PlatformInfo.MKT;
                            // An exact match on one listed MKT value selects the first panel. Any
                            // other value, including an empty or null MKT, falls through to the
                            // else part.
                            if (Operators.CompareString(mKT15, "H310M PRO-VLH PLUS", false) == 0)
                            {
                                // Each of the two panels has its own null check, so a missing
                                // panel on one side never triggers the other.
                                if (Panel_7C13_1_H310M_VH != null)
                                {
                                    Panel_7C13_1_H310M_VH.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                                }
                            }
                            else
                            {
                                // Default panel for this key whenever MKT is not the listed value.
                                if (Panel_7C13_1_H310M != null)
                                {
                                    Panel_7C13_1_H310M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                                }
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C10_1", false) == 0)
                        {
                            // Works like the branch just above: the platform's MKT value picks
                            // between two panels for one key.
                            string mKT16 = DataCenter.PlatformInfo.MKT;
                            // Only an exact match of the listed MKT value selects the first panel.
                            if (Operators.CompareString(mKT16, "H310M PRO-V PLUS", false) == 0)
                            {
                                // If this first panel is null, nothing is updated; the method does
                                // not fall back to the second panel.
                                if (Panel_7C10_1_H310M_V != null)
                                {
                                    Panel_7C10_1_H310M_V.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                                }
                            }
                            else
                            {
                                // Used for every MKT value other than the listed one.
                                if (Panel_7C10_1_H310M_D != null)
                                {
                                    Panel_7C10_1_H310M_D.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                                }
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C01_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7C01_1_H310M != null)
                            {
                                Panel_7C01_1_H310M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C06_1", false) == 0)
                        {
                            // Single-panel branch; a null field skips the update.
                            if (Panel_7C06_1_X299 != null)
                            {
                                Panel_7C06_1_X299.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C05_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7C05_1_X299M != null)
                            {
                                Panel_7C05_1_X299M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B94_1", false) == 0)
                        {
                        }
                        else if (Operators.CompareString(a, "MS-7B96_1", false) == 0)
                        {
                        }
                        else if (Operators.CompareString(a, "MS-7B16_1", false) == 0)
                        {
                            // Two keys checked just before this one have empty branches. When
                            // either matches, the chain stops there and no panel is updated, so
                            // this line is never reached for them.
                            if (Panel_7B16_1_B360 != null)
                            {
                                Panel_7B16_1_B360.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B10_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7B10_1_Z390 != null)
                            {
                                Panel_7B10_1_Z390.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B12_1", false) == 0)
                        {
                            // Single-panel branch; a null field skips the update.
                            if (Panel_7B12_1_Z390 != null)
                            {
                                Panel_7B12_1_Z390.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B17_1", false) == 0)
                        {
                            // Single-panel branch; its _2 sibling key below uses a different
                            // panel.
                            if (Panel_7B17_1_Z390 != null)
                            {
                                Panel_7B17_1_Z390.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B17_2", false) == 0)
                        {
                            // Separate panel from the _1 key just above.
                            if (Panel_7B17_2_Z390 != null)
                            {
                                Panel_7B17_2_Z390.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B18_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7B18_1_Z390 != null)
                            {
                                Panel_7B18_1_Z390.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B50_1", false) == 0)
                        {
                            // Single-panel branch; a null field skips the update.
                            if (Panel_7B50_1_Z390M != null)
                            {
                                Panel_7B50_1_Z390M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C70_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7C70_1_Z490 != null)
                            {
                                Panel_7C70_1_Z490.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C71_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7C71_1_Z490 != null)
                            {
                                Panel_7C71_1_Z490.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C73_1", false) == 0)
                        {
                            // Single-panel branch; a null field skips the update.
                            if (Panel_7C73_1_Z490 != null)
                            {
                                Panel_7C73_1_Z490.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C75_2", false) == 0)
                        {
                            // Only the _2 form of this key is listed, so any other suffix falls
                            // through to later branches or matches nothing.
                            if (Panel_7C75_2_Z490 != null)
                            {
                                Panel_7C75_2_Z490.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C76_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7C76_1_Z490M != null)
                            {
                                Panel_7C76_1_Z490M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C79_1", false) == 0)
                        {
                            // Single-panel branch; a null field skips the update.
                            if (Panel_7C79_1_Z490 != null)
                            {
                                Panel_7C79_1_Z490.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C80_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7C80_1_Z490 != null)
                            {
                                Panel_7C80_1_Z490.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C81_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7C81_1_B460 != null)
                            {
                                Panel_7C81_1_B460.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B79_1", false) == 0)
                        {
                            // First of four sibling keys, suffixes _1 to _4; each has its own
                            // panel field.
                            if (Panel_7B79_1_X470 != null)
                            {
                                Panel_7B79_1_X470.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B79_2", false) == 0)
                        {
                            // Sibling of the key above, with a separate panel.
                            if (Panel_7B79_2_X470 != null)
                            {
                                Panel_7B79_2_X470.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B79_3", false) == 0)
                        {
                            // Third sibling key, with its own panel.
                            if (Panel_7B79_3_X470_Max != null)
                            {
                                Panel_7B79_3_X470_Max.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B79_4", false) == 0)
                        {
                            // Fourth sibling key, with its own panel.
                            if (Panel_7B79_4_X470_Max != null)
                            {
                                Panel_7B79_4_X470_Max.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B77_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7B77_1_X470 != null)
                            {
                                Panel_7B77_1_X470.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B78_1", false) == 0)
                        {
                            // Single-panel branch; a null field skips the update.
                            if (Panel_7B78_1_X470 != null)
                            {
                                Panel_7B78_1_X470.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B85_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7B85_1_B450 != null)
                            {
                                Panel_7B85_1_B450.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B92_1", false) == 0)
                        {
                            // Single-panel branch; a null field skips the update.
                            if (Panel_7B92_1_X399 != null)
                            {
                                Panel_7B92_1_X399.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B86_1", false) == 0)
                        {
                            // First of four sibling keys, suffixes _1 to _4.
                            if (Panel_7B86_1_B450 != null)
                            {
                                Panel_7B86_1_B450.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B86_2", false) == 0)
                        {
                            // The _2 key updates a panel field whose name carries the _1 form. The
                            // field name alone does not show which key uses it.
                            if (Panel_7B86_1_B450_APRO != null)
                            {
                                Panel_7B86_1_B450_APRO.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B86_3", false) == 0)
                        {
                            // Third sibling key, with its own panel.
                            if (Panel_7B86_3_B450_Max != null)
                            {
                                Panel_7B86_3_B450_Max.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B86_4", false) == 0)
                        {
                            // Fourth sibling key, with its own panel.
                            if (Panel_7B86_4_B450_Max != null)
                            {
                                Panel_7B86_4_B450_Max.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B87_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7B87_1_B450M != null)
                            {
                                Panel_7B87_1_B450M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7A39_1", false) == 0)
                        {
                            // Single-panel branch; a null field skips the update.
                            if (Panel_7A39_1_A320M != null)
                            {
                                Panel_7A39_1_A320M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7A40_2", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7A40_2_B450I != null)
                            {
                                Panel_7A40_2_B450I.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C02_1", false) == 0)
                        {

                            // For this key, the platform's MKT value chooses between two panels.
                            string mKT50 = DataCenter.PlatformInfo.MKT;
                            // An exact match of the listed MKT value selects the first panel;
                            // every other value takes the else part.
                            if (Operators.CompareString(mKT50, "B450 TOMAHAWK MAX", false) == 0)
                            {
                                // This panel is also used by the _3 key below, so changes to it
                                // affect both keys.
                                if (Panel_7C02_1_B450_Max != null)
                                {
                                    Panel_7C02_1_B450_Max.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                                }
                            }
                            else
                            {
                                // Default panel for this key when MKT does not match.
                                if (Panel_7C02_1_B450 != null)
                                {
                                    Panel_7C02_1_B450.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                                }
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C02_3", false) == 0)
                        {
                            // The _3 key always uses the same panel as the matched-MKT case of the
                            // _1 key above, with no MKT check of its own.
                            if (Panel_7C02_1_B450_Max != null)
                            {
                                Panel_7C02_1_B450_Max.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B89_1", false) == 0)
                        {
                            // For this key as well, the platform's MKT value selects one of two
                            // panels.
                            string mKT52 = DataCenter.PlatformInfo.MKT;
                            // Only the exact listed MKT value selects the first panel.
                            if (Operators.CompareString(mKT52, "B450M MORTAR MAX", false) == 0)
                            {
                                // The first panel is null-checked separately; it does not fall
                                // back to the second.
                                if (Panel_7B89_1_B450M_Max != null)
                                {
                                    Panel_7B89_1_B450M_Max.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                                }
                            }
                            else
                            {
                                // Default panel for every other MKT value.
                                if (Panel_7B89_1_B450M != null)
                                {
                                    Panel_7B89_1_B450M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                                }
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B89_2", false) == 0)
                        {
                            // The _2 key has no MKT check and always uses its own panel.
                            if (Panel_7B89_2_B450M != null)
                            {
                                Panel_7B89_2_B450M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B90_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7B90_1_B450M != null)
                            {
                                Panel_7B90_1_B450M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B90_2", false) == 0)
                        {
                            // Separate panel from the _1 key just above.
                            if (Panel_7B90_2_B450M != null)
                            {
                                Panel_7B90_2_B450M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7A38_3", false) == 0)
                        {
                            // First of six sibling keys, suffixes _3 to _8, each with its own
                            // panel field.
                            if (Panel_7A38_3_B450M != null)
                            {
                                Panel_7A38_3_B450M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7A38_4", false) == 0)
                        {
                            // Sibling key, with its own panel.
                            if (Panel_7A38_4_B450M != null)
                            {
                                Panel_7A38_4_B450M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7A38_5", false) == 0)
                        {
                            // Sibling key, with its own panel.
                            if (Panel_7A38_5_B450M != null)
                            {
                                Panel_7A38_5_B450M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7A38_6", false) == 0)
                        {
                            // Sibling key, with its own panel.
                            if (Panel_7A38_6_B450M != null)
                            {
                                Panel_7A38_6_B450M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7A38_7", false) == 0)
                        {
                            // Sibling key, with its own panel.
                            if (Panel_7A38_7_B450M != null)
                            {
                                Panel_7A38_7_B450M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7A38_8", false) == 0)
                        {
                            // Last sibling key in this group, with its own panel.
                            if (Panel_7A38_8_B450M_Max != null)
                            {
                                Panel_7A38_8_B450M_Max.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B84_1", false) == 0)
                        {
                            // The platform's MKT value picks one of two panels for this key.
                            string mKT62 = DataCenter.PlatformInfo.MKT;
                            // Only an exact match of the listed MKT value selects the first panel.
                            if (Operators.CompareString(mKT62, "A320M PRO-M2", false) == 0)
                            {
                                // This panel is shared with the _2 key below, which uses it for a
                                // different MKT value.
                                if (Panel_7B84_1_A320M != null)
                                {
                                    Panel_7B84_1_A320M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                                }
                            }
                            else
                            {
                                // Default panel for this key; the _2 key below also falls back to
                                // it.
                                if (Panel_7B84_1_B450M != null)
                                {
                                    Panel_7B84_1_B450M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                                }
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B84_2", false) == 0)
                        {
                            // The _2 key picks among three panels, two of them shared with the _1
                            // key above, using one MKT read.
                            string mKT63;
                            mKT63 = DataCenter.PlatformInfo.MKT;
                            // The condition is inverted. Every MKT value except the first listed
                            // one enters this block, and that listed value alone goes to the final
                            // else-if.
                            if (Operators.CompareString(mKT63, "A320M PRO-M2 V2", false) != 0)
                            {
                                // Inside the block, one other exact MKT value selects the panel
                                // that belongs only to this key.
                                if (Operators.CompareString(mKT63, "B450M PRO-M2 MAX", false) == 0)
                                {
                                    // If this panel is null, nothing is updated for this MKT
                                    // value.
                                    if (Panel_7B84_2_B450M_Max != null)
                                    {
                                        Panel_7B84_2_B450M_Max.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                                    }
                                }
                                else if (Panel_7B84_1_B450M != null)
                                {
                                    // Any other MKT value reaches this line and updates the panel
                                    // borrowed from the _1 key.
                                    Panel_7B84_1_B450M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                                }
                            }
                            else if (Panel_7B84_1_A320M != null)
                            {
                                // Reached only when MKT equals the first listed value; it reuses
                                // the _1 key's other panel.
                                Panel_7B84_1_A320M.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C34_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7C34_1_X570 != null)
                            {
                                Panel_7C34_1_X570.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C35_1", false) == 0)
                        {
                            // Single-panel branch; a null field skips the update.
                            if (Panel_7C35_1_X570 != null)
                            {
                                Panel_7C35_1_X570.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C36_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7C36_1_X570 != null)
                            {
                                Panel_7C36_1_X570.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C37_1", false) == 0)
                        {
                            // Single-panel branch; its _2 sibling key below has its own panel.
                            if (Panel_7C37_1_X570 != null)
                            {
                                Panel_7C37_1_X570.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C37_2", false) == 0)
                        {
                            // Separate panel from the _1 key just above.
                            if (Panel_7C37_2_X570 != null)
                            {
                                Panel_7C37_2_X570.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7B93_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7B93_1_X570 != null)
                            {
                                Panel_7B93_1_X570.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C84_1", false) == 0)
                        {
                            // Single-panel branch; a null field skips the update.
                            if (Panel_7C84_1_X570 != null)
                            {
                                Panel_7C84_1_X570.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C59_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7C59_1_X590 != null)
                            {
                                Panel_7C59_1_X590.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C60_1", false) == 0)
                        {
                        }
                        else if (Operators.CompareString(a, "MS-7C90_1", false) == 0)
                        {
                            // The key checked just before this one has an empty branch. A match
                            // there stops the chain without updating anything.
                            if (Panel_7C90_1_B550 != null)
                            {
                                Panel_7C90_1_B550.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C91_1", false) == 0)
                        {
                            // Single-panel branch with the standard four-argument call.
                            if (Panel_7C91_1_B550 != null)
                            {
                                Panel_7C91_1_B550.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C91_2", false) == 0)
                        {
                            // Separate panel from the _1 key just above.
                            if (Panel_7C91_2_B550 != null)
                            {
                                Panel_7C91_2_B550.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "MS-7C56_1", false) == 0)
                        {
                            // Single-panel branch; a null field skips the update.
                            if (Panel_7C56_1_B550 != null)
                            {
                                Panel_7C56_1_B550.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_1462&PID_1562", false) == 0)
                        {
                            // This key drives two panels. Each is null-checked on its own, so
                            // either, both or neither may be updated.
                            if (Panel_NB_1562 != null)
                            {
                                Panel_NB_1562.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                            // Gets exactly the same arguments as the panel above, so both previews
                            // show the same style and colour.
                            if (Panel_NB_17Lx != null)
                            {
                                Panel_NB_17Lx.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        
                        }
                        else if (Operators.CompareString(a, "10DE1B0636601462", false) == 0 || Operators.CompareString(a, "10DE1B0636611462", false) == 0 || Operators.CompareString(a, "10DE1B0636621462", false) == 0 || Operators.CompareString(a, "10DE1B0636641462", false) == 0)
                        {
                            // From here, several branches list many hex-like keys that share one
                            // panel set, and most calls add a fifth argument. That argument is
                            // true only when ColorPalette.ColorBlockFocus equals 4.
                            if (Panel_1080Ti_Lightning_Front != null)
                            {
                                // The flag is computed at call time from the palette's focus. If
                                // the focus changes, SetAnimation has to be called again for the
                                // panel to see the new value.
                                Panel_1080Ti_Lightning_Front.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                            // The back panel gets the same five arguments as the front, so both
                            // views stay in step.
                            if (Panel_1080Ti_Lightning_Back != null)
                            {
                                Panel_1080Ti_Lightning_Back.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "10DE1B06360B1462", false) == 0 || Operators.CompareString(a, "10DE1B06360C1462", false) == 0 || Operators.CompareString(a, "10DE1B06360D1462", false) == 0)
                        {
                            // This branch also pairs a front and a back panel. Here the two calls
                            // take different argument lists.
                            if (Panel_1080Ti_TRIO_Front != null)
                            {
                                // This front call passes only four arguments, without the
                                // ColorBlockFocus flag.
                                Panel_1080Ti_TRIO_Front.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                            // The back panel is checked separately from the front one, so a
                            // missing front panel does not block it.
                            if (Panel_1080Ti_TRIO_Back != null)
                            {
                                // Unlike its front panel, this call passes the ColorBlockFocus ==
                                // 4 flag.
                                Panel_1080Ti_TRIO_Back.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "10DE1E07371E1462", false) == 0 || Operators.CompareString(a, "10DE1E0737151462", false) == 0 || Operators.CompareString(a, "10DE1E0737161462", false) == 0 || Operators.CompareString(a, "10DE1E8737261462", false) == 0 || Operators.CompareString(a, "10DE1E8737271462", false) == 0 || Operators.CompareString(a, "10DE1E82372E1462", false) == 0 || Operators.CompareString(a, "10DE1E81C7241462", false) == 0 || Operators.CompareString(a, "10DE1E81C7251462", false) == 0 || Operators.CompareString(a, "10DE1E84C7261462", false) == 0 || Operators.CompareString(a, "10DE1E84C7271462", false) == 0 || Operators.CompareString(a, "10DE1E8437B61462", false) == 0 || Operators.CompareString(a, "10DE1E8137B91462", false) == 0 || Operators.CompareString(a, "10DE1E8137BA1462", false) == 0)
                        {
                            // Thirteen keys share this back and front pair. Adding a key to this
                            // condition is enough to give it these previews.
                            if (Panel_2080Ti_TRIO_Back != null)
                            {
                                Panel_2080Ti_TRIO_Back.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                            // The front panel gets the same five arguments as the back. The back
                            // panel is updated first in this branch.
                            if (Panel_2080Ti_TRIO_Front != null)
                            {
                                Panel_2080Ti_TRIO_Front.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "10DE1E0737701462", false) == 0 || Operators.CompareString(a, "10DE1E0737711462", false) == 0 || Operators.CompareString(a, "10DE1E0737721462", false) == 0)
                        {
                            // Three keys share this single panel, with the five-argument call.
                            if (Panel_2080Ti_LIGNTNING != null)
                            {
                                Panel_2080Ti_LIGNTNING.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "10DE1E0437101462", false) == 0 || Operators.CompareString(a, "10DE1E0737101462", false) == 0 || Operators.CompareString(a, "10DE1E07371B1462", false) == 0 || Operators.CompareString(a, "10DE1E8737211462", false) == 0 || Operators.CompareString(a, "10DE1E8237211462", false) == 0 || Operators.CompareString(a, "10DE1E84C7281462", false) == 0 || Operators.CompareString(a, "10DE1F0737301462", false) == 0)
                        {
                            // Seven keys share this panel; each one is listed in full, so a key
                            // that differs by one character will not match.
                            if (Panel_2080Ti_DUKE != null)
                            {
                                Panel_2080Ti_DUKE.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "10DE1E0737171462", false) == 0 || Operators.CompareString(a, "10DE1E0737191462", false) == 0)
                        {
                            // Two keys share this panel.
                            if (Panel_2080Ti_SEA != null)
                            {
                                Panel_2080Ti_SEA.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "10DE1E8737281462", false) == 0 || Operators.CompareString(a, "10DE1E07C72E1462", false) == 0 || Operators.CompareString(a, "10DE1E87372A1462", false) == 0 || Operators.CompareString(a, "10DE1E81C72E1462", false) == 0 || Operators.CompareString(a, "10DE1E81C72F1462", false) == 0)
                        {
                            // Five keys share this panel, with the five-argument call.
                            if (Panel_2080_SEA != null)
                            {
                                Panel_2080_SEA.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "10DE1F0737321462", false) == 0 || Operators.CompareString(a, "10DE1F0737331462", false) == 0 || Operators.CompareString(a, "10DE1F0237331462", false) == 0 || Operators.CompareString(a, "10DE1F02C7501462", false) == 0 || Operators.CompareString(a, "10DE1F0837381462", false) == 0 || Operators.CompareString(a, "10DE1F0837391462", false) == 0 || Operators.CompareString(a, "10DE1E84373E1462", false) == 0 || Operators.CompareString(a, "10DE1E84373F1462", false) == 0 || Operators.CompareString(a, "10DE1E89373E1462", false) == 0 || Operators.CompareString(a, "10DE1E89373F1462", false) == 0 || Operators.CompareString(a, "10DE1F08373E1462", false) == 0 || Operators.CompareString(a, "10DE1F08373F1462", false) == 0)
                        {
                            // Twelve keys share this back and front pair.
                            if (Panel_2080Ti_GAMING_Back != null)
                            {
                                Panel_2080Ti_GAMING_Back.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                            // Front half of the pair, given the same arguments as the back.
                            if (Panel_2080Ti_GAMING_Front != null)
                            {
                                Panel_2080Ti_GAMING_Front.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "10DE1F0737341462", false) == 0 || Operators.CompareString(a, "10DE1F02C7511462", false) == 0 || Operators.CompareString(a, "10DE1F0237341462", false) == 0 || Operators.CompareString(a, "10DE1F06C7541462", false) == 0 || Operators.CompareString(a, "10DE1E84C7301462", false) == 0)
                        {
                            // Five keys share this one back panel; this branch has no front panel.
                            if (Panel_2080Ti_ARMOR_Back != null)
                            {
                                Panel_2080Ti_ARMOR_Back.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "10DE1F0837521462", false) == 0 || Operators.CompareString(a, "10DE1F0837531462", false) == 0 || Operators.CompareString(a, "10DE1F0837541462", false) == 0 || Operators.CompareString(a, "10DE1E8937521462", false) == 0 || Operators.CompareString(a, "10DE1E8937541462", false) == 0 || Operators.CompareString(a, "10DE2182375A1462", false) == 0 || Operators.CompareString(a, "10DE2182375B1462", false) == 0 || Operators.CompareString(a, "10DE2182375C1462", false) == 0 || Operators.CompareString(a, "10DE218437901462", false) == 0 || Operators.CompareString(a, "10DE218437911462", false) == 0 || Operators.CompareString(a, "10DE1F06C7521462", false) == 0 || Operators.CompareString(a, "10DE1F06C7531462", false) == 0 || Operators.CompareString(a, "10DE21C4C7581462", false) == 0 || Operators.CompareString(a, "10DE21C4C7591462", false) == 0)
                        {
                            // Fourteen keys share this panel, with the five-argument call.
                            if (Panel_2060_GAMING != null)
                            {
                                Panel_2060_GAMING.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "10DE1F8238701462", false) == 0 || Operators.CompareString(a, "10DE1F8238711462", false) == 0 || Operators.CompareString(a, "10DE1F8238001462", false) == 0 || Operators.CompareString(a, "10DE1F8238011462", false) == 0 || Operators.CompareString(a, "10DE218738501462", false) == 0 || Operators.CompareString(a, "10DE218738511462", false) == 0 || Operators.CompareString(a, "10DE218838501462", false) == 0 || Operators.CompareString(a, "10DE218838511462", false) == 0)
                        {
                            // Eight keys share this panel.
                            if (Panel_TU117 != null)
                            {
                                // The fifth argument is the literal false, so the ColorBlockFocus
                                // value never reaches this panel.
                                Panel_TU117.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, false);
                            }
                        }
                        else if (Operators.CompareString(a, "10DE1E0712A410DE", false) == 0 || Operators.CompareString(a, "10DE1E8712A610DE", false) == 0)
                        {
                            // Two keys share this panel, with the four-argument call.
                            if (Panel_NV_Public != null)
                            {
                                // Only four arguments are passed here, without any focus flag.
                                Panel_NV_Public.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "1002731F38161462", false) == 0 || Operators.CompareString(a, "1002731F38171462", false) == 0 || Operators.CompareString(a, "1002731F38181462", false) == 0 || Operators.CompareString(a, "1002731F38191462", false) == 0 || Operators.CompareString(a, "1002734038201462", false) == 0 || Operators.CompareString(a, "1002734038211462", false) == 0 || Operators.CompareString(a, "1002731FC8101462", false) == 0 || Operators.CompareString(a, "1002731FC8111462", false) == 0)
                        {
                            // Eight keys share this back panel, with the five-argument call.
                            if (Panel_5700_GAMING_Back != null)
                            {
                                Panel_5700_GAMING_Back.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "10DE220638821462", false) == 0 || Operators.CompareString(a, "10DE220638831462", false) == 0)
                        {
                            // Two keys share this back and front pair.
                            if (Panel_3080_TRIO_Back != null)
                            {
                                Panel_3080_TRIO_Back.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                            // Front half of the pair, given the same arguments as the back.
                            if (Panel_3080_TRIO_Front != null)
                            {
                                Panel_3080_TRIO_Front.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "10DE220438861462", false) == 0 || Operators.CompareString(a, "10DE220438821462", false) == 0 || Operators.CompareString(a, "10DE220438831462", false) == 0 || Operators.CompareString(a, "10DE220638971462", false) == 0 || Operators.CompareString(a, "10DE220638941462", false) == 0 || Operators.CompareString(a, "10DE220638951462", false) == 0)
                        {
                            // Six keys share this back panel and the front panel below.
                            if (Panel_3080_TRIO_Suprim_Back != null)
                            {
                                Panel_3080_TRIO_Suprim_Back.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                            // This front panel is also used by the next branch, which pairs it
                            // with a different back panel.
                            if (Panel_3080_TRIO_Suprim_Front != null)
                            {
                                Panel_3080_TRIO_Suprim_Front.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "10DE248439011462", false) == 0 || Operators.CompareString(a, "10DE248439021462", false) == 0 || Operators.CompareString(a, "10DE2484390C1462", false) == 0 || Operators.CompareString(a, "10DE220538881462", false) == 0 || Operators.CompareString(a, "10DE220538891462", false) == 0 || Operators.CompareString(a, "10DE220838971462", false) == 0)
                        {
                            // Six keys use a second back panel, while sharing the front panel of
                            // the branch above.
                            if (Panel_3080_TRIO_Suprim_Back2 != null)
                            {
                                Panel_3080_TRIO_Suprim_Back2.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                            // Same front panel as the previous branch. Both branches push their
                            // settings to one shared panel instance.
                            if (Panel_3080_TRIO_Suprim_Front != null)
                            {
                                Panel_3080_TRIO_Suprim_Front.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "10DE220438841462", false) == 0 || Operators.CompareString(a, "10DE220438851462", false) == 0 || Operators.CompareString(a, "10DE220638841462", false) == 0 || Operators.CompareString(a, "10DE220638851462", false) == 0 || Operators.CompareString(a, "10DE220638921462", false) == 0 || Operators.CompareString(a, "10DE220638931462", false) == 0 || Operators.CompareString(a, "10DE248439031462", false) == 0 || Operators.CompareString(a, "10DE248439041462", false) == 0 || Operators.CompareString(a, "10DE248639031462", false) == 0 || Operators.CompareString(a, "10DE248639041462", false) == 0 || Operators.CompareString(a, "10DE220538841462", false) == 0 || Operators.CompareString(a, "10DE220538851462", false) == 0 || Operators.CompareString(a, "10DE250339031462", false) == 0 || Operators.CompareString(a, "10DE250339041462", false) == 0 || Operators.CompareString(a, "10DE250439031462", false) == 0 || Operators.CompareString(a, "10DE250439041462", false) == 0 || Operators.CompareString(a, "10DE2206389B1462", false) == 0 || Operators.CompareString(a, "10DE2208389B1462", false) == 0)
                        {
                            // Eighteen keys share this front-only panel. No back panel is updated
                            // for them.
                            if (Panel_3080_TRIO_ND_Front != null)
                            {
                                Panel_3080_TRIO_ND_Front.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "10DE248639731462", false) == 0 || Operators.CompareString(a, "10DE248639741462", false) == 0 || Operators.CompareString(a, "10DE250339761462", false) == 0 || Operators.CompareString(a, "10DE250339771462", false) == 0 || Operators.CompareString(a, "10DE250439761462", false) == 0 || Operators.CompareString(a, "10DE250439771462", false) == 0 || Operators.CompareString(a, "10DE250339781462", false) == 0 || Operators.CompareString(a, "10DE250339791462", false) == 0 || Operators.CompareString(a, "10DE258350011462", false) == 0 || Operators.CompareString(a, "100273DF39811462", false) == 0)
                        {
                            // Ten keys share this front-only panel.
                            if (Panel_3080_TRIO_NB_Front != null)
                            {
                                Panel_3080_TRIO_NB_Front.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "100273BF39511462", false) == 0 || Operators.CompareString(a, "100273BF39521462", false) == 0 || Operators.CompareString(a, "100273BF39531462", false) == 0 || Operators.CompareString(a, "100273BF39611462", false) == 0 || Operators.CompareString(a, "100273BF39621462", false) == 0)
                        {
                            // Five keys share this front-only panel.
                            if (Panel_6800_TRIO_ND_Front != null)
                            {
                                Panel_6800_TRIO_ND_Front.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "100273FF50201462", false) == 0)
                        {
                            // A single key with its own front panel and the five-argument call.
                            if (Panel_P120_GAMING_Front != null)
                            {
                                Panel_P120_GAMING_Front.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        //Keyboard
                        else if (Operators.CompareString(a, "VID_0D22&PID_0B80", false) == 0)
                        {
                            // From here, most panels take a different argument list: the raw
                            // MainDevice string, the current style entry and the colour. They do
                            // not take the select-all flag or the part offset.
                            if (Panel_GK80 != null)
                            {
                                // This passes tempList[0].MainDevice, not the key a, so the panel
                                // gets the string as it was before the define-list lookup.
                                // Style[CurrentStyleIndex] must be in range; with four styles,
                                // only indices 0 to 3 are valid.
                                Panel_GK80.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_0B60", false) == 0)
                        {
                            // Same three-argument form as the panel above.
                            if (Panel_GK60 != null)
                            {
                                // Passes the style object itself rather than its index, so the
                                // panel reads the style's data directly.
                                Panel_GK60.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_0B30", false) == 0)
                        {
                            // Three-argument form; a null field skips the update.
                            if (Panel_GK30 != null)
                            {
                                Panel_GK30.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_0B5A", false) == 0)
                        {
                            // This group adds a fourth argument, which is true only when
                            // ColorBlockFocus equals 4.
                            if (Panel_GK50LP != null)
                            {
                                // The flag is computed the same way as in the graphics-card
                                // branches, but it follows the style argument instead of a part
                                // offset.
                                Panel_GK50LP.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_0B5B", false) == 0)
                        {
                            // Four-argument form with the ColorBlockFocus flag.
                            if (Panel_GK50ELITE != null)
                            {
                                Panel_GK50ELITE.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_0B5C", false) == 0)
                        {
                            // Four-argument form with the ColorBlockFocus flag.
                            if (Panel_GK50LP_TKL != null)
                            {
                                Panel_GK50LP_TKL.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_0B7A", false) == 0)
                        {
                            // Four-argument form with the ColorBlockFocus flag.
                            if (Panel_GK71 != null)
                            {
                                Panel_GK71.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }

                        else if (Operators.CompareString(a, "VID_0D22&PID_0D60", false) == 0 || Operators.CompareString(a, "VID_0D22&PID_0D7A", false) == 0 || Operators.CompareString(a, "VID_0D22&PID_0D7B", false) == 0 || Operators.CompareString(a, "VID_0D22&PID_0D7C", false) == 0 || Operators.CompareString(a, "VID_0D22&PID_0D70", false) == 0)
                        {
                            // Five keys share this panel, which takes the board-style arguments
                            // instead of the MainDevice and Style form used around it.
                            if (Panel_GM != null)
                            {
                                // Uses the select-all flag and the part offset relative to
                                // tempList[0].Index, just like the board panels earlier.
                                Panel_GM.SetStyleEffect(((bool?)CheckBox_SelectAll.SelectAll.IsChecked).Value, CurrentPartIndex - tempList[0].Index, CurrentStyleIndex, ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_0D50", false) == 0)
                        {
                            // Back to the three-argument MainDevice and Style form.
                            if (Panel_GM50 != null)
                            {
                                Panel_GM50.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_0D08", false) == 0)
                        {
                            // Three-argument form; a null field skips the update.
                            if (Panel_GM08 != null)
                            {
                                Panel_GM08.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_CD07", false) == 0)
                        {
                            // Three-argument form; a null field skips the update.
                            if (Panel_DM07 != null)
                            {
                                Panel_DM07.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_0D11", false) == 0)
                        {
                            // This panel's flag comes from a different source from the others.
                            if (Panel_GM11 != null)
                            {
                                // The fourth argument is true only when
                                // ColorPalette2.GridViewSelectIndex equals 7. ColorBlockFocus is
                                // not used here, unlike nearby branches.
                                Panel_GM11.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB, ColorPalette2.GridViewSelectIndex == 7);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_0D30", false) == 0)
                        {
                            // Four-argument form with the ColorBlockFocus flag.
                            if (Panel_GM30 != null)
                            {
                                Panel_GM30.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_0D2E", false) == 0)
                        {
                            // This panel always receives false as its fourth argument.
                            if (Panel_GM20ELITE != null)
                            {
                                // Because false is fixed here, palette focus never changes what
                                // this panel gets.
                                Panel_GM20ELITE.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB, false);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_0D41", false) == 0)
                        {
                            // Four-argument form with the ColorBlockFocus flag.
                            if (Panel_GM41 != null)
                            {
                                Panel_GM41.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_0D4B", false) == 0)
                        {
                            // Four-argument form with the ColorBlockFocus flag; this key is
                            // separate from the one just above.
                            if (Panel_GM41W != null)
                            {
                                Panel_GM41W.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB, ColorPalette.ColorBlockFocus == 4);
                            }
                        }
                        //Memory DRAM
                        else if (Operators.CompareString(a, "HyperX Predator DDR4 RGB", false) == 0)
                        {
                            // Three-argument form; the key is a plain name that must match
                            // exactly, including case.
                            if (Panel_DRAM_Predator != null)
                            {
                                // Passes the raw MainDevice string, which may differ from the key
                                // a if the define list remapped it.
                                Panel_DRAM_Predator.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "HyperX Fury DDR4 RGB", false) == 0)
                        {
                            // Three-argument form; a null field skips the update.
                            if (Panel_DRAM_Fury != null)
                            {
                                Panel_DRAM_Fury.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "Kingston Fury Beast DDR4 RGB", false) == 0)
                        {
                            // Three-argument form; this key is separate from the similar one
                            // above.
                            if (Panel_DRAM_Fury_BEAST != null)
                            {
                                Panel_DRAM_Fury_BEAST.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "Kingston Fury Renegade DDR4 RGB", false) == 0)
                        {
                            // Three-argument form; a null field skips the update.
                            if (Panel_DRAM_Fury_RENEGADE != null)
                            {
                                Panel_DRAM_Fury_RENEGADE.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "GAMER Aurora Vision", false) == 0)
                        {
                            // Three-argument form; a null field skips the update.
                            if (Panel_DRAM_GAMER_Aurora != null)
                            {
                                Panel_DRAM_GAMER_Aurora.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "PATRIOT VIPER RGB", false) == 0)
                        {
                            // Three-argument form; a null field skips the update.
                            if (Panel_DRAM_PATRIOT != null)
                            {
                                Panel_DRAM_PATRIOT.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0D22&PID_2871", false) == 0)
                        {
                            // Three-argument form; a null field skips the update.
                            if (Panel_GH != null)
                            {
                                Panel_GH.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_0750", false) == 0)
                        {
                            // Three-argument form; a null field skips the update.
                            if (Panel_GH50 != null)
                            {
                                Panel_GH50.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_1FC9&PID_000B", false) == 0)
                        {
                            // Three-argument form; a null field skips the update.
                            if (Panel_FrozrXL != null)
                            {
                                Panel_FrozrXL.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_0537", false) == 0)
                        {
                            // Three-argument form; a null field skips the update.
                            if (Panel_TORX_Fan != null)
                            {
                                Panel_TORX_Fan.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_0DB0&PID_48D1", false) == 0)
                        {
                            // Three-argument form; a null field skips the update.
                            if (Panel_CPUCooler != null)
                            {
                                Panel_CPUCooler.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_1038&PID_1126", false) == 0)
                        {
                            // This key drives a back and a front panel, each with the
                            // three-argument call.
                            if (Panel_MPG27CQ_Back != null)
                            {
                                // Back half, updated before the front.
                                Panel_MPG27CQ_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Front half, checked separately so it updates even when the back
                            // panel is null.
                            if (Panel_MPG27CQ_Front != null)
                            {
                                Panel_MPG27CQ_Front.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_1038&PID_1128", false) == 0)
                        {
                            // This pair always receives false as a fourth argument.
                            if (Panel_MPG34_Back != null)
                            {
                                // Fixed false, so palette focus has no effect on this panel.
                                Panel_MPG34_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB, false);
                            }
                            // Front half of the pair, also given a fixed false.
                            if (Panel_MPG34_Front != null)
                            {
                                Panel_MPG34_Front.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB, false);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_1038&PID_1136", false) == 0)
                        {
                            // This pair also receives a fixed false on both halves.
                            if (Panel_MEG38_Back != null)
                            {
                                // Back half, checked separately from the front.
                                Panel_MEG38_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB, false);
                            }
                            // Front half, given the same arguments as the back.
                            if (Panel_MEG38_Front != null)
                            {
                                Panel_MEG38_Front.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB, false);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_1462&PID_3FA4", false) == 0)
                        {
                            // One key fans out to seventeen back panels. Each is null-checked on
                            // its own, so every panel field that is set is updated, in the order
                            // listed.
                            if (Panel_MAG27CQ_Back != null)
                            {
                                // Three-argument call; the same style and colour go to every panel
                                // in this branch.
                                Panel_MAG27CQ_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Updated with the same arguments whether or not the panel above
                            // existed.
                            if (Panel_MAG32_Back != null)
                            {
                                // Each call in this branch reads the checkbox-free three-argument
                                // values again. All panels see identical inputs.
                                Panel_MAG32_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Independent null check, like every panel in this branch.
                            if (Panel_NXG25_Back != null)
                            {
                                // Same three-argument call as the other back panels for this key.
                                Panel_NXG25_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Independent null check; a missing panel here does not stop the ones
                            // after it.
                            if (Panel_NXG253_Back != null)
                            {
                                // Same three-argument call as the other back panels for this key.
                                Panel_NXG253_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Independent null check, like every panel in this branch.
                            if (Panel_MAG272R_Back != null)
                            {
                                // Same three-argument call as the other back panels for this key.
                                Panel_MAG272R_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Independent null check, like every panel in this branch.
                            if (Panel_MAG272CR_Back != null)
                            {
                                // Same three-argument call as the other back panels for this key.
                                Panel_MAG272CR_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Independent null check, like every panel in this branch.
                            if (Panel_Creator32_Back != null)
                            {
                                // Same three-argument call as the other back panels for this key.
                                Panel_Creator32_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Independent null check, like every panel in this branch.
                            if (Panel_MAG271R_Back != null)
                            {
                                // Same three-argument call as the other back panels for this key.
                                Panel_MAG271R_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Independent null check, like every panel in this branch.
                            if (Panel_MAG301CR_Back != null)
                            {
                                // Same three-argument call as the other back panels for this key.
                                Panel_MAG301CR_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Independent null check, like every panel in this branch.
                            if (Panel_MAG251RX_Back != null)
                            {
                                // Same three-argument call as the other back panels for this key.
                                Panel_MAG251RX_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Independent null check, like every panel in this branch.
                            if (Panel_MAG270CR_Back != null)
                            {
                                // Same three-argument call as the other back panels for this key.
                                Panel_MAG270CR_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Independent null check, like every panel in this branch.
                            if (Panel_MAG271VCR_Back != null)
                            {
                                // Same three-argument call as the other back panels for this key.
                                Panel_MAG271VCR_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Independent null check, like every panel in this branch.
                            if (Panel_MPG343CQR_Back != null)
                            {
                                // Same three-argument call as the other back panels for this key.
                                Panel_MPG343CQR_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Independent null check, like every panel in this branch.
                            if (Panel_MPG321QRF_Back != null)
                            {
                                // Same three-argument call as the other back panels for this key.
                                Panel_MPG321QRF_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Independent null check, like every panel in this branch.
                            if (Panel_MAG275R_Back != null)
                            {
                                // Same three-argument call as the other back panels for this key.
                                Panel_MAG275R_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Independent null check, like every panel in this branch.
                            if (Panel_AG321CR_Back != null)
                            {
                                // Same three-argument call as the other back panels for this key.
                                Panel_AG321CR_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                            // Last of the seventeen back panels for this key.
                            if (Panel_MPG273CQR_Back != null)
                            {
                                // Once this call finishes, the chain ends and no other branch runs
                                // for this key.
                                Panel_MPG273CQR_Back.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB);
                            }
                        }
                        else if (Operators.CompareString(a, "VID_1462&PID_905D", false) == 0)
                        {
                            // The last branch in the chain. A key that reaches past it matches
                            // nothing, and the method returns without updating any panel.
                            if (Panel_905D != null)
                            {
                                // This panel receives a fixed false as its fourth argument, so
                                // palette focus never reaches it.
                                Panel_905D.SetStyleEffect(tempList[0].MainDevice, tempList[0].Style[CurrentStyleIndex], ColorPalette.GetCurrentRGB, false);
                            }
                        }


                    
                }
            }
        }
    }
}
