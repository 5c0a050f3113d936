/*
 * Drives a panel control with six selectable regions, each a RadioButton paired with a highlight
 * Rectangle, and previews lighting styles on four paths. Radio mouse-enter, mouse-leave and
 * checked events only store the region index in MainData and invoke a callback that the host
 * assigns. SetMouseEnterStyle, SetMouseLeaveStyle and SetCheckedStyle read that same MainData
 * index, so each acts on the region most recently reported by an event. SetStyleEffect maps a
 * style index through ItemStylesName and then either starts Storyboard resources or applies a
 * Style and a fill color to Path1–Path4. The Animations flag and Array_Storyboard carry state
 * between calls, so a later call can stop and reset what an earlier one started.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Threading;
namespace UC_Dynamic
{
    namespace Animation_MB
    {
        public partial class UC_Panel_7C05_1_X299M : UserControl
        {
            /// <summary>
            /// True after a whole-panel animation or a music style has been applied; a later
            /// Animations_Lighting call or any static style then stops every storyboard and resets
            /// Path1–Path4 before applying the new one.
            /// </summary>
            bool Animations = false;
            /// <summary>
            /// Style most recently looked up by name in the static branch of SetStyleEffect; null
            /// when no resource of that name exists, in which case no style is applied.
            /// </summary>
            Style StyleResource;

            /// <summary>
            /// Backing field for MouseEnterCallback. It must be assigned before the pointer can
            /// reach a radio, because the handler invokes it without a null check and Invoke on a
            /// null delegate throws NullReferenceException.
            /// </summary>
            private Func<object> mouse_enter_Callback = null;
            private Func<object> mouse_leave_Callback = null;
            private Func<object> checked_Callback = null;

            /// <summary>
            /// One slot per area index 0–3. Slot 0 also holds the single storyboard used by the
            /// whole-panel dynamic animations, so starting one of those replaces whatever area 0
            /// was running.
            /// </summary>
            Storyboard[] Array_Storyboard = new Storyboard[4]; //JRGB2改成幾區就填幾

            /// <summary>
            /// Highlight rectangles in region order 0–5; the position in this list matches the
            /// position of the paired radio in listRadio, and both are indexed by the MainData
            /// indices.
            /// </summary>
            private List<Rectangle> listRest = new List<Rectangle>();
            private List<RadioButton> listRadio = new List<RadioButton>();

            //一律使用第一區的動畫時間
            private int SleepTime = 10;

            /// <summary>
            /// In_StyleIndex indexes this array, which holds 30 entries (indices 0–29). Several
            /// indices share a name (11, 12 and 14 are Animation_MusicPOP; 13 and 15 are
            /// Animation_Music; 1 and 29 are Animations_ColorRing), so they behave identically. A
            /// name beginning with "Animations" selects the storyboard path in SetStyleEffect;
            /// every other name, including "Animation_Off", is treated as a static Style.
            /// </summary>
            string[] ItemStylesName = { "Animation_Off", "Animations_ColorRing", "Animations_Meteor", "Animations_Stack",
                "Animation_Breathing","Animation_Flashing", "Animation_Doubleflashing", "Animation_NoAnimation","Animations_Lighting",
                "Animation_CPUTemp","Animation_Random"
                ,"Animation_MusicPOP","Animation_MusicPOP","Animation_Music","Animation_MusicPOP","Animation_Music",

                //第16~18
                "Animations_Planetary", "Animations_DoubleMeteor", "Animations_Energy",
                //第19~29
                "Animations_JCORSAIR_Blink","Animations_JCORSAIR_Clock","Animations_JCORSAIR_ColorPulse",
                "Animations_JCORSAIR_ColorShift","Animations_JCORSAIR_ColorWave","Animations_JCORSAIR_Marquee",
                "Animations_JCORSAIR_RainbowWave","Animations_JCORSAIR_Visor","Animations_RainbowFlashing",
                "Animations_RainbowDoubleflashing", "Animations_ColorRing"
            };
            /// <summary>
            /// Builds the two parallel region lists in the same order, so index i refers to the
            /// same region in both, and wires all six radios to the shared handlers.
            /// </summary>
            public UC_Panel_7C05_1_X299M()
            {
                this.InitializeComponent();
                listRest.Add(Rect1);
                listRest.Add(Rect2);
                listRest.Add(Rect3);
                listRest.Add(Rect4);
                listRest.Add(Rect5);
                listRest.Add(Rect6);
                listRadio.Add(PCH);
                listRadio.Add(MysticLight);
                listRadio.Add(JRGB1);
                listRadio.Add(JRGB2);
                //JRGB2改成幾區就填幾
                listRadio.Add(JRAINBOW1);
                listRadio.Add(JRAINBOW2);

                //直接將icon也設定參考radio存取index
                for (int i = 0; i < listRadio.Count; i++)
                {
                    // The Tag carries the list index as a string, and the mouse handlers parse it
                    // back with Convert.ToInt32, which is how they recover the region without a
                    // lookup.
                    listRadio[i].Tag = i.ToString();
                    listRadio[i].MouseEnter += UC_Panel_7C05_1_X299M_MouseEnter;
                    listRadio[i].MouseLeave += UC_Panel_7C05_1_X299M_MouseLeave;
                    listRadio[i].Checked += UC_Panel_7C05_1_X299M_Checked;
                }
            }
            /// <summary>
            /// Maps the radio's Name to the region index 0–5, matching its position in listRadio,
            /// and stores it before invoking the callback. A sender with any other name falls
            /// through without storing an index or calling back.
            /// </summary>
            private void UC_Panel_7C05_1_X299M_Checked(object sender, RoutedEventArgs e)
            {
                RadioButton currentRadio = sender as RadioButton;
                switch (currentRadio.Name)
                {
                    case "PCH":
                        MainData.iCheckedCallBackIndex = 0;
                        CheckedCallback.Invoke();
                        break;
                    case "MysticLight":
                        MainData.iCheckedCallBackIndex = 1;
                        CheckedCallback.Invoke();
                        break;
                    case "JRGB1":
                        MainData.iCheckedCallBackIndex = 2;
                        CheckedCallback.Invoke();
                        break;
                    case "JRGB2":
                        MainData.iCheckedCallBackIndex = 3;
                        CheckedCallback.Invoke();
                        break;
                    case "JRAINBOW1":
                        //JRGB2改成幾區就填幾
                        MainData.iCheckedCallBackIndex = 4;
                        CheckedCallback.Invoke();
                        break;
                    case "JRAINBOW2":
                        MainData.iCheckedCallBackIndex = 5;
                        CheckedCallback.Invoke();
                        break;
                }
            }
            /// <summary>
            /// Stores the index of the radio the pointer left, then notifies the host;
            /// SetMouseLeaveStyle later reads this same value.
            /// </summary>
            private void UC_Panel_7C05_1_X299M_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
            {
                RadioButton currentRadio = sender as RadioButton;
                MainData.iLeaveCallBackIndex = Convert.ToInt32(currentRadio.Tag);
                MouseLeaveCallback.Invoke();
            }

            /// <summary>
            /// Stores the index of the radio the pointer entered, then notifies the host;
            /// SetMouseEnterStyle later reads this same value.
            /// </summary>
            private void UC_Panel_7C05_1_X299M_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
            {
                RadioButton currentRadio = sender as RadioButton;
                MainData.iEnterCallBackIndex = Convert.ToInt32(currentRadio.Tag);
                MouseEnterCallback.Invoke();
            }

            #region 開發今日主機板使用
            /// <summary>
            /// Highlights the hovered region by setting its rectangle to 0.2 opacity, using the
            /// index written by the mouse-enter handler.
            /// </summary>
            public void SetMouseEnterStyle()
            {
                listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
            }
            /// <summary>
            /// Restores the region the pointer left: a checked region keeps a faint 0.1 opacity,
            /// while an unchecked one returns to 0 and becomes invisible.
            /// </summary>
            public void SetMouseLeaveStyle()
            {
                if (listRadio[MainData.iLeaveCallBackIndex].IsChecked.Value == true)
                {
                    listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
                }
                else
                {
                    listRest[MainData.iLeaveCallBackIndex].Opacity = 0;
                }
            }

            /// <summary>
            /// Checks the radio at the stored index and then clears every rectangle's opacity,
            /// including any hover highlight. If that radio was not already checked, the assignment
            /// raises Checked again, which reruns the handler and invokes CheckedCallback a second
            /// time.
            /// </summary>
            public void SetCheckedStyle()
            {
                listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
                //Clear
                foreach (var item in listRest)
                {
                    item.Opacity = 0;
                }
            }
            #endregion
            #region 開發今日主機板使用 XAML UI事件CallBack
            public Func<object> MouseEnterCallback
            {
                get { return mouse_enter_Callback; }
                set { mouse_enter_Callback = value; }
            }
            public Func<object> MouseLeaveCallback
            {
                get { return mouse_leave_Callback; }
                set { mouse_leave_Callback = value; }
            }
            public Func<object> CheckedCallback
            {
                get { return checked_Callback; }
                set { checked_Callback = value; }
            }

            #endregion
            /// <summary>
            /// Resets the panel to its initial look by hiding all six rectangles and unchecking all
            /// six radios.
            /// </summary>
            public void ClearAllRect()
            {
                foreach (var rect in listRest)
                {
                    rect.Opacity = 0;
                }
                foreach (var radio in listRadio)
                {
                    radio.IsChecked = false;
                }
            }
            /// <summary>
            /// Applies style In_StyleIndex to area In_Area (0–3) or to all four areas when
            /// In_AllArea is true, using the first three bytes of In_ColorValue as red, green and
            /// blue. Calls with an area above 3 return before anything changes.
            /// </summary>
            public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
            {
                if (In_Area > 3)
                {
                    return;
                }
                //in_ColorValue[## R##,##G##,##B##]#
                //#If RGB(0,0,0)=>Off,return true
                //#If RGB(1,1,1)=>ON #用FF

                byte BitMasking = (Byte)255;
                // Pure black is drawn as fully transparent rather than black. For example {0,0,0}
                // gives alpha 0, while {0,0,1} keeps alpha 255.
                if ((In_ColorValue[0] == 0) && (In_ColorValue[1] == 0) && (In_ColorValue[2] == 0))
                {
                    BitMasking = (Byte)0;
                }
                // The Animation element stays hidden unless a whole-panel dynamic animation below
                // makes it visible again.
                Animation.Visibility = Visibility.Hidden;
                //動畫
                if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
                {
                    // Blocks the calling thread for SleepTime milliseconds (10) before any
                    // animation change.
                    Thread.Sleep(SleepTime);
                    //但只有 MB為 Animations_Rainbow,Animations_Lighting 時不用設定顏色

                    //其他特例 Animations_Meteor,Animations_Stack要設定兩區不同顏色
                    //特別的雙色動畫才要設定顏色

                    if (!ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") &&
                         !ItemStylesName[In_StyleIndex].Equals("Animations_ColorRing") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_Planetary") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_DoubleMeteor") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Blink") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Clock") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorPulse") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorShift") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorWave") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_RainbowWave") &&
                        !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Visor"))
                    {
                        // Only four names reach a case here, and each recolors its own set of
                        // paths with the requested color: Meteor uses Path6 and Path8, Stack uses
                        // Path9 and Path10, Energy uses Energy, and Marquee uses Path27–Path30.
                        // Every other name keeps the colors defined in its resources.
                        switch (ItemStylesName[In_StyleIndex])
                        {
                            case "Animations_Meteor":
                                Path6.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path8.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                            case "Animations_Stack":
                                Path9.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path10.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                            case "Animations_Energy":
                                Energy.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                            case "Animations_JCORSAIR_Marquee":
                                Path27.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path28.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path29.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Path30.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                        }
                    }
                    //彩虹or動態區分開來處理
                    if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") ||
                        ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow"))
                    {
                        //若前一時期非純色，判斷後先全部停止
                        if (Animations == true)
                        {
                            //將未停止的Storyboard走完
                            //JRGB2改成幾區就填幾
                            for (int i = 0; i < Array_Storyboard.Length; i++)
                            {
                                // Slots stay null until a storyboard has been found for them, so
                                // each one is checked before it is stopped.
                                if (Array_Storyboard[i] != null)
                                {
                                    Array_Storyboard[i].Stop();
                                }
                            }
                            Path1.Tag = "Stop";
                            Path2.Tag = "Stop";
                            Path3.Tag = "Stop";
                            Path4.Tag = "Stop";

                            // Each of the four paths is reset to opaque red with the
                            // Animation_NoAnimation style. Tag is set to "Stop" before this change
                            // and to "Start" after it.
                            Path1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                            Path2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                            Path3.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                            Path4.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                            Path1.Style = TryFindResource("Animation_NoAnimation") as Style;
                            Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                            Path3.Style = TryFindResource("Animation_NoAnimation") as Style;
                            Path4.Style = TryFindResource("Animation_NoAnimation") as Style;

                            Path1.Tag = "Start";
                            Path2.Tag = "Start";
                            Path3.Tag = "Start";
                            Path4.Tag = "Start";
                            Animations = false;
                        }

                        //全區全亮
                        if (In_AllArea == true)
                        {
                            //JRGB2改成幾區就填幾
                            for (int i = 0; i < Array_Storyboard.Length; i++)
                            {
                                // Looks up one storyboard per area by appending the area number to
                                // the style name; for index 8 this gives Animations_Lighting_0
                                // through Animations_Lighting_3. Any area whose resource is
                                // missing is skipped.
                                Array_Storyboard[i] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i.ToString()) as Storyboard;
                                if (Array_Storyboard[i] != null)
                                {
                                    Array_Storyboard[i].Begin();
                                }
                            }
                        }
                        else
                        {
                            // The area-to-path mapping is not in order: area 2 maps to Path4 and
                            // area 3 maps to Path3. Only that path's Tag is set to "Stop" here,
                            // and it is not set back to "Start" in this branch.
                            switch (In_Area)
                            {
                                case 0:
                                    Path1.Tag = "Stop";
                                    break;
                                case 1:
                                    Path2.Tag = "Stop";
                                    break;
                                case 2:
                                    Path4.Tag = "Stop";
                                    break;
                                case 3:
                                    Path3.Tag = "Stop";
                                    break;
                            }

                            // Looks up the storyboard named by the style plus the area number and
                            // replaces that area's slot with it; the previous storyboard in the
                            // slot is not stopped first.
                            Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as Storyboard;
                            if (Array_Storyboard[In_Area] != null)
                            {
                                Array_Storyboard[In_Area].Begin();
                            }
                        }
                    }
                    else //動態
                    {
                        // Compares against "Animations_Default", which is not one of the
                        // ItemStylesName entries, so the else branch below handles every dynamic
                        // style in the array.
                        if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
                        {
                            //JRGB2改成幾區就填幾
                            for (int i = 0; i < Array_Storyboard.Length; i++)
                            {
                                Array_Storyboard[i] = TryFindResource("Animations_Rainbow" + "_" + i.ToString()) as Storyboard;
                                if (Array_Storyboard[i] != null)
                                {
                                    Array_Storyboard[i].Begin();
                                }
                            }
                        }
                        else
                        {
                            // Sets the flag that makes the next Lighting or static call reset the
                            // paths. The storyboard is found by the bare style name, with no area
                            // suffix, and runs from slot 0.
                            Animations = true;
                            Animation.Visibility = Visibility.Visible;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Stop();
                            }
                            Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                            if (Array_Storyboard[0] != null)
                            {
                                Array_Storyboard[0].Begin();
                            }
                        }
                    }
                }
                else //其他
                {
                    //靜態
                    StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                    //若前一時期為動態，判斷後先全部停止
                    if (Animations == true)
                    {
                        //JRGB2改成幾區就填幾
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Stop();
                            }
                        }

                        Path1.Tag = "Stop";
                        Path2.Tag = "Stop";
                        Path3.Tag = "Stop";
                        Path4.Tag = "Stop";

                        Path1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path3.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path4.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));

                        Path1.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path3.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path4.Style = TryFindResource("Animation_NoAnimation") as Style;

                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                        Animations = false;
                    }

                    // Music styles always apply to all four areas and set Animations, so the next
                    // static or Lighting call performs the full reset above.
                    if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") ||
                        ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                    {
                        Animations = true;
                        In_AllArea = true;
                    }

                    //全區變化
                    if (In_AllArea == true)
                    {
                        // Stops every running area storyboard, then pauses SleepTime before all
                        // four paths receive the same color and, when it was found, the same
                        // style.
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Stop();
                            }
                        }
                        Path1.Tag = "Stop";
                        Path2.Tag = "Stop";
                        Path3.Tag = "Stop";
                        Path4.Tag = "Stop";
                        Thread.Sleep(SleepTime);
                        Path1.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path2.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path3.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path4.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                        // When the style lookup failed, the fill color still changes but all four
                        // Tags remain "Stop".
                        if (StyleResource != null)
                        {
                            Path1.Style = StyleResource;
                            Path2.Style = StyleResource;
                            Path3.Style = StyleResource;
                            Path4.Style = StyleResource;

                            Path1.Tag = "Start";
                            Path2.Tag = "Start";
                            Path3.Tag = "Start";
                            Path4.Tag = "Start";
                        }
                    }
                    //分區變化
                    else
                    {
                        //選擇其中一區(原int In_Area=-1)
                        if (In_Area > -1)
                        {
                            //若動態演出中則先停止
                            if (Array_Storyboard[In_Area] != null)
                            {
                                // Only this area's storyboard is stopped, so the other areas keep
                                // running whatever they were running.
                                Array_Storyboard[In_Area].Stop();
                            }

                            //每接收一次樣式設定需要要做，以避免指定顏色變化功能無效
                            switch (In_Area)
                            {

                                // Each case sets the fill first and then re-applies the style
                                // between a "Stop" and a "Start" Tag, following the same
                                // area-to-path order as the Lighting branch (area 2 maps to Path4,
                                // area 3 maps to Path3).
                                case 0:
                                    Path1.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                    if (StyleResource != null)
                                    {
                                        Path1.Tag = "Stop";
                                        Thread.Sleep(SleepTime);
                                        Path1.Style = StyleResource;
                                        Path1.Tag = "Start";
                                    }
                                    break;
                                case 1:
                                    Path2.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                    if (StyleResource != null)
                                    {
                                        Path2.Tag = "Stop";
                                        Thread.Sleep(SleepTime);
                                        Path2.Style = StyleResource;
                                        Path2.Tag = "Start";
                                    }
                                    break;
                                case 2:
                                    Path4.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                    if (StyleResource != null)
                                    {
                                        Path4.Tag = "Stop";
                                        Thread.Sleep(SleepTime);
                                        Path4.Style = StyleResource;
                                        Path4.Tag = "Start";
                                    }
                                    break;
                                case 3:
                                    Path3.Fill = new SolidColorBrush(Color.FromArgb(BitMasking, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                    if (StyleResource != null)
                                    {
                                        Path3.Tag = "Stop";
                                        Thread.Sleep(SleepTime);
                                        Path3.Style = StyleResource;
                                        Path3.Tag = "Start";
                                    }
                                    break;
                            }
                        }
                    }
                }
            }

        }


    }
}
