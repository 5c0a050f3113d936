/*
 * Builds the Japanese-layout key list, turns the current layout's key table into one
 * comma-separated string, and loads the TKL keyboard's current lighting state into the
 * application's settings. List_GK50ELITE_JP and GK50ELITE_SetCust both read and write static
 * members of Class_GK50ELITE, chosen by the layout held in Class_GK50ELITE.Language.
 * GK50LP_TKL_LoadDataFromProfile reads raw style, speed, fade-out, direction, brightness and
 * colour values from the shared device object. It maps them to small UI levels and writes them
 * into the MainData.List_PartItem entry whose MainDevice matches its device string. The fade-out
 * and direction results go to two public static fields instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;


namespace UC_Dynamic
{
    public static partial class Multimedia
    {

        /// <summary>
        /// One device object shared by every call, created when the class is first used;
        /// GK50LP_TKL_LoadDataFromProfile calls Init on this same instance each time it runs.
        /// </summary>
        public static Class_GK50LP_TKL Device_GK50LP_TKL = new Class_GK50LP_TKL();
        /// <summary>
        /// Holds a level from 0 to 2, set only for styles 4, 5, 8 and 9 when the raw fade-out value
        /// is in that style's table; any other case leaves the earlier value unchanged, and it
        /// starts at 0.
        /// </summary>
        public static Int32 GK50LP_TKL_Fadeout;
        /// <summary>
        /// Set only for styles 3 to 10, and for the mapped styles only when the raw direction is in
        /// the table; otherwise it keeps the value from an earlier load.
        /// </summary>
        public static Int32 GK50LP_TKL_Direction;

        // 建立GK50ELITE鍵盤的鍵位清單
        public static void List_GK50ELITE_JP()
        {
            // Clearing first means repeated calls rebuild the list instead of appending
            // duplicates; the Add calls below put 108 controls in a fixed order, the same count of
            // rows GK50ELITE_SetCust reads for the JP layout.
            Class_GK50ELITE.GK50_RadioButtonList_JP.Clear();

            // 各鍵位

            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Escape);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_F1);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_F2);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_F3);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_F4);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_F5);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_F6);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_F7);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_F8);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_F9);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_F10);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_F11);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_F12);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_PrintScreen);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_ScrollLock);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_PauseBreak);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Insert);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Home);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_PageUp);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Delete);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_End);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_PageDown);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_UpArrow);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_LeftArrow);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_DownArrow);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_RightArrow);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_NumLock);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_KeypadSlash);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_KeypadAsterisk);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_KeypadMinus);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Keypad7);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Keypad8);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Keypad9);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_KeypadPlus);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Keypad4);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Keypad5);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Keypad6);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Keypad1);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Keypad2);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Keypad3);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Keypad0);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_KeypadComma);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_KeypadEnter);

            // The Escape-through-keypad block above holds 43 controls, so the number row starts at
            // index 43.
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_GraveAccentAndTilde);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_1);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_2);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_3);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_4);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_5);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_6);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_7);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_8);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_9);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_0);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_MinusAndUnderscore);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_EqualsAndPlus);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Backspace);

            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Tab);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Q);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_W);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_E);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_R);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_T);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Y);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_U);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_I);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_O);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_P);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_BracketLeft);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_BracketRight);

            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_CapsLock);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_A);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_S);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_D);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_F);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_G);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_H);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_J);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_K);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_L);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_SemicolonAndColon);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_ApostropheAndDoubleQuote);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Enter);

            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_LeftShift);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Z);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_X);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_C);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_V);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_B);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_N);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_M);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_CommaAndLessThan);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_PeriodAndBiggerThan);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_SlashAndQuestionMark);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_RightShift);

            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_LeftCtrl);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_LeftGui);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_LeftAlt);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_Space);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_RightAlt);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_RightCtrl);

            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_dragon);

            // The 102 controls added above put these six at indices 102 through 107, the last rows
            // of the list.
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_JP1);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_JP2);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_JP3);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_JP4);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_JP5);
            Class_GK50ELITE.GK50_RadioButtonList_JP.Add(MainData.main_window.Panel_GK50ELITE.RadioButton_JP_JP6);

        }

        // 將GK50ELITE的鍵位設定轉成字串
        public static string GK50ELITE_SetCust()
        {
            // Each table row adds columns 1 to 4, each followed by a comma, and column 0 is
            // skipped; a row holding 1, 2, 3, 4 adds "1,2,3,4,".
            string data = "";

            if (Class_GK50ELITE.Language == Class_GK50ELITE.EnumLanguage.US || 
                Class_GK50ELITE.Language == Class_GK50ELITE.EnumLanguage.KR)
            {               
                // US and KR share the US table: 104 rows give 416 values, while EU gives 105 rows
                // (420 values) and JP gives 108 rows (432 values).
                for (uint count = 0; count < 104; count = count + 1)
                {
					data = data + Class_GK50ELITE.GK50LP_US[count, 1].ToString() + "," + Class_GK50ELITE.GK50LP_US[count, 2].ToString() + "," + Class_GK50ELITE.GK50LP_US[count, 3].ToString() + "," + Class_GK50ELITE.GK50LP_US[count, 4].ToString() + ",";
                }
            }
            else if (Class_GK50ELITE.Language == Class_GK50ELITE.EnumLanguage.EU)
            {
                for (uint count = 0; count < 105; count = count + 1)
                {
                    data = data + Class_GK50ELITE.GK50LP_EU[count, 1].ToString() + "," + Class_GK50ELITE.GK50LP_EU[count, 2].ToString() + "," + Class_GK50ELITE.GK50LP_EU[count, 3].ToString() + "," + Class_GK50ELITE.GK50LP_EU[count, 4].ToString() + ",";
                }
            }
            else if (Class_GK50ELITE.Language == Class_GK50ELITE.EnumLanguage.JP)
            {
                for (uint count = 0; count < 108; count = count + 1)
                {
                    data = data + Class_GK50ELITE.GK50LP_JP[count, 1].ToString() + "," + Class_GK50ELITE.GK50LP_JP[count, 2].ToString() + "," + Class_GK50ELITE.GK50LP_JP[count, 3].ToString() + "," + Class_GK50ELITE.GK50LP_JP[count, 4].ToString() + ",";
                }
            }


            // If Language matches none of the three branches, no row is added, and the method
            // returns an empty string.
            if (data.Length > 0)
            {
                // Removes only the final trailing comma, so a table of n rows gives 4n values
                // separated by 4n - 1 commas.
                data = data.Remove(data.Length - 1, 1);
            }

            // The result is built by plain concatenation, so each row adds a new string copy.
            return data;
        }
      
		/// <summary>
		/// Reads the device's live lighting state and converts each raw value to a UI index or
		/// level. If no matching entry has LEDEffect set, all converted values except the two
		/// static fields are discarded. The locals start as red, speed 3, brightness 1, index 0 and
		/// RGB mode off, and any raw value missing from a table keeps its default.
		/// </summary>
		public static void GK50LP_TKL_LoadDataFromProfile()
		{
			byte R = 255;
			byte G = 0;
			byte B = 0;
			byte speed = 3;
			byte bright = 1;
			int StyleSelectIndex = 0;
			bool RGBmode = false;
			// Used only as the MainDevice key when looking up the part item at the end.
			string device = "VID_0DB0&PID_0B5C";

			// Init and GetStyle run before any Current* value is read, and every read below
			// depends on them.
			Device_GK50LP_TKL.Init();
			Device_GK50LP_TKL.GetStyle();

			// 靜態
			if (Device_GK50LP_TKL.CurrentStyle == 12)
			{
				// Raw style 12 becomes index 0, the first entry in the style list.
				StyleSelectIndex = 0;
			}
			// 呼吸、渲染、漣漪、粒子
			else if ((Device_GK50LP_TKL.CurrentStyle > 0) && (Device_GK50LP_TKL.CurrentStyle < 4))
			{
				// Raw styles 1 to 3 move up by one, so style 2 becomes index 3.
				StyleSelectIndex = (Device_GK50LP_TKL.CurrentStyle + 1);
			}
			// 直線、星雨
			else if ((Device_GK50LP_TKL.CurrentStyle == 4) ||
					 (Device_GK50LP_TKL.CurrentStyle == 5))
			{
				// Raw styles 4 and 5 share index 5, so a later reload cannot tell them apart from
				// the index alone.
				StyleSelectIndex = 5;
			}
			// 環狀、波浪
			else if ((Device_GK50LP_TKL.CurrentStyle == 6) ||
					 (Device_GK50LP_TKL.CurrentStyle == 7))
			{
				// Raw styles 6 and 7 share index 6; the direction mapping below gives style 6 the
				// values 0 to 1 and style 7 the values 2 to 3.
				StyleSelectIndex = 6;
			}
			// 流水、打字、火焰、雨點
			else if ((Device_GK50LP_TKL.CurrentStyle >= 8) && (Device_GK50LP_TKL.CurrentStyle < 12))
			{
				// Raw styles 8 to 11 move down by one, so 8 becomes 7 and 11 becomes 10.
				StyleSelectIndex = Device_GK50LP_TKL.CurrentStyle - 1;
			}
			else
			{
				// Covers raw style 0 and anything above 12.
				StyleSelectIndex = 1;
			}

			// 亮度
			bright = ((byte)(Device_GK50LP_TKL.CurrentBrightness / 0x33));

			// 速度
			switch (Device_GK50LP_TKL.CurrentStyle)
			{
				// 呼吸
				case 2:
					// For style 2 a larger raw value gives a higher level (3 gives 1, 8 gives 3).
					// The other styles' tables run the other way, and any raw value not listed
					// leaves speed at its default of 3.
					switch (Device_GK50LP_TKL.CurrentSpeed)
					{
						case 3:
							speed = 1;
							break;
						case 5:
							speed = 2;
							break;
						case 8:
							speed = 3;
							break;
					}
					break;
				// 渲染
				case 3:
					// Here a smaller raw value gives a higher level: 15 gives 1, 9 gives 2, 3
					// gives 3.
					switch (Device_GK50LP_TKL.CurrentSpeed)
					{
						case 9:
							speed = 2;
							break;
						case 3:
							speed = 3;
							break;
						case 15:
							speed = 1;
							break;
					}
					break;
				// 漣漪
				case 4:
					switch (Device_GK50LP_TKL.CurrentSpeed)
					{
						case 30:
							speed = 2;
							break;
						case 15:
							speed = 3;
							break;
						case 40:
							speed = 1;
							break;
					}

					// Fade-out uses the order 40 to 0, 30 to 1, 20 to 2; an unlisted value leaves
					// the static field as it was.
					switch (Device_GK50LP_TKL.CurrentFadeOutSpeed)
					{
						case 30:
							GK50LP_TKL_Fadeout = 1;
							break;
						case 20:
							GK50LP_TKL_Fadeout = 2;
							break;
						case 40:
							GK50LP_TKL_Fadeout = 0;
							break;
					}
					break;
				// 粒子
				case 5:
					switch (Device_GK50LP_TKL.CurrentSpeed)
					{
						case 10:
							speed = 2;
							break;
						case 5:
							speed = 3;
							break;
						case 20:
							speed = 1;
							break;
					}

					// Style 5 uses 15 to 0, 10 to 1, 5 to 2, and style 8 below uses the same
					// table.
					switch (Device_GK50LP_TKL.CurrentFadeOutSpeed)
					{
						case 10:
							GK50LP_TKL_Fadeout = 1;
							break;
						case 5:
							GK50LP_TKL_Fadeout = 2;
							break;
						case 15:
							GK50LP_TKL_Fadeout = 0;
							break;
					}
					break;
				// 直線、環狀
				case 6:
				case 7:
					// Styles 6 and 7 share one speed table and have no fade-out setting.
					switch (Device_GK50LP_TKL.CurrentSpeed)
					{
						case 3:
							speed = 2;
							break;
						case 1:
							speed = 3;
							break;
						case 6:
							speed = 1;
							break;
					}
					break;
				// 星雨
				case 8:
					switch (Device_GK50LP_TKL.CurrentSpeed)
					{
						case 9:
							speed = 2;
							break;
						case 3:
							speed = 3;
							break;
						case 15:
							speed = 1;
							break;
					}

					switch (Device_GK50LP_TKL.CurrentFadeOutSpeed)
					{
						case 10:
							GK50LP_TKL_Fadeout = 1;
							break;
						case 5:
							GK50LP_TKL_Fadeout = 2;
							break;
						case 15:
							GK50LP_TKL_Fadeout = 0;
							break;
					}
					break;
				// 波浪
				case 9:
					switch (Device_GK50LP_TKL.CurrentSpeed)
					{
						case 5:
							speed = 1;
							break;
						case 3:
							speed = 2;
							break;
						case 1:
							speed = 3;
							break;
					}

					switch (Device_GK50LP_TKL.CurrentFadeOutSpeed)
					{
						// Style 9 uses its own scale: 75 gives 0, 50 gives 1, 25 gives 2.
						case 50:
							GK50LP_TKL_Fadeout = 1;
							break;
						case 25:
							GK50LP_TKL_Fadeout = 2;
							break;
						case 75:
							GK50LP_TKL_Fadeout = 0;
							break;
					}
					break;
				// 流水
				case 10:
					// Style 10 has a speed table but no fade-out setting; styles 1, 11, 12 and any
					// others keep speed 3.
					switch (Device_GK50LP_TKL.CurrentSpeed)
					{
						case 7:
							speed = 2;
							break;
						case 1:
							speed = 3;
							break;
						case 14:
							speed = 1;
							break;
					}
					break;
			}

			// 路線
			switch (Device_GK50LP_TKL.CurrentStyle)
			{
				// 渲染
				case 3:
					// Raw directions 0, 4, 2 and 6 become 0, 1, 2 and 3; any other raw value
					// leaves the field unchanged.
					switch (Device_GK50LP_TKL.CurrentDirection)
					{
						case 0:
							GK50LP_TKL_Direction = 0;
							break;
						case 4:
							GK50LP_TKL_Direction = 1;
							break;
						case 2:
							GK50LP_TKL_Direction = 2;
							break;
						case 6:
							GK50LP_TKL_Direction = 3;
							break;
					}
					break;
				// 漣漪
				case 4:
					// Style 4 copies the raw direction with no range check, as do styles 8 and 9
					// below.
					GK50LP_TKL_Direction = Device_GK50LP_TKL.CurrentDirection;
					break;
				// 粒子
				case 5:
					// Style 5 maps raw 0 to 4 and raw 1 to 3.
					switch (Device_GK50LP_TKL.CurrentDirection)
					{
						case 0:
							GK50LP_TKL_Direction = 4;
							break;
						case 1:
							GK50LP_TKL_Direction = 3;
							break;
					}
					break;
				// 直線
				case 6:
					// Raw 3 gives 0 and raw 253 gives 1; style 7 reads the same raw values but
					// maps them to 2 and 3.
					switch (Device_GK50LP_TKL.CurrentDirection)
					{
						case 3:
							GK50LP_TKL_Direction = 0;
							break;
						case 253:
							GK50LP_TKL_Direction = 1;
							break;
					}
					break;
				// 環狀
				case 7:
					switch (Device_GK50LP_TKL.CurrentDirection)
					{
						case 3:
							GK50LP_TKL_Direction = 2;
							break;
						case 253:
							GK50LP_TKL_Direction = 3;
							break;
					}
					break;
				// 星雨
				// 波浪
				case 8:
				case 9:
					GK50LP_TKL_Direction = Device_GK50LP_TKL.CurrentDirection;
					break;
				// 流水
				case 10:
					// Raw 0 and 1 are swapped here: 0 gives 1, 1 gives 0.
					switch (Device_GK50LP_TKL.CurrentDirection)
					{
						case 0:
							GK50LP_TKL_Direction = 1;
							break;
						case 1:
							GK50LP_TKL_Direction = 0;
							break;
					}
					break;
			}

			// RGB
			R = Device_GK50LP_TKL.CurrentR;
			G = Device_GK50LP_TKL.CurrentG;
			B = Device_GK50LP_TKL.CurrentB;

			// RGB mode can turn on only for styles 2, 3, 4, 5, 8, 9 and 10, and only when
			// CurrentRGBColor is 0.
			switch (Device_GK50LP_TKL.CurrentStyle)
			{
				case 2:
				case 3:
				case 4:
				case 5:
				case 8:
				case 9:
				case 10:
					if (Device_GK50LP_TKL.CurrentRGBColor == 0) RGBmode = true;
					else RGBmode = false;
					break;

				// Styles 6, 7, 11, 12 and any others always store RGB mode off.
				default:
					RGBmode = false;
					break;
			}

			// In RGB mode the device colour read above is replaced by red (255, 0, 0).
			if (RGBmode == true)
			{
				R = 255;
				G = 0;
				B = 0;
			}

			// Style 11 also fetches the customised key data and stores red; its RGB mode stays off
			// because 11 falls into the default case.
			if (Device_GK50LP_TKL.CurrentStyle == 11)
			{
				Device_GK50LP_TKL.GetCustomize();
				R = 255;
				G = 0;
				B = 0;
			}

			// bright was CurrentBrightness divided by 0x33 (51), so 255 gives 5, 102 gives 2, and
			// anything below 51 gives 0; a zero result is raised to 1 and also forces
			// StyleSelectIndex 0.
			if (bright == 0)
			{
				bright = 1;
				StyleSelectIndex = 0;
			}

			// FindIndex returns -1 when no entry matches, and then nothing below is written.
			int listcount = MainData.List_PartItem.FindIndex(x => x.MainDevice == device);
			if ((listcount > -1) && (MainData.List_PartItem[listcount].LEDEffect == true))
			{
				// An index outside the entry's Style list is dropped, so the stored selection
				// stays as it was while colour, speed and brightness are still written.
				if (StyleSelectIndex < MainData.List_PartItem[listcount].Style.Count)
				{
					MainData.List_PartItem[listcount].StyleSelectIndex = StyleSelectIndex;
				}

				// RGBValue holds red, green and blue at indices 0, 1 and 2.
				MainData.List_PartItem[listcount].RGBValue[0] = R;
				MainData.List_PartItem[listcount].RGBValue[1] = G;
				MainData.List_PartItem[listcount].RGBValue[2] = B;

				// Speed[0] is the upper limit and Speed[1] the stored level, so speed is clamped
				// to the range 1 to Speed[0]; speed 3 with Speed[0] = 2 stores 2.
				if (speed < 1)
				{
					speed = 1;
				}
				if (speed > MainData.List_PartItem[listcount].Speed[0])
				{
					speed = (byte)MainData.List_PartItem[listcount].Speed[0];
				}

				if (bright < 1)
				{
					bright = 1;
				}
				// Brightness is clamped the same way against Brightness[0]; level 5 with
				// Brightness[0] = 4 stores 4.
				if (bright > MainData.List_PartItem[listcount].Brightness[0])
				{
					bright = (byte)MainData.List_PartItem[listcount].Brightness[0];
				}

				// All three writes happen only inside the matching-entry branch, after both
				// clamps.
				MainData.List_PartItem[listcount].Speed[1] = speed;
				MainData.List_PartItem[listcount].Brightness[1] = bright;
				MainData.List_PartItem[listcount].RGBMode = RGBmode;
			}
		}
    }
}
