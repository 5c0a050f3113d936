/*
 * Sets the look of a panel drawn as seven Path elements. Its one public call picks a named effect
 * by index and then either starts Storyboard resources found by name or applies a Style resource
 * and a solid colour to the paths. Two pieces of state persist between calls: the Animations flag
 * and the array of started storyboards. The next call reads them to decide which storyboards to
 * stop and whether to reset every path to opaque red with Tag "Stop" before the new effect. All
 * work runs on the calling thread, which blocks for SleepTime milliseconds at several points.
 */
using CS_CommonAPI;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_B917_1.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_B917_1 : UserControl
    {
        /// <summary>
        /// True while a whole-panel effect from an earlier call is running: a storyboard effect
        /// other than Lighting, or CPUTemp or Music. The next Lighting or static call sees it,
        /// resets all seven paths to opaque red with Tag "Stop" and clears it. While it is true,
        /// the stop loop also stops every stored storyboard.
        /// </summary>
        private bool Animations = false;
        /// <summary>
        /// Holds the Style found by the last static call. It is null when no Style resource has
        /// that name, in which case paths get only a fill and no new Style.
        /// </summary>
        private Style StyleResource;
        /// <summary>
        /// One slot per path. Lighting stores storyboard "&lt;name&gt;_&lt;i&gt;" in slot i, and
        /// every other storyboard effect stores its single storyboard in slot 0. Slots keep their
        /// last storyboard across calls so that the next call can stop them.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[7];
        /// <summary>
        /// Milliseconds passed to Thread.Sleep between stopping and restarting; each sleep blocks
        /// the calling thread.
        /// </summary>
        private int SleepTime = 10;
        /// <summary>
        /// Indexed by In_StyleIndex, so the valid range is 0 to 17. A name starting with
        /// "Animations" selects a Storyboard resource, and a name starting with "Animation_"
        /// selects a Style resource. Several indices share a name and so give the same effect: 8
        /// and 17 both give "Animations_Rainbow", and 12, 13 and 15 all give "Animation_MusicPOP".
        /// </summary>
        private string[] ItemStylesName = new string[] { "Animation_Off", "Animation_NoAnimation", "Animation_Breathing", "Animation_Flashing", "Animation_Doubleflashing", "Animations_Marquee", "Animations_Meteor", "Animations_Stack", "Animations_Rainbow", "Animations_Lighting", "Animation_CPUTemp", "Animation_Random", "Animation_MusicPOP", "Animation_MusicPOP", "Animation_Music", "Animation_MusicPOP", "Animation_Music", "Animations_Rainbow" };

        public UC_Panel_B917_1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When In_AllArea is false, In_Area picks one path by zero-based index, with 0 for Path1
        /// and 6 for Path7. In_ColorValue is read as red, green and blue at indices 0 to 2, so it
        /// must hold at least three bytes.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // A Lighting or style call for one area, while no whole-panel effect runs, stops only
            // that area's storyboard, so the other areas keep their Lighting. Any other call stops
            // every storyboard, so a new effect never overlaps the previous one.
            bool oneAreaOnly = !In_AllArea && !Animations && (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting")
                || ItemStylesName[In_StyleIndex].IndexOf("Animations") != 0 && !ItemStylesName[In_StyleIndex].Equals("Animation_CPUTemp") && !ItemStylesName[In_StyleIndex].Equals("Animation_Music"));
            // Example: a static call with In_AllArea true stops every non-null slot, while a
            // Lighting call for area 3 with Animations false stops only slot 3.
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if (Array_Storyboard[i] != null && (!oneAreaOnly || i == In_Area))
                {
                    Array_Storyboard[i].Stop();
                }
            }

            // Pure black means off. RGB 0,0,0 gives alpha 0, a transparent fill, while any
            // non-zero channel, such as 0,0,1, keeps alpha 255.
            byte Alpha_Value = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                Alpha_Value = 0;
            }
            // Prefix test: "Animations_Marquee" returns 0 and takes this branch.
            // "Animation_Breathing" returns -1 because it differs from "Animations" at the tenth
            // character, so it goes to the static branch.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0) //動態
            {
                // Short pause after the stops above, before any fill or new storyboard is set.
                System.Threading.Thread.Sleep(SleepTime);

                // Marquee, Meteor and Stack get the requested colour on all seven paths before
                // their storyboard starts. Rainbow and Lighting leave the current fills as they
                // are.
                if (!ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") && !ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") && !ItemStylesName[In_StyleIndex].Equals("Animations_CPUTemp")) //非彩蛇
                {
                    Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path6.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path7.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }

                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting")) //彩蛇
                {
                    // Leaving a whole-panel effect: all paths go back to Tag "Stop" and opaque
                    // red. The flag is cleared so that later single-area Lighting calls stop only
                    // their own slot.
                    if (Animations) //清除
                    {
                        Path1.Tag = "Stop";
                        Path2.Tag = "Stop";
                        Path3.Tag = "Stop";
                        Path4.Tag = "Stop";
                        Path5.Tag = "Stop";
                        Path6.Tag = "Stop";
                        Path7.Tag = "Stop";
                        Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path5.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path6.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path7.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Animations = false;
                    }

                    if (In_AllArea) //全部發光
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            // Fills all seven slots, from "Animations_Lighting_0" to
                            // "Animations_Lighting_6". A missing resource leaves its slot null and
                            // that path without a storyboard.
                            Array_Storyboard[i] = this.TryFindResource(ItemStylesName[In_StyleIndex] + "_" + i) as Storyboard;
                            if (Array_Storyboard[i] != null)
                            {
                                Array_Storyboard[i].Begin();
                            }
                        }
                    }
                    else //區域發光
                    {
                        //Tag換成Stop觸發效果
                        switch (In_Area)
                        {
                            // Only the chosen path is set to "Stop"; an In_Area outside 0 to 6
                            // matches no case.
                            case 0:
                                Path1.Tag = "Stop";
                                break;
                            case 1:
                                Path2.Tag = "Stop";
                                break;
                            case 2:
                                Path3.Tag = "Stop";
                                break;
                            case 3:
                                Path4.Tag = "Stop";
                                break;
                            case 4:
                                Path5.Tag = "Stop";
                                break;
                            case 5:
                                Path6.Tag = "Stop";
                                break;
                            case 6:
                                Path7.Tag = "Stop";
                                break;
                        }

                        // Here In_Area must be 0 to 6, since it indexes the seven-slot array
                        // directly; any other value throws IndexOutOfRangeException.
                        Array_Storyboard[In_Area] = this.TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area) as Storyboard;
                        if (Array_Storyboard[In_Area] != null)
                        {
                            Array_Storyboard[In_Area].Begin();
                        }
                    }
                }
                else //彩蛇以外動態
                {
                    // Set before the storyboard starts so that the next Lighting or static call
                    // resets the panel. The storyboard is looked up by the bare name with no "_"
                    // suffix and stored in slot 0, overwriting what was there. Slots 1 to 6 may
                    // still hold earlier Lighting storyboards, and the next call stops them too
                    // because Animations is now true.
                    Animations = true;
                    //單獨控制改"_"
                    Array_Storyboard[0] = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                }
            }
            else //靜態
            {
                //滑鼠over風格
                StyleResource = this.TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                // StyleResource is replaced on every static call, even for a single area. If
                // Animations is set, all seven paths are first reset to Tag "Stop" and opaque red,
                // so a single-area change starts from a uniform panel.
                if (Animations)
                {
                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    Path5.Tag = "Stop";
                    Path6.Tag = "Stop";
                    Path7.Tag = "Stop";
                    Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Path4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Path5.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Path6.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Path7.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Animations = false;
                }

                // CPUTemp and Music always cover the whole panel, whatever In_AllArea was. They
                // set Animations so that the next Lighting or static call resets the panel.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_CPUTemp") || ItemStylesName[In_StyleIndex].Equals("Animation_Music")) //CPU溫度、音樂動態
                {
                    Animations = true;
                    In_AllArea = true;
                }

                if (In_AllArea) //全部發光
                {
                    //Style重設須先關閉風格
                    Path1.Tag = "Stop";
                    // All seven Tags go to "Stop" before the fill and Style change and back to
                    // "Start" at the end, with a pause of SleepTime in between.
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    Path5.Tag = "Stop";
                    Path6.Tag = "Stop";
                    Path7.Tag = "Stop";
                    System.Threading.Thread.Sleep(SleepTime);
                    Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path6.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path7.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    // With no Style resource found, the paths keep the new fill and their earlier
                    // Style, and their Tags stay "Stop".
                    if (StyleResource != null)
                    {
                        Path1.Style = StyleResource;
                        Path2.Style = StyleResource;
                        Path3.Style = StyleResource;
                        Path4.Style = StyleResource;
                        Path5.Style = StyleResource;
                        Path6.Style = StyleResource;
                        Path7.Style = StyleResource;
                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                        Path5.Tag = "Start";
                        Path6.Tag = "Start";
                        Path7.Tag = "Start";
                    }
                }
                else if (In_Area > -1) //區域發光
                {
                    // Reached only with In_Area of 0 or above; values above 6 match no case and
                    // leave the paths unchanged. With In_Area at -1 or below, a static call
                    // changes only StyleResource and, when Animations was set, resets the panel.
                    switch (In_Area)
                    {
                        //第0個區域
                        case 0:
                            // Each case sets the fill even when no Style exists. Only when a Style
                            // exists does it switch the Tag from "Stop" to "Start" around the
                            // Style change, pausing in between.
                            Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                //Style重設須先關閉風格
                                Path1.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path1.Style = StyleResource;
                                Path1.Tag = "Start";
                            }
                            break;
                        //第1個區域
                        case 1:
                            Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                //Style重設須先關閉風格
                                Path2.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path2.Style = StyleResource;
                                Path2.Tag = "Start";
                            }
                            break;
                        //第2個區域
                        case 2:
                            Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                //Style重設須先關閉風格
                                Path3.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path3.Style = StyleResource;
                                Path3.Tag = "Start";
                            }
                            break;
                        //第3個區域
                        case 3:
                            Path4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                //Style重設須先關閉風格
                                Path4.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path4.Style = StyleResource;
                                Path4.Tag = "Start";
                            }
                            break;
                        //第4個區域
                        case 4:
                            Path5.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                //Style重設須先關閉風格
                                Path5.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path5.Style = StyleResource;
                                Path5.Tag = "Start";
                            }
                            break;
                        //第5個區域
                        case 5:
                            Path6.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                //Style重設須先關閉風格
                                Path6.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path6.Style = StyleResource;
                                Path6.Tag = "Start";
                            }
                            break;
                        //第6個區域
                        case 6:
                            Path7.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            if (StyleResource != null)
                            {
                                //Style重設須先關閉風格
                                Path7.Tag = "Stop";
                                System.Threading.Thread.Sleep(SleepTime);
                                Path7.Style = StyleResource;
                                Path7.Tag = "Start";
                            }
                            break;
                    }
                }
            }
        }
    }
}
