/*
 * Previews a keyboard lighting effect in this WPF control by choosing which visual layers show,
 * what color they get and which storyboard runs for a requested style. Each call to SetStyleEffect
 * first stops the storyboard left in Array_Storyboard by the previous call. It then resets layer
 * visibility and the LED tags, and branches on style, rainbow mode and the shared
 * Multimedia.GK71_Direction value. Each branch builds a resource key, looks up a Style or
 * Storyboard, and applies or begins it, skipping silently when nothing is found. State carried
 * between calls is the storyboard slot and the bCustSel flag, which makes the Customize branch
 * build its per-key layout only on the first Customize call after another style.
 */
#pragma warning disable 1591
#pragma warning disable SA1402

namespace UC_Dynamic.Animation_3rd {
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Animation;

    public partial class UC_Panel_GK71 : UserControl {
        /// <summary>
        /// Single slot that holds the storyboard begun by the most recent call, so the next call
        /// can stop it before starting another; every branch writes index 0, and the array length
        /// of one means the stop loop visits only that index.
        /// </summary>
        private readonly Storyboard[] Array_Storyboard = new Storyboard[1];
        /// <summary>
        /// Milliseconds the calling thread is blocked after the visuals are reset; nothing in this
        /// method changes it, so every call pauses 10 ms.
        /// </summary>
        private int SleepTime = 10;

        public UC_Panel_GK71() {
            this.InitializeComponent();
        }

        #region function

        /// <summary>
        /// Applies one lighting style to the preview. In_ColorValue is read as red, green and blue
        /// at indexes 0, 1 and 2, so it must hold at least three bytes or the alpha test throws.
        /// bRainbowMode switches the Breath, Radar, Wave, Horizon, Ripple and Reactive styles to
        /// their rainbow storyboards and ignores the color. The method touches WPF elements and
        /// sleeps, so it runs on the thread that owns this control and blocks it briefly.
        /// </summary>
        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue, bool bRainbowMode = false) {
            // Stopping the previous storyboard first keeps an earlier effect from running on
            // layers that the new style hides or recolors; a null slot on the first call is
            // skipped.
            for (int i = 0; i < this.Array_Storyboard.Length; ++i) {
                if (this.Array_Storyboard[i] != null) {
                    this.Array_Storyboard[i].Stop();
                }
            }

            // Alpha is 255 unless the color is pure black, in which case it is 0 so the LEDs draw
            // fully transparent: {0,0,0} becomes ARGB(0,0,0,0), while {0,0,1} stays opaque at
            // ARGB(255,0,0,1).
            byte Brush_A = 255;
            // The non-short-circuit & evaluates all three comparisons, so indexes 0 to 2 are
            // always read even when the first byte is nonzero.
            if (In_ColorValue[0] == 0 & In_ColorValue[1] == 0 & In_ColorValue[2] == 0) {
                Brush_A = 0;
            }

            // Baseline state for every style: all three animation layers hidden and the static key
            // layer shown; each animated branch below flips Animation1, Animation2 or Animation5
            // back on and hides LED_Key.
            this.Animation1.Visibility = Visibility.Hidden;
            this.Animation2.Visibility = Visibility.Hidden;
            this.Animation5.Visibility = Visibility.Hidden;
            this.LED_Key.Visibility = Visibility.Visible;
            // Both tags start at "Stop" and only the static Off, NoAnimation and non-rainbow
            // Breath paths set them back to "Start", and only when their style resource is found,
            // so every other path leaves them at "Stop".
            this.LED.Tag = "Stop";
            this.LED_circle.Tag = "Stop";
            // Sleeps the calling thread for SleepTime milliseconds between the reset and the new
            // style; with the default value that is a 10 ms pause on every call.
            Thread.Sleep(this.SleepTime);
            // Resource keys are built from this prefix plus the enum member name: static styles
            // use "Animation_" + name, storyboards use "Animations_" + name with an optional "R"
            // for rainbow and a direction digit, for example "Animations_Radar2" or
            // "Animations_WaveR1".
            string key_head = "Animation";
            switch (style) {
                // Off and NoAnimation share one path that keeps the static LED layer and looks up
                // a Style keyed "Animation_Off" or "Animation_NoAnimation"; no storyboard is
                // started, so the slot keeps the storyboard it already stopped.
                case EnumStyle.Off:
                case EnumStyle.NoAnimation:
                    this.bCustSel = false;
                    this.StyleResource = this.TryFindResource(key_head + "_" + style.ToString()) as Style;
                    // Fill is set before the style and becomes a local value, which in WPF
                    // outranks a style setter for Fill, so the chosen color still shows after the
                    // Style is applied.
                    this.LED.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    this.LED_circle.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    // When TryFindResource finds nothing or the resource is not a Style, the cast
                    // yields null and both LEDs keep their previous Style with the tags left at
                    // "Stop".
                    if (this.StyleResource != null) {
                        this.LED.Style = this.StyleResource;
                        this.LED_circle.Style = this.StyleResource;
                        this.LED.Tag = "Start";
                        this.LED_circle.Tag = "Start";
                    }

                    break;
                // Breath has two forms: the single-color form reuses the static LED layer with a
                // Style keyed "Animation_Breath", and the rainbow form shows the animation layers
                // and starts a storyboard instead.
                case EnumStyle.Breath:
                    this.bCustSel = false;
                    if (!bRainbowMode) {
                        this.StyleResource = this.TryFindResource(key_head + "_" + style.ToString()) as Style;
                        this.LED.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        this.LED_circle.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        if (this.StyleResource != null) {
                            this.LED.Style = this.StyleResource;
                            this.LED_circle.Style = this.StyleResource;
                            this.LED.Tag = "Start";
                            this.LED_circle.Tag = "Start";
                        }
                    } else {
                        // Rainbow Breath hides the static key layer and relies on the storyboard
                        // keyed "Animations_BreathR", which ignores both the passed color and the
                        // direction value.
                        this.Animation1.Visibility = Visibility.Visible;
                        this.Animation2.Visibility = Visibility.Visible;
                        this.LED_Key.Visibility = Visibility.Hidden;
                        // A missing or wrongly typed resource leaves null in the slot, so the next
                        // call's stop loop skips it and nothing animates now.
                        this.Array_Storyboard[0] = this.TryFindResource(key_head + "s_" + style.ToString() + "R") as Storyboard;
                        if (this.Array_Storyboard[0] != null) {
                            this.Array_Storyboard[0].Begin();
                        }
                    }

                    break;
                // Radar always shows the animation layers. In single-color mode it colors only the
                // shapes that belong to the current direction and starts "Animations_Radar" plus
                // that digit; in rainbow mode it starts "Animations_RadarR" plus the digit.
                case EnumStyle.Radar:
                    this.bCustSel = false;
                    this.Animation1.Visibility = Visibility.Visible;
                    this.Animation2.Visibility = Visibility.Visible;
                    this.LED_Key.Visibility = Visibility.Hidden;
                    if (!bRainbowMode) {
                        // Only directions 0 to 4 are handled here; any other value matches no
                        // case, so no storyboard starts and the preview stays on the visible but
                        // unanimated layers.
                        switch (Multimedia.GK71_Direction) {
                            case 0:
                                // Each direction paints its own shapes so that only the storyboard
                                // for that direction shows the chosen color; shapes belonging to
                                // other directions keep whatever brush they had before.
                                this.Radar_single_0.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Array_Storyboard[0] = this.TryFindResource(key_head + "s_" + style.ToString() + "0") as Storyboard;
                                if (this.Array_Storyboard[0] != null) {
                                    this.Array_Storyboard[0].Begin();
                                }

                                break;
                            case 1:
                                this.Radar_single_1.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Array_Storyboard[0] = this.TryFindResource(key_head + "s_" + style.ToString() + "1") as Storyboard;
                                if (this.Array_Storyboard[0] != null) {
                                    this.Array_Storyboard[0].Begin();
                                }

                                break;
                            case 2:
                                this.Radar_single_2.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Array_Storyboard[0] = this.TryFindResource(key_head + "s_" + style.ToString() + "2") as Storyboard;
                                if (this.Array_Storyboard[0] != null) {
                                    this.Array_Storyboard[0].Begin();
                                }

                                break;
                            case 3:
                                // Direction 3 paints every shape listed in this case with the same
                                // brush before starting "Animations_Radar3"; each element gets its
                                // own new SolidColorBrush built from the same ARGB values.
                                this.c21.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c22.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c23.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                this.c24.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c25.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c26.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                this.c27.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c28.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c29.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                this.c30.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c1_3.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c2_3.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                this.c3_2.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c4_2.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c5_2.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));


                                this.c6_2.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c7_2.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c8_2.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                this.c9_2.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Array_Storyboard[0] = this.TryFindResource(key_head + "s_" + style.ToString() + "3") as Storyboard;
                                if (this.Array_Storyboard[0] != null) {
                                    this.Array_Storyboard[0].Begin();
                                }

                                break;
                            case 4:
                                // Direction 4 paints its own list of shapes, disjoint from the
                                // list used for direction 3, then starts "Animations_Radar4".
                                this.c31.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c32.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c33.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                this.c34.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c35.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c36.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                this.c37.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c38.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c39.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                this.c40.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c1_4.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c2_4.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                this.c3_4.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c4_3.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c5_3.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));


                                this.c6_3.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c7_3.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.c8_3.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                                this.c9_3.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Array_Storyboard[0] = this.TryFindResource(key_head + "s_" + style.ToString() + "4") as Storyboard;
                                if (this.Array_Storyboard[0] != null) {
                                    this.Array_Storyboard[0].Begin();
                                }

                                break;
                        }
                    } else {
                        // The rainbow key appends the direction without range checking, so a
                        // direction of 7 looks up "Animations_RadarR7" and simply starts nothing
                        // if no such storyboard exists.
                        this.Array_Storyboard[0] = this.TryFindResource($"{key_head}s_{style.ToString()}R{Multimedia.GK71_Direction.ToString()}") as Storyboard;
                        if (this.Array_Storyboard[0] != null) {
                            this.Array_Storyboard[0].Begin();
                        }
                    }

                    break;
                // Overlap uses a single storyboard keyed "Animations_Overlap" and ignores the
                // color, rainbow mode and direction entirely.
                case EnumStyle.Overlap:
                    this.bCustSel = false;
                    this.Animation1.Visibility = Visibility.Visible;
                    this.Animation2.Visibility = Visibility.Visible;
                    this.LED_Key.Visibility = Visibility.Hidden;
                    this.Array_Storyboard[0] = this.TryFindResource(key_head + "s_" + style.ToString()) as Storyboard;
                    if (this.Array_Storyboard[0] != null) {
                        this.Array_Storyboard[0].Begin();
                    }

                    break;
                // Wave follows the same pattern as Radar, but only directions 0 to 3 are handled
                // in single-color mode, each painting one shape before starting "Animations_Wave"
                // plus the digit.
                case EnumStyle.Wave:
                    this.bCustSel = false;
                    this.Animation1.Visibility = Visibility.Visible;
                    this.Animation2.Visibility = Visibility.Visible;
                    this.LED_Key.Visibility = Visibility.Hidden;
                    if (!bRainbowMode) {
                        // Direction 0 fills Wave_right, 1 fills Wave_left, 2 fills Wave_down and 3
                        // fills Wave_up; any other value starts nothing.
                        switch (Multimedia.GK71_Direction) {
                            case 0:
                                this.Wave_right.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Array_Storyboard[0] = this.TryFindResource(key_head + "s_" + style.ToString() + "0") as Storyboard;
                                if (this.Array_Storyboard[0] != null) {
                                    this.Array_Storyboard[0].Begin();
                                }

                                break;
                            case 1:
                                this.Wave_left.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Array_Storyboard[0] = this.TryFindResource(key_head + "s_" + style.ToString() + "1") as Storyboard;
                                if (this.Array_Storyboard[0] != null) {
                                    this.Array_Storyboard[0].Begin();
                                }

                                break;
                            case 2:
                                this.Wave_down.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Array_Storyboard[0] = this.TryFindResource(key_head + "s_" + style.ToString() + "2") as Storyboard;
                                if (this.Array_Storyboard[0] != null) {
                                    this.Array_Storyboard[0].Begin();
                                }

                                break;
                            case 3:
                                this.Wave_up.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Array_Storyboard[0] = this.TryFindResource(key_head + "s_" + style.ToString() + "3") as Storyboard;
                                if (this.Array_Storyboard[0] != null) {
                                    this.Array_Storyboard[0].Begin();
                                }

                                break;
                        }
                    } else {
                        // Rainbow Wave appends "R" and the direction, for example direction 2
                        // gives "Animations_WaveR2", with no check against the 0 to 3 range used
                        // above.
                        this.Array_Storyboard[0] = this.TryFindResource($"{key_head}s_{style.ToString()}R{Multimedia.GK71_Direction.ToString()}") as Storyboard;
                        if (this.Array_Storyboard[0] != null) {
                            this.Array_Storyboard[0].Begin();
                        }
                    }

                    break;
                // Whirlpool has no single-color or rainbow distinction: it ignores the passed
                // color and bRainbowMode and keys its storyboard only by direction, so direction 1
                // gives "Animations_Whirlpool1".
                case EnumStyle.Whirlpool:
                    this.bCustSel = false;
                    this.Animation1.Visibility = Visibility.Visible;
                    this.Animation2.Visibility = Visibility.Visible;
                    this.LED_Key.Visibility = Visibility.Hidden;
                    this.Array_Storyboard[0] = this.TryFindResource($"{key_head}s_{style.ToString()}{Multimedia.GK71_Direction.ToString()}") as Storyboard;
                    if (this.Array_Storyboard[0] != null) {
                        this.Array_Storyboard[0].Begin();
                    }

                    break;
                // Horizon handles only directions 0 and 1 in single-color mode, painting a group
                // of three shapes per direction; other direction values start nothing unless
                // rainbow mode is on.
                case EnumStyle.Horizon:
                    this.bCustSel = false;
                    this.Animation1.Visibility = Visibility.Visible;
                    this.Animation2.Visibility = Visibility.Visible;
                    this.LED_Key.Visibility = Visibility.Hidden;
                    if (!bRainbowMode) {
                        switch (Multimedia.GK71_Direction) {
                            case 0:
                                // The three shapes for direction 0 are filled with identical
                                // brushes so that the storyboard "Animations_Horizon0" animates
                                // them in one color.
                                this.p_m.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.p_s.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.p_i.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Array_Storyboard[0] = this.TryFindResource($"{key_head}s_{style.ToString()}0") as Storyboard;
                                if (this.Array_Storyboard[0] != null) {
                                    this.Array_Storyboard[0].Begin();
                                }

                                break;
                            case 1:
                                this.p_m1.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.p_s1.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.p_i1.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Array_Storyboard[0] = this.TryFindResource($"{key_head}s_{style.ToString()}1") as Storyboard;
                                if (this.Array_Storyboard[0] != null) {
                                    this.Array_Storyboard[0].Begin();
                                }

                                break;
                        }
                    } else {
                        // The rainbow path accepts any direction value, so a direction outside 0
                        // and 1 still produces a key such as "Animations_HorizonR3" and depends on
                        // that resource existing.
                        this.Array_Storyboard[0] = this.TryFindResource($"{key_head}s_{style.ToString()}R{Multimedia.GK71_Direction.ToString()}") as Storyboard;
                        if (this.Array_Storyboard[0] != null) {
                            this.Array_Storyboard[0].Begin();
                        }
                    }

                    break;
                // Ripple mirrors Horizon with its own shape groups (suffix 4 for direction 0,
                // suffix 5 for direction 1) and storyboards keyed "Animations_Ripple0" and
                // "Animations_Ripple1".
                case EnumStyle.Ripple:
                    this.bCustSel = false;
                    this.Animation1.Visibility = Visibility.Visible;
                    this.Animation2.Visibility = Visibility.Visible;
                    this.LED_Key.Visibility = Visibility.Hidden;
                    if (!bRainbowMode) {
                        switch (Multimedia.GK71_Direction) {
                            case 0:
                                this.p_m4.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.p_s4.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.p_i4.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Array_Storyboard[0] = this.TryFindResource($"{key_head}s_{style.ToString()}0") as Storyboard;
                                if (this.Array_Storyboard[0] != null) {
                                    this.Array_Storyboard[0].Begin();
                                }

                                break;
                            case 1:
                                this.p_m5.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.p_s5.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.p_i5.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Array_Storyboard[0] = this.TryFindResource($"{key_head}s_{style.ToString()}1") as Storyboard;
                                if (this.Array_Storyboard[0] != null) {
                                    this.Array_Storyboard[0].Begin();
                                }

                                break;
                        }
                    } else {
                        // As in the other directional styles, rainbow Ripple appends "R" and the
                        // raw direction digit to pick its storyboard.
                        this.Array_Storyboard[0] = this.TryFindResource($"{key_head}s_{style.ToString()}R{Multimedia.GK71_Direction.ToString()}") as Storyboard;
                        if (this.Array_Storyboard[0] != null) {
                            this.Array_Storyboard[0].Begin();
                        }
                    }

                    break;
                // Reactive also handles directions 0 and 1, painting a separate three-shape group
                // for each before starting "Animations_Reactive" plus the digit.
                case EnumStyle.Reactive:
                    this.bCustSel = false;
                    this.Animation1.Visibility = Visibility.Visible;
                    this.Animation2.Visibility = Visibility.Visible;
                    this.LED_Key.Visibility = Visibility.Hidden;
                    if (!bRainbowMode) {
                        switch (Multimedia.GK71_Direction) {
                            case 0:
                                this.m2.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.s2.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.i2.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Array_Storyboard[0] = this.TryFindResource($"{key_head}s_{style.ToString()}0") as Storyboard;
                                if (this.Array_Storyboard[0] != null) {
                                    this.Array_Storyboard[0].Begin();
                                }

                                break;
                            case 1:
                                this.m.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.s.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.i.Fill = new SolidColorBrush(Color.FromArgb(Brush_A, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                                this.Array_Storyboard[0] = this.TryFindResource($"{key_head}s_{style.ToString()}1") as Storyboard;
                                if (this.Array_Storyboard[0] != null) {
                                    this.Array_Storyboard[0].Begin();
                                }

                                break;
                        }
                    } else {
                        // Rainbow Reactive skips all color painting and depends only on the
                        // storyboard resource for the current direction.
                        this.Array_Storyboard[0] = this.TryFindResource($"{key_head}s_{style.ToString()}R{Multimedia.GK71_Direction.ToString()}") as Storyboard;
                        if (this.Array_Storyboard[0] != null) {
                            this.Array_Storyboard[0].Begin();
                        }
                    }

                    break;
                // Customize shows the per-key layer instead of the static LED layer and starts no
                // storyboard. Unlike every other style except Beat, it sets bCustSel rather than
                // clearing it.
                case EnumStyle.Customize:
                    this.Animation5.Visibility = Visibility.Visible;
                    this.LED_Key.Visibility = Visibility.Hidden;
                    // bCustSel makes the layout setup run once per entry into Customize: the first
                    // call after any other style builds the layout and clears the way for later
                    // calls, and repeated Customize calls skip straight to the per-key color step.
                    if (!this.bCustSel) {
                        this.bCustSel = true;
                        // All three layouts are collapsed first so that exactly one, or none, ends
                        // up visible after the language check below.
                        this.LayoutRoot_US.Visibility = Visibility.Collapsed;
                        this.LayoutRoot_EU.Visibility = Visibility.Collapsed;
                        this.LayoutRoot_JP.Visibility = Visibility.Collapsed;
                        // US and KR share the US layout, EU and JP each have their own, and any
                        // other language value leaves all three collapsed.
                        if (Class_GK71.Language == Class_GK71.EnumLanguage.US || Class_GK71.Language == Class_GK71.EnumLanguage.KR) {
                            this.LayoutRoot_US.Visibility = Visibility.Visible;
                        } else if (Class_GK71.Language == Class_GK71.EnumLanguage.EU) {
                            this.LayoutRoot_EU.Visibility = Visibility.Visible;
                        } else if (Class_GK71.Language == Class_GK71.EnumLanguage.JP) {
                            this.LayoutRoot_JP.Visibility = Visibility.Visible;
                        }

                        // GetCustomize on the shared device runs only while the main window's
                        // bRdbProfileLoadFlag is false; when the flag is set, the UI is built
                        // without that call.
                        if (!MainData.main_window.bRdbProfileLoadFlag) {
                            Multimedia.Device_GK71.GetCustomize();
                        }

                        // Set_GK71_Customize_UI runs after the layout choice so it works on the
                        // layout that is now visible.
                        this.Set_GK71_Customize_UI();
                    }

                    // The per-key color update runs on every Customize call, first or repeated,
                    // unless the main window's bGK50_CustApply flag is set.
                    if (!MainData.main_window.bGK50_CustApply) {
                        this.GK71_ChangePerKeyColor();
                    }

                    break;
                // Beat does nothing after the common reset, so the preview is left with the
                // animation layers hidden, LED_Key visible, the tags at "Stop" and no storyboard
                // running; bCustSel keeps its previous value.
                case EnumStyle.Beat:
                    break;
            }
        }

        #endregion
    }
}
