/*
 * Removes one part entry from the shared part list when a device goes away and renumbers the rest
 * at once, on the calling thread. The UI work is queued on the application dispatcher and runs in
 * order. It stops the sync threads and updates the other lists for the removed index. It clears
 * the removed device's shape on whichever sync panel the current MainStyle selects, then restarts
 * the sync threads. It then removes the device's stack button, redraws the zone with one fewer
 * icon and moves the current selection so it still points at a valid part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Media.Effects;

using System.Windows.Interop;




namespace UC_Dynamic
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : UserControl
    {

        /// <summary>
        /// Uindex is the position of the removed entry in MainData.List_PartItem. main_device is
        /// used twice: CheckSupportDevice turns it into a type code that picks the panel shape, and
        /// it is part of the key that finds the stack button to remove. The list change happens
        /// before this method returns, but every UI change runs later, when the dispatcher reaches
        /// the queued delegate.
        /// </summary>
        private void CorsairDeviceRemove(int Uindex , string main_device)
        {
            // An index at or past the end of the list stops the method before anything changes,
            // and no dispatcher work is queued. For example, with 3 entries, Uindex 3 returns at
            // once.
            if (Uindex >= MainData.List_PartItem.Count) return;
            // RemoveAt moves every later entry down one slot, so their stored Index values no
            // longer match their positions until the loop below rewrites them.
            MainData.List_PartItem.RemoveAt(Uindex);
            // Rewrites each entry's Index to its new position. For example, with entries 0 to 3
            // and Uindex 1, the old entries 2 and 3 become 1 and 2, and entry 0 is unchanged.
            for (int i = 0; i < MainData.List_PartItem.Count; i++)
            {
                MainData.List_PartItem[i].Index = i;
            }
            // The list is created outside the delegate and captured by it, together with Uindex
            // and main_device, so the queued work uses the values from this call.
            List<int> indexs = new List<int>();
            // BeginInvoke only queues the delegate and does not wait for it. Code that runs after
            // this method may therefore see the shortened part list while the panels, buttons and
            // selection still show the old state.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                // The sync threads stay stopped through the list updates and panel changes below,
                // and StartAllSyncThread restarts them only after the switch has finished.
                StopAllSyncThread();
                // The captured list is cleared and then given only the removed index, so the first
                // ChangeAllLists call receives exactly one index.
                indexs.Clear();
                indexs.Add(Uindex);
                // Both ChangeAllLists overloads get the removed index: first as a one-item list
                // together with -1, then on its own. They run in this order before the panel shape
                // is cleared.
                ChangeAllLists(indexs, -1);
                ChangeAllLists(Uindex);

                // MainStyle picks which of Panel_Sync0 to Panel_Sync11 is updated. Any other value
                // leaves every panel unchanged. Each case checks its panel for null first, so a
                // panel that does not exist is skipped and no exception is thrown.
                switch (MainStyle)
                {
                    case 0:
                        if (Panel_Sync0 != null) {
                            // The type code from CheckSupportDevice decides which Path of the
                            // panel is filled with Transparent. A code that has no case here
                            // leaves the panel's fill unchanged.
                            switch (MainData.CheckSupportDevice(main_device))
                            {
                                case "T06":
                                    Panel_Sync0.Path_keyboard.Fill = Brushes.Transparent;
                                    break;

                                case "T07":
                                    Panel_Sync0.Path_mouse.Fill = Brushes.Transparent;
                                    break;

                                case "T08":
                                    Panel_Sync0.Path_headset.Fill = Brushes.Transparent;
                                    break;

                                case "T0A":
                                    Panel_Sync0.Path_mousepad.Fill = Brushes.Transparent;
                                    break;

                                case "T0B":
                                    Panel_Sync0.Path_headset_stand.Fill = Brushes.Transparent;
                                    break;

                                // Only style 0 has a case for "T10", which clears Path_mb. In
                                // styles 1 to 10, a device with this code leaves its panel
                                // unchanged.
                                case "T10":
                                    Panel_Sync0.Path_mb.Fill = Brushes.Transparent;
                                    break;
                            }
                        }
                        break;

                    case 1:
                        if (Panel_Sync1 != null) {
                            switch (MainData.CheckSupportDevice(main_device))
                            {
                                case "T06":
                                    Panel_Sync1.Path_keyboard.Fill = Brushes.Transparent;
                                    break;

                                case "T07":
                                    Panel_Sync1.Path_mouse.Fill = Brushes.Transparent;
                                    break;

                                case "T08":
                                    Panel_Sync1.Path_headset.Fill = Brushes.Transparent;
                                    break;

                                case "T0A":
                                    Panel_Sync1.Path_mousepad.Fill = Brushes.Transparent;
                                    break;

                                case "T0B":
                                    Panel_Sync1.Path_headset_stand.Fill = Brushes.Transparent;
                                    break;
                            }
                        }
                        break;

                    case 2:
                        if (Panel_Sync2 != null) {
                            switch (MainData.CheckSupportDevice(main_device))
                            {
                                case "T06":
                                    Panel_Sync2.Path_keyboard.Fill = Brushes.Transparent;
                                    break;

                                case "T07":
                                    Panel_Sync2.Path_mouse.Fill = Brushes.Transparent;
                                    break;

                                case "T08":
                                    Panel_Sync2.Path_headset.Fill = Brushes.Transparent;
                                    break;

                                case "T0A":
                                    Panel_Sync2.Path_mousepad.Fill = Brushes.Transparent;
                                    break;

                                case "T0B":
                                    Panel_Sync2.Path_headset_stand.Fill = Brushes.Transparent;
                                    break;
                            }
                        }
                        break;

                    case 3:
                        if (Panel_Sync3 != null) {
                            switch (MainData.CheckSupportDevice(main_device))
                            {
                                case "T06":
                                    Panel_Sync3.Path_keyboard.Fill = Brushes.Transparent;
                                    break;

                                case "T07":
                                    Panel_Sync3.Path_mouse.Fill = Brushes.Transparent;
                                    break;

                                case "T08":
                                    Panel_Sync3.Path_headset.Fill = Brushes.Transparent;
                                    break;

                                case "T0A":
                                    Panel_Sync3.Path_mousepad.Fill = Brushes.Transparent;
                                    break;

                                case "T0B":
                                    Panel_Sync3.Path_headset_stand.Fill = Brushes.Transparent;
                                    break;
                            }
                        }
                        break;

                    case 4:
                        if (Panel_Sync4 != null) {
                            switch (MainData.CheckSupportDevice(main_device))
                            {
                                case "T06":
                                    Panel_Sync4.Path_keyboard.Fill = Brushes.Transparent;
                                    break;

                                case "T07":
                                    Panel_Sync4.Path_mouse.Fill = Brushes.Transparent;
                                    break;

                                case "T08":
                                    Panel_Sync4.Path_headset.Fill = Brushes.Transparent;
                                    break;

                                case "T0A":
                                    Panel_Sync4.Path_mousepad.Fill = Brushes.Transparent;
                                    break;

                                case "T0B":
                                    Panel_Sync4.Path_headset_stand.Fill = Brushes.Transparent;
                                    break;
                            }
                        }
                        break;

                    case 5:
                        if (Panel_Sync5 != null) {
                            switch (MainData.CheckSupportDevice(main_device))
                            {
                                case "T06":
                                    Panel_Sync5.Path_keyboard.Fill = Brushes.Transparent;
                                    break;

                                case "T07":
                                    Panel_Sync5.Path_mouse.Fill = Brushes.Transparent;
                                    break;

                                case "T08":
                                    Panel_Sync5.Path_headset.Fill = Brushes.Transparent;
                                    break;

                                case "T0A":
                                    Panel_Sync5.Path_mousepad.Fill = Brushes.Transparent;
                                    break;

                                case "T0B":
                                    Panel_Sync5.Path_headset_stand.Fill = Brushes.Transparent;
                                    break;
                            }
                        }
                        break;

                    case 6:
                        if (Panel_Sync6 != null) {
                            switch (MainData.CheckSupportDevice(main_device))
                            {
                                case "T06":
                                    Panel_Sync6.Path_keyboard.Fill = Brushes.Transparent;
                                    break;

                                case "T07":
                                    Panel_Sync6.Path_mouse.Fill = Brushes.Transparent;
                                    break;

                                case "T08":
                                    Panel_Sync6.Path_headset.Fill = Brushes.Transparent;
                                    break;

                                case "T0A":
                                    Panel_Sync6.Path_mousepad.Fill = Brushes.Transparent;
                                    break;

                                case "T0B":
                                    Panel_Sync6.Path_headset_stand.Fill = Brushes.Transparent;
                                    break;
                            }
                        }
                        break;

                    case 7:
                        if(Panel_Sync7 != null) {
                            switch (MainData.CheckSupportDevice(main_device))
                            {
                                case "T06":
                                    Panel_Sync7.Path_keyboard.Fill = Brushes.Transparent;
                                    break;

                                case "T07":
                                    Panel_Sync7.Path_mouse.Fill = Brushes.Transparent;
                                    break;

                                case "T08":
                                    Panel_Sync7.Path_headset.Fill = Brushes.Transparent;
                                    break;

                                case "T0A":
                                    Panel_Sync7.Path_mousepad.Fill = Brushes.Transparent;
                                    break;

                                case "T0B":
                                    Panel_Sync7.Path_headset_stand.Fill = Brushes.Transparent;
                                    break;
                            }
                        }
                        break;

                    case 8:
                        if (Panel_Sync8 != null) {
                            switch (MainData.CheckSupportDevice(main_device))
                            {
                                case "T06":
                                    Panel_Sync8.Path_keyboard.Fill = Brushes.Transparent;
                                    break;

                                case "T07":
                                    Panel_Sync8.Path_mouse.Fill = Brushes.Transparent;
                                    break;

                                case "T08":
                                    Panel_Sync8.Path_headset.Fill = Brushes.Transparent;
                                    break;

                                case "T0A":
                                    Panel_Sync8.Path_mousepad.Fill = Brushes.Transparent;
                                    break;

                                case "T0B":
                                    Panel_Sync8.Path_headset_stand.Fill = Brushes.Transparent;
                                    break;
                            }
                        }
                        break;

                    case 9:
                        if (Panel_Sync9 != null) {
                            switch (MainData.CheckSupportDevice(main_device))
                            {
                                case "T06":
                                    Panel_Sync9.Path_keyboard.Fill = Brushes.Transparent;
                                    break;

                                case "T07":
                                    Panel_Sync9.Path_mouse.Fill = Brushes.Transparent;
                                    break;

                                case "T08":
                                    Panel_Sync9.Path_headset.Fill = Brushes.Transparent;
                                    break;

                                case "T0A":
                                    Panel_Sync9.Path_mousepad.Fill = Brushes.Transparent;
                                    break;

                                case "T0B":
                                    Panel_Sync9.Path_headset_stand.Fill = Brushes.Transparent;
                                    break;
                            }
                        }
                        break;

                    case 10:
                        if (Panel_Sync10 != null) {
                            switch (MainData.CheckSupportDevice(main_device))
                            {
                                case "T06":
                                    Panel_Sync10.Path_keyboard.Fill = Brushes.Transparent;
                                    break;

                                case "T07":
                                    Panel_Sync10.Path_mouse.Fill = Brushes.Transparent;
                                    break;

                                case "T08":
                                    Panel_Sync10.Path_headset.Fill = Brushes.Transparent;
                                    break;

                                case "T0A":
                                    Panel_Sync10.Path_mousepad.Fill = Brushes.Transparent;
                                    break;

                                case "T0B":
                                    Panel_Sync10.Path_headset_stand.Fill = Brushes.Transparent;
                                    break;
                            }
                        }
                        break;

                    // Panel_Sync11 handles only "T07" and "T08". Keyboard, mousepad and headset
                    // stand codes leave this panel unchanged.
                    case 11:
                        if (Panel_Sync11 != null) {
                            switch (MainData.CheckSupportDevice(main_device))
                            {
                                case "T07":
                                    Panel_Sync11.Path_mouse.Fill = Brushes.Transparent;
                                    break;

                                case "T08":
                                    Panel_Sync11.Path_headset.Fill = Brushes.Transparent;
                                    break;
                            }
                        }
                        break;
                }

                // The sync threads start again only after the lists and panel fills have been
                // updated.
                StartAllSyncThread();

                // The button key is built as device, index and 1, joined by pipes. For example,
                // device "dev" at index 2 gives "dev|2|1". It uses the index the device had before
                // removal, not a renumbered one.
                ModifyButtonArray(1, main_device + "|" + Uindex.ToString() + "|1", "");
                // The icon count goes down by one before ChangeZone runs, so the zone is laid out
                // with the new, smaller count.
                IconCount--;
                ChangeZone(IconCount, StackButtonArray);


                // When the selected part came after the removed one, its index moves down one to
                // follow the renumbering above. For example, with CurrentPartIndex 3 and Uindex 1,
                // the index becomes 2. A selection before the removed entry, or at the same index,
                // is left unchanged.
                if (CurrentPartIndex > Uindex) CurrentPartIndex--;
                // A substring match: if the current tag contains main_device anywhere, the
                // selection is treated as belonging to the removed device.
                if (CurrentPartTag.IndexOf(main_device) > -1)
                {
                    // Falling back to the first button happens only when AllSync is not checked.
                    // When it is checked, CurrentPartIndex keeps only the adjustment made above.
                    if (!AllSync.IsChecked.Value)
                    {
                        // Selects index 0 and calls the click handler directly with null event
                        // arguments, so the first remaining button becomes selected through the
                        // same code path as a click. If slot 0 is empty, the selection is left as
                        // it is.
                        if(StackButtonArray[0] != null)
                        {
                            CurrentPartIndex = 0;
                            stack_button_Click(StackButtonArray[0].stack_button, null);
                        }
                    }
                }
            }));
        }





    }
}
