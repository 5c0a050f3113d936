/*
 * Builds the ordered set of key controls for the EU layout of the GK50ELITE panel. A single method
 * empties the shared static list Class_GK50ELITE.GK50_RadioButtonList_EU and refills it with 105
 * controls read from MainData.main_window.Panel_GK50ELITE, one Add per key. Because the list is
 * static state held by Class_GK50ELITE, every reader that uses it afterwards sees the same
 * references in the same order. A control's position in the list is set purely by the order of the
 * Add calls below. The main window and its panel must already exist before the method runs.
 */
namespace UC_Dynamic
{
    public static partial class Multimedia
    {
                /// <summary>
                /// Rebuilds the existing list in place rather than assigning a new one, so any code
                /// already holding a reference to the list object sees the new contents. Calling it
                /// more than once still leaves exactly 105 entries, because of the Clear on the
                /// next line. Each call reads MainData.main_window.Panel_GK50ELITE afresh, so if
                /// that panel is replaced, the method has to run again for the list to refer to the
                /// new controls.
                /// </summary>
                public static void List_GK50ELITE_EU()
        {
            // Clearing first keeps repeated calls from stacking up. Without it, every call would
            // append another 105 entries, and indices past 104 would refer to duplicate controls.
            Class_GK50ELITE.GK50_RadioButtonList_EU.Clear();
            // Escape goes in at index 0, and each later Add takes the next index. If
            // MainData.main_window or its Panel_GK50ELITE is null, this first access throws a
            // NullReferenceException, and the list is left empty by the Clear above.
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Escape);
            // F1 through F12 sit at indices 1 to 12, so each function number equals its index; for
            // example, F5 is index 5.
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_F1);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_F2);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_F3);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_F4);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_F5);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_F6);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_F7);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_F8);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_F9);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_F10);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_F11);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_F12);
            // Print Screen, Scroll Lock and Pause/Break follow at indices 13 to 15. The navigation
            // block Insert, Home, PageUp, Delete, End and PageDown then takes 16 to 21.
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_PrintScreen);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_ScrollLock);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_PauseBreak);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Insert);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Home);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_PageUp);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Delete);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_End);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_PageDown);
            // The arrow keys occupy 22 to 25 in the order Up, Left, Down, Right. This is neither
            // clockwise nor alphabetical, so code that picks an arrow by index has to follow this
            // exact sequence.
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_UpArrow);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_LeftArrow);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_DownArrow);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_RightArrow);
            // The keypad block, indices 26 to 42, is added row by row as the keys sit on the
            // keypad: NumLock, slash, asterisk and minus, then 7 8 9 plus, 4 5 6, 1 2 3, and
            // finally 0, comma and Enter. A keypad digit therefore does not match its index:
            // Keypad7 is 30, Keypad1 is 37 and Keypad0 is 40.
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_NumLock);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_KeypadSlash);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_KeypadAsterisk);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_KeypadMinus);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Keypad7);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Keypad8);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Keypad9);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_KeypadPlus);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Keypad4);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Keypad5);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Keypad6);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Keypad1);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Keypad2);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Keypad3);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Keypad0);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_KeypadComma);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_KeypadEnter);
            // The main alphanumeric block starts here at index 43 and runs left to right, top row
            // to bottom row. In the number row, grave/tilde is 43, digits 1 to 9 are 44 to 52 and
            // 0 is 53, followed by minus at 54, equals at 55 and Backspace at 56.
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_GraveAccentAndTilde);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_1);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_2);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_3);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_4);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_5);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_6);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_7);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_8);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_9);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_0);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_MinusAndUnderscore);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_EqualsAndPlus);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Backspace);
            // In the Tab row, Tab is 57, Q through P are 58 to 67, and the left and right brackets
            // are 68 and 69.
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Tab);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Q);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_W);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_E);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_R);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_T);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Y);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_U);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_I);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_O);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_P);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_BracketLeft);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_BracketRight);
            // In the home row, CapsLock is 70 and A through L are 71 to 79, followed by semicolon
            // at 80, apostrophe at 81 and Enter at 82.
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_CapsLock);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_A);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_S);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_D);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_F);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_G);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_H);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_J);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_K);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_L);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_SemicolonAndColon);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_ApostropheAndDoubleQuote);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Enter);
            // In the shift row, LeftShift is 83 and Z through M are 84 to 90. Comma, period and
            // slash are 91 to 93, and RightShift is 94.
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_LeftShift);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Z);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_X);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_C);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_V);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_B);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_N);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_M);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_CommaAndLessThan);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_PeriodAndBiggerThan);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_SlashAndQuestionMark);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_RightShift);
            // The bottom row runs left to right: LeftCtrl 95, LeftGui 96, LeftAlt 97, Space 98,
            // RightAlt 99, RightGui 100 and RightCtrl 101.
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_LeftCtrl);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_LeftGui);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_LeftAlt);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Space);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_RightAlt);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_RightGui);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_RightCtrl);
            // The last three entries, dragon, Code45 and Code42, come after the physical rows at
            // 102, 103 and 104. Inserting a new key anywhere above shifts them and every entry
            // after the insertion point. Appending after Code42 leaves all existing indices
            // unchanged.
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_dragon);
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Code45);
            // Code42 is the final Add, so the list holds 105 entries, at indices 0 to 104, when
            // the method returns.
            Class_GK50ELITE.GK50_RadioButtonList_EU.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_EU_Code42);
        }
    }
}
