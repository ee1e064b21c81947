using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System;
using System.Runtime.CompilerServices;
using Color = System.Drawing.Color;
using zfR33ABPehaUECTATZ;
using lJ0JeNlhA6HyY5T4sa;
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class DC1361DemoBoardPicture : Prodige.Drawing.Picture
	{
		private DC1361ModulePicture[] _modules;
		private bool _turningOff;
		private int _waitCount;
		private byte _onMask;

		private Rectangle rectangle1;

		private DC1361ModulePicture dC1361ModulePicture1_5;

		private DC1361ModulePicture dC1361ModulePicture1_2;

		private DC1361ModulePicture dC1361ModulePicture1_0;

		private DC1361ModulePicture dC1361ModulePicture0_8;

		private DC1361ModulePicture dC1361ModulePicture1_8;

		private DC1361ModulePicture dC1361ModulePicture2_0;

		private DC1361ModulePicture dC1361ModulePicture2_5;

		private DC1361ModulePicture dC1361ModulePicture3_3;

		private PointText pointText1;

		private PointText pointText2;

		private PointText pointText3;

		private PointText pointText4;

		private PointText pointText5;

		private PointText pointText6;

		private PointText pointText7;

		private PointText pointText8;

		private Rectangle rectangle2;

		private Polyline polyline1;

		private Polyline polyline2;

		private Polyline polyline3;

		private Polyline polyline4;

		private Polyline polyline5;

		private Polyline polyline6;

		private Polyline polyline7;

		private Polyline polyline8;

		private Polyline polyline9;

		private Polyline polyline10;

		private Polyline polyline11;

		private Polyline polyline12;

		private Polyline polyline13;

		private Polyline polyline14;

		private Polyline polyline15;

		private Polyline polyline16;

		private Polyline polyline17;

		private Polyline polyline18;

		private Polyline polyline19;

		private Polyline polyline20;

		private Polyline polyline21;

		private Polyline polyline22;

		private Polyline polyline23;

		private Polyline polyline24;

		private Polyline polyline25;

		private Polyline polyline26;

		private Polyline polyline27;

		private Polyline polyline28;

		private Polyline polyline29;

		private Polyline polyline30;

		private Polyline polyline31;

		private Polyline polyline32;

		private Polyline polyline33;

		private Polyline polyline34;

		private PointText pointText9;

		private Ellipse ellipse1;

		private Ellipse ellipse2;

		private Ellipse ellipse3;

		private Ellipse ellipse4;

		private PointText pointText10;

		private PointText pointText11;

		private Rectangle rectangle3;

		private Ellipse ellipse5;

		private Polyline polyline36;

		private Ellipse ellipse6;

		private Polyline polyline37;

		private Rectangle rectangle4;

		private Rectangle rectangle5;

		private Rectangle rectangle6;

		private PointText pointText12;

		private PointText pointText13;

		private Rectangle rectangle7;

		private PointText pointText14;

		private PointText pointText15;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DC1361DemoBoardPicture()
		{
			Ex2MgV2OuE9oMg3nqf.lQVmSXbzOS2Yf();
			_waitCount = 20;
			_onMask = byte.MaxValue;
			InitializeComponent();
			Display.Updating += Display_Updating;
			Display.AnimationInterval = 100;
			_modules = new DC1361ModulePicture[8] { dC1361ModulePicture3_3, dC1361ModulePicture2_5, dC1361ModulePicture2_0, dC1361ModulePicture1_8, dC1361ModulePicture1_5, dC1361ModulePicture1_2, dC1361ModulePicture1_0, dC1361ModulePicture0_8 };
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Display_Updating(object sender, EventArgs e)
		{
			if (_turningOff)
			{
				_onMask >>= 1;
			}
			else
			{
				_onMask = (byte)((_onMask << 1) | 1);
			}
			for (int i = 0; i < 8; i++)
			{
				byte num = (byte)(1 << i);
				bool outputOn = (num & _onMask) == num;
				_modules[i].OutputOn = outputOn;
			}
			if (_onMask == 0 || _onMask == 255)
			{
				_waitCount--;
				if (_waitCount == 0)
				{
					_turningOff = !_turningOff;
					_waitCount = 10;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			TextAppearance textAppearance = new TextAppearance(Color.White);
			TextAppearance textAppearance2 = new TextAppearance(Color.White);
			TextAppearance textAppearance3 = new TextAppearance(Color.White);
			TextAppearance textAppearance4 = new TextAppearance(Color.White);
			TextAppearance textAppearance5 = new TextAppearance(Color.White);
			TextAppearance textAppearance6 = new TextAppearance(Color.White);
			TextAppearance textAppearance7 = new TextAppearance(Color.White);
			TextAppearance textAppearance8 = new TextAppearance(Color.White);
			Stroke stroke = new Stroke(Color.Silver);
			Stroke stroke2 = new Stroke(Color.Silver);
			Stroke stroke3 = new Stroke(Color.Silver);
			Stroke stroke4 = new Stroke(Color.Silver);
			Stroke stroke5 = new Stroke(Color.Silver);
			Stroke stroke6 = new Stroke(Color.Silver);
			Stroke stroke7 = new Stroke(Color.Silver);
			Stroke stroke8 = new Stroke(Color.Silver);
			Stroke stroke9 = new Stroke(Color.Silver);
			Stroke stroke10 = new Stroke(Color.Silver);
			Stroke stroke11 = new Stroke(Color.Silver);
			Stroke stroke12 = new Stroke(Color.Silver);
			Stroke stroke13 = new Stroke(Color.Silver);
			Stroke stroke14 = new Stroke(Color.Silver);
			Stroke stroke15 = new Stroke(Color.Silver);
			Stroke stroke16 = new Stroke(Color.Silver);
			Stroke stroke17 = new Stroke(Color.Silver);
			Stroke stroke18 = new Stroke(Color.Silver);
			Stroke stroke19 = new Stroke(Color.Silver);
			Stroke stroke20 = new Stroke(Color.Silver);
			Stroke stroke21 = new Stroke(Color.Silver);
			Stroke stroke22 = new Stroke(Color.Silver);
			Stroke stroke23 = new Stroke(Color.Silver);
			Stroke stroke24 = new Stroke(Color.Silver);
			Stroke stroke25 = new Stroke(Color.Silver);
			Stroke stroke26 = new Stroke(Color.Silver);
			Stroke stroke27 = new Stroke(Color.Silver);
			Stroke stroke28 = new Stroke(Color.Silver);
			Stroke stroke29 = new Stroke(Color.Silver);
			Stroke stroke30 = new Stroke(Color.Silver);
			Stroke stroke31 = new Stroke(Color.Silver);
			Stroke stroke32 = new Stroke(Color.Silver);
			Stroke stroke33 = new Stroke(Color.Silver);
			Stroke stroke34 = new Stroke(Color.Silver);
			TextAppearance textAppearance9 = new TextAppearance(Color.White);
			PathGradientFill pathGradientFill = new PathGradientFill();
			PathGradientFill pathGradientFill2 = new PathGradientFill();
			PathGradientFill pathGradientFill3 = new PathGradientFill();
			PathGradientFill pathGradientFill4 = new PathGradientFill();
			TextAppearance textAppearance10 = new TextAppearance(Color.White);
			TextAppearance textAppearance11 = new TextAppearance(Color.White);
			PathGradientFill pathGradientFill5 = new PathGradientFill();
			Stroke stroke35 = new Stroke(Color.DimGray);
			PathGradientFill pathGradientFill6 = new PathGradientFill();
			Stroke stroke36 = new Stroke(Color.DimGray);
			TextAppearance textAppearance12 = new TextAppearance(Color.White);
			TextAppearance textAppearance13 = new TextAppearance(Color.White);
			Stroke stroke37 = new Stroke(Color.White);
			TextAppearance textAppearance14 = new TextAppearance(Color.White);
			TextAppearance textAppearance15 = new TextAppearance(Color.White);
			rectangle1 = new Rectangle();
			pointText1 = new PointText();
			pointText2 = new PointText();
			pointText3 = new PointText();
			pointText4 = new PointText();
			pointText5 = new PointText();
			pointText6 = new PointText();
			pointText7 = new PointText();
			pointText8 = new PointText();
			rectangle2 = new Rectangle();
			polyline1 = new Polyline();
			polyline2 = new Polyline();
			polyline3 = new Polyline();
			polyline4 = new Polyline();
			polyline5 = new Polyline();
			polyline6 = new Polyline();
			polyline7 = new Polyline();
			polyline8 = new Polyline();
			polyline9 = new Polyline();
			polyline10 = new Polyline();
			polyline11 = new Polyline();
			polyline12 = new Polyline();
			polyline13 = new Polyline();
			polyline14 = new Polyline();
			polyline15 = new Polyline();
			polyline16 = new Polyline();
			polyline17 = new Polyline();
			polyline18 = new Polyline();
			polyline19 = new Polyline();
			polyline20 = new Polyline();
			polyline21 = new Polyline();
			polyline22 = new Polyline();
			polyline23 = new Polyline();
			polyline24 = new Polyline();
			polyline25 = new Polyline();
			polyline26 = new Polyline();
			polyline27 = new Polyline();
			polyline28 = new Polyline();
			polyline29 = new Polyline();
			polyline30 = new Polyline();
			polyline31 = new Polyline();
			polyline32 = new Polyline();
			polyline33 = new Polyline();
			polyline34 = new Polyline();
			pointText9 = new PointText();
			ellipse1 = new Ellipse();
			ellipse2 = new Ellipse();
			ellipse3 = new Ellipse();
			ellipse4 = new Ellipse();
			pointText10 = new PointText();
			pointText11 = new PointText();
			rectangle3 = new Rectangle();
			ellipse5 = new Ellipse();
			polyline36 = new Polyline();
			ellipse6 = new Ellipse();
			polyline37 = new Polyline();
			rectangle4 = new Rectangle();
			rectangle5 = new Rectangle();
			rectangle6 = new Rectangle();
			pointText12 = new PointText();
			pointText13 = new PointText();
			rectangle7 = new Rectangle();
			pointText14 = new PointText();
			pointText15 = new PointText();
			dC1361ModulePicture1_5 = new DC1361ModulePicture();
			dC1361ModulePicture1_2 = new DC1361ModulePicture();
			dC1361ModulePicture1_0 = new DC1361ModulePicture();
			dC1361ModulePicture0_8 = new DC1361ModulePicture();
			dC1361ModulePicture1_8 = new DC1361ModulePicture();
			dC1361ModulePicture2_0 = new DC1361ModulePicture();
			dC1361ModulePicture2_5 = new DC1361ModulePicture();
			dC1361ModulePicture3_3 = new DC1361ModulePicture();
			((System.ComponentModel.ISupportInitialize)dC1361ModulePicture1_5).BeginInit();
			((System.ComponentModel.ISupportInitialize)dC1361ModulePicture1_2).BeginInit();
			((System.ComponentModel.ISupportInitialize)dC1361ModulePicture1_0).BeginInit();
			((System.ComponentModel.ISupportInitialize)dC1361ModulePicture0_8).BeginInit();
			((System.ComponentModel.ISupportInitialize)dC1361ModulePicture1_8).BeginInit();
			((System.ComponentModel.ISupportInitialize)dC1361ModulePicture2_0).BeginInit();
			((System.ComponentModel.ISupportInitialize)dC1361ModulePicture2_5).BeginInit();
			((System.ComponentModel.ISupportInitialize)dC1361ModulePicture3_3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			rectangle1.Fill = new SolidFill(Color.Green);
			rectangle1.Location = new Vector(45f, 56f);
			rectangle1.Size = new FSize(794f, 393f);
			pointText1.Location = new Vector(639.1151f, 276.8389f);
			pointText1.Rotation = 180f;
			pointText1.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(466696);
			textAppearance.Size = 8f;
			pointText1.TextAppearance = textAppearance;
			pointText2.Location = new Vector(504.1649f, 276.8389f);
			pointText2.Rotation = 180f;
			pointText2.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(466722);
			textAppearance2.Size = 8f;
			pointText2.TextAppearance = textAppearance2;
			pointText3.Location = new Vector(366.2748f, 276.8389f);
			pointText3.Rotation = 180f;
			pointText3.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(466748);
			textAppearance3.Size = 8f;
			pointText3.TextAppearance = textAppearance3;
			pointText4.Location = new Vector(228.3849f, 276.8389f);
			pointText4.Rotation = 180f;
			pointText4.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(466774);
			textAppearance4.Size = 8f;
			pointText4.TextAppearance = textAppearance4;
			pointText5.Location = new Vector(599.718f, 227.3462f);
			pointText5.Rotation = 180f;
			pointText5.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(466800);
			textAppearance5.Size = 8f;
			pointText5.TextAppearance = textAppearance5;
			pointText6.Location = new Vector(465.7677f, 227.3462f);
			pointText6.Rotation = 180f;
			pointText6.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(466826);
			textAppearance6.Size = 8f;
			pointText6.TextAppearance = textAppearance6;
			pointText7.Location = new Vector(327.8777f, 227.3462f);
			pointText7.Rotation = 180f;
			pointText7.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(466852);
			textAppearance7.Size = 8f;
			pointText7.TextAppearance = textAppearance7;
			pointText8.Location = new Vector(189.9878f, 227.3462f);
			pointText8.Rotation = 180f;
			pointText8.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(466878);
			textAppearance8.Size = 8f;
			pointText8.TextAppearance = textAppearance8;
			rectangle2.Fill = new SolidFill(Color.Black);
			rectangle2.Location = new Vector(822f, 77f);
			rectangle2.Size = new FSize(42f, 354f);
			polyline1.DrawAction = ShapeDrawAction.Edge;
			polyline1.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 87f),
			new Vector(803f, 87f)
			});
			stroke.Width = 2f;
			polyline1.Stroke = stroke;
			polyline2.DrawAction = ShapeDrawAction.Edge;
			polyline2.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 97f),
			new Vector(803f, 97f)
			});
			stroke2.Width = 2f;
			polyline2.Stroke = stroke2;
			polyline3.DrawAction = ShapeDrawAction.Edge;
			polyline3.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 107f),
			new Vector(803f, 107f)
			});
			stroke3.Width = 2f;
			polyline3.Stroke = stroke3;
			polyline4.DrawAction = ShapeDrawAction.Edge;
			polyline4.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 117f),
			new Vector(803f, 117f)
			});
			stroke4.Width = 2f;
			polyline4.Stroke = stroke4;
			polyline5.DrawAction = ShapeDrawAction.Edge;
			polyline5.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 127f),
			new Vector(803f, 127f)
			});
			stroke5.Width = 2f;
			polyline5.Stroke = stroke5;
			polyline6.DrawAction = ShapeDrawAction.Edge;
			polyline6.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 137f),
			new Vector(803f, 137f)
			});
			stroke6.Width = 2f;
			polyline6.Stroke = stroke6;
			polyline7.DrawAction = ShapeDrawAction.Edge;
			polyline7.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 147f),
			new Vector(803f, 147f)
			});
			stroke7.Width = 2f;
			polyline7.Stroke = stroke7;
			polyline8.DrawAction = ShapeDrawAction.Edge;
			polyline8.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 157f),
			new Vector(803f, 157f)
			});
			stroke8.Width = 2f;
			polyline8.Stroke = stroke8;
			polyline9.DrawAction = ShapeDrawAction.Edge;
			polyline9.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 167f),
			new Vector(803f, 167f)
			});
			stroke9.Width = 2f;
			polyline9.Stroke = stroke9;
			polyline10.DrawAction = ShapeDrawAction.Edge;
			polyline10.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 177f),
			new Vector(803f, 177f)
			});
			stroke10.Width = 2f;
			polyline10.Stroke = stroke10;
			polyline11.DrawAction = ShapeDrawAction.Edge;
			polyline11.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 187f),
			new Vector(803f, 187f)
			});
			stroke11.Width = 2f;
			polyline11.Stroke = stroke11;
			polyline12.DrawAction = ShapeDrawAction.Edge;
			polyline12.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 197f),
			new Vector(803f, 197f)
			});
			stroke12.Width = 2f;
			polyline12.Stroke = stroke12;
			polyline13.DrawAction = ShapeDrawAction.Edge;
			polyline13.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 207f),
			new Vector(803f, 207f)
			});
			stroke13.Width = 2f;
			polyline13.Stroke = stroke13;
			polyline14.DrawAction = ShapeDrawAction.Edge;
			polyline14.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 217f),
			new Vector(803f, 217f)
			});
			stroke14.Width = 2f;
			polyline14.Stroke = stroke14;
			polyline15.DrawAction = ShapeDrawAction.Edge;
			polyline15.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 227f),
			new Vector(803f, 227f)
			});
			stroke15.Width = 2f;
			polyline15.Stroke = stroke15;
			polyline16.DrawAction = ShapeDrawAction.Edge;
			polyline16.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 237f),
			new Vector(803f, 237f)
			});
			stroke16.Width = 2f;
			polyline16.Stroke = stroke16;
			polyline17.DrawAction = ShapeDrawAction.Edge;
			polyline17.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 247f),
			new Vector(803f, 247f)
			});
			stroke17.Width = 2f;
			polyline17.Stroke = stroke17;
			polyline18.DrawAction = ShapeDrawAction.Edge;
			polyline18.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 257f),
			new Vector(803f, 257f)
			});
			stroke18.Width = 2f;
			polyline18.Stroke = stroke18;
			polyline19.DrawAction = ShapeDrawAction.Edge;
			polyline19.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 267f),
			new Vector(803f, 267f)
			});
			stroke19.Width = 2f;
			polyline19.Stroke = stroke19;
			polyline20.DrawAction = ShapeDrawAction.Edge;
			polyline20.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 277f),
			new Vector(803f, 277f)
			});
			stroke20.Width = 2f;
			polyline20.Stroke = stroke20;
			polyline21.DrawAction = ShapeDrawAction.Edge;
			polyline21.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 287f),
			new Vector(803f, 287f)
			});
			stroke21.Width = 2f;
			polyline21.Stroke = stroke21;
			polyline22.DrawAction = ShapeDrawAction.Edge;
			polyline22.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 297f),
			new Vector(803f, 297f)
			});
			stroke22.Width = 2f;
			polyline22.Stroke = stroke22;
			polyline23.DrawAction = ShapeDrawAction.Edge;
			polyline23.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 307f),
			new Vector(803f, 307f)
			});
			stroke23.Width = 2f;
			polyline23.Stroke = stroke23;
			polyline24.DrawAction = ShapeDrawAction.Edge;
			polyline24.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 317f),
			new Vector(803f, 317f)
			});
			stroke24.Width = 2f;
			polyline24.Stroke = stroke24;
			polyline25.DrawAction = ShapeDrawAction.Edge;
			polyline25.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 327f),
			new Vector(803f, 327f)
			});
			stroke25.Width = 2f;
			polyline25.Stroke = stroke25;
			polyline26.DrawAction = ShapeDrawAction.Edge;
			polyline26.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 337f),
			new Vector(803f, 337f)
			});
			stroke26.Width = 2f;
			polyline26.Stroke = stroke26;
			polyline27.DrawAction = ShapeDrawAction.Edge;
			polyline27.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 347f),
			new Vector(803f, 347f)
			});
			stroke27.Width = 2f;
			polyline27.Stroke = stroke27;
			polyline28.DrawAction = ShapeDrawAction.Edge;
			polyline28.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 357f),
			new Vector(803f, 357f)
			});
			stroke28.Width = 2f;
			polyline28.Stroke = stroke28;
			polyline29.DrawAction = ShapeDrawAction.Edge;
			polyline29.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 367f),
			new Vector(803f, 367f)
			});
			stroke29.Width = 2f;
			polyline29.Stroke = stroke29;
			polyline30.DrawAction = ShapeDrawAction.Edge;
			polyline30.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 377f),
			new Vector(803f, 377f)
			});
			stroke30.Width = 2f;
			polyline30.Stroke = stroke30;
			polyline31.DrawAction = ShapeDrawAction.Edge;
			polyline31.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 387f),
			new Vector(803f, 387f)
			});
			stroke31.Width = 2f;
			polyline31.Stroke = stroke31;
			polyline32.DrawAction = ShapeDrawAction.Edge;
			polyline32.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 397f),
			new Vector(803f, 397f)
			});
			stroke32.Width = 2f;
			polyline32.Stroke = stroke32;
			polyline33.DrawAction = ShapeDrawAction.Edge;
			polyline33.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 407f),
			new Vector(803f, 407f)
			});
			stroke33.Width = 2f;
			polyline33.Stroke = stroke33;
			polyline34.DrawAction = ShapeDrawAction.Edge;
			polyline34.Points.AddRange(new Vector[2]
			{
			new Vector(829f, 417f),
			new Vector(803f, 417f)
			});
			stroke34.Width = 2f;
			polyline34.Stroke = stroke34;
			pointText9.Location = new Vector(790f, 252f);
			pointText9.Rotation = 90f;
			pointText9.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(466904);
			textAppearance9.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance9.Size = 11f;
			pointText9.TextAppearance = textAppearance9;
			pathGradientFill.EndColor = Color.Gainsboro;
			pathGradientFill.StartColor = Color.Silver;
			ellipse1.Fill = pathGradientFill;
			ellipse1.Location = new Vector(52f, 65f);
			ellipse1.Size = new FSize(21f, 21f);
			pathGradientFill2.EndColor = Color.Gainsboro;
			pathGradientFill2.StartColor = Color.Silver;
			ellipse2.Fill = pathGradientFill2;
			ellipse2.Location = new Vector(91f, 65f);
			ellipse2.Size = new FSize(21f, 21f);
			pathGradientFill3.EndColor = Color.Gainsboro;
			pathGradientFill3.StartColor = Color.Silver;
			ellipse3.Fill = pathGradientFill3;
			ellipse3.Location = new Vector(49.25f, 424f);
			ellipse3.Size = new FSize(21f, 21f);
			pathGradientFill4.EndColor = Color.Gainsboro;
			pathGradientFill4.StartColor = Color.Silver;
			ellipse4.Fill = pathGradientFill4;
			ellipse4.Location = new Vector(115.75f, 423.3987f);
			ellipse4.Size = new FSize(21.28559f, 21.32791f);
			pointText10.Location = new Vector(126.3928f, 410.4496f);
			pointText10.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(466976);
			textAppearance10.Size = 8f;
			pointText10.TextAppearance = textAppearance10;
			pointText11.Location = new Vector(60f, 411f);
			pointText11.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(466992);
			textAppearance11.Size = 8f;
			pointText11.TextAppearance = textAppearance11;
			rectangle3.Fill = new SolidFill(Color.LightGreen);
			rectangle3.Location = new Vector(74f, 414f);
			rectangle3.Size = new FSize(35f, 33f);
			pathGradientFill5.EndColor = Color.Gainsboro;
			pathGradientFill5.StartColor = Color.Silver;
			ellipse5.Fill = pathGradientFill5;
			ellipse5.Location = new Vector(78.5f, 429.9528f);
			ellipse5.Size = new FSize(10.764f, 10.54717f);
			polyline36.DrawAction = ShapeDrawAction.Edge;
			polyline36.Points.AddRange(new Vector[2]
			{
			new Vector(78.8105f, 435.0236f),
			new Vector(89.1605f, 435.0236f)
			});
			stroke35.Width = 2f;
			polyline36.Stroke = stroke35;
			pathGradientFill6.EndColor = Color.Gainsboro;
			pathGradientFill6.StartColor = Color.Silver;
			ellipse6.Fill = pathGradientFill6;
			ellipse6.Location = new Vector(93.611f, 429.75f);
			ellipse6.Size = new FSize(10.764f, 10.54717f);
			polyline37.DrawAction = ShapeDrawAction.Edge;
			polyline37.Points.AddRange(new Vector[2]
			{
			new Vector(93.9215f, 434.8207f),
			new Vector(104.2715f, 434.8207f)
			});
			stroke36.Width = 2f;
			polyline37.Stroke = stroke36;
			rectangle4.Fill = new SolidFill(Color.RosyBrown);
			rectangle4.Location = new Vector(76f, 332.25f);
			rectangle4.Size = new FSize(35f, 41.75f);
			rectangle5.Fill = new SolidFill(Color.RosyBrown);
			rectangle5.Location = new Vector(64f, 342.25f);
			rectangle5.Size = new FSize(11.91018f, 23.75f);
			rectangle6.CornerRadii = new Radii(10f);
			rectangle6.Location = new Vector(26f, 357.25f);
			rectangle6.Rotation = -30f;
			rectangle6.Size = new FSize(47f, 11f);
			pointText12.Location = new Vector(102.25f, 95f);
			pointText12.Rotation = 180f;
			pointText12.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(466568);
			textAppearance12.Size = 8f;
			pointText12.TextAppearance = textAppearance12;
			pointText13.Location = new Vector(61.25f, 95f);
			pointText13.Rotation = 180f;
			pointText13.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(404702);
			textAppearance13.Size = 8f;
			pointText13.TextAppearance = textAppearance13;
			rectangle7.DrawAction = ShapeDrawAction.Edge;
			rectangle7.Location = new Vector(47f, 62.25f);
			rectangle7.Size = new FSize(71f, 45f);
			stroke37.Width = 2f;
			rectangle7.Stroke = stroke37;
			pointText14.Location = new Vector(69f, 383f);
			pointText14.Rotation = 180f;
			pointText14.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(467008);
			textAppearance14.Size = 8f;
			pointText14.TextAppearance = textAppearance14;
			pointText15.Location = new Vector(68f, 326f);
			pointText15.Rotation = 180f;
			pointText15.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(467024);
			textAppearance15.Size = 8f;
			pointText15.TextAppearance = textAppearance15;
			dC1361ModulePicture1_5.Location = new Vector(158.455f, 251.0723f);
			dC1361ModulePicture1_5.OutputOn = true;
			dC1361ModulePicture1_5.Size = new FSize(138.8749f, 194.0114f);
			dC1361ModulePicture1_2.Location = new Vector(296.345f, 251.0723f);
			dC1361ModulePicture1_2.OutputOn = true;
			dC1361ModulePicture1_2.Size = new FSize(138.8749f, 194.0114f);
			dC1361ModulePicture1_0.Location = new Vector(434.235f, 251.0723f);
			dC1361ModulePicture1_0.OutputOn = true;
			dC1361ModulePicture1_0.Size = new FSize(138.8749f, 194.0114f);
			dC1361ModulePicture0_8.Location = new Vector(573.125f, 251.2386f);
			dC1361ModulePicture0_8.OutputOn = true;
			dC1361ModulePicture0_8.Size = new FSize(138.8749f, 194.0114f);
			dC1361ModulePicture1_8.Location = new Vector(115.9953f, 55.00571f);
			dC1361ModulePicture1_8.OutputOn = true;
			dC1361ModulePicture1_8.Rotation = 180f;
			dC1361ModulePicture1_8.Scaling = new Scaling(0.9849287f, 0.9898542f);
			dC1361ModulePicture2_0.Location = new Vector(253.8854f, 55.0057f);
			dC1361ModulePicture2_0.OutputOn = true;
			dC1361ModulePicture2_0.Rotation = 180f;
			dC1361ModulePicture2_0.Scaling = new Scaling(0.9849287f, 0.9898542f);
			dC1361ModulePicture2_5.Location = new Vector(391.7753f, 55.0057f);
			dC1361ModulePicture2_5.OutputOn = true;
			dC1361ModulePicture2_5.Rotation = 180f;
			dC1361ModulePicture2_5.Scaling = new Scaling(0.9849287f, 0.9898542f);
			dC1361ModulePicture3_3.Location = new Vector(532.6655f, 55.00571f);
			dC1361ModulePicture3_3.OutputOn = true;
			dC1361ModulePicture3_3.Rotation = 180f;
			dC1361ModulePicture3_3.Scaling = new Scaling(0.9849287f, 0.9898542f);
			base.Elements.AddRange(new Prodige.Drawing.Element[72]
			{
			rectangle1,
			rectangle6,
			rectangle5,
			dC1361ModulePicture1_5,
			dC1361ModulePicture1_2,
			dC1361ModulePicture1_0,
			dC1361ModulePicture0_8,
			dC1361ModulePicture1_8,
			dC1361ModulePicture2_0,
			dC1361ModulePicture2_5,
			dC1361ModulePicture3_3,
			pointText1,
			pointText2,
			pointText3,
			pointText4,
			pointText5,
			pointText6,
			pointText7,
			pointText8,
			polyline1,
			polyline2,
			polyline3,
			polyline4,
			polyline5,
			polyline6,
			polyline7,
			polyline8,
			polyline9,
			polyline10,
			polyline11,
			polyline12,
			polyline13,
			polyline14,
			polyline15,
			polyline16,
			polyline17,
			polyline18,
			polyline19,
			polyline20,
			polyline21,
			polyline22,
			polyline23,
			polyline24,
			polyline25,
			polyline26,
			polyline27,
			polyline28,
			polyline29,
			polyline30,
			polyline31,
			polyline32,
			polyline33,
			polyline34,
			rectangle2,
			pointText9,
			ellipse1,
			ellipse2,
			ellipse3,
			ellipse4,
			pointText10,
			pointText11,
			rectangle3,
			ellipse5,
			polyline36,
			ellipse6,
			polyline37,
			rectangle4,
			pointText12,
			pointText13,
			rectangle7,
			pointText14,
			pointText15
			});
			((System.ComponentModel.ISupportInitialize)dC1361ModulePicture1_5).EndInit();
			((System.ComponentModel.ISupportInitialize)dC1361ModulePicture1_2).EndInit();
			((System.ComponentModel.ISupportInitialize)dC1361ModulePicture1_0).EndInit();
			((System.ComponentModel.ISupportInitialize)dC1361ModulePicture0_8).EndInit();
			((System.ComponentModel.ISupportInitialize)dC1361ModulePicture1_8).EndInit();
			((System.ComponentModel.ISupportInitialize)dC1361ModulePicture2_0).EndInit();
			((System.ComponentModel.ISupportInitialize)dC1361ModulePicture2_5).EndInit();
			((System.ComponentModel.ISupportInitialize)dC1361ModulePicture3_3).EndInit();
			((System.ComponentModel.ISupportInitialize)this).EndInit();
		}
	}
}
