/*
 * Drives a WPF motherboard panel with five radio buttons, each paired by list position with a
 * highlight rectangle, plus three lighting areas drawn by Path1–Path3. Mouse and check events
 * write the button's index into shared MainData fields and then call host-supplied callbacks. The
 * host answers by calling SetMouseEnterStyle, SetMouseLeaveStyle or SetCheckedStyle, which read
 * those same MainData fields back, so a field must be written before its callback fires.
 * SetStyleEffect turns a style index into a resource name and either starts Storyboards or applies
 * a Style and colour to the area paths.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Threading;
using System.Windows.Media.Animation;


namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7B50_1_Z390M.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7B50_1_Z390M : System.Windows.Controls.UserControl
    {
        ///-----------------------------定義存動畫的Array
        Storyboard[] Array_Storyboard = new Storyboard[3];

        /// <summary>
        /// Highlight rectangles; entry i belongs to listRadio entry i, so both lists must be filled
        /// in the same order.
        /// </summary>
        List<Rectangle> listRest = new List<Rectangle>();
        /// <summary>
        /// Radio buttons whose position is both their Tag and the index reported through MainData.
        /// </summary>
        List<RadioButton> listRadio = new List<RadioButton>();
        /// <summary>
        /// Milliseconds passed to Thread.Sleep between steps of an effect change; each sleep blocks
        /// the calling thread.
        /// </summary>
        int SleepTime = 10;
        /// <summary>
        /// True while a storyboard-driven or music effect owns the area paths; the next plain-style
        /// or Lighting change first resets Path1–Path3 and clears it.
        /// </summary>
        bool Animations = false;
        /// <summary>
        /// Last Style looked up by SetStyleEffect; it is null when no resource has the name.
        /// </summary>
        Style StyleResource = null;
        /// <summary>
        /// Host hooks, invoked with no null check from the event handlers below, so they must be
        /// assigned before any radio button raises events.
        /// </summary>
        private Func<object> mouse_enter_Callback;
        private Func<object> mouse_leave_Callback;
        private Func<object> checked_Callback;
        public Func<object> MouseEnterCallback { get { return (Func<object>)mouse_enter_Callback; } set { mouse_enter_Callback = value; } }
        public Func<object> MouseLeaveCallback { get { return (Func<object>)mouse_leave_Callback; } set { mouse_leave_Callback = value; } }
        public Func<object> CheckedCallback { get { return (Func<object>)checked_Callback; } set { checked_Callback = value; } }
        /// <summary>
        /// Indexed by In_StyleIndex. Names starting with "Animations" take the Storyboard path, and
        /// the rest are applied as Styles. Names repeat: 11, 12 and 14 all map to
        /// Animation_MusicPOP, and 1 and 29 both map to Animations_ColorRing.
        /// </summary>
        private string[] ItemStylesName = new string[]
            {
                "Animation_Off",
                "Animations_ColorRing",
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
                "Animations_Planetary",
                "Animations_DoubleMeteor",
                "Animations_Energy",
                "Animations_JCORSAIR_Blink",
                "Animations_JCORSAIR_Clock",
                "Animations_JCORSAIR_ColorPulse",
                "Animations_JCORSAIR_ColorShift",
                "Animations_JCORSAIR_ColorWave",
                "Animations_JCORSAIR_Marquee",
                "Animations_JCORSAIR_RainbowWave",
                "Animations_JCORSAIR_Visor",
                "Animations_RainbowFlashing",
                "Animations_RainbowDoubleflashing",
                "Animations_ColorRing"
            };
        /// <summary>
        /// Builds the index pairing between rectangles and radio buttons, then attaches one shared
        /// set of handlers to every button.
        /// </summary>
        public UC_Panel_7B50_1_Z390M()
        {
            InitializeComponent();
            
            listRest.Add(Rect1);
            listRest.Add(Rect2);
            listRest.Add(Rect3);
            listRest.Add(Rect4);
            listRest.Add(Rect5);
            

            listRadio.Add(MysticLight);
            listRadio.Add(JRGB1);
            listRadio.Add(JRGB2);
            listRadio.Add(JRAINBOW1);
            listRadio.Add(JRAINBOW2);

            for (int k = 0; k < listRadio.Count; k++)
            {
                // The Tag holds the index as a string; the mouse handlers convert it back with
                // Convert.ToInt32.
                listRadio[k].Tag = k.ToString();
                listRadio[k].MouseEnter += UC_Panel_7B50_1_Z390M_MouseEnter;
                listRadio[k].MouseLeave += UC_Panel_7B50_1_Z390M_MouseLeave;
                listRadio[k].Checked += UC_Panel_7B50_1_Z390M_Checked;
            }
        }

        #region "Method<Mouse event>"
        /// <summary>
        /// Reports the checked button's index to the host and then runs CheckedCallback; the host
        /// is expected to answer with SetCheckedStyle.
        /// </summary>
        private void UC_Panel_7B50_1_Z390M_Checked(object sender, RoutedEventArgs e)
        {

            // Matches on the control Name rather than the Tag, but each case gives the same index
            // as the constructor's loop, for example JRGB2 gives 2. Any other name does nothing.
            switch (((RadioButton)sender).Name)
            {
                case "MysticLight":
                    MainData.iCheckedCallBackIndex = 0;
                    CheckedCallback.Invoke();
                    break;
                case "JRGB1":
                    MainData.iCheckedCallBackIndex = 1;
                    CheckedCallback.Invoke();
                    break;
                case "JRGB2":
                    MainData.iCheckedCallBackIndex = 2;
                    CheckedCallback.Invoke();
                    break;
                case "JRAINBOW1":
                    MainData.iCheckedCallBackIndex = 3;
                    CheckedCallback.Invoke();
                    break;
                case "JRAINBOW2":
                    MainData.iCheckedCallBackIndex = 4;
                    CheckedCallback.Invoke();
                    break;
            }
        }
        private void UC_Panel_7B50_1_Z390M_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Stores the index before the callback, because SetMouseLeaveStyle reads
            // MainData.iLeaveCallBackIndex.
            MainData.iLeaveCallBackIndex = Convert.ToInt32(((RadioButton)sender).Tag);
            MouseLeaveCallback.Invoke();
        }
        private void UC_Panel_7B50_1_Z390M_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Stores the index before the callback, because SetMouseEnterStyle reads
            // MainData.iEnterCallBackIndex.
            MainData.iEnterCallBackIndex = Convert.ToInt32(((RadioButton)sender).Tag);
            MouseEnterCallback.Invoke();
        }
        #endregion

        public void SetMouseEnterStyle()
        {
            // Hover highlight; the value is undone by SetMouseLeaveStyle.
            listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
        }
        public void SetMouseLeaveStyle()
        {
            // On leave, a checked button keeps a faint 0.1 highlight and an unchecked one goes
            // back to invisible.
            if (listRadio[MainData.iLeaveCallBackIndex].IsChecked.Value)
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
            else
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0;
        }
        public void SetCheckedStyle()
        {
            // If the button was not already checked, this raises Checked, which re-enters the
            // handler above with the same index and calls CheckedCallback again.
            listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
            // Every rectangle, including the checked one, drops to 0, so a checked button shows no
            // highlight until the mouse leaves it again.
            foreach (Rectangle item in listRest)
                item.Opacity = 0;

            
        }

        /// <summary>
        /// Resets the panel by hiding every highlight and unchecking every button; each uncheck
        /// raises Unchecked only, which has no handler here.
        /// </summary>
        public void ClearAllRect()
        {
            foreach (Rectangle item in listRest)
                item.Opacity = 0;
            foreach (RadioButton item in listRadio)
                item.IsChecked = false;
        }
        ///--------------------------------------設定燈效


        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Valid areas are 0 to 2 and map to Path2, Path1 and Path3 in that order, as the
            // switches below show. Larger values return with no change, and negative values are
            // not rejected here.
            if (In_Area > 2)
            {
                return;
            }
            // The alpha channel comes from the colour. Pure black {0,0,0} becomes ARGB(0,0,0,0),
            // fully transparent, and anything else, such as {255,0,0}, gives alpha 255.
            // In_ColorValue needs at least three bytes.
            byte ByteFlag = 255;

            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                ByteFlag = 0;
            }

            // The Animation element is hidden on every call and is shown again only in the generic
            // Storyboard branch further down.
            this.Animation.Visibility = System.Windows.Visibility.Hidden;

            //動畫
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                // This pause runs on the thread that called SetStyleEffect, before any brush or
                // storyboard is touched.
                Thread.Sleep(SleepTime);

                ///特殊字串 先做特別處理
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
                    !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Visor")
                    )
                {
                    #region RF4
                    // Only these four effects have their own shapes recoloured. Example: index 2
                    // ("Animations_Meteor") fills Path7–Path9 with the colour, then continues to
                    // the generic Storyboard branch below. Other names in this branch are left
                    // unchanged.
                    switch (ItemStylesName[In_StyleIndex])
                    {
                        case "Animations_Meteor":
                            Path7.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ByteFlag, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path8.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ByteFlag, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path9.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ByteFlag, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Stack":
                            Path10.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ByteFlag, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path11.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ByteFlag, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path12.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ByteFlag, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Energy":
                            Energy.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ByteFlag, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_JCORSAIR_Marquee":
                            Path31.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ByteFlag, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path32.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ByteFlag, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path33.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ByteFlag, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                    }

                    #endregion
                }

                ///特殊字串 先做特別處理
                ///------------Rainbow動畫------------------///
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow"))
                {
                    #region RF4
                    ///-----------動畫為Meteor時,先停止動畫-------------///
                    if (Animations == true)
                    {
                        // Stops any storyboard left from an earlier effect before the paths are
                        // reset.
                        for (int j = 0; j < Array_Storyboard.Length; j++)
                        {
                            if (Array_Storyboard[j] != null)
                                Array_Storyboard[j].Stop();
                        }
                        // The Tags are set to Stop before the fill and style change and back to
                        // Start after it; the plain-style branch below uses the same order.
                        Path1.Tag = "Stop";
                        Path2.Tag = "Stop";
                        Path3.Tag = "Stop";

                        // Resets each path to opaque red, ARGB(255,255,0,0), no matter which
                        // colour was passed in.
                        Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));

                        Path1.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path3.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";


                        // Clearing the flag makes later calls skip this reset until another
                        // animation sets it again.
                        Animations = false;
                    }
                    ///-----------動畫為Rainbow時,先停止動畫-------------///
                    ///---------------找出storyboard顏色------------------///
                    if (In_AllArea == true)
                    {
                        // Loads one Storyboard per slot by suffix. For "Animations_Lighting" that
                        // is "Animations_Lighting_0", "_1" and "_2"; a missing resource leaves its
                        // slot null and it is not started.
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            // This overwrites the slot's reference, so the earlier storyboard can
                            // no longer be stopped through the array.
                            Array_Storyboard[i] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i.ToString()) as Storyboard;

                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Begin();
                            }
                        }

                    }
                    #endregion
                    else
                    {
                        // Marks only the chosen area's path as stopped, using the same
                        // area-to-path order as the plain-style switch.
                        switch (In_Area)
                        {
                            case 0:
                                Path2.Tag = "Stop";
                                break;
                            case 1:
                                Path1.Tag = "Stop";
                                break;
                            case 2:
                                Path3.Tag = "Stop";
                                break;
                            default: break;
                        }
                        // Replaces and starts only the chosen area's slot; the other two slots
                        // keep whatever they were running.
                        Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as Storyboard;
                        if (Array_Storyboard[In_Area] != null)
                        {
                            Array_Storyboard[In_Area].Begin();
                        }

                    }
                }
                ///------------Rainbow動畫------------------///
                else
                {
                    if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
                    {
                        // Fills all three slots from "Animations_Rainbow_0" to "_2" and starts
                        // each one that resolves.
                        for (int k = 0; k < Array_Storyboard.Length; k++)
                        {
                            Array_Storyboard[k] = TryFindResource("Animations_Rainbow" + "_" + k.ToString()) as Storyboard;

                            if (Array_Storyboard[k] != null)
                            {
                                Array_Storyboard[k].Begin();
                            }
                        }
                    }
                    else
                    {
                        // The generic Storyboard case. Example: index 1 ("Animations_ColorRing")
                        // skips the recolour switch, sets the flag, shows Animation and runs the
                        // Storyboard named "Animations_ColorRing" in slot 0.
                        Animations = true;
                        this.Animation.Visibility = System.Windows.Visibility.Visible;

                        // The old slot-0 storyboard is stopped before its reference is replaced,
                        // so it does not keep running unseen.
                        if (Array_Storyboard[0] != null)
                            Array_Storyboard[0].Stop();
                        Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;

                        if (Array_Storyboard[0] != null)
                        {
                            Array_Storyboard[0].Begin();
                        }
                    }

                }
            }
            //Style 非動畫
            else
            {
                // Looked up before the reset below, so a name with no resource leaves
                // StyleResource null and later only the fills change.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                ///-----------動畫為Meteor時,先停止動畫-------------///
                if (Animations == true)
                {
                    // A running animation is torn down first, using the same reset as the Lighting
                    // branch, so storyboards do not fight the new Style.
                    for (int j = 0; j < Array_Storyboard.Length; j++)
                    {
                        if (Array_Storyboard[j] != null)
                            Array_Storyboard[j].Stop();
                    }
                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";

                    Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));

                    Path1.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path3.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path1.Tag = "Start";
                    Path2.Tag = "Start";
                    Path3.Tag = "Start";

                    Animations = false;
                }
                ///-----------動畫為Meteor時,先停止動畫-------------///

                //音樂反應
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") ||
                    ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    // Music effects always cover all three areas, and they set the flag so the
                    // next change resets the paths.
                    Animations = true;
                    In_AllArea = true;
                }

                if (In_AllArea == true)
                {
                    // Stops every slot, including those started by earlier per-area calls, before
                    // all areas are restyled together.
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                            Array_Storyboard[i].Stop();
                    }
                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    // Waits between the Stop tags and the new fill and style.
                    Thread.Sleep(SleepTime);
                    Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ByteFlag, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ByteFlag, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ByteFlag, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                    // The Style, and the Start tags, are applied only when the resource exists;
                    // the new fill is kept either way.
                    if (StyleResource != null)
                    {
                        Path1.Style = StyleResource;
                        Path2.Style = StyleResource;
                        Path3.Style = StyleResource;
                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                    }
                }
                else
                {
                    // Negative areas skip any change here, so this call leaves the paths as they
                    // were.
                    if (In_Area > -1)
                    {
                        // Only the chosen area's storyboard is stopped; the other areas keep
                        // running.
                        if (Array_Storyboard[In_Area] != null)
                        {
                            Array_Storyboard[In_Area].Stop();
                        }

                        // Example: area 0 recolours Path2, area 1 recolours Path1 and area 2
                        // recolours Path3.
                        switch (In_Area)
                        {
                            case 0:
                                Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ByteFlag, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    // Same Stop, wait, restyle, Start order as the all-area case,
                                    // limited to one path.
                                    Path2.Tag = "Stop";
                                    Thread.Sleep(SleepTime);
                                    Path2.Style = StyleResource;
                                    Path2.Tag = "Start";
                                }
                                break;
                            case 1:
                                Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ByteFlag, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    // Same Stop, wait, restyle, Start order as the all-area case,
                                    // limited to one path.
                                    Path1.Tag = "Stop";
                                    Thread.Sleep(SleepTime);
                                    Path1.Style = StyleResource;
                                    Path1.Tag = "Start";
                                }
                                break;
                            case 2:
                                Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(ByteFlag, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    // Same Stop, wait, restyle, Start order as the all-area case,
                                    // limited to one path.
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
