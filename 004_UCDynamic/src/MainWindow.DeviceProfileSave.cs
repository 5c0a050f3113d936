/*
 * Saves the current lighting settings for the profile numbered CurrentProfileIndex into INI files
 * through Class_INI, using one of two layouts chosen by the AllSync check box. In the all-sync
 * layout, the palette colors, each effect list of item indices with its color, the style index and
 * the checked sync buttons go into All_<profile>.cfg. Otherwise the settings of the item or items
 * named by tempList go into a file named after that device's MainDevice, or into
 * SLI_<profile>.cfg. In both layouts DeviceIndex.cfg first records which profile index is current
 * for the target. All the work is queued on the application dispatcher, so MainData, the effect
 * lists and the controls are read as they stand when the queued action runs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace UC_Dynamic
{
	public partial class MainWindow : UserControl
	{
		/// <summary>
		/// Queues the save and returns at once, so callers get no signal when the files have been
		/// written. Nothing is queued when MainData.List_PartItem is empty.
		/// </summary>
		public void SaveProfile_Device() {
			if (MainData.List_PartItem.Count < 1)
				return;
			// BeginInvoke runs the body on the UI dispatcher, where the controls read below
			// (AllSync, ColorPalette, cmbDirection, Slider_FadeOut and others) may be touched.
			// Each return inside the lambda ends only this queued action.
			Application.Current.Dispatcher.BeginInvoke(new Action(() => {
				// IsChecked is a nullable bool, so an indeterminate (null) check box takes the
				// per-device branch, just as false does.
				if (AllSync.IsChecked == true)
				{
					// DeviceIndex.cfg maps a target, here the key "All", to its current profile
					// index. ini is then pointed at the profile file itself, so profile 2 is
					// written to All_2.cfg.
					Class_INI ini = new Class_INI("DeviceIndex.cfg");
					ini.IniWriteValue("CurrentProfileIndex", "All", CurrentProfileIndex.ToString());
					ini = new Class_INI("All_" + CurrentProfileIndex.ToString() + ".cfg");
					// The enabled state and the focused block are captured here because the block
					// loop below moves ColorBlockFocus; both are put back after the loop.
					bool isEnable = ColorPalette.Array_PathBlock[0].IsEnabled;
					int ColorBlockFocus = ColorPalette.ColorBlockFocus;
					byte[] array = new byte[3];
					// Convert.ToByte throws on text that is not a whole number from 0 to 255, such
					// as "300" or "abc". Each channel then falls back to 0 and the save goes on.
					try { array[0] = Convert.ToByte(ColorPalette.Text_ColorR.Text); } catch { array[0] = 0; }
					try { array[1] = Convert.ToByte(ColorPalette.Text_ColorG.Text); } catch { array[1] = 0; }
					try { array[2] = Convert.ToByte(ColorPalette.Text_ColorB.Text); } catch { array[2] = 0; }
					// These three keys are read before the loop moves the focus, so they hold the
					// color of the block that was focused when the save started.
					ini.IniWriteValue("ColorPalette", "Current_R", ColorPalette.GetCurrentRGB[0].ToString());
					ini.IniWriteValue("ColorPalette", "Current_G", ColorPalette.GetCurrentRGB[1].ToString());
					ini.IniWriteValue("ColorPalette", "Current_B", ColorPalette.GetCurrentRGB[2].ToString());
					// Array_ColorBlock is replaced with four 3-byte entries, one per palette
					// block. The loop fills them and they are then handed to InitBlockColor.
					Array_ColorBlock = new byte[4][];
					for (int k = 0; k < 4; k++)
					{
						// Each block is read by focusing it and then calling GetCurrentRGB. Block
						// k is saved under Block<k>_R/G/B, so the keys run from Block0_R to
						// Block3_B.
						ColorPalette.ColorBlockFocus = k;
						ini.IniWriteValue("ColorPalette", "Block" + k.ToString() + "_R", ColorPalette.GetCurrentRGB[0].ToString());
						ini.IniWriteValue("ColorPalette", "Block" + k.ToString() + "_G", ColorPalette.GetCurrentRGB[1].ToString());
						ini.IniWriteValue("ColorPalette", "Block" + k.ToString() + "_B", ColorPalette.GetCurrentRGB[2].ToString());
						Array_ColorBlock[k] = new byte[] { ColorPalette.GetCurrentRGB[0], ColorPalette.GetCurrentRGB[1], ColorPalette.GetCurrentRGB[2] };
					}
					// The palette is rebuilt from the collected block colors and the parsed
					// text-box bytes. After that the enabled state, the block focus and the R/G/B
					// text are restored from the values captured before the loop.
					ColorPalette.InitBlockColor(Array_ColorBlock, array);
					ColorPalette.IsEnabled = isEnable;
					ColorPalette.SetSelectionEnable(4, false);
					ColorPalette.ColorBlockFocus = ColorBlockFocus;
					// The parsed bytes are written back to the text boxes, so a channel whose text
					// failed to parse now shows 0.
					ColorPalette.Text_ColorR.Text = array[0].ToString();
					ColorPalette.Text_ColorG.Text = array[1].ToString();
					ColorPalette.Text_ColorB.Text = array[2].ToString();
					// Each effect list holds indices into MainData.List_PartItem and is saved as
					// one comma-separated ListString. Entries are encoded by ItemType: a type
					// containing "V" becomes MainDevice|ExtendParameter1[1], one containing "S01"
					// becomes the literal SLI, exactly "T0E" becomes MainDevice|index, and any
					// other type is the bare MainDevice.
					string text = "";
					for (int i = 0; i < list_Off.Count; i++)
					{
						// The "V" test runs first, so a type containing both "V" and "S01" is
						// saved in the V form, and such items need ExtendParameter1 to be a
						// List<int> with at least two entries. Example: a V item "A" with
						// ExtendParameter1 [0, 3] and a T0E item "B" at index 5 build "A|3,B|5,".
						if (MainData.List_PartItem[list_Off[i]].ItemType.IndexOf("V") > -1)
							text = text + MainData.List_PartItem[list_Off[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[list_Off[i]].ExtendParameter1)[1] + ",";
						else if (MainData.List_PartItem[list_Off[i]].ItemType.IndexOf("S01") > -1)
							text += "SLI,";
						else if (MainData.List_PartItem[list_Off[i]].ItemType.Equals("T0E"))
							text = text + MainData.List_PartItem[list_Off[i]].MainDevice + "|" + list_Off[i] + ",";
						else
							text = text + MainData.List_PartItem[list_Off[i]].MainDevice + ",";
					}
					// Removes the trailing comma, so the example gives "A|3,B|5". An empty list
					// writes an empty ListString.
					if (text != "")
						text = text.Substring(0, text.Length - 1);
					ini.IniWriteValue("list_Off", "ListString", text);
					text = "";
					for (int i = 0; i < list_NoAnimation.Count; i++)
					{
						if (MainData.List_PartItem[list_NoAnimation[i]].ItemType.IndexOf("V") > -1)
							text = text + MainData.List_PartItem[list_NoAnimation[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[list_NoAnimation[i]].ExtendParameter1)[1] + ",";
						else if (MainData.List_PartItem[list_NoAnimation[i]].ItemType.IndexOf("S01") > -1)
							text += "SLI,";
						else if (MainData.List_PartItem[list_NoAnimation[i]].ItemType.Equals("T0E"))
							text = text + MainData.List_PartItem[list_NoAnimation[i]].MainDevice + "|" + list_NoAnimation[i] + ",";
						else
							text = text + MainData.List_PartItem[list_NoAnimation[i]].MainDevice + ",";
					}
					if (text != "")
						text = text.Substring(0, text.Length - 1);
					ini.IniWriteValue("list_NoAnimation", "ListString", text);
					// NoAnimation, Breathing, Flashing, Marquee and Music also store one RGB color
					// beside their list. Rainbow, ColorShift, Lapped, Sequence and CPUTemp write
					// only ListString.
					ini.IniWriteValue("list_NoAnimation", "ColorR", NoAnimation_R.ToString());
					ini.IniWriteValue("list_NoAnimation", "ColorG", NoAnimation_G.ToString());
					ini.IniWriteValue("list_NoAnimation", "ColorB", NoAnimation_B.ToString());
					text = "";
					for (int i = 0; i < list_Breathing.Count; i++)
					{
						if (MainData.List_PartItem[list_Breathing[i]].ItemType.IndexOf("V") > -1)
							text = text + MainData.List_PartItem[list_Breathing[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[list_Breathing[i]].ExtendParameter1)[1] + ",";
						else if (MainData.List_PartItem[list_Breathing[i]].ItemType.IndexOf("S01") > -1)
							text += "SLI,";
						else if (MainData.List_PartItem[list_Breathing[i]].ItemType.Equals("T0E"))
							text = text + MainData.List_PartItem[list_Breathing[i]].MainDevice + "|" + list_Breathing[i] + ",";
						else
							text = text + MainData.List_PartItem[list_Breathing[i]].MainDevice + ",";
					}
					if (text != "")
						text = text.Substring(0, text.Length - 1);
					ini.IniWriteValue("list_Breathing", "ListString", text);
					ini.IniWriteValue("list_Breathing", "ColorR", Breathing_R.ToString());
					ini.IniWriteValue("list_Breathing", "ColorG", Breathing_G.ToString());
					ini.IniWriteValue("list_Breathing", "ColorB", Breathing_B.ToString());
					text = "";
					for (int i = 0; i < list_Flashing.Count; i++)
					{
						if (MainData.List_PartItem[list_Flashing[i]].ItemType.IndexOf("V") > -1)
							text = text + MainData.List_PartItem[list_Flashing[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[list_Flashing[i]].ExtendParameter1)[1] + ",";
						else if (MainData.List_PartItem[list_Flashing[i]].ItemType.IndexOf("S01") > -1)
							text += "SLI,";
						else if (MainData.List_PartItem[list_Flashing[i]].ItemType.Equals("T0E"))
							text = text + MainData.List_PartItem[list_Flashing[i]].MainDevice + "|" + list_Flashing[i] + ",";
						else
							text = text + MainData.List_PartItem[list_Flashing[i]].MainDevice + ",";
					}
					if (text != "")
						text = text.Substring(0, text.Length - 1);
					ini.IniWriteValue("list_Flashing", "ListString", text);
					ini.IniWriteValue("list_Flashing", "ColorR", Flashing_R.ToString());
					ini.IniWriteValue("list_Flashing", "ColorG", Flashing_G.ToString());
					ini.IniWriteValue("list_Flashing", "ColorB", Flashing_B.ToString());
					text = "";
					for (int i = 0; i < list_Marquee.Count; i++)
					{
						if (MainData.List_PartItem[list_Marquee[i]].ItemType.IndexOf("V") > -1)
							text = text + MainData.List_PartItem[list_Marquee[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[list_Marquee[i]].ExtendParameter1)[1] + ",";
						else if (MainData.List_PartItem[list_Marquee[i]].ItemType.IndexOf("S01") > -1)
							text += "SLI,";
						else if (MainData.List_PartItem[list_Marquee[i]].ItemType.Equals("T0E"))
							text = text + MainData.List_PartItem[list_Marquee[i]].MainDevice + "|" + list_Marquee[i] + ",";
						else
							text = text + MainData.List_PartItem[list_Marquee[i]].MainDevice + ",";
					}
					if (text != "")
						text = text.Substring(0, text.Length - 1);
					ini.IniWriteValue("list_Marquee", "ListString", text);
					ini.IniWriteValue("list_Marquee", "ColorR", Marquee_R.ToString());
					ini.IniWriteValue("list_Marquee", "ColorG", Marquee_G.ToString());
					ini.IniWriteValue("list_Marquee", "ColorB", Marquee_B.ToString());
					text = "";
					// Uses the same encoding and trimming as the lists above. No color keys follow
					// it.
					for (int i = 0; i < list_Rainbow.Count; i++)
					{
						if (MainData.List_PartItem[list_Rainbow[i]].ItemType.IndexOf("V") > -1)
							text = text + MainData.List_PartItem[list_Rainbow[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[list_Rainbow[i]].ExtendParameter1)[1] + ",";
						else if (MainData.List_PartItem[list_Rainbow[i]].ItemType.IndexOf("S01") > -1)
							text += "SLI,";
						else if (MainData.List_PartItem[list_Rainbow[i]].ItemType.Equals("T0E"))
							text = text + MainData.List_PartItem[list_Rainbow[i]].MainDevice + "|" + list_Rainbow[i] + ",";
						else
							text = text + MainData.List_PartItem[list_Rainbow[i]].MainDevice + ",";
					}
					if (text != "")
						text = text.Substring(0, text.Length - 1);
					ini.IniWriteValue("list_Rainbow", "ListString", text);
					text = "";
					for (int i = 0; i < list_ColorShift.Count; i++)
					{
						if (MainData.List_PartItem[list_ColorShift[i]].ItemType.IndexOf("V") > -1)
							text = text + MainData.List_PartItem[list_ColorShift[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[list_ColorShift[i]].ExtendParameter1)[1] + ",";
						else if (MainData.List_PartItem[list_ColorShift[i]].ItemType.IndexOf("S01") > -1)
							text += "SLI,";
						else if (MainData.List_PartItem[list_ColorShift[i]].ItemType.Equals("T0E"))
							text = text + MainData.List_PartItem[list_ColorShift[i]].MainDevice + "|" + list_ColorShift[i] + ",";
						else
							text = text + MainData.List_PartItem[list_ColorShift[i]].MainDevice + ",";
					}
					if (text != "")
						text = text.Substring(0, text.Length - 1);
					ini.IniWriteValue("list_ColorShift", "ListString", text);
					text = "";
					for (int i = 0; i < list_Lapped.Count; i++)
					{
						if (MainData.List_PartItem[list_Lapped[i]].ItemType.IndexOf("V") > -1)
							text = text + MainData.List_PartItem[list_Lapped[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[list_Lapped[i]].ExtendParameter1)[1] + ",";
						else if (MainData.List_PartItem[list_Lapped[i]].ItemType.IndexOf("S01") > -1)
							text += "SLI,";
						else if (MainData.List_PartItem[list_Lapped[i]].ItemType.Equals("T0E"))
							text = text + MainData.List_PartItem[list_Lapped[i]].MainDevice + "|" + list_Lapped[i] + ",";
						else
							text = text + MainData.List_PartItem[list_Lapped[i]].MainDevice + ",";
					}
					if (text != "")
						text = text.Substring(0, text.Length - 1);
					ini.IniWriteValue("list_Lapped", "ListString", text);
					text = "";
					for (int i = 0; i < list_Sequence.Count; i++)
					{
						if (MainData.List_PartItem[list_Sequence[i]].ItemType.IndexOf("V") > -1)
							text = text + MainData.List_PartItem[list_Sequence[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[list_Sequence[i]].ExtendParameter1)[1] + ",";
						else if (MainData.List_PartItem[list_Sequence[i]].ItemType.IndexOf("S01") > -1)
							text += "SLI,";
						else if (MainData.List_PartItem[list_Sequence[i]].ItemType.Equals("T0E"))
							text = text + MainData.List_PartItem[list_Sequence[i]].MainDevice + "|" + list_Sequence[i] + ",";
						else
							text = text + MainData.List_PartItem[list_Sequence[i]].MainDevice + ",";
					}
					if (text != "")
						text = text.Substring(0, text.Length - 1);
					ini.IniWriteValue("list_Sequence", "ListString", text);
					text = "";
					for (int i = 0; i < list_Music.Count; i++)
					{
						if (MainData.List_PartItem[list_Music[i]].ItemType.IndexOf("V") > -1)
							text = text + MainData.List_PartItem[list_Music[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[list_Music[i]].ExtendParameter1)[1] + ",";
						else if (MainData.List_PartItem[list_Music[i]].ItemType.IndexOf("S01") > -1)
							text += "SLI,";
						else if (MainData.List_PartItem[list_Music[i]].ItemType.Equals("T0E"))
							text = text + MainData.List_PartItem[list_Music[i]].MainDevice + "|" + list_Music[i] + ",";
						else
							text = text + MainData.List_PartItem[list_Music[i]].MainDevice + ",";
					}
					if (text != "")
						text = text.Substring(0, text.Length - 1);
					ini.IniWriteValue("list_Music", "ListString", text);
					ini.IniWriteValue("list_Music", "ColorR", Music_R.ToString());
					ini.IniWriteValue("list_Music", "ColorG", Music_G.ToString());
					ini.IniWriteValue("list_Music", "ColorB", Music_B.ToString());
					text = "";
					// CPUTemp is the last effect list. Like Rainbow it stores only its ListString.
					for (int i = 0; i < list_CPUTemp.Count; i++)
					{
						if (MainData.List_PartItem[list_CPUTemp[i]].ItemType.IndexOf("V") > -1)
							text = text + MainData.List_PartItem[list_CPUTemp[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[list_CPUTemp[i]].ExtendParameter1)[1] + ",";
						else if (MainData.List_PartItem[list_CPUTemp[i]].ItemType.IndexOf("S01") > -1)
							text += "SLI,";
						else if (MainData.List_PartItem[list_CPUTemp[i]].ItemType.Equals("T0E"))
							text = text + MainData.List_PartItem[list_CPUTemp[i]].MainDevice + "|" + list_CPUTemp[i] + ",";
						else
							text = text + MainData.List_PartItem[list_CPUTemp[i]].MainDevice + ",";
					}
					if (text != "")
						text = text.Substring(0, text.Length - 1);
					ini.IniWriteValue("list_CPUTemp", "ListString", text);
					ini.IniWriteValue("AllSyncStyleIndex", "CurrentStyleIndex", CurrentStyleIndex.ToString());
					text = "";
					// Collects the sync buttons whose SyncCheck is checked. Null slots in
					// StackButtonArray are skipped.
					for (int i = 0; i < StackButtonArray.Length; i++)
					{
						if (StackButtonArray[i] != null && StackButtonArray[i].SyncCheck.IsChecked == true)
						{
							// The button Tag must hold at least two '|'-separated fields,
							// otherwise tagFields[1] throws. Only the first two are kept, so a tag
							// "X|1|more" is saved as "X|1,".
							string[] tagFields = StackButtonArray[i].stack_button.Tag.ToString().Split('|');
							text = text + tagFields[0] + "|" + tagFields[1] + ",";
						}
					}
					// Here the trailing comma is kept, so every entry ends with ','. An empty
					// string is written when no button is checked.
					ini.IniWriteValue("SyncList", "CurrentSyncList", text);
				}
				else
				{
					// In the per-device branch only tempList[0] chooses the file. When tempList is
					// empty nothing at all is written, not even DeviceIndex.cfg.
					if (tempList.Count < 1)
						return;
					Class_INI ini = new Class_INI("DeviceIndex.cfg");
					// An ItemType of exactly "S01" is saved under the key SLI and the file
					// SLI_<profile>.cfg. Every other device is keyed by its MainDevice, so profile
					// 1 of device D goes to D_1.cfg.
					if (tempList[0].ItemType == "S01")
					{
						ini.IniWriteValue("CurrentProfileIndex", "SLI", CurrentProfileIndex.ToString());
						ini = new Class_INI("SLI_" + CurrentProfileIndex.ToString() + ".cfg");
					}
					else
					{
						ini.IniWriteValue("CurrentProfileIndex", tempList[0].MainDevice, CurrentProfileIndex.ToString());
						ini = new Class_INI(tempList[0].MainDevice + "_" + CurrentProfileIndex.ToString() + ".cfg");
					}
					// tempList[0].Index must point inside MainData.List_PartItem. If it does not,
					// the profile index is already recorded in DeviceIndex.cfg but no settings are
					// written.
					if (tempList[0].Index >= MainData.List_PartItem.Count)
						return;
					// From here the case is chosen by the ItemType of the List_PartItem entry at
					// tempList[0].Index, tested in this order: "M", then "V", then "S01", then
					// "T". The first test that matches decides what gets saved.
					if (tempList[0].Index < MainData.List_PartItem.Count && MainData.List_PartItem[tempList[0].Index].ItemType.IndexOf("M") > -1)
					{
						// An "M" item saves every "M" item in the list, not only the selected one.
						// Each goes into its own section MainDevice_Index, so item 3 of device D
						// uses section "D_3".
						for (int j = 0; j < MainData.List_PartItem.Count; j++)
						{
							if (MainData.List_PartItem[j].ItemType.IndexOf("M") > -1)
							{
								string main_section = MainData.List_PartItem[j].MainDevice + "_" + MainData.List_PartItem[j].Index;
								ini.IniWriteValue(main_section, "LEDEffect", MainData.List_PartItem[j].LEDEffect.ToString());
								ini.IniWriteValue(main_section, "StyleSelectIndex", MainData.List_PartItem[j].StyleSelectIndex.ToString());
								ini.IniWriteValue(main_section, "ColorR", MainData.List_PartItem[j].RGBValue[0].ToString());
								ini.IniWriteValue(main_section, "ColorG", MainData.List_PartItem[j].RGBValue[1].ToString());
								ini.IniWriteValue(main_section, "ColorB", MainData.List_PartItem[j].RGBValue[2].ToString());
								ini.IniWriteValue(main_section, "RGBMode", MainData.List_PartItem[j].RGBMode.ToString());
								// Speed and Brightness are arrays, and only element 1 of each is
								// saved.
								ini.IniWriteValue(main_section, "Speed", MainData.List_PartItem[j].Speed[1].ToString());
								ini.IniWriteValue(main_section, "Brightness", MainData.List_PartItem[j].Brightness[1].ToString());
							}
						}
						// The cycle-number text is stored exactly as typed. The device combo box
						// index is stored too, and it is -1 when nothing is selected.
						ini.IniWriteValue("CycleNumber", "CycleNumber", tbxCycleNumber.Text);
						ini.IniWriteValue("CurrentDeviceIndex", "CurrentDeviceIndex", ComboBox_Device.SelectedIndex.ToString());
						return;
					}
					// Inside the V case the sub-case comes from tempList[0].ItemType itself. A V
					// item whose type has neither "V0" nor "SV" writes nothing past
					// DeviceIndex.cfg and falls through to the final return.
					if (tempList[0].Index < MainData.List_PartItem.Count && MainData.List_PartItem[tempList[0].Index].ItemType.IndexOf("V") > -1)
					{
						// A "V0" type saves just this item, in section
						// MainDevice_ExtendParameter1[1]. ExtendParameter1 must be a List<int>
						// with at least two entries.
						if (tempList[0].ItemType.IndexOf("V0") > -1)
						{
							string main_section = MainData.List_PartItem[tempList[0].Index].MainDevice + "_" + ((List<int>)MainData.List_PartItem[tempList[0].Index].ExtendParameter1)[1];
							ini.IniWriteValue(main_section, "LEDEffect", MainData.List_PartItem[tempList[0].Index].LEDEffect.ToString());
							ini.IniWriteValue(main_section, "StyleSelectIndex", MainData.List_PartItem[tempList[0].Index].StyleSelectIndex.ToString());
							ini.IniWriteValue(main_section, "ColorR", MainData.List_PartItem[tempList[0].Index].RGBValue[0].ToString());
							ini.IniWriteValue(main_section, "ColorG", MainData.List_PartItem[tempList[0].Index].RGBValue[1].ToString());
							ini.IniWriteValue(main_section, "ColorB", MainData.List_PartItem[tempList[0].Index].RGBValue[2].ToString());
							ini.IniWriteValue(main_section, "RGBMode", MainData.List_PartItem[tempList[0].Index].RGBMode.ToString());
							ini.IniWriteValue(main_section, "Speed", MainData.List_PartItem[tempList[0].Index].Speed[1].ToString());
							ini.IniWriteValue(main_section, "Brightness", MainData.List_PartItem[tempList[0].Index].Brightness[1].ToString());
							return;
						}
						// An "SV" type saves a run of consecutive List_PartItem entries that
						// starts one position before tempList[0].Index.
						if (tempList[0].ItemType.IndexOf("SV") > -1)
						{
							int m = tempList[0].Index - 1;
							// The loop runs tempList.Count + 1 times, so Index 5 with two temp
							// entries writes items 4, 5 and 6. Index must be at least 1, and the
							// run must stay inside List_PartItem or the indexing throws.
							for (int k = 0; k < tempList.Count + 1; k++)
							{
								string main_section = MainData.List_PartItem[m].MainDevice + "_" + ((List<int>)MainData.List_PartItem[m].ExtendParameter1)[1];
								// When an item has exactly one DeviceName, that name is added to
								// the end of every key, so items that share a section keep
								// separate keys. With zero or several names the keys have no
								// suffix, and a later item in the run that shares the section
								// overwrites the earlier one.
								string slave_key;
								if (MainData.List_PartItem[m].DeviceName.Count == 1)
									slave_key = MainData.List_PartItem[m].DeviceName[0].ToString();
								else
									slave_key = "";
								ini.IniWriteValue(main_section, "LEDEffect" + slave_key, MainData.List_PartItem[m].LEDEffect.ToString());
								ini.IniWriteValue(main_section, "StyleSelectIndex" + slave_key, MainData.List_PartItem[m].StyleSelectIndex.ToString());
								ini.IniWriteValue(main_section, "ColorR" + slave_key, MainData.List_PartItem[m].RGBValue[0].ToString());
								ini.IniWriteValue(main_section, "ColorG" + slave_key, MainData.List_PartItem[m].RGBValue[1].ToString());
								ini.IniWriteValue(main_section, "ColorB" + slave_key, MainData.List_PartItem[m].RGBValue[2].ToString());
								ini.IniWriteValue(main_section, "RGBMode" + slave_key, MainData.List_PartItem[m].RGBMode.ToString());
								ini.IniWriteValue(main_section, "Speed" + slave_key, MainData.List_PartItem[m].Speed[1].ToString());
								ini.IniWriteValue(main_section, "Brightness" + slave_key, MainData.List_PartItem[m].Brightness[1].ToString());
								m++;
							}
							return;
						}
					}
					else
					{
						// Every "S01" item writes to the one section SLI. When several exist, each
						// overwrites the same keys and the last one in List_PartItem is what stays
						// in the file.
						if (tempList[0].Index < MainData.List_PartItem.Count && MainData.List_PartItem[tempList[0].Index].ItemType.IndexOf("S01") > -1)
						{
							for (int i = 0; i < MainData.List_PartItem.Count; i++)
							{
								if (MainData.List_PartItem[i].ItemType.IndexOf("S01") > -1)
								{
									string main_section = "SLI";
									ini.IniWriteValue(main_section, "LEDEffect", MainData.List_PartItem[i].LEDEffect.ToString());
									ini.IniWriteValue(main_section, "StyleSelectIndex", MainData.List_PartItem[i].StyleSelectIndex.ToString());
									ini.IniWriteValue(main_section, "ColorR", MainData.List_PartItem[i].RGBValue[0].ToString());
									ini.IniWriteValue(main_section, "ColorG", MainData.List_PartItem[i].RGBValue[1].ToString());
									ini.IniWriteValue(main_section, "ColorB", MainData.List_PartItem[i].RGBValue[2].ToString());
									ini.IniWriteValue(main_section, "RGBMode", MainData.List_PartItem[i].RGBMode.ToString());
									ini.IniWriteValue(main_section, "Speed", MainData.List_PartItem[i].Speed[1].ToString());
									ini.IniWriteValue(main_section, "Brightness", MainData.List_PartItem[i].Brightness[1].ToString());
								}
							}
							return;
						}
						// A "T" item is saved in a section named just MainDevice. Extra keys are
						// then added for certain device IDs, each compared exactly against
						// MainDevice.
						if (tempList[0].Index < MainData.List_PartItem.Count && MainData.List_PartItem[tempList[0].Index].ItemType.IndexOf("T") > -1)
						{
							string main_section = MainData.List_PartItem[tempList[0].Index].MainDevice;
							ini.IniWriteValue(main_section, "LEDEffect", MainData.List_PartItem[tempList[0].Index].LEDEffect.ToString());
							ini.IniWriteValue(main_section, "StyleSelectIndex", MainData.List_PartItem[tempList[0].Index].StyleSelectIndex.ToString());
							ini.IniWriteValue(main_section, "ColorR", MainData.List_PartItem[tempList[0].Index].RGBValue[0].ToString());
							ini.IniWriteValue(main_section, "ColorG", MainData.List_PartItem[tempList[0].Index].RGBValue[1].ToString());
							ini.IniWriteValue(main_section, "ColorB", MainData.List_PartItem[tempList[0].Index].RGBValue[2].ToString());
							ini.IniWriteValue(main_section, "RGBMode", MainData.List_PartItem[tempList[0].Index].RGBMode.ToString());
							ini.IniWriteValue(main_section, "Speed", MainData.List_PartItem[tempList[0].Index].Speed[1].ToString());
							ini.IniWriteValue(main_section, "Brightness", MainData.List_PartItem[tempList[0].Index].Brightness[1].ToString());
							// For this device and the next two, a background task checks a Monitor
							// value under LED through MainData.GetRegKey every 100 ms until it is
							// empty. Only then does it write the extra keys, so they may land long
							// after SaveProfile_Device has returned.
							if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_0DB0&PID_0D50")
							{
								// StartNew keeps the polling off the UI thread, and the captured
								// ini and main_section are used later by the delayed write. The
								// loop has no timeout, so it waits for as long as the value stays
								// non-empty.
								Task.Factory.StartNew(() => {
									while (MainData.GetRegKey("LED", "GM50_Monitor") != "")
									{
										Thread.Sleep(100);
									}
									// The delegate returns to the dispatcher before touching
									// controls, so cmbDirection and Slider_FadeOut are read when
									// the write runs, not when the save was asked for.
									Application.Current.Dispatcher.BeginInvoke(new Action(delegate
									{
										ini.IniWriteValue(main_section, "GM50 Direction", cmbDirection.SelectedIndex.ToString());
										ini.IniWriteValue(main_section, "GM50 Fadeout", Slider_FadeOut._slider.Value.ToString());
									}));
								});
							}
							// For this device only the direction key waits for the Monitor value
							// to clear.
							if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_0DB0&PID_0D11")
							{
								Task.Factory.StartNew(() =>
								{
									while (MainData.GetRegKey("LED", "GM11_Monitor") != "")
									{
										Thread.Sleep(100);
									}
									Application.Current.Dispatcher.BeginInvoke(new Action(delegate
									{
										ini.IniWriteValue(main_section, "GM11 Direction", cmbDirection.SelectedIndex.ToString());
									}));
								});
							}
							if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_0DB0&PID_0D30")
							{
								Task.Factory.StartNew(() => {
									while (MainData.GetRegKey("LED", "GM30_Monitor") != "")
									{
										Thread.Sleep(100);
									}
									Application.Current.Dispatcher.BeginInvoke(new Action(delegate
									{
										ini.IniWriteValue(main_section, "GM30 Direction", cmbDirection.SelectedIndex.ToString());
										ini.IniWriteValue(main_section, "GM30 Fadeout", Slider_FadeOut._slider.Value.ToString());
										// CustomColors is copied from the registry when the wait
										// ends, not when the save started.
										ini.IniWriteValue(main_section, "CustomColors", MainData.GetRegKey("LED", "CustomColors"));
									}));
								});
							}
							// The remaining device IDs are written at once, with no waiting. Each
							// copies the direction index, usually a fade-out value and a
							// custom-color registry string, under key names specific to that
							// device.
							if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_0DB0&PID_0D2E")
							{
								ini.IniWriteValue(main_section, "GM20ELITE Direction", cmbDirection.SelectedIndex.ToString());
								ini.IniWriteValue(main_section, "CustomColors", MainData.GetRegKey("LED", "GM20ELITE_CustomColors"));
							}
							if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_0DB0&PID_0B5A")
							{
								ini.IniWriteValue(main_section, "GK50LP Direction", cmbDirection.SelectedIndex.ToString());
								ini.IniWriteValue(main_section, "GK50LP Fadeout", Slider_FadeOut._slider.Value.ToString());
								ini.IniWriteValue(main_section, "GK50LP CUSTCOLOR", MainData.GetRegKey("LED", "GK50LP CUSTCOLOR"));
							}
							if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_0DB0&PID_0B5B")
							{
								ini.IniWriteValue(main_section, "GK50ELITE Direction", cmbDirection.SelectedIndex.ToString());
								ini.IniWriteValue(main_section, "GK50ELITE Fadeout", Slider_FadeOut._slider.Value.ToString());
								ini.IniWriteValue(main_section, "GK50ELITE CUSTCOLOR", MainData.GetRegKey("LED", "GK50ELITE CUSTCOLOR"));
							}
							if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_0DB0&PID_0B5C")
							{
								ini.IniWriteValue(main_section, "GK50LP_TKL Direction", cmbDirection.SelectedIndex.ToString());
								ini.IniWriteValue(main_section, "GK50LP_TKL Fadeout", Slider_FadeOut._slider.Value.ToString());
								ini.IniWriteValue(main_section, "GK50LP_TKL CUSTCOLOR", MainData.GetRegKey("LED", "GK50LP_TKL CUSTCOLOR"));
							}
							if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_0DB0&PID_0B7A")
							{
								ini.IniWriteValue(main_section, "GK71 Direction", cmbDirection.SelectedIndex.ToString());
								ini.IniWriteValue(main_section, "GK71 Fadeout", Slider_FadeOut._slider.Value.ToString());
								ini.IniWriteValue(main_section, "GK71 CUSTCOLOR", MainData.GetRegKey("LED", "GK71 CUSTCOLOR"));
							}
							// This device stores the List_PartItem index of the edited item
							// instead of any direction settings.
							if (MainData.List_PartItem[tempList[0].Index].MainDevice == "VID_1462&PID_3FA4")
							{
								ini.IniWriteValue(main_section, "MAG Index", tempList[0].Index.ToString());
							}
						}
					}
					// Reached after a "T" save and whenever no case matched. Background writes
					// started above carry on by themselves after this return.
					return;
				}
			}));
		}
	}
}
