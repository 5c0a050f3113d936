using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace UC_Dynamic.Animation_MB
{
	public partial class UC_Panel_7B17_2_Z390 : UserControl
	{
		private Func<object> mouse_enter_Callback;

		private Func<object> mouse_leave_Callback;

		private Func<object> checked_Callback;

		private Storyboard[] Array_Storyboard = new Storyboard[3];

		private bool Animations;

		private List<Rectangle> listRest = new List<Rectangle>();

		private List<RadioButton> listRadio = new List<RadioButton>();

		private int SleepTime = 10;

		private Style StyleResource;

		private string[] ItemStylesName = new string[30]
		{
			"Animation_Off",
			"Animations_ColorRing",
			"Animations_Meteor",
			"Animations_Stack",
			"Animation_Breathing",
			"Animation_Flashing",
			"Animation_Doubleflashing",
			"Animation_NoAnimation",
			"Animations_Lighting",
			"Animation_CPUTemp",
			"Animation_Random",
			"Animation_MusicPOP",
			"Animation_MusicPOP",
			"Animation_Music",
			"Animation_MusicPOP",
			"Animation_Music",
			"Animations_Planetary",
			"Animations_DoubleMeteor",
			"Animations_Energy",
			"Animations_JCORSAIR_Blink",
			"Animations_JCORSAIR_Clock",
			"Animations_JCORSAIR_ColorPulse",
			"Animations_JCORSAIR_ColorShift",
			"Animations_JCORSAIR_ColorWave",
			"Animations_JCORSAIR_Marquee",
			"Animations_JCORSAIR_RainbowWave",
			"Animations_JCORSAIR_Visor",
			"Animations_RainbowFlashing",
			"Animations_RainbowDoubleflashing",
			"Animations_ColorRing"
		};

		public UC_Panel_7B17_2_Z390()
		{
			InitializeComponent();
			listRest.Add(Rect1);
			listRest.Add(Rect2);
			listRest.Add(Rect3);
			listRest.Add(Rect4);
			listRest.Add(Rect5);
			listRadio.Add(MysticLight);
			listRadio.Add(JRGB1);
			listRadio.Add(JRGB2);
			listRadio.Add(JRAINBOW);
			listRadio.Add(JCORSAIR);
			for (int i = 0; i < listRadio.Count; i++)
			{
				listRadio[i].Tag = i.ToString();
				listRadio[i].MouseEnter += UC_Panel_7B17_2_Z390_MouseEnter;
				listRadio[i].MouseLeave += UC_Panel_7B17_2_Z390_MouseLeave;
				listRadio[i].Checked += UC_Panel_7B17_2_Z390_Checked;
			}
		}

		private void UC_Panel_7B17_2_Z390_Checked(object sender, RoutedEventArgs e)
		{
			string name = (sender as RadioButton).Name;
			switch (name)
			{
			case "MysticLight":
				MainData.iCheckedCallBackIndex = 0;
				CheckedCallback();
				break;
			case "JRGB1":
				MainData.iCheckedCallBackIndex = 1;
				CheckedCallback();
				break;
			case "JRGB2":
				MainData.iCheckedCallBackIndex = 2;
				CheckedCallback();
				break;
			case "JRAINBOW":
				MainData.iCheckedCallBackIndex = 3;
				CheckedCallback();
				break;
			case "JCORSAIR":
				if (MainData.iCheckedCallBackIndex <= 4 || MainData.iCheckedCallBackIndex > 7)
				{
					MainData.iCheckedCallBackIndex = 4;
					CheckedCallback();
				}
				break;
			default:
				MainData.iCheckedCallBackIndex = 4;
				break;
			}
		}

		private void UC_Panel_7B17_2_Z390_MouseLeave(object sender, MouseEventArgs e)
		{
			MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
			MouseLeaveCallback();
		}

		private void UC_Panel_7B17_2_Z390_MouseEnter(object sender, MouseEventArgs e)
		{
			MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
			MouseEnterCallback();
		}

		public void SetMouseEnterStyle()
		{
			if (MainData.iEnterCallBackIndex > 7)
			{
				return;
			}
			if (MainData.iEnterCallBackIndex < 4)
			{
				listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
			}
			else
			{
				listRest[4].Opacity = 0.2;
			}
		}

		public void SetMouseLeaveStyle()
		{
			if (MainData.iLeaveCallBackIndex > 7)
			{
				return;
			}
			if (MainData.iLeaveCallBackIndex < 4)
			{
				if ((bool)listRadio[MainData.iLeaveCallBackIndex].IsChecked)
				{
					listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
				}
				else
				{
					listRest[MainData.iLeaveCallBackIndex].Opacity = 0.0;
				}
			}
			else if ((bool)listRadio[4].IsChecked)
			{
				listRest[4].Opacity = 0.1;
			}
			else
			{
				listRest[4].Opacity = 0.0;
			}
		}

		public void SetCheckedStyle()
		{
			if (MainData.iCheckedCallBackIndex > 7)
			{
				ClearAllRect();
				return;
			}
			if (MainData.iCheckedCallBackIndex < 4)
			{
				listRadio[MainData.iCheckedCallBackIndex].IsChecked = true;
			}
			else
			{
				listRadio[4].IsChecked = true;
			}
			foreach (Rectangle item in listRest)
			{
				item.Opacity = 0.0;
			}
		}

		public Func<object> MouseEnterCallback
		{
			get
			{
				return mouse_enter_Callback;
			}
			set
			{
				mouse_enter_Callback = value;
			}
		}

		public Func<object> MouseLeaveCallback
		{
			get
			{
				return mouse_leave_Callback;
			}
			set
			{
				mouse_leave_Callback = value;
			}
		}

		public Func<object> CheckedCallback
		{
			get
			{
				return checked_Callback;
			}
			set
			{
				checked_Callback = value;
			}
		}

		public void ClearAllRect()
		{
			foreach (Rectangle item in listRest)
			{
				item.Opacity = 0.0;
			}
			foreach (RadioButton item2 in listRadio)
			{
				item2.IsChecked = false;
			}
		}

		public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
		{
			if (In_Area == 6 && In_StyleIndex == 14)
			{
				In_StyleIndex = 29;
			}
			if (In_Area <= 2 || In_StyleIndex == 29)
			{
				byte b = byte.MaxValue;
				if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
				{
					b = 0;
				}
				Animation.Visibility = Visibility.Hidden;
				if (ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
				{
					Thread.Sleep(SleepTime);
					if (!ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") && !ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") && !ItemStylesName[In_StyleIndex].Equals("Animations_ColorRing") && !ItemStylesName[In_StyleIndex].Equals("Animations_Planetary") && !ItemStylesName[In_StyleIndex].Equals("Animations_DoubleMeteor") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Blink") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Clock") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorPulse") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorShift") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorWave") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_RainbowWave") && !ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Visor"))
					{
						switch (ItemStylesName[In_StyleIndex])
						{
						case "Animations_Meteor":
							Path7.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							Path8.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							Path9.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							break;
						case "Animations_Stack":
							Path7.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							Path8.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							Path9.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							break;
						case "Animations_Energy":
							Energy1.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							break;
						case "Animations_JCORSAIR_Marquee":
							Path20.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							Path21.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							Path22.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							break;
						}
					}
					if (ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") || ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow"))
					{
						if (Animations)
						{
							for (int i = 0; i < Array_Storyboard.Length; i++)
							{
								if (Array_Storyboard[i] != null)
								{
									Array_Storyboard[i].Stop();
								}
							}
							Path1.Tag = "Stop";
							Path2.Tag = "Stop";
							Path3.Tag = "Stop";
							Path1.Fill = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, 0, 0));
							Path2.Fill = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, 0, 0));
							Path3.Fill = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, 0, 0));
							Path1.Style = (TryFindResource("Animation_NoAnimation") as Style);
							Path2.Style = (TryFindResource("Animation_NoAnimation") as Style);
							Path3.Style = (TryFindResource("Animation_NoAnimation") as Style);
							Path1.Tag = "Start";
							Path2.Tag = "Start";
							Path3.Tag = "Start";
							Animations = false;
						}
						if (In_AllArea)
						{
							for (int j = 0; j < Array_Storyboard.Length; j++)
							{
								Array_Storyboard[j] = (TryFindResource(ItemStylesName[In_StyleIndex] + "_" + j) as Storyboard);
								if (Array_Storyboard[j] != null)
								{
									Array_Storyboard[j].Begin();
								}
							}
							return;
						}
						switch (In_Area)
						{
						case 0:
							Path3.Tag = "Stop";
							break;
						case 1:
							Path1.Tag = "Stop";
							break;
						case 2:
							Path2.Tag = "Stop";
							break;
						}
						Array_Storyboard[In_Area] = (TryFindResource(ItemStylesName[In_StyleIndex] + "_" + In_Area) as Storyboard);
						if (Array_Storyboard[In_Area] != null)
						{
							Array_Storyboard[In_Area].Begin();
						}
					}
					else if (!ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
					{
						Animations = true;
						Animation.Visibility = Visibility.Visible;
						if (Array_Storyboard[0] != null)
						{
							Array_Storyboard[0].Stop();
						}
						Array_Storyboard[0] = (TryFindResource(ItemStylesName[In_StyleIndex]) as Storyboard);
						if (Array_Storyboard[0] != null)
						{
							Array_Storyboard[0].Begin();
						}
					}
					else
					{
						for (int k = 0; k < Array_Storyboard.Length; k++)
						{
							Array_Storyboard[k] = (TryFindResource("Animations_Rainbow_" + k) as Storyboard);
							if (Array_Storyboard[k] != null)
							{
								Array_Storyboard[k].Begin();
							}
						}
					}
				}
				else
				{
					StyleResource = (TryFindResource(ItemStylesName[In_StyleIndex]) as Style);
					if (Animations)
					{
						for (int l = 0; l < Array_Storyboard.Length; l++)
						{
							if (Array_Storyboard[l] != null)
							{
								Array_Storyboard[l].Stop();
							}
						}
						Path1.Tag = "Stop";
						Path2.Tag = "Stop";
						Path3.Tag = "Stop";
						Path1.Fill = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, 0, 0));
						Path2.Fill = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, 0, 0));
						Path3.Fill = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, 0, 0));
						Path1.Style = (TryFindResource("Animation_NoAnimation") as Style);
						Path2.Style = (TryFindResource("Animation_NoAnimation") as Style);
						Path3.Style = (TryFindResource("Animation_NoAnimation") as Style);
						Path1.Tag = "Start";
						Path2.Tag = "Start";
						Path3.Tag = "Start";
						Animations = false;
					}
					if (ItemStylesName[In_StyleIndex].Equals("Animation_Music") || ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
					{
						Animations = true;
						In_AllArea = true;
					}
					if (In_AllArea)
					{
						for (int m = 0; m < Array_Storyboard.Length; m++)
						{
							if (Array_Storyboard[m] != null)
							{
								Array_Storyboard[m].Stop();
							}
						}
						Path1.Tag = "Stop";
						Path2.Tag = "Stop";
						Path3.Tag = "Stop";
						Thread.Sleep(SleepTime);
						Path1.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
						Path2.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
						Path3.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
						if (StyleResource != null)
						{
							Path1.Style = StyleResource;
							Path2.Style = StyleResource;
							Path3.Style = StyleResource;
							Path1.Tag = "Start";
							Path2.Tag = "Start";
							Path3.Tag = "Start";
						}
					}
					else if (In_Area > -1)
					{
						if (Array_Storyboard[In_Area] != null)
						{
							Array_Storyboard[In_Area].Stop();
						}
						switch (In_Area)
						{
						case 0:
							Path3.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							if (StyleResource != null)
							{
								Path3.Tag = "Stop";
								Thread.Sleep(SleepTime);
								Path3.Style = StyleResource;
								Path3.Tag = "Start";
							}
							break;
						case 1:
							Path1.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							if (StyleResource != null)
							{
								Path1.Tag = "Stop";
								Thread.Sleep(SleepTime);
								Path1.Style = StyleResource;
								Path1.Tag = "Start";
							}
							break;
						case 2:
							Path2.Fill = new SolidColorBrush(Color.FromArgb(b, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							if (StyleResource != null)
							{
								Path2.Tag = "Stop";
								Thread.Sleep(SleepTime);
								Path2.Style = StyleResource;
								Path2.Tag = "Start";
							}
							break;
						}
					}
				}
			}
		}
	}
}
