/*
 * Paints the device-lighting preview of this MainWindow user control and manages its row of sync
 * buttons. The monitor methods poll LED style values through MainData.GetRegKey, sleeping between
 * reads. Each "index,r,g,b" value they read is parsed and passed to SetDevicePathLED, while the
 * rainbow style goes through SetDevicePathRainbow. Both queue their work on the dispatcher, where
 * MainStyle picks a Panel_SyncN and the ItemType of MainData.List_PartItem[index] picks the shape
 * inside it. The sync bar keeps StackButtonNameArray, StringStyleArray and StackButtonArray
 * aligned by slot: one method builds them, another inserts or deletes, ChangeZone displays them,
 * and a click loads a profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace UC_Dynamic
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : UserControl
    {
        /// <summary>
        /// Fills the preview shape for part item index with a solid colour. The work is queued on
        /// the dispatcher, so it can be called from any thread and returns before the shape
        /// changes.
        /// </summary>
        private void SetDevicePathLED(int index, byte r, byte g, byte b)
        {
            byte aa = 255;

            // Pure black is treated as off: alpha becomes 0, so (0,0,0) gives a fully transparent
            // fill. Any other colour, even (1,0,0), is fully opaque with alpha 255.
            if ((r == 0) && (g == 0) && (b == 0))
            {
                aa = 0;
            }

            // The brush is created inside the queued delegate, so it belongs to the UI thread that
            // also owns the panels; a SolidColorBrush made on another thread could not be used by
            // them unless frozen. index is read when the delegate runs, not when it is queued.
            Dispatcher.BeginInvoke(new Action(delegate ()
            {
                // Any exception in the queued work is caught and dropped, so an index outside
                // List_PartItem or a missing shape leaves the preview unchanged.
                try
                {
                    SolidColorBrush myBrush = new SolidColorBrush();
                    myBrush.Color = Color.FromArgb(aa, r, g, b);
                    // Each MainStyle value has its own panel with its own set of shapes. Styles
                    // outside 0 to 11 paint nothing.
                    switch (MainStyle)
                    {
                        case 0:
                            // A panel that has not been created is skipped, so calls made before
                            // it exists do nothing.
                            if (Panel_Sync0 != null)
                            {
                                // Item types not listed under the current style are ignored. The
                                // set of types differs per style, so one type may be painted in
                                // one style and not in another.
                                switch (MainData.List_PartItem[index].ItemType)
                                {
                                    // Two type codes share the mb shape on this panel, so the last
                                    // call for either one decides its colour.
                                    case "M01":
                                    case "T10":
                                        Panel_Sync0.Path_mb.Fill = myBrush;
                                        break;
                                    // V01 and V02 both paint the vga shape; with both present the
                                    // later call wins.
                                    case "V01"://顯卡主機板
                                    case "V02"://顯卡配件
                                        Panel_Sync0.Path_vga.Fill = myBrush;
                                        break;
                                    // Only style 0 has bridge, dram, ssd and fan shapes; the other
                                    // styles ignore these types.
                                    case "S01"://橋接器
                                        Panel_Sync0.Path_bridge.Fill = myBrush;
                                        break;
                                    case "T01"://RAM
                                        Panel_Sync0.Path_dram.Fill = myBrush;
                                        break;
                                    case "T03"://SSD
                                        Panel_Sync0.Path_ssd.Fill = myBrush;
                                        break;
                                    case "T06"://鍵盤
                                        Panel_Sync0.Path_keyboard.Fill = myBrush;
                                        break;
                                    case "T07"://滑鼠
                                        Panel_Sync0.Path_mouse.Fill = myBrush;
                                        break;
                                    case "T08"://耳機
                                        Panel_Sync0.Path_headset.Fill = myBrush;
                                        break;
                                    case "T09"://風扇
                                        Panel_Sync0.Path_fan.Fill = myBrush;
                                        break;
                                    case "T0A"://滑鼠墊
                                        Panel_Sync0.Path_mousepad.Fill = myBrush;
                                        break;
                                    case "T0B"://耳機架
                                        Panel_Sync0.Path_headset_stand.Fill = myBrush;
                                        break;
                                    // T0C and T0E share the monitor shape in every style that has
                                    // one.
                                    case "T0C"://顯示器 or 螢幕
                                    case "T0E"://桌布
                                        Panel_Sync0.Path_monitor.Fill = myBrush;
                                        break;
                                    case "T0D"://產品集線器
                                        Panel_Sync0.Path_hub.Fill = myBrush;
                                        break;
                                }
                            }
                            break;
                        // From style 1 onward, the central item is M02 rather than M01/T10.
                        case 1:
                            if (Panel_Sync1 != null)
                            {
                                switch (MainData.List_PartItem[(int)index].ItemType)
                                {
                                    case "M02":
                                        Panel_Sync1.Path_spb.Fill = myBrush;
                                        break;
                                    case "V01"://顯卡主機板
                                    case "V02"://顯卡配件
                                        Panel_Sync1.Path_vga.Fill = myBrush;
                                        break;
                                    case "T06"://鍵盤
                                        Panel_Sync1.Path_keyboard.Fill = myBrush;
                                        break;
                                    case "T07"://滑鼠
                                        Panel_Sync1.Path_mouse.Fill = myBrush;
                                        break;
                                    case "T08"://耳機
                                        Panel_Sync1.Path_headset.Fill = myBrush;
                                        break;
                                    case "T0A"://滑鼠墊
                                        Panel_Sync1.Path_mousepad.Fill = myBrush;
                                        break;
                                    case "T0B"://耳機架
                                        Panel_Sync1.Path_headset_stand.Fill = myBrush;
                                        break;
                                    case "T0C"://顯示器 or 螢幕
                                    case "T0E"://桌布
                                        Panel_Sync1.Path_monitor.Fill = myBrush;
                                        break;
                                    case "T0D"://產品集線器
                                        Panel_Sync1.Path_hub.Fill = myBrush;
                                        break;
                                }
                            }
                            break;
                        case 2:
                            if (Panel_Sync2 != null)
                            {
                                switch (MainData.List_PartItem[(int)index].ItemType)
                                {
                                    // The rainbow overlay is hidden before the solid fill is
                                    // applied, so the fill shows instead of the overlay. The shape
                                    // stays hidden until something else raises its opacity again.
                                    case "M02"://aegis ti3
                                        Panel_Sync2.Path_spb_AegisTi3_Rainbow.Opacity = 0;
                                        Panel_Sync2.Path_spb.Fill = myBrush;
                                        break;
                                    case "T06"://鍵盤
                                        Panel_Sync2.Path_keyboard.Fill = myBrush;
                                        break;
                                    case "T07"://滑鼠
                                        Panel_Sync2.Path_mouse.Fill = myBrush;
                                        break;
                                    case "T08"://耳機
                                        Panel_Sync2.Path_headset.Fill = myBrush;
                                        break;
                                    case "T0A"://滑鼠墊
                                        Panel_Sync2.Path_mousepad.Fill = myBrush;
                                        break;
                                    case "T0B"://耳機架
                                        Panel_Sync2.Path_headset_stand.Fill = myBrush;
                                        break;
                                    case "T0C"://顯示器 or 螢幕
                                    case "T0E"://桌布
                                        Panel_Sync2.Path_monitor.Fill = myBrush;
                                        break;
                                    case "T0D"://產品集線器
                                        Panel_Sync2.Path_hub.Fill = myBrush;
                                        break;
                                }
                            }
                            break;
                        case 3:
                            if (Panel_Sync3 != null)
                            {
                                switch (MainData.List_PartItem[(int)index].ItemType)
                                {
                                    case "M02"://aegis 3
                                        // Same order as style 2: hide this panel's rainbow overlay
                                        // first, then fill the solid shape.
                                        Panel_Sync3.Path_spb_Aegis3_Rainbow.Opacity = 0;
                                        Panel_Sync3.Path_spb.Fill = myBrush;
                                        break;
                                    case "T06"://鍵盤
                                        Panel_Sync3.Path_keyboard.Fill = myBrush;
                                        break;
                                    case "T07"://滑鼠
                                        Panel_Sync3.Path_mouse.Fill = myBrush;
                                        break;
                                    case "T08"://耳機
                                        Panel_Sync3.Path_headset.Fill = myBrush;
                                        break;
                                    case "T0A"://滑鼠墊
                                        Panel_Sync3.Path_mousepad.Fill = myBrush;
                                        break;
                                    case "T0B"://耳機架
                                        Panel_Sync3.Path_headset_stand.Fill = myBrush;
                                        break;
                                    case "T0C"://顯示器 or 螢幕
                                    case "T0E"://桌布
                                        Panel_Sync3.Path_monitor.Fill = myBrush;
                                        break;
                                    case "T0D"://產品集線器
                                        Panel_Sync3.Path_hub.Fill = myBrush;
                                        break;
                                }
                            }
                            break;
                        case 4:
                            if (Panel_Sync4 != null)
                            {
                                switch (MainData.List_PartItem[(int)index].ItemType)
                                {
                                    case "M02":
                                        Panel_Sync4.Path_spb.Fill = myBrush;
                                        break;
                                    case "T06"://鍵盤
                                        Panel_Sync4.Path_keyboard.Fill = myBrush;
                                        break;
                                    case "T07"://滑鼠
                                        Panel_Sync4.Path_mouse.Fill = myBrush;
                                        break;
                                    case "T08"://耳機
                                        Panel_Sync4.Path_headset.Fill = myBrush;
                                        break;
                                    case "T0A"://滑鼠墊
                                        Panel_Sync4.Path_mousepad.Fill = myBrush;
                                        break;
                                    case "T0B"://耳機架
                                        Panel_Sync4.Path_headset_stand.Fill = myBrush;
                                        break;
                                    case "T0C"://顯示器 or 螢幕
                                    case "T0E"://桌布
                                        Panel_Sync4.Path_monitor.Fill = myBrush;
                                        break;
                                    case "T0D"://產品集線器
                                        Panel_Sync4.Path_hub.Fill = myBrush;
                                        break;
                                }
                            }
                            break;
                        case 5:
                            if (Panel_Sync5 != null)
                            {
                                switch (MainData.List_PartItem[(int)index].ItemType)
                                {
                                    case "M02":
                                        Panel_Sync5.Path_spb.Fill = myBrush;
                                        break;
                                    case "T06"://鍵盤
                                        Panel_Sync5.Path_keyboard.Fill = myBrush;
                                        break;
                                    case "T07"://滑鼠
                                        Panel_Sync5.Path_mouse.Fill = myBrush;
                                        break;
                                    case "T08"://耳機
                                        Panel_Sync5.Path_headset.Fill = myBrush;
                                        break;
                                    case "T0A"://滑鼠墊
                                        Panel_Sync5.Path_mousepad.Fill = myBrush;
                                        break;
                                    case "T0B"://耳機架
                                        Panel_Sync5.Path_headset_stand.Fill = myBrush;
                                        break;
                                    case "T0C"://顯示器 or 螢幕
                                    case "T0E"://桌布
                                        Panel_Sync5.Path_monitor.Fill = myBrush;
                                        break;
                                    case "T0D"://產品集線器
                                        Panel_Sync5.Path_hub.Fill = myBrush;
                                        break;
                                }
                            }
                            break;
                        // Style 6 is the only style after 1 that also paints the vga shape for
                        // V01/V02.
                        case 6:
                            if (Panel_Sync6 != null)
                            {
                                switch (MainData.List_PartItem[(int)index].ItemType)
                                {
                                    case "M02":
                                        Panel_Sync6.Path_spb.Fill = myBrush;
                                        break;
                                    case "V01"://顯卡主機板
                                    case "V02"://顯卡配件
                                        Panel_Sync6.Path_vga.Fill = myBrush;
                                        break;
                                    case "T06"://鍵盤
                                        Panel_Sync6.Path_keyboard.Fill = myBrush;
                                        break;
                                    case "T07"://滑鼠
                                        Panel_Sync6.Path_mouse.Fill = myBrush;
                                        break;
                                    case "T08"://耳機
                                        Panel_Sync6.Path_headset.Fill = myBrush;
                                        break;
                                    case "T0A"://滑鼠墊
                                        Panel_Sync6.Path_mousepad.Fill = myBrush;
                                        break;
                                    case "T0B"://耳機架
                                        Panel_Sync6.Path_headset_stand.Fill = myBrush;
                                        break;
                                    case "T0C"://顯示器 or 螢幕
                                    case "T0E"://桌布
                                        Panel_Sync6.Path_monitor.Fill = myBrush;
                                        break;
                                    case "T0D"://產品集線器
                                        Panel_Sync6.Path_hub.Fill = myBrush;
                                        break;
                                }
                            }
                            break;
                        case 7:
                            if (Panel_Sync7 != null)
                            {
                                switch (MainData.List_PartItem[(int)index].ItemType)
                                {
                                    case "M02":
                                        // Animation_R is hidden before any fill so the solid
                                        // colour is what is seen.
                                        Panel_Sync7.Animation_R.Opacity = 0;
                                        // This checks the MainDevice of item 0, whatever index was
                                        // passed. When it contains the model text, the main Path
                                        // is left transparent and only Path1 to Path3 are
                                        // coloured.
                                        if (MainData.List_PartItem[0].MainDevice.IndexOf("Trident A 10") > -1)
                                        {
                                            Panel_Sync7.Path.Fill = Brushes.Transparent;
                                        }
                                        else
                                        {
                                            Panel_Sync7.Path.Fill = myBrush;
                                        }
                                        // Path1, Path2 and Path3 receive the colour in both
                                        // branches.
                                        Panel_Sync7.Path1.Fill = myBrush;
                                        Panel_Sync7.Path2.Fill = myBrush;
                                        Panel_Sync7.Path3.Fill = myBrush;
                                        break;

                                    case "T06"://鍵盤
                                        Panel_Sync7.Path_keyboard.Fill = myBrush;
                                        break;
                                    case "T07"://滑鼠
                                        Panel_Sync7.Path_mouse.Fill = myBrush;
                                        break;
                                    case "T08"://耳機
                                        Panel_Sync7.Path_headset.Fill = myBrush;
                                        break;
                                    case "T0A"://滑鼠墊
                                        Panel_Sync7.Path_mousepad.Fill = myBrush;
                                        break;
                                    case "T0B"://耳機架
                                        Panel_Sync7.Path_headset_stand.Fill = myBrush;
                                        break;
                                    case "T0C"://顯示器 or 螢幕
                                    case "T0E"://桌布
                                        Panel_Sync7.Path_monitor.Fill = myBrush;
                                        break;
                                    case "T0D"://產品集線器
                                        Panel_Sync7.Path_hub.Fill = myBrush;
                                        break;
                                }
                            }
                            break;
                        case 8:
                            if (Panel_Sync8 != null)
                            {
                                switch (MainData.List_PartItem[(int)index].ItemType)
                                {
                                    case "M02":
                                        // Style 8 hides its Path_spb_Rainbow overlay first, in the
                                        // same way as styles 2 and 3.
                                        Panel_Sync8.Path_spb_Rainbow.Opacity = 0;
                                        Panel_Sync8.Path_spb.Fill = myBrush;
                                        break;
                                    case "T06"://鍵盤
                                        Panel_Sync8.Path_keyboard.Fill = myBrush;
                                        break;
                                    case "T07"://滑鼠
                                        Panel_Sync8.Path_mouse.Fill = myBrush;
                                        break;
                                    case "T08"://耳機
                                        Panel_Sync8.Path_headset.Fill = myBrush;
                                        break;
                                    case "T0A"://滑鼠墊
                                        Panel_Sync8.Path_mousepad.Fill = myBrush;
                                        break;
                                    case "T0B"://耳機架
                                        Panel_Sync8.Path_headset_stand.Fill = myBrush;
                                        break;
                                    case "T0C"://顯示器 or 螢幕
                                    case "T0E"://桌布
                                        Panel_Sync8.Path_monitor.Fill = myBrush;
                                        break;
                                    case "T0D"://產品集線器
                                        Panel_Sync8.Path_hub.Fill = myBrush;//產品集線器
                                        break;
                                }
                            }
                            break;
                        case 9:
                            if (Panel_Sync9 != null)
                            {
                                switch (MainData.List_PartItem[(int)index].ItemType)
                                {
                                    case "M02":
                                        // In style 9 the M02 colour goes to the B929 shape.
                                        Panel_Sync9.B929.Fill = myBrush;
                                        break;
                                    case "T06"://鍵盤
                                        Panel_Sync9.Path_keyboard.Fill = myBrush;
                                        break;
                                    case "T07"://滑鼠
                                        Panel_Sync9.Path_mouse.Fill = myBrush;
                                        break;
                                    case "T08"://耳機
                                        Panel_Sync9.Path_headset.Fill = myBrush;
                                        break;
                                    case "T0A"://滑鼠墊
                                        Panel_Sync9.Path_mousepad.Fill = myBrush;
                                        break;
                                    case "T0B"://耳機架
                                        Panel_Sync9.Path_headset_stand.Fill = myBrush;
                                        break;
                                    case "T0C"://顯示器 or 螢幕
                                    case "T0E"://桌布
                                        Panel_Sync9.Path_monitor.Fill = myBrush;
                                        break;
                                    case "T0D"://產品集線器
                                        Panel_Sync9.Path_hub.Fill = myBrush;
                                        break;
                                }
                            }
                            break;
                        case 10:
                            if (Panel_Sync10 != null)
                            {
                                switch (MainData.List_PartItem[(int)index].ItemType)
                                {
                                    case "M02":
                                        // The Rainbow overlay is hidden, then the same brush is
                                        // shared by all five zones and Zone3_Dragon, so they
                                        // always show one colour together.
                                        Panel_Sync10.Rainbow.Opacity = 0;
                                        Panel_Sync10.Zone1.Fill = myBrush;
                                        Panel_Sync10.Zone2.Fill = myBrush;
                                        Panel_Sync10.Zone3.Fill = myBrush;
                                        Panel_Sync10.Zone4.Fill = myBrush;
                                        Panel_Sync10.Zone5.Fill = myBrush;
                                        Panel_Sync10.Zone3_Dragon.Fill = myBrush;
                                        break;
                                    case "T06"://鍵盤
                                        Panel_Sync10.Path_keyboard.Fill = myBrush;
                                        break;
                                    case "T07"://滑鼠
                                        Panel_Sync10.Path_mouse.Fill = myBrush;
                                        break;
                                    case "T08"://耳機
                                        Panel_Sync10.Path_headset.Fill = myBrush;
                                        break;
                                    case "T0A"://滑鼠墊
                                        Panel_Sync10.Path_mousepad.Fill = myBrush;
                                        break;
                                    case "T0B"://耳機架
                                        Panel_Sync10.Path_headset_stand.Fill = myBrush;
                                        break;
                                    case "T0C"://顯示器 or 螢幕
                                    case "T0E"://桌布
                                        Panel_Sync10.Path_monitor.Fill = myBrush;
                                        break;
                                    case "T0D"://產品集線器
                                        Panel_Sync10.Path_hub.Fill = myBrush;//產品集線器
                                        break;
                                }
                            }
                            break;
                        // Style 11 handles only three types. M03 goes to bg; keyboard, mousepad,
                        // stand, monitor and hub colours are not shown.
                        case 11:
                            if (Panel_Sync11 != null)
                            {
                                switch (MainData.List_PartItem[(int)index].ItemType)
                                {
                                    case "M03":
                                        // color_shift is hidden so the bg fill is visible.
                                        Panel_Sync11.color_shift.Opacity = 0;
                                        Panel_Sync11.bg.Fill = myBrush;
                                        break;
                                    case "T07"://滑鼠
                                        Panel_Sync11.Path_mouse.Fill = myBrush;
                                        break;
                                    case "T08"://耳機
                                        Panel_Sync11.Path_headset.Fill = myBrush;
                                        break;
                                }
                            }
                            break;
                    }
                }
                catch { }

            }));
        }

        /// <summary>
        /// Switches the panel-side effect for the item's type on or off through the current panel's
        /// SetStyleEffect. Like SetDevicePathLED, it is queued on the dispatcher, and errors such
        /// as a bad index are caught and dropped.
        /// </summary>
        private void SetDevicePathRainbow(int index, bool bStart)
        {
            Dispatcher.BeginInvoke(new Action(delegate ()
            {
                try
                {
                    switch (MainStyle)
                    {
                        case 0:
                            if (Panel_Sync0 != null)
                            {
                                // Only the ItemType string is passed, so every item of the same
                                // type on this panel gets the same effect call.
                                Panel_Sync0.SetStyleEffect(MainData.List_PartItem[index].ItemType, bStart);
                            } break;
                        case 1:
                            if (Panel_Sync1 != null)
                            {
                                Panel_Sync1.SetStyleEffect(MainData.List_PartItem[index].ItemType, bStart);
                            }
                            break;
                        case 2:
                            if (Panel_Sync2 != null)
                            {
                                Panel_Sync2.SetStyleEffect(MainData.List_PartItem[index].ItemType, bStart);
                            }
                            break;
                        case 3:
                            if (Panel_Sync3 != null)
                            {
                                Panel_Sync3.SetStyleEffect(MainData.List_PartItem[index].ItemType, bStart);
                            }
                            break;
                        case 4:
                            if (Panel_Sync4 != null)
                            {
                                Panel_Sync4.SetStyleEffect(MainData.List_PartItem[index].ItemType, bStart);
                            }
                            break;
                        case 5:
                            if (Panel_Sync5 != null)
                            {
                                Panel_Sync5.SetStyleEffect(MainData.List_PartItem[index].ItemType, bStart);
                            }
                            break;
                        case 6:
                            if (Panel_Sync6 != null)
                            {
                                Panel_Sync6.SetStyleEffect(MainData.List_PartItem[index].ItemType, bStart);
                            }
                            break;
                        case 7:
                            if (Panel_Sync7 != null)
                            {
                                Panel_Sync7.SetStyleEffect(MainData.List_PartItem[index].ItemType, bStart);
                            }
                            break;
                        case 8:
                            if (Panel_Sync8 != null)
                            {
                                Panel_Sync8.SetStyleEffect(MainData.List_PartItem[index].ItemType, bStart);
                            }
                            break;
                        case 9:
                            if (Panel_Sync9 != null)
                            {
                                Panel_Sync9.SetStyleEffect(MainData.List_PartItem[index].ItemType, bStart);
                            }
                            break;
                        case 10:
                            if (Panel_Sync10 != null)
                            {
                                Panel_Sync10.SetStyleEffect(MainData.List_PartItem[index].ItemType, bStart);
                            }
                            break;
                        case 11:
                            if (Panel_Sync11 != null)
                            {
                                Panel_Sync11.SetStyleEffect(MainData.List_PartItem[index].ItemType, bStart);
                            }
                            break;
                    }
                }
                catch { }
            }));
        }

        /// <summary>
        /// Waits until the StyleNoAnimation value is non-empty, then paints every index in
        /// list_NoAnimation with the NoAnimation_R/G/B colour.
        /// </summary>
        public void IlluminationMonitor_StyleNoAnimation()
        {
            int num = 1;
            // The loop checks again about every 1 ms and blocks the calling thread. If the value
            // never becomes non-empty, the method never returns. The painting itself happens later
            // on the dispatcher.
            while (MainData.GetRegKey("LED", "StyleNoAnimation") == "")
            {
                Thread.Sleep((int)num);
            }
            // Each entry is an index into MainData.List_PartItem, not a type code.
            foreach (var item in list_NoAnimation)
            {
                SetDevicePathLED(item, NoAnimation_R, NoAnimation_G, NoAnimation_B);
            }
        }

        /// <summary>
        /// Same wait as the no-animation style, keyed on StyleOff, then each index in list_Off is
        /// blacked out.
        /// </summary>
        public void IlluminationMonitor_StyleOff()
        {
            int num = 1;
            while (MainData.GetRegKey("LED", "StyleOff") == "")
            {
                Thread.Sleep((int)num);
            }
            foreach (var item in list_Off)
            {
                // Black maps to alpha 0 in SetDevicePathLED, so these shapes become fully
                // transparent rather than drawn black.
                SetDevicePathLED(item, 0, 0, 0);
            }
        }

        /// <summary>
        /// Waits for StyleRainbow to be non-empty, then turns the rainbow effect off for item 0's
        /// type and on for each index in list_Rainbow.
        /// </summary>
        public void IlluminationMonitor_StyleRainbow()
        {
            int num = 1;
            while (MainData.GetRegKey("LED", "StyleRainbow") == "")
            {
                Thread.Sleep((int)num);
            }
            // Both calls are queued with BeginInvoke at the same priority, so the dispatcher runs
            // this "off" call before the "on" calls that follow. If item 0's type is also in
            // list_Rainbow, it ends up on.
            SetDevicePathRainbow(0, false);
            foreach (var item in list_Rainbow)
            {
                SetDevicePathRainbow(item, true);
            }
        }
            /// <summary>
            /// Repeats for as long as list_Breathing has entries. Each pass reads the
            /// StyleBreathing value and paints one item from it.
            /// </summary>
            public void IlluminationMonitor_StyleBreathing()
            {
                int num = 1;
                // The list count is the only exit condition; emptying list_Breathing from
                // elsewhere ends the loop on its next check.
                while (list_Breathing.Count > 0)
                {
                    string sLEDData = MainData.GetRegKey("LED", "StyleBreathing");
                    // When the value is empty, no sleep is taken and the loop reads again at once.
                    if (sLEDData != "")
                    {
                    // The expected form is "index,r,g,b". For example, "2,255,128,0" paints
                    // List_PartItem[2] opaque orange.
                    string[] reg1 = sLEDData.Split(new char[] { ',' });
                    // Fewer than four fields, or a non-number, or a colour above 255 makes Convert
                    // throw here. Nothing in this method catches it, so the exception leaves the
                    // loop. An index that is out of range only fails later, inside the dispatcher
                    // delegate, where it is dropped.
                    this.SetDevicePathLED(Convert.ToInt32(reg1[0]), Convert.ToByte(reg1[1]), Convert.ToByte(reg1[2]), Convert.ToByte(reg1[3]));
                    // About 1 ms pause between paints; colour changes faster than this are not
                    // shown.
                    Thread.Sleep((int)num);

                }

            }
        }

            /// <summary>
            /// Same loop and "index,r,g,b" parsing as the breathing style, reading StyleFlashing
            /// while list_Flashing has entries.
            /// </summary>
            public void IlluminationMonitor_StyleFlashing()
            {

                int num = 1;
                // Ends only when list_Flashing becomes empty.
                while (list_Flashing.Count > 0)
                {
                    string sLEDData = MainData.GetRegKey("LED", "StyleFlashing");
                    if (sLEDData != "")
                    {
                        string[] reg1 = sLEDData.Split(new char[] { ',' });
                        this.SetDevicePathLED(Convert.ToInt32(reg1[0]), Convert.ToByte(reg1[1]), Convert.ToByte(reg1[2]), Convert.ToByte(reg1[3]));
                        Thread.Sleep((int)num);
                    }

                }

            }


            /// <summary>
            /// Same loop, reading StyleMarquee while list_Marquee has entries. Each read paints one
            /// item, so a marquee is seen only as values change between reads.
            /// </summary>
            public void IlluminationMonitor_StyleMarquee()
            {

                int num = 1;
                while (list_Marquee.Count > 0)
                {
                    string sLEDData = MainData.GetRegKey("LED", "StyleMarquee");
                    if (sLEDData != "")
                    {
                        string[] reg1 = sLEDData.Split(new char[] { ',' });
                        this.SetDevicePathLED(Convert.ToInt32(reg1[0]), Convert.ToByte(reg1[1]), Convert.ToByte(reg1[2]), Convert.ToByte(reg1[3]));

                        Thread.Sleep((int)num);

                    }

                }

            }



            /// <summary>
            /// Same loop, reading StyleColorShift while list_ColorShift has entries.
            /// </summary>
            public void IlluminationMonitor_StyleColorShift()
            {

                int num = 1;
                while (list_ColorShift.Count > 0)
                {
                    string sLEDData = MainData.GetRegKey("LED", "StyleColorShift");
                    if (sLEDData != "")
                    {
                        string[] reg1 = sLEDData.Split(new char[] { ',' });
                        this.SetDevicePathLED(Convert.ToInt32(reg1[0]), Convert.ToByte(reg1[1]), Convert.ToByte(reg1[2]), Convert.ToByte(reg1[3]));
                        Thread.Sleep((int)num);
                    }

                }

            }

            /// <summary>
            /// Same loop, reading StyleLapped while list_Lapped has entries.
            /// </summary>
            public void IlluminationMonitor_StyleLapped()
            {

                int num = 1;
                while (list_Lapped.Count > 0)
                {
                    string sLEDData = MainData.GetRegKey("LED", "StyleLapped");
                    if (sLEDData != "")
                    {
                        string[] reg1 = sLEDData.Split(new char[] { ',' });
                        this.SetDevicePathLED(Convert.ToInt32(reg1[0]), Convert.ToByte(reg1[1]), Convert.ToByte(reg1[2]), Convert.ToByte(reg1[3]));
                        Thread.Sleep((int)num);
                    }

                }

            }




            /// <summary>
            /// Same loop, reading StyleSequence while list_Sequence has entries.
            /// </summary>
            public void IlluminationMonitor_StyleSequence()
            {

                int num = 1;
                while (list_Sequence.Count > 0)
                {
                    string sLEDData = MainData.GetRegKey("LED", "StyleSequence");
                    if (sLEDData != "")
                    {
                        string[] reg1 = sLEDData.Split(new char[] { ',' });
                        this.SetDevicePathLED(Convert.ToInt32(reg1[0]), Convert.ToByte(reg1[1]), Convert.ToByte(reg1[2]), Convert.ToByte(reg1[3]));
                        Thread.Sleep((int)num);
                    }


                }

            }




            /// <summary>
            /// Same loop, reading StyleMusic while list_Music has entries.
            /// </summary>
            public void IlluminationMonitor_StyleMusic()
            {

                int num = 1;
                while (list_Music.Count > 0)
                {
                    string sLEDData = MainData.GetRegKey("LED", "StyleMusic");
                    if (sLEDData != "")
                    {
                        string[] reg1 = sLEDData.Split(new char[] { ',' });
                        this.SetDevicePathLED(Convert.ToInt32(reg1[0]), Convert.ToByte(reg1[1]), Convert.ToByte(reg1[2]), Convert.ToByte(reg1[3]));
                        Thread.Sleep((int)num);
                    }


                }



            }




            /// <summary>
            /// Same loop, reading StyleCPUTemp while list_CPUTemp has entries. The colour comes
            /// already computed in the value; no temperature is read here.
            /// </summary>
            public void IlluminationMonitor_StyleCPUTemp()
            {
                int num = 1;

                while (list_CPUTemp.Count > 0)
                {
                    string sLEDData = MainData.GetRegKey("LED", "StyleCPUTemp");
                    if (sLEDData != "")
                    {
                        string[] reg1 = sLEDData.Split(new char[] { ',' });
                        this.SetDevicePathLED(Convert.ToInt32(reg1[0]), Convert.ToByte(reg1[1]), Convert.ToByte(reg1[2]), Convert.ToByte(reg1[3]));
                        Thread.Sleep((int)num);
                    }


                }




            }

            /// <summary>
            /// Builds a sync button for every slot that has a name, then gives every slot after
            /// index an empty name. The button array itself keeps its length.
            /// </summary>
            public void InitialFunctionStackBtnArray(int index)
            {
                String DeviceName = "";


                // The loop runs over StackButtonArray.Length and also indexes StackButtonNameArray
                // and StringStyleArray, so both must have at least that many entries.
                for (int i = 0; i < StackButtonArray.Length; i++)
                {
                    // Slots with an empty name get no new button and keep whatever
                    // StackButtonArray already holds.
                    if (StackButtonNameArray[i] != "")
                    {
                        // The name must contain at least two '|'. For "DevA|3|2", the first '|' is
                        // at 4, so DeviceName is "3|2".
                        DeviceName = StackButtonNameArray[i].Substring(StackButtonNameArray[i].IndexOf("|") + 1);
                        // Every new button gets the same click handlers; since each button is new,
                        // a handler is not added twice to one button.
                        StackButtonArray[i] = new UserControl_SyncBTN(StringStyleArray[i], StackButtonNameArray[i]);
                        StackButtonArray[i].Width = 144;
                        StackButtonArray[i].stack_button.Click += new RoutedEventHandler(stack_button_Click);
                        StackButtonArray[i].stack_button.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(stack_button_PreviewMouseLeftButtonDown);
                        // The element Name is the style plus the field before the next '|'. With
                        // style "Sync" and DeviceName "3|2", it is "Sync3". Without that second
                        // '|', Substring(0, -1) throws. WPF also rejects a Name that is not a
                        // valid identifier.
                        StackButtonArray[i].Name = StringStyleArray[i] + DeviceName.Substring(0, DeviceName.IndexOf("|"));
                    }
                    // Slots after index keep the button just built but lose their name, so later
                    // inserts treat them as free.
                    if (i > index)
                    {
                        if (i >= StackButtonNameArray.Count)
                            StackButtonNameArray.Add("");
                        else
                            StackButtonNameArray[i] = "";
                    }
                }
            }



            /// <summary>
            /// Edits the sync-button slots. EditType 0 inserts into the first free slot, 1 deletes
            /// by name, and any other value does nothing. All three collections keep their length.
            /// </summary>
            public void ModifyButtonArray(int EditType, string btnName, string btnStyle)
            {
                switch (EditType)
                {

                    // Insert uses the first slot whose name is empty. If no slot is empty, nothing
                    // changes.
                    case 0://Insert.
                    string DeviceName = "";

                    for (int i = 0; i < StackButtonArray.Length; i++)
                    {
                        if (StackButtonNameArray[i] == "")
                        {
                            // The name is stored before the button is built, because the button
                            // and its Name are derived from it, using the same two-'|' rule as
                            // InitialFunctionStackBtnArray.
                            StackButtonNameArray[i] = btnName;
                            StringStyleArray[i] = btnStyle;
                            DeviceName = StackButtonNameArray[i].Substring(StackButtonNameArray[i].IndexOf("|") + 1);
                            StackButtonArray[i] = new UserControl_SyncBTN(StringStyleArray[i], StackButtonNameArray[i]);
                            StackButtonArray[i].Width = 144;
                            StackButtonArray[i].stack_button.Click += new RoutedEventHandler(stack_button_Click);
                            StackButtonArray[i].stack_button.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(stack_button_PreviewMouseLeftButtonDown);
                            StackButtonArray[i].Name = StringStyleArray[i] + DeviceName.Substring(0, DeviceName.IndexOf("|"));
                            // Stops after one insert so the same button is not copied into every
                            // empty slot.
                            break;
                        }
                    }
                        break;

                    // Delete finds the first slot whose name matches exactly and moves every later
                    // used slot one place left.
                    case 1://Delete.

                    for (int i = 0; i < StackButtonArray.Length; i++)
                    {
                        if (StackButtonNameArray[i] == btnName)
                        {
                            // j walks from the removed slot toward the end. Each step either
                            // copies slot j+1 into j, or ends the shift at the first empty
                            // successor or at the last slot.
                            for (int j = i; j < StackButtonArray.Length; j++)
                            {

                                if (j < StackButtonArray.Length - 1)
                                {
                                    // A used successor is copied down. For example, with names [A,
                                    // B, ""], deleting A copies B's name, style and button into
                                    // slot 0.
                                    if (StackButtonNameArray[j + 1] != "")
                                    {
                                        StackButtonNameArray[j] = StackButtonNameArray[j + 1];
                                        StringStyleArray[j] = StringStyleArray[j + 1];
                                        StackButtonArray[j] = StackButtonArray[j + 1];
                                        // After the move, ModifyTag runs on the button, and the
                                        // slot name is rebuilt from its sMainDevice, iStartIndex
                                        // and iCount. The stored name is therefore
                                        // "device|start|count" taken from the button, not the
                                        // moved string.
                                        StackButtonArray[j].ModifyTag();
                                        StackButtonNameArray[j] = StackButtonArray[j].sMainDevice + "|" + StackButtonArray[j].iStartIndex.ToString() + "|" + StackButtonArray[j].iCount.ToString();
                                        
                                    }
                                    else if(StackButtonNameArray[j + 1]=="")
                                    {
                                        // The next slot is empty, so slot j is the last used one.
                                        // Its name and style are cleared and its button entry is
                                        // removed.
                                        StackButtonNameArray[j] = "";
                                        StringStyleArray[j]="";
                                        // The array is rebuilt as a list: remove entry j, then
                                        // append null. This keeps the length fixed. In the [A, B,
                                        // ""] example, buttons [B, B, X] become [B, X, null].
                                        List<UserControl_SyncBTN> tmplist = new List<UserControl_SyncBTN>(StackButtonArray);
                                        tmplist.RemoveAt(j);
                                        tmplist.Add(null);
                                        StackButtonArray = tmplist.ToArray();
                                    break;
                                    }
                                }
                                else if (j == StackButtonArray.Length - 1)
                                {
                                    // When the shift reaches the last slot, that slot is cleared
                                    // and dropped in the same way, with a null appended at the
                                    // end.
                                    StackButtonNameArray[j] = "";
                                    StringStyleArray[j] = "";
                                    List<UserControl_SyncBTN> tmplist = new List<UserControl_SyncBTN>(StackButtonArray);
                                    tmplist.RemoveAt(j);
                                    tmplist.Add(null);
                                    StackButtonArray = tmplist.ToArray();
                                    break;

                                }
                            }
                            // Only the first slot with a matching name is removed; a duplicate
                            // name later in the list stays.
                            break;
                        }
                    }
                        break;

                }


            }



            /// <summary>
            /// Rebuilds the visible sync bar from NewButtonArray and sets the visibility of check
            /// marks, AllSync and the scroll arrows from iShow.
            /// </summary>
            public void ChangeZone(int iShow, UserControl_SyncBTN[] NewButtonArray)
            {
                // The panel is emptied first, so buttons missing from NewButtonArray disappear
                // instead of staying from an earlier call.
                SYNCZone.Children.Clear();
                // The bound is StackButtonArray.Length, so NewButtonArray must be at least that
                // long. Extra entries beyond it are ignored.
                for (int i = 0; i < StackButtonArray.Length; i++)
                {
                    // Null entries and buttons with an empty ButtonStyle are skipped. The others
                    // are added in array order, so slot order becomes left-to-right order.
                    if ((NewButtonArray[i] != null) && (NewButtonArray[i].ButtonStyle != ""))
                    {
                        // Every shown button gets a fixed 144 by 141 size and is aligned to the
                        // bottom of the bar.
                        NewButtonArray[i].Height = 141;
                        NewButtonArray[i].Width = 144;
                        NewButtonArray[i].VerticalAlignment = VerticalAlignment.Bottom;
                        SYNCZone.Children.Add(NewButtonArray[i]);

                    }
                }
            for (int i = 0; i < StackButtonArray.Length; i++)
            {
                if ((NewButtonArray[i] != null) && (NewButtonArray[i].ButtonStyle != ""))
                {
                    // A second pass over the same filter sets each shown button's SyncCheck. It is
                    // hidden only when iShow is exactly 1.
                    NewButtonArray[i].SyncCheck.Visibility = (iShow == 1) ? Visibility.Hidden : Visibility.Visible;
                }
            }

            // AllSync follows the same rule: hidden for iShow 1, visible for any other value,
            // including 0.
            AllSync.Visibility = (iShow == 1)? Visibility.Hidden:Visibility.Visible;
            
            // The scroll arrows appear only above 11. For example, 12 shows both and 11 hides
            // both.
            if (iShow > 11) {
                Button_SyncLeft.Visibility = Visibility.Visible;
                Button_SyncRight.Visibility = Visibility.Visible;
            }
            else {
                Button_SyncLeft.Visibility = Visibility.Hidden;
                Button_SyncRight.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Scrolls the sync bar one line to the left.
        /// </summary>
        private void Button_SyncLeft_Click(object sender, RoutedEventArgs e)
        {
            ScrollViewer_Sync.LineLeft();
        }

        /// <summary>
        /// Scrolls the sync bar one line to the right.
        /// </summary>
        private void Button_SyncRight_Click(object sender, RoutedEventArgs e)
        {
            ScrollViewer_Sync.LineRight();
        }
        private void stack_button_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Handles a click on any sync button. It loads the profile named by the button's Tag,
        /// updates the sync state, then selects the saved profile radio button for the first part
        /// in tempList.
        /// </summary>
        private void stack_button_Click(object sender, RoutedEventArgs e)
        {
            // bApplyClick is cleared, and IsStackBtn is true only while LoadProfile and
            // SetSyncState run.
            bApplyClick = false;
            IsStackBtn = true;
                // SetAnimationOff runs only when tempList has items; with none, the running
                // preview is left as it is.
                if (tempList.Count > 0)
                {
                    SetAnimationOff();
                }
            // The sender is the button's ToggleButton, which is also remembered as CurrentTbtn.
            ToggleButton tbtn = sender as ToggleButton;
            CurrentTbtn = tbtn;
            // The Tag string is split on '|' and the parts go to LoadProfile as an array. For
            // example, "Dev|3|2" becomes ["Dev", "3", "2"].
            Multimedia.LoadProfile(tbtn.Tag.ToString().Split(new char[] { '|' }));
            SetSyncState(tbtn);
            IsStackBtn = false;

            // Profile 1 is the starting value for the lookup below.
            CurrentProfileIndex = 1;
            // Saved profile numbers are read from DeviceIndex.cfg, section CurrentProfileIndex,
            // with "1" as the default when the key is absent.
            Class_INI TKINI = new Class_INI("DeviceIndex.cfg");
            string myprofile = "";
            // With an empty tempList no stored value is read, and the profile falls back to 1.
            if (tempList.Count > 0 && tempList[0].ItemType == "S01")
            {
                // When the first item's type is S01, the key is "SLI" rather than its MainDevice.
                myprofile = TKINI.IniReadValue("CurrentProfileIndex", "SLI", "1");
            }
            else if (tempList.Count > 0)
            {
                // Otherwise the key is the MainDevice of the first item in tempList.
                myprofile = TKINI.IniReadValue("CurrentProfileIndex", tempList[0].MainDevice, "1");
            }

            try
            {
                // A stored "2" gives 2. Text that is not a number falls back to 1 in the catch.
                CurrentProfileIndex = Convert.ToInt32(myprofile);
            }
            catch
            {
                CurrentProfileIndex = 1;
            }


            switch (CurrentProfileIndex)
            {
                // Each case clears the radio button before checking it. Setting IsChecked to a
                // value it already has raises no Checked event, so this forces the event even when
                // that profile was already selected.
                case 1:
                    RadioButton_Profile1.IsChecked = false;
                    RadioButton_Profile1.IsChecked = true;
                    break;
                case 2:
                    RadioButton_Profile2.IsChecked = false;
                    RadioButton_Profile2.IsChecked = true;
                    break;
                case 3:
                    RadioButton_Profile3.IsChecked = false;
                    RadioButton_Profile3.IsChecked = true;
                    break;
                // Numbers other than 1, 2 or 3 are kept in CurrentProfileIndex but leave all three
                // radio buttons as they were.
                default:
                    break;
            }

        }


    }
}
