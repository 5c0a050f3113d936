/*
 * Shows four selectable lighting zones (PCH, JRGB1, JRAINBOW1, JRAINBOW2) and plays the chosen
 * effect on two animated areas. Hover and check events of the zone buttons store the zone's index
 * in MainData and then invoke the host's callbacks. The Set*Style methods read those same MainData
 * indexes to move the highlight rectangles. SetStyleEffect turns a style index into a name from
 * ItemStylesName. Names starting with "Animations" run storyboards; the others apply a Style to
 * path_for_Velnefen (area 0) and J_path_for_Velnefen (area 1). The Animations flag marks a running
 * storyboard or music effect, so that a later call resets both paths first.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;
using System.Windows.Shapes;
using System.Windows.Shell;


namespace UC_Dynamic.Animation_MB {
    /// <summary>
    /// UC_Panel_7C56_1_B550
    /// </summary>
    public partial class UC_Panel_7C56_1_B550 : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// One slot per area: slot 0 for area 0 and slot 1 for area 1. SetStyleEffect returns early
        /// for areas above 1, which keeps the index in range.
        /// </summary>
        private System.Windows.Media.Animation.Storyboard[] Array_Storyboard = new System.Windows.Media.Animation.Storyboard[2];
        /// <summary>
        /// Highlight rectangle i belongs to zone button i of listRadio; the constructor fills both
        /// lists in the same order.
        /// </summary>
        private System.Collections.Generic.List<System.Windows.Shapes.Rectangle> listRest = new System.Collections.Generic.List<System.Windows.Shapes.Rectangle>();
        private System.Collections.Generic.List<System.Windows.Controls.RadioButton> listRadio = new System.Collections.Generic.List<System.Windows.Controls.RadioButton>();
        /// <summary>
        /// Milliseconds for which the calling thread is blocked at several steps of SetStyleEffect.
        /// </summary>
        private int SleepTime = 10;
        /// <summary>
        /// Indexed by SetStyleEffect's In_StyleIndex, 0 to 29. Names repeat, so several indexes
        /// give the same effect: 11, 12 and 14 all give Animation_MusicPOP, and 1 and 29 both give
        /// Animations_Rainbow. Each name is also used as a resource key for a Style or a
        /// Storyboard.
        /// </summary>
        private String[] ItemStylesName = new string[] {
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
            "Animations_Rainbow"};
        
        public UC_Panel_7C56_1_B550()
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
            
            // The Tag holds the zone index as text, which the mouse handlers read back. It matches
            // the index that the Checked handler derives from the button's Name.
            for (int i = 0; i < listRadio.Count; i++)
            {
                listRadio[i].Tag = i.ToString();

                listRadio[i].MouseEnter += UC_Panel_7C56_1_B550_MouseEnter;
                listRadio[i].MouseLeave += UC_Panel_7C56_1_B550_MouseLeave;
                listRadio[i].Checked += UC_Panel_7C56_1_B550_Checked;
            }
        }

        /// <summary>
        /// Only the four zone names are handled. The index stored here is what SetCheckedStyle and
        /// the CheckedCallback target read.
        /// </summary>
        private void UC_Panel_7C56_1_B550_Checked(object sender, RoutedEventArgs e)
        {
            String name = (sender as RadioButton).Name;
            switch (name)
            {
                case "PCH":
                    {
                        MainData.iCheckedCallBackIndex = 0;
                        CheckedCallback();
                        break;
                    }
                case "JRGB1":
                    {
                        MainData.iCheckedCallBackIndex = 1;
                        CheckedCallback();
                        break;
                    }
                case "JRAINBOW1":
                    {
                        MainData.iCheckedCallBackIndex = 2;
                        CheckedCallback();
                        break;
                    }
                case "JRAINBOW2":
                    {
                        MainData.iCheckedCallBackIndex = 3;
                        CheckedCallback();
                        break;
                    }
            }
        }

        private void UC_Panel_7C56_1_B550_MouseLeave(object sender, MouseEventArgs e)
        {
            // Stored before the callback runs, so the callback and SetMouseLeaveStyle both find
            // the zone in MainData.
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);

            MouseLeaveCallback();
        }

        private void UC_Panel_7C56_1_B550_MouseEnter(object sender, MouseEventArgs e)
        {
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);

            MouseEnterCallback();
        }

        public void SetMouseEnterStyle()
        {
            // A hovered zone's rectangle shows at 0.2 opacity.
            listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
        }

        public void SetMouseLeaveStyle()
        {
            // When the pointer leaves, a checked zone keeps a faint 0.1 highlight and an unchecked
            // one is hidden.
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
            // Setting IsChecked on a button that was unchecked raises Checked, so the handler
            // above runs and invokes CheckedCallback once more. All highlights are then cleared,
            // the checked zone's included.
            listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;

            foreach (var item in listRest)
            {
                item.Opacity = 0;
            }
        }

        /// <summary>
        /// All three callbacks are invoked without a null check, so the host must set them before
        /// any zone is hovered or checked. Their return values are not used.
        /// </summary>
        public Func<object> MouseEnterCallback { get; set; }

        public Func<object> MouseLeaveCallback { get; set; }

        public Func<object> CheckedCallback { get; set; }

        /// <summary>
        /// Clears every highlight and unchecks every zone. No Unchecked handler is wired, so no
        /// callback runs.
        /// </summary>
        public void ClearAllRect()
        {
            foreach (var item in listRest)
            {
                item.Opacity = 0;
            }

            foreach (var item in listRadio)
            {
                item.IsChecked = false;
            }
        }

        /// <summary>
        /// True after a storyboard effect or a music style has started. The next Lighting or
        /// Style-based call that finds it true stops all storyboards and puts both paths back to
        /// red with no animation before applying its own effect.
        /// </summary>
        private Boolean Animations = false;
        private Style StyleResource;

        /// <summary>
        /// In_AllArea applies the effect to both areas, otherwise only to In_Area. In_ColorValue
        /// must hold at least red, green and blue, and In_StyleIndex must index ItemStylesName.
        /// </summary>
        public void SetStyleEffect(Boolean In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Areas above 1 have no path or storyboard slot here and are ignored.
            if (In_Area > 1) return;

            byte a = 255;

            // Pure black counts as off and becomes fully transparent: (0,0,0) gives ARGB(0,0,0,0),
            // while (0,0,1) stays opaque.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                a = 0;
            }
       
            // Both overlays are hidden first; only the general storyboard path further down shows
            // them again.
            Animation1.Visibility = Visibility.Hidden;
            Animation2.Visibility = Visibility.Hidden;

            // Only names beginning "Animations" take this branch. "Animation_" names differ at the
            // tenth character and go to the Style branch below; index 4, Animation_Breathing, is
            // one of them.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                System.Threading.Thread.Sleep(SleepTime);
                // These effects get no recolouring here. The switch recolours only the meteor,
                // stack, energy and marquee shapes of both areas; any other storyboard name
                // recolours nothing.
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") || ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") || ItemStylesName[In_StyleIndex].Equals("Animations_ColorRing")
                    || ItemStylesName[In_StyleIndex].Equals("Animations_Planetary") || ItemStylesName[In_StyleIndex].Equals("Animations_DoubleMeteor") || ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Blink")
                    || ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Clock") || ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorPulse") || ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorShift")
                    || ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorWave") || ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_RainbowWave") || ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Visor"))
                {
           
                }
                else
                {
                    switch (ItemStylesName[In_StyleIndex])
                    {
                        case "Animations_Meteor":
                            {
                                Meteor1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Meteor2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                this.J_Meteor.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                            }
                        case "Animations_Stack":
                            {
                                Stack1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Stack2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                this.J_Stack.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                            }
                        case "Animations_Energy":
                            {
                                Energy_Velnefen.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.J_Energy_Velnefen.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                            }
                        case "Animations_JCORSAIR_Marquee":
                            {
                                Marquee1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                Marquee2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                this.J_Marquee.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                break;
                            }
                    }
                }

                // Lighting runs one storyboard per area, keyed by the name plus "_0" or "_1", so
                // area 1 uses Animations_Lighting_1.
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting"))
                {
                    // A running storyboard or music effect is stopped, and both paths go back to
                    // opaque red with the Animation_NoAnimation style before the new storyboards
                    // begin.
                    if (Animations)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Stop();
                            }
                        }

                        path_for_Velnefen.Tag = "Stop";
                        this.J_path_for_Velnefen.Tag = "Stop";
                       
                        path_for_Velnefen.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));

                        this.J_path_for_Velnefen.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        path_for_Velnefen.Style = TryFindResource("Animation_NoAnimation") as Style;

                        this.J_path_for_Velnefen.Style = TryFindResource("Animation_NoAnimation") as Style;
                        path_for_Velnefen.Tag = "Start";

                        this.J_path_for_Velnefen.Tag = "Start";
                        Animations = false;
                    }

                    // For all areas, each slot is replaced by its area's storyboard and started. A
                    // missing resource leaves that slot null.
                    if (In_AllArea)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i) as Storyboard;

                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Begin();
                            }
                        }
                        return;
                    }
                    else
                    {
                        // For one area, only that path's Tag and slot change; the other area's
                        // storyboard is left as it was.
                        switch (In_Area)
                        {
                            case 0:
                                {
                                    path_for_Velnefen.Tag = "Stop";
                                    break;
                                }
                            case 1:
                                {
                                    this.J_path_for_Velnefen.Tag = "Stop";
                                    break;
                                }
                        }
                    
                        Array_Storyboard[(In_Area)] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area) as Storyboard;
                        if (Array_Storyboard[(In_Area)] != null)
                        {
                            Array_Storyboard[(In_Area)].Begin();
                        }
                    }
                    return;
                }
                else
                {

                    if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = TryFindResource("Animations_Rainbow" + "_" + i) as Storyboard;
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Begin();
                            }
                        }
                        return;
                    }

                    // Set before starting, so the next Lighting or Style call resets the paths
                    // first.
                    Animations = true;

                    // Every slot is stopped, but only slot 0 is replaced. The storyboard named
                    // exactly after the effect, such as Animations_Meteor, starts there, and slot
                    // 1 keeps its stopped storyboard.
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                        {
                            Array_Storyboard[i].Stop();
                        }
                    }

                    System.Threading.Thread.Sleep(SleepTime);

                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;
                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;

                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    return;
                }
            }
            else
            {
                // Looked up before the reset below. When it is null, the fill still changes but
                // the path keeps its previous style.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                if (Animations)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                        {
                            Array_Storyboard[i].Stop();
                        }
                    }

                    path_for_Velnefen.Tag = "Stop";
                    this.J_path_for_Velnefen.Tag = "Stop";
                    path_for_Velnefen.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    this.J_path_for_Velnefen.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    path_for_Velnefen.Style = TryFindResource("Animation_NoAnimation") as Style;
                    this.J_path_for_Velnefen.Style = TryFindResource("Animation_NoAnimation") as Style;
                    path_for_Velnefen.Tag = "Start";
                    this.J_path_for_Velnefen.Tag = "Start";
                    Animations = false;
                }

                // Music styles always cover both areas and set Animations, so the next Style or
                // Lighting call resets the paths first.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    Animations = true;
                    In_AllArea = true;
                }

                // Every storyboard is stopped. Then each path goes to Tag "Stop", pauses
                // SleepTime, takes the new fill, and, when a style was found, takes the style and
                // Tag "Start".
                if (In_AllArea)
                {
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Stop();
                            }
                        }

                        path_for_Velnefen.Tag = "Stop";
                        this.J_path_for_Velnefen.Tag = "Stop";
                        System.Threading.Thread.Sleep(SleepTime);
                        path_for_Velnefen.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        this.J_path_for_Velnefen.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                        if (StyleResource != null)
                        {
                            path_for_Velnefen.Style = StyleResource;
                            this.J_path_for_Velnefen.Style = StyleResource;

                            path_for_Velnefen.Tag = "Start";
                            this.J_path_for_Velnefen.Tag = "Start";
                        }
                    }
                }
                else
                {
                    // A negative area changes nothing. Area 0 is path_for_Velnefen and area 1 is
                    // J_path_for_Velnefen, and each area's storyboard slot is stopped before its
                    // path changes.
                    if (In_Area > -1)
                    {

                        if (Array_Storyboard[(In_Area)] != null)
                        {
                            Array_Storyboard[(In_Area)].Stop();
                        }
                        switch (In_Area)
                        {
                            case 0:
                                {
                                    // Area 0's fill changes even without a style. The Tag, pause
                                    // and style swap happen only when a style was found; area 1
                                    // below follows the same order.
                                    path_for_Velnefen.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                    if (StyleResource != null)
                                    {
                                        path_for_Velnefen.Tag = "Stop";
                                        System.Threading.Thread.Sleep(SleepTime);
                                        path_for_Velnefen.Style = StyleResource;

                                        path_for_Velnefen.Tag = "Start";
                                    }
                                    break;
                                }
                            case 1:
                                {
                                    this.J_path_for_Velnefen.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                    if (StyleResource != null)
                                    {
                                        this.J_path_for_Velnefen.Tag = "Stop";
                                        System.Threading.Thread.Sleep(SleepTime);

                                        this.J_path_for_Velnefen.Style = StyleResource;

                                        this.J_path_for_Velnefen.Tag = "Start";
                                    }
                                    break;
                                }
                        }
                    }
                }

                return;
            }
        }
    }
}
