/*
 * Runs a WPF panel with four selectable areas, each a radio button paired with an overlay
 * rectangle, and previews lighting effects on named shapes. Hover and check events write the area
 * index into shared MainData fields and then invoke callbacks that the host assigns. The host is
 * expected to answer by calling SetMouseEnterStyle, SetMouseLeaveStyle or SetCheckedStyle, which
 * read those same MainData fields to pick the rectangle to change. The callbacks are invoked
 * without a null check, so they must be assigned before the user can hover or click.
 * SetStyleEffect stops any running storyboard, picks alpha values from the colour, then either
 * recolours shapes and starts a storyboard resource, or recolours the A_Path shapes and applies a
 * Style resource.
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
using System.Threading;

namespace UC_Dynamic.Animation_MB
{
    public partial class UC_Panel_B926_1 : UserControl
    {
        bool Animations = false;
        /// <summary>
        /// SetStyleEffect stores each storyboard it starts in slot 0, and stops every non-null slot
        /// before applying a new effect.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[3];
        /// <summary>
        /// Holds the last Style looked up by SetStyleEffect; it is null when no resource has that
        /// name, and then the paths keep the style they already had.
        /// </summary>
        Style StyleResource = null;
        /// <summary>
        /// Overlay rectangles, index-aligned with listRadio: entry i in one list is the same area
        /// as entry i in the other.
        /// </summary>
        List<Rectangle> listRest = new List<Rectangle>();
        List<RadioButton> listRadio = new List<RadioButton>();
        /// <summary>
        /// Milliseconds that SetStyleEffect blocks the calling thread before it starts a storyboard
        /// or swaps styles.
        /// </summary>
        private int SleepTime = 10;
        /// <summary>
        /// Indexed by In_StyleIndex in SetStyleEffect, so valid indexes are 0 to 14. Names that
        /// begin with "Animations" are looked up as Storyboard resources and all others as Style
        /// resources.
        /// </summary>
        private string[] ItemStylesName = new string[15] {
          "Animation_Off",
          "Animations_Default",
          "Animations_Rainbow",
          "Animations_JALVADOR_RainbowWave",
          "Animations_JALVADOR_Clock",
          "Animations_Random",
          "Animation_NoAnimation",
          "Animation_Breathing",
          "Animations_Lightning",
          "Animations_JALVADOR_Visor",
          "Animation_Flashing",
          "Animations_RainbowFlashing",
          "Animations_Marquee",
          "Animations_Meteor",
          "Animation_Music"
        };

        public UC_Panel_B926_1()
        {
            InitializeComponent();
            // The order of these Add calls fixes each area's index, and the Checked handler's
            // name-to-index mapping below must agree with it.
            listRest.Add(Rect1);
            listRest.Add(Rect2);
            listRest.Add(Rect3);
            listRest.Add(Rect4);

            listRadio.Add(LED1);
            listRadio.Add(LED2);
            listRadio.Add(LED3);
            listRadio.Add(LED4);

            for (int i = 0; i < listRadio.Count; i++)
            {
                // The Tag stores the index as text, and the mouse handlers parse it back. LED3,
                // for example, gets "2".
                listRadio[i].Tag = i.ToString();
                listRadio[i].MouseEnter += UC_Panel_B926_1_MouseEnter;
                listRadio[i].MouseLeave += UC_Panel_B926_1_MouseLeave;
                listRadio[i].Checked += UC_Panel_B926_1_Checked;
            }
        }

        #region Register Event.
        /// <summary>
        /// Maps the button name to an index rather than reading Tag. A sender whose name is not
        /// LED1 to LED4 sets nothing and invokes no callback.
        /// </summary>
        private void UC_Panel_B926_1_Checked(object sender, RoutedEventArgs e)
        {
            switch ((sender as RadioButton).Name)
            {
                case "LED1": MainData.iCheckedCallBackIndex = 0; CheckedCallback(); break;
                case "LED2": MainData.iCheckedCallBackIndex = 1; CheckedCallback(); break;
                case "LED3": MainData.iCheckedCallBackIndex = 2; CheckedCallback(); break;
                case "LED4": MainData.iCheckedCallBackIndex = 3; CheckedCallback(); break;
            }
        }

        private void UC_Panel_B926_1_MouseLeave(object sender, MouseEventArgs e)
        {
            // Records which area the pointer left before the host callback runs, so
            // SetMouseLeaveStyle can read it.
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseLeaveCallback();
        }

        private void UC_Panel_B926_1_MouseEnter(object sender, MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseEnterCallback();
        }
        #endregion

        #region Set UI Style Event.
        /// <summary>
        /// A hovered area's overlay is shown at opacity 0.2, stronger than the 0.1 used for a
        /// checked area that is not hovered.
        /// </summary>
        public void SetMouseEnterStyle()
        {
            listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
        }

        public void SetMouseLeaveStyle()
        {
            // On leave, a checked area keeps a faint 0.1 overlay and an unchecked one returns to
            // fully transparent.
            if (listRadio[MainData.iLeaveCallBackIndex].IsChecked.Value == true)
            {
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
            }
            else
            {
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0.0;
            }
        }

        /// <summary>
        /// Setting IsChecked to true on an unchecked button raises Checked again and so runs
        /// CheckedCallback again. When this is called from that callback, the button is already
        /// checked and no second event fires.
        /// </summary>
        public void SetCheckedStyle()
        {
            listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;

            // Every overlay is cleared, the checked one included. The checked area only regains
            // its 0.1 overlay after a later mouse leave goes through SetMouseLeaveStyle.
            foreach (Rectangle ret in listRest)
            {
                ret.Opacity = 0.0;
            }
        }
        #endregion

        #region Register Callback Function.
        /// <summary>
        /// Each callback is invoked as a plain call, and its returned object is ignored by this
        /// control.
        /// </summary>
        public Func<object> MouseEnterCallback
        {
            get { return mouse_enter_Callback; }
            set { mouse_enter_Callback = value; }
        }
        private Func<object> mouse_enter_Callback = null;

        public Func<object> MouseLeaveCallback
        {
            get { return mouse_leave_Callback; }
            set { mouse_leave_Callback = value; }
        }
        private Func<object> mouse_leave_Callback = null;

        public Func<object> CheckedCallback
        {
            get { return checked_Callback; }
            set { checked_Callback = value; }
        }
        private Func<object> checked_Callback = null;
        #endregion

        /// <summary>
        /// Resets every area to its unselected look; unchecking a button does not raise Checked, so
        /// no callback runs.
        /// </summary>
        public void ClearAllRect()
        {
            foreach (Rectangle rect in listRest)
            {
                rect.Opacity = 0.0;
            }
            foreach (RadioButton rbtn in listRadio)
            {
                rbtn.IsChecked = false;
            }
        }

        /// <summary>
        /// In_ColorValue is read at indexes 0, 1 and 2 as red, green and blue. In_AllArea matters
        /// only for the NoAnimation and Breathing styles.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            for (int StoryIndex = 0; StoryIndex < Array_Storyboard.Length; StoryIndex++)
            {
                if (Array_Storyboard[StoryIndex] != null)
                {
                    Array_Storyboard[StoryIndex].Stop();
                }
            }

            // The V_ shapes and A_Path3 use alpha a, and every other shape uses alpha b. For
            // colour (255,0,0) the fills come out as #99FF0000 and #CCFF0000.
            byte a = 0x99, b = 0xcc;
            // Pure black turns both alphas to zero, so the recoloured shapes become fully
            // transparent instead of drawing black.
            if ((In_ColorValue[0] == 0) && (In_ColorValue[1] == 0) && (In_ColorValue[2] == 0))
            {
                a = 0x00; b = 0x00;
            }

            // The Animation element is hidden first and shown again only in the storyboard branch,
            // so a Style effect leaves it hidden.
            Animation.Visibility = Visibility.Hidden;
            // IndexOf == 0 means the name starts with "Animations". "Animation_Breathing" fails
            // the test because its tenth character is '_' rather than 's'.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                Thread.Sleep(SleepTime);

                // Only these four names are recoloured here; any other "Animations" name keeps the
                // shape colours it already has.
                switch (ItemStylesName[In_StyleIndex])
                {
                    case "Animations_Marquee":
                        V_Marquee.Fill = new SolidColorBrush(Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        V_Marquee1.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        V_Marquee2.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        V_Marquee3.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Marquee0.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Marquee1.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        break;

                    case "Animations_Meteor":
                        V_WaterDrop.Fill = new SolidColorBrush(Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        V_WaterDrop1.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        V_WaterDrop2.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        V_WaterDrop3.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        WaterDrop0.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        WaterDrop1.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        break;

                    // Lightning always uses red and ignores the RGB passed in, but its alphas
                    // still follow the black test above.
                    case "Animations_Lightning":
                        V_Lightning.Fill = new SolidColorBrush(Color.FromArgb(a, 0xff, 0x00, 0x00));
                        V_Lightning1.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        V_Lightning2.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        V_Lightning3.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        Lightning0.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        Lightning1.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        break;

                    // Random paints all four shape groups red, whichever of them its storyboard
                    // animates.
                    case "Animations_Random":
                        V_Marquee.Fill = new SolidColorBrush(Color.FromArgb(a, 0xff, 0x00, 0x00));
                        V_Marquee1.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        V_Marquee2.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        V_Marquee3.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        Marquee0.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        Marquee1.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));

                        V_WaterDrop.Fill = new SolidColorBrush(Color.FromArgb(a, 0xff, 0x00, 0x00));
                        V_WaterDrop1.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        V_WaterDrop2.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        V_WaterDrop3.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        WaterDrop0.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        WaterDrop1.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));

                        V_Lightning.Fill = new SolidColorBrush(Color.FromArgb(a, 0xff, 0x00, 0x00));
                        V_Lightning1.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        V_Lightning2.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        V_Lightning3.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        Lightning0.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        Lightning1.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));

                        V_Flashing_Breathing.Fill = new SolidColorBrush(Color.FromArgb(a, 0xff, 0x00, 0x00));
                        V_Flashing_Breathing1.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        V_Flashing_Breathing2.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        V_Flashing_Breathing3.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        F_Flashing_Breathing.Fill = new SolidColorBrush(Color.FromArgb(b, 0xff, 0x00, 0x00));
                        break;
                }

                Animation.Visibility = Visibility.Visible;
                // The storyboard is found by the same name as the style entry. If no such resource
                // exists, nothing starts, yet Animation stays visible.
                Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                if (Array_Storyboard[0] != null)
                {

                    Array_Storyboard[0].Begin();
                }
            }
            else
            {
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                // Only these two styles honour In_AllArea; every other Style effect paints all
                // paths with In_ColorValue.
                if ((ItemStylesName[In_StyleIndex] == "Animation_NoAnimation") ||
                    (ItemStylesName[In_StyleIndex] == "Animation_Breathing"))
                {
                    if (In_AllArea == true)
                    {
                        A_Path.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        A_Path1.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        A_Path2.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        A_Path3.Fill = new SolidColorBrush(Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        A_Path4.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    }
                    else
                    {
                        // Per-area colours come from the main window's Array_B926MultiColorValue
                        // rows: A_Path uses row 3, A_Path1 uses row 0, A_Path2 and A_Path3 use row
                        // 1, and A_Path4 uses row 2. The alphas a and b still come from
                        // In_ColorValue, so passing black hides these shapes too.
                        A_Path.Fill = new SolidColorBrush(Color.FromArgb(b, MainData.main_window.Array_B926MultiColorValue[3][0], MainData.main_window.Array_B926MultiColorValue[3][1], MainData.main_window.Array_B926MultiColorValue[3][2]));
                        A_Path1.Fill = new SolidColorBrush(Color.FromArgb(b, MainData.main_window.Array_B926MultiColorValue[0][0], MainData.main_window.Array_B926MultiColorValue[0][1], MainData.main_window.Array_B926MultiColorValue[0][2]));
                        A_Path2.Fill = new SolidColorBrush(Color.FromArgb(b, MainData.main_window.Array_B926MultiColorValue[1][0], MainData.main_window.Array_B926MultiColorValue[1][1], MainData.main_window.Array_B926MultiColorValue[1][2]));
                        A_Path3.Fill = new SolidColorBrush(Color.FromArgb(a, MainData.main_window.Array_B926MultiColorValue[1][0], MainData.main_window.Array_B926MultiColorValue[1][1], MainData.main_window.Array_B926MultiColorValue[1][2]));
                        A_Path4.Fill = new SolidColorBrush(Color.FromArgb(b, MainData.main_window.Array_B926MultiColorValue[2][0], MainData.main_window.Array_B926MultiColorValue[2][1], MainData.main_window.Array_B926MultiColorValue[2][2]));
                    }
                }
                else
                {
                    A_Path.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    A_Path1.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    A_Path2.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    A_Path3.Fill = new SolidColorBrush(Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    A_Path4.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }

                // The paths are recoloured even when the lookup fails; only the style and tag
                // switch is skipped.
                if (StyleResource != null)
                {
                    // Each Tag goes from "Stop" to "Start" around the Style swap, so any trigger
                    // in the style that is keyed on Tag sees "Start" only once the new Style is in
                    // place.
                    A_Path.Tag = "Stop";
                    A_Path1.Tag = "Stop";
                    A_Path2.Tag = "Stop";
                    A_Path3.Tag = "Stop";
                    A_Path4.Tag = "Stop";

                    // The sleep blocks the calling thread between marking the paths stopped and
                    // assigning the new Style.
                    Thread.Sleep(SleepTime);

                    A_Path.Style = StyleResource;
                    A_Path1.Style = StyleResource;
                    A_Path2.Style = StyleResource;
                    A_Path3.Style = StyleResource;
                    A_Path4.Style = StyleResource;

                    A_Path.Tag = "Start";
                    A_Path1.Tag = "Start";
                    A_Path2.Tag = "Start";
                    A_Path3.Tag = "Start";
                    A_Path4.Tag = "Start";
                }
            }
        }
    }
}
