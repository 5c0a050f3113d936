/*
 * Sets the look of a panel drawn as five Path elements, either by starting Storyboard resources
 * found by name or by applying a Style resource and a solid colour. The Animations flag and the
 * array of started storyboards carry over between calls. At the start of each call they decide
 * which storyboards are stopped and whether every path is reset to opaque red with Tag "Stop"
 * first. Waits use Thread.Sleep and block the calling thread.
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
    /// UC_Panel_B918_1.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_B918_1 : UserControl
    {
        /// <summary>
        /// True while a whole-panel effect runs: a storyboard effect other than Lighting, or
        /// CPUTemp or Music. While it is true, the next call stops every stored storyboard. A
        /// Lighting or static call then resets all five paths and clears it.
        /// </summary>
        private bool Animations = false;
        /// <summary>
        /// Holds the last Style found by name in a static call; it is null when no resource
        /// matches.
        /// </summary>
        private Style StyleResource;
        /// <summary>
        /// One slot per path. Lighting uses slots 0 to 4 for "&lt;name&gt;_0" to "&lt;name&gt;_4",
        /// and other storyboard effects use slot 0 only.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[5];
        private int SleepTime = 10;
        /// <summary>
        /// Indices 0 to 17 are valid. "Animations" names map to storyboards and "Animation_" names
        /// map to styles. Indices 12, 13 and 15 share "Animation_MusicPOP", and 14 and 16 share
        /// "Animation_Music".
        /// </summary>
        private string[] ItemStylesName = new string[] { "Animation_Off", "Animation_NoAnimation", "Animation_Breathing", "Animation_Flashing", "Animation_Doubleflashing", "Animations_Marquee", "Animations_Meteor", "Animations_Stack", "Animations_Rainbow", "Animations_Lighting", "Animation_CPUTemp", "Animation_Random", "Animation_MusicPOP", "Animation_MusicPOP", "Animation_Music", "Animation_MusicPOP", "Animation_Music", "Animations_Rainbow" };

        public UC_Panel_B918_1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In_Area is a zero-based path index, with 0 for Path1 and 4 for Path5. In_ColorValue
        /// supplies red, green and blue at indices 0 to 2.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            // A Lighting or style call for one area, while no whole-panel effect runs, stops only
            // that area's storyboard, so the other areas keep their Lighting. Any other call stops
            // every storyboard, so a new effect never overlaps the previous one.
            bool oneAreaOnly = !In_AllArea && !Animations && (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting")
                || ItemStylesName[In_StyleIndex].IndexOf("Animations") != 0 && !ItemStylesName[In_StyleIndex].Equals("Animation_CPUTemp") && !ItemStylesName[In_StyleIndex].Equals("Animation_Music"));
            // Example: a Lighting call for area 1 with Animations false stops slot 1 alone, while
            // any call made while Animations is true stops all five.
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if (Array_Storyboard[i] != null && (!oneAreaOnly || i == In_Area))
                {
                    Array_Storyboard[i].Stop();
                }
            }

            // Colour 0,0,0 yields alpha 0, so the fill is transparent; any other colour is fully
            // opaque.
            byte Alpha_Value = 255;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                Alpha_Value = 0;
            }
            // Only names beginning with "Animations" take this storyboard branch;
            // "Animation_Flashing" has no such prefix and goes to the static branch.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0) //動態
            {
                System.Threading.Thread.Sleep(SleepTime);

                // Marquee, Meteor and Stack paint all five paths in the requested colour; Rainbow
                // and Lighting keep the existing fills.
                if (!ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") && !ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") && !ItemStylesName[In_StyleIndex].Equals("Animations_CPUTemp")) //非彩蛇
                {
                    Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }

                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting")) //彩蛇
                {
                    // After a whole-panel effect, all paths return to opaque red with Tag "Stop",
                    // and the flag is cleared.
                    if (Animations) //清除
                    {
                        Path1.Tag = "Stop";
                        Path2.Tag = "Stop";
                        Path3.Tag = "Stop";
                        Path4.Tag = "Stop";
                        Path5.Tag = "Stop";
                        Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Path5.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                        Animations = false;
                    }

                    if (In_AllArea) //全部發光
                    {
                        for (int i = 0; i < Array_Storyboard.Length; i++)
                        {
                            // A missing "Animations_Lighting_<i>" resource leaves slot i null, so
                            // that path gets no storyboard.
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
                        }

                        // Here In_Area must be 0 to 4; a larger or negative value matches no
                        // switch case and then throws IndexOutOfRangeException when indexing the
                        // array.
                        Array_Storyboard[In_Area] = this.TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area) as Storyboard;
                        if (Array_Storyboard[In_Area] != null)
                        {
                            Array_Storyboard[In_Area].Begin();
                        }
                    }
                }
                else //彩蛇以外動態
                {
                    // Set before starting so that the next Lighting or static call resets the
                    // panel. The storyboard found under the bare name replaces slot 0, and older
                    // Lighting storyboards in slots 1 to 4 are stopped on the next call because
                    // the flag is true.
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

                // A static call for one area also resets all five paths when Animations is set, so
                // the area change starts from uniform red.
                if (Animations)
                {
                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    Path5.Tag = "Stop";
                    Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Path4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Path5.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
                    Animations = false;
                }

                // These two effects force the whole-panel path and mark Animations for the next
                // call.
                if (ItemStylesName[In_StyleIndex].Equals("Animation_CPUTemp") || ItemStylesName[In_StyleIndex].Equals("Animation_Music")) //CPU溫度、音樂動態
                {
                    Animations = true;
                    In_AllArea = true;
                }

                if (In_AllArea) //全部發光
                {
                    //Style重設須先關閉風格
                    Path1.Tag = "Stop";
                    // The Tags stay "Stop" during the fill change and the pause. They switch back
                    // to "Start" only if a Style resource was found.
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";
                    Path4.Tag = "Stop";
                    Path5.Tag = "Stop";
                    System.Threading.Thread.Sleep(SleepTime);
                    Path1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha_Value, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (StyleResource != null)
                    {
                        Path1.Style = StyleResource;
                        Path2.Style = StyleResource;
                        Path3.Style = StyleResource;
                        Path4.Style = StyleResource;
                        Path5.Style = StyleResource;
                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                        Path5.Tag = "Start";
                    }
                }
                else if (In_Area > -1) //區域發光
                {
                    // Only In_Area from 0 to 4 changes a path; larger values match no case.
                    switch (In_Area)
                    {
                        //第0個區域
                        case 0:
                            // The fill is applied even without a Style. With a Style, the Tag goes
                            // "Stop", then there is a pause, then the Style is applied and the Tag
                            // goes "Start".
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
                    }
                }
            }
        }
    }
}
