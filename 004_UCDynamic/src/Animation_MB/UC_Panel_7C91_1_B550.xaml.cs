/*
 * Drives a preview panel of lighting effects: five radio buttons, each paired with a highlight
 * rectangle, plus three zone shapes (path_for_Velnefen, J1_for_Velnefen, J2_for_Velnefen) whose
 * fill, style and storyboards follow an effect index and an RGB colour. Mouse and check events on
 * the buttons write the item index into MainData and then invoke a host-supplied callback. The
 * public Set...Style methods read those same MainData fields, so they act on whichever item last
 * wrote them. SetStyleEffect looks the effect index up in ItemStylesName: names beginning with
 * "Animations" start storyboards from resources, while other names apply a Style to the zones. The
 * Animations flag and the three-slot Array_Storyboard carry state between calls, so a later call
 * first stops earlier storyboards and returns the zones to a solid red NoAnimation look.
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
    /// <summary>
    /// UC_Panel_7C91_1_B550.xaml 的互動邏輯
    /// </summary>

    public partial class UC_Panel_7C91_1_B550 : UserControl
    {
        /// <summary>
        /// One storyboard slot per zone index 0 to 2, kept across calls so later calls can stop
        /// whatever an earlier call began.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[3];
        /// <summary>
        /// Set to true once a storyboard-driven or music effect has been started; the next Lighting
        /// or non-"Animations" call then stops all storyboards and resets the zones before applying
        /// its own effect.
        /// </summary>
        private bool Animations = false;
        /// <summary>
        /// Holds the Style looked up for the current non-"Animations" effect, or null when no
        /// matching Style resource exists.
        /// </summary>
        private Style StyleResource;
        /// <summary>
        /// Highlight rectangles in the same order as listRadio, so one index addresses both a
        /// button and its overlay.
        /// </summary>
        private List<Rectangle> listRest = new List<Rectangle>();
        private List<RadioButton> listRadio = new List<RadioButton>();
        /// <summary>
        /// Milliseconds the calling thread is blocked at several points in SetStyleEffect, between
        /// stopping and restarting effects.
        /// </summary>
        private int SleepTime = 10;

        /// <summary>
        /// Indexed directly by In_StyleIndex, so the order is the effect numbering. Duplicate
        /// entries give different indices the same effect; for example, 11, 12 and 14 all map to
        /// "Animation_MusicPOP". The prefix decides the branch: "Animations..." means storyboards,
        /// while "Animation_..." means a Style.
        /// </summary>
        readonly string[] ItemStylesName = new string[]
        {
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

        public UC_Panel_7C91_1_B550()
        {
            InitializeComponent();

            // Rect1 to Rect5 become indices 0 to 4, matching the button order below.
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
                // The index is stored as a string in Tag; the mouse handlers convert it back with
                // Convert.ToInt32 to find the matching rectangle.
                listRadio[i].Tag = i.ToString();

                // All five buttons share the same three handlers, which tell buttons apart by Tag
                // or Name.
                listRadio[i].MouseEnter += UC_Panel_7C91_1_B550_MouseEnter;
                listRadio[i].MouseLeave += UC_Panel_7C91_1_B550_MouseLeave;
                listRadio[i].Checked += UC_Panel_7C91_1_B550_Checked;
            }
             
        }

        private void UC_Panel_7C91_1_B550_Checked(object sender, RoutedEventArgs e)
        { 
            // Maps the button name to the same index as its position in listRadio, so "JRGB2"
            // gives 2, before handing control to the host through CheckedCallback.
            switch ((sender as RadioButton).Name)
            {
                case "PCH":
                    MainData.iCheckedCallBackIndex = 0;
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

        private void UC_Panel_7C91_1_B550_MouseLeave(object sender, MouseEventArgs e)
        {
            // The index is published through shared MainData state rather than passed to the
            // callback, so the host reads it back from MainData.
            MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);


            MouseLeaveCallback();
        }

        private void UC_Panel_7C91_1_B550_MouseEnter(object sender, MouseEventArgs e)
        {
            // As with mouse leave, the host is expected to read MainData.iEnterCallBackIndex after
            // the callback fires.
            MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);


            MouseEnterCallback();
        }

        public void SetMouseEnterStyle()
        { 
            
            // Hovered items are shown at opacity 0.2, stronger than the 0.1 used for a checked
            // item that is not hovered.
            listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
        }

        public void SetMouseLeaveStyle()
        { 
            // Restores the overlay after hover: 0.1 keeps a faint mark on the checked item, and
            // 0.0 hides it on any other item.
            if (listRadio[MainData.iLeaveCallBackIndex].IsChecked.Value)
            {
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
            }
            else
            {
                listRest[MainData.iLeaveCallBackIndex].Opacity = 0.0;
            }
        }

        public void SetCheckedStyle()
        {
            // Setting IsChecked to true on an unchecked button raises Checked, which runs the
            // handler above and calls CheckedCallback again with the same index.
            listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
            // After a selection, every overlay is cleared, including the one on the newly checked
            // item.
            foreach (Rectangle nOne in listRest)
            {
                nOne.Opacity = 0.0;
            }
        }

        /// <summary>
        /// 滑鼠進入部件項目，呼叫外部方法
        /// </summary>
        public Func<Object> MouseEnterCallback { get; set; }

        /// <summary>
        /// 滑鼠離開部件項目，呼叫外部方法
        /// </summary>
        public Func<Object> MouseLeaveCallback { get; set; }

        /// <summary>
        /// 部件項目被選擇，呼叫外部方法
        /// </summary>
        public Func<Object> CheckedCallback { get; set; }

        /// <summary>
        /// Resets the panel to no hover and no selection: all overlays are hidden and all five
        /// buttons are unchecked.
        /// </summary>
        public void ClearAllRect()
        {
            foreach (Rectangle nOne in listRest)
            {
                nOne.Opacity = 0.0;
            }

            foreach (RadioButton kOne in listRadio)
            {
                kOne.IsChecked = false;
            }
        }

        /// <summary>
        /// In_Area picks one zone: 0 is path_for_Velnefen, 1 is J2_for_Velnefen and 2 is
        /// J1_for_Velnefen (note the swap). Values above 2 are ignored. In_ColorValue needs at least
        /// three bytes, read as R, G, B.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea,int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // Area indices 0 to 2 address Array_Storyboard and the three zones; larger values
            // leave the panel untouched.
            if(In_Area > 2)
            {
                return;
            }

            // MainAlpha of 204 makes the secondary animation shapes slightly translucent, while
            // AreaAlpha of 255 keeps the zone shapes opaque.
            byte AreaAlpha = 255;
            byte MainAlpha = 204;

            // Pure black is treated as off: for example, RGB (0,0,0) gives both alphas the value
            // 0, so every brush built below is fully transparent.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                AreaAlpha = 0;
                MainAlpha = 0;
            }

            // Both animation layers are hidden on every call; only the generic storyboard path
            // further down makes them visible again.
            Animation1.Visibility = Visibility.Hidden;
            Animation2.Visibility = Visibility.Hidden;

            // IndexOf == 0 checks the prefix, so "Animations_Meteor" takes this branch, while
            // "Animation_Breathing" (no "s") goes to the Style branch.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {              
                // Blocks the calling thread for SleepTime milliseconds before any storyboard work.
                Thread.Sleep(SleepTime);

                // Only effects outside this list can be recoloured, and only Meteor, Stack, Energy
                // and Marquee have cases. Other names pass through without changing any brush, for
                // example "Animations_RainbowFlashing".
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

                            // Meteor and Stack use the translucent MainAlpha on the secondary
                            // shapes and AreaAlpha on the J shapes. For red (255,0,0), Meteor1
                            // gets ARGB(204,255,0,0) and J1_Meteor gets ARGB(255,255,0,0).
                            Meteor1.Fill = new SolidColorBrush(Color.FromArgb(MainAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Meteor2.Fill = new SolidColorBrush(Color.FromArgb(MainAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            J1_Meteor.Fill = new SolidColorBrush(Color.FromArgb(AreaAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            J2_Meteor.Fill = new SolidColorBrush(Color.FromArgb(AreaAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                            break;
                        case "Animations_Stack":

                            Stack1.Fill = new SolidColorBrush(Color.FromArgb(MainAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Stack2.Fill = new SolidColorBrush(Color.FromArgb(MainAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            J1_Stack.Fill = new SolidColorBrush(Color.FromArgb(AreaAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            J2_Stack.Fill = new SolidColorBrush(Color.FromArgb(AreaAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                            break;
                        case "Animations_Energy":

                            // Energy and Marquee use MainAlpha on all four shapes, including the J
                            // shapes.
                            Energy1_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(MainAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Energy2_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(MainAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            J1_Energy_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(MainAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            J2_Energy_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(MainAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                            break;
                        case "Animations_JCORSAIR_Marquee":

                            Marquee1.Fill = new SolidColorBrush(Color.FromArgb(MainAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            Marquee2.Fill = new SolidColorBrush(Color.FromArgb(MainAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            J1_Marquee_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(MainAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            J2_Marquee_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(MainAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                            break;
                    }
                }


                // Lighting is the only "Animations" effect that can target a single zone; it uses
                // storyboards keyed with a zone suffix, such as "Animations_Lighting_2".
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting"))
                {             
                    // Undoes an earlier storyboard or music effect: it stops all slots, paints the
                    // zones opaque red and gives them the NoAnimation style.
                    if(Animations == true)
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            if (Array_Storyboard[i] != null)
                                Array_Storyboard[i].Stop();                           
                        }

                        // Tag is set to "Stop" before the fill and style change and to "Start"
                        // afterwards, so the zones always see the Tag change value around the
                        // swap.
                        path_for_Velnefen.Tag = "Stop";
                        J1_for_Velnefen.Tag = "Stop";
                        J2_for_Velnefen.Tag = "Stop";

                        path_for_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        J1_for_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        J2_for_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));

                        path_for_Velnefen.Style = TryFindResource("Animation_NoAnimation") as Style;
                        J1_for_Velnefen.Style = TryFindResource("Animation_NoAnimation") as Style;
                        J2_for_Velnefen.Style = TryFindResource("Animation_NoAnimation") as Style;

                        path_for_Velnefen.Tag = "Start";
                        J1_for_Velnefen.Tag = "Start";
                        J2_for_Velnefen.Tag = "Start";

                        Animations = false;
                    }


                    // In all-area mode, all three slots are replaced with "Animations_Lighting_0"
                    // to "_2". A key with no storyboard leaves its slot null, and that slot is
                    // skipped.
                    if(In_AllArea)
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
                        // Only the chosen zone's Tag goes to "Stop", and this branch never sets it
                        // back to "Start".
                        switch (In_Area)
                        {
                            case 0:
                                path_for_Velnefen.Tag = "Stop";
                                break;
                            case 1:
                                J2_for_Velnefen.Tag = "Stop";
                                break;
                            case 2:
                                J1_for_Velnefen.Tag = "Stop";
                                break;
                        }

                        // Only the chosen slot is replaced, so storyboards in the other slots from
                        // earlier calls keep running.
                        Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area) as Storyboard;

                        if (Array_Storyboard[In_Area] != null)
                        {
                            Array_Storyboard[In_Area].Begin();                          
                        }
                    }
                }
                else
                {
                    // Begins the Rainbow storyboards "Animations_Rainbow_0" to "_2" in all three
                    // slots and returns without setting the Animations flag.
                    if (ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            Array_Storyboard[i] = TryFindResource("Animations_Rainbow" + "_" + i) as Storyboard;

                            if (Array_Storyboard[i] != null)
                                Array_Storyboard[i].Begin(); 
                        }
                        return; 
                    } 
                    
                    // Marks that the zones need resetting on the next Lighting or Style call.
                    Animations = true;

                    // All slots are stopped first, so only the storyboard started below runs after
                    // this call.
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                            Array_Storyboard[i].Stop();
                    }

                    Thread.Sleep(SleepTime); 

                    // This path is the only one that shows the two animation layers, which were
                    // hidden at the top of the method.
                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;

                    // The storyboard key is the effect name without a zone suffix; for example,
                    // index 1 loads "Animations_Rainbow". Only slot 0 is refilled, and slots 1 and
                    // 2 keep their stopped storyboards.
                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;

                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();                         
                    } 
                }
            }
            else
            {
                // TryFindResource returns null for a missing key, and the "as" cast gives null for
                // a resource that is not a Style. In either case StyleResource is null, and the
                // style steps below are skipped.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                // Same reset as in the Lighting branch. It runs before the new Style is applied,
                // so the zones do not keep a running storyboard on top of the new Style.
                if (Animations == true)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                            Array_Storyboard[i].Stop();
                    }

                    path_for_Velnefen.Tag = "Stop";
                    J1_for_Velnefen.Tag = "Stop";
                    J2_for_Velnefen.Tag = "Stop";

                    path_for_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    J1_for_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    J2_for_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));

                    path_for_Velnefen.Style = TryFindResource("Animation_NoAnimation") as Style;
                    J1_for_Velnefen.Style = TryFindResource("Animation_NoAnimation") as Style;
                    J2_for_Velnefen.Style = TryFindResource("Animation_NoAnimation") as Style;

                    path_for_Velnefen.Tag = "Start";
                    J1_for_Velnefen.Tag = "Start";
                    J2_for_Velnefen.Tag = "Start";

                    Animations = false;
                }

                // Music effects (indices 11 to 15) always cover all three zones, whatever
                // In_AllArea was. They also set Animations, so the next call starts with a full
                // reset.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
                {
                    Animations = true;
                    In_AllArea = true;
                }

                // All-area mode stops every slot, recolours all three zones and swaps in the
                // Style. The Tag goes to "Start" only when StyleResource was found; otherwise the
                // zones keep Tag "Stop" and their previous style, with the new fill.
                if (In_AllArea)
                {
                    for (int i = 0; i < Array_Storyboard.Length; i++)
                    {
                        if (Array_Storyboard[i] != null)
                            Array_Storyboard[i].Stop();
                    }
                    path_for_Velnefen.Tag = "Stop";
                    J1_for_Velnefen.Tag = "Stop";
                    J2_for_Velnefen.Tag = "Stop";
                    // Blocks the calling thread between marking the zones "Stop" and giving them
                    // the new fill and style.
                    Thread.Sleep(SleepTime);

                    path_for_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(AreaAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    J1_for_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(AreaAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    J2_for_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(AreaAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                    if (StyleResource != null)
                    {
                        path_for_Velnefen.Style = StyleResource;
                        J1_for_Velnefen.Style = StyleResource;
                        J2_for_Velnefen.Style = StyleResource;

                        path_for_Velnefen.Tag = "Start";
                        J1_for_Velnefen.Tag = "Start";
                        J2_for_Velnefen.Tag = "Start";
                    }
                    
                }
                else if (In_Area > -1)
                {
                    // A single-zone update stops only that zone's storyboard, so the other zones
                    // keep their current effect. A negative In_Area with In_AllArea false skips
                    // this block and changes no zone.
                    if (Array_Storyboard[In_Area] != null)
                        Array_Storyboard[In_Area].Stop(); 

                    switch (In_Area)
                    {
                        case 0:
                            path_for_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(AreaAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            { 
                                // Per zone, the sequence is: set Tag to "Stop", wait SleepTime,
                                // apply the Style, then set Tag to "Start". The fill set just
                                // above stays, even when no Style was found.
                                path_for_Velnefen.Tag = "Stop";
                                Thread.Sleep(SleepTime); 
                                path_for_Velnefen.Style = StyleResource;
                                path_for_Velnefen.Tag = "Start";
                            }                           
                            break;
                        case 1:
                            J2_for_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(AreaAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            { 
                                J2_for_Velnefen.Tag = "Stop";
                                Thread.Sleep(SleepTime); 
                                J2_for_Velnefen.Style = StyleResource;
                                J2_for_Velnefen.Tag = "Start";
                            }                           
                            break;
                        case 2:
                            J1_for_Velnefen.Fill = new SolidColorBrush(Color.FromArgb(AreaAlpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            { 
                                J1_for_Velnefen.Tag = "Stop";
                                Thread.Sleep(SleepTime); 
                                J1_for_Velnefen.Style = StyleResource;
                                J1_for_Velnefen.Tag = "Start";
                            }                            
                            break;
                    }
                }
            }
        }
    }
}
