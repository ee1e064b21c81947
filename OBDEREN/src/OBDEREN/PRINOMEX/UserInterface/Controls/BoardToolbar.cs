/*
 * Builds a toolbar picture from a rounded gradient panel, a text element and three tool buttons,
 * and records which tool is active. Each button's Click runs toolSelected, which maps the sender
 * to a tool, updates the depressed flags and raises OnActiveToolChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using Rectangle = Prodige.Drawing.Rectangle;

namespace OBDEREN.PRINOMEX.UserInterface.Controls;

/// <summary>
/// Toolbar picture with three buttons that pick the navigate, act-on-one or act-on-all tool.
/// </summary>
public class BoardToolbar : Picture
{
	public enum eDemoAction
	{
		SetOperation,
		OnOff
	}

	public enum eActiveTool
	{
		Navigator,
		ActOne,
		ActAll
	}

	/// <summary>
	/// Starts as Navigator, the enum's zero value, while every button starts undepressed until the
	/// first click.
	/// </summary>
	private eActiveTool _activeTool;

	private Rectangle rectangle3;

	private PointText pointText1;

	private TextButton btnToolOne;

	private TextButton btnToolAll;

	private TextButton btnToolNav;

	public eActiveTool ActiveTool
	{
		get
		{
			return _activeTool;
		}
		set
		{
			// Setting this does not update the buttons' depressed state or raise
			// OnActiveToolChanged.
			_activeTool = value;
		}
	}

	public event EventHandler OnActiveToolChanged;

	public BoardToolbar()
	{
		InitializeComponent();
	}

	/// <summary>
	/// A sender matching none of the three buttons keeps the current tool, but still resets the
	/// flags and raises the event.
	/// </summary>
	private void toolSelected(object sender, InputEventArgs e)
	{
		if (sender == btnToolAll)
		{
			_activeTool = eActiveTool.ActAll;
		}
		else if (sender == btnToolNav)
		{
			_activeTool = eActiveTool.Navigator;
		}
		else if (sender == btnToolOne)
		{
			_activeTool = eActiveTool.ActOne;
		}
		// Exactly one button shows as depressed, matching the active tool.
		btnToolAll.Depressed = _activeTool == eActiveTool.ActAll;
		btnToolOne.Depressed = _activeTool == eActiveTool.ActOne;
		btnToolNav.Depressed = _activeTool == eActiveTool.Navigator;
		// Raised on every button click, even when the tool was already active.
		if (this.OnActiveToolChanged != null)
		{
			this.OnActiveToolChanged(this, new EventArgs());
		}
	}

	/// <summary>
	/// All three buttons share the single toolSelected handler, which tells them apart by sender.
	/// </summary>
	private void InitializeComponent()
	{
		PathGradientFill pathGradientFill = new PathGradientFill(GradientType.Radial);
		Stroke stroke = new Stroke(Color.Gray);
		TextAppearance textAppearance = new TextAppearance();
		rectangle3 = new Rectangle();
		pointText1 = new PointText();
		btnToolOne = new TextButton();
		btnToolAll = new TextButton();
		btnToolNav = new TextButton();
		((ISupportInitialize)btnToolOne).BeginInit();
		((ISupportInitialize)btnToolAll).BeginInit();
		((ISupportInitialize)btnToolNav).BeginInit();
		((ISupportInitialize)this).BeginInit();
		rectangle3.CornerRadii = new Radii(10f);
		pathGradientFill.EndColor = Color.FromArgb(180, 240, 240, 240);
		pathGradientFill.EndOpacity = 0.7058824f;
		pathGradientFill.FocusScaling = new Scaling(0.92f, 0.92f);
		pathGradientFill.StartColor = Color.Black;
		rectangle3.Fill = pathGradientFill;
		rectangle3.Location = new Vector(90f, -100f);
		rectangle3.Size = new FSize(360f, 80f);
		stroke.Width = 4f;
		rectangle3.Stroke = stroke;
		pointText1.Location = new Vector(120f, -60f);
		pointText1.Text = "";
		textAppearance.FontStyle = FontStyle.Bold;
		textAppearance.HorizontalAlignment = StringAlignment.Center;
		pointText1.TextAppearance = textAppearance;
		btnToolOne.Depressed = false;
		btnToolOne.LabelText = "";
		btnToolOne.Location = new Vector(354f, -88f);
		btnToolOne.Size = new FSize(75f, 54f);
		btnToolOne.Click += toolSelected;
		btnToolAll.Depressed = false;
		btnToolAll.LabelText = "";
		btnToolAll.Location = new Vector(257f, -90f);
		btnToolAll.Size = new FSize(75f, 54f);
		btnToolAll.Click += toolSelected;
		btnToolNav.Depressed = false;
		btnToolNav.LabelText = "";
		btnToolNav.Location = new Vector(160f, -90f);
		btnToolNav.Size = new FSize(75f, 54f);
		btnToolNav.Click += toolSelected;
		Elements.AddRange(new Element[] { rectangle3, pointText1, btnToolOne, btnToolAll, btnToolNav });
		((ISupportInitialize)btnToolOne).EndInit();
		((ISupportInitialize)btnToolAll).EndInit();
		((ISupportInitialize)btnToolNav).EndInit();
		((ISupportInitialize)this).EndInit();
	}
}
