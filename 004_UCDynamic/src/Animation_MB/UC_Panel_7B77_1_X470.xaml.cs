/*
 * Drives a WPF panel of lighting zones: eleven radio buttons pick zones, twelve rectangles show
 * hover and selection, and twelve painted paths preview a lighting effect. Mouse and check events
 * on a button store that button's index in MainData and then call the callback the owner assigned.
 * SetMouseEnterStyle, SetMouseLeaveStyle and SetCheckedStyle read the same MainData indices, so
 * they act on whichever button raised the latest event. SetStyleEffect maps a style index through
 * ItemStylesName either to storyboards kept in Array_Storyboard or to a Style applied to the
 * paths. The Animations flag records whether a whole-panel effect holds the paths, so the next
 * call can reset them first.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7B77_1_X470.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7B77_1_X470 : UserControl
    {
        #region 

        /// <summary>
        /// True while a whole-panel effect holds the paths. It is set by any Animations style other
        /// than Lighting, and by CPUTemp or Music. The Lighting and static branches of
        /// SetStyleEffect see it, reset every path to red with the Animation_NoAnimation style, and
        /// clear it. While it is true, every SetStyleEffect call stops all storyboards rather than
        /// one area's.
        /// </summary>
        bool Animations = false;
        /// <summary>
        /// Style last looked up by name in the static branch of SetStyleEffect. It is null when the
        /// key is missing or the resource is not a Style; the paths then get their new fill but no
        /// new style.
        /// </summary>
        Style StyleResource = null;
        /// <summary>
        /// One slot for each area, 0 to 10. Lighting stores the storyboard keyed by style name,
        /// underscore and area in the matching slot, so slot 4 holds Animations_Lighting_4. The
        /// other Animations styles put their single storyboard in slot 0. Null slots are skipped
        /// when stopping.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[11];
        /// <summary>
        /// Highlight rectangles Rect1 to Rect12, indexed like listRadio, so rectangle i shows hover
        /// and selection for button i.
        /// </summary>
        List<Rectangle> listRest = new List<Rectangle>();
        /// <summary>
        /// Zone buttons. Each button's position in this list becomes its Tag, which the event
        /// handlers turn back into the index stored in MainData.
        /// </summary>
        List<RadioButton> listRadio = new List<RadioButton>();

        /// <summary>
        /// Pause in milliseconds on the calling thread. It is taken at the start of the Animations
        /// branch, and between setting a path's Tag to Stop and applying its new fill or Style.
        /// </summary>
        int SleepTime = 10;
        /// <summary>
        /// 效果个数与数组要相等
        /// </summary>
        private string[] ItemStylesName = new string[]
        {"Animation_Off",
            "Animations_Rainbow",
            "Animations_Marquee",
            "Animations_Meteor",
            "Animations_Stack",
            "Animation_Breathing",
            "Animation_Flashing",
            "Animation_Doubleflashing",
            "Animation_NoAnimation",
            "Animations_Lighting",
            "Animation_CPUTemp",
            "Animation_Random",
            "Animation_MusicPOP",
            "Animation_MusicPOP",
            "Animation_Music",
            "Animation_MusicPOP",
            "Animation_Music",
            "Animations_Rainbow"
        };
        #endregion

        #region 初始化/Callback    

        /// <summary>
        /// Builds the lists after InitializeComponent, so the named elements already exist. The
        /// three callbacks are not set here; the owner must assign them before the user can hover
        /// or click, because the handlers call them directly.
        /// </summary>
        public UC_Panel_7B77_1_X470()
        {
            InitializeComponent();

            #region 初始化
            //存放白色的
            listRest.Add(Rect1);
            listRest.Add(Rect2);
            listRest.Add(Rect3);
            listRest.Add(Rect4);
            listRest.Add(Rect5);
            listRest.Add(Rect6);
            listRest.Add(Rect7);
            listRest.Add(Rect8);
            listRest.Add(Rect9);
            listRest.Add(Rect10);
            listRest.Add(Rect11);
            listRest.Add(Rect12);

            //存放RadioButton对象
            listRadio.Add(IOCover1);
            listRadio.Add(IOCover2);
            listRadio.Add(MysticLight1);
            listRadio.Add(MysticLight2);
            listRadio.Add(UC_Mystic_Light);
            listRadio.Add(MysticLight4);
            listRadio.Add(MysticLight5);
            listRadio.Add(MysticLight6);
            listRadio.Add(MysticLight7);
            listRadio.Add(MysticLight8);
            listRadio.Add(Extend);

            // Tags run from "0" for IOCover1 to "10" for Extend. The same index addresses
            // listRest, so Extend at index 10 pairs with Rect11.
            for (int i = 0; i < listRadio.Count; i++)
            {
                listRadio[i].Tag = i.ToString();

                // All buttons share the same three handlers, which tell buttons apart only through
                // the Tag set above.
                listRadio[i].MouseEnter += UC_Panel_7B77_1_X470_MouseEnter;
                listRadio[i].MouseLeave += UC_Panel_7B77_1_X470_MouseLeave;
                listRadio[i].Checked += UC_Panel_7B77_1_X470_Checked;
            }
            #endregion
        }

        /// <summary>
        /// Publishes the checked button's index through MainData and then calls CheckedCallback;
        /// the object the callback returns is ignored.
        /// </summary>
        private void UC_Panel_7B77_1_X470_Checked(object sender, RoutedEventArgs e)
        {
            // Convert.ToInt32 parses the Tag string; MysticLight2 has Tag "3", so this stores 3.
            MainData.iCheckedCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);

            this.CheckedCallback();
        }

        /// <summary>
        /// Same pattern as the Checked handler, but it writes iLeaveCallBackIndex and calls
        /// MouseLeaveCallback.
        /// </summary>
        private void UC_Panel_7B77_1_X470_MouseLeave(object sender, MouseEventArgs e)
        {
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);

            this.MouseLeaveCallback();
        }

        /// <summary>
        /// Same pattern, writing iEnterCallBackIndex before calling MouseEnterCallback.
        /// </summary>
        private void UC_Panel_7B77_1_X470_MouseEnter(object sender, MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);

            this.MouseEnterCallback();
        }

        #endregion

        #region UI显示效果        

        /// <summary>
        /// 设置鼠标进入事件UI效果
        /// </summary>
        public void SetMouseEnterStyle()
        {
            //扩展卡区域不能超过加入集合
            if (MainData.iEnterCallBackIndex > 6)
                return;

            // Only indices 0 to 6 reach this line. Hovering MysticLight2, index 3, sets Rect4 to
            // opacity 0.2. Hover uses 0.2, a checked button at rest 0.1 and an unchecked one 0, so
            // the three states stay distinct.
            listRest[MainData.iEnterCallBackIndex].Opacity = 0.2 ;
            if (MainData.iEnterCallBackIndex == 10)
            {
                listRest[11].Opacity = 0.2;
            }
            if (MainData.iEnterCallBackIndex == 11)
            {
                listRest[10].Opacity = 0.2;
            }
        }

        /// <summary>
        /// 设置鼠标离开事件UI效果
        /// </summary>
        public void SetMouseLeaveStyle()
        {
            //扩展卡区域不能超过加入集合
            if (MainData.iLeaveCallBackIndex > 6)
                return;

            // Leaving a button restores its rectangle's resting look: 0.1 if the button is still
            // checked, 0 otherwise. A selected zone therefore stays marked after the pointer moves
            // away.
            if (listRadio[MainData.iLeaveCallBackIndex].IsChecked.Value)
            {
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
                if (MainData.iLeaveCallBackIndex == 10)
                {
                    listRest[11].Opacity = 0.1;
                }
                if (MainData.iLeaveCallBackIndex == 11)
                {
                    listRest[10].Opacity = 0.1;
                }
            }
            else
            {
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0;
                if (MainData.iLeaveCallBackIndex == 10)
                {
                    listRest[11].Opacity = 0;
                }
                if (MainData.iLeaveCallBackIndex == 11)
                {
                    listRest[10].Opacity = 0;
                }
            }
        }

        /// <summary>
        /// 设置单击事件UI效果
        /// </summary>
        public void SetCheckedStyle()
        {
            //扩展卡区域不能超过加入集合
            if (MainData.iCheckedCallBackIndex > 6)
                return;

            // If the button was not already checked, this assignment raises its Checked event,
            // which runs the Checked handler and CheckedCallback again.
            listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;

            // Every rectangle is cleared, the chosen one included, so selecting leaves no
            // highlight until the next mouse leave on a checked button sets 0.1.
            foreach (var item in listRest)
            {
                item.Opacity = 0;
            }
        }

        #endregion

        #region Callback方法

        /// <summary>
        /// Called after MainData.iEnterCallBackIndex has been written; its return value is
        /// discarded.
        /// </summary>
        public Func<object> MouseEnterCallback { get; set; }

        /// <summary>
        /// Called after MainData.iLeaveCallBackIndex has been written; its return value is
        /// discarded.
        /// </summary>
        public Func<object> MouseLeaveCallback { get; set; }

        /// <summary>
        /// Called after MainData.iCheckedCallBackIndex has been written; its return value is
        /// discarded.
        /// </summary>
        public Func<object> CheckedCallback { get; set; }        

        /// <summary>
        /// 清除所有效果
        /// </summary>
        public void ClearAllRect()
        {
            // Unlike SetCheckedStyle, this also unchecks every button. Unchecking raises Unchecked
            // rather than Checked, and no handler is attached to Unchecked, so no callback runs.
            foreach (var item in listRest)
            {
                item.Opacity = 0;
            }

            foreach (var item in listRadio)
            {
                item.IsChecked = false;
            }
        }

        #endregion

        #region 设置效果

        /// <summary>
        /// 设置效果
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            //此屏蔽针对RGB IO
            if (In_Area > 10)
                return;

            // A Lighting or style call for one area, while no whole-panel effect runs, stops only
            // that area's storyboard, so the other areas keep their Lighting. Any other call stops
            // every storyboard, so a new effect never overlaps the previous one.
            bool oneAreaOnly = !In_AllArea && !Animations && (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting")
                || ItemStylesName[In_StyleIndex].IndexOf("Animations") != 0 && !ItemStylesName[In_StyleIndex].Equals("Animation_CPUTemp") && !ItemStylesName[In_StyleIndex].Equals("Animation_Music"));
            // Calls with In_Area above 10 have already returned. Lighting for area 4 alone, with
            // Animations false, stops only Array_Storyboard[4]. Marquee, or any call with
            // In_AllArea true, stops all eleven slots. A one-area call with In_Area of -1 stops
            // nothing.
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if (Array_Storyboard[i] != null && (!oneAreaOnly || i == In_Area))
                {
                    Array_Storyboard[i].Stop();
                }
            }

            //为了可以色
            byte strokeOpacity = 0xff;
            // Pure black, bytes 0, 0, 0, gets alpha 0 and so is drawn fully transparent. Any other
            // colour is opaque with alpha 255, so 255, 128, 0 gives opaque orange. Only the first
            // three bytes of In_ColorValue are read, so the array needs at least three.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                strokeOpacity = 0;
            }

            // IndexOf equal to 0 means the name starts with Animations: indexes 1, 2, 3, 4, 9 and
            // 17. Names beginning Animation_ differ at the underscore, fail the test, and go to
            // the static branch. In_StyleIndex must lie in 0 to 17, or the array lookup throws
            // IndexOutOfRangeException.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                // Blocks the calling thread for SleepTime, 10 ms, before any colour or storyboard
                // change in this branch.
                System.Threading.Thread.Sleep(SleepTime);

                #region 立刻生效全部颜色 3种run1 关灯 和 会和变化无关 prettyImportant
                // Marquee, Meteor and Stack paint the chosen colour on all twelve paths at once;
                // Rainbow and Lighting skip this fill.
                if (!ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow")
                        && !ItemStylesName[In_StyleIndex].Equals("Animations_Lighting")
                        && !ItemStylesName[In_StyleIndex].Equals("Animations_CPUTemp"))
                {
                    // 设置属性到控件
                    Path1.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path7.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path8.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    path9.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    path10.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_extend1.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_extend2.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }
                #endregion

                #region 直接转为 几个动态 Lighting | Rainbow | Marquee | Meteor | Stack| Breathing | Flashing | Doubleflashing
                // Lighting is the only storyboard style that can target a single area; every other
                // Animations style below is whole-panel and ignores In_Area.
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting"))
                {
                    // Entering Lighting after a whole-panel effect: every path is reset before any
                    // per-area storyboard starts.
                    if (Animations)
                    {
                        // Tags go to Stop first, then fills and styles change, then Tags go to
                        // Start. The static branch follows the same order wherever it swaps
                        // styles.
                        Path1.Tag = "Stop";
                        Path2.Tag = "Stop";
                        Path3.Tag = "Stop";
                        Path4.Tag = "Stop";
                        Path5.Tag = "Stop";
                        Path6.Tag = "Stop";
                        Path7.Tag = "Stop";
                        Path8.Tag = "Stop";
                        path9.Tag = "Stop";
                        path10.Tag = "Stop";
                        Path_extend1.Tag = "Stop";
                        Path_extend2.Tag = "Stop";

                        // Opaque red is the common reset colour for all twelve paths.
                        Path1.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                        Path2.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                        Path3.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                        Path4.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                        Path5.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                        Path6.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                        Path7.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                        Path8.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                        path9.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                        path10.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                        Path_extend1.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                        Path_extend2.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));

                        // Each path looks the resource up again; a missing key gives null, which
                        // clears the path's Style.
                        Path1.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path3.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path4.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path5.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path6.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path7.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path8.Style = TryFindResource("Animation_NoAnimation") as Style;
                        path9.Style = TryFindResource("Animation_NoAnimation") as Style;
                        path10.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_extend1.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_extend2.Style = TryFindResource("Animation_NoAnimation") as Style;

                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                        Path5.Tag = "Start";
                        Path6.Tag = "Start";
                        Path7.Tag = "Start";
                        Path8.Tag = "Start";
                        path9.Tag = "Start";
                        path10.Tag = "Start";
                        Path_extend1.Tag = "Start";
                        Path_extend2.Tag = "Start";

                        // Clearing the flag means the reset runs once, on the first Lighting or
                        // static call after a whole-panel effect.
                        Animations = false;
                    }

                    if (In_AllArea)
                    {
                        // Each slot i loads the storyboard keyed Animations_Lighting_i and starts
                        // it; slot 10 uses Animations_Lighting_10. A missing key leaves the slot
                        // null, and the stop loop skips null slots.
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i) as Storyboard;
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Begin();
                            }
                        }
                    }
                    else
                    {
                        // Areas count down from path10: area 0 is path10, area 1 path9, area 2
                        // Path8, and so on to area 9, which is Path1. Area 10 covers both
                        // extension paths. Only the chosen path's Tag goes to Stop.
                        switch (In_Area)
                        {
                            case 0:
                                path10.Tag = "Stop";
                                break;

                            case 1:
                                path9.Tag = "Stop";
                                break;

                            case 2:
                                Path8.Tag = "Stop";
                                break;

                            case 3:
                                Path7.Tag = "Stop";
                                break;

                            case 4:
                                Path6.Tag = "Stop";
                                break;

                            case 5:
                                Path5.Tag = "Stop";
                                break;

                            case 6:
                                Path4.Tag = "Stop";
                                break;

                            case 7:
                                Path3.Tag = "Stop";
                                break;

                            case 8:
                                Path2.Tag = "Stop";
                                break;

                            case 9:
                                Path1.Tag = "Stop";
                                break;

                            case 10:
                                Path_extend1.Tag = "Stop";
                                Path_extend2.Tag = "Stop";
                                break;
                        }
                        // Loads and starts only this area's storyboard, for example
                        // Animations_Lighting_2 for area 2. Other areas keep running only if the
                        // stop loop spared them, which needs Animations to have been false on
                        // entry.
                        Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area) as Storyboard;
                        if (Array_Storyboard[In_Area] != null)
                        {
                            Array_Storyboard[In_Area].Begin();
                        }
                    }
                }
                #endregion

                #region NotPretty
                else
                {
                    // In_Area is ignored here, and the flag marks the panel as held by this effect
                    // until a Lighting or static call resets it.
                    Animations = true;

                    // The key is the plain style name, for example Animations_Meteor, and the
                    // storyboard goes in slot 0 whatever area was asked for.
                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                }
                #endregion
            }
            #region 静态Off | CpuTemp | Music
            else
            {
                //Get Style
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                // Same reset as in the Lighting branch, run only when a whole-panel effect was
                // active.
                if (Animations)
                {
                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    Path5.Tag = "Stop";
                    Path6.Tag = "Stop";
                    Path7.Tag = "Stop";
                    Path8.Tag = "Stop";
                    path9.Tag = "Stop";
                    path10.Tag = "Stop";
                    Path_extend1.Tag = "Stop";
                    Path_extend2.Tag = "Stop";

                    Path1.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                    Path7.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                    Path8.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                    path9.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                    path10.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                    Path_extend1.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));
                    Path_extend2.Fill = new SolidColorBrush(Color.FromArgb(0xff, 255, 0, 0));

                    Path1.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path3.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path4.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path5.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path6.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path7.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path8.Style = TryFindResource("Animation_NoAnimation") as Style;
                    path9.Style = TryFindResource("Animation_NoAnimation") as Style;
                    path10.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_extend1.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_extend2.Style = TryFindResource("Animation_NoAnimation") as Style;

                    Path1.Tag = "Start";
                    Path2.Tag = "Start";
                    Path3.Tag = "Start";
                    Path4.Tag = "Start";
                    Path5.Tag = "Start";
                    Path6.Tag = "Start";
                    Path7.Tag = "Start";
                    Path8.Tag = "Start";
                    path9.Tag = "Start";
                    path10.Tag = "Start";
                    Path_extend1.Tag = "Start";
                    Path_extend2.Tag = "Start";

                    Animations = false;
                }

                // CPU temperature and Music are forced onto the whole panel and count as a
                // whole-panel effect, so the next Lighting or static call resets the paths. The
                // MusicPOP entries, indexes 12, 13 and 15, are not tested here and follow
                // In_AllArea like the other static styles.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_CPUTemp")
                    || ItemStylesName[In_StyleIndex].Equals("Animation_Music"))
                {
                    Animations = true;
                    In_AllArea = true;
                }

                // Otherwise only a non-negative In_Area is painted; an In_Area of -1 leaves the
                // paths as they were after the stop loop.
                if (In_AllArea == true)
                {
                    //reset before changefirst		静态也要重置 否则 修改快的时候会出现【Animation_Off快速下 好像ON过一样闪一下的感觉】
                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    Path5.Tag = "Stop";
                    Path6.Tag = "Stop";
                    Path7.Tag = "Stop";
                    Path8.Tag = "Stop";
                    path9.Tag = "Stop";
                    path10.Tag = "Stop";
                    Path_extend1.Tag = "Stop";
                    Path_extend2.Tag = "Stop";

                    // The pause falls between the Stop tags and the new fills and styles.
                    System.Threading.Thread.Sleep(SleepTime);
                    Path1.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path7.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path8.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    path9.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    path10.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_extend1.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_extend2.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                    // With no Style found, the new fills still show, but every Tag stays Stop.
                    if (StyleResource != null)
                    {
                        Path1.Style = StyleResource;
                        Path2.Style = StyleResource;
                        Path3.Style = StyleResource;
                        Path4.Style = StyleResource;
                        Path5.Style = StyleResource;
                        Path6.Style = StyleResource;
                        Path7.Style = StyleResource;
                        Path8.Style = StyleResource;
                        path9.Style = StyleResource;
                        path10.Style = StyleResource;
                        Path_extend1.Style = StyleResource;
                        Path_extend2.Style = StyleResource;

                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                        Path5.Tag = "Start";
                        Path6.Tag = "Start";
                        Path7.Tag = "Start";
                        Path8.Tag = "Start";
                        path9.Tag = "Start";
                        path10.Tag = "Start";
                        Path_extend1.Tag = "Start";
                        Path_extend2.Tag = "Start";
                    }
                }
                else if (In_Area > -1)
                {
                    // stop the area  animation difRepeatSame
                    if (Array_Storyboard[In_Area] != null)
                    {
                        Array_Storyboard[In_Area].Stop();
                    }

                    // Area 0 is path9, area 1 path10, area 2 Path8, and so on down to area 9,
                    // which is Path1; area 10 paints both extension paths. Each case sets the fill
                    // first. Only when a Style was found does it bracket the style change with
                    // Stop, a SleepTime pause and Start.
                    switch (In_Area)
                    {
                        // Area 0 with Animation_Breathing and colour 0, 255, 0 fills path9 opaque
                        // green, then applies that style if the resource exists.
                        case 0: // 灯带10
                            path9.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                path9.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                path9.Style = StyleResource;
                                path9.Tag = "Start";
                            }
                            break;
                        case 1: // 灯带10c
                            path10.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                path10.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                path10.Style = StyleResource;
                                path10.Tag = "Start";
                            }
                            break;

                        case 2: // 灯带10b
                            Path8.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path8.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path8.Style = StyleResource;
                                Path8.Tag = "Start";
                            }
                            break;

                        case 3: // 灯带9
                            Path7.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path7.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path7.Style = StyleResource;
                                Path7.Tag = "Start";
                            }
                            break;

                        case 4: // 灯带8
                            Path6.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path6.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path6.Style = StyleResource;
                                Path6.Tag = "Start";
                            }
                            break;

                        case 5: // 灯带7
                            Path5.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path5.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path5.Style = StyleResource;
                                Path5.Tag = "Start";
                            }
                            break;

                        case 6: // 灯带6
                            Path4.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path4.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path4.Style = StyleResource;
                                Path4.Tag = "Start";
                            }
                            break;

                        case 7: // 灯带5
                            Path3.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path3.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path3.Style = StyleResource;
                                Path3.Tag = "Start";
                            }
                            break;

                        case 8: // 灯带4
                            Path2.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path2.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path2.Style = StyleResource;
                                Path2.Tag = "Start";
                            }
                            break;

                        case 9: // 灯带3
                            Path1.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path1.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path1.Style = StyleResource;
                                Path1.Tag = "Start";
                            }
                            break;

                        // The only case that touches two paths: both get the same fill and style,
                        // and one pause covers both.
                        case 10: // 灯带10d + 10e
                            Path_extend1.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path_extend2.Fill = new SolidColorBrush(Color.FromArgb(strokeOpacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path_extend1.Tag = "Stop";
                                Path_extend2.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path_extend1.Style = StyleResource;
                                Path_extend2.Style = StyleResource;
                                Path_extend1.Tag = "Start";
                                Path_extend2.Tag = "Start";

                            }
                            break;
                    }
                }
            }
            #endregion
        }

        #endregion
    }
}
