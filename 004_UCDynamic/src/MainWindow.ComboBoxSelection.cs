/*
 * Handles SelectionChanged for several named combo boxes on the lighting control and branches on
 * the sender's Name. The page selectors switch the style or device zone. The device selectors pick
 * a part and copy its stored RGB into the palette text boxes. The direction selector copies one
 * index into the Multimedia direction fields, and the style selector refreshes palette enablement,
 * sliders, direction choices and capability checks. State is shared through fields such as
 * CurrentPartIndex, CurrentStyleIndex, tempList and MainData.List_PartItem, while flags like
 * bInited, IsBtnChangeCombo, IsTextChangeEvent and bB926_Event separate programmatic changes from
 * user ones. Because the style branch clears and refills cmbDirection and then sets its
 * SelectedIndex, this handler can re-enter itself for cmbDirection while it is still running.
 */
using System;
using System.Collections.Concurrent;
using System.Management;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Web.Script.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace UC_Dynamic
{
	/// <summary>
	/// MainWindow.xaml 的互動邏輯
	/// </summary>
	public partial class MainWindow : UserControl
	{
		/// <summary>
		/// One handler serves every combo box wired to it, and it identifies the sender only by its
		/// Name string. A sender whose name matches none of the branches reaches the return before
		/// the style code and does nothing. Each branch ends with its own return, so at most one
		/// branch runs per event.
		/// </summary>
		private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// SelectedIndex is -1 when the selection is cleared, for example when Items.Clear()
			// empties cmbDirection further down in this method. Such events do nothing here, which
			// is what makes rebuilding the direction list inside this handler harmless.
			if ((sender as ComboBox).SelectedIndex > -1)
			{
				string name = (sender as ComboBox).Name;

				// Both page selectors are ignored until bInited is set and while IsBtnChangeCombo
				// is true. Code that moves these combos programmatically can raise
				// IsBtnChangeCombo to avoid rebuilding the zone a second time.
				if (name == "ComboBox_StylePages")
				{
					if (!this.IsBtnChangeCombo && this.bInited)
					{
						// The page index is written to CurrentStylePage before ChangeStyleZone is
						// called, so the new page is already in the field when that call runs.
						this.CurrentStylePage = (sender as ComboBox).SelectedIndex;
						this.ChangeStyleZone();
					}
					// The return keeps the page selector from falling through to the device and
					// style branches below.
					return;
				}
				if (name == "ComboBox_DevicePages")
				{
					if (!this.IsBtnChangeCombo && this.bInited)
					{
						// The device page works the same way: the field is updated first and then
						// ChangeDeviceZone is called.
						this.CurrentDevicePage = (sender as ComboBox).SelectedIndex;
						this.ChangeDeviceZone();
					}
					return;
				}
				// This part selector is backed by Array_B926MultiColorValue and does nothing
				// before initialisation. Entry 0 of the combo ticks select-all, and any later
				// entry picks one stored colour.
				if (name == "ComboBox_Device_B926")
				{
					if (!this.bInited)
					{
						return;
					}
					// The row lookup is shifted by one because combo entry 0 stands for
					// select-all. For example, SelectedIndex 3 reads Array_B926MultiColorValue[2],
					// and CurrentB926PartIndex keeps the unshifted value 3.
					if (this.ComboBox_Device_B926.SelectedIndex > 0)
					{
						this.CurrentB926PartIndex = this.ComboBox_Device_B926.SelectedIndex;
						// In every branch of this method, the select-all checkbox and
						// bSelectAllSwitchChecked are set together, so the field always mirrors
						// the checkbox.
						this.CheckBox_SelectAll.SelectAll.IsChecked = new bool?(false);
						this.bSelectAllSwitchChecked = false;
						// IsTextChangeEvent is raised around the three text writes so that code
						// checking the flag can tell these programmatic updates apart from typing.
						// It is cleared right after; if it stayed true, later user edits would be
						// treated the same way.
						this.IsTextChangeEvent = true;
						this.ColorPalette.Text_ColorR.Text = this.Array_B926MultiColorValue[this.CurrentB926PartIndex - 1][0].ToString();
						this.ColorPalette.Text_ColorG.Text = this.Array_B926MultiColorValue[this.CurrentB926PartIndex - 1][1].ToString();
						this.ColorPalette.Text_ColorB.Text = this.Array_B926MultiColorValue[this.CurrentB926PartIndex - 1][2].ToString();
						this.IsTextChangeEvent = false;
					}
					else
					{
						// Entry 0 ticks select-all and leaves the palette text boxes as they were.
						this.CheckBox_SelectAll.SelectAll.IsChecked = new bool?(true);
						this.bSelectAllSwitchChecked = true;
					}
					// SetAnimation runs on both paths, after the select-all state has been
					// settled.
					this.SetAnimation();
					return;
				}
				if (name == "ComboBox_Device")
				{
					// The index falls back to 0, the first tempList entry, unless there are at
					// least two entries and the selection lies inside the list. With 3 entries,
					// SelectedIndex 2 picks entry 2, while SelectedIndex 3 falls back to entry 0
					// and ticks select-all. A single-entry list always uses entry 0 with
					// select-all ticked.
					int index = 0;
					if (this.tempList.Count > 1 && this.ComboBox_Device.SelectedIndex < this.tempList.Count)
					{
						index = this.ComboBox_Device.SelectedIndex;
						this.CheckBox_SelectAll.SelectAll.IsChecked = new bool?(false);
						this.bSelectAllSwitchChecked = false;
					}
					else
					{
						this.CheckBox_SelectAll.SelectAll.IsChecked = new bool?(true);
						this.bSelectAllSwitchChecked = true;
					}
					// CurrentPartIndex is read only after this call, and all the colour values
					// below come from MainData.List_PartItem at that index.
					this.SetStyleZone(this.tempList[index].Index);
					// In RGB mode, the main palette's focus moves to block 4 before the text boxes
					// are filled.
					if (MainData.List_PartItem[this.CurrentPartIndex].RGBMode)
					{
						this.ColorPalette.ColorBlockFocus = 4;
					}
					// The main palette and ColorPalette1562 receive the same three channel values
					// from RGBValue, bracketed by IsTextChangeEvent as above.
					this.IsTextChangeEvent = true;
					this.ColorPalette.Text_ColorR.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[0].ToString();
					this.ColorPalette.Text_ColorG.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1].ToString();
					this.ColorPalette.Text_ColorB.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2].ToString();
					this.ColorPalette1562.Text_ColorR.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[0].ToString();
					this.ColorPalette1562.Text_ColorG.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1].ToString();
					this.ColorPalette1562.Text_ColorB.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2].ToString();
					this.IsTextChangeEvent = false;
					// A preset grid index is derived only when the first tempList entry is a
					// SIO6795 chip with the gaming LED device name, or has one of three MainDevice
					// strings. The selected part's own MainDevice is not consulted for this
					// choice.
					if (this.tempList.Count > 0 && ((this.tempList[0].Chipest[0] == EnumChipest.SIO6795 && this.tempList[0].DeviceName[0] == EnumDeviceName.MB_Gaming_LED) || this.tempList[0].MainDevice == "VID_0DB0&PID_0D50" || this.tempList[0].MainDevice == "VID_0DB0&PID_0D11" || this.tempList[0].MainDevice == "VID_0DB0&PID_0B30"))
					{
						// Each channel is tested for exactly 255, which gives eight combinations.
						// (255,255,255) selects 6, (255,255,x) selects 1, (255,x,255) selects 5
						// and (255,x,x) selects 0. (x,255,255) selects 3, (x,255,x) selects 2,
						// (x,x,255) selects 4, and anything else selects 0, where x is any value
						// other than 255. For example, (255,0,255) selects 5 and (254,254,254)
						// selects 0.
						if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[0] == 255)
						{
							if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1] == 255)
							{
								if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2] == 255)
								{
									this.ColorPalette2.GridViewSelectIndex = 6;
								}
								else
								{
									this.ColorPalette2.GridViewSelectIndex = 1;
								}
							}
							else if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2] == 255)
							{
								this.ColorPalette2.GridViewSelectIndex = 5;
							}
							else
							{
								this.ColorPalette2.GridViewSelectIndex = 0;
							}
						}
						else if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1] == 255)
						{
							if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2] == 255)
							{
								this.ColorPalette2.GridViewSelectIndex = 3;
							}
							else
							{
								this.ColorPalette2.GridViewSelectIndex = 2;
							}
						}
						else if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2] == 255)
						{
							this.ColorPalette2.GridViewSelectIndex = 4;
						}
						else
						{
							this.ColorPalette2.GridViewSelectIndex = 0;
						}
						// For the 0D11 device string, RGB mode overrides the colour match and
						// selects grid entry 7.
						if (this.tempList[0].MainDevice == "VID_0DB0&PID_0D11" && MainData.List_PartItem[this.CurrentPartIndex].RGBMode)
						{
							this.ColorPalette2.GridViewSelectIndex = 7;
						}
					}
					else if (this.tempList.Count > 0 && this.tempList[0].MainDevice == "VID_0DB0&PID_0D2E")
					{
						// Trace for the 0D2E grid. (255,255,255) selects 7, (255,255,x) selects 2,
						// (255,128,any) selects 1, (255,x,255) selects 6 and (255,x,x) selects 0.
						// (x,255,255) selects 4, (x,255,x) selects 3 and (x,x,255) selects 5. When
						// no channel is 255, as in (10,20,30), no branch assigns anything, so
						// GridViewSelectIndex keeps its previous value.
						if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[0] == 255)
						{
							if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1] == 255)
							{
								if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2] == 255)
								{
									this.ColorPalette2.GridViewSelectIndex = 7;
								}
								else
								{
									this.ColorPalette2.GridViewSelectIndex = 2;
								}
							}
							else if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1] == 128)
							{
								this.ColorPalette2.GridViewSelectIndex = 1;
							}
							else if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2] == 255)
							{
								this.ColorPalette2.GridViewSelectIndex = 6;
							}
							else
							{
								this.ColorPalette2.GridViewSelectIndex = 0;
							}
						}
						else if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1] == 255)
						{
							if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2] == 255)
							{
								this.ColorPalette2.GridViewSelectIndex = 4;
							}
							else
							{
								this.ColorPalette2.GridViewSelectIndex = 3;
							}
						}
						else if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2] == 255)
						{
							this.ColorPalette2.GridViewSelectIndex = 5;
						}
					}
					// SetFlipSide uses the same tempList entry chosen above, so it also follows
					// the fallback to entry 0.
					this.SetFlipSide(this.tempList[index].Index);
					this.SetAnimation();
					return;
				}
				// One direction index is copied into all eight Multimedia direction fields, so
				// every device type starts from the same index. This branch also runs re-entrantly
				// whenever the style branch below sets cmbDirection.SelectedIndex.
				if (name == "cmbDirection")
				{
					Multimedia.GM50_Direction = this.cmbDirection.SelectedIndex;
					Multimedia.GM11_Direction = this.cmbDirection.SelectedIndex;
					Multimedia.GM30_Direction = this.cmbDirection.SelectedIndex;
					Multimedia.GM20E_Direction = this.cmbDirection.SelectedIndex;
					Multimedia.GK50LP_Direction = this.cmbDirection.SelectedIndex;
					Multimedia.GK50E_Direction = this.cmbDirection.SelectedIndex;
					Multimedia.GK50LP_TKL_Direction = this.cmbDirection.SelectedIndex;
					Multimedia.GK71_Direction = this.cmbDirection.SelectedIndex;
					this.SetAnimation();
					return;
				}
				// Any other sender name ends here; everything below handles ComboBox_Style.
				if (name != "ComboBox_Style")
				{
					return;
				}
				// The B926 path is chosen by the first chipset of the first tempList entry. It
				// reads List_PartItem[0], not the part at CurrentPartIndex.
				if (this.tempList.Count > 0 && this.tempList[0].Chipest[0] == EnumChipest.NUC126_B926)
				{
					// bB926_Event is true only while this method resets ComboBox_Device below, so
					// a style event that arrives in that window returns here.
					if (this.bB926_Event)
					{
						return;
					}
					// In per-device mode, CurrentStyleIndex indexes the part's own Style and
					// StyleID lists.
					if (!this.AllSync.IsChecked.Value)
					{
						this.CurrentStyleIndex = this.ComboBox_Style.SelectedIndex;
						// Setting ColorBlockFocus to -1 clears the palette's focused block for the
						// new style.
						this.ColorPalette.ColorBlockFocus = -1;
						// A Filter_Device value of 2 disables the palette for every style.
						// Otherwise the palette is disabled only when the current style's StyleID
						// appears in Filter_Style. For example, with Filter_Style {3, 7}, a
						// StyleID of 7 disables it and a StyleID of 5 enables it. An empty
						// Filter_Style leaves the palette enabled.
						if (MainData.List_PartItem[0].Filter_Device == 2)
						{
							this.ColorPaletteEnable(false);
						}
						else
						{
							bool paletteEnabled = true;
							// The loop stops at the first match, because a single hit is enough to
							// disable the palette.
							for (int i = 0; i < MainData.List_PartItem[0].Filter_Style.Count; i++)
							{
								if (MainData.List_PartItem[0].Filter_Style[i] == MainData.List_PartItem[0].StyleID[this.CurrentStyleIndex])
								{
									paletteEnabled = false;
									break;
								}
							}
							this.ColorPaletteEnable(paletteEnabled);
						}
						// The capability checks run after CurrentStyleIndex and the palette state
						// are set, and before the device combo's visibility is decided.
						this.CheckSupportSpeedBright();
						this.CheckSupportDirection();
						this.CheckSupportRainbowSelect();
						this.CheckSupportB926MultiColors();
						// The cycle-number panel is hidden for every style on this path.
						this.canCycleNumber.Visibility = Visibility.Collapsed;
						// When the platform's MKT string contains the checked marker, the text
						// label is always shown in place of the device combo. Otherwise, only the
						// NoAnimation and Breathing styles expose the per-part selector.
						if (DataCenter.PlatformInfo.MKT.IndexOf("P100X") > -1)
						{
							this.ComboBox_Device.Visibility = Visibility.Hidden;
							this.TextBlock_Device.Visibility = Visibility.Visible;
						}
						else if (MainData.List_PartItem[0].Style[this.CurrentStyleIndex] == EnumStyle.NoAnimation || MainData.List_PartItem[0].Style[this.CurrentStyleIndex] == EnumStyle.Breathing)
						{
							this.ComboBox_Device.Visibility = Visibility.Visible;
							this.TextBlock_Device.Visibility = Visibility.Hidden;
							// The flag brackets the programmatic reset. Setting SelectedIndex can
							// re-enter this handler for ComboBox_Device, and any style event
							// raised meanwhile stops at the bB926_Event check.
							this.bB926_Event = true;
							this.ComboBox_Device.SelectedIndex = 0;
							this.bB926_Event = false;
						}
						else
						{
							this.ComboBox_Device.Visibility = Visibility.Hidden;
							this.TextBlock_Device.Visibility = Visibility.Visible;
						}
						// On this path, SetAnimation is called only in per-device mode. The
						// AllSync case below only updates palette state and the stored index.
						this.SetAnimation();
					}
					else
					{
						// In AllSync mode, the index refers to listAllSyncStyles rather than to
						// the part's own style list.
						this.CurrentStyleIndex = this.ComboBox_Style.SelectedIndex;
						this.ColorPalette.ColorBlockFocus = -1;
						// An index past the end of listAllSyncStyles is treated as 0: with 5
						// styles, index 7 becomes 0. Only the field changes; ComboBox_Style keeps
						// its own selection.
						if (this.CurrentStyleIndex >= this.listAllSyncStyles.Count)
						{
							this.CurrentStyleIndex = 0;
						}
						string style = this.listAllSyncStyles[this.CurrentStyleIndex];
						// The palette is enabled for any style name other than these six. On this
						// path that includes disabling it for CPUTemp.
						if (!(style == "Off") && !(style == "ColorShift") && !(style == "Rainbow") && !(style == "Lapped") && !(style == "Sequence") && !(style == "CPUTemp"))
						{
							this.ColorPaletteEnable(true);
						}
						else
						{
							this.ColorPaletteEnable(false);
						}
						// The clamped index is also kept in CurrentAllSyncStyleIndex.
						this.CurrentAllSyncStyleIndex = this.CurrentStyleIndex;
					}
					return;
				}
				// In the general path, the raw index is stored before AllSync is examined, so both
				// modes start from the selected entry.
				this.CurrentStyleIndex = this.ComboBox_Style.SelectedIndex;
				if (!this.AllSync.IsChecked.Value)
				{
					// In per-device mode, both palettes lose their focused block whenever the
					// style changes.
					this.ColorPalette.ColorBlockFocus = -1;
					this.ColorPalette1562.ColorBlockFocus = -1;
					// This is the same enablement rule as on the B926 path, but it is evaluated on
					// the part at CurrentPartIndex.
					if (MainData.List_PartItem[this.CurrentPartIndex].Filter_Device == 2)
					{
						this.ColorPaletteEnable(false);
					}
					else
					{
						bool paletteEnabled = true;
						for (int j = 0; j < MainData.List_PartItem[this.CurrentPartIndex].Filter_Style.Count; j++)
						{
							if (MainData.List_PartItem[this.CurrentPartIndex].Filter_Style[j] == MainData.List_PartItem[this.CurrentPartIndex].StyleID[this.CurrentStyleIndex])
							{
								paletteEnabled = false;
								break;
							}
						}
						this.ColorPaletteEnable(paletteEnabled);
					}
					// Each device below is handled in two variants. When its IsSync flag and
					// LEDEffect are both set, the UI is refreshed from the part's stored values
					// and the saved direction is restored. Otherwise, for the same MainDevice, the
					// profile is loaded and the direction resets to 0. Each block compares
					// MainDevice with a different string, so at most one block acts on a given
					// part.
					if (this.CurrentPartIndex >= 0 && this.IsSyncGm50 && MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D50" && MainData.List_PartItem[this.CurrentPartIndex].LEDEffect)
					{
						// When bRdbProfileLoadFlag is set, the profile load is skipped and the UI
						// shows whatever List_PartItem already holds.
						if (!this.bRdbProfileLoadFlag)
						{
							Multimedia.GM50_UILoadDataFromProfile_LED2(this.CurrentStyleIndex);
						}
						this.IsTextChangeEvent = true;
						this.ColorPalette.Text_ColorR.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[0].ToString();
						this.ColorPalette.Text_ColorG.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1].ToString();
						this.ColorPalette.Text_ColorB.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2].ToString();
						this.IsTextChangeEvent = false;
						// This uses the same eight-way 255 match as the device branch: (0,255,255)
						// selects 3 and (0,0,0) selects 0.
						if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[0] == 255)
						{
							if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1] == 255)
							{
								if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2] == 255)
								{
									this.ColorPalette2.GridViewSelectIndex = 6;
								}
								else
								{
									this.ColorPalette2.GridViewSelectIndex = 1;
								}
							}
							else if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2] == 255)
							{
								this.ColorPalette2.GridViewSelectIndex = 5;
							}
							else
							{
								this.ColorPalette2.GridViewSelectIndex = 0;
							}
						}
						else if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1] == 255)
						{
							if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2] == 255)
							{
								this.ColorPalette2.GridViewSelectIndex = 3;
							}
							else
							{
								this.ColorPalette2.GridViewSelectIndex = 2;
							}
						}
						else if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2] == 255)
						{
							this.ColorPalette2.GridViewSelectIndex = 4;
						}
						else
						{
							this.ColorPalette2.GridViewSelectIndex = 0;
						}
						// Slot 1 of Brightness and of Speed is shown. A stored 0 or a negative
						// value is displayed as 1.
						if (MainData.List_PartItem[this.CurrentPartIndex].Brightness[1] > 0)
						{
							this.Slider_Brightness.SetFeedBackValue(MainData.List_PartItem[this.CurrentPartIndex].Brightness[1]);
						}
						else
						{
							this.Slider_Brightness.SetFeedBackValue(1);
						}
						if (MainData.List_PartItem[this.CurrentPartIndex].Speed[1] > 0)
						{
							this.Slider_Speed.SetFeedBackValue(MainData.List_PartItem[this.CurrentPartIndex].Speed[1]);
						}
						else
						{
							this.Slider_Speed.SetFeedBackValue(1);
						}
						// The slider shows the stored fade-out plus one: a stored 0 appears as 1,
						// and a stored 2 appears as 3.
						this.Slider_FadeOut.SetFeedBackValue(Multimedia.GM50_Fadeout + 1);
						// Only style indices 4 to 7 rebuild the direction list, and for other
						// styles the previous items stay. Each Clear() raises a SelectionChanged
						// with index -1, which the guard at the top ignores.
						switch (this.CurrentStyleIndex)
						{
						case 4:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Counterclockwise");
							this.cmbDirection.Items.Add("Clockwise");
							break;
						case 5:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Counterclockwise");
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Clockwise and Counterclockwise");
							break;
						case 6:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("left->right");
							this.cmbDirection.Items.Add("right->left");
							this.cmbDirection.Items.Add("right->left->right->left(repeat)");
							this.cmbDirection.Items.Add("right->left and left->right at the same time");
							break;
						case 7:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("from start point to end point");
							this.cmbDirection.Items.Add("from end point to start point");
							break;
						}
						// Restoring the saved index re-enters this handler for cmbDirection when
						// it changes the selection. That pass copies GM50_Direction into all eight
						// direction fields and calls SetAnimation.
						this.cmbDirection.SelectedIndex = Multimedia.GM50_Direction;
					}
					else if (MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D50")
					{
						// In the non-sync variant, the profile is always loaded for the new style.
						// The palette text boxes are not refreshed here.
						Multimedia.GM50_UILoadDataFromProfile_LED2(this.CurrentStyleIndex);
						switch (this.CurrentStyleIndex)
						{
						case 4:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Counterclockwise");
							this.cmbDirection.Items.Add("Clockwise");
							break;
						case 5:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Counterclockwise");
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Clockwise and Counterclockwise");
							break;
						case 6:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("left->right");
							this.cmbDirection.Items.Add("right->left");
							this.cmbDirection.Items.Add("right->left->right->left(repeat)");
							this.cmbDirection.Items.Add("right->left and left->right at the same time");
							break;
						case 7:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("from start point to end point");
							this.cmbDirection.Items.Add("from end point to start point");
							break;
						}
						// The direction restarts at the first item, and through the re-entrant
						// pass every direction field becomes 0 if the selection changes.
						this.cmbDirection.SelectedIndex = 0;
					}
					// In the GM11 sync variant, the colour match is the same as for GM50, and RGB
					// mode then forces grid entry 7. No fade-out slider is updated for this
					// device.
					if (this.CurrentPartIndex >= 0 && this.IsSyncGm11 && MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D11" && MainData.List_PartItem[this.CurrentPartIndex].LEDEffect)
					{
						if (!this.bRdbProfileLoadFlag)
						{
							Multimedia.GM11_LoadDataFromProfile2(this.CurrentStyleIndex);
						}
						this.IsTextChangeEvent = true;
						this.ColorPalette.Text_ColorR.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[0].ToString();
						this.ColorPalette.Text_ColorG.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1].ToString();
						this.ColorPalette.Text_ColorB.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2].ToString();
						this.IsTextChangeEvent = false;
						if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[0] == 255)
						{
							if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1] == 255)
							{
								if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2] == 255)
								{
									this.ColorPalette2.GridViewSelectIndex = 6;
								}
								else
								{
									this.ColorPalette2.GridViewSelectIndex = 1;
								}
							}
							else if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2] == 255)
							{
								this.ColorPalette2.GridViewSelectIndex = 5;
							}
							else
							{
								this.ColorPalette2.GridViewSelectIndex = 0;
							}
						}
						else if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1] == 255)
						{
							if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2] == 255)
							{
								this.ColorPalette2.GridViewSelectIndex = 3;
							}
							else
							{
								this.ColorPalette2.GridViewSelectIndex = 2;
							}
						}
						else if (MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2] == 255)
						{
							this.ColorPalette2.GridViewSelectIndex = 4;
						}
						else
						{
							this.ColorPalette2.GridViewSelectIndex = 0;
						}
						if (MainData.List_PartItem[this.CurrentPartIndex].RGBMode)
						{
							this.ColorPalette2.GridViewSelectIndex = 7;
						}
						if (MainData.List_PartItem[this.CurrentPartIndex].Brightness[1] > 0)
						{
							this.Slider_Brightness.SetFeedBackValue(MainData.List_PartItem[this.CurrentPartIndex].Brightness[1]);
						}
						else
						{
							this.Slider_Brightness.SetFeedBackValue(1);
						}
						if (MainData.List_PartItem[this.CurrentPartIndex].Speed[1] > 0)
						{
							this.Slider_Speed.SetFeedBackValue(MainData.List_PartItem[this.CurrentPartIndex].Speed[1]);
						}
						else
						{
							this.Slider_Speed.SetFeedBackValue(1);
						}
						// Styles 1, 5 and 6 get two directions, and style 4 adds a third. Other
						// styles keep the current list.
						switch (this.CurrentStyleIndex)
						{
						case 1:
						case 5:
						case 6:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Up <-> Down");
							this.cmbDirection.Items.Add("Down <-> Up");
							break;
						case 4:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Up <-> Down");
							this.cmbDirection.Items.Add("Down <-> Up");
							this.cmbDirection.Items.Add("Bounce");
							break;
						}
						// This restores GM11_Direction, which the re-entrant cmbDirection pass
						// then spreads to the other direction fields.
						this.cmbDirection.SelectedIndex = Multimedia.GM11_Direction;
					}
					else if (MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D11")
					{
						// In the GM11 non-sync variant, the profile is loaded and the direction
						// resets to 0, as in the GM50 non-sync variant.
						Multimedia.GM11_LoadDataFromProfile2(this.CurrentStyleIndex);
						switch (this.CurrentStyleIndex)
						{
						case 1:
						case 5:
						case 6:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Up <-> Down");
							this.cmbDirection.Items.Add("Down <-> Up");
							break;
						case 4:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Up <-> Down");
							this.cmbDirection.Items.Add("Down <-> Up");
							this.cmbDirection.Items.Add("Bounce");
							break;
						}
						this.cmbDirection.SelectedIndex = 0;
					}
					// In the GM30 sync variant, the palette text, sliders and fade-out are
					// refreshed, but no preset grid index is derived.
					if (this.CurrentPartIndex >= 0 && this.IsSyncGm30 && MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D30" && MainData.List_PartItem[this.CurrentPartIndex].LEDEffect)
					{
						if (!this.bRdbProfileLoadFlag)
						{
							Multimedia.GM30_LoadDataFromProfile2(this.CurrentStyleIndex);
						}
						this.IsTextChangeEvent = true;
						this.ColorPalette.Text_ColorR.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[0].ToString();
						this.ColorPalette.Text_ColorG.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1].ToString();
						this.ColorPalette.Text_ColorB.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2].ToString();
						this.IsTextChangeEvent = false;
						if (MainData.List_PartItem[this.CurrentPartIndex].Brightness[1] > 0)
						{
							this.Slider_Brightness.SetFeedBackValue(MainData.List_PartItem[this.CurrentPartIndex].Brightness[1]);
						}
						else
						{
							this.Slider_Brightness.SetFeedBackValue(1);
						}
						if (MainData.List_PartItem[this.CurrentPartIndex].Speed[1] > 0)
						{
							this.Slider_Speed.SetFeedBackValue(MainData.List_PartItem[this.CurrentPartIndex].Speed[1]);
						}
						else
						{
							this.Slider_Speed.SetFeedBackValue(1);
						}
						this.Slider_FadeOut.SetFeedBackValue(Multimedia.GM30_Fadeout + 1);
						// Styles 3 to 7 each have their own list. Style 6 extends the two entries
						// of style 3 with a third, in the same way that style 5 extends style 4.
						switch (this.CurrentStyleIndex)
						{
						case 3:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("From top to bottom");
							this.cmbDirection.Items.Add("From bottom to top");
							break;
						case 4:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							break;
						case 5:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							this.cmbDirection.Items.Add("Back and Forth");
							break;
						case 6:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("From top to bottom");
							this.cmbDirection.Items.Add("From bottom to top");
							this.cmbDirection.Items.Add("Back and Forth");
							break;
						case 7:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("A center point is in button position");
							this.cmbDirection.Items.Add("Random");
							break;
						}
						// This restores GM30_Direction, which the re-entrant pass copies into the
						// other direction fields.
						this.cmbDirection.SelectedIndex = Multimedia.GM30_Direction;
					}
					else if (MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D30")
					{
						Multimedia.GM30_LoadDataFromProfile2(this.CurrentStyleIndex);
						switch (this.CurrentStyleIndex)
						{
						case 3:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("From top to bottom");
							this.cmbDirection.Items.Add("From bottom to top");
							break;
						case 4:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							break;
						case 5:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							this.cmbDirection.Items.Add("Back and Forth");
							break;
						case 6:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("From top to bottom");
							this.cmbDirection.Items.Add("From bottom to top");
							this.cmbDirection.Items.Add("Back and Forth");
							break;
						case 7:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("A center point is in button position");
							this.cmbDirection.Items.Add("Random");
							break;
						}
						this.cmbDirection.SelectedIndex = 0;
					}
					// GM41 refreshes only the palette text and the sliders. Its direction list is
					// left untouched in both variants.
					if (this.CurrentPartIndex >= 0 && this.IsSyncGm41 && MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D41" && MainData.List_PartItem[this.CurrentPartIndex].LEDEffect)
					{
						if (!this.bRdbProfileLoadFlag)
						{
							Multimedia.GM41_LoadDataFromProfile2(this.CurrentStyleIndex);
						}
						this.IsTextChangeEvent = true;
						this.ColorPalette.Text_ColorR.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[0].ToString();
						this.ColorPalette.Text_ColorG.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1].ToString();
						this.ColorPalette.Text_ColorB.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2].ToString();
						this.IsTextChangeEvent = false;
						if (MainData.List_PartItem[this.CurrentPartIndex].Brightness[1] > 0)
						{
							this.Slider_Brightness.SetFeedBackValue(MainData.List_PartItem[this.CurrentPartIndex].Brightness[1]);
						}
						else
						{
							this.Slider_Brightness.SetFeedBackValue(1);
						}
						if (MainData.List_PartItem[this.CurrentPartIndex].Speed[1] > 0)
						{
							this.Slider_Speed.SetFeedBackValue(MainData.List_PartItem[this.CurrentPartIndex].Speed[1]);
						}
						else
						{
							this.Slider_Speed.SetFeedBackValue(1);
						}
					}
					else if (MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D41")
					{
						// Without sync, only the profile for the new style is loaded.
						Multimedia.GM41_LoadDataFromProfile2(this.CurrentStyleIndex);
					}
					// The 0D2E block has no IsSync check and loads no profile. It only rebuilds
					// the direction list for styles 4 to 7 and restores GM20E_Direction.
					if (this.CurrentPartIndex >= 0 & MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0D2E" && MainData.List_PartItem[this.CurrentPartIndex].LEDEffect)
					{
						switch (this.CurrentStyleIndex)
						{
						case 4:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Left->Right");
							break;
						case 5:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Counterclockwise");
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Back and Forth");
							break;
						case 6:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							break;
						case 7:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Diffusion");
							this.cmbDirection.Items.Add("Convergence");
							break;
						}
						// This restore is bounded by the list length. With two items, a stored 1
						// is kept but a stored 3 falls back to 0.
						if (this.cmbDirection.Items.Count > Multimedia.GM20E_Direction)
						{
							this.cmbDirection.SelectedIndex = Multimedia.GM20E_Direction;
						}
						else
						{
							this.cmbDirection.SelectedIndex = 0;
						}
					}
					// GK50LP, GK50E, GK50LP_TKL and GK71 share the same direction lists for styles
					// 4 to 9, with styles 7 and 8 sharing one list. They differ only in the device
					// string, the load method and which Multimedia fields are read.
					if (this.CurrentPartIndex >= 0 && this.IsSyncGk50LP && MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0B5A" && MainData.List_PartItem[this.CurrentPartIndex].LEDEffect)
					{
						if (!this.bRdbProfileLoadFlag)
						{
							Multimedia.GK50LP_LoadDataFromProfile2(this.CurrentStyleIndex);
						}
						this.IsTextChangeEvent = true;
						this.ColorPalette.Text_ColorR.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[0].ToString();
						this.ColorPalette.Text_ColorG.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1].ToString();
						this.ColorPalette.Text_ColorB.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2].ToString();
						this.IsTextChangeEvent = false;
						if (MainData.List_PartItem[this.CurrentPartIndex].Brightness[1] > 0)
						{
							this.Slider_Brightness.SetFeedBackValue(MainData.List_PartItem[this.CurrentPartIndex].Brightness[1]);
						}
						else
						{
							this.Slider_Brightness.SetFeedBackValue(1);
						}
						if (MainData.List_PartItem[this.CurrentPartIndex].Speed[1] > 0)
						{
							this.Slider_Speed.SetFeedBackValue(MainData.List_PartItem[this.CurrentPartIndex].Speed[1]);
						}
						else
						{
							this.Slider_Speed.SetFeedBackValue(1);
						}
						// Fade-out is shown plus one, as for GM50.
						this.Slider_FadeOut.SetFeedBackValue(Multimedia.GK50LP_Fadeout + 1);
						switch (this.CurrentStyleIndex)
						{
						case 4:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Up->Down");
							this.cmbDirection.Items.Add("Down->Up");
							break;
						case 5:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Left-><-Right");
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							break;
						case 6:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							this.cmbDirection.Items.Add("Follow Clockwise");
							this.cmbDirection.Items.Add("Follow Counterclockwise");
							break;
						case 7:
						case 8:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Diffusion");
							this.cmbDirection.Items.Add("Convergence");
							break;
						case 9:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Zone");
							this.cmbDirection.Items.Add("Per-Key");
							break;
						}
						// This restores this device's saved direction, and the re-entrant
						// cmbDirection pass copies it into every direction field.
						this.cmbDirection.SelectedIndex = Multimedia.GK50LP_Direction;
					}
					else if (MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0B5A")
					{
						// In the non-sync variant for this device string, the profile is loaded
						// and the list restarts at entry 0.
						Multimedia.GK50LP_LoadDataFromProfile2(this.CurrentStyleIndex);
						switch (this.CurrentStyleIndex)
						{
						case 4:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Up->Down");
							this.cmbDirection.Items.Add("Down->Up");
							break;
						case 5:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Left-><-Right");
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							break;
						case 6:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							this.cmbDirection.Items.Add("Follow Clockwise");
							this.cmbDirection.Items.Add("Follow Counterclockwise");
							break;
						case 7:
						case 8:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Diffusion");
							this.cmbDirection.Items.Add("Convergence");
							break;
						case 9:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Zone");
							this.cmbDirection.Items.Add("Per-Key");
							break;
						}
						this.cmbDirection.SelectedIndex = 0;
					}
					// GK50E uses its own IsSync flag, load method, fade-out and direction fields
					// with the same lists.
					if (this.CurrentPartIndex >= 0 && this.IsSyncGk50E && MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0B5B" && MainData.List_PartItem[this.CurrentPartIndex].LEDEffect)
					{
						if (!this.bRdbProfileLoadFlag)
						{
							Multimedia.GK50E_LoadDataFromProfile2(this.CurrentStyleIndex);
						}
						this.IsTextChangeEvent = true;
						this.ColorPalette.Text_ColorR.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[0].ToString();
						this.ColorPalette.Text_ColorG.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1].ToString();
						this.ColorPalette.Text_ColorB.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2].ToString();
						this.IsTextChangeEvent = false;
						if (MainData.List_PartItem[this.CurrentPartIndex].Brightness[1] > 0)
						{
							this.Slider_Brightness.SetFeedBackValue(MainData.List_PartItem[this.CurrentPartIndex].Brightness[1]);
						}
						else
						{
							this.Slider_Brightness.SetFeedBackValue(1);
						}
						if (MainData.List_PartItem[this.CurrentPartIndex].Speed[1] > 0)
						{
							this.Slider_Speed.SetFeedBackValue(MainData.List_PartItem[this.CurrentPartIndex].Speed[1]);
						}
						else
						{
							this.Slider_Speed.SetFeedBackValue(1);
						}
						// The stored GK50E fade-out is shown offset by one.
						this.Slider_FadeOut.SetFeedBackValue(Multimedia.GK50E_Fadeout + 1);
						switch (this.CurrentStyleIndex)
						{
						case 4:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Up->Down");
							this.cmbDirection.Items.Add("Down->Up");
							break;
						case 5:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Left-><-Right");
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							break;
						case 6:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							this.cmbDirection.Items.Add("Follow Clockwise");
							this.cmbDirection.Items.Add("Follow Counterclockwise");
							break;
						case 7:
						case 8:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Diffusion");
							this.cmbDirection.Items.Add("Convergence");
							break;
						case 9:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Zone");
							this.cmbDirection.Items.Add("Per-Key");
							break;
						}
						this.cmbDirection.SelectedIndex = Multimedia.GK50E_Direction;
					}
					else if (MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0B5B")
					{
						// In the non-sync variant, the profile is loaded and the direction resets
						// to the first item.
						Multimedia.GK50E_LoadDataFromProfile2(this.CurrentStyleIndex);
						switch (this.CurrentStyleIndex)
						{
						case 4:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Up->Down");
							this.cmbDirection.Items.Add("Down->Up");
							break;
						case 5:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Left-><-Right");
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							break;
						case 6:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							this.cmbDirection.Items.Add("Follow Clockwise");
							this.cmbDirection.Items.Add("Follow Counterclockwise");
							break;
						case 7:
						case 8:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Diffusion");
							this.cmbDirection.Items.Add("Convergence");
							break;
						case 9:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Zone");
							this.cmbDirection.Items.Add("Per-Key");
							break;
						}
						this.cmbDirection.SelectedIndex = 0;
					}
					// GK50LP_TKL follows the same pattern with its own flag and fields.
					if (this.CurrentPartIndex >= 0 && this.IsSyncGk50LP_TKL && MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0B5C" && MainData.List_PartItem[this.CurrentPartIndex].LEDEffect)
					{
						if (!this.bRdbProfileLoadFlag)
						{
							Multimedia.GK50LP_TKL_LoadDataFromProfile2(this.CurrentStyleIndex);
						}
						this.IsTextChangeEvent = true;
						this.ColorPalette.Text_ColorR.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[0].ToString();
						this.ColorPalette.Text_ColorG.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1].ToString();
						this.ColorPalette.Text_ColorB.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2].ToString();
						this.IsTextChangeEvent = false;
						if (MainData.List_PartItem[this.CurrentPartIndex].Brightness[1] > 0)
						{
							this.Slider_Brightness.SetFeedBackValue(MainData.List_PartItem[this.CurrentPartIndex].Brightness[1]);
						}
						else
						{
							this.Slider_Brightness.SetFeedBackValue(1);
						}
						if (MainData.List_PartItem[this.CurrentPartIndex].Speed[1] > 0)
						{
							this.Slider_Speed.SetFeedBackValue(MainData.List_PartItem[this.CurrentPartIndex].Speed[1]);
						}
						else
						{
							this.Slider_Speed.SetFeedBackValue(1);
						}
						this.Slider_FadeOut.SetFeedBackValue(Multimedia.GK50LP_TKL_Fadeout + 1);
						switch (this.CurrentStyleIndex)
						{
						case 4:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Up->Down");
							this.cmbDirection.Items.Add("Down->Up");
							break;
						case 5:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Left-><-Right");
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							break;
						case 6:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							this.cmbDirection.Items.Add("Follow Clockwise");
							this.cmbDirection.Items.Add("Follow Counterclockwise");
							break;
						case 7:
						case 8:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Diffusion");
							this.cmbDirection.Items.Add("Convergence");
							break;
						case 9:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Zone");
							this.cmbDirection.Items.Add("Per-Key");
							break;
						}
						this.cmbDirection.SelectedIndex = Multimedia.GK50LP_TKL_Direction;
					}
					else if (MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0B5C")
					{
						// In the non-sync variant for the TKL string, the profile is loaded and
						// the direction resets to 0.
						Multimedia.GK50LP_TKL_LoadDataFromProfile2(this.CurrentStyleIndex);
						switch (this.CurrentStyleIndex)
						{
						case 4:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Up->Down");
							this.cmbDirection.Items.Add("Down->Up");
							break;
						case 5:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Left-><-Right");
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							break;
						case 6:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							this.cmbDirection.Items.Add("Follow Clockwise");
							this.cmbDirection.Items.Add("Follow Counterclockwise");
							break;
						case 7:
						case 8:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Diffusion");
							this.cmbDirection.Items.Add("Convergence");
							break;
						case 9:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Zone");
							this.cmbDirection.Items.Add("Per-Key");
							break;
						}
						this.cmbDirection.SelectedIndex = 0;
					}
					// GK71 follows the same pattern; its fade-out is likewise shown plus one.
					if (this.CurrentPartIndex >= 0 && this.IsSyncGk71 && MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0B7A" && MainData.List_PartItem[this.CurrentPartIndex].LEDEffect)
					{
						if (!this.bRdbProfileLoadFlag)
						{
							Multimedia.GK71_LoadDataFromProfile2(this.CurrentStyleIndex);
						}
						this.IsTextChangeEvent = true;
						this.ColorPalette.Text_ColorR.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[0].ToString();
						this.ColorPalette.Text_ColorG.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[1].ToString();
						this.ColorPalette.Text_ColorB.Text = MainData.List_PartItem[this.CurrentPartIndex].RGBValue[2].ToString();
						this.IsTextChangeEvent = false;
						if (MainData.List_PartItem[this.CurrentPartIndex].Brightness[1] > 0)
						{
							this.Slider_Brightness.SetFeedBackValue(MainData.List_PartItem[this.CurrentPartIndex].Brightness[1]);
						}
						else
						{
							this.Slider_Brightness.SetFeedBackValue(1);
						}
						if (MainData.List_PartItem[this.CurrentPartIndex].Speed[1] > 0)
						{
							this.Slider_Speed.SetFeedBackValue(MainData.List_PartItem[this.CurrentPartIndex].Speed[1]);
						}
						else
						{
							this.Slider_Speed.SetFeedBackValue(1);
						}
						this.Slider_FadeOut.SetFeedBackValue(Multimedia.GK71_Fadeout + 1);
						switch (this.CurrentStyleIndex)
						{
						case 4:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Up->Down");
							this.cmbDirection.Items.Add("Down->Up");
							break;
						case 5:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Left-><-Right");
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							break;
						case 6:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							this.cmbDirection.Items.Add("Follow Clockwise");
							this.cmbDirection.Items.Add("Follow Counterclockwise");
							break;
						case 7:
						case 8:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Diffusion");
							this.cmbDirection.Items.Add("Convergence");
							break;
						case 9:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Zone");
							this.cmbDirection.Items.Add("Per-Key");
							break;
						}
						this.cmbDirection.SelectedIndex = Multimedia.GK71_Direction;
					}
					else if (MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "VID_0DB0&PID_0B7A")
					{
						// In the non-sync variant, the profile is loaded and the list starts at
						// entry 0.
						Multimedia.GK71_LoadDataFromProfile2(this.CurrentStyleIndex);
						switch (this.CurrentStyleIndex)
						{
						case 4:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Up->Down");
							this.cmbDirection.Items.Add("Down->Up");
							break;
						case 5:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Left->Right");
							this.cmbDirection.Items.Add("Right->Left");
							this.cmbDirection.Items.Add("Left-><-Right");
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							break;
						case 6:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Clockwise");
							this.cmbDirection.Items.Add("Counterclockwise");
							this.cmbDirection.Items.Add("Follow Clockwise");
							this.cmbDirection.Items.Add("Follow Counterclockwise");
							break;
						case 7:
						case 8:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Diffusion");
							this.cmbDirection.Items.Add("Convergence");
							break;
						case 9:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Zone");
							this.cmbDirection.Items.Add("Per-Key");
							break;
						}
						this.cmbDirection.SelectedIndex = 0;
					}
					// This device string is not tied to an IsSync flag. Only style 4 rebuilds its
					// list, and the direction comes from the registry instead of a Multimedia
					// field.
					if (MainData.List_PartItem[this.CurrentPartIndex].MainDevice == "CORSAIR VENGEANCE RGB PRO")
					{
						switch (this.CurrentStyleIndex)
						{
						case 4:
							this.cmbDirection.Items.Clear();
							this.cmbDirection.Items.Add("Up");
							this.cmbDirection.Items.Add("Down");
							break;
						}
						// A missing or empty registry value selects index 0.
						string regKey = MainData.GetRegKey("LED", "CORSAIR DRAM DIRECTION");
						if (string.IsNullOrEmpty(regKey))
						{
							this.cmbDirection.SelectedIndex = 0;
						}
						else
						{
							try
							{
								// The stored value is offset by two: "3" selects index 1 and "2"
								// selects index 0. A stored "1" gives -1, which clears the
								// selection, and the guard at the top of this handler then ignores
								// that event.
								this.cmbDirection.SelectedIndex = Convert.ToInt32(regKey) - 2;
							}
							catch
							{
								// Text that Convert.ToInt32 rejects is caught here and selects
								// index 0.
								this.cmbDirection.SelectedIndex = 0;
							}
						}
					}
					// The capability checks run once after all device blocks, and SetAnimation
					// comes last, after every field above has been written.
					this.CheckSupportSpeedBright();
					this.CheckSupportDirection();
					this.CheckSupportRainbowSelect();
					this.CheckSupportMultiColors();
					this.CheckSupportCycleNumber();
					this.SetAnimation();
				}
				else
				{
					// In the general path's AllSync mode, styles come from listAllSyncStyles. Here
					// CPUTemp gets extra controls and enables the palette, whereas the B926 path
					// disables it.
					this.ColorPalette.ColorBlockFocus = -1;
					this.ColorPalette1562.ColorBlockFocus = -1;
					// An out-of-range index is treated as 0, as on the B926 path.
					if (this.CurrentStyleIndex >= this.listAllSyncStyles.Count)
					{
						this.CurrentStyleIndex = 0;
					}
					string style = this.listAllSyncStyles[this.CurrentStyleIndex];
					// These five styles hide the CPU temperature panel and disable the palette.
					if (style == "Off" || style == "ColorShift" || style == "Rainbow" || style == "Lapped" || style == "Sequence")
					{
						this.canCPUTemp_MultiColors.Visibility = Visibility.Collapsed;
						this.ColorPaletteEnable(false);
					}
					else if (style == "CPUTemp")
					{
						// CPUTemp shows the temperature panel, pulled up 30 units by a negative
						// top margin, and enables the palette.
						this.canCPUTemp_MultiColors.Margin = new Thickness(0.0, -30.0, 0.0, 0.0);
						this.canCPUTemp_MultiColors.Visibility = Visibility.Visible;
						this.ColorPaletteEnable(true);
						// The two thresholds are read from the registry, defaulting to "70" and
						// "90" when a value is missing or empty. Stored text is copied into the
						// boxes without any range check.
						string regKey2 = MainData.GetRegKey("LED", "Allsync_CPUTemp1");
						if (!string.IsNullOrEmpty(regKey2))
						{
							this.Text_CPUTemp1.Text = regKey2;
						}
						else
						{
							this.Text_CPUTemp1.Text = "70";
						}
						regKey2 = MainData.GetRegKey("LED", "Allsync_CPUTemp2");
						if (!string.IsNullOrEmpty(regKey2))
						{
							this.Text_CPUTemp2.Text = regKey2;
						}
						else
						{
							this.Text_CPUTemp2.Text = "90";
						}
						// The colour string is parsed inside a try whose catch is empty. Fewer
						// than nine comma-separated parts, non-numeric text, or a part above 255
						// throws from the array index or from Convert.ToByte. In that case, any
						// brushes and values already assigned before the failure stay as they are.
						try
						{
							regKey2 = MainData.GetRegKey("LED", "MultiColorsAllsync_CPUTemp");
							// Only an exactly empty string selects the built-in defaults, and any
							// other value goes to the parser.
							if (regKey2 != "")
							{
								// The string holds three RGB colours as nine comma-separated
								// bytes. For example, "0,255,0,0,0,255,255,0,0" gives (0,255,0),
								// (0,0,255) and (255,0,0), the same bytes the default branch
								// stores.
								string[] array = regKey2.Split(',');
								// Four horizontal gradient segments chain the colours: transparent
								// to colour 0, colour 0 to colour 1, colour 1 to colour 2, and
								// colour 2 to transparent. Adjacent segments therefore meet at the
								// same colour.
								this.CPUTempMultiColor0.Fill = new LinearGradientBrush
								{
									StartPoint = new Point(0.0, 0.0),
									EndPoint = new Point(1.0, 0.0),
									GradientStops = 
									{
										new GradientStop(Colors.Transparent, 0.0),
										new GradientStop(Color.FromRgb(Convert.ToByte(array[0]), Convert.ToByte(array[1]), Convert.ToByte(array[2])), 1.0)
									}
								};
								this.CPUTempMultiColor1.Fill = new LinearGradientBrush
								{
									StartPoint = new Point(0.0, 0.0),
									EndPoint = new Point(1.0, 0.0),
									GradientStops = 
									{
										new GradientStop(Color.FromRgb(Convert.ToByte(array[0]), Convert.ToByte(array[1]), Convert.ToByte(array[2])), 0.0),
										new GradientStop(Color.FromRgb(Convert.ToByte(array[3]), Convert.ToByte(array[4]), Convert.ToByte(array[5])), 1.0)
									}
								};
								this.CPUTempMultiColor2.Fill = new LinearGradientBrush
								{
									StartPoint = new Point(0.0, 0.0),
									EndPoint = new Point(1.0, 0.0),
									GradientStops = 
									{
										new GradientStop(Color.FromRgb(Convert.ToByte(array[3]), Convert.ToByte(array[4]), Convert.ToByte(array[5])), 0.0),
										new GradientStop(Color.FromRgb(Convert.ToByte(array[6]), Convert.ToByte(array[7]), Convert.ToByte(array[8])), 1.0)
									}
								};
								this.CPUTempMultiColor3.Fill = new LinearGradientBrush
								{
									StartPoint = new Point(0.0, 0.0),
									EndPoint = new Point(1.0, 0.0),
									GradientStops = 
									{
										new GradientStop(Color.FromRgb(Convert.ToByte(array[6]), Convert.ToByte(array[7]), Convert.ToByte(array[8])), 0.0),
										new GradientStop(Colors.Transparent, 1.0)
									}
								};
								// The parsed bytes are also kept in Array_CPUTempMultiColorValue,
								// one three-byte row per colour, in the same order as the
								// gradients.
								this.Array_CPUTempMultiColorValue[0] = new byte[]
								{
									Convert.ToByte(array[0]),
									Convert.ToByte(array[1]),
									Convert.ToByte(array[2])
								};
								this.Array_CPUTempMultiColorValue[1] = new byte[]
								{
									Convert.ToByte(array[3]),
									Convert.ToByte(array[4]),
									Convert.ToByte(array[5])
								};
								this.Array_CPUTempMultiColorValue[2] = new byte[]
								{
									Convert.ToByte(array[6]),
									Convert.ToByte(array[7]),
									Convert.ToByte(array[8])
								};
							}
							else
							{
								// The default segments use the Colors.Green, Colors.Blue and
								// Colors.Red constants in the same chain of transparent, colour
								// and transparent.
								this.CPUTempMultiColor0.Fill = new LinearGradientBrush
								{
									StartPoint = new Point(0.0, 0.0),
									EndPoint = new Point(1.0, 0.0),
									GradientStops = 
									{
										new GradientStop(Colors.Transparent, 0.0),
										new GradientStop(Colors.Green, 1.0)
									}
								};
								this.CPUTempMultiColor1.Fill = new LinearGradientBrush
								{
									StartPoint = new Point(0.0, 0.0),
									EndPoint = new Point(1.0, 0.0),
									GradientStops = 
									{
										new GradientStop(Colors.Green, 0.0),
										new GradientStop(Colors.Blue, 1.0)
									}
								};
								this.CPUTempMultiColor2.Fill = new LinearGradientBrush
								{
									StartPoint = new Point(0.0, 0.0),
									EndPoint = new Point(1.0, 0.0),
									GradientStops = 
									{
										new GradientStop(Colors.Blue, 0.0),
										new GradientStop(Colors.Red, 1.0)
									}
								};
								this.CPUTempMultiColor3.Fill = new LinearGradientBrush
								{
									StartPoint = new Point(0.0, 0.0),
									EndPoint = new Point(1.0, 0.0),
									GradientStops = 
									{
										new GradientStop(Colors.Red, 0.0),
										new GradientStop(Colors.Transparent, 1.0)
									}
								};
								// These default rows hold the three colours in R, G, B order.
								this.Array_CPUTempMultiColorValue[0] = new byte[]
								{
									0,
									byte.MaxValue,
									0
								};
								this.Array_CPUTempMultiColorValue[1] = new byte[]
								{
									0,
									0,
									byte.MaxValue
								};
								this.Array_CPUTempMultiColorValue[2] = new byte[]
								{
									byte.MaxValue,
									0,
									0
								};
							}
						}
						catch
						{
						}
					}
					else
					{
						// Any other style hides the temperature panel and enables the palette.
						this.canCPUTemp_MultiColors.Visibility = Visibility.Collapsed;
						this.ColorPaletteEnable(true);
					}
					// The clamped index is stored in CurrentAllSyncStyleIndex, and no SetAnimation
					// call is made in AllSync mode.
					this.CurrentAllSyncStyleIndex = this.CurrentStyleIndex;
				}
			}
		}
	}
}
