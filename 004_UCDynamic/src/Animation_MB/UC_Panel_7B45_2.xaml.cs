/*
 * Drives a panel of seven highlight rectangles paired with seven radio buttons, and eleven
 * coloured Path shapes split into five areas. Pointer and Checked events on the buttons only store
 * an index in shared MainData fields and invoke a delegate set by the owner. SetMouseEnterStyle,
 * SetMouseLeaveStyle and SetCheckedStyle read those same fields, so they show whatever index the
 * last event stored. SetStyleEffect paints the paths and starts a storyboard or applies a Style,
 * both looked up in resources by name. The Animations flag and the Array_Storyboard slots carry
 * state between calls, so a whole-panel effect is undone before the next one is applied.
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
using System.Windows.Threading;
using System.Threading;
using System.Runtime.InteropServices;



namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7B45_2.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7B45_2 : UserControl
    {
        /// <summary>
        /// Highlight rectangles in the same order as listRadio, so one index picks a matching
        /// button and rectangle. Indices 6 to 9 all map to the last entry, Rect7.
        /// </summary>
        List<Rectangle> listRest = new List<Rectangle>();
        /// <summary>
        /// Radio buttons in index order 0 to 6. The constructor stores each button's position in
        /// its Tag, and the mouse handlers read it back.
        /// </summary>
        List<RadioButton> listRadio = new List<RadioButton>();

        /// <summary>
        /// True while a whole-panel effect set by SetStyleEffect is running: a Rainbow, Marquee,
        /// Meteor or Stack storyboard, or the CPUTemp or Music style. The next Lighting or style
        /// call sees it, resets all paths to the NoAnimation style and clears it.
        /// </summary>
        bool Animations = false;
        /// <summary>
        /// Invoked with no arguments after a pointer enters a button, once
        /// MainData.iEnterCallBackIndex holds that button's index. Its return value is ignored.
        /// </summary>
        Func<object> mouse_enter_Callback;
        Func<object> mouse_leave_Callback;
        Func<object> checked_Callback;
        /// <summary>
        /// Both lists must be filled in this order before any event can fire, because the handlers
        /// and the Set...Style methods index them by position.
        /// </summary>
        public UC_Panel_7B45_2()
        {
            InitializeComponent();
         
            listRest.Add(Rect1);
            listRest.Add(Rect2);
            listRest.Add(Rect3);
            listRest.Add(Rect4);
            listRest.Add(Rect5);
            listRest.Add(Rect6);
            listRest.Add(Rect7);

            listRadio.Add(LOGO);
            listRadio.Add(IOCover);
            listRadio.Add(Right);
            listRadio.Add(Left);
            listRadio.Add(Extend);
            listRadio.Add(JRAINBOW);
            listRadio.Add(JCORSAIR_STRIP);
            // Each button's Tag becomes its list index as a string, for example "3" for Left. All
            // seven buttons share the same three handlers.
            for (int i = 0; i < listRadio.Count; i++)
            {
                listRadio[i].Tag = i.ToString();
                listRadio[i].MouseEnter += UC_Panel_7B45_2_MouseEnter;
                listRadio[i].MouseLeave += UC_Panel_7B45_2_MouseLeave;
                listRadio[i].Checked += UC_Panel_7B45_2_Checked;
            }
        }

        /// <summary>
        /// Maps the checked button's name to index 0 to 6 in MainData.iCheckedCallBackIndex, then
        /// raises CheckedCallback. CheckedCallback must be assigned before any button is checked,
        /// because it is invoked directly.
        /// </summary>
        private void UC_Panel_7B45_2_Checked(object sender, RoutedEventArgs e)
        {
            // Uses the button's Name rather than its Tag, so a renamed button falls through to the
            // default case.
            switch((sender as RadioButton).Name)
            {
                case "LOGO":
                    MainData.iCheckedCallBackIndex = 0;
                    CheckedCallback();
                    break;
                case "IOCover":
                    MainData.iCheckedCallBackIndex = 1;
                    CheckedCallback();
                    break;
                case "Right":
                    MainData.iCheckedCallBackIndex = 2;
                    CheckedCallback();
                    break;
                case "Left":
                    MainData.iCheckedCallBackIndex = 3;
                    CheckedCallback();
                    break; 
                case "Extend":
                    MainData.iCheckedCallBackIndex = 4;
                    CheckedCallback();
                    break;
                case "JRAINBOW":
                    MainData.iCheckedCallBackIndex = 5;
                    CheckedCallback();
                    break;
                case "JCORSAIR_STRIP":
                    // An index of 7 to 9, which SetCheckedStyle shows on this button, is kept and
                    // no callback is raised.
                    if (MainData.iCheckedCallBackIndex > 6 && MainData.iCheckedCallBackIndex <= 9) break;
                    MainData.iCheckedCallBackIndex = 6;
                    CheckedCallback();
                    break;
                // Only the seven buttons in listRadio are subscribed, and each name has its own
                // case. The default case stores 6 without raising the callback.
                default:
                    MainData.iCheckedCallBackIndex = 6;
                    break;

            }
        }


        /// <summary>
        /// Stores the Tag index of the button the pointer left and raises MouseLeaveCallback, which
        /// must already be assigned.
        /// </summary>
        private void UC_Panel_7B45_2_MouseLeave(object sender, MouseEventArgs e)
        {
            // The Tag holds the decimal string set in the constructor, for example "5" becomes 5.
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseLeaveCallback();
        }

        /// <summary>
        /// Stores the Tag index of the entered button in MainData.iEnterCallBackIndex, then raises
        /// MouseEnterCallback, which must already be assigned.
        /// </summary>
        private void UC_Panel_7B45_2_MouseEnter(object sender, MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseEnterCallback();
        }

        /// <summary>
        /// Shows a hover highlight for the button whose index the last MouseEnter stored in
        /// MainData.iEnterCallBackIndex.
        /// </summary>
        public  void SetMouseEnterStyle()
        {
            // Indices above 9 change nothing.
            if (MainData.iEnterCallBackIndex > 9) return;
            
            // Indices 6 to 9 share the last rectangle, so index 8 lights Rect7 at 0.2 opacity.
            if (MainData.iEnterCallBackIndex >= 6)
            {
                listRest[6].Opacity = 0.2;
            }
            else
            {
                listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
            }
          
        }

        /// <summary>
        /// Undoes the hover highlight for MainData.iLeaveCallBackIndex. The rectangle drops to 0.1
        /// if its button is checked and to 0 otherwise.
        /// </summary>
        public  void SetMouseLeaveStyle()
        {
            // As on enter, indices above 9 are ignored and 6 to 9 map to the last button and
            // rectangle.
            if (MainData.iLeaveCallBackIndex > 9) return;

            
            // The checked state decides the level. For index 7, if JCORSAIR_STRIP is checked,
            // Rect7 goes to 0.1.
            if (MainData.iLeaveCallBackIndex >= 6)
            {
                if (listRadio[6].IsChecked == true)
                {
                    listRest[6].Opacity = 0.1;
                }
                else
                {
                    listRest[6].Opacity = 0;
                }
            }
            else
            {
                if (listRadio[MainData.iLeaveCallBackIndex].IsChecked == true)
                {
                    listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
                }
                else
                {
                    listRest[MainData.iLeaveCallBackIndex].Opacity = 0;
                }
               
               
            }
            
         
        }

        /// <summary>
        /// Applies the selection in MainData.iCheckedCallBackIndex. An index above 9 unchecks every
        /// button, and any other index checks its button and hides every rectangle.
        /// </summary>
        public void SetCheckedStyle()
        {
            // ClearAllRect also sets every button's IsChecked to false.
            if (MainData.iCheckedCallBackIndex > 9)
            {
                ClearAllRect();
                return;
            }

            // Checking a button that was unchecked raises its Checked event, so
            // UC_Panel_7B45_2_Checked runs again inside this call. For index 7 to 9 that handler
            // keeps the stored index and raises no callback.
            if (MainData.iCheckedCallBackIndex >= 6)
            {
                listRadio[6].IsChecked = true;
            }
            else
            {
                listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
            }
                // Clears all rectangles after the check, including one left at 0.1 or 0.2 by the
                // mouse methods.
                foreach (Rectangle item in listRest)
            {
                item.Opacity = 0;
            }

          
        }

        /// <summary>
        /// The owner's hook for MouseEnter. It is read and invoked by the handler with no null
        /// check.
        /// </summary>
        public Func<object> MouseEnterCallback
        {
            get
            {
                return mouse_enter_Callback;
            }

            set
            {
                mouse_enter_Callback = value;
            }
        }

        /// <summary>
        /// The owner's hook for MouseLeave. It is invoked the same way, after iLeaveCallBackIndex
        /// is stored.
        /// </summary>
        public Func<object> MouseLeaveCallback
        {
            get
            {
                return mouse_leave_Callback;
            }

            set
            {
                mouse_leave_Callback = value;
            }
        }

        /// <summary>
        /// The owner's hook for Checked. It is not raised by the default case, or for
        /// JCORSAIR_STRIP while the stored index is 7 to 9.
        /// </summary>
        public Func<object> CheckedCallback
        {
            get
            {
                return checked_Callback;
            }

            set
            {
                checked_Callback = value;
            }
        }

        /// <summary>
        /// One storyboard slot per area 0 to 4. Lighting uses all five, while the other storyboard
        /// effects use only slot 0. SetStyleEffect stops the slots before it starts anything new.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[5];
        /// <summary>
        /// The Style most recently found for a non-storyboard name. It stays null when the name has
        /// no matching resource, and then no path's Style is changed.
        /// </summary>
        Style StyleResource;
        /// <summary>
        /// In_StyleIndex picks a key from here, so it must be 0 to 17. Names starting with
        /// "Animations" are storyboards, and the rest are Styles. Several indices share a key: 12,
        /// 13 and 15 all give Animation_MusicPOP, 14 and 16 give Animation_Music, and 17 repeats
        /// index 1's Animations_Rainbow.
        /// </summary>
        string[] ItemStylesName = {
            "Animation_Off", "Animations_Rainbow", "Animations_Marquee", "Animations_Meteor" ,"Animations_Stack",
            "Animation_Breathing", "Animation_Flashing", "Animation_Doubleflashing" , "Animation_NoAnimation", 
            "Animations_Lighting", "Animation_CPUTemp", "Animation_Random", "Animation_MusicPOP", "Animation_MusicPOP",
            "Animation_Music" , "Animation_MusicPOP", "Animation_Music" , "Animations_Rainbow"};

        /// <summary>
        /// Hides every highlight rectangle and unchecks every radio button. Unchecking raises no
        /// Checked event, so no callback runs.
        /// </summary>
        public void ClearAllRect()
        {

            foreach (Rectangle item in listRest)
            {
                item.Opacity = 0;
            }

            foreach (RadioButton item in listRadio)
            {
                item.IsChecked = false;
            }
        }

        /// <summary>
        /// Milliseconds the calling thread sleeps between steps of SetStyleEffect.
        /// </summary>
        int SleepTime = 10;
        /// <summary>
        /// Applies effect In_StyleIndex in colour In_ColorValue, either to the whole panel or to
        /// area In_Area (0 to 4). In_ColorValue needs at least three bytes, read as red, green and
        /// blue.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Areas above 4 leave everything as it was.
            if (In_Area > 4) return;

            // A Lighting or style call for one area, while no whole-panel effect runs, stops only
            // that area's storyboard, so the other areas keep their Lighting. Any other call stops
            // every storyboard, so a new effect never overlaps the previous one.
            bool oneAreaOnly = !In_AllArea && !Animations && (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting")
                || ItemStylesName[In_StyleIndex].IndexOf("Animations") != 0 && !ItemStylesName[In_StyleIndex].Equals("Animation_CPUTemp") && !ItemStylesName[In_StyleIndex].Equals("Animation_Music"));
            // Worked example: index 5 (Animation_Breathing) with In_AllArea false, Animations
            // false and In_Area 2 makes oneAreaOnly true, so only Array_Storyboard[2] is stopped.
            for(int i=0;i<Array_Storyboard.Length;i++) {
                if (Array_Storyboard[i] != null && (!oneAreaOnly || i == In_Area)) {
                    Array_Storyboard[i].Stop();
                }
            }

               
            // Pure black (0,0,0) is painted fully transparent. Any other colour is opaque.
            byte ColorA = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                ColorA = 0;
            }

            // Storyboard branch. Index 1, for example, gives "Animations_Rainbow", whose
            // IndexOf("Animations") is 0.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                // Blocks the calling thread for SleepTime ms before any path changes.
                Thread.Sleep(SleepTime);
                // Marquee, Meteor and Stack paint all eleven paths in the given colour, while
                // Rainbow and Lighting leave the fills as they are.
                if (!ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") && !ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") && !ItemStylesName[In_StyleIndex].Equals("Animations_CPUTemp"))
                {
                    Path1.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path7.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path8.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path9.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path10.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_extend.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }

                // Lighting runs one storyboard per area, with keys built from the name plus "_"
                // and the area number.
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting"))
                {
                    // A whole-panel effect is still set, so every path is reset first. The reset
                    // is Stop tag, opaque red fill, NoAnimation style, then Start tag, and it
                    // clears the flag.
                    if (Animations == true)
                    {
                        Path1.Tag = "Stop";
                        Path2.Tag = "Stop";
                        Path3.Tag = "Stop";
                        Path4.Tag = "Stop";
                        Path5.Tag = "Stop";
                        Path6.Tag = "Stop";
                        Path7.Tag = "Stop";
                        Path8.Tag = "Stop";
                        Path9.Tag = "Stop";
                        Path10.Tag = "Stop";
                        Path_extend.Tag = "Stop";

                        Path1.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                        Path2.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                        Path3.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                        Path4.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                        Path5.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                        Path6.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                        Path7.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                        Path8.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                        Path9.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                        Path10.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                        Path_extend.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));

                        Path1.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path3.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path4.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path5.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path6.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path7.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path8.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path9.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path10.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_extend.Style = TryFindResource("Animation_NoAnimation") as Style;

                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                        Path5.Tag = "Start";
                        Path6.Tag = "Start";
                        Path7.Tag = "Start";
                        Path8.Tag = "Start";
                        Path9.Tag = "Start";
                        Path10.Tag = "Start";
                        Path_extend.Tag = "Start";
                        Animations = false;
                    }


                    // All areas: slots 0 to 4 load "Animations_Lighting_0" to "_4". A key that
                    // isn't found leaves its slot null, and that slot is skipped.
                    if (In_AllArea)
                    {
                        for (int i=0;i<Array_Storyboard.Length;i++) {
                            Array_Storyboard[i] = TryFindResource(ItemStylesName[In_StyleIndex] + "_"+ i.ToString()) as Storyboard;
                            if (Array_Storyboard[i] != null) {
                                Array_Storyboard[i].Begin();
                            }
                        }
                    }
                    else
                    {
                        // Area-to-path map used in both branches: 0 is Path6, 1 is Path1, 2 is
                        // Path7 to Path10, 3 is Path2 to Path5, and 4 is Path_extend. Only that
                        // area's Tags are set to Stop here, and nothing sets them back to Start in
                        // this branch.
                        switch (In_Area)
                        {
                            case 0:
                                Path6.Tag = "Stop";
                                break;
                            case 1:
                                Path1.Tag = "Stop";
                                break;
                            case 2:
                                Path7.Tag = "Stop";
                                Path8.Tag = "Stop";
                                Path9.Tag = "Stop";
                                Path10.Tag = "Stop";
                                break;
                            case 3:
                                Path2.Tag = "Stop";
                                Path3.Tag = "Stop";
                                Path4.Tag = "Stop";
                                Path5.Tag = "Stop";
                                break;
                            case 4:
                                Path_extend.Tag = "Stop";
                                break;
                        }

                        // For example, In_Area 3 loads "Animations_Lighting_3" into slot 3. Other
                        // slots keep their storyboards, since the loop above stopped only this
                        // one.
                        Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as Storyboard;
                        
                        if (Array_Storyboard[In_Area] != null)
                        {
                            Array_Storyboard[In_Area].Begin();
                        }

                    }
                }
                else
                {
                    // Rainbow, Marquee, Meteor and Stack set the whole-panel flag, so the next
                    // Lighting or style call first resets every path.
                    Animations = true;
                    // The storyboard key is the bare name with no area suffix, kept in slot 0.
                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                }

            }
            else
            {
                // Style branch. A key with no resource gives null, and the later Style assignments
                // are then skipped.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;


                // Same reset as in the Lighting branch. It clears a whole-panel effect before the
                // new style is applied.
                if (Animations == true)
                {
                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    Path5.Tag = "Stop";
                    Path6.Tag = "Stop";
                    Path7.Tag = "Stop";
                    Path8.Tag = "Stop";
                    Path9.Tag = "Stop";
                    Path10.Tag = "Stop";
                    Path_extend.Tag = "Stop";

                    Path1.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                    Path7.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                    Path8.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                    Path9.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                    Path10.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));
                    Path_extend.Fill = new SolidColorBrush(Color.FromArgb((byte)255, (byte)255, (byte)0, (byte)0));

                    Path1.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path3.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path4.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path5.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path6.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path7.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path8.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path9.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path10.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_extend.Style = TryFindResource("Animation_NoAnimation") as Style;

                    Path1.Tag = "Start";
                    Path2.Tag = "Start";
                    Path3.Tag = "Start";
                    Path4.Tag = "Start";
                    Path5.Tag = "Start";
                    Path6.Tag = "Start";
                    Path7.Tag = "Start";
                    Path8.Tag = "Start";
                    Path9.Tag = "Start";
                    Path10.Tag = "Start";
                    Path_extend.Tag = "Start";
                    Animations = false;
                }

                // CPUTemp and Music always cover the whole panel, whatever In_AllArea says. They
                // also set the flag, so the next call will reset all paths.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_CPUTemp") || ItemStylesName[In_StyleIndex].Equals("Animation_Music"))
                {
                    Animations = true;
                    In_AllArea = true;
                }

                // Whole panel: Tags go to Stop and the thread sleeps before every path is given
                // the new fill and Style. Tags return to Start only when the Style was found.
                if (In_AllArea)
                {

                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    Path5.Tag = "Stop";
                    Path6.Tag = "Stop";
                    Path7.Tag = "Stop";
                    Path8.Tag = "Stop";
                    Path9.Tag = "Stop";
                    Path10.Tag = "Stop";
                    Path_extend.Tag = "Stop";
                    Thread.Sleep(SleepTime);

                    Path1.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path7.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path8.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path9.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path10.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_extend.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));


                    // With no Style found, the new fills stay but every Tag remains "Stop".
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
                        Path9.Style = StyleResource;
                        Path10.Style = StyleResource;
                        Path_extend.Style = StyleResource;
                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                        Path5.Tag = "Start";
                        Path6.Tag = "Start";
                        Path7.Tag = "Start";
                        Path8.Tag = "Start";
                        Path9.Tag = "Start";
                        Path10.Tag = "Start";
                        Path_extend.Tag = "Start";


                    }



                }
                else if (In_Area > -1)
                {
                    // Area mode: that area's storyboard is stopped again here, even when the loop
                    // above already stopped it. Any negative In_Area skips this branch, so only
                    // the earlier stop and reset take effect.
                    if (Array_Storyboard[In_Area] != null)
                    {
                        Array_Storyboard[In_Area].Stop();
                    }

                    // Each case fills its area's paths. When a Style was found, it then sets their
                    // Tags to Stop, sleeps SleepTime, assigns the Style and sets Start. Other
                    // areas keep their current fill and Style.
                    switch (In_Area)
                    {
                        // Area 0 is Path6 alone.
                        case 0:
                            Path6.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path6.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                Path6.Style = StyleResource;
                                Path6.Tag = "Start";
                            }

                            break;
                        // Area 1 is Path1 alone.
                        case 1:
                            Path1.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path1.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                Path1.Style = StyleResource;
                                Path1.Tag = "Start";
                            }
                            break;
                        // Area 2 covers the four paths Path7 to Path10, all updated together.
                        case 2:
                            Path7.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path8.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path9.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path10.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path7.Tag = "Stop";
                                Path8.Tag = "Stop";
                                Path9.Tag = "Stop";
                                Path10.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                Path7.Style = StyleResource;
                                Path8.Style = StyleResource;
                                Path9.Style = StyleResource;
                                Path10.Style = StyleResource;
                                Path7.Tag = "Start";
                                Path8.Tag = "Start";
                                Path9.Tag = "Start";
                                Path10.Tag = "Start";
                            }
                            break;
                        // Area 3 covers the four paths Path2 to Path5, all updated together.
                        case 3:
                            Path2.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path3.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path4.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path5.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path2.Tag = "Stop";
                                Path3.Tag = "Stop";
                                Path4.Tag = "Stop";
                                Path5.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                Path2.Style = StyleResource;
                                Path3.Style = StyleResource;
                                Path4.Style = StyleResource;
                                Path5.Style = StyleResource;
                                Path2.Tag = "Start";
                                Path3.Tag = "Start";
                                Path4.Tag = "Start";
                                Path5.Tag = "Start";

                            }
                            break;
                        // Area 4 is Path_extend alone.
                        case 4:
                            Path_extend.Fill = new SolidColorBrush(Color.FromArgb(ColorA, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path_extend.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                Path_extend.Style = StyleResource;
                                Path_extend.Tag = "Start";
                            }
                            break;
                    }


                }
            }
        }

    }
}
