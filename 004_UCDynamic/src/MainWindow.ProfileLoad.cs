/*
 * Rebuilds MainWindow's lighting state from an INI profile and then applies it. LoadProfile can
 * restore the four palette block colours, the current colour and the style page. It then stops the
 * all-sync thread and refills eleven lists, list_Off through list_CPUTemp. Each list holds
 * positions in MainData.List_PartItem, resolved from comma-separated device tokens, and some lists
 * also get an RGB colour. It ends with ApplyProfile, which walks list_All to clear LEDEffect on
 * the listed parts and collects their Index values into List_SwitchIndex. ApplyProfile persists
 * that and the all-sync values through MainData when bInited is set, then restarts the sync
 * thread.
 */
namespace UC_Dynamic {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Threading;
    using Microsoft.Win32;

    public partial class MainWindow : UserControl {

        /// <summary>
        /// Reads the profile at filename and makes it the live lighting state. When bProfile is
        /// false, the palette colours and the style index stay as they are, and only the effect
        /// lists and their colours are reloaded. Parts are matched against MainData.List_PartItem,
        /// so that list must already hold the current devices. The positions stored here stay valid
        /// only while that list keeps its order.
        /// </summary>
        public void LoadProfile(string filename, bool bProfile = true) {
            // One reader serves every section below, and this method writes nothing back to the
            // file.
            Class_INI ini = new Class_INI(filename);
            if (bProfile) {
                // A jagged array of four RGB triples, one per palette block, passed unchanged to
                // both palette controls.
                byte[][] Color = new byte[4][];

                // Keys are built as Block0_R through Block3_B under ColorPalette; for example,
                // with i = 2 the red key is Block2_R.
                for (int i = 0; i < 4; i++) {
                    // Channels start at 0, so a block with no keys in the file becomes black
                    // (0,0,0) instead of keeping the palette's previous colour.
                    byte R = 0;
                    byte G = 0;
                    byte B = 0;
                    // The first read uses an empty default and only tests whether the key has a
                    // value; the second read is the one that gets parsed. Convert.ToByte accepts 0
                    // to 255. It throws OverflowException for a value like 256 and FormatException
                    // for non-numeric text, and either one aborts the whole load.
                    if (ini.IniReadValue("ColorPalette", "Block" + i.ToString() + "_R", "") != "") {
                        R = Convert.ToByte(ini.IniReadValue("ColorPalette", "Block" + i.ToString() + "_R", "0"));
                    }

                    if (ini.IniReadValue("ColorPalette", "Block" + i.ToString() + "_G", "") != "") {
                        G = Convert.ToByte(ini.IniReadValue("ColorPalette", "Block" + i.ToString() + "_G", "0"));
                    }

                    if (ini.IniReadValue("ColorPalette", "Block" + i.ToString() + "_B", "") != "") {
                        B = Convert.ToByte(ini.IniReadValue("ColorPalette", "Block" + i.ToString() + "_B", "0"));
                    }

                    // The triple order is R, G, B, and InitBlockColor receives the values in that
                    // order.
                    Color[i] = new byte[] { R, G, B };
                }

                byte[] byte_Current = new byte[] { 255, 0, 0 };
                {
                    // The current colour is read the same way from Current_R, Current_G and
                    // Current_B, and any missing channel comes out as 0.
                    byte R = 0;
                    byte G = 0;
                    byte B = 0;
                    if (ini.IniReadValue("ColorPalette", "Current_R", "") != "") {
                        R = Convert.ToByte(ini.IniReadValue("ColorPalette", "Current_R", "0"));
                    }

                    if (ini.IniReadValue("ColorPalette", "Current_G", "") != "") {
                        G = Convert.ToByte(ini.IniReadValue("ColorPalette", "Current_G", "0"));
                    }

                    if (ini.IniReadValue("ColorPalette", "Current_B", "") != "") {
                        B = Convert.ToByte(ini.IniReadValue("ColorPalette", "Current_B", "0"));
                    }

                    byte_Current = new byte[] { R, G, B };
                }
                // Both palette controls receive the same arrays, so they start with identical
                // block and current colours.
                this.ColorPalette.InitBlockColor(Color, byte_Current);
                this.ColorPalette1562.InitBlockColor(Color, byte_Current);
                // Selection slot 4 is disabled only on the first palette; ColorPalette1562 is not
                // changed here.
                this.ColorPalette.SetSelectionEnable(4, false);
            }

            // The sync thread is stopped before any effect list is cleared and stays stopped until
            // ApplyProfile calls StartAllSyncThread at the very end. All lists are therefore
            // rebuilt while that thread is not running. An exception thrown by the parsing below
            // escapes before that restart is reached.
            StopAllSyncThread();
            // string3 is reused for each section's ListString and reset to empty before every
            // section. Without the reset, a missing key would carry over the previous section's
            // tokens.
            string string3 = "";
            if (ini.IniReadValue("list_Off", "ListString", "") != "") {
                string3 = ini.IniReadValue("list_Off", "ListString", "");
            }

            // The list is cleared even when the key is missing, so a profile without list_Off
            // leaves no part in it.
            this.list_Off.Clear();

            if (string3 != "") {

                this.list_Off.Clear();
                // Tokens are split on commas with no trimming, so " SLI" with a leading space does
                // not equal "SLI" and falls through to the MainDevice comparison. Example:
                // "DevA|2,SLI,DevB" gives three tokens, each handled by a different branch below.
                string[] array_temp = string3.Split(new Char[] { ',' });
                for (int i = 0; i < array_temp.Length; i++) {
                    // num stays -1 when no branch finds a part, and such a token adds nothing to
                    // the list.
                    int num = -1;
                    // A token containing "|" is a device key plus a number. Only item_temp[0] and
                    // item_temp[1] are read, so anything after a second "|" is ignored.
                    if (array_temp[i].IndexOf("|") > -1) {
                        // "DevA|2" splits into "DevA" and "2". "DevA|" splits into "DevA" and an
                        // empty string, which never equals an int's text, so that token finds
                        // nothing.
                        string[] item_temp = array_temp[i].Split(new char[] { '|' });
                        // The "VID" test is a case-sensitive substring check: a key containing
                        // "vid" goes to the ExtendParameter1 branch instead. In this branch the
                        // number is compared with PartItem.Index as text.
                        if (item_temp[0].IndexOf("VID") > -1) {
                            // FindIndex returns only the first match, so one token can never
                            // select two parts that share the same MainDevice and Index. With
                            // Index 3, the text "3" matches but "03" does not.
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(x.Index.ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            // Keyed tokens without "VID" compare their number with the second
                            // entry of ExtendParameter1, cast to List<int>. Because && evaluates
                            // left to right, the cast runs only on parts whose MainDevice already
                            // equals the key. Each of those parts must carry a List<int> with at
                            // least two entries, or the cast or the indexer throws.
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(((List<int>)x.ExtendParameter1)[1].ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    } else {
                        // The literal token SLI is not a device name. It selects the first part
                        // whose ItemType is exactly "S01", whatever its MainDevice.
                        if (array_temp[i] == "SLI") {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.ItemType, "S01")) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            // A bare token is compared with the whole MainDevice, ordinal and
                            // case-sensitive, and picks the first part of that device even when
                            // the device has several parts.
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, array_temp[i])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    }
                    // Positions are appended in token order with no duplicate check. A token
                    // repeated in the file, or two tokens that resolve to the same part, add the
                    // same position twice.
                    if (num > -1) {
                        this.list_Off.Add(num);
                    }
                }
            }




            // list_NoAnimation uses the same token rules as list_Off; only the target list and the
            // colour keys after it differ.
            string3 = "";
            if (ini.IniReadValue("list_NoAnimation", "ListString", "") != "") {
                string3 = ini.IniReadValue("list_NoAnimation", "ListString", "");
            }

            // The list is cleared unconditionally, as with list_Off, so an absent key empties it.
            this.list_NoAnimation.Clear();
            if (string3 != "") {
                string[] array_temp = string3.Split(new Char[] { ',' });
                for (int i = 0; i < array_temp.Length; i++) {
                    int num = -1;
                    if (array_temp[i].IndexOf("|") > -1) {
                        string[] item_temp = array_temp[i].Split(new char[] { '|' });
                        if (item_temp[0].IndexOf("VID") > -1) {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(x.Index.ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            // No number is parsed here: the stored int is turned into text and
                            // compared, so "7" matches 7 but " 7" or "+7" does not.
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(((List<int>)x.ExtendParameter1)[1].ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    } else {
                        if (array_temp[i] == "SLI") {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.ItemType, "S01")) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, array_temp[i])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    }
                    // These positions refer to MainData.List_PartItem as it is at load time, and
                    // reordering that list later would point them at other parts.
                    if (num > -1) {
                        this.list_NoAnimation.Add(num);
                    }
                }
            }

            // Effect colours are stored in fields, and a missing key leaves the field unchanged,
            // unlike the palette channels above, which fall back to 0. Example: a profile with
            // only ColorR=10 sets NoAnimation_R to 10 and keeps the previous G and B.
            if (ini.IniReadValue("list_NoAnimation", "ColorR", "") != "") {
                this.NoAnimation_R = Convert.ToByte(ini.IniReadValue("list_NoAnimation", "ColorR", "255"));
            }

            if (ini.IniReadValue("list_NoAnimation", "ColorG", "") != "") {
                this.NoAnimation_G = Convert.ToByte(ini.IniReadValue("list_NoAnimation", "ColorG", "0"));
            }

            if (ini.IniReadValue("list_NoAnimation", "ColorB", "") != "") {
                this.NoAnimation_B = Convert.ToByte(ini.IniReadValue("list_NoAnimation", "ColorB", "0"));
            }




            // list_Breathing follows the same token grammar and branch order as the lists above.
            string3 = "";
            if (ini.IniReadValue("list_Breathing", "ListString", "") != "") {
                string3 = ini.IniReadValue("list_Breathing", "ListString", "");
            }

            this.list_Breathing.Clear();
            if (string3 != "") {
                string[] array_temp = string3.Split(new Char[] { ',' });
                // The bare-token predicate captures the loop variable i. FindIndex runs
                // synchronously, so it always sees the current token.
                for (int i = 0; i < array_temp.Length; i++) {
                    int num = -1;
                    if (array_temp[i].IndexOf("|") > -1) {
                        string[] item_temp = array_temp[i].Split(new char[] { '|' });
                        if (item_temp[0].IndexOf("VID") > -1) {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(x.Index.ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(((List<int>)x.ExtendParameter1)[1].ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    } else {
                        if (array_temp[i] == "SLI") {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.ItemType, "S01")) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, array_temp[i])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    }
                    // list_Breathing follows token order, not List_PartItem order: for "B,A", the
                    // position of B comes first.
                    if (num > -1) {
                        this.list_Breathing.Add(num);
                    }
                }
            }

            // Each channel is parsed on its own. If G fails to parse, Breathing_R has already been
            // updated while Breathing_G and Breathing_B keep their old values.
            if (ini.IniReadValue("list_Breathing", "ColorR", "") != "") {
                this.Breathing_R = Convert.ToByte(ini.IniReadValue("list_Breathing", "ColorR", "255"));
            }

            if (ini.IniReadValue("list_Breathing", "ColorG", "") != "") {
                this.Breathing_G = Convert.ToByte(ini.IniReadValue("list_Breathing", "ColorG", "0"));
            }

            if (ini.IniReadValue("list_Breathing", "ColorB", "") != "") {
                this.Breathing_B = Convert.ToByte(ini.IniReadValue("list_Breathing", "ColorB", "0"));
            }



            // list_Flashing uses the same parsing, clearing and colour handling as list_Breathing.
            string3 = "";
            if (ini.IniReadValue("list_Flashing", "ListString", "") != "") {
                string3 = ini.IniReadValue("list_Flashing", "ListString", "");
            }

            this.list_Flashing.Clear();
            if (string3 != "") {
                string[] array_temp = string3.Split(new Char[] { ',' });
                for (int i = 0; i < array_temp.Length; i++) {
                    int num = -1;
                    if (array_temp[i].IndexOf("|") > -1) {
                        string[] item_temp = array_temp[i].Split(new char[] { '|' });
                        if (item_temp[0].IndexOf("VID") > -1) {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(x.Index.ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(((List<int>)x.ExtendParameter1)[1].ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    } else {
                        if (array_temp[i] == "SLI") {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.ItemType, "S01")) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, array_temp[i])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    }
                    if (num > -1) {
                        this.list_Flashing.Add(num);
                    }
                }
            }

            // Flashing_R, Flashing_G and Flashing_B keep their old values for absent keys. A value
            // such as "300" throws OverflowException and stops the load at this point.
            if (ini.IniReadValue("list_Flashing", "ColorR", "") != "") {
                this.Flashing_R = Convert.ToByte(ini.IniReadValue("list_Flashing", "ColorR", "255"));
            }

            if (ini.IniReadValue("list_Flashing", "ColorG", "") != "") {
                this.Flashing_G = Convert.ToByte(ini.IniReadValue("list_Flashing", "ColorG", "0"));
            }

            if (ini.IniReadValue("list_Flashing", "ColorB", "") != "") {
                this.Flashing_B = Convert.ToByte(ini.IniReadValue("list_Flashing", "ColorB", "0"));
            }








            // list_Marquee and its colour follow the same rules as the effects above.
            string3 = "";
            if (ini.IniReadValue("list_Marquee", "ListString", "") != "") {
                string3 = ini.IniReadValue("list_Marquee", "ListString", "");
            }

            this.list_Marquee.Clear();
            if (string3 != "") {
                string[] array_temp = string3.Split(new Char[] { ',' });
                for (int i = 0; i < array_temp.Length; i++) {
                    int num = -1;
                    if (array_temp[i].IndexOf("|") > -1) {
                        string[] item_temp = array_temp[i].Split(new char[] { '|' });
                        if (item_temp[0].IndexOf("VID") > -1) {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(x.Index.ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(((List<int>)x.ExtendParameter1)[1].ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    } else {
                        if (array_temp[i] == "SLI") {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.ItemType, "S01")) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, array_temp[i])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    }
                    if (num > -1) {
                        this.list_Marquee.Add(num);
                    }
                }
            }

            // Marquee colour channels change only for keys that hold a value.
            if (ini.IniReadValue("list_Marquee", "ColorR", "") != "") {
                this.Marquee_R = Convert.ToByte(ini.IniReadValue("list_Marquee", "ColorR", "255"));
            }

            if (ini.IniReadValue("list_Marquee", "ColorG", "") != "") {
                this.Marquee_G = Convert.ToByte(ini.IniReadValue("list_Marquee", "ColorG", "0"));
            }

            if (ini.IniReadValue("list_Marquee", "ColorB", "") != "") {
                this.Marquee_B = Convert.ToByte(ini.IniReadValue("list_Marquee", "ColorB", "0"));
            }





            // list_Rainbow has no colour keys; only its part positions are loaded.
            string3 = "";
            if (ini.IniReadValue("list_Rainbow", "ListString", "") != "") {
                string3 = ini.IniReadValue("list_Rainbow", "ListString", "");
            }

            this.list_Rainbow.Clear();
            if (string3 != "") {
                // A ListString ending in a comma gives a final empty token. That token takes the
                // bare-token branch and is kept only if some part has an empty MainDevice.
                string[] array_temp = string3.Split(new Char[] { ',' });
                for (int i = 0; i < array_temp.Length; i++) {
                    int num = -1;
                    if (array_temp[i].IndexOf("|") > -1) {
                        string[] item_temp = array_temp[i].Split(new char[] { '|' });
                        if (item_temp[0].IndexOf("VID") > -1) {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(x.Index.ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(((List<int>)x.ExtendParameter1)[1].ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    } else {
                        if (array_temp[i] == "SLI") {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.ItemType, "S01")) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, array_temp[i])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    }
                    if (num > -1) {
                        this.list_Rainbow.Add(num);
                    }
                }
            }





            // list_ColorShift loads positions only, with no colour keys.
            string3 = "";
            if (ini.IniReadValue("list_ColorShift", "ListString", "") != "") {
                string3 = ini.IniReadValue("list_ColorShift", "ListString", "");
            }

            this.list_ColorShift.Clear();
            if (string3 != "") {
                string[] array_temp = string3.Split(new Char[] { ',' });
                for (int i = 0; i < array_temp.Length; i++) {
                    int num = -1;
                    if (array_temp[i].IndexOf("|") > -1) {
                        string[] item_temp = array_temp[i].Split(new char[] { '|' });
                        if (item_temp[0].IndexOf("VID") > -1) {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(x.Index.ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(((List<int>)x.ExtendParameter1)[1].ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    } else {
                        if (array_temp[i] == "SLI") {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.ItemType, "S01")) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, array_temp[i])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    }
                    // Nothing here keeps the lists disjoint, so a part listed in list_ColorShift
                    // can also be in any other list.
                    if (num > -1) {
                        this.list_ColorShift.Add(num);
                    }
                }
            }




            // list_Lapped loads positions only.
            string3 = "";
            if (ini.IniReadValue("list_Lapped", "ListString", "") != "") {
                string3 = ini.IniReadValue("list_Lapped", "ListString", "");
            }

            this.list_Lapped.Clear();
            if (string3 != "") {
                string[] array_temp = string3.Split(new Char[] { ',' });
                for (int i = 0; i < array_temp.Length; i++) {
                    int num = -1;
                    if (array_temp[i].IndexOf("|") > -1) {
                        string[] item_temp = array_temp[i].Split(new char[] { '|' });
                        if (item_temp[0].IndexOf("VID") > -1) {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(x.Index.ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(((List<int>)x.ExtendParameter1)[1].ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    } else {
                        if (array_temp[i] == "SLI") {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.ItemType, "S01")) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, array_temp[i])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    }
                    if (num > -1) {
                        this.list_Lapped.Add(num);
                    }
                }
            }



            // list_Sequence loads positions only.
            string3 = "";
            if (ini.IniReadValue("list_Sequence", "ListString", "") != "") {
                string3 = ini.IniReadValue("list_Sequence", "ListString", "");
            }

            this.list_Sequence.Clear();
            if (string3 != "") {
                string[] array_temp = string3.Split(new Char[] { ',' });
                for (int i = 0; i < array_temp.Length; i++) {
                    int num = -1;
                    // A non-numeric number part in a keyed token matches nothing and is dropped;
                    // it does not throw.
                    if (array_temp[i].IndexOf("|") > -1) {
                        string[] item_temp = array_temp[i].Split(new char[] { '|' });
                        if (item_temp[0].IndexOf("VID") > -1) {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(x.Index.ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(((List<int>)x.ExtendParameter1)[1].ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    } else {
                        if (array_temp[i] == "SLI") {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.ItemType, "S01")) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, array_temp[i])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    }
                    if (num > -1) {
                        this.list_Sequence.Add(num);
                    }
                }
            }


            // list_Music carries an RGB colour like the other single-colour effects.
            string3 = "";
            if (ini.IniReadValue("list_Music", "ListString", "") != "") {
                string3 = ini.IniReadValue("list_Music", "ListString", "");
            }

            this.list_Music.Clear();
            if (string3 != "") {
                string[] array_temp = string3.Split(new Char[] { ',' });
                for (int i = 0; i < array_temp.Length; i++) {
                    int num = -1;
                    if (array_temp[i].IndexOf("|") > -1) {
                        string[] item_temp = array_temp[i].Split(new char[] { '|' });
                        if (item_temp[0].IndexOf("VID") > -1) {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(x.Index.ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(((List<int>)x.ExtendParameter1)[1].ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    } else {
                        if (array_temp[i] == "SLI") {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.ItemType, "S01")) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, array_temp[i])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    }
                    if (num > -1) {
                        this.list_Music.Add(num);
                    }
                }
            }

            // Music_R, Music_G and Music_B change only for keys present in the file.
            if (ini.IniReadValue("list_Music", "ColorR", "") != "") {
                this.Music_R = Convert.ToByte(ini.IniReadValue("list_Music", "ColorR", "255"));
            }

            if (ini.IniReadValue("list_Music", "ColorG", "") != "") {
                this.Music_G = Convert.ToByte(ini.IniReadValue("list_Music", "ColorG", "0"));
            }

            if (ini.IniReadValue("list_Music", "ColorB", "") != "") {
                this.Music_B = Convert.ToByte(ini.IniReadValue("list_Music", "ColorB", "0"));
            }






            // list_CPUTemp loads positions only; it is the last list read before the style
            // settings.
            string3 = "";
            if (ini.IniReadValue("list_CPUTemp", "ListString", "") != "") {
                string3 = ini.IniReadValue("list_CPUTemp", "ListString", "");
            }

            this.list_CPUTemp.Clear();
            if (string3 != "") {
                string[] array_temp = string3.Split(new Char[] { ',' });
                for (int i = 0; i < array_temp.Length; i++) {
                    int num = -1;
                    if (array_temp[i].IndexOf("|") > -1) {
                        string[] item_temp = array_temp[i].Split(new char[] { '|' });
                        if (item_temp[0].IndexOf("VID") > -1) {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(x.Index.ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, item_temp[0]) && string.Equals(((List<int>)x.ExtendParameter1)[1].ToString(), item_temp[1])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    } else {
                        // SLI resolves to the same S01 part in every list, so that part can sit in
                        // list_CPUTemp and in other lists at once.
                        if (array_temp[i] == "SLI") {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.ItemType, "S01")) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });

                        } else {
                            num = MainData.List_PartItem.FindIndex((PartItem x) => {
                                bool result;
                                if (string.Equals(x.MainDevice, array_temp[i])) {
                                    result = true;
                                    return result;
                                }

                                result = false;
                                return result;
                            });
                        }
                    }
                    if (num > -1) {
                        this.list_CPUTemp.Add(num);
                    }
                }
            }

            // Restoring the style is gated by bProfile like the palette, so a lists-only load
            // keeps the current style.
            if (bProfile) {
                // CurrentStyleIndex is parsed with Convert.ToInt32, keeps its previous value when
                // the key is missing, and is not range-checked here.
                if (ini.IniReadValue("AllSyncStyleIndex", "CurrentStyleIndex", "") != "") {
                    this.CurrentStyleIndex = Convert.ToInt32(ini.IniReadValue("AllSyncStyleIndex", "CurrentStyleIndex", "1"));
                }

                // IsBtnChangeCombo is true only while ChangeStyleZone runs and false again right
                // after, so anything reading it during that call sees true.
                this.IsBtnChangeCombo = true;
                // Indices above 6 select page 1 and all others page 0: 7 gives page 1, while 6, 0
                // or a negative value give page 0.
                this.CurrentStylePage = (this.CurrentStyleIndex > 6) ? 1 : 0;
                this.ChangeStyleZone();
                this.IsBtnChangeCombo = false;
            }


            // ApplyProfile runs for both values of bProfile and is what restarts the sync thread
            // stopped earlier.
            ApplyProfile();

        }

        /// <summary>
        /// Turns the loaded lists into device state. Every part reachable from list_All gets
        /// LEDEffect set to false, and its Index is appended to List_SwitchIndex as "n,". Those
        /// flags and the string are built whether or not bInited is set; only persisting depends on
        /// it. The sync thread restarts last, after the writes and the optional delay.
        /// </summary>
        private void ApplyProfile() {
            // The string is rebuilt from empty on every call, so indices from a previous profile
            // never accumulate.
            List_SwitchIndex = "";
            // list_All is enumerated as a sequence of position lists. Each position indexes
            // MainData.List_PartItem and must be in range.
            foreach (List<int> partPositions in this.list_All) {
                for (int i = 0; i < partPositions.Count; i++) {
                    // A part whose ItemType contains "M0" anywhere switches off every M0 part in
                    // the whole list, not just itself. This happens once per such position, so
                    // with two M0 positions and M0 parts of Index 4 and 9, the string becomes
                    // "4,9,4,9,".
                    if (MainData.List_PartItem[partPositions[i]].ItemType.IndexOf("M0") > -1) {
                        foreach (PartItem part in MainData.List_PartItem) {
                            if (part.ItemType.IndexOf("M0") > -1) {
                                part.LEDEffect = false;
                                List_SwitchIndex += part.Index.ToString() + ",";
                            }
                        }
                    } else {
                        // A V0 part is cleared together with the parts that follow it. With
                        // DeviceName.Count = 2 at position 5, positions 5, 6 and 7 are cleared.
                        // List_PartItem must reach position partPositions[i] + DeviceName.Count.
                        if (MainData.List_PartItem[partPositions[i]].ItemType.IndexOf("V0") > -1) {
                            MainData.List_PartItem[partPositions[i]].LEDEffect = false;
                            List_SwitchIndex += MainData.List_PartItem[partPositions[i]].Index.ToString() + ",";
                            if (MainData.List_PartItem[partPositions[i]].DeviceName.Count > 1) {
                                int offset = 1;
                                while (offset <= MainData.List_PartItem[partPositions[i]].DeviceName.Count) {
                                    MainData.List_PartItem[partPositions[i] + offset].LEDEffect = false;
                                    List_SwitchIndex += MainData.List_PartItem[partPositions[i]].Index.ToString() + ",";
                                    offset++;
                                }
                            }
                        } else {
                            // Any other ItemType clears just that one part.
                            MainData.List_PartItem[partPositions[i]].LEDEffect = false;
                            List_SwitchIndex += MainData.List_PartItem[partPositions[i]].Index.ToString() + ",";
                        }
                    }
                }
            }

            // bInited gates every registry write and the delay. Before initialisation, the
            // LEDEffect changes stay in memory only.
            if (this.bInited) {
                // Length > 1 means at least one "n," entry was collected. The trailing comma is
                // cut, so "3,7," is stored as "3,7". When nothing was collected, ML_UI_Switch and
                // SaveData are skipped, but the all-sync values below are still written.
                if (List_SwitchIndex.Length > 1) {
                    List_SwitchIndex = List_SwitchIndex.Substring(0, List_SwitchIndex.Length - 1);
                    MainData.SetRegKey("LED", "ML_UI_Switch", List_SwitchIndex, RegistryValueKind.String);
                    MainData.SaveData(true);
                }
                // The all-sync style index and colour are written as decimal strings from their
                // current fields, and CurrentPartPage is always set to ALL.
                MainData.SetRegKey("LED", "CurrentAllSyncStyleIndex", this.CurrentAllSyncStyleIndex.ToString(), RegistryValueKind.String);
                MainData.SetRegKey("LED", "CurrentAllSyncR", this.CurrentAllSyncR.ToString(), RegistryValueKind.String);
                MainData.SetRegKey("LED", "CurrentAllSyncG", this.CurrentAllSyncG.ToString(), RegistryValueKind.String);
                MainData.SetRegKey("LED", "CurrentAllSyncB", this.CurrentAllSyncB.ToString(), RegistryValueKind.String);
                MainData.SetRegKey("LED", "CurrentPartPage", "ALL", RegistryValueKind.String);
                
                // Thread.Sleep blocks the calling thread for AllDelayTime milliseconds after the
                // writes and before the restart. If this runs on the UI thread, the control
                // handles no input for that long.
                Thread.Sleep(this.AllDelayTime);

            }

            // The sync thread is restarted only when parts exist. With an empty List_PartItem, it
            // stays stopped after LoadProfile.
            if (MainData.List_PartItem.Count > 0) {
                StartAllSyncThread();
            }
        }

    }
}
