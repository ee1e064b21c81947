using System.Drawing;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Drawn value field with a caption: the caption (LabelText) sits above a rounded box showing
	/// ValueText. The box edge is highlighted while the spinner has the focus or is being dragged.
	/// </summary>
	public class NumericSpinner : Picture
	{
		private readonly Prodige.Drawing.Rectangle valueBox;
		private readonly PointText label;
		private bool _dragging;
		private bool _focused;

		public NumericSpinner()
		{
			valueBox = new Prodige.Drawing.Rectangle(new FRectangle(0f, 14f, 50f, 20f));
			valueBox.CornerRadii = new Radii(4f);
			valueBox.Fill = new SolidFill(Color.White);
			valueBox.Stroke = new Stroke(Color.Gray);
			valueBox.TextAppearance = new TextAppearance(Color.Black);
			label = new PointText();
			label.Location = new Vector(0f, 0f);
			label.TextAppearance = new TextAppearance(Color.Black);
			Elements.AddRange(new Element[] { valueBox, label });
		}

		public string LabelText
		{
			get
			{
				return label.Text;
			}
			set
			{
				label.Text = value;
			}
		}

		public string ValueText
		{
			get
			{
				return valueBox.Text;
			}
			set
			{
				valueBox.Text = value;
			}
		}

		public bool Dragging
		{
			get
			{
				return _dragging;
			}
			set
			{
				_dragging = value;
				updateEdge();
			}
		}

		public bool Focused
		{
			get
			{
				return _focused;
			}
			set
			{
				_focused = value;
				updateEdge();
			}
		}

		private void updateEdge()
		{
			valueBox.Stroke = new Stroke(_dragging || _focused ? Color.DodgerBlue : Color.Gray, _dragging || _focused ? 2f : 1f);
		}
	}
}
