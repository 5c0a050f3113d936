/*
 * Handles pointer enter and leave for the first entry of tempList by restyling one device panel
 * and lowering a shared callback counter. Both methods first translate the entry's MainDevice
 * value through DataCenter.List_FileUI_Define, then switch on the result to choose which panel
 * field to restyle. DeviceMouseEnter changes MainData.iEnterCallBackIndex and calls
 * SetMouseEnterStyle, while DeviceMouseLeave changes MainData.iLeaveCallBackIndex and calls
 * SetMouseLeaveStyle, so the two counters move independently. The lookup and case lists are
 * repeated in both methods, so a new device key must be added to both switches for enter and leave
 * to behave alike.
 */
namespace UC_Dynamic
{
	using CS_CommonAPI;
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Markup;
	using System.Windows.Threading;
	using UC_Dynamic.Animation_MB;

	public partial class MainWindow : System.Windows.Controls.UserControl
	{
		/// <summary>
		/// Returns null on every path, so the caller gets no delegate back and the whole effect
		/// lies in the panel style and the counter. tempList must hold at least one element,
		/// because tempList[0] is read before any check and again inside most cases.
		/// </summary>
		public Func<object> DeviceMouseEnter()
		{
			// Starts as the raw device value and is overwritten only when an entry matches below;
			// with no match, the raw value itself is compared against the case labels.
			string empty = tempList[0].MainDevice;
			// Each List_FileUI_Define entry is read as a pair: field 1 is compared with the device
			// value, and field 0 becomes the switch key. For example, an entry "MS-7C06_1,ABC"
			// with a MainDevice of "ABC" turns the key into "MS-7C06_1". Because of the break,
			// only the first matching entry counts.
			foreach (string current in DataCenter.List_FileUI_Define)
			{
				// An entry with no comma splits into a single element, so array[1] throws
				// IndexOutOfRangeException and aborts the handler, even when a later entry would
				// have matched.
				string[] array = current.Split(new char[]
				{
					','
				});
				// The comparison is ordinal and case-sensitive and nothing is trimmed, so an entry
				// written with a space after the comma does not match. Any fields after the second
				// are ignored.
				if (array[1] == empty)
				{
					empty = array[0];
					// Leaving the loop here also stops chained rewriting. Without the break, later
					// entries would be compared against the new key and could replace it again.
					break;
				}
			}
			string a = empty;
			// A key that matches no case label passes through the switch untouched, so no panel is
			// restyled and the counter keeps its value.
			switch (a)
			{
			case "MS-7C06_1":
				// In the numbered board cases, both DataCenter.PlatformInfo and the panel field
				// must be non-null. If either is null, the counter is left alone as well, so the
				// decrement and the style change happen together or not at all.
				if (DataCenter.PlatformInfo != null && Panel_7C06_1_X299 != null)
				{
					// Subtracts the hovered entry's Index from the shared enter counter: a counter
					// of 7 and an Index of 2 leave 5. The decrement runs before the style call, so
					// if SetMouseEnterStyle throws, the counter has already changed. Nothing in
					// this method restores it, so repeated enters keep lowering it.
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C06_1_X299.SetMouseEnterStyle();
				}
				break;
			case "MS-7C05_1":
				if (DataCenter.PlatformInfo != null && Panel_7C05_1_X299M != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C05_1_X299M.SetMouseEnterStyle();
				}
				break;
			// These two labels share one panel, and unlike the numbered board cases this branch
			// checks only the panel field, not DataCenter.PlatformInfo.
			case "Z370 GAMING PRO CARBON":
			case "Z370 GAMING PRO CARBON AC":
				if (Panel_7B45_2 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7B45_2.SetMouseEnterStyle();
				}
				break;
			// These four labels share Panel_B926_1. This is the only case that restyles without
			// touching MainData.iEnterCallBackIndex, and it also skips the PlatformInfo check.
			case "Trident X":
			case "Trident X Plus":
			case "Trident A Plus":
			case "Trident X 10":
				if (Panel_B926_1 != null)
				{
					Panel_B926_1.SetMouseEnterStyle();
				}
				break;
			case "MS-7B16_1":
				if (DataCenter.PlatformInfo != null && Panel_7B16_1_B360 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7B16_1_B360.SetMouseEnterStyle();
				}
				break;
			case "MS-7B10_1":
				if (DataCenter.PlatformInfo != null && Panel_7B10_1_Z390 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7B10_1_Z390.SetMouseEnterStyle();
				}
				break;
			case "MS-7B12_1":
				if (DataCenter.PlatformInfo != null && Panel_7B12_1_Z390 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7B12_1_Z390.SetMouseEnterStyle();
				}
				break;
			case "MS-7B17_1":
				if (DataCenter.PlatformInfo != null && Panel_7B17_1_Z390 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7B17_1_Z390.SetMouseEnterStyle();
				}
				break;
			case "MS-7B17_2":
				if (DataCenter.PlatformInfo != null && Panel_7B17_2_Z390 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7B17_2_Z390.SetMouseEnterStyle();
				}
				break;
			case "MS-7B18_1":
				if (DataCenter.PlatformInfo != null && Panel_7B18_1_Z390 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7B18_1_Z390.SetMouseEnterStyle();
				}
				break;
			case "MS-7B50_1":
				if (DataCenter.PlatformInfo != null && Panel_7B50_1_Z390M != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7B50_1_Z390M.SetMouseEnterStyle();
				}
				break;
			case "MS-7C70_1":
				if (DataCenter.PlatformInfo != null && Panel_7C70_1_Z490 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C70_1_Z490.SetMouseEnterStyle();
				}
				break;
			case "MS-7C71_1":
				if (DataCenter.PlatformInfo != null && Panel_7C71_1_Z490 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C71_1_Z490.SetMouseEnterStyle();
				}
				break;
			case "MS-7C73_1":
				if (DataCenter.PlatformInfo != null && Panel_7C73_1_Z490 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C73_1_Z490.SetMouseEnterStyle();
				}
				break;
			case "MS-7C75_2":
				if (DataCenter.PlatformInfo != null && Panel_7C75_2_Z490 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C75_2_Z490.SetMouseEnterStyle();
				}
				break;
			case "MS-7C76_1":
				if (DataCenter.PlatformInfo != null && Panel_7C76_1_Z490M != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C76_1_Z490M.SetMouseEnterStyle();
				}
				break;
			case "MS-7C79_1":
				if (DataCenter.PlatformInfo != null && Panel_7C79_1_Z490 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C79_1_Z490.SetMouseEnterStyle();
				}
				break;
			case "MS-7C80_1":
				if (DataCenter.PlatformInfo != null && Panel_7C80_1_Z490 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C80_1_Z490.SetMouseEnterStyle();
				}
				break;
			case "MS-7C81_1":
				if (DataCenter.PlatformInfo != null && Panel_7C81_1_B460 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C81_1_B460.SetMouseEnterStyle();
				}
				break;
			case "MS-7B77_1":
				if (DataCenter.PlatformInfo != null && Panel_7B77_1_X470 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7B77_1_X470.SetMouseEnterStyle();
				}
				break;
			case "MS-7B78_1":
				if (DataCenter.PlatformInfo != null && Panel_7B78_1_X470 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7B78_1_X470.SetMouseEnterStyle();
				}
				break;
			case "MS-7B85_1":
				if (DataCenter.PlatformInfo != null && Panel_7B85_1_B450 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7B85_1_B450.SetMouseEnterStyle();
				}
				break;
			case "MS-7B92_1":
				if (DataCenter.PlatformInfo != null && Panel_7B92_1_X399 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7B92_1_X399.SetMouseEnterStyle();
				}
				break;
			case "MS-7C34_1":
				if (DataCenter.PlatformInfo != null && Panel_7C34_1_X570 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C34_1_X570.SetMouseEnterStyle();
				}
				break;
			case "MS-7C35_1":
				if (DataCenter.PlatformInfo != null && Panel_7C35_1_X570 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C35_1_X570.SetMouseEnterStyle();
				}
				break;
			case "MS-7C36_1":
				if (DataCenter.PlatformInfo != null && Panel_7C36_1_X570 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C36_1_X570.SetMouseEnterStyle();
				}
				break;
			case "MS-7C37_1":
				if (DataCenter.PlatformInfo != null && Panel_7C37_1_X570 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C37_1_X570.SetMouseEnterStyle();
				}
				break;
			case "MS-7C37_2":
				if (DataCenter.PlatformInfo != null && Panel_7C37_2_X570 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C37_2_X570.SetMouseEnterStyle();
				}
				break;
			case "MS-7B93_1":
				if (DataCenter.PlatformInfo != null && Panel_7B93_1_X570 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7B93_1_X570.SetMouseEnterStyle();
				}
				break;
			case "MS-7C84_1":
				if (DataCenter.PlatformInfo != null && Panel_7C84_1_X570 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C84_1_X570.SetMouseEnterStyle();
				}
				break;
			case "MS-7C59_1":
				if (DataCenter.PlatformInfo != null && Panel_7C59_1_X590 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C59_1_X590.SetMouseEnterStyle();
				}
				break;
			case "MS-7C90_1":
				if (DataCenter.PlatformInfo != null && Panel_7C90_1_B550 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C90_1_B550.SetMouseEnterStyle();
				}
				break;
			case "MS-7C91_1":
				if (DataCenter.PlatformInfo != null && Panel_7C91_1_B550 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C91_1_B550.SetMouseEnterStyle();
				}
				break;
			case "MS-7C91_2":
				if (DataCenter.PlatformInfo != null && Panel_7C91_2_B550 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C91_2_B550.SetMouseEnterStyle();
				}
				break;
			case "MS-7C56_1":
				if (DataCenter.PlatformInfo != null && Panel_7C56_1_B550 != null)
				{
					MainData.iEnterCallBackIndex -= tempList[0].Index;
					Panel_7C56_1_B550.SetMouseEnterStyle();
				}
				break;
			// The remaining labels have no panel: they only lower the counter, with no null
			// checks, so the counter changes even when PlatformInfo is null. The four labels here
			// and the three single-label cases below all do the same thing.
			case "10DE1B0636601462":
			case "10DE1B0636611462":
			case "10DE1B0636621462":
			case "10DE1B0636641462":
				MainData.iEnterCallBackIndex -= tempList[0].Index;
				break;
			case "10DE1B06360B1462":
				MainData.iEnterCallBackIndex -= tempList[0].Index;
				break;
			case "10DE1B06360C1462":
				MainData.iEnterCallBackIndex -= tempList[0].Index;
				break;
			case "10DE1B06360D1462":
				MainData.iEnterCallBackIndex -= tempList[0].Index;
				break;
			}
			// Matched and unmatched keys return the same null, so the caller cannot tell from the
			// result whether anything was restyled.
			return null;
		}

		/// <summary>
		/// Mirrors DeviceMouseEnter for the pointer leaving, with the same lookup, case labels and
		/// null checks. It lowers MainData.iLeaveCallBackIndex instead and calls
		/// SetMouseLeaveStyle. It does not give back what DeviceMouseEnter subtracted, so one enter
		/// and one leave of an entry with Index 3 leave both counters 3 lower.
		/// </summary>
		public Func<object> DeviceMouseLeave()
		{
			// Has the same preconditions as on enter: tempList must be non-empty, and every
			// List_FileUI_Define entry read before a match needs a comma.
			string empty = tempList[0].MainDevice;
			// Repeats the enter lookup line for line, so if the entry format changes, both loops
			// must change, or enter and leave will resolve the same device to different keys.
			foreach (string current in DataCenter.List_FileUI_Define)
			{
				string[] array = current.Split(new char[]
				{
					','
				});
				if (array[1] == empty)
				{
					empty = array[0];
					break;
				}
			}
			string a = empty;
			// Unknown keys do nothing here either, so an enter and a leave for an unlisted device
			// leave both counters unchanged.
			switch (a)
			{
			case "MS-7C06_1":
				if (DataCenter.PlatformInfo != null && Panel_7C06_1_X299 != null)
				{
					// Lowers the leave counter by the entry's Index: 4 with an Index of 1 gives 3.
					// As on enter, the decrement comes before the style call.
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C06_1_X299.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C05_1":
				if (DataCenter.PlatformInfo != null && Panel_7C05_1_X299M != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C05_1_X299M.SetMouseLeaveStyle();
				}
				break;
			case "Z370 GAMING PRO CARBON":
			case "Z370 GAMING PRO CARBON AC":
				// As on enter, this pair checks only the panel field and ignores
				// DataCenter.PlatformInfo.
				if (Panel_7B45_2 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7B45_2.SetMouseLeaveStyle();
				}
				break;
			case "Trident X":
			case "Trident X Plus":
			case "Trident A Plus":
			case "Trident X 10":
				// Again this is the only group that restyles without changing the counter, so an
				// enter followed by a leave on these labels leaves both MainData counters
				// untouched.
				if (Panel_B926_1 != null)
				{
					Panel_B926_1.SetMouseLeaveStyle();
				}
				break;
			case "MS-7B16_1":
				if (DataCenter.PlatformInfo != null && Panel_7B16_1_B360 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7B16_1_B360.SetMouseLeaveStyle();
				}
				break;
			case "MS-7B10_1":
				if (DataCenter.PlatformInfo != null && Panel_7B10_1_Z390 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7B10_1_Z390.SetMouseLeaveStyle();
				}
				break;
			case "MS-7B12_1":
				if (DataCenter.PlatformInfo != null && Panel_7B12_1_Z390 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7B12_1_Z390.SetMouseLeaveStyle();
				}
				break;
			case "MS-7B17_1":
				if (DataCenter.PlatformInfo != null && Panel_7B17_1_Z390 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7B17_1_Z390.SetMouseLeaveStyle();
				}
				break;
			case "MS-7B17_2":
				if (DataCenter.PlatformInfo != null && Panel_7B17_2_Z390 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7B17_2_Z390.SetMouseLeaveStyle();
				}
				break;
			case "MS-7B18_1":
				if (DataCenter.PlatformInfo != null && Panel_7B18_1_Z390 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7B18_1_Z390.SetMouseLeaveStyle();
				}
				break;
			case "MS-7B50_1":
				if (DataCenter.PlatformInfo != null && Panel_7B50_1_Z390M != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7B50_1_Z390M.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C70_1":
				if (DataCenter.PlatformInfo != null && Panel_7C70_1_Z490 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C70_1_Z490.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C71_1":
				if (DataCenter.PlatformInfo != null && Panel_7C71_1_Z490 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C71_1_Z490.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C73_1":
				if (DataCenter.PlatformInfo != null && Panel_7C73_1_Z490 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C73_1_Z490.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C75_2":
				if (DataCenter.PlatformInfo != null && Panel_7C75_2_Z490 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C75_2_Z490.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C76_1":
				if (DataCenter.PlatformInfo != null && Panel_7C76_1_Z490M != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C76_1_Z490M.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C79_1":
				if (DataCenter.PlatformInfo != null && Panel_7C79_1_Z490 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C79_1_Z490.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C80_1":
				if (DataCenter.PlatformInfo != null && Panel_7C80_1_Z490 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C80_1_Z490.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C81_1":
				if (DataCenter.PlatformInfo != null && Panel_7C81_1_B460 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C81_1_B460.SetMouseLeaveStyle();
				}
				break;
			case "MS-7B77_1":
				if (DataCenter.PlatformInfo != null && Panel_7B77_1_X470 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7B77_1_X470.SetMouseLeaveStyle();
				}
				break;
			case "MS-7B78_1":
				if (DataCenter.PlatformInfo != null && Panel_7B78_1_X470 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7B78_1_X470.SetMouseLeaveStyle();
				}
				break;
			case "MS-7B85_1":
				if (DataCenter.PlatformInfo != null && Panel_7B85_1_B450 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7B85_1_B450.SetMouseLeaveStyle();
				}
				break;
			case "MS-7B92_1":
				if (DataCenter.PlatformInfo != null && Panel_7B92_1_X399 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7B92_1_X399.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C34_1":
				if (DataCenter.PlatformInfo != null && Panel_7C34_1_X570 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C34_1_X570.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C35_1":
				if (DataCenter.PlatformInfo != null && Panel_7C35_1_X570 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C35_1_X570.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C36_1":
				if (DataCenter.PlatformInfo != null && Panel_7C36_1_X570 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C36_1_X570.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C37_1":
				if (DataCenter.PlatformInfo != null && Panel_7C37_1_X570 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C37_1_X570.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C37_2":
				if (DataCenter.PlatformInfo != null && Panel_7C37_2_X570 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C37_2_X570.SetMouseLeaveStyle();
				}
				break;
			case "MS-7B93_1":
				if (DataCenter.PlatformInfo != null && Panel_7B93_1_X570 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7B93_1_X570.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C84_1":
				if (DataCenter.PlatformInfo != null && Panel_7C84_1_X570 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C84_1_X570.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C59_1":
				if (DataCenter.PlatformInfo != null && Panel_7C59_1_X590 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C59_1_X590.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C90_1":
				if (DataCenter.PlatformInfo != null && Panel_7C90_1_B550 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C90_1_B550.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C91_1":
				if (DataCenter.PlatformInfo != null && Panel_7C91_1_B550 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C91_1_B550.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C91_2":
				if (DataCenter.PlatformInfo != null && Panel_7C91_2_B550 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C91_2_B550.SetMouseLeaveStyle();
				}
				break;
			case "MS-7C56_1":
				if (DataCenter.PlatformInfo != null && Panel_7C56_1_B550 != null)
				{
					MainData.iLeaveCallBackIndex -= tempList[0].Index;
					Panel_7C56_1_B550.SetMouseLeaveStyle();
				}
				break;
			// These counter-only cases have no panel and no null checks, so they lower
			// iLeaveCallBackIndex whatever the state of PlatformInfo.
			case "10DE1B0636601462":
			case "10DE1B0636611462":
			case "10DE1B0636621462":
			case "10DE1B0636641462":
				MainData.iLeaveCallBackIndex -= tempList[0].Index;
				break;
			case "10DE1B06360B1462":
				MainData.iLeaveCallBackIndex -= tempList[0].Index;
				break;
			case "10DE1B06360C1462":
				MainData.iLeaveCallBackIndex -= tempList[0].Index;
				break;
			case "10DE1B06360D1462":
				MainData.iLeaveCallBackIndex -= tempList[0].Index;
				break;
			}
			// Returns null on every path, as DeviceMouseEnter does.
			return null;
		}
	}
}
