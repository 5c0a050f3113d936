/*
 * Drives a WPF panel that previews lighting effects on three areas: the area at index 0 is drawn
 * by the PCH shapes, 1 by JRGB_1 and 2 by JRGB_2. It also reports hover and selection on five
 * radio buttons back to a host. Mouse and check events write the button's index into shared
 * MainData fields and then invoke a host-supplied callback; the Set*Style methods later read those
 * same fields to change the matching highlight rectangle. SetStyleEffect maps an effect index to a
 * resource name and either starts keyed Storyboards or swaps a Style onto the area shapes. The
 * Animations flag makes the next style change first undo any storyboard effect.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace UC_Dynamic.Animation_MB
{
    public partial class UC_Panel_7C79_1_Z490 : UserControl
    {
        /// <summary>
        /// One storyboard slot per area index 0 to 2, so a later call can stop whatever an earlier
        /// call started in that area.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[3];
        /// <summary>
        /// True after a storyboard or music effect has been started; the next style or lighting
        /// change then stops the storyboards and resets the area shapes to opaque red with the
        /// Animation_NoAnimation style before applying its own effect.
        /// </summary>
        bool Animations = false;
        /// <summary>
        /// Style found by the last style-path call to SetStyleEffect; null when no resource has
        /// that name, and in that case the areas keep their fill but get no new style.
        /// </summary>
        Style StyleResource = null;
        private Func<object> mouse_enter_Callback ;
        private Func<object> mouse_leave_Callback ;
        private Func<object> checked_Callback ;
        List<Rectangle> listRest = new List<Rectangle>();
        List<RadioButton> listRadio = new List<RadioButton>();
        /// <summary>
        /// Milliseconds that SetStyleEffect blocks the calling thread between stopping one effect
        /// and applying the next.
        /// </summary>
        int SleepTime = 10;

        /// <summary>
        /// Indexed by In_StyleIndex; an index outside 0 to 29 throws. Names that begin with
        /// "Animations" take the storyboard path and all others take the style path. Several names
        /// repeat, so different indexes can give the same effect: 11, 12 and 14 give
        /// Animation_MusicPOP, and 1 and 29 both give Animations_Rainbow.
        /// </summary>
        string[] ItemStylesName ={
            "Animation_Off",
            "Animations_Rainbow",
            "Animations_Meteor",
            "Animations_Stack",
            "Animation_Breathing",
            "Animation_Flashing",
            "Animation_Doubleflashing",
            "Animation_NoAnimation",
            "Animations_Lighting",//8
            "Animation_CPUTemp",
            "Animation_Random",//10
            "Animation_MusicPOP",
            "Animation_MusicPOP",
            "Animation_Music",
            "Animation_MusicPOP",
            "Animation_Music",
            "Animations_ColorRing",
            "Animations_Planetary",
            "Animations_DoubleMeteor",
            "Animations_Energy",
            "Animations_JCORSAIR_Blink",
            "Animations_JCORSAIR_Clock",
            "Animations_JCORSAIR_ColorPulse",
            "Animations_JCORSAIR_ColorShift",
            "Animations_JCORSAIR_ColorWave",
            "Animations_JCORSAIR_Marquee",
            "Animations_JCORSAIR_Visor",
            "Animations_RainbowFlashing",
            "Animations_RainbowDoubleflashing",
            "Animations_Rainbow"
        };
        /// <summary>
        /// Pairs each highlight rectangle with a radio button by list position, so Rect1 belongs to
        /// PCH and Rect5 to JRAINBOW2.
        /// </summary>
        public UC_Panel_7C79_1_Z490()
        {
            InitializeComponent();
            listRest.Add(Rect1);
            listRest.Add(Rect2);
            listRest.Add(Rect3);
            listRest.Add(Rect4);
            listRest.Add(Rect5);
            listRadio.Add(PCH);
            listRadio.Add(JRGB1);
            listRadio.Add(JRGB2);
            listRadio.Add(JRAINBOW1);
            listRadio.Add(JRAINBOW2);
            for (int i = 0; i < listRadio.Count; i++)
            {
                // The Tag holds the list index as a string, which the mouse handlers convert back
                // to pick the matching rectangle.
                listRadio[i].Tag = i.ToString();
                listRadio[i].MouseEnter += UC_Panel_7C79_1_Z490_MouseEnter;
                listRadio[i].MouseLeave += UC_Panel_7C79_1_Z490_MouseLeave;
                listRadio[i].Checked += UC_Panel_7C79_1_Z490_Checked;
            }
        }

        /// <summary>
        /// Maps the button's Name, not its Tag, to the same 0 to 4 index. A button with any other
        /// name is ignored and no callback runs.
        /// </summary>
        private void UC_Panel_7C79_1_Z490_Checked(object sender, RoutedEventArgs e)
        {
            switch ((sender as System.Windows.Controls.RadioButton).Name)
            {
                case "PCH":
                    MainData.iCheckedCallBackIndex = 0;
                    // CheckedCallback must be assigned before the user checks a button, because it
                    // is invoked with no null check.
                    CheckedCallback();
                    break;
                case "JRGB1":
                    MainData.iCheckedCallBackIndex = 1;
                    CheckedCallback();
                    break;
                case "JRGB2":
                    MainData.iCheckedCallBackIndex = 2;
                    CheckedCallback();
                    break;
                case "JRAINBOW1":
                    MainData.iCheckedCallBackIndex = 3;
                    CheckedCallback();
                    break;
                case "JRAINBOW2":
                    MainData.iCheckedCallBackIndex = 4;
                    CheckedCallback();
                    break;
            }
        }

        private void UC_Panel_7C79_1_Z490_MouseLeave(object sender, MouseEventArgs e)
        {
            // Records which button the pointer left so SetMouseLeaveStyle can act on it; for
            // example, leaving JRGB2 stores 2.
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as System.Windows.Controls.RadioButton).Tag);
            MouseLeaveCallback();

        }

        private void UC_Panel_7C79_1_Z490_MouseEnter(object sender, MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as System.Windows.Controls.RadioButton).Tag);
            MouseEnterCallback();
        }
        /// <summary>
        /// Reads the index stored by the last MouseEnter and dims that button's rectangle to 0.2
        /// opacity.
        /// </summary>
        public void SetMouseEnterStyle()
        {
            listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
        }
        /// <summary>
        /// Leaves a faint 0.1 opacity on a checked button's rectangle and clears it fully on an
        /// unchecked one, so the selection stays visible after the pointer leaves.
        /// </summary>
        public void SetMouseLeaveStyle()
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
        /// <summary>
        /// When the button was not checked yet, setting IsChecked raises Checked again, and that
        /// calls CheckedCallback once more. All rectangles are then cleared, including the checked
        /// one.
        /// </summary>
        public void SetCheckedStyle()
        {
            listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
            foreach (var Iteam in listRest)
            {
                Iteam.Opacity = 0;
            }
        }
        /// <summary>
        /// Host hook run after a button's index has been stored in MainData.iEnterCallBackIndex;
        /// the Func's return value is not used.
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
        /// Resets every highlight and unchecks every button. Unchecking raises no Checked event, so
        /// no callback runs.
        /// </summary>
        public void ClearAllRect()
        {
            foreach (var Iteam in listRest)
            {
                Iteam.Opacity = 0;
            }
            foreach (var Iteam in listRadio)
            {
                Iteam.IsChecked = false;

            }
        }
        /// <summary>
        /// Applies effect In_StyleIndex with RGB colour In_ColorValue[0..2] either to all areas
        /// (In_AllArea) or to one area (0 to 2). Areas above 2 are ignored entirely.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            if (In_Area > 2)
            {
                return;
            }
            // Base shapes are drawn fully opaque and mask shapes at 204, about 80 percent. For
            // example, red {255,0,0} gives base ARGB (255,255,0,0) and mask (204,255,0,0).
            byte AlphaValue = 255;
            byte MaskAlphaValue = 204;
            // Black is treated as off: both alphas become 0, so the areas are drawn transparent
            // instead of black.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                AlphaValue = 0;
                MaskAlphaValue = 0;
            }
            // The Animation element is hidden on every call and is shown again only by the generic
            // storyboard branch further down.
            Animation.Visibility = Visibility.Hidden;
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                System.Threading.Thread.Sleep(SleepTime);
                // Only storyboard effects outside this list recolour the mask shapes; the switch
                // handles Meteor, Stack, Energy and Marquee and does nothing for the rest, such as
                // Animations_RainbowFlashing.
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
                    switch (ItemStylesName[In_StyleIndex])
                    {
                        case "Animations_Meteor":
                        case "Animations_Stack":
                            // For Meteor and Stack, the PCH overlay gets the softer mask alpha
                            // while both JRGB masks get the full alpha.
                            _79_PCH_Meteor_Stack_Energy.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(MaskAlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _79_JRGB_2_Mask.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _79_JRGB_1_Mask.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Energy":
                            _79_PCH_Energy_Mask.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(MaskAlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _79_JRGB_2_Mask.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _79_JRGB_1_Mask.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_JCORSAIR_Marquee":
                            _79_PCH_Marquee.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(MaskAlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _79_JRGB_2_Mask.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _79_JRGB_1_Mask.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                    }
                }
                // Lighting uses one storyboard per area, named by suffix, for example
                // Animations_Lighting_0 for the PCH area.
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting"))
                {
                    // Undoes an earlier storyboard or music effect. Each shape's Tag is set to
                    // Stop before its fill and style are replaced and to Start afterwards.
                    if (Animations == true)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                                Array_Storyboard[i].Stop();
                        }

                        _79_PCH_BasicStyle.Tag = "Stop";
                        _79_JRGB_2_BasicStyle.Tag = "Stop";
                        _79_JRGB_1_BasicStyle.Tag = "Stop";
                        _79_PCH_BasicStyle.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                        _79_JRGB_2_BasicStyle.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                        _79_JRGB_1_BasicStyle.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                        _79_PCH_BasicStyle.Style = TryFindResource("Animation_NoAnimation") as Style;
                        _79_JRGB_2_BasicStyle.Style = TryFindResource("Animation_NoAnimation") as Style;
                        _79_JRGB_1_BasicStyle.Style = TryFindResource("Animation_NoAnimation") as Style;
                        _79_PCH_BasicStyle.Tag = "Start";
                        _79_JRGB_2_BasicStyle.Tag = "Start";
                        _79_JRGB_1_BasicStyle.Tag = "Start";
                        Animations = false;
                    }
                    if (In_AllArea == true)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            // A missing resource leaves a null in that slot, and that area simply
                            // stays still.
                            Array_Storyboard[i] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i.ToString()) as Storyboard;
                            if (Array_Storyboard[i] != null)
                                Array_Storyboard[i].Begin();
                        }
                    }
                    else
                    {
                        // Only the targeted area's Tag is set to Stop, and nothing here sets it
                        // back to Start. Note the order: area 1 is JRGB_1 and area 2 is JRGB_2.
                        switch (In_Area)
                        {
                            case 0:
                                _79_PCH_BasicStyle.Tag = "Stop";
                                break;
                            case 1:
                                _79_JRGB_1_BasicStyle.Tag = "Stop";
                                break;
                            case 2:
                                _79_JRGB_2_BasicStyle.Tag = "Stop";
                                break;
                        }
                        Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as Storyboard;
                        if (Array_Storyboard[In_Area] != null)
                            Array_Storyboard[In_Area].Begin();
                    }

                }
                else
                {
                    // No entry in ItemStylesName has this name, so with the current table the else
                    // branch always runs.
                    if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = TryFindResource("Animations_Rainbow" + "_" + i.ToString()) as Storyboard;
                            if (Array_Storyboard[i] != null)
                                Array_Storyboard[i].Begin();
                        }
                    }
                    else
                    {
                        // Single-storyboard effects run on the Animation element for all areas at
                        // once. Every slot is stopped first, and the new storyboard is looked up
                        // by the bare effect name and stored in slot 0. Slots 1 and 2 keep their
                        // stopped storyboards.
                        Animations = true;
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                                Array_Storyboard[i].Stop();
                        }
                        System.Threading.Thread.Sleep(SleepTime);
                        Animation.Visibility = Visibility.Visible;
                        Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                        if (Array_Storyboard[0] != null)
                            Array_Storyboard[0].Begin();
                    }
                }
            }
            else
            {
                // Style path: the effect name is looked up as a Style resource, not a Storyboard.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
                if (Animations == true)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                            Array_Storyboard[i].Stop();
                    }
                    _79_PCH_BasicStyle.Tag = "Stop";
                    _79_JRGB_2_BasicStyle.Tag = "Stop";
                    _79_JRGB_1_BasicStyle.Tag = "Stop";
                    _79_PCH_BasicStyle.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                    _79_JRGB_2_BasicStyle.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                    _79_JRGB_1_BasicStyle.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                    _79_PCH_BasicStyle.Style = TryFindResource("Animation_NoAnimation") as Style;
                    _79_JRGB_2_BasicStyle.Style = TryFindResource("Animation_NoAnimation") as Style;
                    _79_JRGB_1_BasicStyle.Style = TryFindResource("Animation_NoAnimation") as Style;
                    _79_PCH_BasicStyle.Tag = "Start";
                    _79_JRGB_2_BasicStyle.Tag = "Start";
                    _79_JRGB_1_BasicStyle.Tag = "Start";
                    Animations = false;
                }
                // Music effects always cover every area and set the flag, so the next effect
                // change first resets the shapes.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") ||
                    ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    Animations = true;
                    In_AllArea = true;
                }
                // Every storyboard is stopped and all three shapes are marked Stop before they are
                // recoloured. The style is applied and the Tag set back to Start only when the
                // resource exists; otherwise the shapes are left with Tag Stop.
                if (In_AllArea == true)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                            Array_Storyboard[i].Stop();
                    }
                    _79_PCH_BasicStyle.Tag = "Stop";
                    _79_JRGB_2_BasicStyle.Tag = "Stop";
                    _79_JRGB_1_BasicStyle.Tag = "Stop";
                    System.Threading.Thread.Sleep(SleepTime);
                    _79_PCH_BasicStyle.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    _79_JRGB_2_BasicStyle.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    _79_JRGB_1_BasicStyle.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (StyleResource != null)
                    {
                        _79_PCH_BasicStyle.Style = StyleResource;
                        _79_JRGB_2_BasicStyle.Style = StyleResource;
                        _79_JRGB_1_BasicStyle.Style = StyleResource;
                        _79_PCH_BasicStyle.Tag = "Start";
                        _79_JRGB_2_BasicStyle.Tag = "Start";
                        _79_JRGB_1_BasicStyle.Tag = "Start";
                    }
                }
                else
                {
                    // A negative area with In_AllArea false changes nothing on this path.
                    if (In_Area > -1)
                    {
                        // Only this area's storyboard is stopped, so effects running in the other
                        // areas continue.
                        if (Array_Storyboard[In_Area] != null)
                            Array_Storyboard[In_Area].Stop();
                        switch (In_Area)
                        {
                            case 0:
                                // The fill changes even when no style was found. The Stop, pause,
                                // apply, Start sequence runs only when there is a style to apply.
                                _79_PCH_BasicStyle.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    _79_PCH_BasicStyle.Tag = "Stop";
                                    System.Threading.Thread.Sleep(SleepTime);
                                    _79_PCH_BasicStyle.Style = StyleResource;
                                    _79_PCH_BasicStyle.Tag = "Start";
                                }
                                break;
                            case 1:
                                // Area 1 maps to the JRGB_1 shape, matching the storyboard suffix
                                // _1 used in the lighting branch.
                                _79_JRGB_1_BasicStyle.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    _79_JRGB_1_BasicStyle.Tag = "Stop";
                                    System.Threading.Thread.Sleep(SleepTime);
                                    _79_JRGB_1_BasicStyle.Style = StyleResource;
                                    _79_JRGB_1_BasicStyle.Tag = "Start";
                                }
                                break;
                            case 2:
                                // Area 2 maps to the JRGB_2 shape and follows the same Stop,
                                // pause, apply, Start order as the other two areas.
                                _79_JRGB_2_BasicStyle.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(AlphaValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    _79_JRGB_2_BasicStyle.Tag = "Stop";
                                    System.Threading.Thread.Sleep(SleepTime);
                                    _79_JRGB_2_BasicStyle.Style = StyleResource;
                                    _79_JRGB_2_BasicStyle.Tag = "Start";
                                }
                                break;
                        }
                    }
                }
            }

        }
    }
}
