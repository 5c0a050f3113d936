/*
 * Starts or stops rainbow storyboards for hardware device codes. When bStart is true, a device
 * code picks a Storyboard resource by key, stores it in a fixed slot of a 13-entry array and
 * begins it. When bStart is false, the device code is ignored and every storyboard held in the
 * array is stopped. Slots fill only when their device is started, so a stop call acts only on
 * storyboards that have been looked up at least once. Some codes share a slot and a resource: M01
 * and T10, V01 and V02, and T0C and T0E.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.Windows.Ink;
using System.Windows.Media.Effects;

namespace UC_Dynamic.Animation_Sync
{
    public partial class UC_Panel_Sync0 : UserControl
    {
        /// <summary>
        /// Pause in milliseconds that Thread.Sleep takes on the calling thread before a storyboard
        /// is looked up and begun.
        /// </summary>
        int SleepTime = 10;
        /// <summary>
        /// One slot per storyboard resource: mb 0, vga 1, dram 2, ssd 3, keyboard 4, mouse 5,
        /// headset 6, fan 7, mousepad 8, headset_stand 9, monitor 10, bridge 11, hub 12. The size
        /// of 13 must cover the highest slot used in the switch.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[13];

        public UC_Panel_Sync0()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// device only matters when bStart is true. A false bStart stops all slots in one call, so
        /// one device cannot be stopped on its own.
        /// </summary>
        public void SetStyleEffect(String device, bool bStart)
        {
            if (bStart == false)
            {
                // Stopped slots are not cleared, so a later stop call visits the same storyboards
                // again.
                for (int i = 0; i < Array_Storyboard.Length; i++)
                {
                    if (Array_Storyboard[i] != null)
                        Array_Storyboard[i].Stop();
                }
            }
            else
            {
                // The sleep runs before the switch, so an unknown device code still pays the
                // delay.
                System.Threading.Thread.Sleep(SleepTime);

                switch (device)
                {
                    // Both codes write slot 0, so starting one while the other runs only begins
                    // the same resource again.
                    case "M01":
                    case "T10":
                        // TryFindResource returns null for a missing key, and the as cast also
                        // gives null if the resource is not a Storyboard. The null check keeps
                        // Begin from running in either case.
                        Array_Storyboard[0] = this.TryFindResource("Animations_Rainbow_mb") as Storyboard;
                        if (Array_Storyboard[0] != null)
                        {
                            Array_Storyboard[0].Begin();
                        }
                        break;
                    case "V01":
                    case "V02":
                        Array_Storyboard[1] = this.TryFindResource("Animations_Rainbow_vga") as Storyboard;
                        if (Array_Storyboard[1] != null)
                        {
                            Array_Storyboard[1].Begin();
                        }
                        break;
                    case "S01":
                        // The bridge storyboard uses slot 11, out of case order, so the slot
                        // indices here must stay in step with the table above.
                        Array_Storyboard[11] = this.TryFindResource("Animations_Rainbow_bridge") as Storyboard;
                        if (Array_Storyboard[11] != null)
                        {
                            Array_Storyboard[11].Begin();
                        }
                        break;
                    case "T01":
                        Array_Storyboard[2] = this.TryFindResource("Animations_Rainbow_dram") as Storyboard;
                        if (Array_Storyboard[2] != null)
                        {
                            Array_Storyboard[2].Begin();
                        }
                        break;
                    case "T03":
                        Array_Storyboard[3] = this.TryFindResource("Animations_Rainbow_ssd") as Storyboard;
                        if (Array_Storyboard[3] != null)
                        {
                            Array_Storyboard[3].Begin();
                        }
                        break;
                    case "T06":
                        Array_Storyboard[4] = this.TryFindResource("Animations_Rainbow_keyboard") as Storyboard;
                        if (Array_Storyboard[4] != null)
                        {
                            Array_Storyboard[4].Begin();
                        }
                        break;
                    case "T07":
                        Array_Storyboard[5] = this.TryFindResource("Animations_Rainbow_mouse") as Storyboard;
                        if (Array_Storyboard[5] != null)
                        {
                            Array_Storyboard[5].Begin();
                        }
                        break;
                    case "T08":
                        Array_Storyboard[6] = this.TryFindResource("Animations_Rainbow_headset") as Storyboard;
                        if (Array_Storyboard[6] != null)
                        {
                            Array_Storyboard[6].Begin();
                        }
                        break;
                    case "T09":
                        Array_Storyboard[7] = this.TryFindResource("Animations_Rainbow_fan") as Storyboard;
                        if (Array_Storyboard[7] != null)
                        {
                            Array_Storyboard[7].Begin();
                        }
                        break;
                    case "T0A":
                        Array_Storyboard[8] = this.TryFindResource("Animations_Rainbow_mousepad") as Storyboard;
                        if (Array_Storyboard[8] != null)
                        {
                            Array_Storyboard[8].Begin();
                        }
                        break;
                    case "T0B":
                        Array_Storyboard[9] = this.TryFindResource("Animations_Rainbow_headset_stand") as Storyboard;
                        if (Array_Storyboard[9] != null)
                        {
                            Array_Storyboard[9].Begin();
                        }
                        break;
                    case "T0C":
                    // Both monitor codes share slot 10.
                    case "T0E":
                        Array_Storyboard[10] = this.TryFindResource("Animations_Rainbow_monitor") as Storyboard;
                        if (Array_Storyboard[10] != null)
                        {
                            Array_Storyboard[10].Begin();
                        }
                        break;
                    case "T0D":
                        // The hub uses slot 12, the last index the 13-entry array allows.
                        Array_Storyboard[12] = this.TryFindResource("Animations_Rainbow_hub") as Storyboard;
                        if (Array_Storyboard[12] != null)
                        {
                            Array_Storyboard[12].Begin();
                        }
                        break;
                    // Codes not listed start nothing and leave the array unchanged.
                    default:
                        break;
                }
            }
        }
    }
}
