/*
 * Shows lighting effects on an LED preview with one storyboard slot. SetStyleEffect hides the
 * Animation layer, then picks a resource by the name at In_StyleIndex. Names starting with
 * "Animations" start a Storyboard and return; the others apply a Style and colour to
 * LED_BasicStyle. Areas above 0 return at once, and mode changes pause SleepTime milliseconds on
 * the calling thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace UC_Dynamic.Animation_MB {

    public partial class UC_Panel_B915_H410 : UserControl {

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
        /// Indexes run 0 to 15. Several indexes share a name, e.g. 11, 12 and 14 all give
        /// "Animation_MusicPOP", so they load the same resource.
        /// </summary>
        string[] ItemStylesName = new string[] {
            "Animation_Off",
            "Animation_NoAnimation",
            "Animation_Breathing",
            "Animation_Flashing",
            "Animation_Doubleflashing",
            "Animation_Random",
            "Animations_JCORSAIR_Visor",
            "Animations_Stack",
            "Animation_CPUTemp",
            "Animations_Lighting",
            "Animations_Rainbow",
            "Animation_MusicPOP",
            "Animation_MusicPOP",
            "Animation_Music",
            "Animation_MusicPOP",
            "Animation_Music"
        };


        public UC_Panel_B915_H410() {
            this.InitializeComponent();
        }

        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue) {

            if (In_Area > 0) {
                return;
            }

            // Black means off: {0,0,0} gives alpha 0, and any other colour gives alpha 255.
            byte alphaData = 255;

            if ((In_ColorValue[0] == 0) && (In_ColorValue[1] == 0) && (In_ColorValue[2] == 0)) {
                alphaData = 0;
            }

            // Hidden on each call that passes the area check; only the non-Lighting storyboard
            // branch shows it again, so static modes leave it hidden.
            Animation.Visibility = Visibility.Hidden;

            //動畫呼叫...
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0) {

                // Outside Lighting, this branch pauses here and again after stopping the
                // storyboards, about 20 ms in total.
                System.Threading.Thread.Sleep(SleepTime); //等待動畫先行停止

                // Only Stack takes the caller's colour, on LED_Stack; Rainbow, Lighting and the
                // Visor entry keep the existing fills.
                if ((ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") == false) &&
                     (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") == false) &&
                     (ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Visor") == false)) {

                    switch (ItemStylesName[In_StyleIndex]) {
                        case "Animations_Stack"://雙燈特殊色碼，只有左燈呼叫...
                            LED_Stack.Fill = new SolidColorBrush(Color.FromArgb(alphaData, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                            break;
                    }
                }

                if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting")) {
                    // Lighting uses the key name plus "_" plus area, e.g. "Animations_Lighting_0".
                    // It stops the previous storyboard in that slot but does not show the Animation layer.
                    if (Array_Storyboard[In_Area] != null) {
                        Array_Storyboard[In_Area].Stop();
                    }

                    // The slot array has one element, so only In_Area 0 indexes it.
                    Array_Storyboard[In_Area] = TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as Storyboard;

                    if (Array_Storyboard[In_Area] != null) {
                        Array_Storyboard[In_Area].Begin();
                    }
                }
                else {
                    // Every other storyboard effect stops all slots before showing the Animation
                    // layer and starting the new board in slot 0.
                    for (int i = 0; i < Array_Storyboard.Length; i++) {
                        if (Array_Storyboard[i] != null) {
                            Array_Storyboard[i].Stop();
                        }
                    }

                    System.Threading.Thread.Sleep(SleepTime); //等待動畫先行停止

                    Animation.Visibility = Visibility.Visible;

                    Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;

                    if (Array_Storyboard[0] != null) {
                        Array_Storyboard[0].Begin();
                    }
                }

                // This return keeps storyboard entries from reaching the static style lookup
                // below.
                return;
            }

            //靜態模式、及靜態模式動畫切換...
            StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;

            // Reached only with In_Area 0; negative areas look up the style but change nothing.
            if (In_Area > -1) {
                if (Array_Storyboard[In_Area] != null) {
                    Array_Storyboard[In_Area].Stop();
                }

                // The fill is set even when no Style is found.
                LED_BasicStyle.Fill = new SolidColorBrush(Color.FromArgb(alphaData, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                if (StyleResource != null) {
                    // Tag "Stop", pause, new Style, tag "Start"; keep this order so the style swap
                    // falls between the two tag values.
                    LED_BasicStyle.Tag = "Stop";
                    System.Threading.Thread.Sleep(SleepTime); //等待動畫先行停止
                    LED_BasicStyle.Style = StyleResource;
                    LED_BasicStyle.Tag = "Start";
                }
            }
        }
    }
}
