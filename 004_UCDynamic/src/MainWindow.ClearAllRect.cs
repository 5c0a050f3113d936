/*
 * Forwards a ClearAllRect call to the one panel field of this partial class that matches the
 * current device. The device value is read from the first element of tempList and turned into a
 * panel key through DataCenter.List_FileUI_Define, a list of comma-separated entries. An entry's
 * second field is matched against the device value, and its first field becomes the key; if no
 * entry matches, the device value itself is used as the key. A switch then maps each key, or a
 * group of keys sharing one panel, to that panel and calls it only when the field is not null.
 * Keys with no case, and the final group of keys, clear nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using CS_CommonAPI;
using System.Management;
using UC_Dynamic.Animation_MB;

namespace UC_Dynamic
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : UserControl
    {

        #region ClearAllRect

        /// <summary>
        /// Translates the device value into a key, then calls ClearAllRect on at most one panel. No
        /// case calls a second panel, so other panels are never touched. Nothing is returned, and
        /// nothing signals whether a panel was actually cleared.
        /// </summary>
        public void ClearAllRect()
        {
            // Precondition: tempList must hold an element at index 0 when this runs. Only that
            // first element decides which panel is cleared; any later elements are ignored.
            string MainDevice = tempList[0].MainDevice;

            // Entries are scanned in list order. Only the first entry whose second field equals
            // the device value is used, so a duplicate second field in a later entry has no
            // effect.
            foreach (string str in DataCenter.List_FileUI_Define)
            {
                // An entry with no comma yields a one-element array, so reading fields[1] below
                // throws IndexOutOfRangeException; every entry must hold at least two fields.
                string[] fields = str.Split(',');
                // The string == comparison is ordinal and case-sensitive, and Split keeps
                // surrounding spaces. An entry such as "A, B" therefore yields " B" and does not
                // match a device value of "B".
                if (fields[1] == MainDevice)
                {
                    // Replaces the device value with the entry's first field, which is the key the
                    // switch tests. Example: with an entry "MS-7C06_1,X" and a device value of
                    // "X", the key becomes "MS-7C06_1", so Panel_7C06_1_X299 is cleared.
                    MainDevice = fields[0];
                    // Stopping here keeps the first match. Without the break, a later entry whose
                    // second field equals the new key could rename it a second time.
                    break;
                }
            }
            // If no entry matched, the untranslated device value reaches this switch, so it must
            // itself equal a case label to clear anything. A key with no case, including a null
            // one, falls through without action because the switch has no default.
            switch (MainDevice)
            {
                // Each of the following blocks reads DataCenter.PlatformInfo into a local, then
                // clears only its own panel. Only the panel field differs from block to block.
                case "MS-7C06_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        // The null check means a panel whose field has not been assigned is
                        // skipped quietly instead of raising NullReferenceException. This pattern
                        // is repeated in every block below.
                        if (Panel_7C06_1_X299 != null) Panel_7C06_1_X299.ClearAllRect();
                        break;
                    }
                case "MS-7C05_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C05_1_X299M != null) Panel_7C05_1_X299M.ClearAllRect();
                        break;
                    }
                // Both of these names share Panel_7B45_2. A new variant that should use the same
                // panel needs only another case label here, not a new block.
                case "Z370 GAMING PRO CARBON":
                case "Z370 GAMING PRO CARBON AC":
                    {
                        if (Panel_7B45_2 != null) Panel_7B45_2.ClearAllRect();
                        break;
                    }
                // All four names share Panel_B926_1. Unlike most blocks, these names and the Z370
                // names above are matched as plain names rather than through a separate key
                // format.
                case "Trident X":             
                case "Trident X Plus":         
                case "Trident A Plus":
                case "Trident X 10":
                    {
                        if (Panel_B926_1 != null) Panel_B926_1.ClearAllRect();
                        break;
                    }
                // The blocks from here on follow the same one-key-to-one-panel pattern. When
                // adding a board, the case label must equal the first field of its
                // List_FileUI_Define entry, or the device value itself, exactly as written.
                case "MS-7B16_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7B16_1_B360 != null) Panel_7B16_1_B360.ClearAllRect();
                        break;
                    }
                case "MS-7B10_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7B10_1_Z390 != null) Panel_7B10_1_Z390.ClearAllRect();
                        break;
                    }
                case "MS-7B12_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7B12_1_Z390 != null) Panel_7B12_1_Z390.ClearAllRect();
                        break;
                    }
                case "MS-7B17_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7B17_1_Z390 != null) Panel_7B17_1_Z390.ClearAllRect();
                        break;
                    }
                case "MS-7B17_2":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7B17_2_Z390 != null) Panel_7B17_2_Z390.ClearAllRect();
                        break;
                    }
                case "MS-7B18_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7B18_1_Z390 != null) Panel_7B18_1_Z390.ClearAllRect();
                        break;
                    }
                case "MS-7B50_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7B50_1_Z390M != null) Panel_7B50_1_Z390M.ClearAllRect();
                        break;
                    }
                case "MS-7C70_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C70_1_Z490 != null) Panel_7C70_1_Z490.ClearAllRect();
                        break;
                    }
                case "MS-7C71_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C71_1_Z490 != null) Panel_7C71_1_Z490.ClearAllRect();
                        break;
                    }
                case "MS-7C73_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C73_1_Z490 != null) Panel_7C73_1_Z490.ClearAllRect();
                        break;
                    }
                case "MS-7C75_2":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C75_2_Z490 != null) Panel_7C75_2_Z490.ClearAllRect();
                        break;
                    }
                case "MS-7C76_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C76_1_Z490M != null) Panel_7C76_1_Z490M.ClearAllRect();
                        break;
                    }
                case "MS-7C79_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C79_1_Z490 != null) Panel_7C79_1_Z490.ClearAllRect();
                        break;
                    }
                case "MS-7C80_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C80_1_Z490 != null) Panel_7C80_1_Z490.ClearAllRect();
                        break;
                    }
                case "MS-7C81_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C81_1_B460 != null) Panel_7C81_1_B460.ClearAllRect();
                        break;
                    }
                // The same pattern continues for this second series of keys. The Panel_ field
                // names are separate members of this partial class, so each one must exist for the
                // file to compile.
                case "MS-7B77_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7B77_1_X470 != null) Panel_7B77_1_X470.ClearAllRect();
                        break;
                    }
                case "MS-7B78_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7B78_1_X470 != null) Panel_7B78_1_X470.ClearAllRect();
                        break;
                    }
                case "MS-7B85_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7B85_1_B450 != null) Panel_7B85_1_B450.ClearAllRect();
                        break;
                    }
                case "MS-7B92_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7B92_1_X399 != null) Panel_7B92_1_X399.ClearAllRect();
                        break;
                    }
                case "MS-7C34_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C34_1_X570 != null) Panel_7C34_1_X570.ClearAllRect();
                        break;
                    }
                case "MS-7C35_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C35_1_X570 != null) Panel_7C35_1_X570.ClearAllRect();
                        break;
                    }
                case "MS-7C36_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C36_1_X570 != null) Panel_7C36_1_X570.ClearAllRect();
                        break;
                    }
                case "MS-7C37_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C37_1_X570 != null) Panel_7C37_1_X570.ClearAllRect();
                        break;
                    }
                case "MS-7C37_2":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C37_2_X570 != null) Panel_7C37_2_X570.ClearAllRect();
                        break;
                    }
                case "MS-7B93_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7B93_1_X570 != null) Panel_7B93_1_X570.ClearAllRect();
                        break;
                    }
                case "MS-7C84_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C84_1_X570 != null) Panel_7C84_1_X570.ClearAllRect();
                        break;
                    }
                case "MS-7C59_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C59_1_X590 != null) Panel_7C59_1_X590.ClearAllRect();
                        break;
                    }
                // The blocks down to the next group keep the one-key-to-one-panel pattern. A key
                // listed twice in a switch is a compile error, so each new key must differ from
                // every existing label.
                case "MS-7C90_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C90_1_B550 != null) Panel_7C90_1_B550.ClearAllRect();
                        break;
                    }
                case "MS-7C91_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C91_1_B550 != null) Panel_7C91_1_B550.ClearAllRect();
                        break;
                    }
                case "MS-7C91_2":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C91_2_B550 != null) Panel_7C91_2_B550.ClearAllRect();
                        break;
                    }
                case "MS-7C56_1":
                    {
                        var platformInfo = DataCenter.PlatformInfo;
                        if (Panel_7C56_1_B550 != null) Panel_7C56_1_B550.ClearAllRect();
                        break;
                    }
                // These eight keys are matched so that they end the switch explicitly, but no
                // panel is called for them. For these keys the method returns with nothing
                // cleared, the same outcome as an unknown key.
                case "10DE1B0636601462":
                case "10DE1B0636611462":
                case "10DE1B0636621462":
                case "10DE1B0636641462":
                case "10DE1B06120F10DE":
                case "10DE1B06360B1462":
                case "10DE1B06360C1462":
                case "10DE1B06360D1462":
                    {
                        // This break is the only statement in the block. To have these keys clear
                        // a panel, that panel's null-checked ClearAllRect call would go here.
                        break;
                    }
            }
        }

        #endregion

    }
}
