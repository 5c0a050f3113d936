/*
 * Previews lighting effects on a panel drawing and tracks hover and selection over six header
 * radio buttons, each paired with a highlight rectangle. SetStyleEffect picks a name from
 * ItemStylesName by index. Names starting with "Animations" run storyboards, either per area or as
 * one whole-panel storyboard in slot 0. The other names apply a Style and a fill colour to one
 * area or to all of Path to Path4. The Animations flag records that a whole-panel or music effect
 * was started, so the next call first stops every storyboard and resets the paths. Radio events
 * write an index into MainData and invoke a callback, and the Set...Style methods read those same
 * MainData indexes back to set rectangle opacity and checked state.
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
    /// UC_Panel_7C06_1_X299.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_7C06_1_X299 : UserControl
    {
        /// <summary>
        /// Fills the rectangle and radio button lists in the same order, so rectangle i is the
        /// highlight for radio button i; the hover and check methods below depend on this shared
        /// position.
        /// </summary>
        public UC_Panel_7C06_1_X299()
        {
            InitializeComponent();
            listRest.Add(Rect1);
            listRest.Add(Rect2);
            listRest.Add(Rect3);
            listRest.Add(Rect4);
            listRest.Add(Rect5);
            listRest.Add(Rect6);
            listRadio.Add(PCH);
            listRadio.Add(IOCover);
            listRadio.Add(JRGB);
            listRadio.Add(JRAINBOW1);
            listRadio.Add(JRAINBOW2);
            listRadio.Add(JCORSAIR_STRIP);
            for (int i = 0; i < listRadio.Count; i++)
            {
                // Each button's Tag holds its list index as text, which the mouse handlers parse
                // back with Convert.ToInt32; reordering the Add calls changes the indexes they
                // report.
                listRadio[i].Tag = i.ToString();
                listRadio[i].MouseEnter += UC_Panel_7C06_1_X299_MouseEnter;
                listRadio[i].MouseLeave += UC_Panel_7C06_1_X299_MouseLeave;
                listRadio[i].Checked += UC_Panel_7C06_1_X299_Checked;
            }
        }

        #region Animation effects

        /// <summary>
        /// One storyboard slot per area 0–2. Per-area effects use slot In_Area and whole-panel
        /// effects use slot 0 alone. Every reset loops over all three slots, so a storyboard can
        /// only be stopped later if it was stored here.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[3];

        /** Collect all of rectangle object into list **/
        List<Rectangle> listRest = new List<Rectangle>();

        /** Collect all of radio button object into list **/
        List<RadioButton> listRadio = new List<RadioButton>();

        /** Global stylename for software LED **/
        string[] ItemStylesName = new string[]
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
        /// Set when a whole-panel storyboard or a music style is started. The next SetStyleEffect
        /// call that sees it stops all storyboards and returns Path to Path4 to opaque red with the
        /// Animation_NoAnimation style before applying the new effect, then clears it.
        /// </summary>
        bool Animations;

        /// <summary>
        /// Style found for the current static effect, or null when no resource has that name. When
        /// null, the paths still get the new fill but no style is applied; in the all-area case
        /// their Tags stay "Stop".
        /// </summary>
        Style StyleResource;

        /// <summary>
        /// Milliseconds that Thread.Sleep blocks whichever thread calls SetStyleEffect, before
        /// certain tag, style and fill changes.
        /// </summary>
        int SleepTime = 10;

        /// <summary>
        /// Applies effect In_StyleIndex, an index into ItemStylesName (0–29), to area In_Area, or
        /// to every area when In_AllArea is true. In_ColorValue must hold at least three bytes,
        /// read as red, green and blue. Areas map to paths as 0 → Path, 1 → Path1 to Path3, 2 →
        /// Path4.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Area 7 with index 14 (Animation_MusicPOP) is remapped to 29 (Animations_ColorRing),
            // so that area runs the storyboard effect instead of the static music style.
            if (In_Area == 7 && In_StyleIndex == 14) In_StyleIndex = 29;
            // Only areas 0–2 pass unless the index is 29. For example, area 5 with index 4 returns
            // with nothing changed, while area 7 with index 14 continues as 29.
            if (In_Area > 2 && In_StyleIndex != 29) //mb provide 3 colors at most
                return;
            // Pure black is drawn fully transparent: (0,0,0) gives alpha 0, and any other colour
            // gives alpha 255.
            byte alpha = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
                alpha = 0;

            // Hidden on every call that gets this far; only the whole-panel storyboard branch
            // below makes it visible again.
            Animation.Visibility = Visibility.Hidden;

            // Names beginning with "Animations" are storyboard effects. Names beginning with
            // "Animation_" do not match at position 0 and fall to the static-style branch. For
            // example, index 2 "Animations_Meteor" comes here, while index 4 "Animation_Breathing"
            // does not.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                System.Threading.Thread.Sleep(SleepTime);
                // The names listed here get no fill from In_ColorValue; all other storyboard names
                // go through the colour switch below.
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
                    // Paints the input colour onto the shapes that each listed effect uses, e.g.
                    // Path6 and Path11 for Meteor and Stack. Names not listed fall through the
                    // default case with no fill change.
                    switch (ItemStylesName[In_StyleIndex])
                    {
                        case "Animations_Meteor":
                            Path6.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path11.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Stack":
                            Path6.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path11.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_Energy":
                            Energy.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        case "Animations_JCORSAIR_Marquee":
                            Path22.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path23.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path24.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path25.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path26.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                        default:
                            break;
                    }
                }

                // Per-area storyboard path, taken by Animations_Lighting (index 8). Storyboards
                // are looked up as the effect name plus an area suffix, e.g.
                // "Animations_Lighting_1" for area 1.
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") || ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") )
                {
                    // A whole-panel or music effect was running, so every slot is stopped and Path
                    // to Path4 are reset to red with Animation_NoAnimation. This gives the
                    // per-area storyboards a known starting state.
                    if (Animations)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                            if (Array_Storyboard[i] != null)
                                Array_Storyboard[i].Stop();
                        Path.Tag = "Stop";
                        Path1.Tag = "Stop";
                        Path2.Tag = "Stop";
                        Path3.Tag = "Stop";
                        Path4.Tag = "Stop";
                        Path.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path3.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path4.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path1.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path3.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path4.Style = TryFindResource("Animation_NoAnimation") as Style;
                        Path.Tag = "Start";
                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                        Animations = false;
                    }
                    // Looks up and starts the _0, _1 and _2 storyboards, replacing all three
                    // slots. A name with no resource leaves null in its slot, and nothing starts
                    // there.
                    if (In_AllArea)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i) as Storyboard;
                            if (Array_Storyboard[i] != null)
                                Array_Storyboard[i].Begin();
                        }
                    }
                    else
                    {
                        // Only the chosen area's paths get Tag "Stop" before that area's
                        // storyboard starts; the other areas keep their current state.
                        switch (In_Area)
                        {
                            case 0:
                                Path.Tag = "Stop";
                                break;
                            case 1:
                                Path1.Tag = "Stop";
                                Path2.Tag = "Stop";
                                Path3.Tag = "Stop";
                                break;
                            case 2:
                                Path4.Tag = "Stop";
                                break;
                            default:
                                break;
                        }
                        // In_Area indexes the three-slot array directly, so it must be 0–2 on this
                        // path.
                        Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area) as Storyboard;
                        if (Array_Storyboard[In_Area] != null)
                            Array_Storyboard[In_Area].Begin();
                    }
                }
                else
                {
                    if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {                         
                            Array_Storyboard[i] = TryFindResource("Animations_Rainbow" + "_" + i) as Storyboard;
                            if (Array_Storyboard[i] != null)
                                Array_Storyboard[i].Begin();
                        }
                    }
                    else
                    {
                        // Whole-panel storyboard: effects such as Meteor, Stack, Energy or
                        // ColorRing run a single storyboard named exactly like the effect, held in
                        // slot 0, and Animation is made visible. Only slot 0 is stopped first; the
                        // flag makes the next call reset all paths.
                        Animations = true;
                        Animation.Visibility = Visibility.Visible;
                        if (Array_Storyboard[0] != null)
                            Array_Storyboard[0].Stop();
                        Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                        if (Array_Storyboard[0]!=null)
                            Array_Storyboard[0].Begin();
                    }
                }
            }

            #region Static style effects
            else
            {
                // Static effect: the Style resource is looked up by the effect's own name, e.g.
                // index 5 gives "Animation_Flashing".
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
                // Same reset as in the storyboard branch. It runs before the new static style is
                // applied, so leftover red and Animation_NoAnimation are overwritten below only
                // for the areas this call covers.
                if (Animations)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                        if (Array_Storyboard[i] != null)
                            Array_Storyboard[i].Stop();
                    Path.Tag = "Stop";
                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    Path.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    Path.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path1.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path2.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path3.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path4.Style = TryFindResource("Animation_NoAnimation") as Style;
                    Path.Tag = "Start";
                    Path1.Tag = "Start";
                    Path2.Tag = "Start";
                    Path3.Tag = "Start";
                    Path4.Tag = "Start";
                    Animations = false;
                }

                // Music styles are always applied to every area, and they set the flag so the
                // following call resets the paths first. For example, area 1 with index 13 paints
                // all five paths.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    Animations = true;
                    In_AllArea = true;
                }

                // All three storyboards are stopped so no per-area animation keeps running under
                // the new static style. The sequence is Tags "Stop", a sleep, new fills, and then
                // the style and "Start" only if the style exists.
                if (In_AllArea)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                        if (Array_Storyboard[i] != null)
                            Array_Storyboard[i].Stop();
                    Path.Tag = "Stop";
                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    System.Threading.Thread.Sleep(SleepTime);
                    Path.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (StyleResource != null)
                    {
                        Path.Style = StyleResource;
                        Path1.Style = StyleResource;
                        Path2.Style = StyleResource;
                        Path3.Style = StyleResource;
                        Path4.Style = StyleResource;
                        Path.Tag = "Start";
                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                    }
                }
                else  if (In_Area > -1)
                {
                    // Only this area's storyboard is stopped; storyboards started for other areas
                    // keep running.
                    if (Array_Storyboard[In_Area] != null)
                        Array_Storyboard[In_Area].Stop();

                    // Each case sets the fill even when no style was found. When a style exists,
                    // the area's Tags go to "Stop", then the thread sleeps, then the Style is set
                    // and the Tags go to "Start".
                    switch (In_Area)
                    {
                        case 0:
                            Path.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path.Style = StyleResource;
                                Path.Tag = "Start";
                            }                         
                            break;
                        case 1:
                            Path1.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path2.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Path3.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path1.Tag = "Stop";
                                Path2.Tag = "Stop";
                                Path3.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path1.Style = StyleResource;
                                Path2.Style = StyleResource;
                                Path3.Style = StyleResource;
                                Path1.Tag = "Start";
                                Path2.Tag = "Start";
                                Path3.Tag = "Start";
                            }
                            break;
                        case 2:
                            Path4.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                Path4.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path4.Style = StyleResource;
                                Path4.Tag = "Start";
                            }                                                                       
                            break;
                        default:
                            break;
                    }                 
                }
            }
            #endregion
        }
        #endregion

        #region Radio button function

        /// <summary>
        /// Maps the checked button to index 0–5 in MainData.iCheckedCallBackIndex and invokes
        /// CheckedCallback. The delegate must be assigned before any button becomes checked,
        /// because invoking a null delegate throws.
        /// </summary>
        private void UC_Panel_7C06_1_X299_Checked(object sender, RoutedEventArgs e)
        {
            switch ((sender as RadioButton).Name)
            {
                case "PCH":
                    MainData.iCheckedCallBackIndex = 0;
                    CheckedCallback();
                    break;
                case "IOCover":
                    MainData.iCheckedCallBackIndex = 1;
                    CheckedCallback();
                    break;
                case "JRGB":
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
                case "JCORSAIR_STRIP":
                    // JCORSAIR_STRIP reports only when the current index is 5 or less, or above 8
                    // (no selection). An index of 6 to 8 set elsewhere is kept, and no callback is raised.
                    if (MainData.iCheckedCallBackIndex <= 5 || MainData.iCheckedCallBackIndex > 8)
                    {
                        MainData.iCheckedCallBackIndex = 5;
                        CheckedCallback();
                    }
                    break;
                default:
                    // A sender with any other name sets index 5 without invoking the callback.
                    MainData.iCheckedCallBackIndex = 5;
                    break;
            }
        }

        /// <summary>
        /// Copies the button's list index from its Tag into MainData.iLeaveCallBackIndex, then
        /// invokes MouseLeaveCallback, which must already be assigned.
        /// </summary>
        private void UC_Panel_7C06_1_X299_MouseLeave(object sender, MouseEventArgs e)
        {
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseLeaveCallback();
        }

        /// <summary>
        /// Copies the button's list index from its Tag into MainData.iEnterCallBackIndex, then
        /// invokes MouseEnterCallback, which must already be assigned.
        /// </summary>
        private void UC_Panel_7C06_1_X299_MouseEnter(object sender, MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
            MouseEnterCallback();
        }

        /// <summary>
        /// Highlights the rectangle for MainData.iEnterCallBackIndex at opacity 0.2. Indexes above
        /// 8 are ignored, and 5 to 8 all map to rectangle 5; for example, index 7 highlights
        /// listRest[5].
        /// </summary>
        public void SetMouseEnterStyle()
        {
            if (MainData.iEnterCallBackIndex > 8)
                return;
            /** Set rectangle style for JCORSAIR_STRIP is Radio button index 5 **/
            if (MainData.iEnterCallBackIndex >= 5)
                listRest[5].Opacity = 0.2;
            else
                listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
        }

        /// <summary>
        /// Restores the rectangle that was hovered: 0.1 if its radio button is checked, so the
        /// selected area stays faintly marked, otherwise 0. It uses the same index mapping as
        /// SetMouseEnterStyle, with 5–8 using button and rectangle 5.
        /// </summary>
        public void SetMouseLeaveStyle()
        {
            if (MainData.iLeaveCallBackIndex > 8)
                return;

            /** Set rectangle style for JCORSAIR_STRIP on Radio button index 5 **/
            if (MainData.iLeaveCallBackIndex >= 5)
            {
                if (listRadio[5].IsChecked == true)
                    listRest[5].Opacity = 0.1;
                else
                    listRest[5].Opacity = 0;
            }
            else
            {
                if (listRadio[MainData.iLeaveCallBackIndex].IsChecked == true)
                    listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
                else
                    listRest[MainData.iLeaveCallBackIndex].Opacity = 0;
            }
        }

        /// <summary>
        /// Checks the radio button for MainData.iCheckedCallBackIndex and then zeroes every
        /// rectangle. An index above 8 instead clears all rectangles and unchecks every button.
        /// </summary>
        public void SetCheckedStyle()
        {
            if (MainData.iCheckedCallBackIndex > 8)
            {
                ClearAllRect();
                return;
            }

            // Setting IsChecked to true on a button that is not yet checked raises Checked, which
            // re-enters the handler above. With index 7, checking button 5 reaches the
            // JCORSAIR_STRIP case, whose guard keeps 7 and raises no callback. With index 2, the
            // handler sets 2 again and invokes CheckedCallback once more.
            if (MainData.iCheckedCallBackIndex >= 5)
                listRadio[5].IsChecked = true;
            else
                listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;

            // Clears every highlight, including a 0.2 left from hover, so no rectangle stays lit
            // right after a selection.
            foreach (Rectangle iRec in listRest)
                iRec.Opacity = 0;
        }

        /// <summary>
        /// Delegate function define - MouseEnterCallback 
        /// </summary>
        private Func<object> mouse_enter_Callback;
        /// <summary>
        /// Invoked by the MouseEnter handler after MainData.iEnterCallBackIndex is set; its return
        /// value is not used here.
        /// </summary>
        public Func<object> MouseEnterCallback
        {
            get { return mouse_enter_Callback; }
            set { mouse_enter_Callback = value; }
        }

        /// <summary>
        /// Delegate function - MouseLeaveCallback
        /// </summary>
        private Func<object> mouse_leave_Callback;
        /// <summary>
        /// Invoked by the MouseLeave handler after MainData.iLeaveCallBackIndex is set; its return
        /// value is not used here.
        /// </summary>
        public Func<object> MouseLeaveCallback
        {
            get { return mouse_leave_Callback; }
            set { mouse_leave_Callback = value; }
        }

        /// <summary>
        /// 新增CheckedCallback Func委派, Getter和Setter都是封裝在Property內, 由主程式作為
        /// 參數傳遞進入UserControl裡.
        /// </summary>
        private Func<object> checked_Callback;
        /// <summary>
        /// Invoked by the Checked handler after MainData.iCheckedCallBackIndex is set; its return
        /// value is not used here.
        /// </summary>
        public Func<object> CheckedCallback
        {
            get { return checked_Callback; }
            set { checked_Callback = value; }
        }

        /// <summary>
        /// Remove all UC_Panel_7C06_1 rectangle effect.
        /// </summary>
        public void ClearAllRect()
        {
            // Rectangles are zeroed first. Unchecking the buttons afterwards raises Unchecked
            // rather than Checked, so clearing triggers no CheckedCallback.
            foreach (Rectangle iRec in listRest)
                iRec.Opacity = 0;
            foreach (RadioButton iRadio in listRadio)
                iRadio.IsChecked = false;
        }

        #endregion
    }
}
