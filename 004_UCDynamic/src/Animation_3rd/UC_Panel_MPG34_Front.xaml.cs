/*
 * Shows a lighting preview for a chosen style and RGB color. SetStyleEffect stops any storyboard
 * from the previous call. It then either applies a named Style to the All shape or shows the
 * Animation layer and starts a named Storyboard. That storyboard is kept in Array_Storyboard so
 * the next call can stop it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace UC_Dynamic.Animation_3rd
{
    /// <summary>
    /// UC_Panel_MPG34_Front.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_MPG34_Front : UserControl
    {
        private Style StyleResource;
        /// <summary>
        /// A single slot holding the storyboard begun by the latest call, so the next call can stop
        /// it first.
        /// </summary>
        private Storyboard[] Array_Storyboard = new Storyboard[1];
        private int SleepTime = 10; // ms

        public UC_Panel_MPG34_Front()
        {
            InitializeComponent();
        }

        public void SetStyleEffect(string MainDevice, EnumStyle style, byte[] In_ColorValue, bool bRainbowMode = false)
        {
            // Clear
            for (int i = 0; i < Array_Storyboard.Length; i++)
            {
                if (Array_Storyboard[i] != null)
                {
                    Array_Storyboard[i].Stop();
                }
            }

            byte alpha = 0xFF;
            // An all-zero color becomes fully transparent, not opaque black: {0,0,0} gives ARGB
            // 00,00,00,00, while {255,0,0} gives FF,FF,00,00. In_ColorValue needs at least three
            // entries.
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                alpha = 0x00;
            }

            Animation.Visibility = System.Windows.Visibility.Hidden;
            All.Visibility = System.Windows.Visibility.Visible;

            // Tag reads "Start" after this call only if a Style was found and applied below.
            All.Tag = "Stop";
            System.Threading.Thread.Sleep(SleepTime);

            string prefix = "Animation";
            
            switch (style)
            {
                case EnumStyle.Off:
                case EnumStyle.NoAnimation:
                case EnumStyle.Breathing:
                case EnumStyle.Flashing:
                case EnumStyle.Doubleflashing:
                    // This builds keys such as "Animation_Breathing". A missing key, or a resource
                    // that is not a Style, gives null. All then keeps its old Style, though its
                    // Fill is still replaced.
                    StyleResource = this.TryFindResource(prefix + "_" + style.ToString()) as Style;
                    All.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    if (StyleResource != null)
                    {
                        All.Style = StyleResource;
                        All.Tag = "Start";
                    }
                    break;
                case EnumStyle.Meteor:
                    Animation.Visibility = System.Windows.Visibility.Visible;
                    All.Visibility = System.Windows.Visibility.Hidden;

                    Meteor.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    
                    // Storyboard keys use the plural prefix, as in "Animations_Meteor".
                    Array_Storyboard[0] = this.TryFindResource(prefix + "s_" + style.ToString()) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
                default:
                    Animation.Visibility = System.Windows.Visibility.Visible;
                    All.Visibility = System.Windows.Visibility.Hidden;
                    
                    Array_Storyboard[0] = this.TryFindResource(prefix + "s_" + style.ToString()) as Storyboard;
                    if (Array_Storyboard[0] != null)
                    {
                        Array_Storyboard[0].Begin();
                    }
                    break;
            }
        }
    }
}
