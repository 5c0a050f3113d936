/*
 * Drives a circular color editor made of a hue ring image, a vertical brightness bar, three RGB
 * text boxes and ten wedge-shaped blocks built in code. Blocks 0–3 hold editable colors and blocks
 * 4–9 are fixed presets. Pointer input on the ring or the bar gives a hue angle and a brightness
 * fraction, which ParseHSV turns into RGB; typed or stored RGB goes back through ParseRGB to the
 * same hue and fraction. Shared fields carry this state between handlers, and each path repaints
 * the preview ellipse, the gradient and the text boxes. Changes are reported through the
 * SetColorCallback delegate, which must be assigned before any block click, drag or Enter-key
 * commit.
 */
#pragma warning disable 1591

namespace UC_Dynamic {
    public partial class UC_ColorPalette3 : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        /// <summary>
        /// RGB triple for each of the ten blocks, indexed like Array_PathBlock. Entries 0–3 are
        /// rewritten by SyncColorBlock while a slot is focused; entries 4–9 are only replaced
        /// through InitBlockColor or InitBlockColor_Dis.
        /// </summary>
        private byte[][] Array_ColorBlockValue;
        private System.Windows.Media.Geometry[] Array_GeometryData;
        /// <summary>
        /// Public so the host can reach the shapes, but this class owns their Fill, Stroke, ZIndex
        /// and IsEnabled and rewrites them on every focus or enable change.
        /// </summary>
        public System.Windows.Shapes.Path[] Array_PathBlock;

        /// <summary>
        /// Default has alpha 0, so an unfocused enabled block shows no visible border. Disable uses
        /// alpha 60. Focus comes from a resource lookup and is null if that resource is missing.
        /// </summary>
        private System.Windows.Media.SolidColorBrush PathBorder_Default, PathBorder_Focus, PathBorder_Disable;
        /// <summary>
        /// Hue in whole degrees. ParseCirclePoint keeps it within 0–359, but ParseRGB can produce
        /// 360 for pure red, and ParseHSV treats 360 specially.
        /// </summary>
        private int CircleR;
        /// <summary>
        /// The area fields are squared distances from the ring centre, so hit tests compare them
        /// without a square root. CircleAngle is in radians.
        /// </summary>
        private double CircleRadius, Area_Circle_Sum, Area_InSideCircle, Area_OutSideCircle, CircleAngle;

        /// <summary>
        /// LockTextSync stops TextChanged from re-parsing while SyncTextColor writes the boxes. The
        /// two focus flags mean a drag is in progress on the ring or the bar. bShift records
        /// whether a Shift key is held, so shifted digit keys can be rejected.
        /// </summary>
        private bool LockTextSync, ColorPalette_Focus, BrightnessBar_Focus, bShift;

        /// <summary>
        /// Called after every color or focus change. Because it is a Func invoked directly, leaving
        /// it null makes those calls throw.
        /// </summary>
        private System.Func<object> set_color_Callback;
        public System.Func<object> SetColorCallback {
            set { this.set_color_Callback = value; }
            get { return this.set_color_Callback; }
        }

        string ClickItemName = "";
        /// <summary>
        /// -1 means no block is focused; 0–3 is an editable slot; 4–9 is a preset.
        /// </summary>
        int ColorBlock_FocusIndex = -1;
        /// <summary>
        /// Base is the fully saturated color for the current hue and forms the middle stop of the
        /// brightness gradient. Current is the color actually shown and returned. ParseHSV results
        /// replace Current with a new array, while ParseRGB writes into the existing one.
        /// </summary>
        byte[] Array_BaseColorValue = new byte[3], Array_CurrentColorValue = new byte[3];
        /// <summary>
        /// Position on the brightness bar as a fraction of its height: 0 is white, 0.5 is the pure
        /// hue and 1 is black. It matches the three gradient stops built in ParseBrightness.
        /// </summary>
        double BrightnessOffest = 0.5;
        /// <summary>
        /// Vertical gradient, top to bottom. It is reused, and ParseBrightness clears and refills
        /// its stops each time.
        /// </summary>
        System.Windows.Media.LinearGradientBrush LinearGradientBrush_Brush = new System.Windows.Media.LinearGradientBrush() { StartPoint = new System.Windows.Point(0, 0), EndPoint = new System.Windows.Point(0, 1) };

        public UC_ColorPalette3() {
            this.InitializeComponent();

            // Each geometry is an annular wedge: an outer arc, a line inward, an inner arc back
            // and a close. Entries 0–3 use radius-190 arcs and form the outer ring; entries 4–9
            // use radius-150 arcs and form the inner ring.
            Array_GeometryData = new System.Windows.Media.Geometry [10];
            Array_GeometryData[0] = System.Windows.Media.Geometry.Parse("M 93,26 A 190,190 0 0 0 48,95  L 71,105 A 190,190 0 0 1 112,45  Z");
            Array_GeometryData[1] = System.Windows.Media.Geometry.Parse("M 48,95  A 190,190 0 0 0 31,177 L 57,177 A 190,190 0 0 1 71,105  Z");
            Array_GeometryData[2] = System.Windows.Media.Geometry.Parse("M 31,177 A 190,190 0 0 0 47,259 L 71,249 A 190,190 0 0 1 57,177  Z");
            Array_GeometryData[3] = System.Windows.Media.Geometry.Parse("M 47,259 A 190,190 0 0 0 91,328 L 110,310 A 190,190 0 0 1 71,249  Z");
            Array_GeometryData[4] = System.Windows.Media.Geometry.Parse("M 190,33  A 150,150 0 0 0 141,67 L 162,88  A 150,150 0 0 1 202,61  Z");
            Array_GeometryData[5] = System.Windows.Media.Geometry.Parse("M 141,67  A 150,150 0 0 0 107,117 L 135,129 A 150,150 0 0 1 162,88  Z");
            Array_GeometryData[6] = System.Windows.Media.Geometry.Parse("M 107,117 A 150,150 0 0 0 95,177  L 125,177 A 150,150 0 0 1 135,129 Z");
            Array_GeometryData[7] = System.Windows.Media.Geometry.Parse("M 95,177  A 150,150 0 0 0 107,237 L 135,225 A 150,150 0 0 1 125,177 Z");
            Array_GeometryData[8] = System.Windows.Media.Geometry.Parse("M 107,237 A 150,150 0 0 0 140,287 L 162,266 A 150,150 0 0 1 135,225 Z");
            Array_GeometryData[9] = System.Windows.Media.Geometry.Parse("M 140,287 A 150,150 0 0 0 189,320 L 201,293 A 150,150 0 0 1 162,266 Z");

            Array_PathBlock = new System.Windows.Shapes.Path [10];
            Array_ColorBlockValue = new byte [10][];

            for (int i = 0; i < 10; i++) {
                Array_PathBlock[i] = new System.Windows.Shapes.Path();
                Array_PathBlock[i].Data = Array_GeometryData[i];
                Array_PathBlock[i].Style = this.TryFindResource("Style_PathColor") as System.Windows.Style;
                // The Tag holds the block index, which the click handler reads back to know which
                // block was hit.
                Array_PathBlock[i].Tag = i;
                Array_PathBlock[i].PreviewMouseLeftButtonDown += ColorBlock_PreviewMouseLeftButtonDown;
                Array_PathBlock[i].PreviewMouseLeftButtonUp += ColorBlock_PreviewMouseLeftButtonUp;
                // Set after Style, so this local value takes precedence over any thickness in the
                // style.
                Array_PathBlock[i].StrokeThickness = 3;
                Array_ColorBlockValue[i] = new byte[3];
            }

            // Block 4 is painted with an image, not a solid color. For that reason the init and
            // ControlUI paths skip refilling it and only change its opacity.
            Array_PathBlock[4].Fill = new System.Windows.Media.ImageBrush((new System.Windows.Media.Imaging.BitmapImage(new System.Uri("pack://application:,,,/UC_Mystic_Light;Component/Images/ParameterZone/rainbow.png"))));
            Array_PathBlock[5].Fill = new System.Windows.Media.SolidColorBrush( System.Windows.Media.Color.FromRgb(255, 0, 0 ) );
            Array_PathBlock[6].Fill = new System.Windows.Media.SolidColorBrush( System.Windows.Media.Color.FromRgb(255, 30, 0 ) );
            Array_PathBlock[7].Fill = new System.Windows.Media.SolidColorBrush( System.Windows.Media.Color.FromRgb(150, 255, 0 ) );
            Array_PathBlock[8].Fill = new System.Windows.Media.SolidColorBrush( System.Windows.Media.Color.FromRgb(0, 100, 255 ) );
            Array_PathBlock[9].Fill = new System.Windows.Media.SolidColorBrush( System.Windows.Media.Color.FromRgb(100, 0, 255 ) );

            // The stored values mirror the preset fills above. Block 4 holds zeros because its
            // look comes from the image; these values are what GetCurrentRGB returns when a preset
            // is focused.
            Array_ColorBlockValue[4] = new byte[]{ 0, 0, 0 };
            Array_ColorBlockValue[5] = new byte[]{ 255, 0, 0 };
            Array_ColorBlockValue[6] = new byte[]{ 255, 30, 0 };
            Array_ColorBlockValue[7] = new byte[]{ 150, 255, 0 };
            Array_ColorBlockValue[8] = new byte[]{ 0, 100, 255 };
            Array_ColorBlockValue[9] = new byte[]{ 100, 0, 255 };

            PathBorder_Default = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 60, 60, 60));
            PathBorder_Focus = this.TryFindResource("ML_Main_MultiColor_Label_Foreground") as System.Windows.Media.SolidColorBrush;
            PathBorder_Disable = new System.Windows.Media.SolidColorBrush( System.Windows.Media.Color.FromArgb(60, 60, 60, 60 ) );
        }
        /// <summary>
        /// Unsubscribes first so a later Loaded event does not add the ten paths to Canvas_Main a
        /// second time.
        /// </summary>
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            this.Loaded -= UserControl_Loaded;

            for (int i = 0; i < 10; i++) {
                this.Canvas_Main.Children.Add( Array_PathBlock[i] );
            }

            // The ring is treated as a circle inscribed in the image. For a width of 360, the
            // radius is 180, the inner limit is (120.6)² truncated to 14544, and the outer limit
            // is 32400. Clicks count only between these limits.
            CircleRadius = Image_ColorPalette.Width / 2;
            Area_InSideCircle = (int)(CircleRadius * 0.67 * (CircleRadius * 0.67));
            Area_OutSideCircle =  CircleRadius * CircleRadius;

            ParseBrightness( this.Image_ColorPalette.IsEnabled );
        }
        /// <summary>
        /// Declared without override, so it runs only when assigned through a UC_ColorPalette3
        /// reference. It has no getter and routes to ControlUI with AllSwitch set, so it changes
        /// the blocks as well as the editor.
        /// </summary>
        public bool IsEnabled {
            set { this.ControlUI( true, value); }
        }
        /// <summary>
        /// Remembers which element received the press, so the release handler can act only when
        /// press and release compare equal by Name.
        /// </summary>
        private void ColorBlock_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            ClickItemName =  (sender as System.Windows.Shapes.Path).Name;
        }
        /// <summary>
        /// Clicking the focused block again unfocuses it. Clicking another block moves the focus,
        /// clears the previous border and z-order, and raises the new block to z-index 999 so its
        /// border draws over its neighbours. Slots 0–3 load their color into the editor and enable
        /// it. Presets 4–9 disable the editor, because their values are fixed.
        /// </summary>
        private void ColorBlock_PreviewMouseLeftButtonUp( object sender, System.Windows.Input.MouseButtonEventArgs e ) {

            if (ClickItemName.Equals( (sender as System.Windows.Shapes.Path).Name )) {

                if (ColorBlock_FocusIndex > -1) {
                    System.Windows.Controls.Panel.SetZIndex(Array_PathBlock[ColorBlock_FocusIndex], 0);
                    Array_PathBlock[ColorBlock_FocusIndex].Stroke =  PathBorder_Default;
                }

                // Tag is boxed, so Equals compares int to int. It is true only when the released
                // block is the one already focused.
                if (ColorBlock_FocusIndex > -1 && ColorBlock_FocusIndex.Equals((sender as System.Windows.Shapes.Path).Tag)) {

                    // When a preset is unfocused, the editor is turned back on; a slot leaves it
                    // enabled.
                    if (ColorBlock_FocusIndex >= 4) {
                        this.ControlUI(false, true);
                    }
                    ColorBlock_FocusIndex = -1;
                } else {
                    ColorBlock_FocusIndex = (int)(sender as System.Windows.Shapes.Path).Tag;
                    Array_PathBlock[ColorBlock_FocusIndex].Stroke = PathBorder_Focus;
                    System.Windows.Controls.Panel.SetZIndex(Array_PathBlock[ColorBlock_FocusIndex], 999);

                    if (ColorBlock_FocusIndex < 4) {
                        this.ParseRGB(Array_ColorBlockValue[ColorBlock_FocusIndex]);
                        // While disabled, the palette draws the preview at alpha 60 instead of
                        // 255. The same rule repeats wherever the ellipse is repainted.
                        Ellipse_CurrentColor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(this.Image_ColorPalette.IsEnabled ? (byte)255 : (byte)60 , Array_CurrentColorValue[0], Array_CurrentColorValue[1], Array_CurrentColorValue[2] ) );
                        this.ParseBrightness(this.Image_ColorPalette.IsEnabled);
                        this.SyncTextColor();
                        this.ControlUI(false, true);
                    } else {
                        this.ControlUI(false, false);
                    }
                }
            } else {
                ClickItemName = "";
            }
            this.SetColorCallback();
        }
        /// <summary>
        /// A press starts a drag and applies the point at once. Moves apply only while
        /// ColorPalette_Focus is set. Release or leaving the image ends the drag.
        /// </summary>
        private void Image_ColorPalette_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            ColorPalette_Focus = true;
            this.ParseCirclePoint( e.GetPosition( this.Image_ColorPalette ).X, e.GetPosition( this.Image_ColorPalette ).Y );
            // Runs even when the point falls outside the ring and ParseCirclePoint made no change,
            // so the callback still fires.
            this.SyncColorBlock();
        }
        private void Image_ColorPalette_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e) {
            if (ColorPalette_Focus) {
                this.ParseCirclePoint( e.GetPosition( this.Image_ColorPalette ).X, e.GetPosition( this.Image_ColorPalette ).Y );
                this.SyncColorBlock();
            }
        }
        private void Image_ColorPalette_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            ColorPalette_Focus = false;
        }
        private void Image_ColorPalette_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            ColorPalette_Focus = false;
        }

        /// <summary>
        /// Works the same way as the ring's drag, but changes only the brightness fraction, keeping
        /// the current hue.
        /// </summary>
        private void Rectangle_Brightness_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            BrightnessBar_Focus = true;
            this.ParseRectanglePoint( e.GetPosition( this.Rectangle_Brightness ).Y );
            this.SyncColorBlock();
        }
        private void Rectangle_Brightness_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e) {
            if (BrightnessBar_Focus) {
                this.ParseRectanglePoint( e.GetPosition( this.Rectangle_Brightness ).Y );
                this.SyncColorBlock();
            }
        }
        private void Rectangle_Brightness_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            BrightnessBar_Focus = false;
        }
        private void Rectangle_Brightness_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            BrightnessBar_Focus = false;
        }

        /// <summary>
        /// Y is relative to the bar. The arrow is centred on it by subtracting half the arrow's
        /// height. Example: Y at a quarter of the height gives an offset of 0.25, which ParseHSV
        /// doubles to saturation 0.5 at full value, a half-white tint of the hue.
        /// </summary>
        private void ParseRectanglePoint(double Y) {
            Arrow.Margin = new System.Windows.Thickness(Arrow.Margin.Left, this.Rectangle_Brightness.Margin.Top + Y - Arrow.ActualHeight / 2, 0, 0);

            BrightnessOffest = (double)(Y / (Rectangle_Brightness.Height));

            if (BrightnessOffest <= 0.5) {
                Array_CurrentColorValue = this.ParseHSV(CircleR, BrightnessOffest, 1);
            } else {
                Array_CurrentColorValue = this.ParseHSV(CircleR, 1, 1.0 - BrightnessOffest);
            }
            // Pins the extreme ends of the bar to exact white and black, whatever the hue
            // arithmetic gives there.
            if (Y < 2) {
                Array_CurrentColorValue[0] = 255;
                Array_CurrentColorValue[1] = 255;
                Array_CurrentColorValue[2] = 255;
            }
            if (Y > 268) {
                Array_CurrentColorValue[0] = 0;
                Array_CurrentColorValue[1] = 0;
                Array_CurrentColorValue[2] = 0;
            }

            this.Ellipse_CurrentColor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(this.Image_ColorPalette.IsEnabled ? (byte)255 : (byte)60 , Array_CurrentColorValue[0], Array_CurrentColorValue[1], Array_CurrentColorValue[2]));
            this.SyncTextColor();
        }
        /// <summary>
        /// Allows only digit-row and numpad digits, Back, Delete, Left, Right and Return, and only
        /// while Shift is up, because Shift with a digit key produces a symbol. This relies on
        /// D0–D9 and NumPad0–NumPad9 being contiguous in the Key enum.
        /// </summary>
        private void TextBox_Color_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
            if (e.Key == System.Windows.Input.Key.LeftShift || e.Key == System.Windows.Input.Key.RightShift) {
                bShift = true;
            }

            if (bShift || (e.Key < System.Windows.Input.Key.D0 || e.Key > System.Windows.Input.Key.D9) && (e.Key < System.Windows.Input.Key.NumPad0 || e.Key > System.Windows.Input.Key.NumPad9) && 
                e.Key != System.Windows.Input.Key.Back && e.Key != System.Windows.Input.Key.Delete && e.Key != System.Windows.Input.Key.Left && e.Key != System.Windows.Input.Key.Right && e.Key != System.Windows.Input.Key.Return) {

                e.Handled = true;
            } else {
                // Return commits the three boxes. An empty box is set to "0" and the key is
                // consumed; that write raises TextChanged, which applies the value.
                if (e.Key == System.Windows.Input.Key.Return) {
                    if (System.String.IsNullOrWhiteSpace((sender as System.Windows.Controls.TextBox).Text)) {
                        (sender as System.Windows.Controls.TextBox).Text = "0";
                        e.Handled = true;
                        return;
                    }

                    // Convert.ToByte throws for text that is empty or above 255. TextChanged
                    // normally keeps each box at 255 or less, and the check above handles the
                    // focused box being empty.
                    this.ParseRGB( new byte [] { System.Convert.ToByte(this.Text_ColorR.Text), System.Convert.ToByte(this.Text_ColorG.Text), System.Convert.ToByte(this.Text_ColorB.Text) } );
                    Ellipse_CurrentColor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(this.Image_ColorPalette.IsEnabled ? (byte)255 : (byte)60 , Array_CurrentColorValue[0], Array_CurrentColorValue[1], Array_CurrentColorValue[2]));
                    this.ParseBrightness(this.Image_ColorPalette.IsEnabled);
                    this.SyncColorBlock();
                    this.SetColorCallback();
                }
            }
        }
        private void TextBox_Color_PreviewKeyUp(object sender, System.Windows.Input.KeyEventArgs e) {
            if (e.Key == System.Windows.Input.Key.LeftShift || e.Key == System.Windows.Input.Key.RightShift) {
                bShift = false;
            }
        }
        /// <summary>
        /// Ignores writes made by SyncTextColor. Text that does not parse, such as an empty box,
        /// changes nothing until focus loss puts "0" there. A value over 255 is rewritten as "255";
        /// that assignment re-enters this handler, which applies the clamped value before the outer
        /// call continues.
        /// </summary>
        private void TextBox_Color_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e) {
            if (LockTextSync == true) { return; }

            int temp;
            if (System.Int32.TryParse((sender as System.Windows.Controls.TextBox).Text, out temp)) {
                if (temp > 255) {
                    temp = 255;
                    (sender as System.Windows.Controls.TextBox).Text = "255";
                }
                // Fills blanks in the other two boxes so that Convert.ToByte below gets a number.
                // Each assignment also re-enters this handler.
                if (System.String.IsNullOrWhiteSpace(Text_ColorR.Text)) { Text_ColorR.Text = "0"; }
                if (System.String.IsNullOrWhiteSpace(Text_ColorG.Text)) { Text_ColorG.Text = "0"; }
                if (System.String.IsNullOrWhiteSpace(Text_ColorB.Text)) { Text_ColorB.Text = "0"; }

                this.ParseRGB(new byte[] { System.Convert.ToByte(Text_ColorR.Text), System.Convert.ToByte(Text_ColorG.Text), System.Convert.ToByte(Text_ColorB.Text) });
                Ellipse_CurrentColor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(this.Image_ColorPalette.IsEnabled ? (byte)255 : (byte)60 , Array_CurrentColorValue[0], Array_CurrentColorValue[1], Array_CurrentColorValue[2]));
                this.ParseBrightness(this.Image_ColorPalette.IsEnabled);
                this.SyncColorBlock();
                this.SetColorCallback();
            }
        }
        /// <summary>
        /// Leaving a box empty turns it into "0", which raises TextChanged and so applies zero to
        /// that channel.
        /// </summary>
        private void TextBox_Color_PreviewLostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e) {
            if (System.String.IsNullOrWhiteSpace((sender as System.Windows.Controls.TextBox).Text)) {
                (sender as System.Windows.Controls.TextBox).Text = "0";
            }
        }
        /// <summary>
        /// Enables or disables a single block. Presets change only their fill's opacity so that
        /// block 4's image survives; slots are refilled with their stored color at alpha 255 or 60.
        /// </summary>
        public void SetSelectionEnable(int index, bool enabled) {
            if (index >= 4) {
                Array_PathBlock[index].Fill.Opacity = enabled ? 1d : 0.24;
            } else {
                Array_PathBlock[index].Fill = new System.Windows.Media.SolidColorBrush( System.Windows.Media.Color.FromArgb( enabled ? (byte)255 : (byte)60, Array_ColorBlockValue[index][0], Array_ColorBlockValue[index][1], Array_ColorBlockValue[index][2] ) );
            }
            Array_PathBlock[index].Stroke = enabled ? PathBorder_Default : PathBorder_Disable;
            Array_PathBlock[index].IsEnabled = enabled;
        }
        /// <summary>
        /// AllSwitch also restyles all ten blocks; without it, only the editor side changes (ring,
        /// preview, bar, click area, arrow and text boxes). After restyling, a focused block keeps
        /// a visible border: a slot or solid preset is outlined in its own stored color, and block
        /// 4 only has its existing stroke's opacity changed.
        /// </summary>
        private void ControlUI(bool AllSwitch, bool IsEnabled) {
            if (AllSwitch) {
                for (int i = 0; i < 10; i++) {
                    if (i >= 4) {
                        Array_PathBlock[i].Fill.Opacity = IsEnabled ? 1d : 0.24;
                        Array_PathBlock[i].Opacity = 1;
                    } else {
                        Array_PathBlock[i].Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(IsEnabled ? (byte)255 : (byte)60, Array_ColorBlockValue[i][0], Array_ColorBlockValue[i][1], Array_ColorBlockValue[i][2]));
                    }
                    Array_PathBlock[i].Stroke = IsEnabled ? PathBorder_Default : PathBorder_Disable;
                    Array_PathBlock[i].IsEnabled = IsEnabled;
                }

                if (ColorBlock_FocusIndex > -1 && ColorBlock_FocusIndex != 4 ) {
                    Array_PathBlock[ColorBlock_FocusIndex].Stroke = new System.Windows.Media.SolidColorBrush( System.Windows.Media.Color.FromArgb(IsEnabled ? (byte)255 : (byte)60, Array_ColorBlockValue[ColorBlock_FocusIndex][0], Array_ColorBlockValue[ColorBlock_FocusIndex][1], Array_ColorBlockValue[ColorBlock_FocusIndex][2] ) );
                } else if (ColorBlock_FocusIndex == 4) {
                    Array_PathBlock[ColorBlock_FocusIndex].Stroke.Opacity = IsEnabled ? 1d : 0.24;
                }
            }

            this.Image_ColorPalette.IsEnabled = IsEnabled;
            Ellipse_CurrentColor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(IsEnabled ? (byte)255 : (byte)60, Array_CurrentColorValue[0], Array_CurrentColorValue[1], Array_CurrentColorValue[2]));
            Rectangle_Brightness.IsEnabled = IsEnabled;
            Rectangle_Click.IsEnabled = IsEnabled;
            this.ParseBrightness(IsEnabled);
            
            this.Text_ColorR.IsEnabled = this.Text_ColorG.IsEnabled = this.Text_ColorB.IsEnabled = IsEnabled;
        }
        /// <summary>
        /// Copies the current color into the focused slot and repaints it opaque. Presets and the
        /// unfocused state are never written, but the callback always fires.
        /// </summary>
        private void SyncColorBlock() {
            if (ColorBlock_FocusIndex > -1 && ColorBlock_FocusIndex < 4) {
                Array_ColorBlockValue[ColorBlock_FocusIndex][0] = Array_CurrentColorValue[0];
                Array_ColorBlockValue[ColorBlock_FocusIndex][1] = Array_CurrentColorValue[1];
                Array_ColorBlockValue[ColorBlock_FocusIndex][2] = Array_CurrentColorValue[2];

                Array_PathBlock[ColorBlock_FocusIndex].Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Array_CurrentColorValue[0], Array_CurrentColorValue[1], Array_CurrentColorValue[2]));
            }
            this.SetColorCallback();
        }
        private void SyncTextColor() {
            LockTextSync = true;
            Text_ColorR.Text = Array_CurrentColorValue[0].ToString();
            Text_ColorG.Text = Array_CurrentColorValue[1].ToString();
            Text_ColorB.Text = Array_CurrentColorValue[2].ToString();
            LockTextSync = false;
        }

        /// <summary>
        /// Accepts only points inside the ring band. Atan2 returns radians from -π to π, with Y
        /// growing downward, and the constant 180/π converts them to degrees. Example: a point
        /// straight below the centre gives π/2, which becomes 90; a point straight above gives
        /// -π/2, which becomes 360-90 = 270.
        /// </summary>
        private void ParseCirclePoint(double X, double Y) {
            Area_Circle_Sum = (X-CircleRadius) * (X-CircleRadius) + (Y-CircleRadius) * (Y-CircleRadius);

            if (Area_Circle_Sum >= Area_InSideCircle && Area_Circle_Sum <= Area_OutSideCircle) {
                CircleAngle = (float)System.Math.Atan2(Y-CircleRadius, X-CircleRadius);

                if (CircleAngle < 0) {
                    CircleR = 360 + (int)( CircleAngle * 57.29577951308232 );
                } else {
                    CircleR = (int)( CircleAngle * 57.29577951308232 );
                }
                if (CircleR < 0 || CircleR >= 360) { CircleR = 0; }

                // The base color keeps full saturation and value for the gradient's middle stop.
                // The current color applies the bar position: the upper half lowers saturation
                // (toward white) and the lower half lowers value (toward black).
                Array_BaseColorValue = this.ParseHSV(CircleR, 1, 1);

                if (BrightnessOffest <= 0.5) {
                    Array_CurrentColorValue = this.ParseHSV(CircleR, BrightnessOffest, 1);
                } else {
                    Array_CurrentColorValue = this.ParseHSV(CircleR, 1, 1.0 - BrightnessOffest);
                }
                Ellipse_CurrentColor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(Image_ColorPalette.IsEnabled ? (byte)255 : (byte)60 , Array_CurrentColorValue[0], Array_CurrentColorValue[1], Array_CurrentColorValue[2]));
                ParseBrightness(Image_ColorPalette.IsEnabled);
                this.SyncTextColor();
            }
        }
        /// <summary>
        /// The reverse of ParseHSV: it sets CircleR, BrightnessOffest and both color arrays from
        /// RGB. It does not repaint the preview or gradient, so callers do that next.
        /// </summary>
        private void ParseRGB(byte[] In_RGB) {
            // Gray has no hue. The base becomes white, CircleR keeps its previous value, and the
            // offset comes from the gray level; for example, 128 gives 1 - 128/255 ≈ 0.498. The
            // bar is given a solid white fill whose alpha is that level, until the next
            // ParseBrightness call.
            if (In_RGB[0] == In_RGB[1] && In_RGB[1] == In_RGB[2]) {
                Array_BaseColorValue[0] = 255; Array_BaseColorValue[1] = 255; Array_BaseColorValue[2] = 255;
                Array_CurrentColorValue[0] = In_RGB[0]; Array_CurrentColorValue[1] = In_RGB[0]; Array_CurrentColorValue[2] = In_RGB[0];
                Rectangle_Brightness.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(In_RGB[0], Array_BaseColorValue[0], Array_BaseColorValue[1], Array_BaseColorValue[2]));
                BrightnessOffest = 1.0 - ((double)In_RGB[0] / 255);
                return;
            }

            double R = (double)In_RGB[0] / 255;
            double G = (double)In_RGB[1] / 255;
            double B = (double)In_RGB[2] / 255;

            double Cmax = System.Math.Max( R, System.Math.Max( G, B ) );
            
            double Cmin = System.Math.Min( R, System.Math.Min( G, B ) );

            double delta = Cmax - Cmin;

            // Hue runs opposite to the usual direction, to match the wheel angle ParseHSV expects.
            // Example: red (255,0,0) gives 360 - 0 = 360. Green gives 360 - 120 = 240. Blue gives
            // 360 - 240 = 120. delta is nonzero here because the gray case has already returned.
            if (Cmax == R) {
                if (G >= B) {
                    CircleR = System.Convert.ToInt32(360 - 60 * ((G - B) / delta));
                } else {
                    CircleR = System.Convert.ToInt32( System.Math.Abs( 60 * ((G - B) / delta)));
                }
            } else if (Cmax == G) {
                CircleR = System.Convert.ToInt32(360 - (60 * ((B - R) / delta) + 120));
            } else if(Cmax == B) {
                CircleR = System.Convert.ToInt32(360 - (60 * ((R - G) / delta) + 240));
            }

            // One minus the HSL lightness. Pure red has (1+0)/2 = 0.5, so the offset is 0.5, the
            // middle of the bar.
            BrightnessOffest = 1.0 - ((Cmax + Cmin) / 2);
            Array_BaseColorValue = this.ParseHSV(CircleR, 1, 1);
            Array_CurrentColorValue[0] = In_RGB[0]; Array_CurrentColorValue[1] = In_RGB[1]; Array_CurrentColorValue[2] = In_RGB[2];
        }
        /// <summary>
        /// Converts a wheel hue and bar-derived S and V to RGB with the standard six-sector HSV
        /// formula. Any S or V below 1 is doubled first, because callers pass half-range bar
        /// fractions. The hue is read as 359 minus the angle. Example: angle 0 gives F = 359/60 ≈
        /// 5.983, sector 5 and fraction 0.983. At S = V = 1 this yields (255,0,4), which the
        /// snapping below turns into (255,0,0).
        /// </summary>
        private byte[] ParseHSV(int In_CurrentR, double S, double V) {
            byte[] BackColor = new byte[3];
            double F;
            int hi = 0;

            if (S!=1) { S = S*2; }
            if (V!=1) { V = V*2; }

            // Angle 360, which comes only from ParseRGB, maps to sector 0 with fraction 0. For
            // pure red this gives T = P = 0, an exact (255,0,0).
            if (In_CurrentR == 360) {
                F = 0;
            } else {
                F = (float)(359 - In_CurrentR)/60;
            }
            hi = (int)System.Math.Truncate(F);
            F = F - hi;

            double Arg_P = V * (1-S);
            double Arg_Q = V * (1-(S * F));
            double Arg_T = V * (1-(S * (1 - F)));

            switch (hi) {
                case 0:
                    BackColor = new byte [] { (byte)(V*255), (byte)(Arg_T*255), (byte)(Arg_P*255) };
                    break;
                case 1:
                    BackColor = new byte [] { (byte)(Arg_Q*255), (byte)(V*255), (byte)(Arg_P*255) };
                    break;
                case 2:
                    BackColor = new byte [] { (byte)(Arg_P*255), (byte)(V*255), (byte)(Arg_T*255) };
                    break;
                case 3:
                    BackColor = new byte [] { (byte)(Arg_P*255), (byte)(Arg_Q*255), (byte)(V*255) };
                    break;
                case 4:
                    BackColor = new byte [] { (byte)(Arg_T*255), (byte)(Arg_P*255), (byte)(V*255) };
                    break;
                case 5:
                    BackColor = new byte [] { (byte)(V*255), (byte)(Arg_P*255), (byte)(Arg_Q*255) };
                    break;
            }

            // Colors close to a primary are snapped onto it. This absorbs the one-degree offset
            // from the 359 base, which would otherwise leave a few units of a second channel.
            if (BackColor[0] > 210 && BackColor[1] < 50 && BackColor[2] < 50 ) { BackColor[0] = 255; BackColor[1] = 0; BackColor[2] = 0; } else
            if (BackColor[0] < 30 && BackColor[1] > 230 && BackColor[2] < 30 ) { BackColor[0] = 0; BackColor[1] = 255; BackColor[2] = 0; } else
            if (BackColor[0] < 30 && BackColor[1] < 30 && BackColor[2] > 230 ) { BackColor[0] = 0; BackColor[1] = 0; BackColor[2] = 255; }

            return BackColor;
        }
        /// <summary>
        /// Rebuilds the bar gradient (white, base hue, black at 0, 0.5 and 1) at alpha 255 or 60,
        /// shows or hides the arrow, and moves the arrow to match BrightnessOffest. It must run
        /// after any change to Array_BaseColorValue or the offset for the bar to match them.
        /// </summary>
        private void ParseBrightness(bool In_IsEnable = true) {
            LinearGradientBrush_Brush.GradientStops.Clear();

            if (In_IsEnable) {
                LinearGradientBrush_Brush.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(255, 255, 255, 255), (double)0.0));
                LinearGradientBrush_Brush.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(255, Array_BaseColorValue[0], Array_BaseColorValue[1], Array_BaseColorValue[2]), (double)0.5));
                LinearGradientBrush_Brush.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(255, 0, 0, 0), (double)1.0));

                Arrow.Fill = this.TryFindResource("ML_Main_MultiColor_Label_Foreground") as System.Windows.Media.SolidColorBrush;
                Arrow.Opacity = 1;
            } else {
                LinearGradientBrush_Brush.GradientStops.Add( new System.Windows.Media.GradientStop( System.Windows.Media.Color.FromArgb(  60, 255,  255,  255 ), 0.0 ) );
                LinearGradientBrush_Brush.GradientStops.Add( new System.Windows.Media.GradientStop( System.Windows.Media.Color.FromArgb(  60, Array_BaseColorValue[0], Array_BaseColorValue[1], Array_BaseColorValue[2] ), 0.5 ) );
                LinearGradientBrush_Brush.GradientStops.Add( new System.Windows.Media.GradientStop( System.Windows.Media.Color.FromArgb(  60,    0,    0,    0 ), 1.0 ) );

                Arrow.Fill = this.TryFindResource("ML_Main_MultiColor_Label_Foreground") as System.Windows.Media.SolidColorBrush;
                Arrow.Opacity = 0;
            }

            Rectangle_Brightness.Fill = LinearGradientBrush_Brush;
            Arrow.Margin = new System.Windows.Thickness( Arrow.Margin.Left, this.Rectangle_Brightness.Margin.Top + Rectangle_Brightness.Height * BrightnessOffest - Arrow.ActualHeight / 2, 0, 0);
        }
        
        /// <summary>
        /// Array.Copy copies the inner array references, so the caller's arrays become the stored
        /// block values, and SyncColorBlock later writes into them. BlockColor must have no more
        /// than ten entries. Only the copied blocks are refilled, except block 4, whose image fill
        /// is kept. The callback is not raised.
        /// </summary>
        public void InitBlockColor(byte[][] BlockColor, byte[] DefaultColor) {
            System.Array.Copy(BlockColor, this.Array_ColorBlockValue, BlockColor.Length);
            for (int i = 0; i < BlockColor.Length; i++) {
                if (i != 4) {
                    this.Array_PathBlock[i].Fill = new System.Windows.Media.SolidColorBrush( System.Windows.Media.Color.FromRgb( Array_ColorBlockValue[i][0],   Array_ColorBlockValue[i][1],   Array_ColorBlockValue[i][2] ) );
                }
            }

            for (int i = 4; i < 10; i++) {
                Array_PathBlock[i].Opacity = 1;
            }

            ParseRGB(DefaultColor);
            this.Ellipse_CurrentColor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(this.Image_ColorPalette.IsEnabled ? (byte)255 : (byte)60, Array_CurrentColorValue[0], Array_CurrentColorValue[1], Array_CurrentColorValue[2]));
            this.ParseBrightness(this.Image_ColorPalette.IsEnabled);
            this.SyncTextColor();
        }
        /// <summary>
        /// Same loading as InitBlockColor, but everything is drawn in the disabled look: fills and
        /// preview at alpha 60, presets at opacity 0.23, and an arrow-less gradient. It does not
        /// change any control's IsEnabled.
        /// </summary>
        public void InitBlockColor_Dis(byte[][] BlockColor, byte[] DefaultColor) {
            System.Array.Copy(BlockColor, this.Array_ColorBlockValue, BlockColor.Length);
            for (int i = 0; i < BlockColor.Length; i++) {
                if (i != 4) {
                    this.Array_PathBlock[i].Fill = new System.Windows.Media.SolidColorBrush( System.Windows.Media.Color.FromArgb( 60, Array_ColorBlockValue[i][0],   Array_ColorBlockValue[i][1],   Array_ColorBlockValue[i][2] ) );
                }
            }
            for (int i=4; i<10; i++) {
                Array_PathBlock[i].Opacity = 0.23;
            }

            ParseRGB(DefaultColor);
            this.Ellipse_CurrentColor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(60, Array_CurrentColorValue[0], Array_CurrentColorValue[1], Array_CurrentColorValue[2]));
            this.ParseBrightness(false);
            this.SyncTextColor();
        }

        /// <summary>
        /// Lets the host move the focus without a click and without raising the callback. Values
        /// other than -1 and 0–9 only clear the old border and leave the index unchanged. Unlike a
        /// click, this setter does not touch the z-order.
        /// </summary>
        public int ColorBlockFocus {
            get { return this.ColorBlock_FocusIndex; }
            set {
                if (ColorBlock_FocusIndex > -1) {
                    Array_PathBlock[ColorBlock_FocusIndex].Stroke = PathBorder_Default;
                }
                if (value == -1) {
                    ColorBlock_FocusIndex = -1;
                }
                if (value > -1 && value < 10) {
                    ColorBlock_FocusIndex = value;
                    Array_PathBlock[ColorBlock_FocusIndex].Stroke = PathBorder_Focus;
                    this.ParseRGB(Array_ColorBlockValue[ColorBlock_FocusIndex]);
                    this.Ellipse_CurrentColor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(this.Image_ColorPalette.IsEnabled ? (byte)255 : (byte)60 , Array_CurrentColorValue[0], Array_CurrentColorValue[1], Array_CurrentColorValue[2]));
                    this.ParseBrightness(this.Image_ColorPalette.IsEnabled);
                    this.SyncTextColor();

                    if (ColorBlock_FocusIndex < 4) {
                        this.ControlUI(false, true);
                    } else {
                        this.ControlUI(false, false);
                    }
                }
            }
        }
        /// <summary>
        /// With no focus or a focused slot, it returns the live current-color array, not a copy.
        /// With a preset focused, it returns that preset's stored triple, which is zeros for block
        /// 4 unless replaced through an init call.
        /// </summary>
        public byte[] GetCurrentRGB {
            get { 
                if (ColorBlock_FocusIndex == -1) {
                    return this.Array_CurrentColorValue;
                } else {
                    if (ColorBlock_FocusIndex >=4) {
                        return this.Array_ColorBlockValue[ColorBlock_FocusIndex];
                    } else {
                        return this.Array_CurrentColorValue;
                    }
                }
            }
        }
    }
}

#pragma warning restore 1591
