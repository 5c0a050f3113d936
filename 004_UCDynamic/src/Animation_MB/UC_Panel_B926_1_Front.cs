using System;

namespace UC_Dynamic.Animation_MB
{
    public partial class UC_Panel_B926_1_Front : System.Windows.Controls.UserControl
    {
        System.Windows.Style StyleResource;

        private System.Windows.Media.Animation.Storyboard[] Array_Storyboard = new System.Windows.Media.Animation.Storyboard[1];
        private int SleepTime = 10;

        private string[] ItemStylesName = new string[] { "Animation_Off",
                                                         "Animations_Rainbow",
                                                         "Animations_Rainbow",
                                                         "Animations_JCORSAIR_RainbowWave",
                                                         "Animations_JCORSAIR_Clock",
                                                         "Animations_Random",
                                                         "Animation_NoAnimation",
                                                         "Animation_Breathing",
                                                         "Animations_Lightning",
                                                         "Animations_JCORSAIR_Visor",
                                                         "Animation_Flashing",
                                                         "Animations_RainbowFlashing",
                                                         "Animations_Marquee",
                                                         "Animations_Meteor",
                                                         "Animation_Music" };

        public UC_Panel_B926_1_Front()
        {
            this.InitializeComponent();
        }

        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            for (int L_A = 0; L_A < Array_Storyboard.Length; L_A++)
            {
                if (Array_Storyboard[L_A] != null)
                {
                    Array_Storyboard[L_A].Stop();
                }
            }

            byte L_B = 153, L_NB = 204;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
            {
                L_B = 0;
            }

            Animation.Visibility = System.Windows.Visibility.Hidden;
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {
                System.Threading.Thread.Sleep(SleepTime);

                if (ItemStylesName[In_StyleIndex] == "Animations_Marquee")
                {
                    Path8.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path9.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path10.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path11.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }
                else if (ItemStylesName[In_StyleIndex] == "Animations_Meteor")
                {
                    Path12.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path13.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path14.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path15.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }
                else if (ItemStylesName[In_StyleIndex] == "Animations_Lightning")
                {
                    Path16.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_B, 255, 0, 0));
                    Path17.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, 255, 0, 0));
                    Path18.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, 255, 0, 0));
                    Path19.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, 255, 0, 0));
                }
                else if (ItemStylesName[In_StyleIndex] == "Animations_Random")
                {
                    Path12.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_B, 255, 0, 0));
                    Path13.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, 255, 0, 0));
                    Path14.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, 255, 0, 0));
                    Path15.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, 255, 0, 0));

                    Path8.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_B, 255, 0, 0));
                    Path9.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, 255, 0, 0));
                    Path10.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, 255, 0, 0));
                    Path11.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, 255, 0, 0));

                    Path16.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_B, 255, 0, 0));
                    Path17.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, 255, 0, 0));
                    Path18.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, 255, 0, 0));
                    Path19.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, 255, 0, 0));

                    Path24.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_B, 255, 0, 0));
                    Path25.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, 255, 0, 0));
                    Path26.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, 255, 0, 0));
                    Path27.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, 255, 0, 0));
                }
                else if (ItemStylesName[In_StyleIndex] == "Animations_JCORSAIR_RainbowWave" || ItemStylesName[In_StyleIndex] == "Animations_RainbowFlashing")
                {
                    Path.Tag = "Stop";
                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";

                    System.Threading.Thread.Sleep(SleepTime);

                    Path.Style = TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                    Path1.Style = TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                    Path2.Style = TryFindResource("Animation_NoAnimation") as System.Windows.Style;
                    Path3.Style = TryFindResource("Animation_NoAnimation") as System.Windows.Style;

                    Path.Tag = "Start";
                    Path1.Tag = "Start";
                    Path2.Tag = "Start";
                    Path3.Tag = "Start";
                }

                Animation.Visibility = System.Windows.Visibility.Visible;
                Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as System.Windows.Media.Animation.Storyboard;

                if (Array_Storyboard[0] != null)
                {
                    Array_Storyboard[0].Begin();
                }
            }
            else
            {
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as System.Windows.Style;

                if (ItemStylesName[In_StyleIndex] == "Animation_NoAnimation" || ItemStylesName[In_StyleIndex] == "Animation_Breathing")
                {
                    Path.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_B, MainData.main_window.Array_B926MultiColorValue[1][0], MainData.main_window.Array_B926MultiColorValue[1][1], MainData.main_window.Array_B926MultiColorValue[1][2]));
                    Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, MainData.main_window.Array_B926MultiColorValue[0][0], MainData.main_window.Array_B926MultiColorValue[0][1], MainData.main_window.Array_B926MultiColorValue[0][2]));
                    Path2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, MainData.main_window.Array_B926MultiColorValue[1][0], MainData.main_window.Array_B926MultiColorValue[1][1], MainData.main_window.Array_B926MultiColorValue[1][2]));
                    Path3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, MainData.main_window.Array_B926MultiColorValue[2][0], MainData.main_window.Array_B926MultiColorValue[2][1], MainData.main_window.Array_B926MultiColorValue[2][2]));
                }
                else
                {
                    Path.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_B, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path1.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path2.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                    Path3.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(L_NB, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                }

                if (StyleResource != null)
                {
                    Path.Tag = "Stop";
                    Path1.Tag = "Stop";
                    Path2.Tag = "Stop";
                    Path3.Tag = "Stop";

                    System.Threading.Thread.Sleep(SleepTime);

                    Path.Style = StyleResource;
                    Path1.Style = StyleResource;
                    Path2.Style = StyleResource;
                    Path3.Style = StyleResource;

                    Path.Tag = "Start";
                    Path1.Tag = "Start";
                    Path2.Tag = "Start";
                    Path3.Tag = "Start";
                }
            }
        }
    }
}
