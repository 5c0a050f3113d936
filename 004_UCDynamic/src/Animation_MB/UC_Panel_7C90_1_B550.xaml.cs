using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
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
	public partial class UC_Panel_7C90_1_B550 : UserControl
	{
		public UC_Panel_7C90_1_B550()
		{
			this.InitializeComponent();
			this.listRest.Add(this.Rect1);
			this.listRest.Add(this.Rect2);
			this.listRest.Add(this.Rect3);
			this.listRest.Add(this.Rect4);
			this.listRest.Add(this.Rect5);
			this.listRest.Add(this.Rect6);
			this.listRadio.Add(this.IOCover);
			this.listRadio.Add(this.PCH);
			this.listRadio.Add(this.JRGB1);
			this.listRadio.Add(this.JRAINBOW1);
			this.listRadio.Add(this.JRAINBOW2);
			this.listRadio.Add(this.JCORSAIR);
			for (int i = 0; i < this.listRadio.Count; i++)
			{
				this.listRadio[i].Tag = i.ToString();
				this.listRadio[i].MouseEnter += new MouseEventHandler(this.UC_Panel_7C90_1_B550_MouseEnter);
				this.listRadio[i].MouseLeave += new MouseEventHandler(this.UC_Panel_7C90_1_B550_MouseLeave);
				this.listRadio[i].Checked += new RoutedEventHandler(this.UC_Panel_7C90_1_B550_Checked);
			}
		}

		private void UC_Panel_7C90_1_B550_Checked(object sender, RoutedEventArgs e)
		{
			switch ((sender as RadioButton).Name)
			{
			case "IOCover":
				MainData.iCheckedCallBackIndex = 0;
				this.CheckedCallback();
				break;
			case "PCH":
				MainData.iCheckedCallBackIndex = 1;
				this.CheckedCallback();
				break;
			case "JRGB1":
				MainData.iCheckedCallBackIndex = 2;
				this.CheckedCallback();
				break;
			case "JRAINBOW1":
				MainData.iCheckedCallBackIndex = 3;
				this.CheckedCallback();
				break;
			case "JRAINBOW2":
				MainData.iCheckedCallBackIndex = 4;
				this.CheckedCallback();
				break;
			default:
				MainData.iCheckedCallBackIndex = 5;
				break;
			case "JCORSAIR":
				if (MainData.iCheckedCallBackIndex <= 5 || MainData.iCheckedCallBackIndex > 8)
				{
					MainData.iCheckedCallBackIndex = 5;
					this.CheckedCallback();
				}
				break;
			}
		}

		private void UC_Panel_7C90_1_B550_MouseLeave(object sender, MouseEventArgs e)
		{
			MainData.iLeaveCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
			this.MouseLeaveCallback();
		}

		private void UC_Panel_7C90_1_B550_MouseEnter(object sender, MouseEventArgs e)
		{
			MainData.iEnterCallBackIndex = Convert.ToInt32((sender as RadioButton).Tag);
			this.MouseEnterCallback();
		}

		public void SetMouseEnterStyle()
		{
			if (MainData.iEnterCallBackIndex > 8)
			{
				return;
			}
			if (MainData.iEnterCallBackIndex >= 5)
			{
				this.listRest[5].Opacity = 0.2;
				return;
			}
			this.listRest[MainData.iEnterCallBackIndex].Opacity = 0.2;
		}

		public void SetMouseLeaveStyle()
		{
			if (MainData.iLeaveCallBackIndex > 8)
			{
				return;
			}
			if (MainData.iLeaveCallBackIndex >= 5)
			{
				if (this.listRadio[5].IsChecked.Value)
				{
					this.listRest[5].Opacity = 0.1;
					return;
				}
				this.listRest[5].Opacity = 0.0;
				return;
			}
			else
			{
				if (this.listRadio[MainData.iLeaveCallBackIndex].IsChecked.Value)
				{
					this.listRest[MainData.iLeaveCallBackIndex].Opacity = 0.1;
					return;
				}
				this.listRest[MainData.iLeaveCallBackIndex].Opacity = 0.0;
				return;
			}
		}

		public void SetCheckedStyle()
		{
			if (MainData.iCheckedCallBackIndex > 8)
			{
				this.ClearAllRect();
				return;
			}
			if (MainData.iCheckedCallBackIndex >= 5)
			{
				this.listRadio[5].IsChecked = new bool?(true);
			}
			else
			{
				this.listRadio[MainData.iCheckedCallBackIndex].IsChecked = new bool?(true);
			}
			foreach (Rectangle rectangle in this.listRest)
			{
				rectangle.Opacity = 0.0;
			}
		}

		public Func<object> MouseEnterCallback
		{
			get
			{
				return this.mouse_enter_Callback;
			}
			set
			{
				this.mouse_enter_Callback = value;
			}
		}

		public Func<object> MouseLeaveCallback
		{
			get
			{
				return this.mouse_leave_Callback;
			}
			set
			{
				this.mouse_leave_Callback = value;
			}
		}

		public Func<object> CheckedCallback
		{
			get
			{
				return this.checked_Callback;
			}
			set
			{
				this.checked_Callback = value;
			}
		}

		public void ClearAllRect()
		{
			using (List<Rectangle>.Enumerator enumerator = this.listRest.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Rectangle rectangle = enumerator.Current;
					rectangle.Opacity = 0.0;
				}
			}
			using (List<RadioButton>.Enumerator enumerator2 = this.listRadio.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					RadioButton radioButton = enumerator2.Current;
					radioButton.IsChecked = new bool?(false);
				}
			}
		}

		public void SetStyleEffect(bool In_AllArea, int In_Area, int In_StyleIndex, byte[] In_ColorValue)
		{
			if (In_Area == 7 && In_StyleIndex == 14)
			{
				In_StyleIndex = 29;
			}
			if (!(In_Area > 2 && In_StyleIndex != 29))
			{
				byte alpha = byte.MaxValue;
				if (In_ColorValue[0] == 0 && In_ColorValue[1] == 0 && In_ColorValue[2] == 0)
				{
					alpha = 0;
				}
				this.Animation1.Visibility = Visibility.Hidden;
				this.Animation2.Visibility = Visibility.Hidden;
				if (this.ItemStylesName[In_StyleIndex].IndexOf("Animations") == 0)
				{
					Thread.Sleep(this.SleepTime);
					if (!this.ItemStylesName[In_StyleIndex].Equals("Animations_Rainbow") && !this.ItemStylesName[In_StyleIndex].Equals("Animations_Lighting") && !this.ItemStylesName[In_StyleIndex].Equals("Animations_ColorRing") && !this.ItemStylesName[In_StyleIndex].Equals("Animations_Planetary") && !this.ItemStylesName[In_StyleIndex].Equals("Animations_DoubleMeteor") && !this.ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Blink") && !this.ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Clock") && !this.ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorPulse") && !this.ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorShift") && !this.ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_ColorWave") && !this.ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_RainbowWave") && !this.ItemStylesName[In_StyleIndex].Equals("Animations_JCORSAIR_Visor"))
					{
						string styleName = this.ItemStylesName[In_StyleIndex];
						if (styleName != null)
						{
							if (!(styleName == "Animations_Meteor") && !(styleName == "Animations_Stack"))
							{
								if (!(styleName == "Animations_Energy"))
								{
									if (styleName == "Animations_JCORSAIR_Marquee")
									{
										this.IO_Marquee.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
										this.PCH_Marquee.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
										this.JRGB_Mask.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
									}
								}
								else
								{
									this.IO_Energy_Mask.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
									this.PCH_Energy_Mask.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
									this.JRGB_Mask.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
								}
							}
							else
							{
								this.IO_Meteor_Stack_Energy.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
								this.PCH_Meteor_Stack_Energy.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
								this.JRGB_Mask.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
							}
						}
					}
					if (this.ItemStylesName[In_StyleIndex].Equals("Animations_Lighting"))
					{
						if (this.Animations)
						{
							for (int i = 0; i < this.Array_Storyboard.Length; i++)
							{
								if (this.Array_Storyboard[i] != null)
								{
									this.Array_Storyboard[i].Stop();
								}
							}
							this.BasicStyle_IO.Tag = "Stop";
							this.BasicStyle_PCH.Tag = "Stop";
							this.BasicStyle_JRGB.Tag = "Stop";
							this.BasicStyle_IO.Fill = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, 0, 0));
							this.BasicStyle_PCH.Fill = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, 0, 0));
							this.BasicStyle_JRGB.Fill = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, 0, 0));
							this.BasicStyle_IO.Style = (Style)base.TryFindResource("Animation_NoAnimation");
							this.BasicStyle_PCH.Style = (Style)base.TryFindResource("Animation_NoAnimation");
							this.BasicStyle_JRGB.Style = (Style)base.TryFindResource("Animation_NoAnimation");
							this.BasicStyle_IO.Tag = "Start";
							this.BasicStyle_PCH.Tag = "Start";
							this.BasicStyle_JRGB.Tag = "Start";
							this.Animations = false;
						}
						if (In_AllArea)
						{
							for (int j = 0; j < this.Array_Storyboard.Length; j++)
							{
								this.Array_Storyboard[j] = (base.TryFindResource(this.ItemStylesName[In_StyleIndex] + "_" + j.ToString()) as Storyboard);
								if (this.Array_Storyboard[j] != null)
								{
									this.Array_Storyboard[j].Begin();
								}
							}
						}
						else
						{
							switch (In_Area)
							{
							case 0:
								this.BasicStyle_IO.Tag = "Stop";
								break;
							case 1:
								this.BasicStyle_PCH.Tag = "Stop";
								break;
							case 2:
								this.BasicStyle_JRGB.Tag = "Stop";
								break;
							}
							this.Array_Storyboard[In_Area] = (base.TryFindResource(this.ItemStylesName[In_StyleIndex] + "_" + In_Area.ToString()) as Storyboard);
							if (this.Array_Storyboard[In_Area] != null)
							{
								this.Array_Storyboard[In_Area].Begin();
							}
						}
					}
					else
					{
						if (this.ItemStylesName[In_StyleIndex].Equals("Animations_Default"))
						{
							for (int k = 0; k < this.Array_Storyboard.Length; k++)
							{
								this.Array_Storyboard[k] = (base.TryFindResource("Animations_Rainbow" + "_" + k.ToString()) as Storyboard);
								if (this.Array_Storyboard[k] != null)
								{
									this.Array_Storyboard[k].Begin();
								}
							}
						}
						else
						{
							this.Animations = true;
							for (int l = 0; l < this.Array_Storyboard.Length; l++)
							{
								if (this.Array_Storyboard[l] != null)
								{
									this.Array_Storyboard[l].Stop();
								}
							}
							Thread.Sleep(this.SleepTime);
							this.Animation1.Visibility = Visibility.Visible;
							this.Animation2.Visibility = Visibility.Visible;
							this.Array_Storyboard[0] = (base.TryFindResource(this.ItemStylesName[In_StyleIndex]) as Storyboard);
							if (this.Array_Storyboard[0] != null)
							{
								this.Array_Storyboard[0].Begin();
							}
						}
					}
				}
				else
				{
					this.StyleResource = (base.TryFindResource(this.ItemStylesName[In_StyleIndex]) as Style);
					if (this.Animations)
					{
						for (int m = 0; m < this.Array_Storyboard.Length; m++)
						{
							if (this.Array_Storyboard[m] != null)
							{
								this.Array_Storyboard[m].Stop();
							}
						}
						this.BasicStyle_IO.Tag = "Stop";
						this.BasicStyle_PCH.Tag = "Stop";
						this.BasicStyle_JRGB.Tag = "Stop";
						this.BasicStyle_IO.Fill = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, 0, 0));
						this.BasicStyle_PCH.Fill = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, 0, 0));
						this.BasicStyle_JRGB.Fill = new SolidColorBrush(Color.FromArgb(byte.MaxValue, byte.MaxValue, 0, 0));
						this.BasicStyle_IO.Style = (Style)base.TryFindResource("Animation_NoAnimation");
						this.BasicStyle_PCH.Style = (Style)base.TryFindResource("Animation_NoAnimation");
						this.BasicStyle_JRGB.Style = (Style)base.TryFindResource("Animation_NoAnimation");
						this.BasicStyle_IO.Tag = "Start";
						this.BasicStyle_PCH.Tag = "Start";
						this.BasicStyle_JRGB.Tag = "Start";
						this.Animations = false;
					}
					if (this.ItemStylesName[In_StyleIndex].Equals("Animation_Music") || this.ItemStylesName[In_StyleIndex].Equals("Animation_MusicPOP"))
					{
						this.Animations = true;
						In_AllArea = true;
					}
					if (In_AllArea)
					{
						for (int n = 0; n < this.Array_Storyboard.Length; n++)
						{
							if (this.Array_Storyboard[n] != null)
							{
								this.Array_Storyboard[n].Stop();
							}
						}
						this.BasicStyle_IO.Tag = "Stop";
						this.BasicStyle_PCH.Tag = "Stop";
						this.BasicStyle_JRGB.Tag = "Stop";
						Thread.Sleep(this.SleepTime);
						this.BasicStyle_IO.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
						this.BasicStyle_PCH.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
						this.BasicStyle_JRGB.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
						if (this.StyleResource != null)
						{
							this.BasicStyle_IO.Style = this.StyleResource;
							this.BasicStyle_PCH.Style = this.StyleResource;
							this.BasicStyle_JRGB.Style = this.StyleResource;
							this.BasicStyle_IO.Tag = "Start";
							this.BasicStyle_PCH.Tag = "Start";
							this.BasicStyle_JRGB.Tag = "Start";
						}
					}
					else
					{
						if (In_Area > -1)
						{
							if (this.Array_Storyboard[In_Area] != null)
							{
								this.Array_Storyboard[In_Area].Stop();
							}
							if (In_Area != 0)
							{
								if (In_Area != 1)
								{
									if (In_Area != 2)
									{
										return;
									}
									this.BasicStyle_JRGB.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
									if (this.StyleResource != null)
									{
										this.BasicStyle_JRGB.Tag = "Stop";
										Thread.Sleep(this.SleepTime);
										this.BasicStyle_JRGB.Style = this.StyleResource;
										this.BasicStyle_JRGB.Tag = "Start";
									}
								}
								else
								{
									this.BasicStyle_PCH.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
									if (this.StyleResource != null)
									{
										this.BasicStyle_PCH.Tag = "Stop";
										Thread.Sleep(this.SleepTime);
										this.BasicStyle_PCH.Style = this.StyleResource;
										this.BasicStyle_PCH.Tag = "Start";
									}
								}
							}
							else
							{
								this.BasicStyle_IO.Fill = new SolidColorBrush(Color.FromArgb(alpha, In_ColorValue[0], In_ColorValue[1], In_ColorValue[2]));
								if (this.StyleResource != null)
								{
									this.BasicStyle_IO.Tag = "Stop";
									Thread.Sleep(this.SleepTime);
									this.BasicStyle_IO.Style = this.StyleResource;
									this.BasicStyle_IO.Tag = "Start";
								}
							}
						}
					}
				}
			}
		}

		private bool Animations;

		private Style StyleResource;

		private Func<object> mouse_enter_Callback;

		private Func<object> mouse_leave_Callback;

		private Func<object> checked_Callback;

		private Storyboard[] Array_Storyboard = new Storyboard[3];

		private List<Rectangle> listRest = new List<Rectangle>();

		private List<RadioButton> listRadio = new List<RadioButton>();

		private int SleepTime = 10;

		private string[] ItemStylesName = new string[]
		{
			"Animation_Off",
			"Animations_Rainbow",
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
			"Animations_ColorRing",
			"Animations_Planetary",
			"Animations_DoubleMeteor",
			"Animations_Energy",
			"Animations_JCORSAIR_Blink",
			"Animations_JCORSAIR_Clock",
			"Animations_JCORSAIR_ColorPulse",
			"Animations_JCORSAIR_ColorShift",
			"Animations_JCORSAIR_ColorWave",
			"Animations_JCORSAIR_Marquee",
			"Animations_JCORSAIR_Visor",
			"Animations_RainbowFlashing",
			"Animations_RainbowDoubleflashing",
			"Animations_Rainbow"
		};

	}
}
