/*
 * Previews lighting effects on a panel of five selectable areas and three shapes, ML, JRGB1 and
 * JRGB2. Each radio button's mouse enter, mouse leave and checked events write that button's index
 * into a static MainData field and then invoke a callback supplied from outside.
 * SetMouseEnterStyle, SetMouseLeaveStyle and SetCheckedStyle read those same fields, so they act
 * on whichever button last raised the matching event. SetStyleEffect looks up a name in
 * ItemStylesName and takes one of two paths. Names beginning with "Animations" start Storyboard
 * resources; other names apply a Style resource and a solid fill built from three colour bytes.
 * The Animations flag, the Array_Storyboard slots and the "Stop"/"Start" Tag values on the three
 * shapes carry state from one SetStyleEffect call to the next.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Threading;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7C84_1_X570.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7C84_1_X570 : UserControl
    {
        /// <summary>
        /// Set true after a whole-panel storyboard or a music style starts. While it is true, the
        /// next SetStyleEffect call first stops every storyboard and resets the three shapes to red
        /// with the Animation_NoAnimation style.
        /// </summary>
        private bool Animations = false;        //如果是Animation變為true
        /// <summary>
        /// Holds the Style found for the latest name that does not begin with "Animations". It is
        /// null when no resource matches; then fills still change, but styles are not replaced.
        /// </summary>
        Style StyleResource = null;             //放著Animatin的Style

        /// <summary>
        /// Each callback is invoked without a null check, so it must be assigned before the user
        /// can hover over or check a button. Otherwise the matching handler throws
        /// NullReferenceException.
        /// </summary>
        private Func<object> mouse_enter_Callback = null;
        private Func<object> mouse_leave_Callback = null;
        private Func<object> checked_Callback = null;

        /// <summary>
        /// One slot per area: 0 is ML, 1 is JRGB1 and 2 is JRGB2, matching the area switches below.
        /// Slot 0 also holds the single whole-panel storyboard. Every stop loop skips null slots.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[3];

        /// <summary>
        /// Index-aligned with listRadio: rectangle i highlights radio button i. Both lists must
        /// keep the same order and length, or the Set...Style methods will highlight the wrong
        /// rectangle or index out of range.
        /// </summary>
        List<Rectangle> listRest = new List<Rectangle>();
        List<RadioButton> listRadio = new List<RadioButton>();
        /// <summary>
        /// Milliseconds passed to Thread.Sleep, which blocks the calling thread between stopping
        /// and restarting effects.
        /// </summary>
        int SleepTime = 10;

        /// <summary>
        /// Indexed directly by In_StyleIndex, so an index outside 0–29 throws
        /// IndexOutOfRangeException. Some names repeat: 11, 12 and 14 are MusicPOP, 13 and 15 are
        /// Music, and 1 and 29 are ColorRing. Different indices can therefore give the same effect.
        /// </summary>
        string[] ItemStylesName = {                     /**/
                             "Animation_Off"            /* 0*/
                            ,"Animations_ColorRing"     /* 1*/
                            ,"Animations_Meteor"        /* 2*/
                            ,"Animations_Stack"         /* 3*/
                            ,"Animation_Breathing"      /* 4*/
                            ,"Animation_Flashing"       /* 5*/
                            ,"Animation_Doubleflashing" /* 6*/
                            ,"Animation_NoAnimation"    /* 7*/
                            ,"Animations_Lighting"      /* 8*/
                            ,"Animation_CPUTemp"        /* 9*/
                            ,"Animation_Random"         /*10*/
                            ,"Animation_MusicPOP"       /*11*/
                            ,"Animation_MusicPOP"       /*12*/
                            ,"Animation_Music"          /*13*/
                            ,"Animation_MusicPOP"       /*14*/
                            ,"Animation_Music"          /*15*/

                            ,"Animations_Planetary"     /*16*/
                            ,"Animations_DoubleMeteor"  /*17*/
                            ,"Animations_Energy"        /*18*/

                            /*妙控鍵盤*/
                            ,"Animations_JCORSAIR_Blink"        /*19*/
                            ,"Animations_JCORSAIR_Clock"        /*20*/
                            ,"Animations_JCORSAIR_ColorPulse"   /*21*/
                            ,"Animations_JCORSAIR_ColorShift"   /*22*/
                            ,"Animations_JCORSAIR_ColorWave"    /*23*/
                            ,"Animations_JCORSAIR_Marquee"      /*24*/
                            ,"Animations_JCORSAIR_RainbowWave"  /*25*/
                            ,"Animations_JCORSAIR_Visor"        /*26*/

                            ,"Animations_RainbowFlashing"        /*27*/
                            ,"Animations_RainbowDoubleflashing"  /*28*/
                            ,"Animations_ColorRing"             /*29*/
            
        };
        
        /// <summary>
        /// Fills both lists in matching order, then stores each button's list position in its Tag
        /// as a string.
        /// </summary>
        public UC_Panel_7C84_1_X570()
        {
            this.InitializeComponent();
            listRest.Add(this.Rect1);
            listRest.Add(this.Rect2);
            listRest.Add(this.Rect3);
            listRest.Add(this.Rect4);
            listRest.Add(this.Rect5);

            listRadio.Add(this.MysticLight);    //主要的為了方便使用所已把listRadio[0]特別加入它
            listRadio.Add(this.JEXTRGB1);
            listRadio.Add(this.JEXTRGB2);
            listRadio.Add(this.JRAINBOW1);
            listRadio.Add(this.JRAINBOW2);

            


            // The mouse handlers parse the Tag back with Convert.ToInt32, e.g. the third button
            // gets "2" and yields index 2.
            for (int i = 0; i < listRadio.Count; i++)
            {
                listRadio[i].Tag = i.ToString();
                listRadio[i].MouseEnter += UC_Panel_7C84_1_X570_MouseEnter;
                listRadio[i].MouseLeave += UC_Panel_7C84_1_X570_MouseLeave;
                listRadio[i].Checked += UC_Panel_7C84_1_X570_Checked;
            }
        }

        /// <summary>
        /// Maps the button's Name rather than its Tag to the same 0–4 indices. A sender with any
        /// other name sets no index and invokes no callback.
        /// </summary>
        private void UC_Panel_7C84_1_X570_Checked(object sender, RoutedEventArgs e)
        {
            string name = (sender as RadioButton).Name;
            switch (name)
            {
                case "MysticLight":
                    MainData.iCheckedCallBackIndex = 0;
                    this.CheckedCallback.Invoke();
                    break;
                case "JEXTRGB1":
                    MainData.iCheckedCallBackIndex = 1;
                    this.CheckedCallback.Invoke();
                    break;
                case "JEXTRGB2":
                    MainData.iCheckedCallBackIndex = 2;
                    this.CheckedCallback.Invoke();
                    break;
                case "JRAINBOW1":
                    MainData.iCheckedCallBackIndex = 3;
                    this.CheckedCallback.Invoke();
                    break;
                case "JRAINBOW2":
                    MainData.iCheckedCallBackIndex = 4;
                    this.CheckedCallback.Invoke();
                    break;
            }
        }

        /// <summary>
        /// Records which button the pointer left before notifying, so SetMouseLeaveStyle acts on
        /// that same index.
        /// </summary>
        private void UC_Panel_7C84_1_X570_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            this.MouseLeaveCallback.Invoke();
        }

        private void UC_Panel_7C84_1_X570_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            this.MouseEnterCallback.Invoke();
        }

        /// <summary>
        /// Hovering shows the matching rectangle at 0.2 opacity.
        /// </summary>
        public void SetMouseEnterStyle()
        {
            listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
            
        }

        /// <summary>
        /// A checked button keeps a faint 0.1 highlight after the pointer leaves; an unchecked one
        /// returns to 0. IsChecked.Value throws InvalidOperationException if IsChecked is null.
        /// </summary>
        public void SetMouseLeaveStyle()
        {
            if (listRadio[MainData.iLeaveCallBackIndex].IsChecked.Value == true)
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
            else
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0;
        }

        /// <summary>
        /// If the button was unchecked, setting IsChecked to true raises Checked, so the handler
        /// above runs and invokes CheckedCallback again. All highlights are then cleared, including
        /// the checked one.
        /// </summary>
        public void SetCheckedStyle()
        {
            listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
            foreach (Rectangle rect in listRest)
                rect.Opacity = 0;
        }

        public Func<object> MouseEnterCallback
        {
            get { return this.mouse_enter_Callback; }
            set { this.mouse_enter_Callback = value; }
        }
        public Func<object> MouseLeaveCallback
        {
            get { return this.mouse_leave_Callback; }
            set { this.mouse_leave_Callback = value; }
        }
        public Func<object> CheckedCallback
        {
            get { return this.checked_Callback; }
            set { this.checked_Callback = value; }
        }

        
        /// <summary>
        /// 清除所有目前Style的紫色效果
        /// </summary>
        public void ClearAllRect()
        {
            foreach (Rectangle rect in listRest)
                rect.Opacity = 0;
            // Only the Checked event is handled, so unchecking here triggers none of the
            // callbacks.
            foreach (RadioButton radioBtn in listRadio)
                radioBtn.IsChecked = false;
        }

        /// <summary>
        /// 設定顏色效果的控制項
        /// </summary>
        /// <param name="In_AllArea">所有的入侵是燈效都是true，單一分割區為入侵是燈效為false</param>
        /// <param name="In_Area">規劃區域</param>
        /// <param name="In_StyleIndex">顏色效果的列表</param>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {

            // Only areas 0 to 2 exist (ML, JRGB1, JRGB2); any larger area makes the call return
            // without changing anything.
            if (In_Area > 2)
                return;

            // Pure black is treated as "off". {0,0,0} gives ARGB(0,0,0,0), which is fully
            // transparent, while {10,0,0} gives ARGB(255,10,0,0). In_ColorValue needs at least
            // three bytes.
            byte Byte_A = (byte)(255);

            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
                Byte_A = (byte)0;

            // Hidden on every call and shown again only by the whole-panel storyboard path near
            // the end of the "Animations" branch.
            this.Animation.Visibility = Visibility.Hidden;

            //決定是否開啟 主板Led效果是否繼續
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                // Reached only when the name starts with "Animations" (plural). "Animation_" names
                // fail IndexOf(...) == 0 and take the Style path in the else branch.
                Thread.Sleep(SleepTime);
                // Names outside this list reach the switch. Among the table entries, only Meteor,
                // Stack, Energy and the Marquee entry have a case there; the rest, e.g.
                // Animations_RainbowFlashing, fall to default and change no colours.
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") == false &&
                    ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") == false &&
                    ItemStylesName[In_StyleIndex].Equals("Animations_ColorRing") == false &&

                    ItemStylesName[In_StyleIndex].Equals("Animations_Planetary") == false &&
                    ItemStylesName[In_StyleIndex].Equals("Animations_DoubleMeteor") == false &&

                    ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Blink") == false && //妙控鍵盤
                    ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Clock") == false &&
                    ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorPulse") == false &&
                    ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorShift") == false &&
                    ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorWave") == false &&
                    ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_RainbowWave") == false &&
                    ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Visor") == false)
                {

                    // Each case paints that effect's three copy shapes with the chosen colour,
                    // e.g. index 2 (Meteor) fills ML2, JRGB1_Copy1 and JRGB2_Copy1. The storyboard
                    // started further down presumably animates these shapes.
                    switch (ItemStylesName[In_StyleIndex])
                    {
                        case "Animations_Meteor":
                            ML2.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB1_Copy1.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB2_Copy1.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Stack":
                            ML3.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB1_Copy2.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB2_Copy2.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Energy":
                            ML7.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB1_Copy6.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB2_Copy6.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;

                        case "Animations_JCORSAIR_Marquee":
                            ML14.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB1_Copy13.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            JRGB2_Copy13.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;


                        default:
                            break;
                    }
                }


                //只有顏色循環是待機要讓燈效一直做
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") == true ||//會動的效果我們要先把定燈關掉
                    ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") == true)
                {
                    // Leaving a whole-panel animation: stop every slot, then swap the three shapes
                    // to red with the no-animation style. Tag is set to "Stop" before the style
                    // change and to "Start" after it, the same order used wherever a style is
                    // replaced.
                    if(Animations)
                    {
                        for (int i = 0; i < this.Array_Storyboard.Length; i++)
                            if (Array_Storyboard[i] != null)
                                Array_Storyboard[i].Stop();

                        this.JRGB1.Tag = "Stop";
                        this.ML.Tag = "Stop";
                        this.JRGB2.Tag = "Stop";

                        this.JRGB1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        this.ML.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        this.JRGB2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));

                        this.JRGB1.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                        this.ML.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                        this.JRGB2.Style = this.TryFindResource("Animation_NoAnimation") as Style;

                        this.JRGB1.Tag = "Start";
                        this.ML.Tag = "Start";
                        this.JRGB2.Tag = "Start";

                        Animations = false;
                    }


                    // Loads "<name>_0", "<name>_1" and "<name>_2", e.g. index 8 gives
                    // "Animations_Lighting_0" to "_2". A missing resource leaves that slot null
                    // and nothing starts for it.
                    if (In_AllArea)
                    {
                        for (int i = 0; i < this.Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = this.TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i.ToString()) as Storyboard;
                            if (Array_Storyboard[i] != null)
                                Array_Storyboard[i].Begin();
                        }

                    }
                    else
                    {
                        //先關掉設定的區域
                        switch (In_Area)
                        {
                            // Only the selected shape's Tag is set to "Stop". This branch never
                            // sets it back to "Start".
                            case 0:
                                this.ML.Tag = "Stop";
                                break;
                            case 1:
                                this.JRGB1.Tag = "Stop";
                                break;
                            case 2:
                                this.JRGB2.Tag = "Stop";
                                break;
                        }


                        // Starts just that area's storyboard, e.g. In_Area 1 with index 8 begins
                        // "Animations_Lighting_1" in slot 1. The other slots keep running.
                        Array_Storyboard[In_Area] = this.TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as Storyboard;
                        if (Array_Storyboard[In_Area] != null)
                            Array_Storyboard[In_Area].Begin();

                        
                    }
                    // Returning here leaves the Animations flag false, so the next call does not
                    // run the red reset.
                    return;
                }
                // Uses the "Animations_Rainbow_0" to "_2" storyboards for all three areas,
                // whatever In_AllArea and In_Area say.
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Default") == true)
                {
                        for (int i = 0; i < this.Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = this.TryFindResource("Animations_Rainbow" + "_" + i.ToString()) as Storyboard;
                            if (Array_Storyboard[i] != null)
                                Array_Storyboard[i].Begin();

                        }
                        return;

                }

                // All other "Animations" names drive the whole panel with one storyboard named
                // exactly as the table entry, e.g. index 2 begins "Animations_Meteor", and ignore
                // In_AllArea and In_Area. The flag makes the next call reset the shapes first.
                Animations = true;
                for (int i = 0; i < this.Array_Storyboard.Length; i++)
                    if (Array_Storyboard[i] != null)
                        Array_Storyboard[i].Stop();

                // Waits after stopping and before the Animation element is shown and the new
                // storyboard begins.
                Thread.Sleep(SleepTime);

                this.Animation.Visibility = Visibility.Visible;

                Array_Storyboard[0] = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;

                if (Array_Storyboard[0] != null)
                    Array_Storyboard[0].Begin();
            }
            else
            {
                //StyleResource 是放着Animatin的Style
                StyleResource = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                // Coming from a whole-panel animation, the three shapes are restored before the
                // new style is applied. This is the same reset sequence as in the Lighting branch.
                if (Animations)
                {
                    for (int i = 0; i < this.Array_Storyboard.Length; i++)
                        if (Array_Storyboard[i] != null)
                            Array_Storyboard[i].Stop();

                    this.JRGB1.Tag = "Stop";
                    this.ML.Tag = "Stop";
                    this.JRGB2.Tag = "Stop";

                    this.JRGB1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    this.ML.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    this.JRGB2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));

                    this.JRGB1.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                    this.ML.Style = this.TryFindResource("Animation_NoAnimation") as Style;
                    this.JRGB2.Style = this.TryFindResource("Animation_NoAnimation") as Style;

                    this.JRGB1.Tag = "Start";
                    this.ML.Tag = "Start";
                    this.JRGB2.Tag = "Start";

                    Animations = false;
                }

                // Music styles (indices 11–15) always apply to all three areas. They also set the
                // flag, so the following call resets the shapes again.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") == true || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP") == true)
                {
                    Animations = true;
                    In_AllArea = true;//跑音樂節奏他的效果一定要是入口效果
                }


                //所有入口的燈效都相同
                if (In_AllArea)
                {
                    // Every area storyboard is stopped, not just one, because the same style and
                    // colour replace all three shapes. For example, index 4 (Animation_Breathing)
                    // with {0,128,255} fills each shape with ARGB(255,0,128,255).
                    for (int i = 0; i < this.Array_Storyboard.Length; i++)
                        if (Array_Storyboard[i] != null)
                            Array_Storyboard[i].Stop();

                    this.JRGB1.Tag = "Stop";
                    this.ML.Tag = "Stop";
                    this.JRGB2.Tag = "Stop";

                    Thread.Sleep(SleepTime);

                    this.JRGB1.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.ML.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.JRGB2.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));


                    // When no Style was found, the shapes keep their new fill but their Tag stays
                    // "Stop".
                    if (StyleResource != null)
                    {
                        this.JRGB1.Style = StyleResource;
                        this.ML.Style = StyleResource;
                        this.JRGB2.Style = StyleResource;

                        this.JRGB1.Tag = "Start";
                        this.ML.Tag = "Start";
                        this.JRGB2.Tag = "Start";
                    }
                    return;


                }
                //單一入口的燈效
                else
                {
                    // Single-area change: only that area's storyboard is stopped, and a negative
                    // area skips the whole block.
                    if (In_Area > -1)
                    {
                        if (Array_Storyboard[In_Area] != null)
                            Array_Storyboard[In_Area].Stop();


                        // Area numbers map to shapes the same way as the Array_Storyboard slots: 0
                        // is ML, 1 is JRGB1 and 2 is JRGB2.
                        switch (In_Area)
                        {
                            case 0:
                                ML.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                if (StyleResource != null)
                                {
                                    this.ML.Tag = "Stop";
                                    // Blocks for SleepTime between marking the shape stopped and
                                    // assigning the new style, then marks it "Start" again.
                                    Thread.Sleep(SleepTime);
                                    this.ML.Style = StyleResource;
                                    this.ML.Tag = "Start";
                                }
                                break;
                            case 1:
                                JRGB1.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                if (StyleResource != null)
                                {
                                    this.JRGB1.Tag = "Stop";
                                    Thread.Sleep(SleepTime);
                                    this.JRGB1.Style = StyleResource;
                                    this.JRGB1.Tag = "Start";
                                }
                                break;
                            case 2:
                                JRGB2.Fill = new SolidColorBrush(Color.FromArgb(Byte_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                if (StyleResource != null)
                                {
                                    this.JRGB2.Tag = "Stop";
                                    Thread.Sleep(SleepTime);
                                    this.JRGB2.Style = StyleResource;
                                    this.JRGB2.Tag = "Start";
                                }
                                break;
                        }
                    }




                }


            }

        }
    }
}
