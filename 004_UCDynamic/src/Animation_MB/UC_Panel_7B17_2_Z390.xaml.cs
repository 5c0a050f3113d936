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
	public class UC_Panel_7B17_2_Z390 : UserControl, IComponentConnector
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

		internal Grid LayoutRoot;

		internal Canvas All;

		internal Path Path1;

		internal Path Path2;

		internal Path Path3;

		internal Grid Animation;

		internal Canvas ColorRing;

		internal Path Path4;

		internal Path Path5;

		internal Path Path6;

		internal Canvas Meteor;

		internal Path Path7;

		internal Path Path8;

		internal Path Path9;

		internal Canvas Planetary;

		internal Path Path10;

		internal Canvas DoubleMeteor;

		internal Path Path11;

		internal Path Path12;

		internal Path Path13;

		internal Canvas DoubleMeteor2;

		internal Path Path14;

		internal Path Path15;

		internal Path Path16;

		internal Canvas Energy;

		internal Path Energy1;

		internal Path Path17;

		internal Path Path18;

		internal Path Path19;

		internal Canvas Blink_Pulse_Shift;

		internal Path Path19_Copy1;

		internal Canvas Marquee;

		internal Path Path20;

		internal Path Path21;

		internal Path Path22;

		internal Canvas RainbowWave;

		internal Path Path23;

		internal Path Path24;

		internal Path Path25;

		internal Canvas RainbowFlashing;

		internal Path Path26;

		internal Path Path27;

		internal Path Path28;

		internal Canvas Clock;

		internal Path Path29;

		internal Path Path30;

		internal Path Path31;

		internal Canvas Visor;

		internal Path Path32;

		internal Path Path33;

		internal Path Path34;

		internal Canvas Radio;

		internal Rectangle Rect1;

		internal Rectangle Rect2;

		internal Rectangle Rect3;

		internal Rectangle Rect4;

		internal Rectangle Rect5;

		internal RadioButton MysticLight;

		internal RadioButton JRGB1;

		internal RadioButton JRGB2;

		internal RadioButton JRAINBOW;

		internal RadioButton JCORSAIR;

		private bool _contentLoaded;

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
				if (MainData.iCheckedCallBackIndex <= 4)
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

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Application.LoadComponent(this, new Uri("/UC_Mystic_Light;component/animation_mb/uc_panel_7b17_2_z390.xaml", UriKind.Relative));
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			switch (connectionId)
			{
			case 1:
				LayoutRoot = (Grid)target;
				break;
			case 2:
				All = (Canvas)target;
				break;
			case 3:
				Path1 = (Path)target;
				break;
			case 4:
				Path2 = (Path)target;
				break;
			case 5:
				Path3 = (Path)target;
				break;
			case 6:
				Animation = (Grid)target;
				break;
			case 7:
				ColorRing = (Canvas)target;
				break;
			case 8:
				Path4 = (Path)target;
				break;
			case 9:
				Path5 = (Path)target;
				break;
			case 10:
				Path6 = (Path)target;
				break;
			case 11:
				Meteor = (Canvas)target;
				break;
			case 12:
				Path7 = (Path)target;
				break;
			case 13:
				Path8 = (Path)target;
				break;
			case 14:
				Path9 = (Path)target;
				break;
			case 15:
				Planetary = (Canvas)target;
				break;
			case 16:
				Path10 = (Path)target;
				break;
			case 17:
				DoubleMeteor = (Canvas)target;
				break;
			case 18:
				Path11 = (Path)target;
				break;
			case 19:
				Path12 = (Path)target;
				break;
			case 20:
				Path13 = (Path)target;
				break;
			case 21:
				DoubleMeteor2 = (Canvas)target;
				break;
			case 22:
				Path14 = (Path)target;
				break;
			case 23:
				Path15 = (Path)target;
				break;
			case 24:
				Path16 = (Path)target;
				break;
			case 25:
				Energy = (Canvas)target;
				break;
			case 26:
				Energy1 = (Path)target;
				break;
			case 27:
				Path17 = (Path)target;
				break;
			case 28:
				Path18 = (Path)target;
				break;
			case 29:
				Path19 = (Path)target;
				break;
			case 30:
				Blink_Pulse_Shift = (Canvas)target;
				break;
			case 31:
				Path19_Copy1 = (Path)target;
				break;
			case 32:
				Marquee = (Canvas)target;
				break;
			case 33:
				Path20 = (Path)target;
				break;
			case 34:
				Path21 = (Path)target;
				break;
			case 35:
				Path22 = (Path)target;
				break;
			case 36:
				RainbowWave = (Canvas)target;
				break;
			case 37:
				Path23 = (Path)target;
				break;
			case 38:
				Path24 = (Path)target;
				break;
			case 39:
				Path25 = (Path)target;
				break;
			case 40:
				RainbowFlashing = (Canvas)target;
				break;
			case 41:
				Path26 = (Path)target;
				break;
			case 42:
				Path27 = (Path)target;
				break;
			case 43:
				Path28 = (Path)target;
				break;
			case 44:
				Clock = (Canvas)target;
				break;
			case 45:
				Path29 = (Path)target;
				break;
			case 46:
				Path30 = (Path)target;
				break;
			case 47:
				Path31 = (Path)target;
				break;
			case 48:
				Visor = (Canvas)target;
				break;
			case 49:
				Path32 = (Path)target;
				break;
			case 50:
				Path33 = (Path)target;
				break;
			case 51:
				Path34 = (Path)target;
				break;
			case 52:
				Radio = (Canvas)target;
				break;
			case 53:
				Rect1 = (Rectangle)target;
				break;
			case 54:
				Rect2 = (Rectangle)target;
				break;
			case 55:
				Rect3 = (Rectangle)target;
				break;
			case 56:
				Rect4 = (Rectangle)target;
				break;
			case 57:
				Rect5 = (Rectangle)target;
				break;
			case 58:
				MysticLight = (RadioButton)target;
				break;
			case 59:
				JRGB1 = (RadioButton)target;
				break;
			case 60:
				JRGB2 = (RadioButton)target;
				break;
			case 61:
				JRAINBOW = (RadioButton)target;
				break;
			case 62:
				JCORSAIR = (RadioButton)target;
				break;
			default:
				_contentLoaded = true;
				break;
			}
		}
	}
}
