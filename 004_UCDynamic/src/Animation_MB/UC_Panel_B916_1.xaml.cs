/*
 * Drives a lighting effect on the six paths Path1 to Path6. SetStyleEffect turns In_StyleIndex
 * into a name from ItemStylesName and looks that name up as a resource. A name with the
 * "Animations" prefix starts a Storyboard; any other name applies a Style and a fill colour to all
 * six paths. Every call first stops the storyboard left by the previous call, and waits SleepTime
 * milliseconds on the calling thread before the new effect begins.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace UC_Dynamic.Animation_MB {
    public partial class UC_Panel_B916_1 : UserControl {

        /// <summary>
        /// Holds the Style for the current static entry; it is assigned and used within one call.
        /// </summary>
        Style StyleResource;

        /// <summary>
        /// Startboard
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[] { null};

        /// <summary>
        /// 燈效執行後delay(避免連續快速執行燈效動畫轉變時crush，需delay某時間後執行)
        /// </summary>
        int SleepTime = 10;

        /// <summary>
        /// Indexes 0 to 13 are valid. Index 4, "Animations_Meteor", runs a storyboard, but index 8,
        /// "Animation_Music", has the singular prefix and is handled as a static style.
        /// </summary>
        string[] ItemStylesName = new string[] {
            "Animation_Off",
            "Animation_NoAnimation",
            "Animation_Breathing",
            "Animations_Marquee",
            "Animations_Meteor",
            "Animations_Lighting",
            "Animations_ColorShift",
            "Animations_Random",
            "Animation_Music",
            "Animations_Kaleidoscope",
            "Animations_Bricks",
            "Animations_Waterfall",
            "Animations_Pendulum",
            "Animations_Default"
        };

        public UC_Panel_B916_1() {
            this.InitializeComponent();
        }

        /// <summary>
        /// In_ColorValue must hold at least three bytes, used as red, green and blue.
        /// </summary>
        public void SetStyleEffect(bool In_AllArea,int In_Area, int In_StyleIndex, byte[] In_ColorValue) {

            // Any area above 0 returns immediately; a negative area still runs the storyboard path
            // but skips the static fill and style.
            if (In_Area > 0) {
                return;
            }

            // The one slot keeps the last call's storyboard; stopping it here keeps it from
            // running on under the new effect.
            for (int i = 0; i < Array_Storyboard.Length; i++) {
                if (Array_Storyboard[i] != null) {
                    Array_Storyboard[i].Stop();
                }
            }

            // Black counts as off: {0,0,0} gives a transparent brush, while a colour such as
            // {0,0,255} is drawn fully opaque with alpha 255.
            byte alphaData = 255;

            if ((In_ColorValue[0] == 0) && (In_ColorValue[1] == 0) && (In_ColorValue[2] == 0)) {
                alphaData = 0;
            }

            //動畫呼叫...
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0) {

                // These tags remain "Stop" while a storyboard plays; only the static branch sets
                // them to "Start" again.
                Path1.Tag = "Stop";
                Path2.Tag = "Stop";
                Path3.Tag = "Stop";
                Path4.Tag = "Stop";
                Path5.Tag = "Stop";
                Path6.Tag = "Stop";

                System.Threading.Thread.Sleep(SleepTime); //等待動畫先行停止

                // Random and Waterfall alone repaint the paths with the caller's colour; other
                // storyboards leave the fills unchanged.
                if (ItemStylesName[In_StyleIndex].Equals("Animations_Random") ||
                    ItemStylesName[In_StyleIndex].Equals("Animations_Waterfall")) {

                    Path1.Fill = new SolidColorBrush(Color.FromArgb(alphaData, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new SolidColorBrush(Color.FromArgb(alphaData, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new SolidColorBrush(Color.FromArgb(alphaData, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path4.Fill = new SolidColorBrush(Color.FromArgb(alphaData, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path5.Fill = new SolidColorBrush(Color.FromArgb(alphaData, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path6.Fill = new SolidColorBrush(Color.FromArgb(alphaData, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }

                // If the key is missing, or the resource is not a Storyboard, the result is null
                // and nothing starts.
                Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;

                if (Array_Storyboard[0] != null) {
                    Array_Storyboard[0].Begin();
                }
            }
            //靜態模式、及靜態模式動畫切換...
            else {
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

                if (In_Area > -1) {

                    // Breathing disregards the caller's colour and always paints opaque red.
                    if (ItemStylesName[In_StyleIndex].Equals("Animation_Breathing")) {
                        Path1.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path2.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path3.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path4.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path5.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                        Path6.Fill = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
                    }
                    else {
                        // This fill applies even when no Style was found, so the colour changes
                        // under the old style.
                        Path1.Fill = new SolidColorBrush(Color.FromArgb(alphaData, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path2.Fill = new SolidColorBrush(Color.FromArgb(alphaData, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path3.Fill = new SolidColorBrush(Color.FromArgb(alphaData, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path4.Fill = new SolidColorBrush(Color.FromArgb(alphaData, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path5.Fill = new SolidColorBrush(Color.FromArgb(alphaData, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Path6.Fill = new SolidColorBrush(Color.FromArgb(alphaData, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    }

                    if (StyleResource != null) {

                        // Off makes the paths invisible with opacity 0; any other static entry
                        // sets 1.
                        Path1.Opacity = ItemStylesName[In_StyleIndex].Equals("Animation_Off") ? 0 : 1;
                        Path2.Opacity = ItemStylesName[In_StyleIndex].Equals("Animation_Off") ? 0 : 1;
                        Path3.Opacity = ItemStylesName[In_StyleIndex].Equals("Animation_Off") ? 0 : 1;
                        Path4.Opacity = ItemStylesName[In_StyleIndex].Equals("Animation_Off") ? 0 : 1;
                        Path5.Opacity = ItemStylesName[In_StyleIndex].Equals("Animation_Off") ? 0 : 1;
                        Path6.Opacity = ItemStylesName[In_StyleIndex].Equals("Animation_Off") ? 0 : 1;

                        // Keep the sequence: tag "Stop", pause, assign the Style, tag "Start", so
                        // the style change lands between the two tag values.
                        Path1.Tag = "Stop";
                        Path2.Tag = "Stop";
                        Path3.Tag = "Stop";
                        Path4.Tag = "Stop";
                        Path5.Tag = "Stop";
                        Path6.Tag = "Stop";

                        System.Threading.Thread.Sleep(SleepTime); //等待動畫先行停止

                        Path1.Style = StyleResource;
                        Path2.Style = StyleResource;
                        Path3.Style = StyleResource;
                        Path4.Style = StyleResource;
                        Path5.Style = StyleResource;
                        Path6.Style = StyleResource;

                        Path1.Tag = "Start";
                        Path2.Tag = "Start";
                        Path3.Tag = "Start";
                        Path4.Tag = "Start";
                        Path5.Tag = "Start";
                        Path6.Tag = "Start";
                    }
                }
            }
        }
    }
}
