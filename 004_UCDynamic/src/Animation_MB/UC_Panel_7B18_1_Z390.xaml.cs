/*
 * Draws one five-button selector panel with hover and check highlights, and plays lighting effects
 * on four path areas. Each radio button's index is stored in its Tag. Mouse-enter, mouse-leave and
 * Checked events write that index into a MainData field and then invoke a callback supplied by the
 * host. The host can then call SetMouseEnterStyle, SetMouseLeaveStyle or SetCheckedStyle, which
 * read the same field back. SetStyleEffect maps a style index to a named resource. It either
 * starts storyboards or applies a Style and colour to the paths, tracking running storyboards in
 * shared fields between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7B18_1_Z390.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7B18_1_Z390 : UserControl
    {
        /// <summary>
        /// Four storyboard slots, one per area index 0 to 3. A storyboard is kept here after it
        /// starts so that a later SetStyleEffect call can stop it. Slot 0 is also used by
        /// single-storyboard effects.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[4];
        /// <summary>
        /// Highlight rectangles. Index i belongs to the radio button at index i in listRadio, so
        /// both lists must be filled in the same order.
        /// </summary>
        List<System.Windows.Shapes.Rectangle> listRest = new List<System.Windows.Shapes.Rectangle> { };
        /// <summary>
        /// The five radio buttons, in the order that fixes their Tag values 0 to 4 and the indexes
        /// used by the Set*Style methods.
        /// </summary>
        List<System.Windows.Controls.RadioButton> listRadio = new List<System.Windows.Controls.RadioButton> { };
        /// <summary>
        /// True while storyboard-driven or music effects are running. While it is set, the next
        /// style-based or Lighting call first stops every storyboard and resets the paths before
        /// applying anything new.
        /// </summary>
        bool Animations;
        /// <summary>
        /// Pause in milliseconds taken on the calling thread before colours or styles are
        /// reapplied.
        /// </summary>
        int SleepTime = 10;
        /// <summary>
        /// Looked up by In_StyleIndex, so positions matter more than the names. Names beginning
        /// with "Animations" go down the storyboard path and the others go down the Style path. For
        /// example, index 2 "Animations_Meteor" starts a storyboard, while index 4
        /// "Animation_Breathing" applies a Style.
        /// </summary>
        string[] ItemStylesName = { "Animation_Off", "Animations_ColorRing", "Animations_Meteor", "Animations_Stack", "Animation_Breathing", "Animation_Flashing", "Animation_Doubleflashing", "Animation_NoAnimation", "Animations_Lighting" ,"Animation_CPUTemp", "Animation_Random", "Animation_MusicPOP", "Animation_MusicPOP", "Animation_Music", "Animation_MusicPOP", "Animation_Music",
                                  "Animations_Planetary", "Animations_DoubleMeteor", "Animations_Energy", "Animations_JCORSAIR_Blink", "Animations_JCORSAIR_Clock", "Animations_JCORSAIR_ColorPulse", "Animations_JCORSAIR_ColorShift", "Animations_JCORSAIR_ColorWave", "Animations_JCORSAIR_Marquee", "Animations_JCORSAIR_RainbowWave", "Animations_JCORSAIR_Visor",
                                  "Animations_RainbowFlashing", "Animations_RainbowDoubleflashing", "Animations_ColorRing"};
        /// <summary>
        /// Style found for the current non-storyboard effect. It stays null when the resource name
        /// has no matching Style, and then only the fill colour changes.
        /// </summary>
        Style StyleResource;
        //委派
        Func<object> mouse_enter_Callback;
        Func<object> mouse_leave_Callback;
        Func<object> checked_Callback;
        /// <summary>
        /// Builds the two parallel lists and hooks the same three handlers to every radio button.
        /// </summary>
        public UC_Panel_7B18_1_Z390()
        {
            InitializeComponent();
            listRest.Add(Rect1);
            listRest.Add(Rect2);
            listRest.Add(Rect3);
            listRest.Add(Rect4);
            listRest.Add(Rect5);
            listRadio.Add(PCH);
            listRadio.Add(MysticLight);
            listRadio.Add(JRGB1);
            listRadio.Add(JRGB2);
            listRadio.Add(JRAINBOW);
            // The loop index becomes the Tag, so the button added first is "0" and JRAINBOW is
            // "4".
            for (int i = 0; i < listRadio.Count; i++)
            {
                // Stored as a string. The mouse handlers parse it back with Convert.ToInt32.
                listRadio[i].Tag = i.ToString();
                listRadio[i].MouseEnter += new MouseEventHandler(UC_Panel_7B18_1_Z390_MouseEnter);
                listRadio[i].MouseLeave += new MouseEventHandler(UC_Panel_7B18_1_Z390_MouseLeave);
                listRadio[i].Checked += new RoutedEventHandler(UC_Panel_7B18_1_Z390_Checked);
            }
        }
        /// <summary>
        /// Maps the checked button's Name to its list index: PCH gives 0 and JRAINBOW gives 4,
        /// matching the Tag order. It stores that index before calling the host. A name outside the
        /// five sets nothing and calls nothing.
        /// </summary>
        private void UC_Panel_7B18_1_Z390_Checked(object sender, RoutedEventArgs e)
        {
            string name = (sender as RadioButton).Name;
            if (name != "PCH")
            {
                if (name == "MysticLight")
                {
                    MainData.iCheckedCallBackIndex = 1;
                    CheckedCallback();
                    return;
                }
                if (name == "JRGB1")
                {
                    MainData.iCheckedCallBackIndex = 2;
                    CheckedCallback();
                    return;
                }
                if (name == "JRGB2")
                {
                    MainData.iCheckedCallBackIndex = 3;
                    CheckedCallback();
                    return;
                }
                if (name == "JRAINBOW")
                {
                    MainData.iCheckedCallBackIndex = 4;
                    CheckedCallback();
                    return;
                }
            }
            else
            {
                // Both the PCH branch and the named branches end with a single callback
                // invocation.
                MainData.iCheckedCallBackIndex = 0;
                CheckedCallback();
            }
        }

        /// <summary>
        /// Parses the Tag index into MainData.iLeaveCallBackIndex so that SetMouseLeaveStyle knows
        /// which rectangle to dim.
        /// </summary>
        private void UC_Panel_7B18_1_Z390_MouseLeave(object sender, MouseEventArgs e)
        {
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseLeaveCallback();
        }

        /// <summary>
        /// Same as leave, but fills MainData.iEnterCallBackIndex for SetMouseEnterStyle.
        /// </summary>
        private void UC_Panel_7B18_1_Z390_MouseEnter(object sender, MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseEnterCallback();
        }
        /// <summary>
        /// Brightens the rectangle for the hovered button to 0.2 opacity. The index must already be
        /// set by the mouse-enter handler or by the host.
        /// </summary>
        public void SetMouseEnterStyle()
        {
            listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
        }
        /// <summary>
        /// Leaves a faint 0.1 overlay on a checked button and clears it fully otherwise. For
        /// example, hovering off button 2 while it is checked keeps Rect3 at 0.1.
        /// </summary>
        public void SetMouseLeaveStyle()
        {
            // IsChecked is a nullable bool, and .Value is read directly here.
            if (listRadio[MainData.iLeaveCallBackIndex].IsChecked.Value)
            {
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
            }
            else
            {
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0;
            }
        }
        /// <summary>
        /// Checks the button at MainData.iCheckedCallBackIndex and then clears every rectangle to
        /// 0. Clearing the rectangles removes any hover or checked overlay.
        /// </summary>
        public void SetCheckedStyle()
        {
            // If this button was not already checked, setting it to true raises Checked. That runs
            // the handler again and invokes CheckedCallback a second time.
            listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
            foreach (var v in listRest)
            {
                v.Opacity = 0;
            }
        }
        /// <summary>
        /// Plain accessors for the three delegates. The host must assign them before any pointer or
        /// Checked event reaches the handlers, because the handlers invoke them directly.
        /// </summary>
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
        /// <summary>
        /// Resets every overlay to invisible and unchecks all five buttons. No Unchecked handler is
        /// attached here, so no callback fires.
        /// </summary>
        public void ClearAllRect()
        {
            foreach (var v in listRest)
            { 
                v.Opacity = 0;
            }
            foreach (var v in listRadio)
            {
                v.IsChecked = false;
            }
        }
        /// <summary>
        /// In_AllArea selects all four paths at once. Otherwise In_Area selects one path: 0 is
        /// Path_all3, 1 is Path_all1, 2 is Path_all4 and 3 is Path_all2. In_ColorValue supplies
        /// red, green and blue in its first three bytes.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea,int In_Area,int In_StyleIndex,byte[] In_ColorValue)
        {
            // Areas above 3 have no path or storyboard slot, so the call ends before anything is
            // hidden or stopped.
            if (In_Area > 3)
            {
                return;
            }
            // Alpha for every fill built below. Pure black means off, so the colour becomes fully
            // transparent. For example, {0,0,0} gives alpha 0, while {0,0,1} keeps alpha 255.
            byte Bri = 255;
            if ((In_ColorValue[0] == 0) & (In_ColorValue[1] == 0) & (In_ColorValue[2] == 0))
            {
                Bri = 0;
            }
            // Both animation layers are hidden on every accepted call. Only the single-storyboard
            // branch further down shows them again.
            Animation1.Visibility = Visibility.Hidden;
            Animation2.Visibility = Visibility.Hidden;  
            // A match at position 0 means the name starts with "Animations". "Animation_Off" does
            // not match, because its tenth character is '_' rather than 's'.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                // Pauses before any storyboard-side changes are made.
                System.Threading.Thread.Sleep(SleepTime);
                // Names in this list are excluded from recolouring. Of the rest, only the four
                // cases below change any fill. Others, such as "Animations_RainbowFlashing", pass
                // this test but match no case.
                if (!ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") && !ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") && !ItemStylesName[In_StyleIndex].Equals("Animations_ColorRing") && !ItemStylesName[In_StyleIndex].Equals("Animations_Planetary")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_DoubleMeteor") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Blink") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Clock") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorPulse")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorShift") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorWave") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_RainbowWave") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Visor"))
                {
                    //  多段漸變有個物件底色是變的
                    switch (ItemStylesName[In_StyleIndex])
                    {
                        case "Animations_Meteor":
                            Meteor1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Meteor2_1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Meteor2_2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Meteor3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Stack":
                            Stack1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Stack2_1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Stack2_2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Stack3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Energy":
                            Energy_all.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Energy1_all.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_JCORSAIR_Marquee":
                            C_Marquee1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            C_Marquee2_1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            C_Marquee2_2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            C_Marquee3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                    }
                }
                // These effects use one storyboard per area, found by the resource name plus "_"
                // plus the area index. For example, "Animations_Lighting_2" drives area 2.
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") || ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow"))
                {
                    // Stops whatever earlier effect is running. It then returns all four paths to
                    // opaque red with the "Animation_NoAnimation" style, and Tag is set to "Stop"
                    // before and "Start" after the swap.
                    if (Animations)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Stop();
                            }
                        }
                        Path_all1.Tag = "Stop";
                        Path_all2.Tag = "Stop";
                        Path_all3.Tag = "Stop";
                        Path_all4.Tag = "Stop";
                        Path_all1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path_all2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path_all3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path_all4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path_all1.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_all2.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_all3.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_all4.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_all1.Tag = "Start";
                        Path_all2.Tag = "Start";
                        Path_all3.Tag = "Start";
                        Path_all4.Tag = "Start";
                        Animations = false;
                    }
                    // All-area mode overwrites all four slots, so slots whose resource is missing
                    // become null and are skipped.
                    if (In_AllArea)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i.ToString()) as Storyboard;
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Begin();
                            }
                        }
                    }
                    else
                    {
                        // Marks only the chosen area's path as "Stop", using the same area-to-path
                        // mapping as the per-area recolouring further down.
                        switch (In_Area)
                        {
                            case 0:
                                Path_all3.Tag = "Stop";
                                break;
                            case 1:
                                Path_all1.Tag = "Stop";
                                break;
                            case 2:
                                Path_all4.Tag = "Stop";
                                break;
                            case 3:
                                Path_all2.Tag = "Stop";
                                break;
                        }

                        // Replaces only this area's slot, so storyboards started earlier in other
                        // areas keep running.
                        Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as Storyboard;
                        if (Array_Storyboard[In_Area] != null)
                        {
                            Array_Storyboard[In_Area].Begin();
                        }
                    }
                }
                else
                {
                    // Uses the per-area "Animations_Rainbow_0" to "_3" storyboards and returns
                    // early. It skips the layer reveal and leaves the Animations flag untouched.
                    if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = TryFindResource("Animations_Rainbow" + "_" + i.ToString()) as Storyboard;
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Begin();
                            }
                        }
                        return;
                    }
                    // Earlier storyboards are stopped but not removed, so slots 1 to 3 may still
                    // hold references from an older per-area effect.
                    if (Animations)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Stop();
                            }
                        }
                    }
                    // Setting the flag makes the next style-based or Lighting call reset the paths
                    // before it applies its own effect.
                    Animations = true;
                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible; 
                    // Single-storyboard effects are looked up by the bare name, with no area
                    // suffix, and always occupy slot 0.
                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                }
            }
            else
            {
                // Looked up before the reset below, so the reset does not affect which Style will
                // be applied.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
                // The same stop-and-reset-to-red sequence used in the Lighting branch. It clears
                // any storyboard effect before a Style is applied.
                if (Animations)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                        {
                            Array_Storyboard[i].Stop();
                        }
                    }
                    Path_all1.Tag = "Stop";
                    Path_all2.Tag = "Stop";
                    Path_all3.Tag = "Stop";
                    Path_all4.Tag = "Stop";
                    Path_all1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Path_all2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Path_all3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Path_all4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Path_all1.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_all2.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_all3.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_all4.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_all1.Tag = "Start";
                    Path_all2.Tag = "Start";
                    Path_all3.Tag = "Start";
                    Path_all4.Tag = "Start";
                    Animations = false;
                }
                // Music effects always cover every area, whatever the caller passed. They also set
                // the flag again, so the following call resets the paths first.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    Animations = true;
                    In_AllArea = true;
                }

                //在停下來顏色才會變哦
                if (In_AllArea)
                {
                    // Every storyboard is stopped before any fill is replaced, and all Tags are
                    // set to "Stop" during the change.
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                        {
                            Array_Storyboard[i].Stop();
                        }
                    }
                    Path_all1.Tag = "Stop";
                    Path_all2.Tag = "Stop";
                    Path_all3.Tag = "Stop";
                    Path_all4.Tag = "Stop";

                    // Waits between stopping the storyboards and writing the new fills.
                    System.Threading.Thread.Sleep(SleepTime);
                    // All four paths receive the same colour, using the alpha worked out earlier.
                    Path_all1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_all2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_all3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_all4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    // The Style and the "Start" Tag are applied only when a resource was found.
                    // Otherwise the paths keep their new colour with their previous Style and a
                    // "Stop" Tag.
                    if (StyleResource != null)
                    {
                        Path_all1.Style = StyleResource;
                        Path_all2.Style = StyleResource;
                        Path_all3.Style = StyleResource;
                        Path_all4.Style = StyleResource;
                        Path_all1.Tag = "Start";
                        Path_all2.Tag = "Start";
                        Path_all3.Tag = "Start";
                        Path_all4.Tag = "Start";
                    }
                }
                else
                {
                    // An area of -1, combined with In_AllArea set to false, leaves the paths
                    // unchanged after any reset above.
                    if (In_Area > -1)
                    {
                        // Only this area's storyboard is stopped, so the other areas keep
                        // animating.
                        if (Array_Storyboard[In_Area] != null)
                        {
                            Array_Storyboard[In_Area].Stop();
                        }
                        // For example, In_Area 2 recolours Path_all4, and In_Area 3 recolours
                        // Path_all2.
                        switch (In_Area)
                        {
                            case 0:
                                Path_all3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    Path_all3.Tag = "Stop";
                                    // Inside each case, the fill changes first. The Tag is then
                                    // set to "Stop", the thread pauses, the Style is swapped and
                                    // the Tag is set to "Start", all on this one path.
                                    System.Threading.Thread.Sleep(SleepTime);
                                    Path_all3.Style = StyleResource;
                                    Path_all3.Tag = "Start";
                                }
                                break;
                            case 1:
                                Path_all1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    Path_all1.Tag = "Stop";
                                    System.Threading.Thread.Sleep(SleepTime);
                                    Path_all1.Style = StyleResource;
                                    Path_all1.Tag = "Start";
                                }
                                break;
                            case 2:
                                Path_all4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    Path_all4.Tag = "Stop";
                                    System.Threading.Thread.Sleep(SleepTime);
                                    Path_all4.Style = StyleResource;
                                    Path_all4.Tag = "Start";
                                }
                                break;
                            case 3:
                                Path_all2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Bri, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    Path_all2.Tag = "Stop";
                                    System.Threading.Thread.Sleep(SleepTime);
                                    Path_all2.Style = StyleResource;
                                    Path_all2.Tag = "Start";
                                }
                                break;
                        }
                    }
                }
            }
        }
    }
}
