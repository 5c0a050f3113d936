/*
 * Builds three pieces of keyboard state for the UI: the ordered list of Japanese-layout key radio
 * buttons, a comma-separated keymapping string for the active language, and the lighting settings
 * read back from the GK50 Elite device. List_GK50LP_JP refills the shared
 * Class_GK50LP.GK50_RadioButtonList_JP from controls on MainData.main_window.Panel_GK50LP.
 * GK50LP_SetCust reads Class_GK50LP.Language and flattens one of the GK50LP_US, GK50LP_EU or
 * GK50LP_JP tables. GK50E_LoadDataFromProfile has Device_GK50ELITE load its current values and
 * translates its style, speed, fade and direction codes into UI indices. It updates the class
 * fields GK50E_Fadeout and GK50E_Direction, then clamps and stores color, speed and brightness in
 * the MainData.List_PartItem entry for a fixed device id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CS_CommonAPI;

namespace UC_Dynamic
{
    public static partial class Multimedia
    {
        //Start New keymapping for GK50 LP
        /// <summary>
        /// 用於JP keymapping列表包裝.
        /// </summary>
        public static void List_GK50LP_JP()
        {
            // Each call rebuilds the list from scratch; without Clear, a second call would leave
            // every button in the list twice. The order of the Add calls sets each button's index
            // in the list, so inserting or moving a line shifts every later index.
            Class_GK50LP.GK50_RadioButtonList_JP.Clear();

            // Exactly 109 buttons are added, the same count as the JP rows that GK50LP_SetCust
            // walks. The order runs from the top row (Escape and F1 to F12) through the Print
            // Screen and navigation block and the arrows.
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Escape);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_F1);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_F2);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_F3);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_F4);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_F5);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_F6);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_F7);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_F8);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_F9);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_F10);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_F11);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_F12);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_PrintScreen);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_ScrollLock);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_PauseBreak);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Insert);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Home);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_PageUp);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Delete);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_End);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_PageDown);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_UpArrow);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_LeftArrow);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_DownArrow);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_RightArrow);
            // The numeric keypad block starts here, row by row: NumLock, slash, asterisk and minus
            // first, then 7 8 9 plus, 4 5 6, 1 2 3, and 0, comma and Enter.
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_NumLock);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_KeypadSlash);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_KeypadAsterisk);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_KeypadMinus);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Keypad7);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Keypad8);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Keypad9);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_KeypadPlus);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Keypad4);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Keypad5);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Keypad6);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Keypad1);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Keypad2);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Keypad3);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Keypad0);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_KeypadComma);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_KeypadEnter);
            // The main typing block starts here and runs row by row from the grave/tilde row down
            // to the Shift row.
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_GraveAccentAndTilde);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_1);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_2);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_3);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_4);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_5);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_6);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_7);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_8);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_9);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_0);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_MinusAndUnderscore);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_EqualsAndPlus);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Backspace);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Tab);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Q);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_W);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_E);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_R);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_T);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Y);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_U);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_I);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_O);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_P);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_BracketLeft);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_BracketRight);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_CapsLock);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_A);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_S);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_D);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_F);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_G);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_H);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_J);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_K);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_L);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_SemicolonAndColon);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_ApostropheAndDoubleQuote);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Enter);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_LeftShift);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Z);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_X);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_C);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_V);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_B);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_N);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_M);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_CommaAndLessThan);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_PeriodAndBiggerThan);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_SlashAndQuestionMark);  
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_RightShift);
            // This is the bottom modifier row, left to right from LeftCtrl to RightCtrl, with
            // Space in the middle.
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_LeftCtrl);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_LeftGui);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_LeftAlt);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_Space);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_RightAlt);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_RightGui);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_RightCtrl);
            // The last seven entries are dragon and JP1 to JP6, so they take list indices 102 to
            // 108.
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_dragon);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_JP1);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_JP2);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_JP3);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_JP4);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_JP5);
            Class_GK50LP.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50LP.RadioButton_JP_JP6);
        }
        /// <summary>
        /// 將目前分配完成的keymapping轉換成programming資料以利後續分割並且指派給裝置.
        /// </summary>
        public static string GK50LP_SetCust()
        {
            // The string stays empty when Language is none of US, KR, EU or JP, and the method
            // then returns "".
            string CustString = "";
            // US and KR share the GK50LP_US table and the same row count.
            if(Class_GK50LP.Language == Class_GK50LP.EnumLanguage.US || Class_GK50LP.Language == Class_GK50LP.EnumLanguage.KR)
            {
                // The US table is read for rows 0 to 103, which is 104 keys.
                for (uint Loop = 0; Loop < 104; Loop++)
                {
                    // Each row adds columns 1 to 4, each followed by a comma, and column 0 is
                    // skipped. A row holding 0,4,0,0 in those columns adds "0,4,0,0,", so 104 rows
                    // give 416 values.
                    CustString = CustString + Class_GK50LP.GK50LP_US[Loop, 1].ToString() + "," + Class_GK50LP.GK50LP_US[Loop, 2].ToString() + "," + Class_GK50LP.GK50LP_US[Loop, 3].ToString() + "," + Class_GK50LP.GK50LP_US[Loop, 4].ToString() + ",";
                }
            }
            else if (Class_GK50LP.Language == Class_GK50LP.EnumLanguage.EU)
            {
                // The EU table has one more row than US: 105 rows, which gives 420 values.
                for (uint Loop = 0; Loop < 105; Loop++)
                {
                    // Columns 1 to 4 of each EU row are appended in the same four-value format as
                    // the US branch.
                    CustString = CustString + Class_GK50LP.GK50LP_EU[Loop, 1].ToString() + "," + Class_GK50LP.GK50LP_EU[Loop, 2].ToString() + "," + Class_GK50LP.GK50LP_EU[Loop, 3].ToString() + "," + Class_GK50LP.GK50LP_EU[Loop, 4].ToString() + ",";
                }
            }
            else if(Class_GK50LP.Language == Class_GK50LP.EnumLanguage.JP)
            {
                // The JP table has 109 rows, which gives 436 values. This matches the number of
                // buttons List_GK50LP_JP puts in GK50_RadioButtonList_JP.
                for (uint Loop = 0; Loop < 109; Loop++)
                {
                    // Columns 1 to 4 of each JP row are appended in the same four-value format.
                    CustString = CustString + Class_GK50LP.GK50LP_JP[Loop, 1].ToString() + "," + Class_GK50LP.GK50LP_JP[Loop, 2].ToString() + "," + Class_GK50LP.GK50LP_JP[Loop, 3].ToString() + "," + Class_GK50LP.GK50LP_JP[Loop, 4].ToString() + ",";
                }
            }

            // String.Remove throws ArgumentOutOfRangeException for index -1. This guard keeps the
            // empty-string case from reaching it.
            if(CustString.Length > 0)
            {
                // This drops only the trailing comma left by the last row, so "0,4,0,0," becomes
                // "0,4,0,0". Every value stays separated by exactly one comma.
                CustString = CustString.Remove(CustString.Length - 1, 1);
            }
            return CustString;
        }
        //End New keymapping for GK50 LP

        /// <summary>
        /// Load RAM section part software value and general window value from near profile
        /// </summary>
        public static void GK50E_LoadDataFromProfile()
        {
            // These defaults are pure red, speed level 3 and brightness level 1. They are
            // overwritten below from Device_GK50ELITE before anything is stored.
            byte R = 255;
            byte G = 0;
            byte B = 0;

            byte Speed = 3;
            byte Brightness = 1;

            // StyleIndex 0 is the value used for the NotUse code and for zero brightness. RGBMode
            // starts off and is set only by the style switch further down.
            int StyleIndex = 0;
            bool RGBMode = false;

            // This id is compared with MainDevice of each entry in MainData.List_PartItem to find
            // the entry that receives the loaded values.
            string device_id = "VID_0DB0&PID_0B5B";

            // Init and then GetStyle must run before any Current* field is read. Every decision in
            // this method depends on the values they leave on Device_GK50ELITE.
            Device_GK50ELITE.Init();

            Device_GK50ELITE.GetStyle();

            // Translates the device style code into the UI style index. Code 12 maps to 0. Codes 0
            // to 3 shift up by one, so 2 becomes 3. Codes 4 and 5 both map to 5, and 6 and 7 both
            // map to 6. Codes 8 to 11 shift down by one, so 8 becomes 7 and 11 becomes 10. Any
            // other code maps to 1.
            switch (Device_GK50ELITE.CurrentStyle)
            {
                case 12://NotUse
                    StyleIndex = 0;
                    break;

                case 0://Off
                case 1:                 
                case 2:                 
                case 3:
                    StyleIndex = Device_GK50ELITE.CurrentStyle + 1;
                    break;


                case 4:
                case 5:
                    StyleIndex = 5;
                    break;

                // Codes 6 and 7 share index 6. Which of the two the device reported survives only
                // in GK50E_Direction below, as 0 or 1 for code 6 and 2 or 3 for code 7.
                case 6:
                case 7:
                    StyleIndex = 6;
                    break;   
                         
                case 8:
                case 9:
                case 10:
                case 11:
                    StyleIndex = Device_GK50ELITE.CurrentStyle - 1;
                    break;
                default:
                    StyleIndex = 1;
                    break;
            }

            // The device brightness is divided by 51 and truncated. For example, 255 gives level
            // 5, 102 gives 2, and anything under 51 gives 0, which the check further down treats
            // as lighting off.
            Brightness = (byte)(Device_GK50ELITE.CurrentBrightness / 51);

            // Translates the device speed code into a level from 1 to 3 for each style. The
            // direction of the scale differs between styles, so each case needs its own table. A
            // code not listed leaves Speed at its default of 3, and styles 0, 1, 11 and 12 never
            // change it.
            switch (Device_GK50ELITE.CurrentStyle)
            {
                #region Breathing
                // For Breathing, the device codes rise with the level: 3 gives 1, 5 gives 2 and 8
                // gives 3.
                case 2:
                    switch (Device_GK50ELITE.CurrentSpeed)
                    {
                        case 3:
                            Speed = 1;
                            break;
                        case 5:
                            Speed = 2;
                            break;
                        case 8:
                            Speed = 3;
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion

                #region Color Shift
                // For Color Shift, the codes fall as the level rises: 15 gives 1, 9 gives 2 and 3
                // gives 3.
                case 3:
                    switch (Device_GK50ELITE.CurrentSpeed)
                    {
                        case 15:
                            Speed = 1;
                            break;
                        case 9:
                            Speed = 2;
                            break;
                        case 3:
                            Speed = 3;
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion

                #region Water Drop
                // For Water Drop, speed codes 15, 30 and 40 give levels 3, 2 and 1. The style also
                // carries a fade-out value.
                case 4:
                    switch (Device_GK50ELITE.CurrentSpeed)
                    {
                        case 15:
                            Speed = 3;
                            break;
                        case 30:
                            Speed = 2;
                            break;
                        case 40:
                            Speed = 1;
                            break;
                        default:
                            break;
                    }
                    // GK50E_Fadeout is a class field. A fade code outside 40, 30 and 20 keeps
                    // whatever value an earlier call left in it.
                    switch (Device_GK50ELITE.CurrentFadeOutSpeed)
                    {
                        case 40:
                            GK50E_Fadeout = 0;
                            break;
                        case 30:
                            GK50E_Fadeout = 1;
                            break;
                        case 20:
                            GK50E_Fadeout = 2;
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion

                #region Water Reaction
                // For Water Reaction, speed codes 5, 10 and 20 give levels 3, 2 and 1. Fade codes
                // 15, 10 and 5 give 0, 1 and 2.
                case 5:
                    switch (Device_GK50ELITE.CurrentSpeed)
                    {
                        case 5:
                            Speed = 3;
                            break;
                        case 10:
                            Speed = 2;
                            break;
                        case 20:
                            Speed = 1;
                            break;
                        default:
                            break;
                    }
                    switch (Device_GK50ELITE.CurrentFadeOutSpeed)
                    {
                        case 15:
                            GK50E_Fadeout = 0;
                            break;
                        case 10:
                            GK50E_Fadeout = 1;
                            break;
                        case 5:
                            GK50E_Fadeout = 2;
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion

                #region Ripple
                // Both Ripple codes share one speed table: 6 gives 1, 3 gives 2 and 1 gives 3.
                // Ripple has no fade-out value.
                case 6:
                case 7:
                    switch (Device_GK50ELITE.CurrentSpeed)
                    {
                        case 6:
                            Speed = 1;
                            break;
                        case 3:
                            Speed = 2;
                            break;
                        case 1:
                            Speed = 3;
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion

                #region Meteor
                // Meteor uses the same speed codes as Color Shift and the same fade codes as Water
                // Reaction.
                case 8:
                    switch (Device_GK50ELITE.CurrentSpeed)
                    {
                        case 15:
                            Speed = 1;
                            break;
                        case 9:
                            Speed = 2;
                            break;
                        case 3:
                            Speed = 3;
                            break;
                        default:
                            break;
                    }
                    switch (Device_GK50ELITE.CurrentFadeOutSpeed)
                    {
                        case 15:
                            GK50E_Fadeout = 0;
                            break;
                        case 10:
                            GK50E_Fadeout = 1;
                            break;
                        case 5:
                            GK50E_Fadeout = 2;
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion

                #region Heartbeat
                // For Heartbeat, speed codes 5, 3 and 1 give levels 1, 2 and 3. Fade codes 75, 50
                // and 25 give 0, 1 and 2.
                case 9:
                    switch (Device_GK50ELITE.CurrentSpeed)
                    {
                        case 5:
                            Speed = 1;
                            break;
                        case 3:
                            Speed = 2;
                            break;
                        case 1:
                            Speed = 3;
                            break;
                        default:
                            break;
                    }
                    switch (Device_GK50ELITE.CurrentFadeOutSpeed)
                    {
                        case 75:
                            GK50E_Fadeout = 0;
                            break;
                        case 50:
                            GK50E_Fadeout = 1;
                            break;
                        case 25:
                            GK50E_Fadeout = 2;
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion

                #region Strong Beat
                // For Strong Beat, speed codes 14, 7 and 1 give levels 1, 2 and 3. It sets no
                // fade-out value.
                case 10:
                    switch (Device_GK50ELITE.CurrentSpeed)
                    {
                        case 14:
                            Speed = 1;
                            break;
                        case 7:
                            Speed = 2;
                            break;                        
                        case 1:
                            Speed = 3;
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion

                default:
                    break;
            }
            #region Ripple Datection Direction
            // Translates the device direction code into GK50E_Direction for each style, although
            // the region title names only Ripple. Values not matched leave the field as an earlier
            // call left it.
            switch (Device_GK50ELITE.CurrentStyle)
            {
                // Style 3 reorders the codes: 0 gives 0, 2 gives 2, 4 gives 1 and 6 gives 3.
                case 3:
                    switch (Device_GK50ELITE.CurrentDirection)
                    {
                        case 0:
                            GK50E_Direction = 0;
                            break;
                        case 2:
                            GK50E_Direction = 2;
                            break;
                        case 4:
                            GK50E_Direction = 1;
                            break;
                        case 6:
                            GK50E_Direction = 3;
                            break;
                        default:
                            break;
                    }
                    break;

                case 4:
                    // Style 4 takes the device direction unchanged, as do styles 8 and 9 below.
                    GK50E_Direction = (int)Device_GK50ELITE.CurrentDirection;
                    break;

                // Style 5 maps code 0 to 4 and code 1 to 3.
                case 5:
                    switch (Device_GK50ELITE.CurrentDirection)
                    {
                        case 0:
                            GK50E_Direction = 4;
                            break;
                        case 1:
                            GK50E_Direction = 3;
                            break;
                        default:
                            break;
                    }
                    break;

                // Style 6 maps code 3 to 0 and code 253 to 1. Style 7 maps the same two codes to 2
                // and 3, so all four values stay distinct.
                case 6:
                    switch (Device_GK50ELITE.CurrentDirection)
                    {
                        case 3:
                            GK50E_Direction = 0;
                            break;
                        case 253:
                            GK50E_Direction = 1;
                            break;
                        default:
                            break;
                    }
                    break;

                case 7:
                    switch (Device_GK50ELITE.CurrentDirection)
                    {
                        case 3:
                            GK50E_Direction = 2;
                            break;
                        case 253:
                            GK50E_Direction = 3;
                            break;
                        default:
                            break;
                    }
                    break;

                case 8:
                case 9:
                    GK50E_Direction = (int)Device_GK50ELITE.CurrentDirection;
                    break;

                // Style 10 swaps the two codes: 0 gives 1 and 1 gives 0.
                case 10:
                    switch (Device_GK50ELITE.CurrentDirection)
                    {
                        case 0:
                            GK50E_Direction = 1;
                            break;
                        case 1:
                            GK50E_Direction = 0;
                            break;
                        default:
                            break;
                    }
                    break;

                default:
                    break;
            }
            #endregion


            // The device color is taken as the starting value. It is replaced with red in RGB mode
            // and for the customize style.
            R = Device_GK50ELITE.CurrentR;
            G = Device_GK50ELITE.CurrentG;
            B = Device_GK50ELITE.CurrentB;

            // For styles 2, 3, 4, 5, 8, 9 and 10, a CurrentRGBColor of 0 turns RGBMode on. For
            // every other style, RGBMode stays off.
            switch (Device_GK50ELITE.CurrentStyle)
            {
                case 2:
                case 3:
                case 4:
                case 5:
                case 8:
                case 9:
                case 10:
                    if (Device_GK50ELITE.CurrentRGBColor == 0)
                    {
                        RGBMode = true;
                    }
                    else
                    {
                        RGBMode = false;
                    }
                    break;

                default:
                    RGBMode = false;
                    break;

            }

            // In RGB mode the stored color is reset to pure red, so RGBValue does not keep the
            // device's R, G and B.
            if (RGBMode == true)
            {
                R = 255;
                G = 0;
                B = 0;
            }

            // GetCustomize runs only for style 11. The color stored for this style is the red
            // default whatever CurrentR, CurrentG and CurrentB hold.
            if (Device_GK50ELITE.CurrentStyle == 11) // customize
            {
                #region Customize
                Device_GK50ELITE.GetCustomize();

                R = 255;
                G = 0;
                B = 0;
                #endregion
            }

            // A device brightness under 51 selects style index 0 (off) even when the style switch
            // chose another index. Brightness is raised to 1 so the stored level stays within its
            // minimum.
            if (Brightness == 0)
            {
                Brightness = 1;
                StyleIndex = 0;
            }

            int Index;
            // FindIndex returns -1 when no entry has this MainDevice, and then nothing is stored.
            // GK50E_Fadeout and GK50E_Direction have already been updated by that point.
            Index = MainData.List_PartItem.FindIndex(x => x.MainDevice == device_id);
            if (Index > -1)
            {
                // Entries with LEDEffect false are left unchanged.
                if (MainData.List_PartItem[Index].LEDEffect == true)
                {
                    // An index past the end of the entry's Style list leaves the previous
                    // selection unchanged. For example, StyleIndex 10 with 8 styles keeps the old
                    // index.
                    if (StyleIndex < MainData.List_PartItem[Index].Style.Count)
                    {
                        MainData.List_PartItem[Index].StyleSelectIndex = StyleIndex;
                    }
                    // RGBValue holds red, green and blue at indices 0 to 2 and needs at least
                    // three elements.
                    MainData.List_PartItem[Index].RGBValue[0] = R;
                    MainData.List_PartItem[Index].RGBValue[1] = G;
                    MainData.List_PartItem[Index].RGBValue[2] = B;

                    // Speed[0] is the upper limit and Speed[1] the stored level. These two checks
                    // keep the level between 1 and that limit; with a limit of 2, a loaded level
                    // of 3 is stored as 2.
                    if (Speed < 1)
                    {
                        Speed = 1;
                    }

                    if (Speed > MainData.List_PartItem[Index].Speed[0])
                    {
                        Speed = (byte)MainData.List_PartItem[Index].Speed[0];
                    }

                    // Brightness is clamped the same way against Brightness[0]. For example,
                    // device brightness 255 gives level 5, which is stored as 4 when the limit is
                    // 4.
                    if (Brightness < 1)
                    {
                        Brightness = 1;
                    }

                    if (Brightness > MainData.List_PartItem[Index].Brightness[0])
                    {
                        Brightness = (byte)MainData.List_PartItem[Index].Brightness[0];
                    }

                    // Only the clamped values are written, into index 1 of each array, so index 0
                    // keeps its limit.
                    MainData.List_PartItem[Index].Speed[1] = Speed;
                    MainData.List_PartItem[Index].Brightness[1] = Brightness;
                    MainData.List_PartItem[Index].RGBMode = RGBMode;
                }
            }
        }
    }
}
