/*
 * Pushes the LED settings chosen in the control into the part items held by MainData and into the
 * "LED" registry values, then raises the apply and sync flags there. SynchronizeApplyData must run
 * off the UI thread: it reads and writes WPF controls only through Dispatcher.BeginInvoke, and
 * where it needs the result the worker thread polls a captured bWait flag in 5 ms sleeps until the
 * posted action clears it. When bAllSyncSwitchChecked is set, it collects the part indexes of
 * checked sync groups, passes them to RunStyles and stores the all-sync color. Otherwise it stores
 * multicolor data for the chipset, updates the selected part (or every tempList entry under
 * select-all), clamps brightness and speed, writes device-specific keys and sets ML_UI_Apply. Both
 * paths end by posting a write of the checked sync-group tags to AllSyncChan.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UC_Dynamic
{
    public partial class MainWindow : UserControl
    {
        /// <summary>
        /// Blocks its caller with Thread.Sleep loops until posted UI work has run, so calling it on
        /// the dispatcher thread would spin forever, because the posted actions could never run.
        /// The non-all-sync path indexes tempList[0] throughout and
        /// MainData.List_PartItem[CurrentPartIndex], so tempList must hold at least one entry and
        /// CurrentPartIndex must be a valid part index.
        /// </summary>
        private void SynchronizeApplyData()
        {
            // Both custom-apply flags stay raised for the whole apply and are lowered only just
            // before the final AllSyncChan post.
            bGK50_CustApply = true;
            bGK30_CustApply = true;
            // Local flag captured by the dispatcher lambdas: the worker sets it true before a
            // post, the lambda sets it false as its last step, and the worker spins on it in
            // between.
            bool bWait = false;
            // This first post is not waited on. Later posts use the same default priority and
            // queue behind it, so the dispatcher runs it before them, and the first wait below
            // also implies this one has finished.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                // The enabled state of the first path block is captured here and later assigned to
                // the whole palette's IsEnabled after InitBlockColor.
                bool Is = ColorPalette.Array_PathBlock[0].IsEnabled;
                // The loop below moves ColorBlockFocus through blocks 0 to 3 to read each one, so
                // the user's focus is saved here and restored afterwards.
                int ColorBlockFocusTemp = ColorPalette.ColorBlockFocus;
                byte[] TempRGB = new byte[3];
                // Convert.ToByte throws on empty or non-numeric text and on values outside 0 to
                // 255, so "abc" and "300" both fall back to 0 for that channel.
                try { TempRGB[0] = Convert.ToByte(ColorPalette.Text_ColorR.Text); }
                catch { TempRGB[0] = 0; }
                try { TempRGB[1] = Convert.ToByte(ColorPalette.Text_ColorG.Text); }
                catch { TempRGB[1] = 0; }
                try { TempRGB[2] = Convert.ToByte(ColorPalette.Text_ColorB.Text); }
                catch { TempRGB[2] = 0; }
                // Collects the four blocks as "r,g,b," each, giving twelve numbers with a trailing
                // comma, for example "255,0,0,0,255,0,0,0,255,255,255,255,".
                string Str1 = "";
                // Replaces the field with a fresh 4-by-3 array rather than editing the old one in
                // place.
                Array_ColorBlock = new byte[4][];
                for (int i = 0; i < 4; i++)
                {
                    // GetCurrentRGB reports the block that ColorBlockFocus points at, so the focus
                    // must change before each read of the three channels.
                    ColorPalette.ColorBlockFocus = i;
                    Array_ColorBlock[i] = new byte[3] { ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2] };
                    Str1 += ColorPalette.GetCurrentRGB[0] + "," + ColorPalette.GetCurrentRGB[1] + "," + ColorPalette.GetCurrentRGB[2] + ",";
                }

                // Hands the four captured block colors and the typed color back to the palette.
                ColorPalette.InitBlockColor(Array_ColorBlock, TempRGB);
                ColorPalette.IsEnabled = Is;
                // Called after IsEnabled is restored and before the focus is put back, so it sees
                // the restored enabled state but still the last block (3) focused.
                CheckSupportRainbowSelect();              
                ColorPalette.ColorBlockFocus = ColorBlockFocusTemp;
                // IsTextChangeEvent is true only while the three boxes are rewritten and is reset
                // right after. Rewriting them also replaces any text that failed to parse with
                // "0".
                IsTextChangeEvent = true;
                ColorPalette.Text_ColorR.Text = TempRGB[0].ToString();
                ColorPalette.Text_ColorG.Text = TempRGB[1].ToString();
                ColorPalette.Text_ColorB.Text = TempRGB[2].ToString();
                IsTextChangeEvent = false;
                // Stored in the same trailing-comma form as built in the loop.
                MainData.SetRegKey("LED", "Save_ColorBlock", Str1, RegistryValueKind.String);
            }));

            string test = "";
            for (int i = 0; i < Array_CPUTempMultiColorValue.Length; i++)
            {
                test += Array_CPUTempMultiColorValue[i][0] + ",";
                test += Array_CPUTempMultiColorValue[i][1] + ",";
                test += Array_CPUTempMultiColorValue[i][2] + ",";
            }

            // All-sync path: every checked sync group is applied together, and the per-part data
            // below is not written.
            if (bAllSyncSwitchChecked)
            {
                // List_SwitchIndex is a field rebuilt on the UI thread inside the post; the worker
                // reads it only after the wait confirms the post has run.
                List_SwitchIndex = "";
                string ReciveTmp = "";
                bWait = true;
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // For each checked group, every part index from iStartIndex up to iStartIndex
                    // + iCount - 1 is listed and its LEDEffect cleared, while ReciveTmp gets only
                    // the start index. For example, iStartIndex 3 and iCount 2 add "3,4," and
                    // "3,".
                    for (int i = 0; i < StackButtonArray.Length; i++)
                    {
                        if (StackButtonArray[i] == null) continue;
                        if (StackButtonArray[i].SyncCheck.IsChecked.Value)
                        {
                            int StartIndex = StackButtonArray[i].iStartIndex;
                            for (int j = 0; j < StackButtonArray[i].iCount; j++)
                            {
                                List_SwitchIndex += StartIndex + ",";
                                MainData.List_PartItem[StartIndex].LEDEffect = false;
                                StartIndex++;
                            }
                            ReciveTmp += StackButtonArray[i].iStartIndex + ",";
                        }
                    }
                    bWait = false;
                }));
                // Polls every 5 ms until the posted loop clears bWait.
                while (bWait) { Thread.Sleep(5); }
                // Any added entry is at least two characters ("0,"), so a length above 1 means at
                // least one index was collected. The trailing comma is then cut, turning "3,4,"
                // into "3,4".
                if (List_SwitchIndex.Length > 1)
                {
                    List_SwitchIndex = List_SwitchIndex.Substring(0, List_SwitchIndex.Length - 1);
                    // The list is written and SaveData(true) is called before the styles run; the
                    // key is emptied again below once RunStyles has been called.
                    MainData.SetRegKey("LED", "ML_UI_Switch", List_SwitchIndex, RegistryValueKind.String);
                    MainData.SaveData(true);
                }

                // Runs the styles only when at least one group start index was collected.
                if (ReciveTmp.Length > 1)
                {

                    // Waits AllDelayTime milliseconds before sampling the palette color that is
                    // both stored as the all-sync color and passed to RunStyles.
                    Thread.Sleep(AllDelayTime);
                    CurrentAllSyncR = ColorPalette.GetCurrentRGB[0];
                    CurrentAllSyncG = ColorPalette.GetCurrentRGB[1];
                    CurrentAllSyncB = ColorPalette.GetCurrentRGB[2];
                    // Cuts the trailing comma, so RunStyles gets start indexes such as "3,7".
                    ReciveTmp = ReciveTmp.Substring(0, ReciveTmp.Length - 1);
                    RunStyles(ReciveTmp, CurrentStyleIndex, ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2]);
                }
                // Cleared unconditionally, after the list has been saved and the styles have run.
                MainData.SetRegKey("LED", "ML_UI_Switch", "", RegistryValueKind.String);
                // Persists CurrentAllSyncStyleIndex, which is a different field from the
                // CurrentStyleIndex passed to RunStyles above.
                MainData.SetRegKey("LED", "CurrentAllSyncStyleIndex", CurrentAllSyncStyleIndex.ToString(), RegistryValueKind.String);
                MainData.SetRegKey("LED", "CurrentAllSyncR", CurrentAllSyncR.ToString(), RegistryValueKind.String);
                MainData.SetRegKey("LED", "CurrentAllSyncG", CurrentAllSyncG.ToString(), RegistryValueKind.String);
                MainData.SetRegKey("LED", "CurrentAllSyncB", CurrentAllSyncB.ToString(), RegistryValueKind.String);
                // "ALL" marks the all-sync page; the other path stores CurrentPartTag instead.
                MainData.SetRegKey("LED", "CurrentPartPage", "ALL", RegistryValueKind.String);
                SaveProfile_Device();
            }
            else
            {               
                // Per-part path: the page tag is stored first, then the multicolor, temperature
                // and part data.
                MainData.SetRegKey("LED", "CurrentPartPage", CurrentPartTag, RegistryValueKind.String);

                // For the listed device IDs, bApplyClick is raised here. A background task near
                // the end clears it once ML_UI_Apply reads "False".
                switch (MainData.List_PartItem[CurrentPartIndex].MainDevice)
                {
                    case "VID_0DB0&PID_0D30":
                    case "VID_0DB0&PID_0D11":
                    case "VID_0DB0&PID_0D20":
                    case "VID_0DB0&PID_0D41":
                    case "VID_0DB0&PID_0D50":
                    case "VID_0D22&PID_0D70":
                    case "VID_0D22&PID_0D60":
                    case "VID_0D22&PID_0D7A":
                    case "VID_0D22&PID_0D7B":
                    case "VID_0D22&PID_0D7C":
                        bApplyClick = true;
                        break;
                }
                // Flattens Array_MultiColorValue into "r,g,b," per entry, so two entries give six
                // numbers and a trailing comma.
                string MulticolorStr = "";
                for (int i = 0; i < Array_MultiColorValue.Length; i++)
                {
                    MulticolorStr += Array_MultiColorValue[i][0] + ",";
                    MulticolorStr += Array_MultiColorValue[i][1] + ",";
                    MulticolorStr += Array_MultiColorValue[i][2] + ",";
                }
                string MulticolorStrTemp = "";
                // The chipset of the first tempList entry picks the registry key. NUC126 and NB
                // types write MultiColorsM plus, for the styles listed, a style-named copy such as
                // "MultiColorsM_TwoColorBreathing". ITE3 to ITE8 use the second element of
                // ExtendParameter1 as a suffix, so a list {0, 2} writes "MultiColors2".
                switch (tempList[0].Chipest[0])
                {
                    case EnumChipest.NUC126_Z490:
                        MainData.SetRegKey("LED", "MultiColorsM", MulticolorStr, RegistryValueKind.String);
                        // The style name here is looked up on MainData.List_PartItem[0] at
                        // CurrentStyleIndex, not on the tempList entry.
                        switch (MainData.List_PartItem[0].Style[CurrentStyleIndex])
                        {
                            case EnumStyle.TwoColorBreathing:
                            case EnumStyle.RandomBreathing:
                                MainData.SetRegKey("LED", "MultiColorsM_" + MainData.List_PartItem[0].Style[CurrentStyleIndex].ToString(), MulticolorStr, RegistryValueKind.String);
                                break;
                        }
                        break;
                    case EnumChipest.NUC126_B931:
                        MainData.SetRegKey("LED", "MultiColorsM", MulticolorStr, RegistryValueKind.String);
                        switch (MainData.List_PartItem[0].Style[CurrentStyleIndex])
                        {
                            case EnumStyle.NoAnimation:
                            case EnumStyle.TwoColorBreathing:
                            case EnumStyle.RandomBreathing:
                            case EnumStyle.Doubleflashing:
                                MainData.SetRegKey("LED", "MultiColorsM_" + MainData.List_PartItem[0].Style[CurrentStyleIndex].ToString(), MulticolorStr, RegistryValueKind.String);
                                break;
                        }
                        break;
                    case EnumChipest.NB_1562:
                        MainData.SetRegKey("LED", "MultiColorsM", MulticolorStr, RegistryValueKind.String);
                        switch (MainData.List_PartItem[0].Style[CurrentStyleIndex])
                        {
                            case EnumStyle.BreathingCycle:
                                MainData.SetRegKey("LED", "MultiColorsM_" + MainData.List_PartItem[0].Style[CurrentStyleIndex].ToString(), MulticolorStr, RegistryValueKind.String);
                                break;
                        }
                        break;
                    case EnumChipest.ITE3:
                    case EnumChipest.ITE4:
                    case EnumChipest.ITE5:
                    case EnumChipest.ITE6:
                        // ExtendParameter1 is cast with "as" to List<int>; its element 1 forms the
                        // key suffix.
                        MainData.SetRegKey("LED", "MultiColors" + (tempList[0].ExtendParameter1 as List<int>)[1].ToString(), MulticolorStr, RegistryValueKind.String);
                        break;

                    case EnumChipest.ITE7:
                    case EnumChipest.ITE8:
                        MainData.SetRegKey("LED", "MultiColors" + (tempList[0].ExtendParameter1 as List<int>)[1].ToString(), MulticolorStr, RegistryValueKind.String);

                        // ITE7 and ITE8 also store three on/off flags in side, front, back order
                        // without a trailing comma; side and back selected gives "1,0,1" under
                        // "<suffix>VGA_DISABLE_COMMAND".
                        MulticolorStrTemp = "";
                        MulticolorStrTemp += bMultiSelectSide ? "1," : "0,";
                        MulticolorStrTemp += bMultiSelectFront ? "1," : "0,";
                        MulticolorStrTemp += bMultiSelectBack ? "1" : "0";
                        MainData.SetRegKey("LED",  ((List<int>)tempList[0].ExtendParameter1)[1].ToString() + "VGA_DISABLE_COMMAND", MulticolorStrTemp, RegistryValueKind.String);
                        break;
                }

                //Temperature
                MulticolorStr = "";
                // Temperature colors are flattened the same way and stored together with the two
                // temperature values iMB_CPUTemp1 and iMB_CPUTemp2.
                for (int i = 0; i < Array_CPUTempMultiColorValue.Length; i++)
                {
                    MulticolorStr += Array_CPUTempMultiColorValue[i][0] + ",";
                    MulticolorStr += Array_CPUTempMultiColorValue[i][1] + ",";
                    MulticolorStr += Array_CPUTempMultiColorValue[i][2] + ",";
                }
                MainData.SetRegKey("LED", "MultiColorsMB_CPUTemp", MulticolorStr, RegistryValueKind.String);
                MainData.SetRegKey("LED", "MB_CPUTemp1", iMB_CPUTemp1.ToString(), RegistryValueKind.String);
                MainData.SetRegKey("LED", "MB_CPUTemp2", iMB_CPUTemp2.ToString(), RegistryValueKind.String);

                //B926 mainboard merge 4 color + same Effect.
                MulticolorStrTemp = "";
                // The B926 chipset keeps four color rows. Under select-all every row takes the
                // palette color. Otherwise only row i where CurrentPartIndex equals i + 1 is
                // updated, so part 3 updates row 2, and all four rows are still written out.
                if (tempList[0].Chipest[0] == EnumChipest.NUC126_B926)
                {
                    if (bSelectAllSwitchChecked)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            Array_B926MultiColorValue[i][0] = ColorPalette.GetCurrentRGB[0];
                            Array_B926MultiColorValue[i][1] = ColorPalette.GetCurrentRGB[1];
                            Array_B926MultiColorValue[i][2] = ColorPalette.GetCurrentRGB[2];
                            MulticolorStrTemp += Array_B926MultiColorValue[i][0] + "," + Array_B926MultiColorValue[i][1] + "," + Array_B926MultiColorValue[i][2] + ",";
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            if (CurrentPartIndex == (i + 1))
                            {
                                Array_B926MultiColorValue[i][0] = ColorPalette.GetCurrentRGB[0];
                                Array_B926MultiColorValue[i][1] = ColorPalette.GetCurrentRGB[1];
                                Array_B926MultiColorValue[i][2] = ColorPalette.GetCurrentRGB[2];
                            }
                            MulticolorStrTemp += Array_B926MultiColorValue[i][0] + "," + Array_B926MultiColorValue[i][1] + "," + Array_B926MultiColorValue[i][2] + ",";
                        }
                    }
                }
                // Written for every chipset; for chipsets other than B926 the string stays empty,
                // so an empty value is stored.
                MainData.SetRegKey("LED", "B926MultiColors", MulticolorStrTemp, RegistryValueKind.String);

                //Set UI Style and Color
                bWait = true;
                // UI step: SetAnimation runs first. Then the first stack button whose Tag matches
                // CurrentPartTag has its sync box unchecked, the all-sync thread is stopped, and
                // ChangeAllLists gets that button's start index with -1. StartAllSyncThread near
                // the end starts the thread again.
                Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                    SetAnimation();
                    List<int> TempList = new List<int>();
                    for (int i = 0; i < StackButtonArray.Length; i++)
                    {
                        if (StackButtonArray[i] == null) continue;
                        if (StackButtonArray[i].stack_button.Tag.ToString() == CurrentPartTag)
                        {
                            StackButtonArray[i].SyncCheck.IsChecked = false;
                            StopAllSyncThread();
                            TempList.Add(StackButtonArray[i].iStartIndex);
                            ChangeAllLists(TempList, -1);
                            break;
                        }
                    }
                    bWait = false;
                }));
                // The profile file is saved only after the UI step has finished, so it reflects
                // the unchecked sync box.
                while (bWait) { Thread.Sleep(5); }
                SaveProfile("ML3.cfg", false);

                //Remove Selected Database.
                switch (tempList[0].Chipest[0])
                {
                    // For ITE3 to ITE8, SettingData is cleared when CurrentStyleIndex is at most
                    // the part's style count; the part is looked up at tempList[0].Index.
                    case EnumChipest.ITE3:
                    case EnumChipest.ITE4:
                    case EnumChipest.ITE5:
                    case EnumChipest.ITE6:
                    case EnumChipest.ITE7:
                    case EnumChipest.ITE8:
                        if (CurrentStyleIndex <= MainData.List_PartItem[tempList[0].Index].Style.Count)
                        {
                            MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                        }
                        break;
                    // For B926, the index must be strictly below the style count because it is
                    // used to read Style; only NoAnimation and Breathing clear SettingData.
                    case EnumChipest.NUC126_B926:
                        if (CurrentStyleIndex < MainData.List_PartItem[tempList[0].Index].Style.Count)
                            switch (MainData.List_PartItem[tempList[0].Index].Style[CurrentStyleIndex])
                            {
                                case EnumStyle.NoAnimation:
                                case EnumStyle.Breathing:
                                    MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                    break;
                            }
                        break;

                }


                //Set Selected Data.
                if (bSelectAllSwitchChecked)
                {
                    //UI_Database Setting
                    MainData.SetRegKey("LED", "CycleNumberIndex", "ALL", RegistryValueKind.String);                  
                    // Items whose ItemType contains "SV" update one part only: the one at
                    // tempList[0].Index - 1, just before the first entry.
                    if (tempList[0].ItemType.IndexOf("SV") > -1)
                    {
                        switch (tempList[0].Chipest[0])
                        {
                            // For ITE2, the style selections of the second and third entries are
                            // joined, for example "3,5"; this needs at least three entries in
                            // tempList.
                            case EnumChipest.ITE2:
                                string GM = tempList[1].StyleSelectIndex + "," + tempList[2].StyleSelectIndex;
                                MainData.SetRegKey("LED", "TRIO FRONT", GM, RegistryValueKind.String);
                                break;
                        }

                        // Done before the color, direction and limit writes below, which all
                        // target the same part.
                        MainData.List_PartItem[tempList[0].Index - 1].LEDEffect = true;
                        MainData.List_PartItem[tempList[0].Index - 1].StyleSelectIndex = CurrentStyleIndex;
                        // Focus 4 is the slot after the four color blocks 0 to 3. With
                        // bRainbowSelect set, the part stores 255,0,0 with RGBMode true instead of
                        // the palette color.
                        if (bRainbowSelect && ColorPalette.ColorBlockFocus == 4)
                        {
                            MainData.List_PartItem[tempList[0].Index - 1].RGBValue[0] = 255;
                            MainData.List_PartItem[tempList[0].Index - 1].RGBValue[1] = 0;
                            MainData.List_PartItem[tempList[0].Index - 1].RGBValue[2] = 0;
                            MainData.List_PartItem[tempList[0].Index - 1].RGBMode = true;
                        }
                        else
                        {
                            MainData.List_PartItem[tempList[0].Index - 1].RGBValue[0] = ColorPalette.GetCurrentRGB[0];
                            MainData.List_PartItem[tempList[0].Index - 1].RGBValue[1] = ColorPalette.GetCurrentRGB[1];
                            MainData.List_PartItem[tempList[0].Index - 1].RGBValue[2] = ColorPalette.GetCurrentRGB[2];
                            MainData.List_PartItem[tempList[0].Index - 1].RGBMode = false;
                        }
                        // The direction key is suffixed with element 0 of the part's
                        // ExtendParameter1 list, and is always reset to "0" in this select-all SV
                        // case.
                        MainData.SetRegKey("LED", "LED DIRECTION" + (MainData.List_PartItem[tempList[0].Index - 1].ExtendParameter1 as List<int>)[0].ToString(), "0", RegistryValueKind.String);
                        // Index 0 holds the part's upper limit and index 1 the applied value, so
                        // the value is min(CurrentBright, limit): with a limit of 5, 8 becomes 5
                        // and 3 stays 3. Speed is clamped the same way.
                        MainData.List_PartItem[tempList[0].Index - 1].Brightness[1] = CurrentBright > MainData.List_PartItem[tempList[0].Index - 1].Brightness[0] ? MainData.List_PartItem[tempList[0].Index - 1].Brightness[0] : CurrentBright;
                        MainData.List_PartItem[tempList[0].Index - 1].Speed[1] = CurrentSpeed > MainData.List_PartItem[tempList[0].Index - 1].Speed[0] ? MainData.List_PartItem[tempList[0].Index - 1].Speed[0] : CurrentSpeed;
                        // The apply flag is raised before SetSubSyncStatus is given status 3 for
                        // this part's device.
                        MainData.SetRegKey("LED", "ML_UI_Apply", "True", RegistryValueKind.String);
                        MainData.SetSubSyncStatus(MainData.List_PartItem[tempList[0].Index - 1].MainDevice, 3, MainData.List_PartItem[tempList[0].Index - 1].Index);
                    }
                    else
                    {
                        // Select-all over non-SV items: every tempList entry is updated, each
                        // looked up in MainData.List_PartItem by its own Index.
                        for (int i = 0; i < tempList.Count; i++)
                        {
                            // Renesas4, 5 and 6 header parts of the listed device types are only
                            // switched on; they keep their style, color and limits and get no
                            // dispatcher post.
                            if ((MainData.List_PartItem[tempList[i].Index].Chipest[0] is EnumChipest.Renesas4 || MainData.List_PartItem[tempList[i].Index].Chipest[0] is EnumChipest.Renesas5 || MainData.List_PartItem[tempList[i].Index].Chipest[0] is EnumChipest.Renesas6) && (MainData.List_PartItem[tempList[i].Index].DeviceName[0] == EnumDeviceName.MB_JRAINBOW || MainData.List_PartItem[tempList[i].Index].DeviceName[0] == EnumDeviceName.MB_JCORSAIR_STRIP || MainData.List_PartItem[tempList[i].Index].DeviceName[0] == EnumDeviceName.MB_JCORSAIR_FAN || MainData.List_PartItem[tempList[i].Index].DeviceName[0] == EnumDeviceName.MB_JCORSAIR_FAN_LL || MainData.List_PartItem[tempList[i].Index].DeviceName[0] == EnumDeviceName.MB_JCORSAIR_FAN_SP120))
                            {
                                MainData.List_PartItem[tempList[i].Index].LEDEffect = true;
                                continue;
                            }

                            MainData.List_PartItem[tempList[i].Index].LEDEffect = true;
                            if (MainData.List_PartItem[tempList[i].Index].DeviceName[0] == EnumDeviceName.MB_Function_LED)
                            {
                                // Function-LED parts look up the first entry's current style in
                                // their own style list and fall back to index 1 when it is absent.
                                // SP120 parts keep their old selection when the style is absent.
                                // All other parts take CurrentStyleIndex directly.
                                int styleIndex = MainData.List_PartItem[tempList[i].Index].Style.FindIndex(x => x == MainData.List_PartItem[tempList[0].Index].Style[CurrentStyleIndex]);
                                MainData.List_PartItem[tempList[i].Index].StyleSelectIndex = styleIndex > -1 ? styleIndex : 1;
                            }
                            else if (MainData.List_PartItem[tempList[i].Index].DeviceName[0] == EnumDeviceName.MB_JCORSAIR_FAN_SP120)
                            {
                                int styleIndex = MainData.List_PartItem[tempList[i].Index].Style.FindIndex(x => x == MainData.List_PartItem[tempList[0].Index].Style[CurrentStyleIndex]);
                                if (styleIndex > -1) MainData.List_PartItem[tempList[i].Index].StyleSelectIndex = styleIndex;
                            }
                            else
                            {
                                MainData.List_PartItem[tempList[i].Index].StyleSelectIndex = CurrentStyleIndex;
                            }

                            // Same rainbow rule as in the SV case: focus 4 with bRainbowSelect
                            // stores 255,0,0 and RGBMode true.
                            if (bRainbowSelect && ColorPalette.ColorBlockFocus == 4)
                            {
                                MainData.List_PartItem[tempList[i].Index].RGBValue[0] = 255;
                                MainData.List_PartItem[tempList[i].Index].RGBValue[1] = 0;
                                MainData.List_PartItem[tempList[i].Index].RGBValue[2] = 0;
                                MainData.List_PartItem[tempList[i].Index].RGBMode = true;
                            }
                            else
                            {
                                MainData.List_PartItem[tempList[i].Index].RGBValue[0] = ColorPalette.GetCurrentRGB[0];
                                MainData.List_PartItem[tempList[i].Index].RGBValue[1] = ColorPalette.GetCurrentRGB[1];
                                MainData.List_PartItem[tempList[i].Index].RGBValue[2] = ColorPalette.GetCurrentRGB[2];
                                MainData.List_PartItem[tempList[i].Index].RGBMode = false;
                            }

                            //Adjust Bright & Speed When SyncAll
                            MainData.List_PartItem[tempList[i].Index].Brightness[1] = CurrentBright > MainData.List_PartItem[tempList[i].Index].Brightness[0] ? MainData.List_PartItem[tempList[i].Index].Brightness[0] : CurrentBright;
                            MainData.List_PartItem[tempList[i].Index].Speed[1] = CurrentSpeed > MainData.List_PartItem[tempList[i].Index].Speed[0] ? MainData.List_PartItem[tempList[i].Index].Speed[0] : CurrentSpeed;

                            // Each non-skipped entry posts its own action, and each action clears
                            // the shared flag. The switch inside keys off tempList[0]'s
                            // MainDevice, not the loop entry.
                            bWait = true;
                            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {

                                switch (MainData.List_PartItem[tempList[0].Index].MainDevice)
                                {
                                    case "MEG Z490 Aegis Ti5":
                                    case "VID_1462&PID_1562":
                                        MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                        break;
                                    case "VID_0DB0&PID_0D50":
                                        // Fade-out is stored as the slider value minus one, so a
                                        // slider at 3 writes "2". Direction is the raw
                                        // SelectedIndex, which is -1 when nothing is selected.
                                        MainData.SetRegKey("LED", "GM50 DIRECTION", cmbDirection.SelectedIndex.ToString(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "GM50 FADEOUT", (Convert.ToInt32(Slider_FadeOut._slider.Value) - 1).ToString(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                        break;
                                    case "VID_0DB0&PID_0D11":
                                        // RGBMode on the first entry's part follows the second
                                        // palette's grid selection: true only when
                                        // GridViewSelectIndex is 7.
                                        if (ColorPalette2.GridViewSelectIndex == 7) { MainData.List_PartItem[tempList[0].Index].RGBMode = true; }
                                        else { MainData.List_PartItem[tempList[0].Index].RGBMode = false; }
                                        MainData.SetRegKey("LED", "GM11 DIRECTION", cmbDirection.SelectedIndex.ToString(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                        break;
                                    case "VID_0DB0&PID_0D30":
                                        // The custom colors come from the panel's GetPickColor
                                        // string; the GK entries below get theirs from the
                                        // Multimedia *_SetCust calls.
                                        MainData.SetRegKey("LED", "CustomColors", Panel_GM30.GetPickColor(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "GM30 DIRECTION", cmbDirection.SelectedIndex.ToString(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "GM30 FADEOUT", (Convert.ToInt32(Slider_FadeOut._slider.Value) - 1).ToString(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                        break;
                                    case "VID_0DB0&PID_0D41":
                                        MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                        break;
                                    case "VID_0DB0&PID_0D2E":
                                        MainData.SetRegKey("LED", "GM20ELITE_CustomColors", Panel_GM20ELITE.GetPickColor(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "GM20ELITE DIRECTION", cmbDirection.SelectedIndex.ToString(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                        break;
                                    case "VID_0DB0&PID_0B5A":
                                        MainData.SetRegKey("LED", "GK50LP DIRECTION", cmbDirection.SelectedIndex.ToString(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "GK50LP FADEOUT", (Convert.ToInt32(Slider_FadeOut._slider.Value) - 1).ToString(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "GK50LP CUSTCOLOR", Multimedia.GK50LP_SetCust(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                        break;
                                    case "VID_0DB0&PID_0B5B":
                                        MainData.SetRegKey("LED", "GK50ELITE DIRECTION", cmbDirection.SelectedIndex.ToString(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "GK50ELITE FADEOUT", (Convert.ToInt32(Slider_FadeOut._slider.Value) - 1).ToString(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "GK50ELITE CUSTCOLOR", Multimedia.GK50ELITE_SetCust(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                        break;
                                    case "VID_0DB0&PID_0B5C":
                                        MainData.SetRegKey("LED", "GK50LP_TKL DIRECTION", cmbDirection.SelectedIndex.ToString(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "GK50LP_TKL FADEOUT", (Convert.ToInt32(Slider_FadeOut._slider.Value) - 1).ToString(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "GK50LP_TKL CUSTCOLOR", Multimedia.GK50LP_TKL_SetCust(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                        break;
                                    case "VID_0DB0&PID_0B7A":
                                        MainData.SetRegKey("LED", "GK71 DIRECTION", cmbDirection.SelectedIndex.ToString(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "GK71 FADEOUT", (Convert.ToInt32(Slider_FadeOut._slider.Value) - 1).ToString(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "GK71 CUSTCOLOR", Multimedia.GK71_SetCust(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                        break;
                                    case "VID_0DB0&PID_0B30":
                                        MainData.SetRegKey("LED", "GK30 CUSTCOLOR", Multimedia.GK30_SetCust(), RegistryValueKind.String);
                                        MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                        break;
                                    case "VID_1462&PID_3FA4":
                                        // The model key is offset from the first part with this
                                        // device. If that part is at 5 and tempList[0].Index is 7,
                                        // "MAG_ModelIndex2" is read. The default 53 is kept if
                                        // reading or converting throws, and only models 0, 87 and
                                        // 88 clear SettingData.
                                        int Index = MainData.List_PartItem.FindIndex(x => x.MainDevice == "VID_1462&PID_3FA4");
                                        if (Index > -1)
                                        {
                                            int iModelIndex = 53;
                                            try { iModelIndex = Convert.ToInt32(MainData.GetRegKey("LED", "MAG_ModelIndex" + (tempList[0].Index - Index).ToString())); }
                                            catch { }
                                            switch (iModelIndex)
                                            {
                                                case 0:
                                                case 87:
                                                case 88:
                                                    MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                                    break;
                                            }
                                        }
                                        break;
                                    case "VID_1038&PID_1128":
                                    case "VID_1038&PID_1136":
                                        // For these two IDs, SettingData is cleared only when the
                                        // SmartRGB_Mode value contains "Enabled".
                                        if (MainData.GetRegKey("LED", "SmartRGB_Mode").IndexOf("Enabled") > -1)
                                            MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                        break;
                                    case "VID_1462&PID_905D":
                                        MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                        break;
                                    case "CORSAIR VENGEANCE RGB PRO":
                                    case "CORSAIR DOMINATOR PLATIUM RGB":
                                        // The stored direction is SelectedIndex + 2, so index 1
                                        // writes "3"; with nothing selected (-1) it writes "2",
                                        // the same as index 0.
                                        if (cmbDirection.SelectedIndex < 0) { MainData.SetRegKey("LED", "CORSAIR DRAM DIRECTION", "2", RegistryValueKind.String); }
                                        else
                                        { MainData.SetRegKey("LED", "CORSAIR DRAM DIRECTION", (cmbDirection.SelectedIndex + 2).ToString(), RegistryValueKind.String); }
                                        MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                        break;
                                    default:
                                        // Devices not listed clear SettingData only when their
                                        // MainDevice contains "VID_1B1C".
                                        if (MainData.List_PartItem[tempList[0].Index].MainDevice.IndexOf("VID_1B1C") > -1)
                                            MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                        break;
                                }
                                bWait = false;

                            }));
                        }
                        // Waits on the shared flag once after the loop, then sets the cycle
                        // number, raises ML_UI_Apply and reports status 3 for the first entry's
                        // device.
                        while (bWait) { Thread.Sleep(5); }
                        SetCycleNum();
                        MainData.SetRegKey("LED", "ML_UI_Apply", "True", RegistryValueKind.String);
                        MainData.SetSubSyncStatus(MainData.List_PartItem[tempList[0].Index].MainDevice, 3, MainData.List_PartItem[tempList[0].Index].Index);
                    }
                }
                else
                {
                    //UI_Database Setting
                    MainData.SetRegKey("LED", "CycleNumberIndex", CurrentPartIndex.ToString(), RegistryValueKind.String);
                    // Single-part path. For a Renesas6 part, the J-type name written depends on
                    // the device name; device names not listed write nothing.
                    if (MainData.List_PartItem[CurrentPartIndex].Chipest[0] == EnumChipest.Renesas6)
                    {
                        // The nullable cast lets the switch match on the enum cases.
                        switch (MainData.List_PartItem[CurrentPartIndex].DeviceName[0] as EnumDeviceName?)
                        {
                            case EnumDeviceName.MB_JRAINBOW:
                                MainData.SetRegKey("LED", "MB RENESAS JTYPE", "JRAINBOW", RegistryValueKind.String);
                                break;
                            case EnumDeviceName.MB_JCORSAIR_STRIP:
                                MainData.SetRegKey("LED", "MB RENESAS JTYPE", "STRIP", RegistryValueKind.String);
                                break;
                            case EnumDeviceName.MB_JCORSAIR_FAN:
                                MainData.SetRegKey("LED", "MB RENESAS JTYPE", "FAN_HD", RegistryValueKind.String);
                                break;
                            case EnumDeviceName.MB_JCORSAIR_FAN_LL:
                                MainData.SetRegKey("LED", "MB RENESAS JTYPE", "FAN_LL", RegistryValueKind.String);
                                break;
                            case EnumDeviceName.MB_JCORSAIR_FAN_SP120:
                                MainData.SetRegKey("LED", "MB RENESAS JTYPE", "FAN_SP", RegistryValueKind.String);
                                break;
                        }
                    }

                    string ReciveTmp = "";
                    // If the current part was off, every other tempList entry is switched on and
                    // its Index listed, keeping the trailing comma (for example "2,5,"). An SV1
                    // part also switches on the part just before tempList[0].
                    if (MainData.List_PartItem[CurrentPartIndex].LEDEffect == false)
                    {
                        foreach (var item in tempList)
                        {
                            if (item.Index == CurrentPartIndex) continue;
                            item.LEDEffect = true;
                            ReciveTmp += item.Index + ",";
                        }
                        if (MainData.List_PartItem[CurrentPartIndex].ItemType == "SV1")
                        {
                            MainData.List_PartItem[tempList[0].Index - 1].LEDEffect = true;
                        }
                        // The switch list is written, saved and followed by a 500 ms pause only
                        // when there is more than one entry.
                        if (tempList.Count > 1)
                        {
                            MainData.SetRegKey("LED", "ML_UI_Switch", ReciveTmp, RegistryValueKind.String);
                            MainData.SaveData(true);
                            Thread.Sleep(500);
                        }
                    }
                    // RGBMode is reset here and then set again by the rainbow check below.
                    MainData.List_PartItem[CurrentPartIndex].LEDEffect = true;
                    MainData.List_PartItem[CurrentPartIndex].StyleSelectIndex = CurrentStyleIndex;
                    MainData.List_PartItem[CurrentPartIndex].RGBMode = false;

                    //Direction
                    if (MainData.List_PartItem[CurrentPartIndex].ItemType.IndexOf("SV") > -1)
                    {
                        // SV parts store direction "0" for the left radio and "7" for the right
                        // radio; with neither checked, nothing is written.
                        if (rdbLeft.IsChecked == true)
                        { MainData.SetRegKey("LED", "LED DIRECTION" + (MainData.List_PartItem[CurrentPartIndex].ExtendParameter1 as List<int>)[0].ToString(), "0", RegistryValueKind.String); }
                        else if (rdbRight.IsChecked == true)
                        { MainData.SetRegKey("LED", "LED DIRECTION" + (MainData.List_PartItem[CurrentPartIndex].ExtendParameter1 as List<int>)[0].ToString(), "7", RegistryValueKind.String); }
                    }

                    //Selected PartItem
                    if (bRainbowSelect && ColorPalette.ColorBlockFocus == 4)
                    {
                        MainData.List_PartItem[CurrentPartIndex].RGBValue[0] = 255;
                        MainData.List_PartItem[CurrentPartIndex].RGBValue[1] = 0;
                        MainData.List_PartItem[CurrentPartIndex].RGBValue[2] = 0;
                        MainData.List_PartItem[CurrentPartIndex].RGBMode = true;
                    }
                    else
                    {
                        MainData.List_PartItem[CurrentPartIndex].RGBValue[0] = ColorPalette.GetCurrentRGB[0];
                        MainData.List_PartItem[CurrentPartIndex].RGBValue[1] = ColorPalette.GetCurrentRGB[1];
                        MainData.List_PartItem[CurrentPartIndex].RGBValue[2] = ColorPalette.GetCurrentRGB[2];
                        MainData.List_PartItem[CurrentPartIndex].RGBMode = false;
                    }

                    //Adjust Bright & Speed
                    MainData.List_PartItem[CurrentPartIndex].Brightness[1] = CurrentBright > MainData.List_PartItem[CurrentPartIndex].Brightness[0] ? MainData.List_PartItem[CurrentPartIndex].Brightness[0] : CurrentBright;
                    MainData.List_PartItem[CurrentPartIndex].Speed[1] = CurrentSpeed > MainData.List_PartItem[CurrentPartIndex].Speed[0] ? MainData.List_PartItem[CurrentPartIndex].Speed[0] : CurrentSpeed;

                    //Setting
                    bWait = true;
                    // Same device-specific writes as the select-all branch, but keyed on the
                    // current part, and the model offset uses its Index.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        switch (MainData.List_PartItem[CurrentPartIndex].MainDevice)
                        {
                            case "MEG Z490 Aegis Ti5":
                            case "VID_1462&PID_1562":
                                MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                break;
                            case "VID_0DB0&PID_0D50":
                                MainData.SetRegKey("LED", "GM50 DIRECTION", cmbDirection.SelectedIndex.ToString(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "GM50 FADEOUT", (Convert.ToInt32(Slider_FadeOut._slider.Value) - 1).ToString(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                break;
                            case "VID_0DB0&PID_0D11":
                                // Here RGBMode is set on the current part rather than on the first
                                // tempList entry.
                                if (ColorPalette2.GridViewSelectIndex == 7) { MainData.List_PartItem[CurrentPartIndex].RGBMode = true; }
                                else { MainData.List_PartItem[CurrentPartIndex].RGBMode = false; }
                                MainData.SetRegKey("LED", "GM11 DIRECTION", cmbDirection.SelectedIndex.ToString(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                break;
                            case "VID_0DB0&PID_0D30":
                                MainData.SetRegKey("LED", "CustomColors", Panel_GM30.GetPickColor(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "GM30 DIRECTION", cmbDirection.SelectedIndex.ToString(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "GM30 FADEOUT", (Convert.ToInt32(Slider_FadeOut._slider.Value) - 1).ToString(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                break;
                            case "VID_0DB0&PID_0D41":
                                MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                break;
                            case "VID_0DB0&PID_0D2E":
                                MainData.SetRegKey("LED", "GM20ELITE_CustomColors", Panel_GM20ELITE.GetPickColor(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "GM20ELITE DIRECTION", cmbDirection.SelectedIndex.ToString(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                break;
                            case "VID_0DB0&PID_0B5A":
                                MainData.SetRegKey("LED", "GK50LP DIRECTION", cmbDirection.SelectedIndex.ToString(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "GK50LP FADEOUT", (Convert.ToInt32(Slider_FadeOut._slider.Value) - 1).ToString(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "GK50LP CUSTCOLOR", Multimedia.GK50LP_SetCust(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                break;
                            case "VID_0DB0&PID_0B5B":
                                MainData.SetRegKey("LED", "GK50ELITE DIRECTION", cmbDirection.SelectedIndex.ToString(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "GK50ELITE FADEOUT", (Convert.ToInt32(Slider_FadeOut._slider.Value) - 1).ToString(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "GK50ELITE CUSTCOLOR", Multimedia.GK50ELITE_SetCust(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                break;
                            case "VID_0DB0&PID_0B5C":
                                MainData.SetRegKey("LED", "GK50LP_TKL DIRECTION", cmbDirection.SelectedIndex.ToString(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "GK50LP_TKL FADEOUT", (Convert.ToInt32(Slider_FadeOut._slider.Value) - 1).ToString(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "GK50LP_TKL CUSTCOLOR", Multimedia.GK50LP_TKL_SetCust(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                break;
                            case "VID_0DB0&PID_0B7A":
                                MainData.SetRegKey("LED", "GK71 DIRECTION", cmbDirection.SelectedIndex.ToString(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "GK71 FADEOUT", (Convert.ToInt32(Slider_FadeOut._slider.Value) - 1).ToString(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "GK71 CUSTCOLOR", Multimedia.GK71_SetCust(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                break;
                            case "VID_0DB0&PID_0B30":
                                MainData.SetRegKey("LED", "GK30 CUSTCOLOR", Multimedia.GK30_SetCust(), RegistryValueKind.String);
                                MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                break;
                            case "VID_1462&PID_3FA4":
                                int Index = MainData.List_PartItem.FindIndex(x => x.MainDevice == "VID_1462&PID_3FA4");
                                if (Index > -1)
                                {
                                    int iModelIndex = 53;
                                    try { iModelIndex = Convert.ToInt32(MainData.GetRegKey("LED", "MAG_ModelIndex" + (MainData.List_PartItem[CurrentPartIndex].Index - Index).ToString())); }
                                    catch { }
                                    switch (iModelIndex)
                                    {
                                        case 0:
                                        case 87:
                                        case 88:
                                            MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                            break;
                                    }
                                }
                                break;
                            case "VID_1038&PID_1128":
                            case "VID_1038&PID_1136":
                                if (MainData.GetRegKey("LED", "SmartRGB_Mode").IndexOf("Enabled") > -1)
                                    MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                break;
                            case "VID_1462&PID_905D":
                                    MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                break;
                            case "CORSAIR VENGEANCE RGB PRO":
                            case "CORSAIR DOMINATOR PLATIUM RGB":
                                if (cmbDirection.SelectedIndex < 0) { MainData.SetRegKey("LED", "CORSAIR DRAM DIRECTION", "2", RegistryValueKind.String); }
                                else
                                { MainData.SetRegKey("LED", "CORSAIR DRAM DIRECTION", (cmbDirection.SelectedIndex + 2).ToString(), RegistryValueKind.String); }
                                MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                break;
                            default:
                                if (MainData.List_PartItem[CurrentPartIndex].MainDevice.IndexOf("VID_1B1C") > -1)
                                    MainData.SetRegKey("LED", "SettingData", "", RegistryValueKind.String);
                                break;
                        }
                        bWait = false;
                    }));
                    while (bWait) { Thread.Sleep(5); }
                    // Cycle number and apply flag are set only after the posted device writes have
                    // run.
                    SetCycleNum();
                    MainData.SetRegKey("LED", "ML_UI_Apply", "True", RegistryValueKind.String);
                    // Status 3 is sent for gaming-LED parts and once after a profile radio change,
                    // which also resets bRdbProfileChanged. Every other case sends status 2.
                    if (MainData.List_PartItem[CurrentPartIndex].DeviceName[0] == EnumDeviceName.MB_Gaming_LED)
                        MainData.SetSubSyncStatus(MainData.List_PartItem[CurrentPartIndex].MainDevice, 3, MainData.List_PartItem[CurrentPartIndex].Index);
                    else if (bRdbProfileChanged)
                    {
                        bRdbProfileChanged = false;
                        MainData.SetSubSyncStatus(MainData.List_PartItem[CurrentPartIndex].MainDevice, 3, MainData.List_PartItem[CurrentPartIndex].Index);
                    }else
                        MainData.SetSubSyncStatus(MainData.List_PartItem[CurrentPartIndex].MainDevice, 2, MainData.List_PartItem[CurrentPartIndex].Index);
                }
                // Device profile is saved, the all-sync thread stopped during the UI step is
                // started again, and the worker pauses 30 ms.
                SaveProfile_Device();
                StartAllSyncThread();
                Thread.Sleep(30);
                if (bApplyClick) {
                    // Runs on a background task so this method returns without waiting. The task
                    // polls ML_UI_Apply every 30 ms and clears bApplyClick once it reads exactly
                    // "False".
                    Task.Factory.StartNew(() =>
                    {
                        while (MainData.GetRegKey("LED", "ML_UI_Apply") != "False")
                        {
                            Thread.Sleep(30);
                        }
                        bApplyClick = false;
                    });
                }
            }
            // Lowered on both paths before the final post, which is not waited on.
            bGK50_CustApply = false;
            bGK30_CustApply = false;
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Builds the tags of checked sync groups with a trailing comma, such as "A,B,". It
                // stays empty when none are checked and is written on both paths.
                string SyncChan = "";
                for (int i = 0; i < StackButtonArray.Length; i++)
                {
                    if (StackButtonArray[i] == null) continue;
                    if (StackButtonArray[i].SyncCheck.IsChecked == true)
                    {
                        SyncChan += StackButtonArray[i].stack_button.Tag.ToString() + ",";
                    }
                }
                MainData.SetRegKey("LED", "AllSyncChan", SyncChan, RegistryValueKind.String);
            }));
        }
    }
}
