/*
 * Reads the lighting state that the HID keyboards, mice and headset hold back into
 * MainData.List_PartItem, and turns per-zone or per-key colour tables into profile strings.
 * LoadProfile picks a loader by the device id of a sync button; each loader opens its device
 * object with Init, reads either the style the device shows now or the record of a style chosen in
 * the list, and hands the raw Current* bytes to GK_LoadData or Mouse_LoadData, which map them to a
 * list index, a speed level, a brightness level and a colour before SetPartItem stores them. The
 * static device objects and the per-device Direction and Fadeout fields persist between calls: the
 * loaders that take a StyleIndex read the earlier Direction to pick the style number, then
 * overwrite it. The List_* methods fill each keyboard's static button lists in the row order of
 * its key table, the same order GetCustomize fills.
 */
using System;

namespace UC_Dynamic
{
    public static partial class Multimedia
    {
        /// <summary>
        /// One static object per device, built when Multimedia is first touched. Each loader calls
        /// Init on it again before reading, which reassigns its device handle, and the Current*
        /// values a read leaves behind stay on the object for the next caller.
        /// </summary>
        public static Class_GK50LP Device_GK50LP = new Class_GK50LP();
        /// <summary>
        /// Class_GK50ELITE keeps its own static Language, tables and button lists, separate from
        /// Class_GK50LP's even where the names match, so loading one keyboard does not touch the
        /// other's table.
        /// </summary>
        public static Class_GK50ELITE Device_GK50ELITE = new Class_GK50ELITE();
        public static Class_GK71 Device_GK71 = new Class_GK71();
        public static Class_GM11 Device_GM11 = new Class_GM11();
        /// <summary>
        /// The loader here calls Init directly, so the isInit and isHIDOpened flags that
        /// ReadFWVersion keeps are left as they were.
        /// </summary>
        public static Class_Mouse_GM20Elite Device_GM20Elite = new Class_Mouse_GM20Elite();
        public static Class_GM30 Device_GM30 = new Class_GM30();
        /// <summary>
        /// Device_GM41 exposes its record as Style, Speed, Brightness and Color_R/G/B rather than
        /// the shared Current* names, which is why it has its own loaders below.
        /// </summary>
        public static Class_GM41 Device_GM41 = new Class_GM41();
        public static Class_GM41W Device_GM41W = new Class_GM41W();
        public static Class_GM50 Device_GM50 = new Class_GM50();
        /// <summary>
        /// The headset goes through the same mouse path as the mice: Mouse_StyleIndex for its list
        /// index and HID_LoadData for its part item.
        /// </summary>
        public static Class_GH50 gh50 = new Class_GH50();

        // Direction and fade-out of each device as the direction combo and fade-out slider show
        // them (fade-out one lower than the slider). Like GK50LP_TKL_Direction/_Fadeout, a load
        // that reads no matching value keeps the earlier one.
        public static Int32 GK50E_Direction;
        /// <summary>
        /// The keyboard fade-out fields hold the position 0 to 2 in GK_FadeRaw's row for the style,
        /// not the raw device value: raw 30 on style 4 is stored as 1.
        /// </summary>
        public static Int32 GK50E_Fadeout;
        public static Int32 GK50LP_Direction;
        public static Int32 GK50LP_Fadeout;
        public static Int32 GK71_Direction;
        public static Int32 GK71_Fadeout;
        /// <summary>
        /// The mouse direction fields receive the device's raw CurrentDirection byte unchanged,
        /// with none of the mapping the keyboards get.
        /// </summary>
        public static Int32 GM11_Direction;
        public static Int32 GM20E_Direction;
        public static Int32 GM30_Direction;
        /// <summary>
        /// GM30_Fadeout and GM50_Fadeout likewise take the raw CurrentFadeOutSpeed byte as the
        /// device reports it.
        /// </summary>
        public static Int32 GM30_Fadeout;
        public static Int32 GM50_Direction;
        public static Int32 GM50_Fadeout;

        // Raw device speed of UI level 1, 2 and 3 per keyboard style, and raw fade-out of level
        // 0, 1 and 2, as GK50E_LoadDataFromProfile maps them; null where the style has none.
        private static readonly byte[][] GK_SpeedRaw = { null, null, new byte[] { 3, 5, 8 }, new byte[] { 15, 9, 3 }, new byte[] { 40, 30, 15 }, new byte[] { 20, 10, 5 }, new byte[] { 6, 3, 1 }, new byte[] { 6, 3, 1 }, new byte[] { 15, 9, 3 }, new byte[] { 5, 3, 1 }, new byte[] { 14, 7, 1 } };
        /// <summary>
        /// Both tables are indexed by the keyboard's style number (0 to 10) and each non-null row
        /// is searched with Array.IndexOf. In GK_SpeedRaw, style 4's raw speed 30 is at position 1,
        /// giving UI level 2; in GK_FadeRaw, style 9's raw fade-out 50 is at position 1 and is
        /// stored as 1. A style past the end, a null row or a raw value not in the row leaves the
        /// default speed 3 or the earlier fade-out.
        /// </summary>
        private static readonly byte[][] GK_FadeRaw = { null, null, null, null, new byte[] { 40, 30, 20 }, new byte[] { 15, 10, 5 }, null, null, new byte[] { 15, 10, 5 }, new byte[] { 75, 50, 25 }, null };

        /// <summary>
        /// 同步按鈕: reads the device of a sync button (Tag "name|device|start|count") back into
        /// its part item. Devices without a device class are left as they are.
        /// </summary>
        public static void LoadProfile(string[] Tag)
        {
            // Tag[1] is the device id, so Tag must hold at least two elements. An id with no case
            // matches nothing, no device is opened and no part item changes.
            switch (Tag[1])
            {
                // Each case compares the exact device id string the part items carry; a different
                // spelling or letter case misses every branch.
                case "VID_0DB0&PID_0B5A":
                    GK50LP_LoadDataFromProfile();
                    break;
                case "VID_0DB0&PID_0B5B":
                    GK50E_LoadDataFromProfile();
                    break;
                case "VID_0DB0&PID_0B5C":
                    GK50LP_TKL_LoadDataFromProfile();
                    break;
                case "VID_0DB0&PID_0B7A":
                    GK71_LoadDataFromProfile();
                    break;
                case "VID_0DB0&PID_0D11":
                    GM11_LoadDataFromProfile();
                    break;
                case "VID_0DB0&PID_0D2E":
                    GM20Eilte_LoadDataFromProfile();
                    break;
                // GM30 reads its current style with its own GetCurrentStyle, and GM41 keeps its
                // values under its own member names, so both have dedicated loaders instead of
                // HID_LoadData alone.
                case "VID_0DB0&PID_0D30":
                    GM30_LoadDataFromProfile();
                    break;
                case "VID_0DB0&PID_0D41":
                    GM41_LoadDataFromProfile();
                    break;
                // Both wireless PIDs land in one loader, which then looks up whichever of the two
                // ids the device list holds.
                case "VID_0DB0&PID_0D4B":
                case "VID_0DB0&PID_0D4C":
                    GM41W_LoadDataFromProfile();
                    break;
                case "VID_0DB0&PID_0D50":
                    GM50_UILoadDataFromProfile_LED();
                    break;
                // The headset uses the mouse style numbering, so its style 0xFE is list index 0.
                case "VID_0DB0&PID_0750":
                    UiLoadDataFromProfile_GH50();
                    break;
            }
        }

        #region Keyboards

        /// <summary>
        /// Loads whatever style the low-profile keyboard shows now. Init also refreshes
        /// Class_GK50LP.Language from the device, so the table GetCustomize fills for a customize
        /// style matches the keyboard's actual layout.
        /// </summary>
        public static void GK50LP_LoadDataFromProfile()
        {
            // Without an open device nothing else runs: the part item, direction and fade-out keep
            // their values.
            if (!Device_GK50LP.Init()) return;
            // Reads the current style number, then that style's record into the Current* fields;
            // without a reply the fields keep what an earlier read left.
            Device_GK50LP.GetStyle();
            // The list index comes from the style number the device reported: style 12 gives index
            // 0, style 9 gives index 8.
            GK_LoadData(Device_GK50LP, "VID_0DB0&PID_0B5A", GK_StyleIndex(Device_GK50LP.CurrentStyle), ref GK50LP_Direction, ref GK50LP_Fadeout);
        }

        /// <summary>
        /// Reads the record the keyboard keeps for the style chosen in the list (StyleIndex) into
        /// the part item, direction and fade-out.
        /// </summary>
        public static void GK50LP_LoadDataFromProfile2(int StyleIndex)
        {
            // Init runs first so Query has an open handle and the keyboard's layout is current
            // before any table is filled.
            if (!Device_GK50LP.Init()) return;
            // GK_Style needs GK50LP_Direction as it stood before this call to choose between
            // styles 4 and 5 or 6 and 7; GK_LoadData then overwrites it from the record just read,
            // so these two calls must stay in this order.
            Device_GK50LP.GetStyle(GK_Style(StyleIndex, GK50LP_Direction));
            // StyleIndex is passed on unchanged, so the list keeps the user's choice unless the
            // record's brightness reads as level 0.
            GK_LoadData(Device_GK50LP, "VID_0DB0&PID_0B5A", StyleIndex, ref GK50LP_Direction, ref GK50LP_Fadeout);
        }

        /// <summary>
        /// The same steps as GK50LP_LoadDataFromProfile2, applied to the full-size keyboard, its
        /// direction and fade-out fields and its device id.
        /// </summary>
        public static void GK50E_LoadDataFromProfile2(int StyleIndex)
        {
            if (!Device_GK50ELITE.Init()) return;
            // With StyleIndex 6 and GK50E_Direction 3, GK_Style gives style 7, whose record is
            // then read.
            Device_GK50ELITE.GetStyle(GK_Style(StyleIndex, GK50E_Direction));
            GK_LoadData(Device_GK50ELITE, "VID_0DB0&PID_0B5B", StyleIndex, ref GK50E_Direction, ref GK50E_Fadeout);
        }

        /// <summary>
        /// The same steps for the tenkeyless keyboard. Its tables have fewer rows, so GetCustomize
        /// reads fewer pages: 87 US rows take pages 0 to 6, seven reports of 14 keys.
        /// </summary>
        public static void GK50LP_TKL_LoadDataFromProfile2(int StyleIndex)
        {
            // Reopens the tenkeyless keyboard, which also refreshes Class_GK50LP_TKL.Language and
            // so which of its three tables is used.
            if (!Device_GK50LP_TKL.Init()) return;
            Device_GK50LP_TKL.GetStyle(GK_Style(StyleIndex, GK50LP_TKL_Direction));
            GK_LoadData(Device_GK50LP_TKL, "VID_0DB0&PID_0B5C", StyleIndex, ref GK50LP_TKL_Direction, ref GK50LP_TKL_Fadeout);
        }

        /// <summary>
        /// Current-style loader for the GK71. Its JP table has 108 rows, and GetCustomize follows
        /// whatever KeyTable returns for the layout Init reads.
        /// </summary>
        public static void GK71_LoadDataFromProfile()
        {
            if (!Device_GK71.Init()) return;
            Device_GK71.GetStyle();
            // As for the other keyboards, the reported style number is turned into the list index
            // before GK_LoadData runs.
            GK_LoadData(Device_GK71, "VID_0DB0&PID_0B7A", GK_StyleIndex(Device_GK71.CurrentStyle), ref GK71_Direction, ref GK71_Fadeout);
        }

        /// <summary>
        /// Chosen-style loader for the GK71, with the same order of GK_Style before GK_LoadData as
        /// the GK50 keyboards.
        /// </summary>
        public static void GK71_LoadDataFromProfile2(int StyleIndex)
        {
            if (!Device_GK71.Init()) return;
            Device_GK71.GetStyle(GK_Style(StyleIndex, GK71_Direction));
            GK_LoadData(Device_GK71, "VID_0DB0&PID_0B7A", StyleIndex, ref GK71_Direction, ref GK71_Fadeout);
        }

        /// <summary>
        /// The style list index of a keyboard style number: 12 gives 0, 0 to 3 give 1 to 4, 4/5
        /// give 5, 6/7 give 6, 8 to 11 give 7 to 10, anything else 1.
        /// </summary>
        private static int GK_StyleIndex(int Style)
        {
            // Style 12 is listed first, at index 0, the same slot GK_LoadData uses for a keyboard
            // whose brightness reads as level 0.
            if (Style == 12) return 0;
            // Styles 0 to 3 sit one place down: style 2 gives 3.
            if (Style <= 3) return Style + 1;
            // Styles 4 and 5 share index 5; the stored direction, not the style number, records
            // which of the two it was.
            if (Style <= 5) return 5;
            // Styles 6 and 7 share index 6 in the same way.
            if (Style <= 7) return 6;
            // Styles 8 to 11 close the gap the two shared pairs leave: 8 gives 7 and 11
            // (customize) gives 10.
            if (Style <= 11) return Style - 1;
            // Any style above 12 falls back to index 1, the slot of style 0.
            return 1;
        }

        /// <summary>
        /// The keyboard style number of a style list index. Index 5 stands for styles 4 and 5 and
        /// index 6 for 6 and 7: the direction tells them apart (styles 5 and 7 hold the
        /// directions from 3 and from 2 on).
        /// </summary>
        private static byte GK_Style(int StyleIndex, int Direction)
        {
            // Index 0 maps back to style 12.
            if (StyleIndex == 0) return 12;
            // Indexes 1 to 4 give styles 0 to 3: index 3 gives style 2.
            if (StyleIndex <= 4) return (byte)(StyleIndex - 1);
            // GK_LoadData maps style 5's raw directions to 3 and 4, so a Direction of 3 or more
            // picks style 5 and anything lower picks style 4: Direction 4 gives style 5.
            if (StyleIndex == 5) return (byte)(Direction < 3 ? 4 : 5);
            // Style 6's directions are stored as 0 and 1 and style 7's as 2 and 3, so Direction 2
            // picks style 7 and Direction 1 picks style 6.
            if (StyleIndex == 6) return (byte)(Direction < 2 ? 6 : 7);
            // Indexes 7 and above add one: index 7 gives style 8 and index 10 gives style 11.
            return (byte)(StyleIndex + 1);
        }

        /// <summary>
        /// Turns the keyboard's Current* values into the part item of device_id, its direction
        /// and its fade-out, as GK50E_LoadDataFromProfile does.
        /// </summary>
        private static void GK_LoadData(Class_GKKeyboard Device, string device_id, int StyleIndex, ref Int32 Direction, ref Int32 Fadeout)
        {
            // R, G and B start from the record and are replaced with red further down for rainbow
            // and customize styles.
            byte R = Device.CurrentR;
            byte G = Device.CurrentG;
            byte B = Device.CurrentB;
            // Speed starts at level 3 and changes only when the raw speed is found in the style's
            // GK_SpeedRaw row; styles 0 and 1, and any style past 10, keep 3.
            byte Speed = 3;
            // Brightness becomes a level by integer division: raw 255 gives 5, raw 153 gives 3,
            // and anything below 51 gives 0, which the step before SetPartItem turns into index 0.
            byte Brightness = (byte)(Device.CurrentBrightness / 51);
            // RGBMode stays false unless the style is one that carries a rainbow flag and that
            // flag reads 0.
            bool RGBMode = false;
            // Style comes from the record on the device object, which still holds the earlier
            // values when GetStyle got no reply.
            int Style = Device.CurrentStyle;

            // The bounds check and the null check guard the row access before IndexOf runs, so
            // styles with no speed table are skipped.
            if (Style < GK_SpeedRaw.Length && GK_SpeedRaw[Style] != null && Array.IndexOf(GK_SpeedRaw[Style], Device.CurrentSpeed) > -1)
            {
                // Position 0, 1 or 2 becomes level 1, 2 or 3: style 2 with raw speed 8 gives level
                // 3, style 3 with raw speed 15 gives level 1.
                Speed = (byte)(Array.IndexOf(GK_SpeedRaw[Style], Device.CurrentSpeed) + 1);
            }
            // Only styles 4, 5, 8 and 9 have fade-out rows; for the others Fadeout keeps its
            // earlier value.
            if (Style < GK_FadeRaw.Length && GK_FadeRaw[Style] != null && Array.IndexOf(GK_FadeRaw[Style], Device.CurrentFadeOutSpeed) > -1)
            {
                // Fadeout gets the position itself, 0 to 2: style 5 with raw fade-out 5 gives 2.
                Fadeout = Array.IndexOf(GK_FadeRaw[Style], Device.CurrentFadeOutSpeed);
            }

            // Direction is written only for raw values each style lists; any other raw value, and
            // every style without a case here, keeps the earlier Direction.
            switch (Style)
            {
                // Style 3's raw directions 0, 4, 2 and 6 become 0, 1, 2 and 3.
                case 3:
                    if (Device.CurrentDirection == 0) Direction = 0;
                    else if (Device.CurrentDirection == 4) Direction = 1;
                    else if (Device.CurrentDirection == 2) Direction = 2;
                    else if (Device.CurrentDirection == 6) Direction = 3;
                    break;
                // Styles 4, 8 and 9 store the raw direction as it is; for style 4 that value is
                // what GK_Style later compares with 3.
                case 4:
                case 8:
                case 9:
                    Direction = Device.CurrentDirection;
                    break;
                // Style 5's raw 0 and 1 become 4 and 3, the values GK_Style reads back as style 5.
                case 5:
                    if (Device.CurrentDirection == 0) Direction = 4;
                    else if (Device.CurrentDirection == 1) Direction = 3;
                    break;
                // Styles 6 and 7 share raw values 3 and 253; the style picks the pair, so style 6
                // gives 0 or 1 and style 7 gives 2 or 3, and GK_Style can tell them apart later.
                case 6:
                case 7:
                    if (Device.CurrentDirection == 3) Direction = (Style == 6) ? 0 : 2;
                    else if (Device.CurrentDirection == 253) Direction = (Style == 6) ? 1 : 3;
                    break;
                // Style 10 swaps its two raw directions: 0 gives 1 and 1 gives 0.
                case 10:
                    if (Device.CurrentDirection == 0) Direction = 1;
                    else if (Device.CurrentDirection == 1) Direction = 0;
                    break;
            }

            // Only these styles carry a rainbow flag; for them RGBColor 0 means rainbow, and for
            // every other style RGBMode stays false.
            switch (Style)
            {
                case 2:
                case 3:
                case 4:
                case 5:
                case 8:
                case 9:
                case 10:
                    RGBMode = (Device.CurrentRGBColor == 0);
                    break;
            }

            // Rainbow and customize styles both store red (255, 0, 0) in place of the record's
            // colour.
            if (RGBMode || Style == 11)
            {
                // Style 11 first reads every key's four colour values into the current layout's
                // table, so the per-key panel can show them.
                if (Style == 11) // customize
                {
                    Device.GetCustomize();
                }
                R = 255;
                G = 0;
                B = 0;
            }

            // Runs after the colour steps, so a dark keyboard is stored as index 0 with level 1
            // whatever style it reported: raw brightness 40 on style 4 still ends as index 0.
            if (Brightness == 0)
            {
                Brightness = 1;
                StyleIndex = 0;
            }

            // The part item is looked up by device_id; SetPartItem drops the result when no item
            // has that id or its LEDEffect is off.
            SetPartItem(device_id, StyleIndex, R, G, B, Speed, Brightness, RGBMode);
        }

        /// <summary>
        /// 將GK30各區的設定轉成字串: the four columns of each of the seven zones, "c0,c1,c2,c3,...".
        /// </summary>
        public static string GK30_SetCust()
        {
            // Builds the string by appending one zone row at a time, each of the four columns
            // followed by a comma.
            string CustString = "";
            // GetLength(0) is 7, so 28 numbers are written.
            for (int Loop = 0; Loop < Device_GK30.GK30.GetLength(0); Loop++)
            {
                // All four columns go out, column 1 included, in the order
                // GK30_LoadDataFromProfile reads them back at position y * 4 + x.
                CustString = CustString + Device_GK30.GK30[Loop, 0].ToString() + "," + Device_GK30.GK30[Loop, 1].ToString() + "," + Device_GK30.GK30[Loop, 2].ToString() + "," + Device_GK30.GK30[Loop, 3].ToString() + ",";
            }
            // Drops the trailing comma: a table of zeros gives 28 zeros joined by 27 commas.
            return CustString.Remove(CustString.Length - 1, 1);
        }

        /// <summary>
        /// Reads the zones back from the "GK30 CUSTCOLOR" value GK30_SetCust wrote, then the part
        /// items from the service's SettingData. A short or broken value leaves the later zones as
        /// they were.
        /// </summary>
        public static void GK30_LoadDataFromProfile()
        {
            // The stored value is split on commas; item y * 4 + x holds zone y, column x, so zone
            // 2 column 3 is item 11.
            string[] items = MainData.GetRegKey("LED", "GK30 CUSTCOLOR").Split(',');
            // Convert.ToByte throws for text that is not a number from 0 to 255, and indexing
            // throws past the end of the array; the empty catch ends the loop at that point.
            try
            {
                for (int y = 0; y < Device_GK30.GK30.GetLength(0); y++)
                {
                    for (int x = 0; x < 4; x++)
                    {
                        Device_GK30.GK30[y, x] = Convert.ToByte(items[y * 4 + x]);
                    }
                }
            }
            catch { }
            // Runs after the catch as well, so the part items are reloaded even when the zone
            // string was broken.
            MainData.LoadData();
        }

        /// <summary>
        /// 將GK50LP_TKL的鍵位設定轉成字串: columns 1 to 4 of 87 (US, KR), 88 (EU) or 92 (JP)
        /// rows, the counts the profile loader reads.
        /// </summary>
        public static string GK50LP_TKL_SetCust()
        {
            // CustString stays empty when Language matches no branch, and the length check below
            // then keeps Remove from running on it.
            string CustString = "";
            uint[,] Table = null;
            uint Rows = 0;
            // KR shares the US table and its 87 rows.
            if (Class_GK50LP_TKL.Language == Class_GK50LP_TKL.EnumLanguage.US || Class_GK50LP_TKL.Language == Class_GK50LP_TKL.EnumLanguage.KR)
            {
                Table = Class_GK50LP_TKL.GK50LP_TKL_US;
                Rows = 87;
            }
            else if (Class_GK50LP_TKL.Language == Class_GK50LP_TKL.EnumLanguage.EU)
            {
                Table = Class_GK50LP_TKL.GK50LP_TKL_EU;
                Rows = 88;
            }
            else if (Class_GK50LP_TKL.Language == Class_GK50LP_TKL.EnumLanguage.JP)
            {
                Table = Class_GK50LP_TKL.GK50LP_TKL_JP;
                Rows = 92;
            }
            // Rows equals the chosen table's own row count in each branch (87, 88 or 92), so every
            // row is written exactly once.
            for (uint Loop = 0; Loop < Rows; Loop++)
            {
                // Column 0 is skipped; each row adds its four colour values, so a row holding 255,
                // 0, 0, 1 adds "255,0,0,1," and 87 rows give 348 numbers.
                CustString = CustString + Table[Loop, 1].ToString() + "," + Table[Loop, 2].ToString() + "," + Table[Loop, 3].ToString() + "," + Table[Loop, 4].ToString() + ",";
            }
            // With no rows CustString is empty and Remove would get a start of -1, which
            // String.Remove rejects; the check returns the empty string instead.
            if (CustString.Length > 0)
            {
                CustString = CustString.Remove(CustString.Length - 1, 1);
            }
            return CustString;
        }

        #endregion

        #region Mice and headset

        /// <summary>
        /// Current-style loader for the GM11; it has no fade-out field, so only the raw direction
        /// is kept besides the part item.
        /// </summary>
        public static void GM11_LoadDataFromProfile()
        {
            if (!Device_GM11.Init()) return;
            Device_GM11.GetStyle();
            // Copied before HID_LoadData; a read without reply leaves the previous
            // CurrentDirection here.
            GM11_Direction = Device_GM11.CurrentDirection;
            HID_LoadData(Device_GM11, "VID_0DB0&PID_0D11", Mouse_StyleIndex(Device_GM11.CurrentStyle));
        }

        /// <summary>
        /// Reads the record of the style chosen in the list: Mouse_Style turns index 0 into 0xFE
        /// and index n into style n - 1.
        /// </summary>
        public static void GM11_LoadDataFromProfile2(int StyleIndex)
        {
            if (!Device_GM11.Init()) return;
            // Index 3 reads the record of style 2.
            Device_GM11.GetStyle(Mouse_Style(StyleIndex));
            GM11_Direction = Device_GM11.CurrentDirection;
            HID_LoadData(Device_GM11, "VID_0DB0&PID_0D11", StyleIndex);
        }

        /// <summary>
        /// Current-style loader for the GM20 Elite, using the shared GetStyle and HID_LoadData
        /// path.
        /// </summary>
        public static void GM20Eilte_LoadDataFromProfile()
        {
            if (!Device_GM20Elite.Init()) return;
            Device_GM20Elite.GetStyle();
            GM20E_Direction = Device_GM20Elite.CurrentDirection;
            HID_LoadData(Device_GM20Elite, "VID_0DB0&PID_0D2E", Mouse_StyleIndex(Device_GM20Elite.CurrentStyle));
        }

        /// <summary>
        /// GM30 reads its current style with its own GetCurrentStyle, then the record of that style
        /// through GM30_LoadData.
        /// </summary>
        public static void GM30_LoadDataFromProfile()
        {
            if (!Device_GM30.Init()) return;
            Device_GM30.GetCurrentStyle();
            // Both the raw style and its list index are passed, so GM30_LoadData reads that
            // style's record and stores the index.
            GM30_LoadData(Device_GM30.CurrentStyle, Mouse_StyleIndex(Device_GM30.CurrentStyle));
        }

        /// <summary>
        /// For a list choice the style number is rebuilt from the index: index 4 gives style 3.
        /// </summary>
        public static void GM30_LoadDataFromProfile2(int StyleIndex)
        {
            if (!Device_GM30.Init()) return;
            GM30_LoadData(Mouse_Style(StyleIndex), StyleIndex);
        }

        /// <summary>
        /// Shared by both GM30 loaders: reads one style's record, its per-LED colours when the
        /// record is Customize, then stores direction, fade-out and the part item.
        /// </summary>
        private static void GM30_LoadData(byte Style, int StyleIndex)
        {
            // Fills the Current* fields; the Customize check that follows compares the style the
            // record reports, not the one requested.
            Device_GM30.GetStyle(Style);
            if (Device_GM30.CurrentStyle == (byte)Class_GM30.LED_Style.Customize)
            {
                // Only a Customize record triggers the per-LED read.
                Device_GM30.GetCustomize();
            }
            // Direction and fade-out are stored raw, with no mapping.
            GM30_Direction = Device_GM30.CurrentDirection;
            GM30_Fadeout = Device_GM30.CurrentFadeOutSpeed;
            // The record's values go through Mouse_LoadData, where raw brightness 255 becomes
            // level 5 and RGBColor 0 means rainbow.
            Mouse_LoadData("VID_0DB0&PID_0D30", StyleIndex, Device_GM30.CurrentSpeed, Device_GM30.CurrentBrightness, Device_GM30.CurrentRGBColor, Device_GM30.CurrentR, Device_GM30.CurrentG, Device_GM30.CurrentB);
        }

        /// <summary>
        /// GM41 reports its current style in Style rather than CurrentStyle.
        /// </summary>
        public static void GM41_LoadDataFromProfile()
        {
            if (!Device_GM41.Init()) return;
            Device_GM41.GetCurrentStyle();
            // Mouse_StyleIndex applies to GM41 too: a Style of 0xFE gives index 0.
            GM41_LoadData(Device_GM41.Style, Mouse_StyleIndex(Device_GM41.Style));
        }

        public static void GM41_LoadDataFromProfile2(int StyleIndex)
        {
            if (!Device_GM41.Init()) return;
            // No current-style query runs here; the list choice alone decides which record is
            // read.
            GM41_LoadData(Mouse_Style(StyleIndex), StyleIndex);
        }

        /// <summary>
        /// Shared by both GM41 loaders; unlike GM30 there is no direction or fade-out field to
        /// update.
        /// </summary>
        private static void GM41_LoadData(byte Style, int StyleIndex)
        {
            // Fills the Speed, Brightness and Color_* members that the next call reads.
            Device_GM41.GetStyle(Style);
            // GM41 keeps one colour per style and no rainbow flag.
            Mouse_LoadData("VID_0DB0&PID_0D41", StyleIndex, Device_GM41.Speed, Device_GM41.Brightness, 1, Device_GM41.Color_R, Device_GM41.Color_G, Device_GM41.Color_B);
        }

        /// <summary>
        /// The wireless GM41 uses the shared HID path; Init tries its two PIDs in turn.
        /// </summary>
        public static void GM41W_LoadDataFromProfile()
        {
            if (!Device_GM41W.Init()) return;
            Device_GM41W.GetStyle();
            // Both PIDs share one part item, the one the device list names.
            int Index = MainData.List_PartItem.FindIndex(x => x.MainDevice == "VID_0DB0&PID_0D4B" || x.MainDevice == "VID_0DB0&PID_0D4C");
            // Index -1 means neither wireless id is in the device list, and nothing is stored.
            if (Index > -1)
            {
                // The id found is passed on, so SetPartItem finds the same part item again by its
                // MainDevice.
                HID_LoadData(Device_GM41W, MainData.List_PartItem[Index].MainDevice, Mouse_StyleIndex(Device_GM41W.CurrentStyle));
            }
        }

        /// <summary>
        /// Loads the GM50 firmware version (Device_GM50.Version) and its current style.
        /// </summary>
        public static void GM50_UILoadDataFromProfile_LED()
        {
            // Unlike the other loaders this one also refreshes the firmware version before reading
            // the style; both reads use the handle Init just opened.
            if (!Device_GM50.Init()) return;
            Device_GM50.GetVersion();
            Device_GM50.GetStyle();
            // Raw direction and fade-out, copied before the part item is set.
            GM50_Direction = Device_GM50.CurrentDirection;
            GM50_Fadeout = Device_GM50.CurrentFadeOutSpeed;
            HID_LoadData(Device_GM50, "VID_0DB0&PID_0D50", Mouse_StyleIndex(Device_GM50.CurrentStyle));
        }

        /// <summary>
        /// The same steps for a style chosen in the list, without the version read.
        /// </summary>
        public static void GM50_UILoadDataFromProfile_LED2(int StyleIndex)
        {
            if (!Device_GM50.Init()) return;
            // Index 0 reads the record of style 0xFE, index 1 that of style 0.
            Device_GM50.GetStyle(Mouse_Style(StyleIndex));
            GM50_Direction = Device_GM50.CurrentDirection;
            GM50_Fadeout = Device_GM50.CurrentFadeOutSpeed;
            HID_LoadData(Device_GM50, "VID_0DB0&PID_0D50", StyleIndex);
        }

        /// <summary>
        /// The headset loader reads its current style and stores it through the mouse path.
        /// </summary>
        public static void UiLoadDataFromProfile_GH50()
        {
            if (!gh50.Init()) return;
            gh50.GetStyle();
            HID_LoadData(gh50, "VID_0DB0&PID_0750", Mouse_StyleIndex(gh50.CurrentStyle));
        }

        /// <summary>
        /// The style list index of a mouse style number: Off (0xFE) gives 0, style n gives n + 1,
        /// the order of Class_GM30.LED_Style and Class_GM41.LED_Style.
        /// </summary>
        private static int Mouse_StyleIndex(byte Style)
        {
            // Style 0 gives 1 and style 5 gives 6. A raw 0xFF gives 256, which SetPartItem stores
            // only if the item's style list has more than 256 entries.
            return (Style == 0xFE) ? 0 : Style + 1;
        }

        private static byte Mouse_Style(int StyleIndex)
        {
            // The inverse of Mouse_StyleIndex: index 0 gives 0xFE and index 6 gives style 5.
            return (byte)((StyleIndex == 0) ? 0xFE : StyleIndex - 1);
        }

        private static void HID_LoadData(Class_HIDLight Device, string device_id, int StyleIndex)
        {
            // Hands the Current* bytes of any Class_HIDLight device to Mouse_LoadData in its
            // parameter order.
            Mouse_LoadData(device_id, StyleIndex, Device.CurrentSpeed, Device.CurrentBrightness, Device.CurrentRGBColor, Device.CurrentR, Device.CurrentG, Device.CurrentB);
        }

        /// <summary>
        /// As the keyboards: brightness is the raw value / 51, an RGBColor of 0 is rainbow mode
        /// and stored as red, a brightness of 0 is stored as style 0 with brightness 1.
        /// </summary>
        private static void Mouse_LoadData(string device_id, int StyleIndex, byte Speed, byte RawBrightness, byte RGBColor, byte R, byte G, byte B)
        {
            // Raw 204 gives level 4 and raw 50 gives 0.
            byte Brightness = (byte)(RawBrightness / 51);
            // Unlike GK_LoadData, the flag is checked for every style here: 0 means rainbow.
            bool RGBMode = (RGBColor == 0);
            if (RGBMode)
            {
                R = 255;
                G = 0;
                B = 0;
            }
            // Checked after the colour step, so a dark device with its rainbow flag set keeps red
            // and is stored at index 0 with level 1.
            if (Brightness == 0)
            {
                Brightness = 1;
                StyleIndex = 0;
            }
            // Speed is passed raw; SetPartItem clamps it between 1 and the item's maximum, so a
            // raw speed of 0 is stored as 1.
            SetPartItem(device_id, StyleIndex, R, G, B, Speed, Brightness, RGBMode);
        }

        #endregion

        #region Devices the service drives

        // These devices have no device class here: the service reads them and writes their state
        // into SettingData, so their part items are reloaded from it.
        public static void GM20_UILoadDataFromProfile()
        {
            // Only the service's SettingData is read again; no HID query runs for this device.
            MainData.LoadData();
        }

        // GK70 and GK80 share one SettingData, which holds both.
        public static void GK70_UILoadDataFromProfile(CS_DynamicLighting.GK7080 Keyboard)
        {
            // GK70 and GK80 reload through this one call.
            MainData.LoadData();
        }

        /// <summary>
        /// GK40, GK50, GK60 and the GH70 headset likewise reload from SettingData without opening a
        /// HID handle.
        /// </summary>
        public static void GK40_UILoadDataFromProfile()
        {
            MainData.LoadData();
        }

        public static void GK50_UILoadDataFromProfile()
        {
            MainData.LoadData();
        }

        public static void GK60_UILoadDataFromProfile()
        {
            MainData.LoadData();
        }

        public static void UiLoadDataFromProfile_GH70()
        {
            MainData.LoadData();
        }

        /// <summary>
        /// Asks the service for the current GM60/GM70 state (style index, colour, brightness,
        /// speed) and stores it in the part item of device_id; without an answer nothing changes.
        /// </summary>
        public static void GM70_UILoadDataFromProfile(string device_id)
        {
            // Style starts at -1 so the check below can tell whether GetGM6070Current set it; the
            // other values start at red, level 1 and speed 3.
            int Style = -1;
            byte R = 255, G = 0, B = 0, Brightness = 1, Speed = 3;
            MainData.GetGM6070Current(ref Style, ref R, ref G, ref B, ref Brightness, ref Speed);
            // Without an answer Style stays -1 and the part item is left untouched.
            if (Style < 0) return;
            // The service's answer carries no rainbow flag here, so RGBMode is stored as false.
            SetPartItem(device_id, Style, R, G, B, Speed, Brightness, false);
        }

        #endregion

        /// <summary>
        /// Stores a loaded state in the part item of device_id, as the device loaders do: only
        /// when it exists and has LEDEffect set; a style index past its list keeps the earlier
        /// one; speed and brightness are kept between 1 and their maximum (element 0).
        /// </summary>
        private static void SetPartItem(string device_id, int StyleIndex, byte R, byte G, byte B, byte Speed, byte Brightness, bool RGBMode)
        {
            // Finds the first part item whose MainDevice equals device_id exactly.
            int Index = MainData.List_PartItem.FindIndex(x => x.MainDevice == device_id);
            // A missing item, or one with LEDEffect off, leaves the list as it was.
            if (Index < 0 || MainData.List_PartItem[Index].LEDEffect == false)
            {
                return;
            }
            // An index of Count or more keeps the earlier StyleSelectIndex while colour, speed and
            // brightness are still written.
            if (StyleIndex < MainData.List_PartItem[Index].Style.Count)
            {
                MainData.List_PartItem[Index].StyleSelectIndex = StyleIndex;
            }
            // RGBValue holds the three colour bytes in R, G, B order.
            MainData.List_PartItem[Index].RGBValue[0] = R;
            MainData.List_PartItem[Index].RGBValue[1] = G;
            MainData.List_PartItem[Index].RGBValue[2] = B;
            // Speed[0] is the maximum and Speed[1] the value: with Speed[0] at 3, a speed of 5 is
            // stored as 3 and a speed of 0 as 1.
            MainData.List_PartItem[Index].Speed[1] = Math.Min(Math.Max((int)Speed, 1), MainData.List_PartItem[Index].Speed[0]);
            // Brightness uses the same clamp: level 5 with a maximum of 4 becomes 4, and 0 from
            // the service becomes 1.
            MainData.List_PartItem[Index].Brightness[1] = Math.Min(Math.Max((int)Brightness, 1), MainData.List_PartItem[Index].Brightness[0]);
            // RGBMode is written on every stored load, so a load without rainbow clears an earlier
            // rainbow flag.
            MainData.List_PartItem[Index].RGBMode = RGBMode;
        }

        #region Key lists

        /// <summary>
        /// GK50ELITE US 列表: the common keys, then dragon and Backslash, 104 entries as GK50ELITE_SetCust reads from GK50LP_US.
        /// </summary>
        public static void List_GK50ELITE_US()
        {
            // Clear comes first, so a second call after the panel is rebuilt leaves one button per
            // row instead of doubling the list.
            Class_GK50ELITE.GK50_RadioButtonList_US.Clear();
            // Row 0 is Escape and rows 1 to 12 are F1 to F12, all on page 0 of a GetCustomize read
            // of 14 rows per page.
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Escape);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_F1);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_F2);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_F3);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_F4);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_F5);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_F6);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_F7);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_F8);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_F9);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_F10);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_F11);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_F12);
            // PrintScreen is row 13, the last slot of page 0; ScrollLock at row 14 starts page 1
            // in slot 0.
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_PrintScreen);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_ScrollLock);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_PauseBreak);
            // Insert to PageDown are rows 16 to 21, then the arrows take rows 22 to 25 in Up,
            // Left, Down, Right order.
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Insert);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Home);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_PageUp);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Delete);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_End);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_PageDown);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_UpArrow);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_LeftArrow);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_DownArrow);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_RightArrow);
            // The keypad runs from NumLock at row 26 to KeypadEnter at row 42, row by row across
            // the pad rather than in numeric order: 7, 8, 9, Plus, then 4, 5, 6.
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_NumLock);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_KeypadSlash);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_KeypadAsterisk);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_KeypadMinus);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Keypad7);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Keypad8);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Keypad9);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_KeypadPlus);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Keypad4);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Keypad5);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Keypad6);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Keypad1);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Keypad2);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Keypad3);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Keypad0);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_KeypadComma);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_KeypadEnter);
            // The number row starts at row 43 with the grave key; 1 to 0 take rows 44 to 53.
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_GraveAccentAndTilde);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_1);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_2);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_3);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_4);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_5);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_6);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_7);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_8);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_9);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_0);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_MinusAndUnderscore);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_EqualsAndPlus);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Backspace);
            // Tab at row 57 opens the top letter row; Q to P are rows 58 to 67.
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Tab);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Q);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_W);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_E);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_R);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_T);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Y);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_U);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_I);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_O);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_P);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_BracketLeft);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_BracketRight);
            // CapsLock is row 70 and A to L take rows 71 to 79; the main Enter after them is row
            // 82, apart from KeypadEnter at 42.
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_CapsLock);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_A);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_S);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_D);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_F);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_G);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_H);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_J);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_K);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_L);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_SemicolonAndColon);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_ApostropheAndDoubleQuote);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Enter);
            // LeftShift is row 83; Z to M are rows 84 to 90.
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_LeftShift);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Z);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_X);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_C);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_V);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_B);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_N);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_M);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_CommaAndLessThan);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_PeriodAndBiggerThan);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_SlashAndQuestionMark);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_RightShift);
            // The bottom row runs from LeftCtrl at row 95 to RightCtrl at row 101.
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_LeftCtrl);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_LeftGui);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_LeftAlt);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Space);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_RightAlt);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_RightGui);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_RightCtrl);
            // dragon at row 102 and Backslash at row 103 come last; rows 98 to 103 make page 7,
            // the last, with six keys.
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_dragon);
            Class_GK50ELITE.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_US_Backslash);
        }

        /// <summary>
        /// GK50LP US 列表: the same order as List_GK50ELITE_US, 104 entries as GK50LP_SetCust reads.
        /// </summary>
        public static void List_GK50LP_US()
        {
            // Fills Class_GK50LP's list, separate from Class_GK50ELITE's field of the same name,
            // with buttons from Panel_GK50LP.
            Class_GK50LP.GK50_RadioButtonList_US.Clear();
            // A button's index in the list equals its row in GK50LP_US: the button at index i
            // shows row i's four colour values.
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Escape);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_F1);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_F2);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_F3);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_F4);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_F5);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_F6);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_F7);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_F8);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_F9);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_F10);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_F11);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_F12);
            // Rows 13 to 25 hold the print-screen group, the navigation block and the arrows, at
            // the same positions as in the ELITE list.
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_PrintScreen);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_ScrollLock);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_PauseBreak);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Insert);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Home);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_PageUp);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Delete);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_End);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_PageDown);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_UpArrow);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_LeftArrow);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_DownArrow);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_RightArrow);
            // NumLock at row 26 starts the 17 keypad rows; the tenkeyless lists leave them out, so
            // each later key sits 17 rows earlier there: the grave key is row 43 here and row 26
            // on the TKL.
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_NumLock);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_KeypadSlash);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_KeypadAsterisk);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_KeypadMinus);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Keypad7);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Keypad8);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Keypad9);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_KeypadPlus);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Keypad4);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Keypad5);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Keypad6);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Keypad1);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Keypad2);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Keypad3);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Keypad0);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_KeypadComma);
            // KeypadEnter is row 42, the first slot of page 3.
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_KeypadEnter);
            // The grave key at row 43 begins the number row.
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_GraveAccentAndTilde);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_1);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_2);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_3);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_4);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_5);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_6);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_7);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_8);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_9);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_0);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_MinusAndUnderscore);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_EqualsAndPlus);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Backspace);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Tab);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Q);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_W);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_E);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_R);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_T);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Y);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_U);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_I);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_O);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_P);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_BracketLeft);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_BracketRight);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_CapsLock);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_A);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_S);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_D);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_F);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_G);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_H);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_J);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_K);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_L);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_SemicolonAndColon);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_ApostropheAndDoubleQuote);
            // The main Enter is row 82, page 5 slot 12.
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Enter);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_LeftShift);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Z);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_X);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_C);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_V);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_B);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_N);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_M);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_CommaAndLessThan);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_PeriodAndBiggerThan);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_SlashAndQuestionMark);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_RightShift);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_LeftCtrl);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_LeftGui);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_LeftAlt);
            // Space is row 98, the first slot of page 7.
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Space);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_RightAlt);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_RightGui);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_RightCtrl);
            // dragon and Backslash end the US order at rows 102 and 103, so the list has 104
            // entries, one per row of GK50LP_US.
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_dragon);
            Class_GK50LP.GK50_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP.RadioButton_US_Backslash);
        }

        /// <summary>
        /// GK50LP EU 列表: the same order as List_GK50ELITE_EU, 105 entries as GK50LP_SetCust reads.
        /// </summary>
        public static void List_GK50LP_EU()
        {
            // Clears, then fills the EU list; it follows the US order up to dragon and then adds
            // two keys of its own.
            Class_GK50LP.GK50_RadioButtonList_EU.Clear();
            // Escape to RightCtrl take rows 0 to 101 exactly as in the US list, so the first 102
            // rows of the EU and US tables hold the same keys.
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Escape);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_F1);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_F2);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_F3);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_F4);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_F5);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_F6);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_F7);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_F8);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_F9);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_F10);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_F11);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_F12);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_PrintScreen);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_ScrollLock);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_PauseBreak);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Insert);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Home);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_PageUp);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Delete);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_End);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_PageDown);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_UpArrow);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_LeftArrow);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_DownArrow);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_RightArrow);
            // NumLock starts the keypad at row 26, as in US.
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_NumLock);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_KeypadSlash);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_KeypadAsterisk);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_KeypadMinus);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Keypad7);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Keypad8);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Keypad9);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_KeypadPlus);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Keypad4);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Keypad5);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Keypad6);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Keypad1);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Keypad2);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Keypad3);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Keypad0);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_KeypadComma);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_KeypadEnter);
            // The grave key is row 43, as in US.
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_GraveAccentAndTilde);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_1);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_2);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_3);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_4);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_5);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_6);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_7);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_8);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_9);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_0);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_MinusAndUnderscore);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_EqualsAndPlus);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Backspace);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Tab);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Q);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_W);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_E);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_R);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_T);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Y);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_U);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_I);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_O);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_P);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_BracketLeft);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_BracketRight);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_CapsLock);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_A);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_S);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_D);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_F);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_G);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_H);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_J);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_K);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_L);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_SemicolonAndColon);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_ApostropheAndDoubleQuote);
            // The main Enter is row 82, as in US.
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Enter);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_LeftShift);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Z);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_X);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_C);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_V);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_B);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_N);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_M);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_CommaAndLessThan);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_PeriodAndBiggerThan);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_SlashAndQuestionMark);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_RightShift);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_LeftCtrl);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_LeftGui);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_LeftAlt);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Space);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_RightAlt);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_RightGui);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_RightCtrl);
            // dragon is row 102, as in US.
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_dragon);
            // Code45 at row 103 takes the place Backslash has in the US order; Code42 follows at
            // row 104, page 7 slot 6, the row that makes 105.
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Code45);
            Class_GK50LP.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP.RadioButton_EU_Code42);
        }

        /// <summary>
        /// GK50LP_TKL US 列表: the GK50LP US order without the keypad, 87 entries.
        /// </summary>
        public static void List_GK50LP_TKL_US()
        {
            // Fills the tenkeyless US list from Panel_GK50LP_TKL; its 87 entries must line up with
            // the 87 rows GK50LP_TKL_SetCust writes and GetCustomize fills.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Clear();
            // Rows 0 to 25, Escape to RightArrow, match the full-size order exactly.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_Escape);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_F1);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_F2);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_F3);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_F4);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_F5);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_F6);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_F7);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_F8);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_F9);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_F10);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_F11);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_F12);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_PrintScreen);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_ScrollLock);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_PauseBreak);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_Insert);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_Home);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_PageUp);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_Delete);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_End);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_PageDown);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_UpArrow);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_LeftArrow);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_DownArrow);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_RightArrow);
            // Without the keypad the grave key follows RightArrow directly at row 26, page 1 slot
            // 12.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_GraveAccentAndTilde);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_1);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_2);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_3);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_4);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_5);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_6);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_7);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_8);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_9);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_0);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_MinusAndUnderscore);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_EqualsAndPlus);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_Backspace);
            // Tab is row 40, 17 rows earlier than on the full-size keyboard.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_Tab);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_Q);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_W);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_E);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_R);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_T);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_Y);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_U);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_I);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_O);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_P);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_BracketLeft);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_BracketRight);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_CapsLock);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_A);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_S);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_D);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_F);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_G);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_H);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_J);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_K);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_L);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_SemicolonAndColon);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_ApostropheAndDoubleQuote);
            // The main Enter is row 65.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_Enter);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_LeftShift);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_Z);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_X);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_C);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_V);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_B);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_N);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_M);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_CommaAndLessThan);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_PeriodAndBiggerThan);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_SlashAndQuestionMark);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_RightShift);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_LeftCtrl);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_LeftGui);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_LeftAlt);
            // Space is row 81, page 5 slot 11.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_Space);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_RightAlt);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_RightGui);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_RightCtrl);
            // dragon at row 85 and Backslash at row 86 close the list; page 6 holds rows 84 to 86.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_dragon);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_US.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_US_Backslash);
        }

        /// <summary>
        /// GK50LP_TKL EU 列表: the GK50LP EU order without the keypad, 88 entries.
        /// </summary>
        public static void List_GK50LP_TKL_EU()
        {
            // Clear keeps a second call from appending another set of buttons; each button's index
            // is its row in GK50LP_TKL_EU.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Clear();
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_Escape);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_F1);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_F2);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_F3);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_F4);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_F5);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_F6);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_F7);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_F8);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_F9);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_F10);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_F11);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_F12);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_PrintScreen);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_ScrollLock);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_PauseBreak);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_Insert);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_Home);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_PageUp);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_Delete);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_End);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_PageDown);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_UpArrow);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_LeftArrow);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_DownArrow);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_RightArrow);
            // The grave key is row 26, as in the tenkeyless US list.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_GraveAccentAndTilde);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_1);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_2);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_3);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_4);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_5);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_6);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_7);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_8);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_9);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_0);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_MinusAndUnderscore);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_EqualsAndPlus);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_Backspace);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_Tab);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_Q);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_W);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_E);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_R);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_T);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_Y);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_U);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_I);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_O);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_P);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_BracketLeft);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_BracketRight);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_CapsLock);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_A);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_S);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_D);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_F);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_G);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_H);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_J);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_K);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_L);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_SemicolonAndColon);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_ApostropheAndDoubleQuote);
            // The main Enter is row 65.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_Enter);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_LeftShift);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_Z);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_X);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_C);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_V);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_B);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_N);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_M);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_CommaAndLessThan);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_PeriodAndBiggerThan);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_SlashAndQuestionMark);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_RightShift);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_LeftCtrl);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_LeftGui);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_LeftAlt);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_Space);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_RightAlt);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_RightGui);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_RightCtrl);
            // dragon is row 85.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_dragon);
            // Code45 at row 86 and Code42 at row 87 are the last of the 88 rows GK50LP_TKL_SetCust
            // writes for EU.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_Code45);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_EU_Code42);
        }

        /// <summary>
        /// GK50LP_TKL JP 列表: the GK50LP JP order without the keypad, 92 entries.
        /// </summary>
        public static void List_GK50LP_TKL_JP()
        {
            // Fills the JP list from the panel's JP buttons; rows 0 to 85 use the same key names
            // and order as the tenkeyless US list.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Clear();
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_Escape);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_F1);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_F2);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_F3);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_F4);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_F5);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_F6);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_F7);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_F8);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_F9);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_F10);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_F11);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_F12);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_PrintScreen);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_ScrollLock);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_PauseBreak);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_Insert);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_Home);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_PageUp);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_Delete);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_End);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_PageDown);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_UpArrow);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_LeftArrow);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_DownArrow);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_RightArrow);
            // The grave key is row 26.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_GraveAccentAndTilde);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_1);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_2);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_3);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_4);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_5);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_6);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_7);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_8);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_9);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_0);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_MinusAndUnderscore);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_EqualsAndPlus);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_Backspace);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_Tab);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_Q);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_W);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_E);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_R);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_T);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_Y);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_U);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_I);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_O);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_P);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_BracketLeft);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_BracketRight);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_CapsLock);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_A);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_S);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_D);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_F);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_G);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_H);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_J);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_K);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_L);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_SemicolonAndColon);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_ApostropheAndDoubleQuote);
            // The main Enter is row 65.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_Enter);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_LeftShift);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_Z);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_X);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_C);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_V);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_B);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_N);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_M);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_CommaAndLessThan);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_PeriodAndBiggerThan);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_SlashAndQuestionMark);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_RightShift);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_LeftCtrl);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_LeftGui);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_LeftAlt);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_Space);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_RightAlt);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_RightGui);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_RightCtrl);
            // dragon is row 85, as in the other tenkeyless lists.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_dragon);
            // JP1 to JP6 take rows 86 to 91, page 6 slots 2 to 7; with them the list reaches 92,
            // the JP row count GK50LP_TKL_SetCust uses.
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_JP1);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_JP2);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_JP3);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_JP4);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_JP5);
            Class_GK50LP_TKL.GK50LP_TKL_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP_TKL.RadioButton_JP_JP6);
        }

        /// <summary>
        /// GK71 Multimedia US 列表: the EU order without TildeHashtag, 104 entries as GK71_SetCust reads from GK71_US.
        /// </summary>
        public static void List_GK71_US()
        {
            // Fills Class_GK71's US list from Panel_GK71; index i is row i of GK71_US, the table
            // KeyTable returns when Class_GK71.Language is US or KR.
            Class_GK71.GK71_RadioButtonList_US.Clear();
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Escape);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_F1);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_F2);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_F3);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_F4);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_F5);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_F6);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_F7);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_F8);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_F9);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_F10);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_F11);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_F12);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_PrintScreen);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_ScrollLock);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_PauseBreak);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Insert);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Home);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_PageUp);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Delete);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_End);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_PageDown);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_UpArrow);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_LeftArrow);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_DownArrow);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_RightArrow);
            // NumLock starts the keypad at row 26, as on the GK50 keyboards.
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_NumLock);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_KeypadSlash);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_KeypadAsterisk);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_KeypadMinus);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Keypad7);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Keypad8);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Keypad9);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_KeypadPlus);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Keypad4);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Keypad5);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Keypad6);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Keypad1);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Keypad2);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Keypad3);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Keypad0);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_KeypadComma);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_KeypadEnter);
            // The grave key is row 43.
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_GraveAccentAndTilde);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_1);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_2);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_3);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_4);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_5);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_6);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_7);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_8);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_9);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_0);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_MinusAndUnderscore);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_EqualsAndPlus);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Backspace);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Tab);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Q);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_W);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_E);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_R);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_T);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Y);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_U);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_I);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_O);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_P);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_BracketLeft);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_BracketRight);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_CapsLock);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_A);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_S);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_D);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_F);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_G);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_H);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_J);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_K);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_L);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_SemicolonAndColon);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_ApostropheAndDoubleQuote);
            // The main Enter is row 82.
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Enter);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_LeftShift);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Z);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_X);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_C);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_V);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_B);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_N);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_M);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_CommaAndLessThan);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_PeriodAndBiggerThan);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_SlashAndQuestionMark);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_RightShift);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_LeftCtrl);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_LeftGui);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_LeftAlt);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Space);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_RightAlt);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_RightGui);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_RightCtrl);
            // MM sits at row 102, where the GK50 lists have dragon; Backslash stays at row 103,
            // the last of 104.
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_MM);
            Class_GK71.GK71_RadioButtonList_US.Add(MainData.main_window.Panel_GK71.RadioButton_US_Backslash);
        }
        #endregion
    }
}
