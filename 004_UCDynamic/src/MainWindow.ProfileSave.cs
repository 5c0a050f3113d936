/*
 * Handles the rename, new, save, delete and load actions of the profile list, and writes the
 * current LED state into an INI file. Each row's name box and buttons carry the row index in Tag,
 * and the handlers use it to index listProfiles. A profile's file path is MainData.DirPath + name
 * + ".ML3". Loading a profile reads that file and then saves the result to "ML3.cfg" with bProfile
 * false. SaveProfile clears the StartAllSync registry value on entry and sets it back to "1" only
 * when the target is "ML3.cfg".
 */
using CS_CommonAPI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace UC_Dynamic
{
	public partial class MainWindow : UserControl
	{
		/// <summary>
		/// Commits a rename when Return is pressed. tempCurrentProfileName holds the last accepted
		/// name: failed attempts fall back to it, and a successful rename moves the file from it.
		/// </summary>
		private void ProfileName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				TextBox textBox = sender as TextBox;
				try
				{
					// Only spaces are stripped, so "   " counts as blank and is rejected, but a
					// name holding a tab is not.
					if (string.IsNullOrEmpty(textBox.Text.Replace(" ", "")))
					{
						MessageBox.Show((string)TryFindResource("StringSentenceFileIncor"));
						textBox.Text = this.tempCurrentProfileName;
					}
					else
					{
						// Tag must hold the row index. A non-numeric Tag throws, and the catch
						// below restores the old name.
						int index = Convert.ToInt32(textBox.Tag);
						bool duplicateFound = false;
						// Looks for another row with the same text, skipping this row. String
						// equality is case-sensitive, so "Profile1" and "profile1" can coexist.
						for (int i = 0; i < this.listProfiles.Count; i++)
						{
							bool sameName = i != index && this.listProfiles[i].ProfileName.Text == this.listProfiles[index].ProfileName.Text;
							if (sameName)
							{
								duplicateFound = true;
								break;
							}
						}
						bool isDuplicate = duplicateFound;
						if (isDuplicate)
						{
							// On a duplicate the box keeps the new text and tempCurrentProfileName
							// is left unchanged, so a later rename still moves the file from the
							// old name.
							MessageBox.Show((string)TryFindResource("StringSentenceFileAlready"));
						}
						else
						{
							// A profile that was never saved has no file, so only the stored name
							// changes. File.Move throws if the target already exists or the name
							// has invalid path characters, and that case ends in the catch.
							bool fileExists = File.Exists(MainData.DirPath + this.tempCurrentProfileName + ".ML3");
							if (fileExists)
							{
								File.Move(MainData.DirPath + this.tempCurrentProfileName + ".ML3", MainData.DirPath + textBox.Text + ".ML3");
							}
							// Recorded only after the move succeeds, so the next rename moves the
							// file from the right name.
							this.tempCurrentProfileName = textBox.Text;
						}
					}
				}
				catch
				{
					// Any failure, such as an invalid file name or a bad Tag, puts the previous
					// name back in the box.
					MessageBox.Show((string)TryFindResource("StringSentenceFileIncor"));
					textBox.Text = this.tempCurrentProfileName;
				}
			}
		}

		/// <summary>
		/// Picks the smallest n from 1 upward for which no row is named "MyProfile"+n. For example,
		/// rows "MyProfile1" and "MyProfile3" give n = 2. The loop ends because at most Count
		/// values of n can be taken.
		/// </summary>
		private void Button_New_Click(object sender, RoutedEventArgs e)
		{
			bool nameUsed = false;
			int number = 1;
			while (true)
			{
				nameUsed = false;
				for (int i = 0; i < this.listProfiles.Count; i++)
				{
					bool matches = this.listProfiles[i].ProfileName.Text == "MyProfile" + number.ToString();
					if (matches)
					{
						nameUsed = true;
						break;
					}
				}
				bool isFree = !nameUsed;
				if (isFree)
				{
					break;
				}
				number++;
			}
			// The chosen name is passed with 0 and -1 as the first and last arguments. The Delete
			// handler passes 1 and a row index instead.
			ModifyProfileList(0, "MyProfile" + number.ToString(), -1);
		}

		/// <summary>
		/// Saves the row named by the button's Tag to "&lt;name&gt;.ML3" after a blank check and a
		/// duplicate check. Any exception is swallowed with no message.
		/// </summary>
		private void Button_Save_Click(object sender, RoutedEventArgs e)
		{
			Button button = sender as Button;
			try
			{
				int index = Convert.ToInt32(button.Tag);
				// This blank test only compares with "", unlike the rename handler, so a name made
				// only of spaces passes here.
				bool hasName = this.listProfiles[index].ProfileName.Text != "";
				if (hasName)
				{
					// This is the same case-sensitive duplicate scan as in ProfileName_KeyDown,
					// skipping the row itself.
					bool duplicateFound = false;
					for (int i = 0; i < this.listProfiles.Count; i++)
					{
						bool sameName = i != index && this.listProfiles[i].ProfileName.Text == this.listProfiles[index].ProfileName.Text;
						if (sameName)
						{
							duplicateFound = true;
							break;
						}
					}
					bool isDuplicate = duplicateFound;
					if (isDuplicate)
					{
						MessageBox.Show((string)TryFindResource("StringSentenceFileAlready"));
					}
					else
					{
						// bProfile true makes SaveProfile write the palette colors and the style
						// index as well as the effect lists.
						this.SaveProfile(this.listProfiles[index].ProfileName.Text + ".ML3", true);
					}
				}
				else
				{
					MessageBox.Show((string)TryFindResource("StringSentenceFileBlank"));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Deletes the profile file after a Yes/No prompt, then removes the row. If the file is
		/// already gone, the row is removed after a warning without asking.
		/// </summary>
		private void Button_Delete_Click(object sender, RoutedEventArgs e)
		{
			Button button = sender as Button;
			try
			{
				int index = Convert.ToInt32(button.Tag);
				bool fileExists = File.Exists(MainData.DirPath + this.listProfiles[index].ProfileName.Text + ".ML3");
				if (fileExists)
				{
					bool confirmed = MessageBox.Show((string)TryFindResource("StringSentenceFileDeleteCheck"), "", MessageBoxButton.YesNo) == MessageBoxResult.Yes;
					if (confirmed)
					{
						File.Delete(MainData.DirPath + this.listProfiles[index].ProfileName.Text + ".ML3");
						// The row is removed only after File.Delete succeeds. If the delete
						// throws, the catch shows the message and the row stays.
						ModifyProfileList(1, this.listProfiles[index].ProfileName.Text, index);
					}
				}
				else
				{
					MessageBox.Show((string)TryFindResource("StringSentenceFileNotExists"));
					ModifyProfileList(1, this.listProfiles[index].ProfileName.Text, index);
				}
			}
			catch
			{
				MessageBox.Show((string)TryFindResource("StringSentenceFileNotExists"));
			}
		}

		/// <summary>
		/// Loads the row's profile file, then writes the loaded state to "ML3.cfg".
		/// </summary>
		private void Button_Load_Click(object sender, RoutedEventArgs e)
		{
			Button button = sender as Button;
			try
			{
				int index = Convert.ToInt32(button.Tag);
				bool fileExists = File.Exists(MainData.DirPath + this.listProfiles[index].ProfileName.Text + ".ML3");
				if (fileExists)
				{
					this.LoadProfile(this.listProfiles[index].ProfileName.Text + ".ML3", true);
					// This must follow LoadProfile, or "ML3.cfg" would get the state from before
					// the load. bProfile false skips the palette and the style index.
					this.SaveProfile("ML3.cfg", false);
				}
				else
				{
					MessageBox.Show((string)TryFindResource("StringSentenceFileNotExists"));
				}
			}
			catch
			{
				MessageBox.Show((string)TryFindResource("StringSentenceFileNotExists"));
			}
		}

		/// <summary>
		/// Writes the current effect assignments to the INI file named by filename. With bProfile
		/// true it also writes the palette colors and CurrentStyleIndex. Sections are written in a
		/// fixed order: ColorPalette, then the effect lists, then AllSyncStyleIndex.
		/// </summary>
		public void SaveProfile(string filename, bool bProfile = true)
		{
			Class_INI ini = new Class_INI(filename);
			// StartAllSync is emptied for every save and set back to "1" only at the end of a save
			// to "ML3.cfg". A profile save leaves it empty.
			MainData.SetRegKey("LED", "StartAllSync", "", Microsoft.Win32.RegistryValueKind.String);
			string text;
			if (bProfile)
			{
				// The enabled state and block focus are saved here because the loop below moves
				// ColorBlockFocus and InitBlockColor rebuilds the palette. Both are restored
				// afterwards.
				bool isEnabled = this.ColorPalette.Array_PathBlock[0].IsEnabled;
				int colorBlockFocus = this.ColorPalette.ColorBlockFocus;
				// The RGB text boxes are read one channel at a time. Any text that is not a byte
				// becomes 0: "300" overflows and "abc" fails to parse, and both store 0.
				byte[] currentColor = new byte[3];
				try
				{
					currentColor[0] = Convert.ToByte(this.ColorPalette.Text_ColorR.Text);
				}
				catch
				{
					currentColor[0] = 0;
				}
				try
				{
					currentColor[1] = Convert.ToByte(this.ColorPalette.Text_ColorG.Text);
				}
				catch
				{
					currentColor[1] = 0;
				}
				try
				{
					currentColor[2] = Convert.ToByte(this.ColorPalette.Text_ColorB.Text);
				}
				catch
				{
					currentColor[2] = 0;
				}
				// Written before the loop changes ColorBlockFocus, so these keys hold the color
				// for the focus the user had.
				ini.IniWriteValue("ColorPalette", "Current_R", this.ColorPalette.GetCurrentRGB[0].ToString());
				ini.IniWriteValue("ColorPalette", "Current_G", this.ColorPalette.GetCurrentRGB[1].ToString());
				ini.IniWriteValue("ColorPalette", "Current_B", this.ColorPalette.GetCurrentRGB[2].ToString());
				// Each of the 4 blocks is selected in turn so that GetCurrentRGB returns that
				// block's color. The color is written as Block<i>_R/G/B and cached in
				// Array_ColorBlock for the rebuild below.
				this.Array_ColorBlock = new byte[4][];
				for (int i = 0; i < 4; i++)
				{
					this.ColorPalette.ColorBlockFocus = i;
					ini.IniWriteValue("ColorPalette", "Block" + i.ToString() + "_R", this.ColorPalette.GetCurrentRGB[0].ToString());
					ini.IniWriteValue("ColorPalette", "Block" + i.ToString() + "_G", this.ColorPalette.GetCurrentRGB[1].ToString());
					ini.IniWriteValue("ColorPalette", "Block" + i.ToString() + "_B", this.ColorPalette.GetCurrentRGB[2].ToString());
					this.Array_ColorBlock[i] = new byte[]
					{
						this.ColorPalette.GetCurrentRGB[0],
						this.ColorPalette.GetCurrentRGB[1],
						this.ColorPalette.GetCurrentRGB[2]
					};
				}
				// The palette is rebuilt from the cached block colors and the typed color. Then
				// the enabled state, the focus and the text boxes are put back as they were before
				// the save.
				this.ColorPalette.InitBlockColor(this.Array_ColorBlock, currentColor);
				this.ColorPalette.IsEnabled = isEnabled;
				this.ColorPalette.SetSelectionEnable(4, false);
				this.ColorPalette.ColorBlockFocus = colorBlockFocus;
				this.ColorPalette.Text_ColorR.Text = currentColor[0].ToString();
				this.ColorPalette.Text_ColorG.Text = currentColor[1].ToString();
				this.ColorPalette.Text_ColorB.Text = currentColor[2].ToString();
			}
			// Each effect list holds indices into MainData.List_PartItem and is written as one
			// comma-separated ListString. The first matching test decides each entry: an ItemType
			// containing "V" gives MainDevice|ExtendParameter1[1]. One containing "S01" gives the
			// literal "SLI". Exactly "T0E" gives MainDevice|list index. Anything else gives
			// MainDevice alone. For example, a plain device "A", an S01 item and a T0E device "B"
			// at index 5 give "A,SLI,B|5".
			text = "";
			for (int i = 0; i < this.list_Off.Count; i++)
			{
				bool isVga = MainData.List_PartItem[this.list_Off[i]].ItemType.IndexOf("V") > -1;
				if (isVga)
				{
					// ExtendParameter1 must be a List<int> with at least two elements for "V"
					// items, or the cast or the index throws and the whole save stops.
					text = text + MainData.List_PartItem[this.list_Off[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[this.list_Off[i]].ExtendParameter1)[1].ToString() + ",";
				}
				else
				{
					bool isSli = MainData.List_PartItem[this.list_Off[i]].ItemType.IndexOf("S01") > -1;
					if (isSli)
					{
						text += "SLI,";
					}
					else
					{
						bool isT0E = MainData.List_PartItem[this.list_Off[i]].ItemType.Equals("T0E");
						if (isT0E)
						{
							text = text + MainData.List_PartItem[this.list_Off[i]].MainDevice + "|" + this.list_Off[i].ToString() + ",";
						}
						else
						{
							text = text + MainData.List_PartItem[this.list_Off[i]].MainDevice + ",";
						}
					}
				}
			}
			bool hasOffItems = text != "";
			if (hasOffItems)
			{
				// Removes the trailing comma. An empty list writes an empty ListString.
				text = text.Substring(0, text.Length - 1);
			}
			ini.IniWriteValue("list_Off", "ListString", text);
			text = "";
			// This list uses the same entry format as list_Off. After the list it also stores the
			// NoAnimation color.
			for (int i = 0; i < this.list_NoAnimation.Count; i++)
			{
				bool isVga = MainData.List_PartItem[this.list_NoAnimation[i]].ItemType.IndexOf("V") > -1;
				if (isVga)
				{
					text = text + MainData.List_PartItem[this.list_NoAnimation[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[this.list_NoAnimation[i]].ExtendParameter1)[1].ToString() + ",";
				}
				else
				{
					bool isSli = MainData.List_PartItem[this.list_NoAnimation[i]].ItemType.IndexOf("S01") > -1;
					if (isSli)
					{
						text += "SLI,";
					}
					else
					{
						bool isT0E = MainData.List_PartItem[this.list_NoAnimation[i]].ItemType.Equals("T0E");
						if (isT0E)
						{
							text = text + MainData.List_PartItem[this.list_NoAnimation[i]].MainDevice + "|" + this.list_NoAnimation[i].ToString() + ",";
						}
						else
						{
							text = text + MainData.List_PartItem[this.list_NoAnimation[i]].MainDevice + ",";
						}
					}
				}
			}
			bool hasNoAnimationItems = text != "";
			if (hasNoAnimationItems)
			{
				text = text.Substring(0, text.Length - 1);
			}
			ini.IniWriteValue("list_NoAnimation", "ListString", text);
			// Only the NoAnimation, Breathing, Flashing, Marquee and Music sections get ColorR/G/B
			// keys. The other effect sections store only ListString.
			ini.IniWriteValue("list_NoAnimation", "ColorR", this.NoAnimation_R.ToString());
			ini.IniWriteValue("list_NoAnimation", "ColorG", this.NoAnimation_G.ToString());
			ini.IniWriteValue("list_NoAnimation", "ColorB", this.NoAnimation_B.ToString());
			text = "";
			// The Breathing list is encoded the same way, followed by its color.
			for (int i = 0; i < this.list_Breathing.Count; i++)
			{
				bool isVga = MainData.List_PartItem[this.list_Breathing[i]].ItemType.IndexOf("V") > -1;
				if (isVga)
				{
					text = text + MainData.List_PartItem[this.list_Breathing[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[this.list_Breathing[i]].ExtendParameter1)[1].ToString() + ",";
				}
				else
				{
					bool isSli = MainData.List_PartItem[this.list_Breathing[i]].ItemType.IndexOf("S01") > -1;
					if (isSli)
					{
						text += "SLI,";
					}
					else
					{
						bool isT0E = MainData.List_PartItem[this.list_Breathing[i]].ItemType.Equals("T0E");
						if (isT0E)
						{
							text = text + MainData.List_PartItem[this.list_Breathing[i]].MainDevice + "|" + this.list_Breathing[i].ToString() + ",";
						}
						else
						{
							text = text + MainData.List_PartItem[this.list_Breathing[i]].MainDevice + ",";
						}
					}
				}
			}
			bool hasBreathingItems = text != "";
			if (hasBreathingItems)
			{
				text = text.Substring(0, text.Length - 1);
			}
			ini.IniWriteValue("list_Breathing", "ListString", text);
			ini.IniWriteValue("list_Breathing", "ColorR", this.Breathing_R.ToString());
			ini.IniWriteValue("list_Breathing", "ColorG", this.Breathing_G.ToString());
			ini.IniWriteValue("list_Breathing", "ColorB", this.Breathing_B.ToString());
			text = "";
			// The Flashing list is encoded the same way, followed by its color.
			for (int i = 0; i < this.list_Flashing.Count; i++)
			{
				bool isVga = MainData.List_PartItem[this.list_Flashing[i]].ItemType.IndexOf("V") > -1;
				if (isVga)
				{
					text = text + MainData.List_PartItem[this.list_Flashing[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[this.list_Flashing[i]].ExtendParameter1)[1].ToString() + ",";
				}
				else
				{
					bool isSli = MainData.List_PartItem[this.list_Flashing[i]].ItemType.IndexOf("S01") > -1;
					if (isSli)
					{
						text += "SLI,";
					}
					else
					{
						bool isT0E = MainData.List_PartItem[this.list_Flashing[i]].ItemType.Equals("T0E");
						if (isT0E)
						{
							text = text + MainData.List_PartItem[this.list_Flashing[i]].MainDevice + "|" + this.list_Flashing[i].ToString() + ",";
						}
						else
						{
							text = text + MainData.List_PartItem[this.list_Flashing[i]].MainDevice + ",";
						}
					}
				}
			}
			bool hasFlashingItems = text != "";
			if (hasFlashingItems)
			{
				text = text.Substring(0, text.Length - 1);
			}
			ini.IniWriteValue("list_Flashing", "ListString", text);
			ini.IniWriteValue("list_Flashing", "ColorR", this.Flashing_R.ToString());
			ini.IniWriteValue("list_Flashing", "ColorG", this.Flashing_G.ToString());
			ini.IniWriteValue("list_Flashing", "ColorB", this.Flashing_B.ToString());
			text = "";
			// The Marquee list is encoded the same way, followed by its color.
			for (int i = 0; i < this.list_Marquee.Count; i++)
			{
				bool isVga = MainData.List_PartItem[this.list_Marquee[i]].ItemType.IndexOf("V") > -1;
				if (isVga)
				{
					text = text + MainData.List_PartItem[this.list_Marquee[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[this.list_Marquee[i]].ExtendParameter1)[1].ToString() + ",";
				}
				else
				{
					bool isSli = MainData.List_PartItem[this.list_Marquee[i]].ItemType.IndexOf("S01") > -1;
					if (isSli)
					{
						text += "SLI,";
					}
					else
					{
						bool isT0E = MainData.List_PartItem[this.list_Marquee[i]].ItemType.Equals("T0E");
						if (isT0E)
						{
							text = text + MainData.List_PartItem[this.list_Marquee[i]].MainDevice + "|" + this.list_Marquee[i].ToString() + ",";
						}
						else
						{
							text = text + MainData.List_PartItem[this.list_Marquee[i]].MainDevice + ",";
						}
					}
				}
			}
			bool hasMarqueeItems = text != "";
			if (hasMarqueeItems)
			{
				text = text.Substring(0, text.Length - 1);
			}
			ini.IniWriteValue("list_Marquee", "ListString", text);
			ini.IniWriteValue("list_Marquee", "ColorR", this.Marquee_R.ToString());
			ini.IniWriteValue("list_Marquee", "ColorG", this.Marquee_G.ToString());
			ini.IniWriteValue("list_Marquee", "ColorB", this.Marquee_B.ToString());
			text = "";
			// The Rainbow list is encoded the same way, with no color keys.
			for (int i = 0; i < this.list_Rainbow.Count; i++)
			{
				bool isVga = MainData.List_PartItem[this.list_Rainbow[i]].ItemType.IndexOf("V") > -1;
				if (isVga)
				{
					text = text + MainData.List_PartItem[this.list_Rainbow[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[this.list_Rainbow[i]].ExtendParameter1)[1].ToString() + ",";
				}
				else
				{
					bool isSli = MainData.List_PartItem[this.list_Rainbow[i]].ItemType.IndexOf("S01") > -1;
					if (isSli)
					{
						text += "SLI,";
					}
					else
					{
						bool isT0E = MainData.List_PartItem[this.list_Rainbow[i]].ItemType.Equals("T0E");
						if (isT0E)
						{
							text = text + MainData.List_PartItem[this.list_Rainbow[i]].MainDevice + "|" + this.list_Rainbow[i].ToString() + ",";
						}
						else
						{
							text = text + MainData.List_PartItem[this.list_Rainbow[i]].MainDevice + ",";
						}
					}
				}
			}
			bool hasRainbowItems = text != "";
			if (hasRainbowItems)
			{
				text = text.Substring(0, text.Length - 1);
			}
			ini.IniWriteValue("list_Rainbow", "ListString", text);
			text = "";
			// The ColorShift list is encoded the same way, with no color keys.
			for (int i = 0; i < this.list_ColorShift.Count; i++)
			{
				bool isVga = MainData.List_PartItem[this.list_ColorShift[i]].ItemType.IndexOf("V") > -1;
				if (isVga)
				{
					text = text + MainData.List_PartItem[this.list_ColorShift[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[this.list_ColorShift[i]].ExtendParameter1)[1].ToString() + ",";
				}
				else
				{
					bool isSli = MainData.List_PartItem[this.list_ColorShift[i]].ItemType.IndexOf("S01") > -1;
					if (isSli)
					{
						text += "SLI,";
					}
					else
					{
						bool isT0E = MainData.List_PartItem[this.list_ColorShift[i]].ItemType.Equals("T0E");
						if (isT0E)
						{
							text = text + MainData.List_PartItem[this.list_ColorShift[i]].MainDevice + "|" + this.list_ColorShift[i].ToString() + ",";
						}
						else
						{
							text = text + MainData.List_PartItem[this.list_ColorShift[i]].MainDevice + ",";
						}
					}
				}
			}
			bool hasColorShiftItems = text != "";
			if (hasColorShiftItems)
			{
				text = text.Substring(0, text.Length - 1);
			}
			ini.IniWriteValue("list_ColorShift", "ListString", text);
			text = "";
			// The Lapped list is encoded the same way, with no color keys.
			for (int i = 0; i < this.list_Lapped.Count; i++)
			{
				bool isVga = MainData.List_PartItem[this.list_Lapped[i]].ItemType.IndexOf("V") > -1;
				if (isVga)
				{
					text = text + MainData.List_PartItem[this.list_Lapped[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[this.list_Lapped[i]].ExtendParameter1)[1].ToString() + ",";
				}
				else
				{
					bool isSli = MainData.List_PartItem[this.list_Lapped[i]].ItemType.IndexOf("S01") > -1;
					if (isSli)
					{
						text += "SLI,";
					}
					else
					{
						bool isT0E = MainData.List_PartItem[this.list_Lapped[i]].ItemType.Equals("T0E");
						if (isT0E)
						{
							text = text + MainData.List_PartItem[this.list_Lapped[i]].MainDevice + "|" + this.list_Lapped[i].ToString() + ",";
						}
						else
						{
							text = text + MainData.List_PartItem[this.list_Lapped[i]].MainDevice + ",";
						}
					}
				}
			}
			bool hasLappedItems = text != "";
			if (hasLappedItems)
			{
				text = text.Substring(0, text.Length - 1);
			}
			ini.IniWriteValue("list_Lapped", "ListString", text);
			text = "";
			// The Sequence list is encoded the same way, with no color keys.
			for (int i = 0; i < this.list_Sequence.Count; i++)
			{
				bool isVga = MainData.List_PartItem[this.list_Sequence[i]].ItemType.IndexOf("V") > -1;
				if (isVga)
				{
					text = text + MainData.List_PartItem[this.list_Sequence[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[this.list_Sequence[i]].ExtendParameter1)[1].ToString() + ",";
				}
				else
				{
					bool isSli = MainData.List_PartItem[this.list_Sequence[i]].ItemType.IndexOf("S01") > -1;
					if (isSli)
					{
						text += "SLI,";
					}
					else
					{
						bool isT0E = MainData.List_PartItem[this.list_Sequence[i]].ItemType.Equals("T0E");
						if (isT0E)
						{
							text = text + MainData.List_PartItem[this.list_Sequence[i]].MainDevice + "|" + this.list_Sequence[i].ToString() + ",";
						}
						else
						{
							text = text + MainData.List_PartItem[this.list_Sequence[i]].MainDevice + ",";
						}
					}
				}
			}
			bool hasSequenceItems = text != "";
			if (hasSequenceItems)
			{
				text = text.Substring(0, text.Length - 1);
			}
			ini.IniWriteValue("list_Sequence", "ListString", text);
			text = "";
			// The Music list is encoded the same way, followed by its color.
			for (int i = 0; i < this.list_Music.Count; i++)
			{
				bool isVga = MainData.List_PartItem[this.list_Music[i]].ItemType.IndexOf("V") > -1;
				if (isVga)
				{
					text = text + MainData.List_PartItem[this.list_Music[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[this.list_Music[i]].ExtendParameter1)[1].ToString() + ",";
				}
				else
				{
					bool isSli = MainData.List_PartItem[this.list_Music[i]].ItemType.IndexOf("S01") > -1;
					if (isSli)
					{
						text += "SLI,";
					}
					else
					{
						bool isT0E = MainData.List_PartItem[this.list_Music[i]].ItemType.Equals("T0E");
						if (isT0E)
						{
							text = text + MainData.List_PartItem[this.list_Music[i]].MainDevice + "|" + this.list_Music[i].ToString() + ",";
						}
						else
						{
							text = text + MainData.List_PartItem[this.list_Music[i]].MainDevice + ",";
						}
					}
				}
			}
			bool hasMusicItems = text != "";
			if (hasMusicItems)
			{
				text = text.Substring(0, text.Length - 1);
			}
			ini.IniWriteValue("list_Music", "ListString", text);
			ini.IniWriteValue("list_Music", "ColorR", this.Music_R.ToString());
			ini.IniWriteValue("list_Music", "ColorG", this.Music_G.ToString());
			ini.IniWriteValue("list_Music", "ColorB", this.Music_B.ToString());
			text = "";
			// The CPUTemp list is the last effect list, with no color keys.
			for (int i = 0; i < this.list_CPUTemp.Count; i++)
			{
				bool isVga = MainData.List_PartItem[this.list_CPUTemp[i]].ItemType.IndexOf("V") > -1;
				if (isVga)
				{
					text = text + MainData.List_PartItem[this.list_CPUTemp[i]].MainDevice + "|" + ((List<int>)MainData.List_PartItem[this.list_CPUTemp[i]].ExtendParameter1)[1].ToString() + ",";
				}
				else
				{
					bool isSli = MainData.List_PartItem[this.list_CPUTemp[i]].ItemType.IndexOf("S01") > -1;
					if (isSli)
					{
						text += "SLI,";
					}
					else
					{
						bool isT0E = MainData.List_PartItem[this.list_CPUTemp[i]].ItemType.Equals("T0E");
						if (isT0E)
						{
							text = text + MainData.List_PartItem[this.list_CPUTemp[i]].MainDevice + "|" + this.list_CPUTemp[i].ToString() + ",";
						}
						else
						{
							text = text + MainData.List_PartItem[this.list_CPUTemp[i]].MainDevice + ",";
						}
					}
				}
			}
			bool hasCPUTempItems = text != "";
			if (hasCPUTempItems)
			{
				text = text.Substring(0, text.Length - 1);
			}
			ini.IniWriteValue("list_CPUTemp", "ListString", text);
			// The style index goes only into profile files, so "ML3.cfg" written after a load does
			// not get it from this save.
			bool writeStyleIndex = bProfile;
			if (writeStyleIndex)
			{
				ini.IniWriteValue("AllSyncStyleIndex", "CurrentStyleIndex", this.CurrentStyleIndex.ToString());
			}
			// The file name must match "ML3.cfg" exactly. Only then is StartAllSync restored to
			// "1", and the calling thread is blocked for AllDelayTime before returning.
			bool isStartupConfig = filename == "ML3.cfg";
			if (isStartupConfig)
			{
				MainData.SetRegKey("LED", "StartAllSync", "1", Microsoft.Win32.RegistryValueKind.String);
				Thread.Sleep(this.AllDelayTime);
			}
		}
	}
}
