/*
 * Drives the back panel's lighting preview in one of two modes, chosen by the effect name. Names
 * starting with "Animations" recolor the shapes inside the Animation element and run the
 * Storyboard resource of that name. That storyboard is kept in a one-slot array so the next call
 * can stop it first. Other names look up a Style resource instead and apply it to a single path,
 * changing its Tag from Stop to Start around a short pause. Every call first stops the previous
 * storyboard and hides Animation, so the storyboard shapes show only while a storyboard name is
 * current.
 */
using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Effects;
using System.Windows;
using System.IO.Ports;
using System.Windows.Media.Animation; //Storyboard使用

namespace UC_Dynamic.Animation_MB
{
    /// <summary>
    /// UC_Panel_B926_1_Back.xaml 的互動邏輯
    /// </summary>
    public partial class UC_Panel_B926_1_Back : UserControl
    {

        /// <summary>
        /// Style found in the style branch. It is null when the resource is missing, and then
        /// Path's style stays unchanged.
        /// </summary>
        Style StyleResource = null;               //效果資源
        /// <summary>
        /// Holds the storyboard begun by the previous call, so it can be stopped before a new
        /// effect starts. It stays null until a storyboard resource has been found.
        /// </summary>
        Storyboard[] Array_Storyboard = new Storyboard[1];
        int SleepTime = 10;
        //---------------------------------------------------------
        string[] ItemStylesName = {"Animation_Off"                        
                                          //----------------------------------------------
                                          ,"Animations_JCORSAIR_RainbowWave" //1
                                          ,"Animations_Rainbow"          //2
                                          ,"Animations_JCORSAIR_RainbowWave"              //3
                                          ,"Animations_JCORSAIR_Clock"       //4
                                          ,"Animations_Random"            //5
                                          //----------------------------------------------
                                          ,"Animation_NoAnimation"           //6
                                          ,"Animation_Breathing"          //7
                                          ,"Animations_Lightning"            //8
                                          ,"Animations_JCORSAIR_Visor"      //9
                                          ,"Animation_Flashing"          //10
                                          ,"Animations_RainbowFlashing"      //11
                                          ,"Animations_Marquee"              //12 
                                          ,"Animations_Meteor"               //13 
                                          ,"Animation_Music"};                //14


        //建構式
        public UC_Panel_B926_1_Back()
        {
            InitializeComponent();             
        }
        
        //-----------------------------------------------------------------------
        public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
        {
            //停止之前的动画
            for (int i = 0; i < Array_Storyboard.Length; i++)
                if (Array_Storyboard[i] != null)
                    Array_Storyboard[i].Stop();

            // 204 out of 255 is 80% alpha, so the fill stays partly see-through. An all-zero RGB
            // drops the alpha to 0; for example, {0,0,0} gives a fully transparent fill.
            byte opacity = 204;
            if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
                opacity = 0;

            // Hidden first so the storyboard shapes disappear whenever a style effect is chosen.
            // The style branch never shows the element again.
            Animation.Visibility = Visibility.Hidden;


            // This prefix test splits the two modes. Index 12, "Animations_Marquee", matches at
            // position 0 and runs a storyboard. Index 7, "Animation_Breathing", lacks the s and
            // takes the style branch, as does index 0.
            if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
            {

                System.Threading.Thread.Sleep(SleepTime);
                // Only the marquee and meteor shapes take the passed color. Lightning is fixed
                // red, and random paints every shape red. The remaining storyboard names leave the
                // shapes with whatever fills they already have.
                switch (ItemStylesName[In_StyleIndex])
                {
                    case "Animations_Marquee":
                        Marquee.Fill = new SolidColorBrush(Color.FromArgb(opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        Marquee1.Fill = new SolidColorBrush(Color.FromArgb(opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        break;
                    case "Animations_Meteor":
                        WaterDrop.Fill = new SolidColorBrush(Color.FromArgb(opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        WaterDrop1.Fill = new SolidColorBrush(Color.FromArgb(opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
                        break;
                    case "Animations_Lightning":
                        Lightning.Fill = new SolidColorBrush(Color.FromArgb(opacity, 255, 0, 0)); //闪电使用红色
                        Lightning1.Fill = new SolidColorBrush(Color.FromArgb(opacity, 255, 0, 0));
                        break;
                    case "Animations_Random":
                        Marquee.Fill = new SolidColorBrush(Color.FromArgb(opacity, 255, 0, 0));
                        Marquee1.Fill = new SolidColorBrush(Color.FromArgb(opacity, 255, 0, 0));
                        WaterDrop.Fill = new SolidColorBrush(Color.FromArgb(opacity, 255, 0, 0));
                        WaterDrop1.Fill = new SolidColorBrush(Color.FromArgb(opacity, 255, 0, 0));
                        Lightning.Fill = new SolidColorBrush(Color.FromArgb(opacity, 255, 0, 0));
                        Lightning1.Fill = new SolidColorBrush(Color.FromArgb(opacity, 255, 0, 0));
                        Flashing_Breathing.Fill = new SolidColorBrush(Color.FromArgb(opacity, 255, 0, 0));
                        break;
                }
                // Shown before the storyboard lookup, so the element stays visible even if no
                // storyboard of that name exists.
                Animation.Visibility = Visibility.Visible;
                Array_Storyboard[0] = TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard;
                if (Array_Storyboard[0] != null)
                    Array_Storyboard[0].Begin();
            }
            else
            {
                // The plain and breathing styles take their RGB from entry 3 of the main window's
                // shared color array instead of from In_ColorValue. Their alpha still comes from
                // In_ColorValue, so a black argument makes them transparent too.
                StyleResource = TryFindResource(ItemStylesName[In_StyleIndex]) as Style;
                //如果是颜色效果则使用统一颜色,其余的使用传入的颜色
                if (ItemStylesName[In_StyleIndex] == "Animation_NoAnimation" || ItemStylesName[In_StyleIndex] == "Animation_Breathing")
                    Path.Fill = new SolidColorBrush(Color.FromArgb(opacity, MainData.main_window.Array_B926MultiColorValue[3][0],
                                MainData.main_window.Array_B926MultiColorValue[3][1], MainData.main_window.Array_B926MultiColorValue[3][2]));
                else
                    Path.Fill = new SolidColorBrush(Color.FromArgb(opacity, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));

                // Path is restyled only when the resource exists, but its fill has already changed
                // either way.
                if (StyleResource != null)
                {
                    Path.Tag = "Stop";
                    System.Threading.Thread.Sleep(SleepTime);
                    Path.Style = StyleResource;
                    Path.Tag = "Start";
                }
            }


        }

        

    }
}
