/*
 * Drives a keyboard preview built from WPF shapes: SetStyleEffect either applies a named lighting
 * style or storyboard to the whole-board shapes, or switches to a per-key layout for the Customize
 * style. In the per-key layout, the mouse handlers let the user hover and click one of six keys,
 * painting it with the colour currently selected in the main window's ColorPalette2. Per-key state
 * lives in Device_GK30: the shape lists filled by the constructor, the GK30 table (column 0 set on
 * edit, column 2 palette index, column 3 selected flag), GK30_Number for the hovered key and
 * GK30_Number_Checked for the selected one. The constructor must run before any handler, because
 * every handler indexes the lists it fills.
 */
namespace UC_Dynamic.Animation_3rd
{
    using System.Threading;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Input;
    using System.Windows.Controls;
    using System.Windows.Shapes;
    using System.Windows.Media.Animation;


    public partial class UC_Panel_GK30 : UserControl
    {
        /// <summary>
        /// Last style looked up by SetStyleEffect; it is applied only when the lookup returned a
        /// Style.
        /// </summary>
        private Style StyleResource;
        /// <summary>
        /// Set once Customize has loaded the stored per-key colours; any other style clears it, so
        /// the next switch to Customize reloads them.
        /// </summary>
        private bool bCustSel = false;
        /// <summary>
        /// Milliseconds SetStyleEffect blocks after setting the Tags to Stop.
        /// </summary>
        private int SleepTime = 10;

        /// <summary>
        /// One slot holding the storyboard begun by Dimming or the default case, so the next
        /// SetStyleEffect call can stop it before starting another.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[1];

        public UC_Panel_GK30()
        {
            InitializeComponent();

            // Each list is cleared before filling, so building the control again replaces the
            // entries instead of appending. Index i means the same key in GK30_LED, GK30_LED_Over
            // and GK30_LED_Line.
            Device_GK30.GK30_LED.Clear();
            Device_GK30.GK30_LED.Add(User1);
            Device_GK30.GK30_LED.Add(User2);
            Device_GK30.GK30_LED.Add(User3);
            Device_GK30.GK30_LED.Add(User4);
            Device_GK30.GK30_LED.Add(User5);
            Device_GK30.GK30_LED.Add(User6);
            // Index 6 is a second shape for key 4, painted whenever key 4 is painted.
            Device_GK30.GK30_LED.Add(User5_2);

            Device_GK30.GK30_LED_Over.Clear();
            Device_GK30.GK30_LED_Over.Add(User7);
            Device_GK30.GK30_LED_Over.Add(User8);
            Device_GK30.GK30_LED_Over.Add(User9);
            Device_GK30.GK30_LED_Over.Add(User10);
            Device_GK30.GK30_LED_Over.Add(User11);
            Device_GK30.GK30_LED_Over.Add(User12);
            // Overlay index 6 pairs with User5_2 and belongs to key 4, like User11 at index 4.
            Device_GK30.GK30_LED_Over.Add(User5_1);

            // Only six line shapes are registered, so index 6 has no line, and code indexing this
            // list needs an index of 0–5.
            Device_GK30.GK30_LED_Line.Clear();
            Device_GK30.GK30_LED_Line.Add(User_line1);
            Device_GK30.GK30_LED_Line.Add(User_line2);
            Device_GK30.GK30_LED_Line.Add(User_line3);
            Device_GK30.GK30_LED_Line.Add(User_line4);
            Device_GK30.GK30_LED_Line.Add(User_line5);
            Device_GK30.GK30_LED_Line.Add(User_line6);
        }

        /// <summary>
        /// In_ColorValue is read as R, G, B from its first three bytes and must hold at least
        /// three. Each call resets the views to the plain whole-board layout, then the style picks
        /// one of four paths: a Style resource, a colour-filled storyboard, the per-key editor, or
        /// a storyboard alone.
        /// </summary>
        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue)
        {
            // Stops the storyboard left running by an earlier Dimming or default call, so two
            // animations never drive the shapes at once.
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if (Array_Storyboard[i] != null)
                {
                    Array_Storyboard[i].Stop();
                }
            }

            // Pure black becomes fully transparent: (0,0,0) gives alpha 0, so nothing is drawn,
            // while any other colour, e.g. (0,0,1), stays opaque at alpha 0xFF.
            byte a = 0xFF;
            if (In_ColorValue[0] == 0x0 && In_ColorValue[1] == 0x0 && In_ColorValue[2] == 0x0)
            {
                a = 0x0;
            }

            // Baseline view: static LED shapes shown, animation layers and the per-key layout
            // hidden; the cases below only change what differs from this.
            Animation1.Visibility = Visibility.Hidden;
            Animation2.Visibility = Visibility.Hidden;

            LED_Key.Visibility = Visibility.Visible;
            LED_Line.Visibility = Visibility.Visible;

            LayoutRoot_GK30.Visibility = Visibility.Collapsed;
            LayoutRoot.Visibility = Visibility.Visible;

            // Tags go to Stop before any new style is chosen; only the Style-resource case sets
            // them back to Start. Thread.Sleep then blocks the calling thread for SleepTime ms.
            LED_Key.Tag = "Stop";
            LED_Line.Tag = "Stop";
            Thread.Sleep(SleepTime);

            string strResourceKey = "Animation";

            switch (style)
            {
                case EnumStyle.Off:
                case EnumStyle.NoAnimation:
                case EnumStyle.Breathing:
                    bCustSel = false;
                    // The key joins the prefix and the enum name, e.g. Breathing looks up
                    // "Animation_Breathing". If no such Style exists, the fill still changes but
                    // Style and Tag stay as they were.
                    StyleResource = TryFindResource(strResourceKey + "_" + style.ToString()) as Style;

                    LED_Key.Fill = new SolidColorBrush(Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    LED_Line.Fill = new SolidColorBrush(Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                    if (StyleResource != null)
                    {
                        LED_Key.Style = StyleResource;
                        LED_Line.Style = StyleResource;
                        LED_Key.Tag = "Start";
                        LED_Line.Tag = "Start";
                    }
                    break;

                // Dimming shows the animation layers, colours the reactive shapes with the
                // requested colour and starts a storyboard.
                case EnumStyle.Dimming:
                    bCustSel = false;

                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;

                    LED_Key.Visibility = Visibility.Hidden;
                    LED_Line.Visibility = Visibility.Hidden;

                    LED_Key_Reactive.Fill = new SolidColorBrush(Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    LED_Line_Reactive.Fill = new SolidColorBrush(Color.FromArgb(a, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                    // Storyboard keys use the "Animations_" prefix, e.g. "Animations_Dimming"; a
                    // missing resource leaves the slot null and nothing starts.
                    Array_Storyboard[0] = TryFindResource(strResourceKey + "s_" + style.ToString()) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;

                // Customize hides the whole-board layout and shows the per-key one.
                case EnumStyle.Customize:
                    LayoutRoot.Visibility = Visibility.Collapsed;
                    LayoutRoot_GK30.Visibility = Visibility.Visible;
                    // Stored colours are loaded only on the first Customize call after another
                    // style; repeated Customize calls keep the on-screen edits.
                    if (!bCustSel)
                    {
                        bCustSel = true;
                        GK30_LoadCustomizeData();
                    }

                    MainWindow main_window = MainData.main_window;
                    // While the main window's bGK30_CustApply flag is false, the current palette
                    // colour is written to the selected key on every Customize call.
                    if (!main_window.bGK30_CustApply)
                    {
                        GK30_ChangePerKeyColor();
                    }
                    break;

                // Any other style runs the named storyboard alone and does not touch the reactive
                // shapes' colour.
                default:
                    bCustSel = false;

                    Animation1.Visibility = Visibility.Visible;
                    Animation2.Visibility = Visibility.Visible;

                    LED_Key.Visibility = Visibility.Hidden;
                    LED_Line.Visibility = Visibility.Hidden;

                    Array_Storyboard[0] = TryFindResource(strResourceKey + "s_" + style.ToString()) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
            }
        }

        /// <summary>
        /// Paints the key in GK30_Number_Checked with the palette colour and records that index and
        /// the selected flag in its GK30 row. GK30_Number_Checked must be 0–5, since the line list
        /// has six entries.
        /// </summary>
        private void GK30_ChangePerKeyColor()
        {
            MainWindow main_window = MainData.main_window;

            byte _r = 0, _g = 0, _b = 0;
            // Palette indexes 0–6 map to fixed RGB values; anything else after the byte cast, e.g.
            // 7, falls to default and gives red.
            switch ((byte)main_window.ColorPalette2.GridViewSelectIndex)
            {
                case 0: //Red
                default:
                    _r = 0xFF;
                    _g = 0x00;
                    _b = 0x00;
                    break;

                case 1: //Yellow
                    _r = 0xFF;
                    _g = 0xFF;
                    _b = 0x00;
                    break;

                case 2: //Green
                    _r = 0x00;
                    _g = 0xFF;
                    _b = 0x00;
                    break;

                case 3: //Cyan
                    _r = 0x00;
                    _g = 0xFF;
                    _b = 0xFF;
                    break;

                case 4: //Blue
                    _r = 0x00;
                    _g = 0x00;
                    _b = 0xFF;
                    break;

                case 5: //Pink
                    _r = 0xFF;
                    _g = 0x00;
                    _b = 0xFF;
                    break;

                case 6: //White
                    _r = 0xFF;
                    _g = 0xFF;
                    _b = 0xFF;
                    break;
            }

            // Key 4 has two body shapes, so the second (index 6) gets the colour too and its
            // palette index goes into row 6.
            if (Device_GK30.GK30_Number_Checked == 4)
            {
                Device_GK30.GK30_LED[6].Fill = new SolidColorBrush(Color.FromRgb(_r, _g, _b));
                Device_GK30.GK30_LED[6].Opacity = 0.4;
                Device_GK30.GK30[6, 2] = (byte)main_window.ColorPalette2.GridViewSelectIndex;

                // Row 6's outline is removed unless row 6 carries the selected flag.
                if (Device_GK30.GK30[6, 3] != 0x1)
                {
                    Device_GK30.GK30_LED[6].StrokeThickness = 0;
                }
            }

            Device_GK30.GK30_LED[Device_GK30.GK30_Number_Checked].Fill = new SolidColorBrush(Color.FromRgb(_r, _g, _b));
            Device_GK30.GK30_LED_Line[Device_GK30.GK30_Number_Checked].Fill = new SolidColorBrush(Color.FromRgb(_r, _g, _b));

            // Outline thickness 4 with opacity 0.4 marks the selected key.
            Device_GK30.GK30_LED[Device_GK30.GK30_Number_Checked].StrokeThickness = 4;
            Device_GK30.GK30_LED[Device_GK30.GK30_Number_Checked].Opacity = 0.4;

            // Column 0 marks the key as edited, column 2 keeps the palette index, column 3 flags
            // it as the selected key.
            Device_GK30.GK30[Device_GK30.GK30_Number_Checked, 0] = 0x01;
            Device_GK30.GK30[Device_GK30.GK30_Number_Checked, 2] = (byte)main_window.ColorPalette2.GridViewSelectIndex;
            Device_GK30.GK30[Device_GK30.GK30_Number_Checked, 3] = 0x01;
        }

        /// <summary>
        /// Rebuilds all seven body shapes, and the six line shapes, from the palette indexes stored
        /// in column 2 of the GK30 table.
        /// </summary>
        private void GK30_LoadCustomizeData()
        {
            byte _r = 0, _g = 0, _b = 0;
            // Rows 0–6 follow the GK30_LED order, with row 6 the second shape of key 4.
            for (int i = 0; i < 7; i++)
            {
                switch (Device_GK30.GK30[i, 2])
                {
                    case 0: //Red
                    default:
                        _r = 0xFF;
                        _g = 0x00;
                        _b = 0x00;
                        break;

                    case 1: //Yellow
                        _r = 0xFF;
                        _g = 0xFF;
                        _b = 0x00;
                        break;

                    case 2: //Green
                        _r = 0x00;
                        _g = 0xFF;
                        _b = 0x00;
                        break;

                    case 3: //Cyan
                        _r = 0x00;
                        _g = 0xFF;
                        _b = 0xFF;
                        break;

                    case 4: //Blue
                        _r = 0x00;
                        _g = 0x00;
                        _b = 0xFF;
                        break;

                    case 5: //Pink
                        _r = 0xFF;
                        _g = 0x00;
                        _b = 0xFF;
                        break;

                    case 6: //White
                        _r = 0xFF;
                        _g = 0xFF;
                        _b = 0xFF;
                        break;
                }

                Device_GK30.GK30_LED[i].Fill = new SolidColorBrush(Color.FromRgb(_r, _g, _b));

                // Row 6 is skipped here because GK30_LED_Line has no seventh entry.
                if(i < 6)
                {
                    Device_GK30.GK30_LED_Line[i].Fill = new SolidColorBrush(Color.FromRgb(_r, _g, _b));
                }                 
                Device_GK30.GK30_LED[i].Opacity = 0.4;

                // Shapes not flagged as selected lose their outline; a flagged shape keeps
                // whatever outline it already had.
                if (Device_GK30.GK30[i, 3] != 0x1)
                {
                    Device_GK30.GK30_LED[i].StrokeThickness = 0;
                }
            }
        }

        /// <summary>
        /// Left-click selects a key: it drops the old selection's highlight, makes the clicked key
        /// the only one flagged, and paints it with the palette colour. The sender must be a Path,
        /// because its Name picks the key.
        /// </summary>
        private void GK30_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if ((e.ChangedButton == MouseButton.Left) && (e.ButtonState == MouseButtonState.Pressed))
            {
                int _number = 0;
                MainWindow main_window = MainData.main_window;

                // Overlay names map to key indexes; User11 and User5_1 both map to 4 since they
                // cover the same key. A name not listed leaves _number at 0.
                switch ((sender as Path).Name)
                {
                    case "User7":
                        _number = 0;
                        break;

                    case "User8":
                        _number = 1;
                        break;

                    case "User9":
                        _number = 2;
                        break;

                    case "User10":
                        _number = 3;
                        break;

                    case "User11":
                    case "User5_1":
                        _number = 4;
                        break;

                    case "User12":
                        _number = 5;
                        break;
                }

                // Clicking the key that is already selected does nothing.
                if (Device_GK30.GK30[_number, 3] == 0x1)
                {
                    return;
                }

                //只允許一次更改一顆按鍵
                if (Device_GK30.GK30_Number_Checked == 0x4)
                {
                    // When key 4 was the previous selection, its second overlay shape is hidden as
                    // well.
                    Device_GK30.GK30_LED_Over[6].Fill = new SolidColorBrush(Color.FromArgb(0x0, 0xFF, 0xFF, 0xFF));
                    Device_GK30.GK30_LED_Over[6].Stroke = new SolidColorBrush(Color.FromRgb(0xFF, 0xFF, 0xFF));
                    Device_GK30.GK30_LED_Over[6].StrokeThickness = 0;
                    Device_GK30.GK30_LED_Over[6].Opacity = 0;
                }
                // Hides the hover highlight of the previous selection, which MouseLeave keeps
                // visible while that key is selected.
                Device_GK30.GK30_LED_Over[Device_GK30.GK30_Number_Checked].Fill = new SolidColorBrush(Color.FromArgb(0x0, 0xFF, 0xFF, 0xFF));
                Device_GK30.GK30_LED_Over[Device_GK30.GK30_Number_Checked].Stroke = new SolidColorBrush(Color.FromRgb(0xFF, 0xFF, 0xFF));
                Device_GK30.GK30_LED_Over[Device_GK30.GK30_Number_Checked].StrokeThickness = 0;
                Device_GK30.GK30_LED_Over[Device_GK30.GK30_Number_Checked].Opacity = 0;

                // Same name-to-index mapping as above, this time stored as the new selection.
                switch ((sender as Path).Name)
                {
                    case "User7":
                        Device_GK30.GK30_Number_Checked = 0x0;
                        break;

                    case "User8":
                        Device_GK30.GK30_Number_Checked = 0x1;
                        break;

                    case "User9":
                        Device_GK30.GK30_Number_Checked = 0x2;
                        break;

                    case "User10":
                        Device_GK30.GK30_Number_Checked = 0x3;
                        break;

                    case "User11":
                    case "User5_1":
                        Device_GK30.GK30_Number_Checked = 0x4;
                        break;

                    case "User12":
                        Device_GK30.GK30_Number_Checked = 0x5;
                        break;
                }

                // Clears the selected flag on rows 0–5, so only the new key carries it once column
                // 3 is set below; row 6 is not touched.
                for (int i = 0; i < 6; i++)
                {
                    Device_GK30.GK30[i, 3] = 0x0;
                }

                byte _r = 0, _g = 0, _b = 0;
                // Same palette mapping as GK30_ChangePerKeyColor, with unknown indexes giving red.
                switch ((byte)main_window.ColorPalette2.GridViewSelectIndex)
                {
                    case 0: //Red
                    default:
                        _r = 0xFF;
                        _g = 0x00;
                        _b = 0x00;
                        break;

                    case 1: //Yellow
                        _r = 0xFF;
                        _g = 0xFF;
                        _b = 0x00;
                        break;

                    case 2: //Green
                        _r = 0x00;
                        _g = 0xFF;
                        _b = 0x00;
                        break;

                    case 3: //Cyan
                        _r = 0x00;
                        _g = 0xFF;
                        _b = 0xFF;
                        break;

                    case 4: //Blue
                        _r = 0x00;
                        _g = 0x00;
                        _b = 0xFF;
                        break;

                    case 5: //Pink
                        _r = 0xFF;
                        _g = 0x00;
                        _b = 0xFF;
                        break;

                    case 6: //White
                        _r = 0xFF;
                        _g = 0xFF;
                        _b = 0xFF;
                        break;
                }

                // A new selection of key 4 paints and outlines its second shape too and stores the
                // index in row 6.
                if (Device_GK30.GK30_Number_Checked == 0x4)
                {
                    Device_GK30.GK30_LED[6].Fill = new SolidColorBrush(Color.FromRgb(_r, _g, _b));
                    Device_GK30.GK30_LED[6].StrokeThickness = 4;
                    Device_GK30.GK30_LED[6].Opacity = 0.4;

                    Device_GK30.GK30[6, 2] = (byte)main_window.ColorPalette2.GridViewSelectIndex;
                }

                Device_GK30.GK30_LED[Device_GK30.GK30_Number_Checked].Fill = new SolidColorBrush(Color.FromRgb(_r, _g, _b));
                Device_GK30.GK30_LED_Line[Device_GK30.GK30_Number_Checked].Fill = new SolidColorBrush(Color.FromRgb(_r, _g, _b));
                Device_GK30.GK30_LED[Device_GK30.GK30_Number_Checked].StrokeThickness = 4;
                Device_GK30.GK30_LED[Device_GK30.GK30_Number_Checked].Opacity = 0.4;

                Device_GK30.GK30[Device_GK30.GK30_Number_Checked, 0] = 0x01;
                Device_GK30.GK30[Device_GK30.GK30_Number_Checked, 2] = (byte)main_window.ColorPalette2.GridViewSelectIndex;
                Device_GK30.GK30[Device_GK30.GK30_Number_Checked, 3] = 0x01;
            }
        }

        /// <summary>
        /// Hover shows a translucent white fill (alpha 0x21) with a 4-pixel white outline on the
        /// key's overlay. The hovered index goes into GK30_Number so MouseLeave knows what to hide.
        /// </summary>
        private void GK30_MouseEnter(object sender, MouseEventArgs e)
        {
            switch ((sender as Path).Name)
            {
                case "User7":
                    Device_GK30.GK30_Number = 0x0;
                    break;

                case "User8":
                    Device_GK30.GK30_Number = 0x1;
                    break;

                case "User9":
                    Device_GK30.GK30_Number = 0x2;
                    break;

                case "User10":
                    Device_GK30.GK30_Number = 0x3;
                    break;

                case "User5_1":
                case "User11":
                    Device_GK30.GK30_Number = 0x4;
                    break;

                case "User12":
                    Device_GK30.GK30_Number = 0x5;
                    break;
            }

            // Hovering either shape of key 4 highlights both overlay shapes.
            if (Device_GK30.GK30_Number == 0x4)
            {
                Device_GK30.GK30_LED_Over[6].Fill = new SolidColorBrush(Color.FromArgb(0x21, 0xFF, 0xFF, 0xFF));
                Device_GK30.GK30_LED_Over[6].Stroke = new SolidColorBrush(Color.FromRgb(0xFF, 0xFF, 0xFF));
                Device_GK30.GK30_LED_Over[6].StrokeThickness = 4;
                Device_GK30.GK30_LED_Over[6].Opacity = 1;
            }
            Device_GK30.GK30_LED_Over[Device_GK30.GK30_Number].Fill = new SolidColorBrush(Color.FromArgb(0x21, 0xFF, 0xFF, 0xFF));
            Device_GK30.GK30_LED_Over[Device_GK30.GK30_Number].Stroke = new SolidColorBrush(Color.FromRgb(0xFF, 0xFF, 0xFF));
            Device_GK30.GK30_LED_Over[Device_GK30.GK30_Number].StrokeThickness = 4;
            Device_GK30.GK30_LED_Over[Device_GK30.GK30_Number].Opacity = 1;
        }

        /// <summary>
        /// Hides the hover overlay unless that key is the selected one, so the selected key keeps
        /// its highlight after the pointer leaves.
        /// </summary>
        private void GK30_MouseLeave(object sender, MouseEventArgs e)
        {
            // For key 4 both overlay shapes are hidden together, and only when row 4 is not
            // flagged as selected.
            if (Device_GK30.GK30_Number == 0x4)
            {
                if (Device_GK30.GK30[0x4, 3] != 0x1)
                {
                    Device_GK30.GK30_LED_Over[6].Fill = new SolidColorBrush(Color.FromArgb(0x0, 0xFF, 0xFF, 0xFF));
                    Device_GK30.GK30_LED_Over[6].Stroke = new SolidColorBrush(Color.FromRgb(0xFF, 0xFF, 0xFF));
                    Device_GK30.GK30_LED_Over[6].StrokeThickness = 0;
                    Device_GK30.GK30_LED_Over[6].Opacity = 0;

                    Device_GK30.GK30_LED_Over[Device_GK30.GK30_Number].Fill = new SolidColorBrush(Color.FromArgb(0x0, 0xFF, 0xFF, 0xFF));
                    Device_GK30.GK30_LED_Over[Device_GK30.GK30_Number].Stroke = new SolidColorBrush(Color.FromRgb(0xFF, 0xFF, 0xFF));
                    Device_GK30.GK30_LED_Over[Device_GK30.GK30_Number].StrokeThickness = 0;
                    Device_GK30.GK30_LED_Over[Device_GK30.GK30_Number].Opacity = 0;
                }
            }
            else
            {
                // Leaving any other key also hides key 4's second overlay when key 4 is not
                // selected.
                if (Device_GK30.GK30[0x4, 3] != 0x1)
                {
                    Device_GK30.GK30_LED_Over[6].Fill = new SolidColorBrush(Color.FromArgb(0x0, 0xFF, 0xFF, 0xFF));
                    Device_GK30.GK30_LED_Over[6].Stroke = new SolidColorBrush(Color.FromRgb(0xFF, 0xFF, 0xFF));
                    Device_GK30.GK30_LED_Over[6].StrokeThickness = 0;
                    Device_GK30.GK30_LED_Over[6].Opacity = 0;
                }

                // Example: leaving User8 while row 1 column 3 is 1 keeps overlay 1 lit; with 0 it
                // is made transparent with no outline.
                if (Device_GK30.GK30[Device_GK30.GK30_Number, 3] != 0x1)
                {
                    Device_GK30.GK30_LED_Over[Device_GK30.GK30_Number].Fill = new SolidColorBrush(Color.FromArgb(0x0, 0xFF, 0xFF, 0xFF));
                    Device_GK30.GK30_LED_Over[Device_GK30.GK30_Number].Stroke = new SolidColorBrush(Color.FromRgb(0xFF, 0xFF, 0xFF));
                    Device_GK30.GK30_LED_Over[Device_GK30.GK30_Number].StrokeThickness = 0;
                    Device_GK30.GK30_LED_Over[Device_GK30.GK30_Number].Opacity = 0;
                }
            }
        }
    }
}
