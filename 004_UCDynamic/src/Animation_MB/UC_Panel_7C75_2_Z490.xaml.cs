/*
 * Previews lighting effects on a panel of four selectable areas. Each radio button is paired by
 * position with a highlight rectangle. Hover and check events only store the button's index in
 * shared MainData fields and invoke a host-supplied callback. The public SetMouseEnterStyle,
 * SetMouseLeaveStyle and SetCheckedStyle read those same fields to change rectangle opacity or
 * check state. SetStyleEffect maps a style index to a resource name. It then either starts
 * storyboards, kept one per area in a two-slot array, or applies a style and RGB fill to the
 * basic-style shapes of area 0 (PCH) and area 1 (JRGB_1). A flag records when a storyboard or
 * music effect was started, so the next static or Lighting call first resets both shapes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_7C75_2_Z490.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7C75_2_Z490 : UserControl
    {
        /// <summary>
        /// One storyboard slot per area: slot 0 for the PCH shapes and slot 1 for JRGB_1. Slot 0
        /// also holds the single storyboard of a whole-panel animation.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[2];
        /// <summary>
        /// Set when a whole-panel storyboard or a music style was last started. The next Lighting
        /// or non-Animations call then stops all storyboards, resets both basic shapes to opaque
        /// red with Animation_NoAnimation, and clears it.
        /// </summary>
        bool Animations;
        /// <summary>
        /// Style looked up in the last non-Animations call. It is null when no resource of that
        /// name exists; in that case fills still change but the shapes keep their previous style.
        /// </summary>
        Style StyleResource;
        /// <summary>
        /// Highlight rectangles; position i matches listRadio[i], so one index stored in MainData
        /// addresses both lists.
        /// </summary>
        List<Rectangle> listRest=new List<Rectangle>();
        List<RadioButton> listRadio = new List<RadioButton>();
        /// <summary>
        /// Milliseconds slept between stopping an effect and applying the next. It blocks the
        /// calling thread, which has to be the UI thread because WPF elements are touched.
        /// </summary>
        int SleepTime = 10;
        /// <summary>
        /// Indexed by In_StyleIndex, and the names are resource keys looked up with
        /// TryFindResource. Some names repeat (Animation_MusicPOP at 11, 12 and 14; Animation_Music
        /// at 13 and 15; Animations_Rainbow at 1 and 29), so those indices behave identically.
        /// </summary>
        string[] ItemStylesName = {
            "Animation_Off",
            "Animations_Rainbow",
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
        public UC_Panel_7C75_2_Z490()
        {
            InitializeComponent();
            listRest.Add(Rect1);
            listRest.Add(Rect2);
            listRest.Add(Rect3);
            listRest.Add(Rect4);
            listRadio.Add(PCH);
            listRadio.Add(JRGB1);
            listRadio.Add(JRAINBOW1);
            listRadio.Add(JRAINBOW2);
            // Each button's Tag holds its list index as a string, which the mouse handlers convert
            // back; the Checked handler matches on Name instead.
            for (int i = 0; i < listRadio.Count; i++)
            {
                listRadio[i].Tag = i.ToString();
                listRadio[i].MouseEnter += UC_Panel_7C75_2_Z490_MouseEnter;
                listRadio[i].MouseLeave += UC_Panel_7C75_2_Z490_MouseLeave;
                listRadio[i].Checked += UC_Panel_7C75_2_Z490_Checked;
            }
        }

        private void UC_Panel_7C75_2_Z490_Checked(object sender, RoutedEventArgs e)
        {
            // Maps the button name to the same index its Tag holds. The callback is invoked
            // without a null check, so the host has to assign CheckedCallback before any button
            // can be checked.
            switch ((sender as RadioButton).Name)
            {
                case "PCH":
                    MainData.iCheckedCallBackIndex = 0; CheckedCallback.Invoke(); break;
                case "JRGB1":
                    MainData.iCheckedCallBackIndex = 1; CheckedCallback.Invoke(); break;
                case "JRAINBOW1":
                    MainData.iCheckedCallBackIndex = 2; CheckedCallback.Invoke(); break;
                case "JRAINBOW2":
                    MainData.iCheckedCallBackIndex = 3; CheckedCallback.Invoke(); break;
            }
            return;
        }

        private void UC_Panel_7C75_2_Z490_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Convert.ToInt32 parses the Tag string set in the constructor, e.g. "2" for
            // JRAINBOW1. SetMouseLeaveStyle later reads this field.
            MainData.iLeaveCallBackIndex =Convert.ToInt32((sender as RadioButton).Tag);
            MouseLeaveCallback.Invoke();
        }

        private void UC_Panel_7C75_2_Z490_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseEnterCallback.Invoke();
        }

        public void SetMouseEnterStyle()
        {
            // Dims the hovered area's highlight to 0.2, using the index stored by the last
            // MouseEnter.
            listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
        }
        public void SetMouseLeaveStyle()
        {
            // A checked area keeps a faint 0.1 highlight after the pointer leaves; an unchecked
            // one goes fully transparent.
            if (listRadio[MainData.iLeaveCallBackIndex].IsChecked.Value)
            {
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
            }
            else
            {
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0;
            }
        }
        public void SetCheckedStyle()
        {
            // Checks the button chosen by the last Checked event, then clears every highlight,
            // including the one for that button.
            listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
            foreach (Rectangle item in listRest)
            {
                item.Opacity = 0;
            }
        }
        /// <summary>
        /// Hooks assigned by the host; the handlers call them right after writing the matching
        /// MainData index, and the returned object is ignored.
        /// </summary>
        public Func<object> MouseEnterCallback { get; set; }
        public Func<object> MouseLeaveCallback { get; set; }
        public Func<object> CheckedCallback { get; set; }
        /// <summary>
        /// Resets the panel: every highlight becomes invisible and no button stays checked.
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
        /// In_ColorValue must hold at least three bytes, read as red, green and blue. In_Area is 0
        /// for the PCH shapes and 1 for JRGB_1. The value -1 reaches only the static-style path;
        /// there it changes nothing beyond the flag reset unless In_AllArea or a music style covers
        /// both areas.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Only two areas exist on this panel, so any higher area returns before anything
            // changes.
            if (In_Area > 1)
            {
                return;
            }
            // Alpha bytes: the plain fill is opaque (0xFF) and the mask fill uses 0xCC. Pure black
            // (0,0,0) sets both to 0, so black previews as fully transparent.
            byte LightValue = 0xFF;
            byte MaskValue = 0xCC;
            if (In_ColorValue[0] == 0x00 && In_ColorValue[1] == 0x00 && In_ColorValue[2] == 0x00)
            {
                LightValue = 0x00;
                MaskValue = 0x00;
            }
            Animation.Visibility = Visibility.Visible;
            // True only when the name starts with "Animations". For example, Animations_Meteor
            // gives 0, while Animation_Breathing gives -1 and goes to the style path.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                Thread.Sleep(SleepTime);
                // Names in this list get no colour mask. For the rest, the switch tints the mask
                // shapes with the chosen colour. Names without a case, such as
                // Animations_RainbowFlashing, leave the fills unchanged.
                if (!ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow")
                && !ItemStylesName[In_StyleIndex].Equals("Animations_Lighting")
                && !ItemStylesName[In_StyleIndex].Equals("Animations_ColorRing")
                && !ItemStylesName[In_StyleIndex].Equals("Animations_Planetary")
                && !ItemStylesName[In_StyleIndex].Equals("Animations_DoubleMeteor")
                && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Blink")
                && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Clock")
                && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorPulse")
                && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorShift")
                && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorWave")
                && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_RainbowWave")
                && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Visor"))
                {
                    switch (ItemStylesName[In_StyleIndex])
                    {
                        case "Animations_Meteor":
                        case "Animations_Stack":
                            // The mask uses alpha MaskValue and the JRGB_1 mask uses LightValue.
                            // For example, colour (0,128,255) gives a mask of #CC0080FF and a
                            // light fill of #FF0080FF.
                            _75_PCH_Meteor_Stack_Energy.Fill = new SolidColorBrush(
                                Color.FromArgb(MaskValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _75_JRGB_1_Mask.Fill = new SolidColorBrush(
                                Color.FromArgb(LightValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Energy":
                            _75_PCH_Energy_Mask.Fill = new SolidColorBrush(
                                Color.FromArgb(MaskValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _75_JRGB_1_Mask.Fill = new SolidColorBrush(
                                Color.FromArgb(LightValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_JCORSAIR_Marquee":
                            _75_PCH_Marquee.Fill = new SolidColorBrush(
                                Color.FromArgb(MaskValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            _75_JRGB_1_Mask.Fill = new SolidColorBrush(
                                Color.FromArgb(LightValue, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                    }
                }
                // Lighting is the one storyboard effect that can run per area, using resources
                // named Animations_Lighting_0 and Animations_Lighting_1.
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting"))
                {
                    // Undoes a previous whole-panel or music effect, so both shapes restart from
                    // the red no-animation state before per-area storyboards begin.
                    if (Animations)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Stop();
                            }
                        }
                        _75_PCH_BasicStyle.Tag="Stop";
                        _75_JRGB_1_BasicStyle.Tag="Stop";

                        _75_PCH_BasicStyle.Fill =
                           new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                        _75_JRGB_1_BasicStyle.Fill =
                          new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                        _75_PCH_BasicStyle.Style = TryFindResource("Animation_NoAnimation") as Style;
                        _75_JRGB_1_BasicStyle.Style = TryFindResource("Animation_NoAnimation") as Style;

                        _75_PCH_BasicStyle.Tag = "Start";
                        _75_JRGB_1_BasicStyle.Tag = "Start";
                        Animations = false;
                    }
                    // For all areas, each slot i gets Animations_Lighting_i; a missing resource
                    // leaves that slot null and it is skipped.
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
                        // Only the chosen area is retagged and restarted. For example, In_Area 1
                        // loads Animations_Lighting_1 into slot 1 and leaves slot 0 running.
                        switch (In_Area)
                        {
                            case 0:
                                _75_PCH_BasicStyle.Tag = "Stop";
                                break;
                            case 1:
                                _75_JRGB_1_BasicStyle.Tag = "Stop";
                                break;
                        }
                        Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as Storyboard;
                        if (Array_Storyboard[In_Area] != null)
                        {
                            Array_Storyboard[In_Area].Begin();
                        }
                    }
                }
                else
                {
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
                    }
                    else
                    {
                        // Other Animations styles run one storyboard over the whole panel, named
                        // exactly like the style and stored in slot 0. Setting the flag makes the
                        // next static or Lighting call reset the shapes. The Animation element
                        // stays collapsed until the next call makes it visible again.
                        Animations = true;
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Stop();
                            }
                        }
                        Thread.Sleep(SleepTime);
                        Animation.Visibility = Visibility.Collapsed;
                        Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                        if (Array_Storyboard[0] != null)
                        {
                            Array_Storyboard[0].Begin();
                        }
                    }
                }
            }
            else
            {
                // Static styles: the Style resource shares the style name. A null result still
                // lets the colour fill change below.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
                // Leaving a storyboard effect: stops all slots, resets both shapes to red
                // Animation_NoAnimation, then clears the flag so this reset runs once.
                if (Animations)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                        {
                            Array_Storyboard[i].Stop();
                        }
                    }
                    _75_PCH_BasicStyle.Tag = "Stop";
                    _75_JRGB_1_BasicStyle.Tag = "Stop";
                    _75_PCH_BasicStyle.Fill =
                       new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                    _75_JRGB_1_BasicStyle.Fill =
                      new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00));
                    _75_PCH_BasicStyle.Style = TryFindResource("Animation_NoAnimation") as Style;
                    _75_JRGB_1_BasicStyle.Style = TryFindResource("Animation_NoAnimation") as Style;

                    _75_PCH_BasicStyle.Tag = "Start";
                    _75_JRGB_1_BasicStyle.Tag = "Start";
                    Animations = false;
                }
                // Music styles always cover both areas and set the flag, so the next call resets
                // the shapes first.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") 
                    || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    Animations = true;
                    In_AllArea = true;
                }
                // Both shapes get the same fill. Tag goes to Stop before the pause and back to
                // Start only when a style was found and applied.
                if (In_AllArea)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                        {
                            Array_Storyboard[i].Stop();
                        }
                    }
                    _75_PCH_BasicStyle.Tag = "Stop";
                    _75_JRGB_1_BasicStyle.Tag = "Stop";

                    Thread.Sleep(SleepTime);

                    _75_PCH_BasicStyle.Fill =
                       new SolidColorBrush(Color.FromArgb(LightValue,
                       In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    _75_JRGB_1_BasicStyle.Fill =
                      new SolidColorBrush(Color.FromArgb(LightValue,
                      In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (StyleResource!=null)
                    {
                        _75_PCH_BasicStyle.Style = StyleResource;
                        _75_JRGB_1_BasicStyle.Style = StyleResource;

                        _75_PCH_BasicStyle.Tag = "Start";
                        _75_JRGB_1_BasicStyle.Tag = "Start";
                    }
                }
                else
                {
                    // Single-area update: stops only that area's storyboard slot and fills its
                    // shape (case 0 is PCH, case 1 is JRGB_1). The style is then swapped in after
                    // the pause, between the Stop and Start tags.
                    if (In_Area>-1)                   
                    {
                        if (Array_Storyboard[In_Area] != null)
                        {
                            Array_Storyboard[In_Area].Stop();
                        }

                        switch (In_Area)
                        {
                            case 0:

                                _75_PCH_BasicStyle.Fill =
                                    new SolidColorBrush(Color.FromArgb(LightValue,
                                    In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    _75_PCH_BasicStyle.Tag = "Stop";

                                    Thread.Sleep(SleepTime);

                                    _75_PCH_BasicStyle.Style = StyleResource;

                                    _75_PCH_BasicStyle.Tag = "Start";
                                }
                                break;
                            case 1:
                                _75_JRGB_1_BasicStyle.Fill =
                                    new SolidColorBrush(Color.FromArgb(LightValue,
                                    In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                if (StyleResource != null)
                                {
                                    _75_JRGB_1_BasicStyle.Tag = "Stop";

                                    Thread.Sleep(SleepTime);

                                    _75_JRGB_1_BasicStyle.Style = StyleResource;
                                    _75_JRGB_1_BasicStyle.Tag = "Start";
                                }
                                break;
                        }
                    }
                }
            }
        }
    }
}
