using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace UC_Dynamic
{
    /// <summary>
    /// A grid of preset colours for devices that take only fixed colours. Type 0: red, yellow,
    /// green, cyan, blue, pink, white, and at index 7 the rainbow block (the device's RGB mode).
    /// Type 1: red, orange, yellow, green, cyan, blue, pink, white. Picking a colour clears the main
    /// palette's block focus (a focused preset block, e.g. the rainbow block 4, would be returned
    /// instead) and writes the colour to it, whose current RGB the apply and preview code read.
    /// </summary>
    public partial class UC_ColorPalette2 : UserControl
    {
        private static readonly byte[][][] ColorTypes = new byte[][][]
        {
            new byte[][] { new byte[] { 255, 0, 0 }, new byte[] { 255, 255, 0 }, new byte[] { 0, 255, 0 }, new byte[] { 0, 255, 255 }, new byte[] { 0, 0, 255 }, new byte[] { 255, 0, 255 }, new byte[] { 255, 255, 255 }, null },
            new byte[][] { new byte[] { 255, 0, 0 }, new byte[] { 255, 128, 0 }, new byte[] { 255, 255, 0 }, new byte[] { 0, 255, 0 }, new byte[] { 0, 255, 255 }, new byte[] { 0, 0, 255 }, new byte[] { 255, 0, 255 }, new byte[] { 255, 255, 255 } }
        };

        private RadioButton[] Array_Block = new RadioButton[8];
        private Rectangle[] Array_Swatch = new Rectangle[8];
        private int ColorType = 0;
        private int SelectIndex = 0;
        private bool bSetIndex = false;
        private bool bShowRainbow = true;

        public UC_ColorPalette2()
        {
            InitializeComponent();
            for (int i = 0; i < 8; i++)
            {
                Array_Swatch[i] = new Rectangle();
                Array_Swatch[i].Width = 60;
                Array_Swatch[i].Height = 60;
                Array_Block[i] = new RadioButton();
                Array_Block[i].Content = Array_Swatch[i];
                Array_Block[i].Tag = i;
                Array_Block[i].Margin = new Thickness(5);
                Array_Block[i].Checked += Block_Checked;
                Panel_Colors.Children.Add(Array_Block[i]);
            }
            SetColorType(0);
        }

        /// <summary>
        /// The selected block. Setting it only marks the block; the colour is left as it is.
        /// </summary>
        public int GridViewSelectIndex
        {
            get { return SelectIndex; }
            set
            {
                SelectIndex = value;
                bSetIndex = true;
                if (value > -1 && value < 8)
                    Array_Block[value].IsChecked = true;
                bSetIndex = false;
            }
        }

        public void SetColorType(int type)
        {
            ColorType = type;
            for (int i = 0; i < 8; i++)
            {
                byte[] rgb = ColorTypes[ColorType][i];
                if (rgb != null)
                {
                    Array_Swatch[i].Fill = new SolidColorBrush(Color.FromRgb(rgb[0], rgb[1], rgb[2]));
                }
                else
                {
                    LinearGradientBrush rainbow = new LinearGradientBrush();
                    rainbow.GradientStops.Add(new GradientStop(Colors.Red, 0));
                    rainbow.GradientStops.Add(new GradientStop(Colors.Yellow, 0.25));
                    rainbow.GradientStops.Add(new GradientStop(Colors.Lime, 0.5));
                    rainbow.GradientStops.Add(new GradientStop(Colors.Blue, 0.75));
                    rainbow.GradientStops.Add(new GradientStop(Colors.Magenta, 1));
                    Array_Swatch[i].Fill = rainbow;
                }
            }
            Array_Block[7].Visibility = (ColorType == 1 || bShowRainbow) ? Visibility.Visible : Visibility.Collapsed;
        }

        public void ShowRainbowBlock(bool show)
        {
            bShowRainbow = show;
            Array_Block[7].Visibility = (ColorType == 1 || bShowRainbow) ? Visibility.Visible : Visibility.Collapsed;
        }

        public void SetRainbowBlockEnabled(bool enabled)
        {
            Array_Block[7].IsEnabled = enabled;
        }

        private void Block_Checked(object sender, RoutedEventArgs e)
        {
            if (bSetIndex)
                return;
            SelectIndex = (int)(sender as RadioButton).Tag;
            UC_ColorPalette3 palette = MainData.main_window.ColorPalette;
            byte[] rgb = ColorTypes[ColorType][SelectIndex];
            if (rgb != null)
            {
                palette.ColorBlockFocus = -1;
                palette.Text_ColorR.Text = rgb[0].ToString();
                palette.Text_ColorG.Text = rgb[1].ToString();
                palette.Text_ColorB.Text = rgb[2].ToString();
            }
            else if (palette.SetColorCallback != null)
            {
                palette.SetColorCallback();
            }
        }
    }
}
