/*
 * Fills two shared radio-button collections on Class_GK71 with the GK71 panel's per-key buttons
 * for the EU and JP layouts, and turns the per-key table of the active layout into one
 * comma-separated string. The two List methods read controls from MainData.main_window.Panel_GK71,
 * so the main window and that panel must already exist when either runs. Each List method empties
 * its target collection before filling it, so calling it again rebuilds the list instead of
 * appending to it. GK71_SetCust reads only Class_GK71 state: Language picks which table is walked,
 * and columns 1 through 4 of every row become four values in the output. The EU list ends up with
 * 105 buttons and the JP list with 108, the same row counts GK71_SetCust walks for those two
 * layouts.
 */
using System.Collections.Generic;

namespace UC_Dynamic
{
    public static partial class Multimedia
    {
        // MM 按鈕可選清單

        /// <summary>
        /// GK71 Multimedia EU 列表
        /// </summary>
        public static void List_GK71_EU()
        {
            // Clearing first makes the method repeatable: a second call leaves the same 105
            // entries rather than a doubled list. Every Add below dereferences
            // MainData.main_window and Panel_GK71, so calling this before the window and panel are
            // created fails on the first Add.
            Class_GK71.GK71_RadioButtonList_EU.Clear();
            // A button's index in the collection is set only by where its Add line sits. Escape is
            // index 0, F1 to F12 are 1 to 12, and so on. Inserting, removing or reordering a line
            // shifts the index of every later button, so any code that reaches a button by
            // position would land on a different key.
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Escape);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_F1);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_F2);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_F3);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_F4);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_F5);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_F6);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_F7);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_F8);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_F9);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_F10);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_F11);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_F12);
            // The three keys above the navigation cluster come next, followed by that cluster in
            // pairs of columns: Insert, Home, PageUp, then Delete, End, PageDown.
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_PrintScreen);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_ScrollLock);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_PauseBreak);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Insert);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Home);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_PageUp);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Delete);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_End);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_PageDown);
            // The arrow keys are listed as Up, Left, Down, Right, not in clockwise or alphabetical
            // order, so Up is index 22 and Right is index 25.
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_UpArrow);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_LeftArrow);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_DownArrow);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_RightArrow);
            // The numeric keypad starts at NumLock, index 26, and continues through index 42.
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_NumLock);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_KeypadSlash);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_KeypadAsterisk);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_KeypadMinus);
            // The keypad digits follow the physical rows (7-8-9 then Plus, 4-5-6, 1-2-3, then 0)
            // rather than numeric order. Keypad1 therefore sits at index 37 and Keypad0 at index
            // 40, so a position cannot be worked out from the digit's value.
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Keypad7);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Keypad8);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Keypad9);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_KeypadPlus);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Keypad4);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Keypad5);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Keypad6);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Keypad1);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Keypad2);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Keypad3);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Keypad0);
            // KeypadComma and KeypadEnter close the keypad block at indices 41 and 42.
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_KeypadComma);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_KeypadEnter);
            // The main typing block begins here at index 43 with the key left of 1. It runs row by
            // row: number row, Tab row, CapsLock row, shift row, then the bottom modifier row.
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_GraveAccentAndTilde);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_1);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_2);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_3);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_4);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_5);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_6);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_7);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_8);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_9);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_0);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_MinusAndUnderscore);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_EqualsAndPlus);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Backspace);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Tab);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Q);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_W);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_E);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_R);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_T);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Y);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_U);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_I);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_O);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_P);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_BracketLeft);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_BracketRight);
            // CapsLock starts the home row directly after BracketRight. No backslash entry sits
            // between them in this run; the EU Backslash button is added at the very end of the
            // list.
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_CapsLock);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_A);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_S);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_D);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_F);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_G);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_H);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_J);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_K);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_L);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_SemicolonAndColon);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_ApostropheAndDoubleQuote);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Enter);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_LeftShift);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Z);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_X);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_C);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_V);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_B);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_N);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_M);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_CommaAndLessThan);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_PeriodAndBiggerThan);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_SlashAndQuestionMark);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_RightShift);
            // The bottom row runs left to right: LeftCtrl, LeftGui, LeftAlt, Space, RightAlt,
            // RightGui, RightCtrl. RightCtrl at index 101 is the last key that follows keyboard
            // order.
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_LeftCtrl);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_LeftGui);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_LeftAlt);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Space);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_RightAlt);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_RightGui);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_RightCtrl);

            // These three buttons are appended after the bottom row, not next to the keys they are
            // drawn beside. They take the last positions, indices 102, 103 and 104, which brings
            // the EU total to 105. That total equals the EU row count walked in GK71_SetCust.
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_MM);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_Backslash);
            Class_GK71.GK71_RadioButtonList_EU.Add(MainData.main_window.Panel_GK71.RadioButton_EU_TildeHashtag);
        }

        /// <summary>
        /// GK71 Multimedia JP 列表
        /// </summary>
        public static void List_GK71_JP()
        {
            // Clearing first again makes repeat calls rebuild rather than append. After this
            // method the JP collection holds 108 buttons, one for each JP row walked in
            // GK71_SetCust.
            Class_GK71.GK71_RadioButtonList_JP.Clear();
            // The first 99 entries, Escape through Space (indices 0 to 98), follow the same order
            // as the EU list. Up to Space, a key name has the same index in both collections.
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Escape);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_F1);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_F2);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_F3);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_F4);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_F5);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_F6);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_F7);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_F8);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_F9);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_F10);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_F11);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_F12);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_PrintScreen);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_ScrollLock);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_PauseBreak);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Insert);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Home);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_PageUp);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Delete);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_End);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_PageDown);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_UpArrow);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_LeftArrow);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_DownArrow);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_RightArrow);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_NumLock);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_KeypadSlash);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_KeypadAsterisk);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_KeypadMinus);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Keypad7);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Keypad8);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Keypad9);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_KeypadPlus);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Keypad4);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Keypad5);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Keypad6);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Keypad1);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Keypad2);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Keypad3);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Keypad0);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_KeypadComma);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_KeypadEnter);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_GraveAccentAndTilde);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_1);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_2);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_3);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_4);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_5);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_6);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_7);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_8);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_9);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_0);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_MinusAndUnderscore);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_EqualsAndPlus);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Backspace);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Tab);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Q);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_W);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_E);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_R);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_T);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Y);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_U);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_I);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_O);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_P);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_BracketLeft);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_BracketRight);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_CapsLock);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_A);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_S);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_D);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_F);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_G);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_H);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_J);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_K);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_L);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_SemicolonAndColon);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_ApostropheAndDoubleQuote);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Enter);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_LeftShift);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Z);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_X);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_C);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_V);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_B);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_N);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_M);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_CommaAndLessThan);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_PeriodAndBiggerThan);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_SlashAndQuestionMark);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_RightShift);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_LeftCtrl);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_LeftGui);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_LeftAlt);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_Space);
            // Unlike the EU list, no RightAlt entry sits between Space and RightGui. From here on,
            // the JP index for a shared key name is one lower than its EU index: RightGui is 99
            // here but 100 in EU, and RightCtrl is 100 here but 101 in EU.
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_RightGui);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_RightCtrl);
            // The seven JP-only buttons fill the tail at indices 101 through 107, for a total of
            // 108. The EU-only MM, Backslash and TildeHashtag buttons have no JP counterpart in
            // this list.
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_dragon);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_JP1);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_JP2);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_JP3);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_JP4);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_JP5);
            Class_GK71.GK71_RadioButtonList_JP.Add(MainData.main_window.Panel_GK71.RadioButton_JP_JP6);
        }

        /// <summary>
        /// 設置GK71自訂義燈效
        /// </summary>
        /// <returns></returns>
        public static string GK71_SetCust()
        {
            // Starts empty and stays empty when Language is none of US, KR, EU or JP. In that case
            // none of the branches runs and the method returns an empty string.
            string Command = "";

            // US and KR share the GK71_US table and its 104-row count; no separate KR table is
            // read. A KR selection therefore produces exactly the same string as US.
            if (Class_GK71.Language == Class_GK71.EnumLanguage.US ||
                Class_GK71.Language == Class_GK71.EnumLanguage.KR)
            {
                // The US/KR branch walks rows 0 to 103. Each row contributes four values, so the
                // final string holds 416 numbers separated by 415 commas. GK71_US must have at
                // least 104 rows and five columns, or the indexer throws IndexOutOfRangeException.
                for (uint i = 0; i < 104; i++)
                {
                    // Column 0 of each row is never emitted; only columns 1 to 4 are written, each
                    // followed by a comma. Example: if row 0 holds 7, 255, 0, 128, 1 in columns 0
                    // to 4, this step appends "255,0,128,1,". Rows are read in index order, so the
                    // output order is the table's row order.
                    Command += Class_GK71.GK71_US[i, 1].ToString() + "," +
                           Class_GK71.GK71_US[i, 2].ToString() + "," +
                           Class_GK71.GK71_US[i, 3].ToString() + "," +
                           Class_GK71.GK71_US[i, 4].ToString() + ",";
                }
            }
            else if (Class_GK71.Language == Class_GK71.EnumLanguage.EU)
            {
                // The EU branch walks 105 rows, giving 420 values. This matches the 105 buttons
                // List_GK71_EU places in GK71_RadioButtonList_EU. GK71_EU needs at least 105 rows
                // and five columns.
                for (uint i = 0; i < 105; i++)
                {
                    // Same row format as the US branch: columns 1 to 4 of each row are written,
                    // with column 0 skipped. The values for row n therefore occupy positions 4n to
                    // 4n+3 of the comma-separated output.
                    Command += Class_GK71.GK71_EU[i, 1].ToString() + "," +
                           Class_GK71.GK71_EU[i, 2].ToString() + "," +
                           Class_GK71.GK71_EU[i, 3].ToString() + "," +
                           Class_GK71.GK71_EU[i, 4].ToString() + ",";
                }
            }
            else if (Class_GK71.Language == Class_GK71.EnumLanguage.JP)
            {
                // The JP branch walks 108 rows, giving 432 values. This matches the 108 buttons
                // List_GK71_JP collects. GK71_JP needs at least 108 rows and five columns.
                for (uint i = 0; i < 108; i++)
                {
                    // Each JP row is written in the same four-value form. For example, the last
                    // row, 107, supplies values 428 to 431 of the output.
                    Command += Class_GK71.GK71_JP[i, 1].ToString() + "," +
                           Class_GK71.GK71_JP[i, 2].ToString() + "," +
                           Class_GK71.GK71_JP[i, 3].ToString() + "," +
                           Class_GK71.GK71_JP[i, 4].ToString() + ",";
                }
            }

            // Remove last ","
            if (Command.Length > 0)
            {
                // Every branch leaves exactly one trailing comma, and only that comma is dropped.
                // The length check guards the case where no language matched: with an empty string
                // the start index would be -1, and String.Remove would throw
                // ArgumentOutOfRangeException.
                Command = Command.Remove(Command.Length - 1, 1);
            }

            // The result is one flat list with no row separators. A reader must split on commas
            // and take the values in groups of four to recover each row; for example, values 4 to
            // 7 are columns 1 to 4 of row 1.
            return Command;
        }
    }
}
