/*
 * Styles a picture-based button from its state: mouse enter, leave, down and up set the state and
 * call UpdateStyles. UpdateStyles applies the style name chosen for that state to the element
 * named Body and, when the state changed, runs the matching overridable hook. Text is read from
 * and written to that same Body element when it is a shape.
 */
using System.ComponentModel;
using Prodige.Drawing;
using Prodige.Drawing.Design;

namespace OBDEREN.PRINOMEX.UserInterface.Controls;

public class Button : Picture
{
	protected string normalStyle;

	protected string overStyle;

	protected string downStyle;

	private ButtonState state;

	private string _oldStyle;

	/// <summary>
	/// Starts at Normal, so the first update in the Normal state does not repeat the hook the
	/// constructor already ran; _oldStyle starts null, so the first update always applies a style,
	/// even an empty one.
	/// </summary>
	private ButtonState _oldState = ButtonState.Normal;

	public virtual Element bodyElement => base.Elements["Body"];

	[Description("The Style to be combined with the body of this button when in the Normal state.")]
	[DefaultValue("")]
	[Category("Body")]
	[TypeConverter(typeof(StyleReferenceConverter))]
	public string BodyNormalStyle
	{
		get
		{
			return normalStyle;
		}
		set
		{
			normalStyle = value;
			UpdateStyles();
		}
	}

	[Description("The Style to be combined with the body of this button when in the MouseOver state.")]
	[Category("Body")]
	[DefaultValue("")]
	[TypeConverter(typeof(StyleReferenceConverter))]
	public string BodyMouseOverStyle
	{
		get
		{
			return overStyle;
		}
		set
		{
			overStyle = value;
			UpdateStyles();
		}
	}

	[Description("The Style to be combined with the body of this button when in the MouseDown state.")]
	[Category("Body")]
	[DefaultValue("")]
	[TypeConverter(typeof(StyleReferenceConverter))]
	public string BodyMouseDownStyle
	{
		get
		{
			return downStyle;
		}
		set
		{
			downStyle = value;
			UpdateStyles();
		}
	}

	[DefaultValue("")]
	[Description("The text displayed by this button.")]
	[Category("Text")]
	public string Text
	{
		get
		{
			// Without a Body shape, reading gives an empty string and writing is ignored.
			if (base.Elements["Body"] is Shape shape)
			{
				return shape.Text;
			}
			return "";
		}
		set
		{
			if (base.Elements["Body"] is Shape shape)
			{
				shape.Text = value;
			}
		}
	}

	[Browsable(false)]
	public ButtonState State => state;

	public Button()
	{
		normalStyle = "";
		overStyle = "";
		downStyle = "";
		state = ButtonState.Normal;
		// The Normal hook runs here, from the base constructor, so a derived override runs before
		// the derived constructor body has set its fields.
		handleButtonStateChange(ButtonState.Normal);
	}

	public override void OnMouseEnter(InputEventArgs args)
	{
		state = ButtonState.MouseOver;
		UpdateStyles();
		base.OnMouseEnter(args);
	}

	public override void OnMouseLeave(InputEventArgs args)
	{
		state = ButtonState.Normal;
		UpdateStyles();
		base.OnMouseLeave(args);
	}

	public override void OnMouseDown(ElementMouseEventArgs args)
	{
		state = ButtonState.MouseDown;
		UpdateStyles();
		base.OnMouseDown(args);
	}

	public override void OnMouseUp(ElementMouseEventArgs args)
	{
		// Releasing the button leaves the pointer over it, so the state returns to MouseOver
		// rather than Normal.
		state = ButtonState.MouseOver;
		UpdateStyles();
		base.OnMouseUp(args);
	}

	protected void handleButtonStateChange(ButtonState newState)
	{
		// The hook is picked from the current state field; callers pass that same value.
		switch (state)
		{
		case ButtonState.Normal:
			OnButtonNormal();
			break;
		case ButtonState.MouseOver:
			OnButtonOver();
			break;
		case ButtonState.MouseDown:
			OnButtonDown();
			break;
		}
	}

	protected virtual void OnButtonDown()
	{
	}

	protected virtual void OnButtonNormal()
	{
	}

	protected virtual void OnButtonOver()
	{
	}

	protected virtual void UpdateStyles()
	{
		Element element = bodyElement;
		string text = null;
		switch (state)
		{
		case ButtonState.Normal:
			text = normalStyle;
			break;
		case ButtonState.MouseOver:
			text = overStyle;
			break;
		case ButtonState.MouseDown:
			text = downStyle;
			break;
		}
		// The style changes only when the chosen style string differs; the state hook runs
		// whenever the state differs, even if two states share one style.
		if (text != _oldStyle)
		{
			// With no Body element the style is not applied but is still recorded, so a Body added
			// later stays unstyled until the chosen style name changes.
			if (element != null)
			{
				element.Style = text;
			}
			_oldStyle = text;
		}
		if (state != _oldState)
		{
			_oldState = state;
			handleButtonStateChange(state);
		}
	}

	private void InitializeComponent()
	{
	}
}
