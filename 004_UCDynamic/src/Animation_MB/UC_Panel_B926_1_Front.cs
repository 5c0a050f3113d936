using System;

namespace UC_Dynamic.Animation_MB
{
    public class UC_Panel_B926_1_Front : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
    {
        System.Windows.Style StyleResource;
        internal System.Windows.Controls.Grid LayoutRoot;
        internal System.Windows.Controls.Canvas All;
        internal System.Windows.Shapes.Path Path;
        internal System.Windows.Shapes.Path Path2;
        internal System.Windows.Shapes.Path Path3;
        internal System.Windows.Shapes.Path Path1;
        internal System.Windows.Controls.Grid Animation;
        internal System.Windows.Controls.Canvas Rainbow;
        internal System.Windows.Shapes.Path Path4;
        internal System.Windows.Shapes.Path Path5;
        internal System.Windows.Shapes.Path Path6;
        internal System.Windows.Shapes.Path Path7;
        internal System.Windows.Controls.Canvas WaterDrop;
        internal System.Windows.Shapes.Path Path12;
        internal System.Windows.Shapes.Path Path13;
        internal System.Windows.Shapes.Path Path14;
        internal System.Windows.Shapes.Path Path15;
        internal System.Windows.Controls.Canvas Marquee;
        internal System.Windows.Shapes.Path Path8;
        internal System.Windows.Shapes.Path Path9;
        internal System.Windows.Shapes.Path Path10;
        internal System.Windows.Shapes.Path Path11;
        internal System.Windows.Controls.Canvas Lightning1;
        internal System.Windows.Shapes.Path Path16;
        internal System.Windows.Shapes.Path Path17;
        internal System.Windows.Shapes.Path Path18;
        internal System.Windows.Shapes.Path Path19;
        internal System.Windows.Controls.Canvas Lightning2;
        internal System.Windows.Shapes.Path Path20;
        internal System.Windows.Shapes.Path Path21;
        internal System.Windows.Shapes.Path Path22;
        internal System.Windows.Shapes.Path Path23;
        internal System.Windows.Controls.Canvas Flashing_Breathing;
        internal System.Windows.Shapes.Path Path24;
        internal System.Windows.Shapes.Path Path25;
        internal System.Windows.Shapes.Path Path26;
        internal System.Windows.Shapes.Path Path27;
        private bool _contentLoaded;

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

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/UC_Mystic_Light;component/animation_mb/uc_panel_b926_1_front.xaml", System.UriKind.Relative);

            #line 1 "..\..\..\Animation_MB\UC_Panel_B926_1_Front.xaml"
                System.Windows.Application.LoadComponent(this, resourceLocater);

            #line default
            #line hidden
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.LayoutRoot = (System.Windows.Controls.Grid)(target);
                    return;
                case 2:
                    this.All = (System.Windows.Controls.Canvas)(target);
                    return;
                case 3:
                    this.Path = (System.Windows.Shapes.Path)(target);
                    return;
                case 4:
                    this.Path2 = (System.Windows.Shapes.Path)(target);
                    return;
                case 5:
                    this.Path3 = (System.Windows.Shapes.Path)(target);
                    return;
                case 6:
                    this.Path1 = (System.Windows.Shapes.Path)(target);
                    return;
                case 7:
                    this.Animation = (System.Windows.Controls.Grid)(target);
                    return;
                case 8:
                    this.Rainbow = (System.Windows.Controls.Canvas)(target);
                    return;
                case 9:
                    this.Path4 = (System.Windows.Shapes.Path)(target);
                    return;
                case 10:
                    this.Path5 = (System.Windows.Shapes.Path)(target);
                    return;
                case 11:
                    this.Path6 = (System.Windows.Shapes.Path)(target);
                    return;
                case 12:
                    this.Path7 = (System.Windows.Shapes.Path)(target);
                    return;
                case 13:
                    this.WaterDrop = (System.Windows.Controls.Canvas)(target);
                    return;
                case 14:
                    this.Path12 = (System.Windows.Shapes.Path)(target);
                    return;
                case 15:
                    this.Path13 = (System.Windows.Shapes.Path)(target);
                    return;
                case 16:
                    this.Path14 = (System.Windows.Shapes.Path)(target);
                    return;
                case 17:
                    this.Path15 = (System.Windows.Shapes.Path)(target);
                    return;
                case 18:
                    this.Marquee = (System.Windows.Controls.Canvas)(target);
                    return;
                case 19:
                    this.Path8 = (System.Windows.Shapes.Path)(target);
                    return;
                case 20:
                    this.Path9 = (System.Windows.Shapes.Path)(target);
                    return;
                case 21:
                    this.Path10 = (System.Windows.Shapes.Path)(target);
                    return;
                case 22:
                    this.Path11 = (System.Windows.Shapes.Path)(target);
                    return;
                case 23:
                    this.Lightning1 = (System.Windows.Controls.Canvas)(target);
                    return;
                case 24:
                    this.Path16 = (System.Windows.Shapes.Path)(target);
                    return;
                case 25:
                    this.Path17 = (System.Windows.Shapes.Path)(target);
                    return;
                case 26:
                    this.Path18 = (System.Windows.Shapes.Path)(target);
                    return;
                case 27:
                    this.Path19 = (System.Windows.Shapes.Path)(target);
                    return;
                case 28:
                    this.Lightning2 = (System.Windows.Controls.Canvas)(target);
                    return;
                case 29:
                    this.Path20 = (System.Windows.Shapes.Path)(target);
                    return;
                case 30:
                    this.Path21 = (System.Windows.Shapes.Path)(target);
                    return;
                case 31:
                    this.Path22 = (System.Windows.Shapes.Path)(target);
                    return;
                case 32:
                    this.Path23 = (System.Windows.Shapes.Path)(target);
                    return;
                case 33:
                    this.Flashing_Breathing = (System.Windows.Controls.Canvas)(target);
                    return;
                case 34:
                    this.Path24 = (System.Windows.Shapes.Path)(target);
                    return;
                case 35:
                    this.Path25 = (System.Windows.Shapes.Path)(target);
                    return;
                case 36:
                    this.Path26 = (System.Windows.Shapes.Path)(target);
                    return;
                case 37:
                    this.Path27 = (System.Windows.Shapes.Path)(target);
                    return;
            }
            this._contentLoaded = true;
        }
    }
}
