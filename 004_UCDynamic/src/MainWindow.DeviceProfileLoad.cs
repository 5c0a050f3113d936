/*
 * Restores one saved lighting profile, numbered CurrentProfileIndex, from a .cfg INI file into the
 * form's fields, the shared part list and the on-screen controls. When AllSync is checked it reads
 * All_<n>.cfg and rebuilds several things: the palette blocks and current colour, the per-effect
 * lists of part positions with their colours, the style index and which stack buttons are ticked
 * for sync. It then restarts the all-sync worker. Otherwise the first tempList entry picks
 * SLI_<n>.cfg or <MainDevice>_<n>.cfg. Per-part settings are then written into
 * MainData.List_PartItem according to ItemType, with extra direction, fade-out and custom colour
 * data for particular MainDevice values. All of it runs queued on the UI dispatcher, between
 * setting bRdbProfileLoadFlag and clearing it, and finishes by setting bRdbProfileChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace UC_Dynamic
{
    public partial class MainWindow : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Returns as soon as the work is queued; the profile is applied later on the dispatcher
        /// thread. A caller that reads MainData.List_PartItem or the effect lists right after this
        /// call still sees the old values. AllSync, CurrentProfileIndex and tempList are read when
        /// the delegate runs, not when this method is called.
        /// </summary>
        public void LoadProfile_Device()
        {
            // Captured by the lambda below and assigned there from one of three file names: All_,
            // SLI_ or the first tempList entry's MainDevice, each followed by an underscore,
            // CurrentProfileIndex and .cfg.
            Class_INI int_INI;
            // Section name rebuilt for each part in the single-device path. Its form depends on
            // ItemType: MainDevice_Index for M parts, MainDevice_N with N taken from
            // ExtendParameter1 for V parts, the literal SLI for S01 parts and the bare MainDevice
            // for T parts.
            string main_section = "";
            // Suffix appended to every key read in the SV loop; it stays empty unless the part has
            // exactly one DeviceName entry.
            string slave_key = "";
            // The try surrounds only the queuing call. The delegate runs later on the dispatcher,
            // so an exception thrown inside it surfaces there and is not handled by the catch at
            // the end of this method.
            try
            {
                // BeginInvoke queues the delegate on the application's dispatcher without waiting.
                // This keeps every control access below (combo boxes, check boxes, palettes,
                // sliders) on the UI thread, whichever thread called this method.
                System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                {
                    // Set before any value is read, so handlers triggered by the control
                    // assignments below can tell the changes come from a profile load. It is
                    // cleared at the end of the delegate, which the early returns for a missing
                    // file do not reach.
                    bRdbProfileLoadFlag = true;

                    // IsChecked is a nullable bool, and .Value throws InvalidOperationException
                    // while the checkbox is in its indeterminate state. True selects the shared
                    // all-device file; false moves to the single-device path driven by tempList.
                    if (AllSync.IsChecked.Value)
                    {
                        // Example: with CurrentProfileIndex 2 the file tested is MainData.DirPath
                        // plus All_2.cfg. The existence test uses the full path, while Class_INI
                        // is handed only the file name.
                        if (!File.Exists(MainData.DirPath + "All_" + CurrentProfileIndex + ".cfg"))
                        {
                            // Returning exits only the lambda. Nothing in the profile is applied,
                            // and bRdbProfileLoadFlag keeps the value true set above.
                            return;
                        }
                        // Every section read in this branch comes from this one All_<n>.cfg file.
                        int_INI = new Class_INI("All_" + CurrentProfileIndex + ".cfg");

                        // Four RGB triplets, one per palette block. Row i comes from keys
                        // Block{i}_R, Block{i}_G and Block{i}_B in section ColorPalette.
                        byte[][] InitList = new byte[4][];
                        string section;
                        string Key;
                        // These three temporaries are reused, first for each block colour and
                        // afterwards for the current colour.
                        byte tempR;
                        byte tempG;
                        byte tempB;

                        for (int i = 0; i < 4; i++)
                        {
                            section = "ColorPalette";
                            // Reset on each pass so that a missing component key gives 0 for this
                            // block rather than the previous block's value.
                            tempR = 0;
                            tempG = 0;
                            tempB = 0;
                            Key = "Block" + i + "_R";
                            // Each key is read twice: the first read, with an empty default, tests
                            // whether the key is present, and the second converts it.
                            // Convert.ToByte accepts 0 to 255. A value such as 256 throws
                            // OverflowException and text such as abc throws FormatException, which
                            // ends the delegate before anything later is applied.
                            if (int_INI.IniReadValue(section, Key, "") != "")
                            {
                                tempR = Convert.ToByte(int_INI.IniReadValue(section, Key, "0"));
                            }
                            // Green follows the same presence-then-convert pattern under key
                            // Block{i}_G.
                            Key = "Block" + i + "_G";
                            if (int_INI.IniReadValue(section, Key, "") != "")
                            {
                                tempG = Convert.ToByte(int_INI.IniReadValue(section, Key, "0"));
                            }
                            // Blue follows the same pattern under key Block{i}_B.
                            Key = "Block" + i + "_B";
                            if (int_INI.IniReadValue(section, Key, "") != "")
                            {
                                tempB = Convert.ToByte(int_INI.IniReadValue(section, Key, "0"));
                            }

                            // Example: Block1_R=0, Block1_G=128 and no Block1_B key give
                            // InitList[1] = {0, 128, 0}.
                            InitList[i] = new byte[3] { tempR, tempG, tempB };
                        }
                        // This red starting value is replaced as a whole further down. If none of
                        // the Current_ keys exist, the current colour becomes {0, 0, 0}, not
                        // {0xff, 0, 0}.
                        byte[] current_value = new byte[3] { 0xff, 0x00, 0x00 };
                        tempR = 0;
                        tempG = 0;
                        tempB = 0;
                        section = "ColorPalette";
                        // The current-colour keys share the ColorPalette section with the block
                        // keys and use the same rule: a missing key gives 0.
                        Key = "Current_R";
                        if (int_INI.IniReadValue(section, Key, "") != "")
                        {
                            tempR = Convert.ToByte(int_INI.IniReadValue(section, Key, "0"));
                        }
                        Key = "Current_G";
                        if (int_INI.IniReadValue(section, Key, "") != "")
                        {
                            tempG = Convert.ToByte(int_INI.IniReadValue(section, Key, "0"));
                        }
                        Key = "Current_B";
                        if (int_INI.IniReadValue(section, Key, "") != "")
                        {
                            tempB = Convert.ToByte(int_INI.IniReadValue(section, Key, "0"));
                        }
                        current_value = new byte[3] { tempR, tempG, tempB };
                        // Both palette controls receive the same InitList and current_value array
                        // objects.
                        ColorPalette.InitBlockColor(InitList, current_value);
                        ColorPalette1562.InitBlockColor(InitList, current_value);
                        // Only ColorPalette gets this call; ColorPalette1562 keeps whatever
                        // selection state it already had.
                        ColorPalette.SetSelectionEnable(4, false);
                        string section_1;
                        string listString;

                        // Each effect section holds a ListString of comma-separated part tokens.
                        // Each token resolves to a position in MainData.List_PartItem, which goes
                        // into the matching list_ field. The sections are read in this order: Off,
                        // NoAnimation, Breathing, Flashing, Marquee, Rainbow, ColorShift, Lapped,
                        // Sequence, Music, CPUTemp.
                        section_1 = "list_Off";
                        listString = "";
                        // ListString is read twice, once to test that it is non-empty and once to
                        // keep it; both reads use an empty default.
                        if (int_INI.IniReadValue(section_1, "ListString", "") != "")
                        {
                            listString = int_INI.IniReadValue(section_1, "ListString", "");
                        }
                        // Cleared whether or not the section exists. A profile without list_Off
                        // therefore leaves the list empty rather than keeping the previous
                        // profile's members.
                        list_Off.Clear();
                        if (listString != "")
                        {
                            list_Off.Clear();
                            // Split on commas with no trimming, so a token with a leading space
                            // will not equal any MainDevice string. Example: the string
                            // VID_1|3,SLI,DevB yields three tokens, one handled by each of the
                            // three branches below.
                            string[] items = listString.Split(',');
                            // index is set back to -1 for every token, so a failed match never
                            // reuses the previous token's position.
                            int index = -1;
                            for (int i = 0; i < items.Length; i++)
                            {
                                index = -1;
                                // A token containing a pipe pairs a device name with a number. How
                                // the number is matched depends on whether the name contains VID.
                                if (items[i].IndexOf("|") > -1)
                                {
                                    string[] item_temp = items[i].Split('|');
                                    // For names containing VID, the number is compared as text
                                    // with the part's Index property. Example: VID_1|3 matches the
                                    // first part whose MainDevice is VID_1 and whose Index is 3.
                                    if (item_temp[0].IndexOf("VID") > -1)
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && x.Index.ToString() == item_temp[1]);
                                    }
                                    else
                                    {
                                        // Otherwise the number is compared with element 1 of
                                        // ExtendParameter1 cast to List<int>. Because &&
                                        // short-circuits, the cast runs only for parts whose
                                        // MainDevice already matches. For those parts, a value
                                        // that is not a List<int> throws InvalidCastException, and
                                        // a list shorter than two throws
                                        // ArgumentOutOfRangeException.
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && ((List<int>)x.ExtendParameter1)[1].ToString() == item_temp[1]);
                                    }
                                }
                                else if (items[i] == "SLI")
                                {
                                    // The bare token SLI stands for the first part with ItemType
                                    // S01; any further S01 parts are not added through this token.
                                    index = MainData.List_PartItem.FindIndex(x => x.ItemType == "S01");
                                }
                                else
                                {
                                    // Any other token is a plain MainDevice name. FindIndex
                                    // returns the first part with that name, so a device with
                                    // several parts contributes only its first.
                                    index = MainData.List_PartItem.FindIndex(x => x.MainDevice == items[i]);
                                }
                                // Tokens that match no part are skipped without error. A token
                                // repeated in the string adds the same position twice, because
                                // nothing removes duplicates.
                                if (index > -1)
                                {
                                    // The stored values are positions in MainData.List_PartItem,
                                    // so they stay meaningful only while that list keeps its
                                    // order.
                                    list_Off.Add(index);
                                }
                            }
                        }
                        // Same token format and lookup as list_Off. This section also carries
                        // ColorR, ColorG and ColorB keys, which are read after the list.
                        section_1 = "list_NoAnimation";
                        listString = "";
                        if (int_INI.IniReadValue(section_1, "ListString", "") != "")
                        {
                            listString = int_INI.IniReadValue(section_1, "ListString", "");
                        }
                        // Cleared before parsing, so an absent or empty ListString leaves this
                        // list empty.
                        list_NoAnimation.Clear();
                        if (listString != "")
                        {
                            // Each effect block declares its own items and index inside its
                            // if-block, so nothing leaks from one list's parsing into the next.
                            string[] items = listString.Split(',');
                            int index = -1;
                            for (int i = 0; i < items.Length; i++)
                            {
                                index = -1;
                                if (items[i].IndexOf("|") > -1)
                                {
                                    string[] item_temp = items[i].Split('|');
                                    if (item_temp[0].IndexOf("VID") > -1)
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && x.Index.ToString() == item_temp[1]);
                                    }
                                    else
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && ((List<int>)x.ExtendParameter1)[1].ToString() == item_temp[1]);
                                    }
                                }
                                else if (items[i] == "SLI")
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.ItemType == "S01");
                                }
                                else
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.MainDevice == items[i]);
                                }
                                if (index > -1)
                                {
                                    list_NoAnimation.Add(index);
                                }
                            }
                        }
                        // The colour keys overwrite NoAnimation_R, _G and _B only when present; a
                        // missing key keeps the value from the previous load or from initial
                        // state. Because presence is tested first, the 255 and 0 defaults in the
                        // second read never take effect.
                        if (int_INI.IniReadValue(section_1, "ColorR", "") != "")
                        {
                            NoAnimation_R = Convert.ToByte(int_INI.IniReadValue(section_1, "ColorR", "255"));
                        }
                        if (int_INI.IniReadValue(section_1, "ColorG", "") != "")
                        {
                            NoAnimation_G = Convert.ToByte(int_INI.IniReadValue(section_1, "ColorG", "0"));
                        }
                        if (int_INI.IniReadValue(section_1, "ColorB", "") != "")
                        {
                            NoAnimation_B = Convert.ToByte(int_INI.IniReadValue(section_1, "ColorB", "0"));
                        }
                        // list_Breathing uses the same token format and is followed by its own
                        // ColorR, ColorG and ColorB keys in the same section.
                        section_1 = "list_Breathing";
                        listString = "";
                        if (int_INI.IniReadValue(section_1, "ListString", "") != "")
                        {
                            listString = int_INI.IniReadValue(section_1, "ListString", "");
                        }
                        // Cleared before parsing, like the other effect lists.
                        list_Breathing.Clear();
                        if (listString != "")
                        {
                            string[] items = listString.Split(',');
                            int index = -1;
                            for (int i = 0; i < items.Length; i++)
                            {
                                index = -1;
                                if (items[i].IndexOf("|") > -1)
                                {
                                    string[] item_temp = items[i].Split('|');
                                    if (item_temp[0].IndexOf("VID") > -1)
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && x.Index.ToString() == item_temp[1]);
                                    }
                                    else
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && ((List<int>)x.ExtendParameter1)[1].ToString() == item_temp[1]);
                                    }
                                }
                                else if (items[i] == "SLI")
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.ItemType == "S01");
                                }
                                else
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.MainDevice == items[i]);
                                }
                                if (index > -1)
                                {
                                    list_Breathing.Add(index);
                                }
                            }
                        }
                        // Same present-only rule as the other effect colours. A value out of byte
                        // range, such as 300, throws OverflowException and stops the rest of the
                        // load.
                        if (int_INI.IniReadValue(section_1, "ColorR", "") != "")
                        {
                            Breathing_R = Convert.ToByte(int_INI.IniReadValue(section_1, "ColorR", "255"));
                        }
                        if (int_INI.IniReadValue(section_1, "ColorG", "") != "")
                        {
                            Breathing_G = Convert.ToByte(int_INI.IniReadValue(section_1, "ColorG", "0"));
                        }
                        if (int_INI.IniReadValue(section_1, "ColorB", "") != "")
                        {
                            Breathing_B = Convert.ToByte(int_INI.IniReadValue(section_1, "ColorB", "0"));
                        }
                        // list_Flashing uses the same token parsing; its colour keys fill
                        // Flashing_R, _G and _B.
                        section_1 = "list_Flashing";
                        listString = "";
                        if (int_INI.IniReadValue(section_1, "ListString", "") != "")
                        {
                            listString = int_INI.IniReadValue(section_1, "ListString", "");
                        }
                        // Cleared before parsing.
                        list_Flashing.Clear();
                        if (listString != "")
                        {
                            string[] items = listString.Split(',');
                            int index = -1;
                            for (int i = 0; i < items.Length; i++)
                            {
                                index = -1;
                                if (items[i].IndexOf("|") > -1)
                                {
                                    string[] item_temp = items[i].Split('|');
                                    if (item_temp[0].IndexOf("VID") > -1)
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && x.Index.ToString() == item_temp[1]);
                                    }
                                    else
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && ((List<int>)x.ExtendParameter1)[1].ToString() == item_temp[1]);
                                    }
                                }
                                else if (items[i] == "SLI")
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.ItemType == "S01");
                                }
                                else
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.MainDevice == items[i]);
                                }
                                if (index > -1)
                                {
                                    list_Flashing.Add(index);
                                }
                            }
                        }
                        // Each Flashing colour component is replaced only when its key exists in
                        // this section.
                        if (int_INI.IniReadValue(section_1, "ColorR", "") != "")
                        {
                            Flashing_R = Convert.ToByte(int_INI.IniReadValue(section_1, "ColorR", "255"));
                        }
                        if (int_INI.IniReadValue(section_1, "ColorG", "") != "")
                        {
                            Flashing_G = Convert.ToByte(int_INI.IniReadValue(section_1, "ColorG", "0"));
                        }
                        if (int_INI.IniReadValue(section_1, "ColorB", "") != "")
                        {
                            Flashing_B = Convert.ToByte(int_INI.IniReadValue(section_1, "ColorB", "0"));
                        }
                        // list_Marquee uses the same parsing, followed by Marquee colour keys
                        // under the same present-only rule.
                        section_1 = "list_Marquee";
                        listString = "";
                        if (int_INI.IniReadValue(section_1, "ListString", "") != "")
                        {
                            listString = int_INI.IniReadValue(section_1, "ListString", "");
                        }
                        // Cleared before parsing.
                        list_Marquee.Clear();
                        if (listString != "")
                        {
                            string[] items = listString.Split(',');
                            int index = -1;
                            for (int i = 0; i < items.Length; i++)
                            {
                                index = -1;
                                if (items[i].IndexOf("|") > -1)
                                {
                                    string[] item_temp = items[i].Split('|');
                                    if (item_temp[0].IndexOf("VID") > -1)
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && x.Index.ToString() == item_temp[1]);
                                    }
                                    else
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && ((List<int>)x.ExtendParameter1)[1].ToString() == item_temp[1]);
                                    }
                                }
                                else if (items[i] == "SLI")
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.ItemType == "S01");
                                }
                                else
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.MainDevice == items[i]);
                                }
                                if (index > -1)
                                {
                                    list_Marquee.Add(index);
                                }
                            }
                        }
                        // Marquee_R, _G and _B keep their earlier values when these keys are
                        // missing.
                        if (int_INI.IniReadValue(section_1, "ColorR", "") != "")
                        {
                            Marquee_R = Convert.ToByte(int_INI.IniReadValue(section_1, "ColorR", "255"));
                        }
                        if (int_INI.IniReadValue(section_1, "ColorG", "") != "")
                        {
                            Marquee_G = Convert.ToByte(int_INI.IniReadValue(section_1, "ColorG", "0"));
                        }
                        if (int_INI.IniReadValue(section_1, "ColorB", "") != "")
                        {
                            Marquee_B = Convert.ToByte(int_INI.IniReadValue(section_1, "ColorB", "0"));
                        }
                        // list_Rainbow, and after it list_ColorShift, list_Lapped and
                        // list_Sequence, load only their member lists; no colour keys are read for
                        // these four sections.
                        section_1 = "list_Rainbow";
                        listString = "";
                        if (int_INI.IniReadValue(section_1, "ListString", "") != "")
                        {
                            listString = int_INI.IniReadValue(section_1, "ListString", "");
                        }
                        // Cleared before parsing.
                        list_Rainbow.Clear();
                        if (listString != "")
                        {
                            string[] items = listString.Split(',');
                            int index = -1;
                            for (int i = 0; i < items.Length; i++)
                            {
                                index = -1;
                                if (items[i].IndexOf("|") > -1)
                                {
                                    string[] item_temp = items[i].Split('|');
                                    if (item_temp[0].IndexOf("VID") > -1)
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && x.Index.ToString() == item_temp[1]);
                                    }
                                    else
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && ((List<int>)x.ExtendParameter1)[1].ToString() == item_temp[1]);
                                    }
                                }
                                else if (items[i] == "SLI")
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.ItemType == "S01");
                                }
                                else
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.MainDevice == items[i]);
                                }
                                if (index > -1)
                                {
                                    list_Rainbow.Add(index);
                                }
                            }
                        }
                        // ColorShift members are resolved with the same token rules: a VID pair,
                        // another pair, SLI, or a plain device name.
                        section_1 = "list_ColorShift";
                        listString = "";
                        if (int_INI.IniReadValue(section_1, "ListString", "") != "")
                        {
                            listString = int_INI.IniReadValue(section_1, "ListString", "");
                        }
                        // Cleared before parsing.
                        list_ColorShift.Clear();
                        if (listString != "")
                        {
                            string[] items = listString.Split(',');
                            int index = -1;
                            for (int i = 0; i < items.Length; i++)
                            {
                                index = -1;
                                if (items[i].IndexOf("|") > -1)
                                {
                                    string[] item_temp = items[i].Split('|');
                                    if (item_temp[0].IndexOf("VID") > -1)
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && x.Index.ToString() == item_temp[1]);
                                    }
                                    else
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && ((List<int>)x.ExtendParameter1)[1].ToString() == item_temp[1]);
                                    }
                                }
                                else if (items[i] == "SLI")
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.ItemType == "S01");
                                }
                                else
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.MainDevice == items[i]);
                                }
                                if (index > -1)
                                {
                                    list_ColorShift.Add(index);
                                }
                            }
                        }
                        // Lapped members only; no colour keys.
                        section_1 = "list_Lapped";
                        listString = "";
                        if (int_INI.IniReadValue(section_1, "ListString", "") != "")
                        {
                            listString = int_INI.IniReadValue(section_1, "ListString", "");
                        }
                        // Cleared before parsing.
                        list_Lapped.Clear();
                        if (listString != "")
                        {
                            string[] items = listString.Split(',');
                            int index = -1;
                            for (int i = 0; i < items.Length; i++)
                            {
                                index = -1;
                                if (items[i].IndexOf("|") > -1)
                                {
                                    string[] item_temp = items[i].Split('|');
                                    if (item_temp[0].IndexOf("VID") > -1)
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && x.Index.ToString() == item_temp[1]);
                                    }
                                    else
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && ((List<int>)x.ExtendParameter1)[1].ToString() == item_temp[1]);
                                    }
                                }
                                else if (items[i] == "SLI")
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.ItemType == "S01");
                                }
                                else
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.MainDevice == items[i]);
                                }
                                if (index > -1)
                                {
                                    list_Lapped.Add(index);
                                }
                            }
                        }
                        // Sequence members only; no colour keys.
                        section_1 = "list_Sequence";
                        listString = "";
                        if (int_INI.IniReadValue(section_1, "ListString", "") != "")
                        {
                            listString = int_INI.IniReadValue(section_1, "ListString", "");
                        }
                        // Cleared before parsing.
                        list_Sequence.Clear();
                        if (listString != "")
                        {
                            string[] items = listString.Split(',');
                            int index = -1;
                            for (int i = 0; i < items.Length; i++)
                            {
                                index = -1;
                                if (items[i].IndexOf("|") > -1)
                                {
                                    string[] item_temp = items[i].Split('|');
                                    if (item_temp[0].IndexOf("VID") > -1)
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && x.Index.ToString() == item_temp[1]);
                                    }
                                    else
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && ((List<int>)x.ExtendParameter1)[1].ToString() == item_temp[1]);
                                    }
                                }
                                else if (items[i] == "SLI")
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.ItemType == "S01");
                                }
                                else
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.MainDevice == items[i]);
                                }
                                if (index > -1)
                                {
                                    list_Sequence.Add(index);
                                }
                            }
                        }
                        // list_Music uses the same parsing, with colour keys into Music_R, _G and
                        // _B.
                        section_1 = "list_Music";
                        listString = "";
                        if (int_INI.IniReadValue(section_1, "ListString", "") != "")
                        {
                            listString = int_INI.IniReadValue(section_1, "ListString", "");
                        }
                        // Cleared before parsing.
                        list_Music.Clear();
                        if (listString != "")
                        {
                            string[] items = listString.Split(',');
                            int index = -1;
                            for (int i = 0; i < items.Length; i++)
                            {
                                index = -1;
                                if (items[i].IndexOf("|") > -1)
                                {
                                    string[] item_temp = items[i].Split('|');
                                    if (item_temp[0].IndexOf("VID") > -1)
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && x.Index.ToString() == item_temp[1]);
                                    }
                                    else
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && ((List<int>)x.ExtendParameter1)[1].ToString() == item_temp[1]);
                                    }
                                }
                                else if (items[i] == "SLI")
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.ItemType == "S01");
                                }
                                else
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.MainDevice == items[i]);
                                }
                                if (index > -1)
                                {
                                    list_Music.Add(index);
                                }
                            }
                        }
                        // Music colour components are present-only, as for the other effects.
                        if (int_INI.IniReadValue(section_1, "ColorR", "") != "")
                        {
                            Music_R = Convert.ToByte(int_INI.IniReadValue(section_1, "ColorR", "255"));
                        }
                        if (int_INI.IniReadValue(section_1, "ColorG", "") != "")
                        {
                            Music_G = Convert.ToByte(int_INI.IniReadValue(section_1, "ColorG", "0"));
                        }
                        if (int_INI.IniReadValue(section_1, "ColorB", "") != "")
                        {
                            Music_B = Convert.ToByte(int_INI.IniReadValue(section_1, "ColorB", "0"));
                        }
                        // list_CPUTemp is the last effect list; only its members are read, and no
                        // colour keys.
                        section_1 = "list_CPUTemp";
                        listString = "";
                        if (int_INI.IniReadValue(section_1, "ListString", "") != "")
                        {
                            listString = int_INI.IniReadValue(section_1, "ListString", "");
                        }
                        // Cleared before parsing.
                        list_CPUTemp.Clear();
                        if (listString != "")
                        {
                            string[] items = listString.Split(',');
                            int index = -1;
                            for (int i = 0; i < items.Length; i++)
                            {
                                index = -1;
                                if (items[i].IndexOf("|") > -1)
                                {
                                    string[] item_temp = items[i].Split('|');
                                    if (item_temp[0].IndexOf("VID") > -1)
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && x.Index.ToString() == item_temp[1]);
                                    }
                                    else
                                    {
                                        index = MainData.List_PartItem.FindIndex(x => x.MainDevice == item_temp[0] && ((List<int>)x.ExtendParameter1)[1].ToString() == item_temp[1]);
                                    }
                                }
                                else if (items[i] == "SLI")
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.ItemType == "S01");
                                }
                                else
                                {
                                    index = MainData.List_PartItem.FindIndex(x => x.MainDevice == items[i]);
                                }
                                if (index > -1)
                                {
                                    list_CPUTemp.Add(index);
                                }
                            }
                        }
                        // A missing key keeps the current CurrentStyleIndex, so the default 1 in
                        // the second read is never used. Non-numeric text makes Convert.ToInt32
                        // throw FormatException.
                        if (int_INI.IniReadValue("AllSyncStyleIndex", "CurrentStyleIndex", "") != "")
                        {
                            CurrentStyleIndex = Convert.ToInt32(int_INI.IniReadValue("AllSyncStyleIndex", "CurrentStyleIndex", "1"));
                        }
                        // Assigning SelectedIndex raises the combo's SelectionChanged event when
                        // the value differs. Any handler runs synchronously here, while
                        // bRdbProfileLoadFlag is still true.
                        ComboBox_Style.SelectedIndex = CurrentStyleIndex;
                        // Style indexes below 5 disable both palette controls. At 5 or above this
                        // code does not set IsEnabled back to true; the controls keep their prior
                        // state.
                        if (CurrentStyleIndex < 5)
                        {
                            ColorPalette.IsEnabled = false;
                            ColorPalette1562.IsEnabled = false;
                        }

                        // CurrentSyncList is a comma-separated list of name|number pairs that
                        // selects which stack buttons get their SyncCheck ticked.
                        string SyncListString = "";
                        SyncListString = int_INI.IniReadValue("SyncList", "CurrentSyncList", "");
                        // An empty or missing list leaves every SyncCheck as it was; only a
                        // non-empty list first clears them all.
                        if (SyncListString != "")
                        {
                            // Null slots in StackButtonArray are skipped here and in the matching
                            // loop below.
                            for (int i = 0; i < StackButtonArray.Length; i++)
                            {
                                if (StackButtonArray[i] != null)
                                {
                                    StackButtonArray[i].SyncCheck.IsChecked = false;
                                }
                            }
                            // Every saved pair is compared with every button, so the work is pairs
                            // times buttons. One pair can tick several buttons if their tags share
                            // the first two fields.
                            string[] syncs = SyncListString.Split(',');
                            for (int i = 0; i < syncs.Length; i++)
                            {
                                for (int j = 0; j < StackButtonArray.Length; j++)
                                {
                                    if (StackButtonArray[j] != null)
                                    {
                                        // Only the first two pipe-separated fields of the button's
                                        // Tag take part in the match. Example: Tag DevA|2|x
                                        // matches the saved entry DevA|2. A Tag without a pipe
                                        // makes button_tag[1] throw IndexOutOfRangeException.
                                        string[] button_tag = StackButtonArray[j].stack_button.Tag.ToString().Split('|');
                                        if (syncs[i] == button_tag[0] + "|" + button_tag[1])
                                        {
                                            StackButtonArray[j].SyncCheck.IsChecked = true;
                                        }
                                    }
                                }
                            }
                        }

                        // The worker is stopped and then started after every list, colour and
                        // style above has been replaced, so it restarts with the newly loaded
                        // state.
                        StopAllSyncThread();
                        StartAllSyncThread();
                    }
                    else if (tempList.Count > 0)
                    {
                        // Single-device path; only tempList[0] chooses the file. An S01 part reads
                        // SLI_<n>.cfg; any other part reads <MainDevice>_<n>.cfg, for example
                        // DevA_3.cfg when CurrentProfileIndex is 3. Nothing runs when tempList is
                        // empty.
                        if (tempList[0].ItemType == "S01")
                        {
                            // As in the all-sync branch, a missing file returns from the delegate
                            // with nothing applied.
                            if (!File.Exists(MainData.DirPath + "SLI_" + CurrentProfileIndex + ".cfg"))
                            {
                                return;
                            }
                            int_INI = new Class_INI("SLI_" + CurrentProfileIndex + ".cfg");
                        }
                        else
                        {
                            if (!File.Exists(MainData.DirPath + tempList[0].MainDevice + "_" + CurrentProfileIndex + ".cfg"))
                            {
                                return;
                            }
                            // The MainDevice of the first tempList entry names the file, even when
                            // tempList holds several parts.
                            int_INI = new Class_INI(tempList[0].MainDevice + "_" + CurrentProfileIndex + ".cfg");
                        }

                        // The branch is chosen from the ItemType of
                        // List_PartItem[tempList[0].Index], not tempList[0].ItemType. Substrings
                        // are tested in the order M, V, S01, T, so an ItemType containing M takes
                        // the first branch even if it also contains another of these letters.
                        if (MainData.List_PartItem[tempList[0].Index].ItemType.IndexOf("M") > -1)
                        {
                            // Every part whose ItemType contains M is loaded, not only the
                            // selected one, each from its own section MainDevice_Index (for
                            // example DevA_0, DevA_1).
                            for (int i = 0; i < MainData.List_PartItem.Count; i++)
                            {
                                if (MainData.List_PartItem[i].ItemType.IndexOf("M") > -1)
                                {
                                    main_section = MainData.List_PartItem[i].MainDevice + "_" + MainData.List_PartItem[i].Index;
                                    // The comparison with True is exact and case-sensitive, so
                                    // true in lower case gives false, and a missing key gives
                                    // true. The same eight keys and defaults (style 1, colour
                                    // 255,0,0, RGBMode false, speed 0, brightness 0) repeat in
                                    // every branch below.
                                    MainData.List_PartItem[i].LEDEffect = int_INI.IniReadValue(main_section, "LEDEffect", "True") == "True";
                                    MainData.List_PartItem[i].StyleSelectIndex = Convert.ToInt32(int_INI.IniReadValue(main_section, "StyleSelectIndex", "1"));
                                    // Colour values must fit a byte; for example 256 throws
                                    // OverflowException and stops the remaining parts from
                                    // loading.
                                    MainData.List_PartItem[i].RGBValue[0] = Convert.ToByte(int_INI.IniReadValue(main_section, "ColorR", "255"));
                                    MainData.List_PartItem[i].RGBValue[1] = Convert.ToByte(int_INI.IniReadValue(main_section, "ColorG", "0"));
                                    MainData.List_PartItem[i].RGBValue[2] = Convert.ToByte(int_INI.IniReadValue(main_section, "ColorB", "0"));
                                    MainData.List_PartItem[i].RGBMode = int_INI.IniReadValue(main_section, "RGBMode", "False") == "True";
                                    // Only element 1 of Speed and Brightness is written; other
                                    // elements keep their values.
                                    MainData.List_PartItem[i].Speed[1] = Convert.ToInt32(int_INI.IniReadValue(main_section, "Speed", "0"));
                                    MainData.List_PartItem[i].Brightness[1] = Convert.ToInt32(int_INI.IniReadValue(main_section, "Brightness", "0"));
                                }
                            }
                            // The raw string goes into the text box with no numeric check, and a
                            // missing key shows 100. This key is read only for M parts.
                            tbxCycleNumber.Text = int_INI.IniReadValue("CycleNumber", "CycleNumber", "100");
                        }
                        else if (MainData.List_PartItem[tempList[0].Index].ItemType.IndexOf("V") > -1)
                        {
                            // V0 parts load just the selected part, from section MainDevice_N,
                            // where N is element 1 of its ExtendParameter1 list.
                            if (tempList[0].ItemType.IndexOf("V0") > -1)
                            {
                                // The cast requires ExtendParameter1 to be a List<int> with at
                                // least two elements.
                                main_section = MainData.List_PartItem[tempList[0].Index].MainDevice + "_" + ((List<int>)MainData.List_PartItem[tempList[0].Index].ExtendParameter1)[1];
                                MainData.List_PartItem[tempList[0].Index].LEDEffect = int_INI.IniReadValue(main_section, "LEDEffect", "True") == "True";
                                MainData.List_PartItem[tempList[0].Index].StyleSelectIndex = Convert.ToInt32(int_INI.IniReadValue(main_section, "StyleSelectIndex", "1"));
                                MainData.List_PartItem[tempList[0].Index].RGBValue[0] = Convert.ToByte(int_INI.IniReadValue(main_section, "ColorR", "255"));
                                MainData.List_PartItem[tempList[0].Index].RGBValue[1] = Convert.ToByte(int_INI.IniReadValue(main_section, "ColorG", "0"));
                                MainData.List_PartItem[tempList[0].Index].RGBValue[2] = Convert.ToByte(int_INI.IniReadValue(main_section, "ColorB", "0"));
                                MainData.List_PartItem[tempList[0].Index].RGBMode = int_INI.IniReadValue(main_section, "RGBMode", "False") == "True";
                                MainData.List_PartItem[tempList[0].Index].Speed[1] = Convert.ToInt32(int_INI.IniReadValue(main_section, "Speed", "0"));
                                MainData.List_PartItem[tempList[0].Index].Brightness[1] = Convert.ToInt32(int_INI.IniReadValue(main_section, "Brightness", "0"));
                            }
                            else if (tempList[0].ItemType.IndexOf("SV") > -1)
                            {
                                // SV parts load a run of consecutive List_PartItem entries,
                                // starting one before the selected part's Index. Example: Index 5
                                // with tempList.Count 2 gives three passes over entries 4, 5 and
                                // 6. The run needs Index to be at least 1 and those neighbours to
                                // exist; otherwise the list indexer throws
                                // ArgumentOutOfRangeException.
                                int index = tempList[0].Index - 1;
                                for (int i = 0; i < tempList.Count + 1; i++)
                                {
                                    main_section = MainData.List_PartItem[index].MainDevice + "_" + ((List<int>)MainData.List_PartItem[index].ExtendParameter1)[1];
                                    // With exactly one DeviceName, its text becomes a suffix on
                                    // every key: a single name X reads LEDEffectX, ColorRX and so
                                    // on. With none or several names, the plain keys are read, so
                                    // such parts in the same section share one set of values.
                                    if (MainData.List_PartItem[index].DeviceName.Count == 1)
                                    {
                                        slave_key = MainData.List_PartItem[index].DeviceName[0].ToString();
                                    }
                                    else
                                    {
                                        slave_key = "";
                                    }
                                    // Each key here is the base name plus slave_key, read from the
                                    // section of the part currently being visited, not from the
                                    // selected part's section.
                                    MainData.List_PartItem[index].LEDEffect = int_INI.IniReadValue(main_section, "LEDEffect" + slave_key, "True") == "True";
                                    MainData.List_PartItem[index].StyleSelectIndex = Convert.ToInt32(int_INI.IniReadValue(main_section, "StyleSelectIndex" + slave_key, "1"));
                                    MainData.List_PartItem[index].RGBValue[0] = Convert.ToByte(int_INI.IniReadValue(main_section, "ColorR" + slave_key, "255"));
                                    MainData.List_PartItem[index].RGBValue[1] = Convert.ToByte(int_INI.IniReadValue(main_section, "ColorG" + slave_key, "0"));
                                    MainData.List_PartItem[index].RGBValue[2] = Convert.ToByte(int_INI.IniReadValue(main_section, "ColorB" + slave_key, "0"));
                                    MainData.List_PartItem[index].RGBMode = int_INI.IniReadValue(main_section, "RGBMode" + slave_key, "False") == "True";
                                    MainData.List_PartItem[index].Speed[1] = Convert.ToInt32(int_INI.IniReadValue(main_section, "Speed" + slave_key, "0"));
                                    MainData.List_PartItem[index].Brightness[1] = Convert.ToInt32(int_INI.IniReadValue(main_section, "Brightness" + slave_key, "0"));
                                    // Moves to the next neighbouring entry; in this loop tempList
                                    // supplies only its count.
                                    index++;
                                }
                            }
                        }
                        else if (MainData.List_PartItem[tempList[0].Index].ItemType.IndexOf("S01") > -1)
                        {
                            // Every S01 part reads the one shared section named SLI, so all of
                            // them end up with identical settings.
                            for (int i = 0; i < MainData.List_PartItem.Count; i++)
                            {
                                if (MainData.List_PartItem[i].ItemType.IndexOf("S01") > -1)
                                {
                                    main_section = "SLI";
                                    MainData.List_PartItem[i].LEDEffect = int_INI.IniReadValue(main_section, "LEDEffect", "True") == "True";
                                    MainData.List_PartItem[i].StyleSelectIndex = Convert.ToInt32(int_INI.IniReadValue(main_section, "StyleSelectIndex", "1"));
                                    MainData.List_PartItem[i].RGBValue[0] = Convert.ToByte(int_INI.IniReadValue(main_section, "ColorR", "255"));
                                    MainData.List_PartItem[i].RGBValue[1] = Convert.ToByte(int_INI.IniReadValue(main_section, "ColorG", "0"));
                                    MainData.List_PartItem[i].RGBValue[2] = Convert.ToByte(int_INI.IniReadValue(main_section, "ColorB", "0"));
                                    MainData.List_PartItem[i].RGBMode = int_INI.IniReadValue(main_section, "RGBMode", "False") == "True";
                                    MainData.List_PartItem[i].Speed[1] = Convert.ToInt32(int_INI.IniReadValue(main_section, "Speed", "0"));
                                    MainData.List_PartItem[i].Brightness[1] = Convert.ToInt32(int_INI.IniReadValue(main_section, "Brightness", "0"));
                                }
                            }
                        }
                        else if (MainData.List_PartItem[tempList[0].Index].ItemType.IndexOf("T") > -1)
                        {
                            // T parts use the bare MainDevice as the section name and then receive
                            // extra keys for specific MainDevice values below. Each check is a
                            // separate if, but at most one can match because they compare against
                            // different strings.
                            main_section = MainData.List_PartItem[tempList[0].Index].MainDevice;
                            MainData.List_PartItem[tempList[0].Index].LEDEffect = int_INI.IniReadValue(main_section, "LEDEffect", "True") == "True";
                            MainData.List_PartItem[tempList[0].Index].StyleSelectIndex = Convert.ToInt32(int_INI.IniReadValue(main_section, "StyleSelectIndex", "1"));
                            MainData.List_PartItem[tempList[0].Index].RGBValue[0] = Convert.ToByte(int_INI.IniReadValue(main_section, "ColorR", "255"));
                            MainData.List_PartItem[tempList[0].Index].RGBValue[1] = Convert.ToByte(int_INI.IniReadValue(main_section, "ColorG", "0"));
                            MainData.List_PartItem[tempList[0].Index].RGBValue[2] = Convert.ToByte(int_INI.IniReadValue(main_section, "ColorB", "0"));
                            MainData.List_PartItem[tempList[0].Index].RGBMode = int_INI.IniReadValue(main_section, "RGBMode", "False") == "True";
                            MainData.List_PartItem[tempList[0].Index].Speed[1] = Convert.ToInt32(int_INI.IniReadValue(main_section, "Speed", "0"));
                            MainData.List_PartItem[tempList[0].Index].Brightness[1] = Convert.ToInt32(int_INI.IniReadValue(main_section, "Brightness", "0"));
                            // The Direction key sets cmbDirection by index. The Fadeout key,
                            // defaulting to 1, is passed to Slider_FadeOut.SetFeedBackValue.
                            if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_0DB0&PID_0D50")
                            {
                                cmbDirection.SelectedIndex = Convert.ToInt32(int_INI.IniReadValue(main_section, "GM50 Direction", "0"));
                                Slider_FadeOut.SetFeedBackValue(Convert.ToInt32(int_INI.IniReadValue(main_section, "GM50 Fadeout", "1")));
                            }
                            // This MainDevice value reads only a Direction key here; no fade-out
                            // or custom colours are read.
                            if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_0DB0&PID_0D11")
                            {
                                cmbDirection.SelectedIndex = Convert.ToInt32(int_INI.IniReadValue(main_section, "GM11 Direction", "0"));
                            }
                            // Direction and fade-out first, then a CustomColors list for
                            // Panel_GM30.
                            if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_0DB0&PID_0D30")
                            {
                                cmbDirection.SelectedIndex = Convert.ToInt32(int_INI.IniReadValue(main_section, "GM30 Direction", "0"));
                                Slider_FadeOut.SetFeedBackValue(Convert.ToInt32(int_INI.IniReadValue(main_section, "GM30 Fadeout", "1")));
                                // CustomColors is a comma-separated list of bytes. A missing key
                                // splits into one empty entry, giving a one-element array that the
                                // length test below rejects.
                                string[] items = int_INI.IniReadValue(main_section, "CustomColors", "").Split(',');
                                byte[] iitem = new byte[items.Length];
                                for (int i = 0; i < items.Length; i++)
                                {
                                    try
                                    {
                                        iitem[i] = Convert.ToByte(items[i]);
                                    }
                                    catch
                                    {
                                        // An entry that fails to convert becomes 0, and the
                                        // remaining entries are still parsed.
                                        iitem[i] = 0;
                                    }
                                }
                                // SetPickColor runs only with at least 28 values; shorter lists
                                // leave the panel unchanged.
                                if (iitem.Length > 27)
                                    Panel_GM30.SetPickColor(iitem);
                            }
                            if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_0DB0&PID_0D2E")
                            {
                                // The same direction value is stored in both
                                // Multimedia.GM20E_Direction and cmbDirection, so each holds the
                                // saved setting.
                                Multimedia.GM20E_Direction = Convert.ToInt32(int_INI.IniReadValue(main_section, "GM20ELITE Direction", "0"));
                                cmbDirection.SelectedIndex = Convert.ToInt32(int_INI.IniReadValue(main_section, "GM20ELITE Direction", "0"));
                                // Here an empty CustomColors string skips parsing entirely.
                                string valueS = int_INI.IniReadValue(main_section, "CustomColors", "");
                                if (valueS != "")
                                {
                                    string[] items = valueS.Split(',');
                                    byte[] iitem = new byte[items.Length];
                                    for (int i = 0; i < items.Length; i++)
                                    {
                                        try
                                        {
                                            iitem[i] = Convert.ToByte(items[i]);
                                        }
                                        catch
                                        {
                                            // Unlike the previous block, entries that fail to
                                            // convert become 255 here.
                                            iitem[i] = 255;
                                        }
                                    }
                                    // At least 21 values are needed before
                                    // Panel_GM20ELITE.SetPickColor is called.
                                    if (iitem.Length > 20)
                                        Panel_GM20ELITE.SetPickColor(iitem);
                                }
                            }
                            if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_0DB0&PID_0B5A")
                            {
                                cmbDirection.SelectedIndex = Convert.ToInt32(int_INI.IniReadValue(main_section, "GK50LP Direction", "0"));
                                Slider_FadeOut.SetFeedBackValue(Convert.ToInt32(int_INI.IniReadValue(main_section, "GK50LP Fadeout", "1")));
                                // CUSTCOLOR is a flat comma list, read four values per table row
                                // into columns 1 to 4; column 0 is not touched. Row y takes
                                // items[4y] to items[4y+3]; row 2, for example, takes items 8 to
                                // 11.
                                string[] items = int_INI.IniReadValue(main_section, "GK50LP CUSTCOLOR", "").Split(',');
                                // The try stops at the first missing or invalid value; rows
                                // already written keep their new values and later rows keep their
                                // old ones. A missing key splits into one empty string, which
                                // fails on the first row and leaves the table unchanged.
                                try
                                {
                                    // The row count depends on the static Language setting: 104
                                    // rows (416 values) for US and KR, 105 (420) for EU, 109 (436)
                                    // for JP. Any other Language value reads nothing.
                                    if (Class_GK50LP.Language == Class_GK50LP.EnumLanguage.US || Class_GK50LP.Language == Class_GK50LP.EnumLanguage.KR)
                                    {
                                        for (uint y = 0; y < 104; y++)
                                        {
                                            Class_GK50LP.GK50LP_US[y, 1] = Convert.ToUInt32(items[y * 4]);
                                            Class_GK50LP.GK50LP_US[y, 2] = Convert.ToUInt32(items[y * 4 + 1]);
                                            Class_GK50LP.GK50LP_US[y, 3] = Convert.ToUInt32(items[y * 4 + 2]);
                                            Class_GK50LP.GK50LP_US[y, 4] = Convert.ToUInt32(items[y * 4 + 3]);
                                        }
                                    }
                                    else if (Class_GK50LP.Language == Class_GK50LP.EnumLanguage.EU)
                                    {
                                        // The EU table uses the same four-values-per-row layout
                                        // over 105 rows.
                                        for (uint y = 0; y < 105; y++)
                                        {
                                            Class_GK50LP.GK50LP_EU[y, 1] = Convert.ToUInt32(items[y * 4]);
                                            Class_GK50LP.GK50LP_EU[y, 2] = Convert.ToUInt32(items[y * 4 + 1]);
                                            Class_GK50LP.GK50LP_EU[y, 3] = Convert.ToUInt32(items[y * 4 + 2]);
                                            Class_GK50LP.GK50LP_EU[y, 4] = Convert.ToUInt32(items[y * 4 + 3]);
                                        }
                                    }
                                    else if (Class_GK50LP.Language == Class_GK50LP.EnumLanguage.JP)
                                    {
                                        // The JP table uses the same layout over 109 rows.
                                        for (uint y = 0; y < 109; y++)
                                        {
                                            Class_GK50LP.GK50LP_JP[y, 1] = Convert.ToUInt32(items[y * 4]);
                                            Class_GK50LP.GK50LP_JP[y, 2] = Convert.ToUInt32(items[y * 4 + 1]);
                                            Class_GK50LP.GK50LP_JP[y, 3] = Convert.ToUInt32(items[y * 4 + 2]);
                                            Class_GK50LP.GK50LP_JP[y, 4] = Convert.ToUInt32(items[y * 4 + 3]);
                                        }
                                    }
                                }
                                catch { }
                            }
                            // Same layout and language rule as the previous block, under its own
                            // key prefix. The tables belong to Class_GK50ELITE even though they
                            // are named GK50LP_US, GK50LP_EU and GK50LP_JP.
                            if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_0DB0&PID_0B5B")
                            {
                                cmbDirection.SelectedIndex = Convert.ToInt32(int_INI.IniReadValue(main_section, "GK50ELITE Direction", "0"));
                                Slider_FadeOut.SetFeedBackValue(Convert.ToInt32(int_INI.IniReadValue(main_section, "GK50ELITE Fadeout", "1")));
                                string[] items = int_INI.IniReadValue(main_section, "GK50ELITE CUSTCOLOR", "").Split(',');
                                try
                                {
                                    // Row counts match the previous block: 104 for US and KR, 105
                                    // for EU, 109 for JP.
                                    if (Class_GK50ELITE.Language == Class_GK50ELITE.EnumLanguage.US || Class_GK50ELITE.Language == Class_GK50ELITE.EnumLanguage.KR)
                                    {
                                        for (uint y = 0; y < 104; y++)
                                        {
                                            Class_GK50ELITE.GK50LP_US[y, 1] = Convert.ToUInt32(items[y * 4]);
                                            Class_GK50ELITE.GK50LP_US[y, 2] = Convert.ToUInt32(items[y * 4 + 1]);
                                            Class_GK50ELITE.GK50LP_US[y, 3] = Convert.ToUInt32(items[y * 4 + 2]);
                                            Class_GK50ELITE.GK50LP_US[y, 4] = Convert.ToUInt32(items[y * 4 + 3]);
                                        }
                                    }
                                    else if (Class_GK50ELITE.Language == Class_GK50ELITE.EnumLanguage.EU)
                                    {
                                        for (uint y = 0; y < 105; y++)
                                        {
                                            Class_GK50ELITE.GK50LP_EU[y, 1] = Convert.ToUInt32(items[y * 4]);
                                            Class_GK50ELITE.GK50LP_EU[y, 2] = Convert.ToUInt32(items[y * 4 + 1]);
                                            Class_GK50ELITE.GK50LP_EU[y, 3] = Convert.ToUInt32(items[y * 4 + 2]);
                                            Class_GK50ELITE.GK50LP_EU[y, 4] = Convert.ToUInt32(items[y * 4 + 3]);
                                        }
                                    }
                                    else if (Class_GK50ELITE.Language == Class_GK50ELITE.EnumLanguage.JP)
                                    {
                                        for (uint y = 0; y < 109; y++)
                                        {
                                            Class_GK50ELITE.GK50LP_JP[y, 1] = Convert.ToUInt32(items[y * 4]);
                                            Class_GK50ELITE.GK50LP_JP[y, 2] = Convert.ToUInt32(items[y * 4 + 1]);
                                            Class_GK50ELITE.GK50LP_JP[y, 3] = Convert.ToUInt32(items[y * 4 + 2]);
                                            Class_GK50ELITE.GK50LP_JP[y, 4] = Convert.ToUInt32(items[y * 4 + 3]);
                                        }
                                    }
                                }
                                catch { }
                            }
                            // Same four-values-per-row layout with smaller tables: 87 rows (348
                            // values) for US and KR, 88 (352) for EU, 92 (368) for JP.
                            if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_0DB0&PID_0B5C")
                            {
                                cmbDirection.SelectedIndex = Convert.ToInt32(int_INI.IniReadValue(main_section, "GK50LP_TKL Direction", "0"));
                                Slider_FadeOut.SetFeedBackValue(Convert.ToInt32(int_INI.IniReadValue(main_section, "GK50LP_TKL Fadeout", "1")));
                                string[] items = int_INI.IniReadValue(main_section, "GK50LP_TKL CUSTCOLOR", "").Split(',');
                                try
                                {
                                    if (Class_GK50LP_TKL.Language == Class_GK50LP_TKL.EnumLanguage.US || Class_GK50LP_TKL.Language == Class_GK50LP_TKL.EnumLanguage.KR)
                                    {
                                        for (uint y = 0; y < 87; y++)
                                        {
                                            Class_GK50LP_TKL.GK50LP_TKL_US[y, 1] = Convert.ToUInt32(items[y * 4]);
                                            Class_GK50LP_TKL.GK50LP_TKL_US[y, 2] = Convert.ToUInt32(items[y * 4 + 1]);
                                            Class_GK50LP_TKL.GK50LP_TKL_US[y, 3] = Convert.ToUInt32(items[y * 4 + 2]);
                                            Class_GK50LP_TKL.GK50LP_TKL_US[y, 4] = Convert.ToUInt32(items[y * 4 + 3]);
                                        }
                                    }
                                    else if (Class_GK50LP_TKL.Language == Class_GK50LP_TKL.EnumLanguage.EU)
                                    {
                                        for (uint y = 0; y < 88; y++)
                                        {
                                            Class_GK50LP_TKL.GK50LP_TKL_EU[y, 1] = Convert.ToUInt32(items[y * 4]);
                                            Class_GK50LP_TKL.GK50LP_TKL_EU[y, 2] = Convert.ToUInt32(items[y * 4 + 1]);
                                            Class_GK50LP_TKL.GK50LP_TKL_EU[y, 3] = Convert.ToUInt32(items[y * 4 + 2]);
                                            Class_GK50LP_TKL.GK50LP_TKL_EU[y, 4] = Convert.ToUInt32(items[y * 4 + 3]);
                                        }
                                    }
                                    else if (Class_GK50LP_TKL.Language == Class_GK50LP_TKL.EnumLanguage.JP)
                                    {
                                        for (uint y = 0; y < 92; y++)
                                        {
                                            Class_GK50LP_TKL.GK50LP_TKL_JP[y, 1] = Convert.ToUInt32(items[y * 4]);
                                            Class_GK50LP_TKL.GK50LP_TKL_JP[y, 2] = Convert.ToUInt32(items[y * 4 + 1]);
                                            Class_GK50LP_TKL.GK50LP_TKL_JP[y, 3] = Convert.ToUInt32(items[y * 4 + 2]);
                                            Class_GK50LP_TKL.GK50LP_TKL_JP[y, 4] = Convert.ToUInt32(items[y * 4 + 3]);
                                        }
                                    }
                                }
                                catch { }
                            }
                            // Same layout again for Class_GK71, with 104, 105 and 108 rows,
                            // needing 416, 420 and 432 values.
                            if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_0DB0&PID_0B7A")
                            {
                                cmbDirection.SelectedIndex = Convert.ToInt32(int_INI.IniReadValue(main_section, "GK71 Direction", "0"));
                                Slider_FadeOut.SetFeedBackValue(Convert.ToInt32(int_INI.IniReadValue(main_section, "GK71 Fadeout", "1")));
                                string[] items = int_INI.IniReadValue(main_section, "GK71 CUSTCOLOR", "").Split(',');
                                try
                                {
                                    if (Class_GK71.Language == Class_GK71.EnumLanguage.US || Class_GK71.Language == Class_GK71.EnumLanguage.KR)
                                    {
                                        for (uint y = 0; y < 104; y++)
                                        {
                                            Class_GK71.GK71_US[y, 1] = Convert.ToUInt32(items[y * 4]);
                                            Class_GK71.GK71_US[y, 2] = Convert.ToUInt32(items[y * 4 + 1]);
                                            Class_GK71.GK71_US[y, 3] = Convert.ToUInt32(items[y * 4 + 2]);
                                            Class_GK71.GK71_US[y, 4] = Convert.ToUInt32(items[y * 4 + 3]);
                                        }
                                    }
                                    else if (Class_GK71.Language == Class_GK71.EnumLanguage.EU)
                                    {
                                        for (uint y = 0; y < 105; y++)
                                        {
                                            Class_GK71.GK71_EU[y, 1] = Convert.ToUInt32(items[y * 4]);
                                            Class_GK71.GK71_EU[y, 2] = Convert.ToUInt32(items[y * 4 + 1]);
                                            Class_GK71.GK71_EU[y, 3] = Convert.ToUInt32(items[y * 4 + 2]);
                                            Class_GK71.GK71_EU[y, 4] = Convert.ToUInt32(items[y * 4 + 3]);
                                        }
                                    }
                                    else if (Class_GK71.Language == Class_GK71.EnumLanguage.JP)
                                    {
                                        for (uint y = 0; y < 108; y++)
                                        {
                                            Class_GK71.GK71_JP[y, 1] = Convert.ToUInt32(items[y * 4]);
                                            Class_GK71.GK71_JP[y, 2] = Convert.ToUInt32(items[y * 4 + 1]);
                                            Class_GK71.GK71_JP[y, 3] = Convert.ToUInt32(items[y * 4 + 2]);
                                            Class_GK71.GK71_JP[y, 4] = Convert.ToUInt32(items[y * 4 + 3]);
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        // Runs after the per-part values are in place; skipped when no current
                        // button is set.
                        if (CurrentTbtn != null)
                        {
                            SetSyncState(CurrentTbtn);
                        }

                        // Only M parts restore a saved device selection, from section and key
                        // CurrentDeviceIndex, defaulting to 0.
                        if (MainData.List_PartItem[tempList[0].Index].ItemType.IndexOf("M") > -1)
                        {
                            int CurrentDeviceIndex = Convert.ToInt32(int_INI.IniReadValue("CurrentDeviceIndex", "CurrentDeviceIndex", "0"));
                            // Clamped into 0 to Count-1. Example: with 3 items, a saved 7 becomes
                            // 2 and -4 becomes 0. With no items, the upper clamp yields -1, which
                            // leaves the combo with no selection.
                            if (CurrentDeviceIndex < 0)
                            {
                                CurrentDeviceIndex = 0;
                            }
                            if (CurrentDeviceIndex >= ComboBox_Device.Items.Count)
                            {
                                CurrentDeviceIndex = ComboBox_Device.Items.Count - 1;
                            }
                            // Select-all is switched off and SetAnimationOn called when there is
                            // at most one item or the saved index is not the last one. With 4
                            // items, index 1 takes this path and index 3 does not, leaving the
                            // select-all state untouched.
                            if (ComboBox_Device.Items.Count <= 1 || CurrentDeviceIndex != ComboBox_Device.Items.Count - 1)
                            {
                                CheckBox_SelectAll.SelectAll.IsChecked = false;
                                bSelectAllSwitchChecked = false;
                                SetAnimationOn();
                            }
                            // Set after the select-all decision, so any SelectionChanged handler
                            // for this combo sees the updated bSelectAllSwitchChecked.
                            ComboBox_Device.SelectedIndex = CurrentDeviceIndex;
                            // When the B926 combo is visible, select-all is forced on and that
                            // combo is reset to index 0, overriding the choice just made above.
                            if (ComboBox_Device_B926.Visibility == Visibility.Visible)
                            {
                                CheckBox_SelectAll.SelectAll.IsChecked = true;
                                bSelectAllSwitchChecked = true;
                                SetAnimation();
                                ComboBox_Device_B926.SelectedIndex = 0;
                            }
                        }
                    }
                    // Reached only when no early return or exception occurred. It clears the load
                    // marker and records that a profile has been applied.
                    bRdbProfileLoadFlag = false;
                    bRdbProfileChanged = true;
                }));
            }
            catch { }
        }

    }
}
