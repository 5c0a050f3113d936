/*
 * Drives a panel picture with ten selectable zones and eight colored path areas. Mouse enter,
 * mouse leave and check events on the ten radio buttons store a zone index in the shared MainData
 * fields and then invoke the matching callback. SetMouseEnterStyle, SetMouseLeaveStyle and
 * SetCheckedStyle read those same indices back to set highlight rectangle opacity, so an index
 * must be stored before its style method runs. SetStyleEffect colors the paths and starts either a
 * named Storyboard or a named Style from the resources. It stops earlier storyboards first and
 * tracks whether a whole-panel animation runs, so the next call can reset the paths.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Animation;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7B78_1_X470.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7B78_1_X470 : UserControl
    {
        /// <summary>
        /// Fills the two lists in matching order, so listRest[i] is the highlight rectangle for
        /// zone i and listRadio[i] is its button. Every index-based method below relies on this
        /// pairing and on exactly ten entries in each list.
        /// </summary>
        public UC_Panel_7B78_1_X470()
        {
            this.InitializeComponent();
            // Insert code required on object creation below this point.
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

            // This order gives each button its zone index. It must agree with the numbers in the
            // Checked handler's switch, for example UC_Mystic_Light at position 3.
            listRadio.Add(IOCover);
            listRadio.Add(MysticLight1);
            listRadio.Add(MysticLight2);
            listRadio.Add(UC_Mystic_Light);
            listRadio.Add(MysticLight4);
            listRadio.Add(LOGO1);
            listRadio.Add(LOGO2);
            listRadio.Add(Extend);
            listRadio.Add(JRAINBOW);
            listRadio.Add(JCORSAIR_STRIP);

            // Each button's Tag holds its list position as text. The enter and leave handlers
            // parse it back to the zone index, so the Tag must stay numeric.
            for (int i = 0; i < listRadio.Count; ++i)
            {
                listRadio[i].Tag = i.ToString();
                listRadio[i].MouseEnter += UC_Panel_7B78_1_X470_MouseEnter;
                listRadio[i].MouseLeave += UC_Panel_7B78_1_X470_MouseLeave;
                listRadio[i].Checked += UC_Panel_7B78_1_X470_Checked;
            }
        }

        /// <summary>
        /// Maps the checked button's name to its zone index, 0 to 9, in MainData and then invokes
        /// CheckedCallback, ignoring its return value. A name not listed stores 9 without invoking
        /// the callback.
        /// </summary>
        private void UC_Panel_7B78_1_X470_Checked(object sender, RoutedEventArgs e)
        {
            switch((sender as RadioButton).Name)
            {
                case "IOCover":
                    MainData.iCheckedCallBackIndex = 0;
                    CheckedCallback();
                    break;
                case "MysticLight1":
                    MainData.iCheckedCallBackIndex = 1;
                    CheckedCallback();
                    break;
                case "MysticLight2":
                    MainData.iCheckedCallBackIndex = 2;
                    CheckedCallback();
                    break;
                case "UC_Mystic_Light":
                    MainData.iCheckedCallBackIndex = 3;
                    CheckedCallback();
                    break;
                case "MysticLight4":
                    MainData.iCheckedCallBackIndex = 4;
                    CheckedCallback();
                    break;
                case "LOGO1":
                    MainData.iCheckedCallBackIndex = 5;
                    CheckedCallback();
                    break;
                case "LOGO2":
                    MainData.iCheckedCallBackIndex = 6;
                    CheckedCallback();
                    break;
                case "Extend":
                    MainData.iCheckedCallBackIndex = 7;
                    CheckedCallback();
                    break;
                case "JRAINBOW":
                    MainData.iCheckedCallBackIndex = 8;
                    CheckedCallback();
                    break;
                case "JCORSAIR_STRIP":
                    // Indices 10 to 12 all share the JCORSAIR_STRIP button. When SetCheckedStyle
                    // checks that button for one of them, this handler runs from the IsChecked
                    // change. Leaving the stored index as it is and skipping the callback keeps,
                    // for example, 11 from being overwritten with 9.
                    if (MainData.iCheckedCallBackIndex > 9 && MainData.iCheckedCallBackIndex <= 12)
                        break;
                    MainData.iCheckedCallBackIndex = 9;
                    CheckedCallback();
                    break;
                default:
                    MainData.iCheckedCallBackIndex = 9;
                    break;
            }
        }

        private void UC_Panel_7B78_1_X470_MouseLeave(object sender, MouseEventArgs e)
        {
            // The Tag set in the constructor turns back into the zone index, for example "3" for
            // UC_Mystic_Light. The index is stored before the callback runs, so the callback sees
            // the new value.
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseLeaveCallback();
        }

        private void UC_Panel_7B78_1_X470_MouseEnter(object sender, MouseEventArgs e)
        {
            // Same as the leave handler: the index is stored first, and the enter callback then
            // reads it from MainData.
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseEnterCallback();
        }

        /// <summary>
        /// Highlights the hovered zone at opacity 0.2 using MainData.iEnterCallBackIndex. Indices
        /// above 12 do nothing, and 9 to 12 all light rectangle 9, so 11 lights Rect10.
        /// </summary>
        public void SetMouseEnterStyle()
        {
            if (MainData.iEnterCallBackIndex > 12) return;

            if (MainData.iEnterCallBackIndex >= 9)
            {
                listRest[9].Opacity = 0.2;
            }
            else listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
        }

        /// <summary>
        /// Restores a zone after the pointer leaves. Opacity 0.1 keeps a faint mark on a checked
        /// zone, and 0 hides the mark otherwise. Indices fold as on enter, so 10 to 12 test and dim
        /// the JCORSAIR_STRIP pair.
        /// </summary>
        public void SetMouseLeaveStyle()
        {
            if (MainData.iLeaveCallBackIndex > 12) return;

            if (MainData.iLeaveCallBackIndex >= 9)
            {
                if ((bool)listRadio[9].IsChecked)
                {
                    listRest[9].Opacity = 0.1;
                }
                else listRest[9].Opacity = 0;

                return;
            }

            if ((bool)listRadio[MainData.iLeaveCallBackIndex].IsChecked)
            {
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
            }
            else listRest[MainData.iLeaveCallBackIndex].Opacity = 0;
        }

        /// <summary>
        /// Marks the zone in MainData.iCheckedCallBackIndex as checked and then clears every
        /// highlight. Above 12 it unchecks everything through ClearAllRect instead.
        /// </summary>
        public void SetCheckedStyle()
        {
            if (MainData.iCheckedCallBackIndex > 12)
            {
                ClearAllRect();
                return;
            }

            if (MainData.iCheckedCallBackIndex >= 9)
            {
                // Setting IsChecked to true raises Checked when the button was not already
                // checked. The Checked handler then runs again from here and, for indices 0 to 9,
                // invokes CheckedCallback again.
                listRadio[9].IsChecked = true;
            }
            else listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;

            // Rectangles are cleared after the check, so the checked zone shows no highlight until
            // a mouse leave sets it to 0.1.
            foreach (var rect in listRest)
            {
                rect.Opacity = 0;
            }
        }

        /// <summary>
        /// The enter handler invokes this directly after storing the index, so it has to be
        /// assigned before the pointer first enters a button.
        /// </summary>
        public Func<object> MouseEnterCallback
        {
            set
            {
                mouse_enter_Callback = value;
            }
            get
            {
                return mouse_enter_Callback;
            }
        }

        /// <summary>
        /// Invoked by the leave handler after MainData.iLeaveCallBackIndex is stored; it must be
        /// assigned before the first mouse leave.
        /// </summary>
        public Func<object> MouseLeaveCallback
        {
            set
            {
                mouse_leave_Callback = value;
            }
            get
            {
                return mouse_leave_Callback;
            }
        }

        /// <summary>
        /// Invoked by the Checked handler for indices it accepts; it must be assigned before any
        /// button is checked, including checks made through SetCheckedStyle.
        /// </summary>
        public Func<object> CheckedCallback
        {
            set
            {
                checked_Callback = value;
            }
            get
            {
                return checked_Callback;
            }
        }

        /// <summary>
        /// Resets the panel by hiding every highlight and unchecking every button. Unchecking
        /// raises Unchecked rather than Checked, so no callback runs.
        /// </summary>
        public void ClearAllRect()
        {
            foreach(Rectangle r in listRest)
            {
                r.Opacity = 0;
            }

            foreach(RadioButton r in listRadio)
            {
                r.IsChecked = false;
            }
        }

        /// <summary>
        /// Applies effect In_StyleIndex, which must index ItemStylesName (0 to 17), in the color
        /// held in the first three bytes of In_ColorValue. It targets area In_Area (0 to 7) or,
        /// with In_AllArea, all eight paths. Names starting with "Animations" run as Storyboard
        /// resources, and the others are Style resources set on the paths. Areas map to paths in
        /// reverse: area 0 is Path7, area 6 is Path1 and area 7 is Path_extend.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Areas above 7 have no path or storyboard slot, so the call is ignored.
            if (In_Area > 7) return;

            // A Lighting or style call for one area, while no whole-panel effect runs, stops only
            // that area's storyboard, so the other areas keep their Lighting. Any other call stops
            // every storyboard, so a new effect never overlaps the previous one.
            bool oneAreaOnly = !In_AllArea && !Animations && (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting")
                || ItemStylesName[In_StyleIndex].IndexOf("Animations") != 0 && !ItemStylesName[In_StyleIndex].Equals("Animation_CPUTemp") && !ItemStylesName[In_StyleIndex].Equals("Animation_Music"));
            // Example: In_AllArea false, Animations false, In_StyleIndex 5 ("Animation_Breathing")
            // and In_Area 2 make oneAreaOnly true, so only Array_Storyboard[2] is stopped.
            for(int i=0; i< Array_Storyboard.Length; ++i)
            {
                if (Array_Storyboard[i] != null && (!oneAreaOnly || i == In_Area))
                    Array_Storyboard[i].Stop();
            }

            // The alpha follows the color: pure black (0,0,0) gets alpha 0 and draws the path
            // fully transparent rather than black. Any other color is opaque, so (0,0,1) gets
            // alpha 255.
            byte bValue = 255;

            if (In_ColorValue[0] == 0
                && In_ColorValue[1] == 0
                && In_ColorValue[2] == 0)
            {
                bValue = 0;
            }

            // IndexOf returning 0 means the name starts with "Animations". Names such as
            // "Animation_Breathing" lack the s and fall to the Style branch.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                // Blocks the calling thread for SleepTime milliseconds after the storyboards were
                // stopped and before any new fill or storyboard is set.
                Thread.Sleep(SleepTime);
                // Marquee, Meteor and Stack give all eight paths the chosen color before their
                // storyboard starts. Rainbow and Lighting keep the current fills.
                if (!ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_Lighting")
                    && !ItemStylesName[In_StyleIndex].Equals("Animations_CPUTemp"))
                {
                    Path1.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path7.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_extend.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }

                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting"))
                {
                    // A whole-panel effect was running, so the paths are reset to opaque red with
                    // the Animation_NoAnimation style. The Tag goes to Stop before the change and
                    // to Start after it. Clearing the flag makes this reset happen once.
                    if (Animations)
                    {
                        Path1.Tag = "Stop";
                        Path2.Tag = "Stop";
                        Path3.Tag = "Stop";
                        Path4.Tag = "Stop";
                        Path5.Tag = "Stop";
                        Path6.Tag = "Stop";
                        Path7.Tag = "Stop";
                        Path_extend.Tag = "Stop";

                        Path1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path3.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path4.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path5.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path6.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path7.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path_extend.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));

                        Path1.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path3.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path4.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path5.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path6.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path7.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path_extend.Style = TryFindResource("Animation_NoAnimation") as Style;

                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                        Path5.Tag = "Start";
                        Path6.Tag = "Start";
                        Path7.Tag = "Start";
                        Path_extend.Tag = "Start";
                        Animations = false;
                    }

                    if (In_AllArea)
                    {
                        // Looks up one storyboard per area by suffix, from Animations_Lighting_0
                        // to Animations_Lighting_7. A missing key leaves that slot null, and that
                        // area is skipped.
                        for (int i = 0; i < Array_Storyboard.Length; ++i)
                        {
                            Array_Storyboard[i] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i.ToString()) as Storyboard;
                            if (Array_Storyboard[i] != null)
                                Array_Storyboard[i].Begin();
                        }
                        return;
                    }
                    else
                    {
                        // Only the target path's Tag is set to Stop here. Unlike the style branch,
                        // this path does not set it back to Start.
                        switch (In_Area)
                        {
                            case 0:
                                Path7.Tag = "Stop";
                                break;
                            case 1:
                                Path6.Tag = "Stop";
                                break;
                            case 2:
                                Path5.Tag = "Stop";
                                break;
                            case 3:
                                Path4.Tag = "Stop";
                                break;
                            case 4:
                                Path3.Tag = "Stop";
                                break;
                            case 5:
                                Path2.Tag = "Stop";
                                break;
                            case 6:
                                Path1.Tag = "Stop";
                                break;
                            case 7:
                                Path_extend.Tag = "Stop";
                                break;
                        }

                        // Replaces only this area's slot, so area 2 loads Animations_Lighting_2
                        // into Array_Storyboard[2]. Storyboards in the other slots keep running
                        // because the stop loop spared them.
                        Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as Storyboard;
                        if (Array_Storyboard[In_Area] != null)
                            Array_Storyboard[In_Area].Begin();
                        return;
                    }
                }
                else
                {
                    // Rainbow, Marquee, Meteor and Stack each run one whole-panel storyboard kept
                    // in slot 0. Setting Animations makes the next Lighting or style call reset
                    // the paths first.
                    Animations = true;
                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                    if (Array_Storyboard[0] != null)
                        Array_Storyboard[0].Begin();
                    return;
                }
            }
            else
            {
                // StyleResource is null when no Style has this key. The fills below still apply,
                // but no style is set.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;


                // Same reset as in the Lighting branch: red fill and Animation_NoAnimation between
                // a Stop and a Start tag, done once per whole-panel effect.
                if(Animations)
                {
                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    Path5.Tag = "Stop";
                    Path6.Tag = "Stop";
                    Path7.Tag = "Stop";
                    Path_extend.Tag = "Stop";

                    Path1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path7.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path_extend.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));

                    Path1.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path3.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path4.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path5.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path6.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path7.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path_extend.Style = TryFindResource("Animation_NoAnimation") as Style;

                    Path1.Tag = "Start";
                    Path2.Tag = "Start";
                    Path3.Tag = "Start";
                    Path4.Tag = "Start";
                    Path5.Tag = "Start";
                    Path6.Tag = "Start";
                    Path7.Tag = "Start";
                    Path_extend.Tag = "Start";
                    Animations = false;
                }

                // CPUTemp and Music always apply to the whole panel, whatever In_AllArea was. They
                // also set Animations, so the next call resets the paths.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_CPUTemp")
                    || ItemStylesName[In_StyleIndex].Equals("Animation_Music"))
                {
                    Animations = true;
                    In_AllArea = true;
                }

                if (In_AllArea)
                {
                    // Tags go to Stop, then the fills and style change, then the tags go to Start.
                    // When StyleResource is null the paths keep Stop and the method falls through
                    // to its end.
                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    Path5.Tag = "Stop";
                    Path6.Tag = "Stop";
                    Path7.Tag = "Stop";
                    Path_extend.Tag = "Stop";

                    Thread.Sleep(SleepTime);
                    Path1.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path7.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path_extend.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                    if (StyleResource != null)
                    {
                        Path1.Style = StyleResource;
                        Path2.Style = StyleResource;
                        Path3.Style = StyleResource;
                        Path4.Style = StyleResource;
                        Path5.Style = StyleResource;
                        Path6.Style = StyleResource;
                        Path7.Style = StyleResource;
                        Path_extend.Style = StyleResource;

                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                        Path5.Tag = "Start";
                        Path6.Tag = "Start";
                        Path7.Tag = "Start";
                        Path_extend.Tag = "Start";
                        return;
                    }
                }
                else if (In_Area > -1)
                {
                    // This area's Lighting storyboard is stopped before the path gets its new fill
                    // and style.
                    if (Array_Storyboard[In_Area] != null)
                        Array_Storyboard[In_Area].Stop();

                    switch (In_Area)
                    {
                        case 0:
                            // Area 0 is Path7. Each case repeats the same steps for its own path:
                            // the fill, then, with a style, Stop, a short sleep, the new style and
                            // Start.
                            Path7.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path7.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                Path7.Style = StyleResource;
                                Path7.Tag = "Start";
                            }
                            break;
                        case 1:
                            Path6.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path6.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                Path6.Style = StyleResource;
                                Path6.Tag = "Start";
                            }
                            break;
                        case 2:
                            Path5.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path5.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                Path5.Style = StyleResource;
                                Path5.Tag = "Start";
                            }
                            break;
                        case 3:
                            Path4.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path4.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                Path4.Style = StyleResource;
                                Path4.Tag = "Start";
                            }
                            break;
                        case 4:
                            Path3.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path3.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                Path3.Style = StyleResource;
                                Path3.Tag = "Start";
                            }
                            break;
                        case 5:
                            Path2.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path2.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                Path2.Style = StyleResource;
                                Path2.Tag = "Start";
                            }
                            break;
                        case 6:
                            Path1.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path1.Tag = "Stop";
                                Thread.Sleep(SleepTime);
                                Path1.Style = StyleResource;
                                Path1.Tag = "Start";
                            }
                            break;
                        case 7:
                            Path_extend.Fill = new SolidColorBrush(Color.FromArgb(bValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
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

        /// <summary>
        /// True while a whole-panel storyboard (Rainbow, Marquee, Meteor, Stack) or CPUTemp or
        /// Music runs. A later Lighting or style call uses it to reset all paths once and clears
        /// it.
        /// </summary>
        private bool Animations = false;
        /// <summary>
        /// Last Style looked up by SetStyleEffect. One instance is shared by every path it is
        /// applied to.
        /// </summary>
        private Style StyleResource;
        private Func<object> mouse_enter_Callback;
        private Func<object> mouse_leave_Callback;
        private Func<object> checked_Callback;
        /// <summary>
        /// One slot per area 0 to 7 for Lighting storyboards. Slot 0 also holds the whole-panel
        /// storyboard, and the stop loop in SetStyleEffect clears it either way.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[8];
        /// <summary>
        /// Highlight rectangles indexed by zone, parallel to listRadio.
        /// </summary>
        private List<Rectangle> listRest = new List<Rectangle>();
        private List<RadioButton> listRadio = new List<RadioButton>();
        /// <summary>
        /// Milliseconds that SetStyleEffect blocks the calling thread between stopping an effect
        /// and applying the next.
        /// </summary>
        private int SleepTime = 10;
        /// <summary>
        /// Indexed by In_StyleIndex, 0 to 17. Several indices name the same resource: 12, 13 and 15
        /// are all Animation_MusicPOP, and 1 and 17 are both Animations_Rainbow.
        /// </summary>
        private String[] ItemStylesName =
       {
            "Animation_Off",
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
    }
}
