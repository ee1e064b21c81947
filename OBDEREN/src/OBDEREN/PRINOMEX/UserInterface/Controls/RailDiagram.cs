/*
 * Draws a schematic of chips, optionally grouped into packages, in which each rail's channels are
 * joined by vertical switch lines and each channel's phase angle appears as a spoke on one shared
 * circle. ShowTemplate or ShowGeneriTemplate stores the template and the summary flag, then
 * updateDrawing rebuilds the whole picture. It clears Elements and chipRects, lets drawPackages
 * and drawChips lay out rectangles, then reads chipRects by chip number to place every rail line,
 * label and phase spoke, and finally wraps all elements in an outlined background. chipTop,
 * packageTop and packageHeight use the same 100-unit chip height and 10-unit gaps, so chips land
 * inside their packages. ChipChannel holds a chip number, channel number and phase angle, and its
 * comparer treats two channels as equal on chip and channel number alone.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using Linear.Common.Interfaces;
using Rectangle = Prodige.Drawing.Rectangle;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class RailDiagram : Picture
	{
		/// <summary>
		/// Colour shared by all four rail dash strokes; the constructor sets it to black.
		/// </summary>
		private Color RAIL_STROKES_COLOR;

		// Support for offscreen drawing
		private Bitmap _bmpOffscreen;

		private AddItemChoice.DesignTemplate _template;
		private AddItemChoice.GeneriDesignTemplate _generiTemplate;
		/// <summary>
		/// When true, drawChips and updateDrawing add the switching frequency, address, nominal
		/// voltage, current limit and rail address labels.
		/// </summary>
		private bool _showFinishSummary;

		/// <summary>
		/// Outline of each chip in ChipConfigs order, filled by drawChips, so a ChipChannel's
		/// ChipNum indexes it directly; updateDrawing clears it before every rebuild.
		/// </summary>
		private List<Rectangle> chipRects = new List<Rectangle>();

		// Constructor
		public RailDiagram()
		{
			RAIL_STROKES_COLOR = Color.Black;
			// This call is required by the Prodige code.
			InitializeComponent();

			_bmpOffscreen = new Bitmap(500, 500);
			System.Drawing.Graphics offscreenGraphics = System.Drawing.Graphics.FromImage(_bmpOffscreen);
		}

		public void AddChip()
		{
			updateDrawing();
		}

		/// <summary>
		/// Sets both template fields, so later redraws through AddChip keep using this template
		/// until another Show call replaces it.
		/// </summary>
		public void ShowTemplate(AddItemChoice.DesignTemplate template, bool showFinishSummary)
		{
			_template = template;
			_generiTemplate = template;
			_showFinishSummary = showFinishSummary;
			updateDrawing();
		}

		public void ShowGeneriTemplate(AddItemChoice.GeneriDesignTemplate template, bool showFinishSummary)
		{
			_generiTemplate = template;
			_showFinishSummary = showFinishSummary;
			updateDrawing();
		}

		// Add Controls to the Diagram, so we can display something without having to generate data packet commands
		private void updateDrawing()
		{
			// Reads only _generiTemplate, which ShowTemplate and ShowGeneriTemplate both set, so one
			// of them must have run before AddChip.
			List<ChipConfig> chipConfigs = _generiTemplate.ChipConfigs;
			List<RailConfig> railConfigs = _generiTemplate.RailConfigs;
			int nNumRails = _generiTemplate.NumRails;

			// Clearing both lists makes each call a full rebuild; otherwise new chip outlines
			// would be appended after the old ones and chip-number indexes would hit the previous
			// drawing's rectangles.
			Elements.Clear();
			chipRects.Clear();
			drawPackages();
			// drawChips must run before the rail loop, which reads chipRects by chip number.
			drawChips();

			// reconstruct each rail in terms of its chips and channels
			List<RailMembership> railMemberships = new List<RailMembership>();
			foreach(RailConfig rCfg in railConfigs)
			{
				RailMembership rMbr = rCfg.RailMembership;
				railMemberships.Add(rMbr);
			}

			const int border_width = 40;
			// Both values feed r_x below: with packages, neighbouring rails are 2 × 45 = 90 units
			// apart, without packages 5 × 35 = 175.
			int multiChanSwitchGap = hasPackages() ? 45 : 35;
			int railSwitchSpacing = hasPackages() ? 2 : 5;

			// draw rail switches
			int e = 0;
			List<Stroke> railStrokes = new List<Stroke>();
			// The four strokes differ only in dash pattern, so rails are told apart by line style.
			railStrokes.Add(new Stroke(RAIL_STROKES_COLOR, 2) { DashStyle = DashStyle.Solid });
			railStrokes.Add(new Stroke(RAIL_STROKES_COLOR, 2) { DashStyle = DashStyle.Dash });
			railStrokes.Add(new Stroke(RAIL_STROKES_COLOR, 2) { DashStyle = DashStyle.DashDot });
			railStrokes.Add(new Stroke(RAIL_STROKES_COLOR, 2) { DashStyle = DashStyle.DashDotDot });

			// Draw Phase Circle below the last chip
			const int chanMarkerRadius = 60;
			// Needs at least one chip, since it takes the last chip's bottom-right corner; the
			// circle's 120 × 120 bounds start at phaseCenter, and phase.Center serves as the
			// origin of every spoke.
			Vector lastChipCorner = chipRects[chipRects.Count - 1].RightBottom;
			Vector phaseCenter = new Vector(lastChipCorner.X + 50, hasPackages() ? lastChipCorner.Y + 10 : lastChipCorner.Y);
			FRectangle phaseBounds = new FRectangle(phaseCenter.X, phaseCenter.Y, 2 * chanMarkerRadius, 2 * chanMarkerRadius);
			Ellipse phase = new Ellipse(phaseBounds);
			phase.Style = StyleNames.EW_Rectangle;
			Vector phaseOriginE = phase.Center;
			Elements.Add(phase);

			// Any of these three manufacturer types changes the channel connection text below and
			// adds a note above the first chip.
			bool isOBDEREN3888 =
				_generiTemplate.AppliesToMfrType(eMfrType.Obderen3888) ||
				_generiTemplate.AppliesToMfrType(eMfrType.Obderen3888_1) ||
				_generiTemplate.AppliesToMfrType(eMfrType.Obderen3888_9);

			foreach(RailMembership rM in railMemberships)
			{
				int chIdx = 0;
				// Only four dash styles exist, so a fifth rail reuses them in turn; e also indexes
				// railConfigs, so memberships and configs must stay in the same order.
				Stroke railStroke = railStrokes[e % railStrokes.Count];
				foreach(ChipChannel rC in rM.RailChannels)
				{
					// ChipNum must be below ChipConfigs.Count, because it indexes the chip
					// outlines.
					Rectangle ChipRect = chipRects[rC.ChipNum];
					const char degreeSign = '°';

					// Phase Degree Marker
					List<Vector> chanMarkerE = new List<Vector>();
					chanMarkerE.Add(phaseOriginE);
					// Each spoke starts as a horizontal 60-unit line from the circle centre to its
					// right edge and is then rotated by the negated phase angle about the centre;
					// the label placed at E1 is rotated the same way, so it stays at the spoke
					// tip.
					Vector E1 = new Vector(phaseOriginE.X + chanMarkerRadius, phaseOriginE.Y);
					chanMarkerE.Add(E1);
					Polyline polyE = new Polyline(chanMarkerE.ToArray(), false);
					polyE.Rotate(-rC.PhaseAngle, phaseOriginE);
					polyE.Stroke = railStroke.Clone();
					Elements.Add(polyE);

					// Degree Marker Label
					PointText textE = new PointText();
					textE.Text = string.Format("{0}{1}", rC.PhaseAngle, degreeSign);
					textE.TextAppearance = new TextAppearance();
					textE.TextAppearance.HorizontalAlignment = StringAlignment.Center;
					textE.TextAppearance.VerticalAlignment = StringAlignment.Far;
					textE.TextAppearance.Size = 8;
					textE.Rotation = 90;

					// Angles strictly between 180 and 360 turn the label -90 instead of 90 and
					// anchor it on the opposite side; exactly 180 or 360 keeps the default.
					if (rC.PhaseAngle > 180 && rC.PhaseAngle < 360)
					{
						textE.TextAppearance.HorizontalAlignment = StringAlignment.Center;
						textE.TextAppearance.VerticalAlignment = StringAlignment.Near;
						textE.Rotation = -90;
					}

					textE.Location = new Vector((PointF)E1);
					textE.Rotate(-rC.PhaseAngle, phaseOriginE);
					Elements.Add(textE);
					// End Phase Circles

					float chan_yoffs_frac = (rC.ChanNum + 1) * 1f / 3f;
					float chan_yoffs_frac2 = 1 - chan_yoffs_frac;
					float chanY = ChipRect.Top * chan_yoffs_frac2 + ChipRect.Bottom * chan_yoffs_frac;
					// Each rail gets its own column, and earlier rails run farther right: with no
					// packages, Right = 100 and 3 rails, rail 0 gets 100 + 2 × 5 × 35 + 35 = 485
					// and rail 2 gets 100 + 35 = 135.
					float r_x = ChipRect.Right + (nNumRails - e - 1) * railSwitchSpacing * multiChanSwitchGap + multiChanSwitchGap;

					// Marker (rail lead-off line)
					List<Vector> chanMarker = new List<Vector>();
					chanMarker.Add(new Vector(ChipRect.Right, chanY));
					chanMarker.Add(new Vector(r_x, chanY));

					Polyline chanLine = new Polyline(chanMarker.ToArray(), false);
					chanLine.Stroke = railStroke.Clone();
					Elements.Add(chanLine);

					// Label
					PointText m_digit = new PointText();
					m_digit.Text = string.Format("Chan{0}", rC.ChanNum);
					m_digit.TextAppearance = new TextAppearance();
					m_digit.TextAppearance.HorizontalAlignment = StringAlignment.Far;
					m_digit.TextAppearance.VerticalAlignment = StringAlignment.Center;
					m_digit.TextAppearance.Size = 8;
					m_digit.Location = new Vector(ChipRect.Right, chanY);
					Elements.Add(m_digit);

					// Fill channel connection message here for obderen3888 it's the pin and for others it's the phase angle
					string channelConnectionMessage = isOBDEREN3888 ? "PHMODE/ALLCALL Pin" : string.Format("{0}{1}", rC.PhaseAngle, degreeSign);
					m_digit = new PointText();
					m_digit.Text = channelConnectionMessage;
					m_digit.TextAppearance = new TextAppearance();
					m_digit.TextAppearance.HorizontalAlignment = StringAlignment.Near;
					m_digit.TextAppearance.VerticalAlignment = StringAlignment.Far;
					m_digit.TextAppearance.Size = 8;
					m_digit.Location = new Vector(ChipRect.Right, chanY);
					Elements.Add(m_digit);
					// From the second channel on, a vertical segment at r_x joins the previous
					// channel's height to this one, recomputing the previous y with the same
					// thirds formula, so a rail links its channels in list order.
					if (chIdx > 0)
					{
						ChipChannel PreRC = rM.RailChannels[chIdx - 1];
						Rectangle PreR_Rect = chipRects[PreRC.ChipNum];
						float PreR_yoffs_frac = (PreRC.ChanNum + 1) * 1f / 3f;
						float PreR_yoffs_frac2 = 1 - PreR_yoffs_frac;
						float PreR_y = PreR_Rect.Top * PreR_yoffs_frac2 + PreR_Rect.Bottom * PreR_yoffs_frac;

						// Rail Switches

						// Draw lines connecting channels on the same rail.
						List<Vector> rSw = new List<Vector>();

						Vector r_bend = new Vector(r_x, PreR_y);
						rSw.Add(r_bend);

						Vector r_end = new Vector(r_x, chanY);
						rSw.Add(r_end);

						Polyline rSwitch = new Polyline(rSw.ToArray(), false);
						rSwitch.Stroke = railStroke.Clone();
						Elements.Add(rSwitch);

						// Above the rail switch label
						if (chIdx == 1)
						{
							// merge double branch
							List<Vector> ndPt = new List<Vector>();
							Vector y_bend = new Vector(r_x, (PreR_y + chanY) / 2);
							ndPt.Add(y_bend);

							Vector y_end = new Vector(r_x + multiChanSwitchGap, (PreR_y + chanY) / 2);
							ndPt.Add(y_end);
							Polyline m2 = new Polyline(ndPt.ToArray(), false);
							m2.Stroke = railStroke.Clone();
							Elements.Add(m2);

							PointText m_rail = new PointText();
							string[] railNames = new[]{"First Rail", "Second Rail", "Third Rail", "Fourth Rail", "Fifth Rail", "Sixth Rail"};

							string strRailName = string.Format("Rail {0}", railNames[e]);

							RailConfig railCfg = railConfigs[e];
							// The text shown is the rail config's Name, which replaces the
							// formatted default.
							strRailName = railCfg.Name;

							m_rail.Text = strRailName;
							m_rail.TextAppearance = new TextAppearance();
							m_rail.TextAppearance.HorizontalAlignment = StringAlignment.Near;
							m_rail.TextAppearance.VerticalAlignment = StringAlignment.Center;
							m_rail.Location = new Vector(r_x + multiChanSwitchGap, (PreR_y + chanY) / 2);
							float railDescHeight = 15;
							Vector totalRailBounds = m_rail.Location;
							Elements.Add(m_rail);

							// Summary lines stack below the name at 15 and 30 units, indented by
							// 5; the address prints as two hex digits, so 26 gives 0x1A.
							if (_showFinishSummary)
							{

								m_rail = new PointText();
								m_rail.Text = string.Format("Nom Vout = {0}V, Max Rail I = {1}A", railCfg.NominalVoltage, railCfg.RailCurrentLimit);
								m_rail.TextAppearance = new TextAppearance();
								m_rail.TextAppearance.HorizontalAlignment = StringAlignment.Near;
								m_rail.TextAppearance.VerticalAlignment = StringAlignment.Near;
								m_rail.TextAppearance.Size = 8;
								m_rail.Location = new Vector(totalRailBounds.X + 5, totalRailBounds.Y + railDescHeight);
								Elements.Add(m_rail);

								m_rail = new PointText();
								m_rail.Text = string.Format("Archive Address = 0x{0:X2}", railCfg.RailAddress);
								m_rail.TextAppearance = new TextAppearance();
								m_rail.TextAppearance.HorizontalAlignment = StringAlignment.Near;
								m_rail.TextAppearance.VerticalAlignment = StringAlignment.Near;
								m_rail.TextAppearance.Size = 8;
								m_rail.Location = new Vector(totalRailBounds.X + 5, totalRailBounds.Y + railDescHeight * 2);

								Elements.Add(m_rail);
							}
						}
					}

					chIdx++;
				}

				e++;
			}

			if (isOBDEREN3888)
			{
				PointText textE = new PointText();
				textE.Text = "Start of the phase at each channel";
				textE.TextAppearance = new TextAppearance();
				textE.TextAppearance.HorizontalAlignment = StringAlignment.Near;
				textE.TextAppearance.VerticalAlignment = StringAlignment.Far;
				textE.TextAppearance.Size = 8;
				// Anchored at the first chip's left edge at y = 0, the top of the layout when
				// there are no packages.
				textE.Location = new Vector(chipRects[0].Left, 0);
				Elements.Add(textE);
			}

			// Starts from a 1 × 1 box at the control's own location, so the union always includes
			// that point, then grows to cover every element added so far.
			FRectangle fullBounds = new FRectangle(Bounds.Location, new FSize(1, 1));
			foreach (Element el in Elements)
			{
				fullBounds = FRectangle.Union(fullBounds, new FRectangle((RectangleF)el.Bounds));
			}

			// Together with the next step, the margins become 80 units on the left, 110 on the
			// right and 20 at top and bottom: Inflate adds 40 on each side, then X moves 40
			// further left while the width grows by 110.
			fullBounds.Inflate(border_width, 20);

			// Now make it wider on the left
			fullBounds = new FRectangle(fullBounds.X - border_width, fullBounds.Y, fullBounds.Width + 110, fullBounds.Height);

			// Now enclose everything in a backing rect; we'll have to draw something
			Rectangle bgRect = new Rectangle(fullBounds);
			// The background is added after the bounds were measured, so it does not enlarge
			// itself, and it is drawn with ShapeDrawAction.Edge.
			bgRect.CornerRadii = new Radii(5, 5);
			bgRect.DrawAction = ShapeDrawAction.Edge;
			Elements.Add(bgRect);
		}

		private bool hasPackages()
		{
			// Needs both a positive package count and a per-package chip list; otherwise chips are
			// laid out in one plain column at x = 0.
			return _generiTemplate.NumPackages > 0 && _generiTemplate.NumChipsPerPackage != null;
		}


		/// <summary>
		/// Height fits the chips, the gaps between them and a 10-unit margin at top and bottom: two
		/// chips give 100 × 2 + 10 × 1 + 20 = 230.
		/// </summary>
		private int packageHeight(int iPackageNumber)
		{
			int chipsInPackage = _generiTemplate.NumChipsPerPackage[iPackageNumber];
			const int chipHeight = 100;
			const int chipGap = 10;
			const int edge = 10;
			return chipHeight * chipsInPackage + chipGap * (chipsInPackage - 1) + 2 * edge;
		}

		private int packageTop(int iPackageNumber)
		{
			const int packageGap = 10;
			// Multiplies package i's own height by i: with two chips in every package, package 1
			// starts at (230 + 10) × 1 = 240, which matches chipTop when every package holds the
			// same chip count.
			return (packageHeight(iPackageNumber) + packageGap)*iPackageNumber;
		}

		private void drawPackages()
		{
			if (hasPackages())
			{
				const int packageWidth = 140;
				for (int i = 0; i < _generiTemplate.NumPackages; i++)
				{
					Rectangle packageRect = new Rectangle(0, packageTop(i), packageWidth, packageHeight(i));

					packageRect.CornerRadii = new Radii(4, 4);

					packageRect.Stroke = new Stroke(Color.Black, 2)
						                     {
							                     DashStyle = DashStyle.Dash
						                     };
					Elements.Add(packageRect);
				}
			}
		}

		private int packageNumberForChip(int iChipNumber)
		{
			// Walks the running total of chips per package and returns the first package whose
			// total exceeds the chip number; counts [2, 2] put chip 3 in package 1, while a chip
			// beyond all packages, or any chip when there are no packages, yields 0.
			int iPackageNumber = 0;
			if (hasPackages())
			{
				int iChipMax = 0;
				for (int i = 0; i < _generiTemplate.NumPackages; i++)
				{
					iChipMax += _generiTemplate.NumChipsPerPackage[i];
					if (iChipNumber < iChipMax)
					{
						iPackageNumber = i;
						break;
					}
				}
			}
			return iPackageNumber;
		}

		private int chipTop(int iChipNumber)
		{
			const int chipHeight = 100;
			const int chipVerticalGap = 10;
			const int chipPackageTopOffset = 10;
			const int chipHorizontalIndent = 10;
			// Chips stack every 110 units, and inside packages each earlier package adds 20 more
			// plus a fixed 10: with two chips per package, chip 2 starts at 220 + 20 + 10 = 250,
			// 10 below package 1's top at 240.
			int top = (chipHeight + chipVerticalGap) * iChipNumber;
			if (hasPackages())
			{
				top += packageNumberForChip(iChipNumber)*2*chipHorizontalIndent + chipPackageTopOffset;
			}
			return top;
		}

		private void drawChips()
		{
			for (int i = 0; i < _generiTemplate.ChipConfigs.Count; i++)
			{
				ChipConfig chipCfg = _generiTemplate.ChipConfigs[i];

				Picture chipBackground = new Picture();

				// Main rect
				Rectangle chipOutline = new Rectangle((hasPackages() ? 10 : 0), chipTop(i), 100, 100);
				// Added in loop order, so chipRects[i] is chip i for the rail code.
				chipRects.Add(chipOutline);
				chipBackground.Elements.Add(chipOutline);
				chipOutline.CornerRadii = new Radii(4, 4);
				chipOutline.Style = StyleNames.EW_Rectangle;

				PointText chipNum = new PointText();
				chipNum.Text = string.Format("FENVANIX_{0}", i);
				chipNum.Location = chipOutline.Center;
				chipBackground.Elements.Add(chipNum);

				Elements.Add(chipBackground);

				if (_showFinishSummary)
				{
					// Fswitch
					chipNum = new PointText();
					// A switching frequency of 0 is shown as Bypass instead of 0kHz.
					string chipFswitch = (chipCfg.Fswitch != 0) ? string.Format("{0}kHz Switching Freq", chipCfg.Fswitch) : "Bypass";
					chipNum.Text = string.Format("({0})", chipFswitch);
					chipNum.TextAppearance = new TextAppearance();
					chipNum.TextAppearance.HorizontalAlignment = StringAlignment.Near;
					chipNum.TextAppearance.VerticalAlignment = StringAlignment.Far;
					chipNum.TextAppearance.Size = 8;
					chipNum.Location = Vector.Add(chipOutline.LeftBottom, new Vector(5, -5));
					Elements.Add(chipNum);

					// Addr
					chipNum = new PointText();
					// Prints the address as two uppercase hex digits, right-aligned to a point
					// left of the chip's top-left corner: 15 units out with packages, 5 without.
					chipNum.Text = string.Format("0x{0:X02}", chipCfg.Address);
					chipNum.TextAppearance = new TextAppearance();
					chipNum.TextAppearance.HorizontalAlignment = StringAlignment.Far;
					chipNum.TextAppearance.VerticalAlignment = StringAlignment.Far;
					chipNum.TextAppearance.Size = 8;
					chipNum.Location = Vector.Add(chipOutline.LeftTop, new Vector((hasPackages()?-15:-5), 15));
					Elements.Add(chipNum);
					Elements.Add(chipBackground);
				}
			}
		}

		/// <summary>
		/// Sets antialiased rendering and the theme between BeginInit and EndInit, so the settings
		/// are applied as one batch.
		/// </summary>
		private void InitializeComponent()
		{
			RenderAppearance renderAppearance1 = new RenderAppearance();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// renderAppearance1
			// 
			renderAppearance1.CompositingQuality = CompositingQuality.AssumeLinear;
			renderAppearance1.PixelOffsetMode = PixelOffsetMode.Half;
			renderAppearance1.SmoothingMode = SmoothingMode.AntiAlias;
			this.RenderAppearance = renderAppearance1;
			this.ThemeReferences.AddRange(new ThemeReference[] { LTTheme.Reference });
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		/// <summary>
		/// Holds one rail's channels in connection order; the list passed in is stored as the same
		/// reference, so changes made through either reference show in both.
		/// </summary>
		public class RailMembership
		{
			private List<ChipChannel> _railChannels;

			public RailMembership(List<ChipChannel> railChannels)
			{
				_railChannels = railChannels;
			}

			public List<ChipChannel> RailChannels
			{
				get { return _railChannels;	}
			}
		}
	}

	public partial class ChipChannel
	{
		private int _chipNum;
		private float _phaseAngle;
		private int _chanNum;
		private int? _pwmNum;
		/// <summary>
		/// One shared comparer instance, exposed through ChipNumChanNumComparer.
		/// </summary>
		private static readonly IEqualityComparer<ChipChannel> chipNumChanNumComparer = new ChipNumChanNumEqualityComparer();

		public static IEqualityComparer<ChipChannel> ChipNumChanNumComparer
		{
			get { return chipNumChanNumComparer; }
		}

		private sealed class ChipNumChanNumEqualityComparer : IEqualityComparer<ChipChannel>
		{
			public bool Equals(ChipChannel x, ChipChannel y)
			{
				if (ReferenceEquals(x, y)) return true;
				if (ReferenceEquals(x, null)) return false;
				if (ReferenceEquals(y, null)) return false;
				// Instances of different runtime types never compare equal, even with matching
				// numbers.
				if (x.GetType() != y.GetType()) return false;
				// Phase angle and PWM number are ignored, so changing PhaseAngle alters neither
				// equality nor hash.
				return x._chipNum == y._chipNum && x._chanNum == y._chanNum;
			}

			public int GetHashCode(ChipChannel obj)
			{
				unchecked
				{
					// Multiplying by 397 spreads chip numbers before the XOR with the channel
					// number: chip 1, channel 2 gives 397 ^ 2 = 399; unchecked lets the product
					// wrap on overflow even in a checked build.
					return (obj._chipNum*397) ^ obj._chanNum;
				}
			}
		}

		/// <summary>
		/// Private, so instances come only from the Create overloads.
		/// </summary>
		private ChipChannel(int chipNum, int chanNum, float phaseAngle, int? pwmNum)
		{
			_chipNum = chipNum;
			_phaseAngle = phaseAngle;
			_chanNum = chanNum;
			_pwmNum = pwmNum;
		}

		/// <summary>
		/// Narrows the double angle to float; this overload records a PWM number, while the other
		/// leaves it null.
		/// </summary>
		public static ChipChannel Create(int chipNum, int chanNum, double phaseAngle, int pwmNum)
		{
			return new ChipChannel(chipNum, chanNum, (float) phaseAngle, pwmNum);
		}

		public static ChipChannel Create(int chipNum, int chanNum, double phaseAngle)
		{
			return new ChipChannel(chipNum, chanNum, (float)phaseAngle, null);
		}

		public int ChipNum
		{
			get { return _chipNum; }
		}
		public int ChanNum
		{
			get { return _chanNum; }
		}
		/// <summary>
		/// The only settable member; chip and channel numbers stay fixed after creation.
		/// </summary>
		public float PhaseAngle
		{
			get { return _phaseAngle; }
			set { _phaseAngle = value; }
		}
	}
}
