/*
 * Animates a cursor spotlight on two static overlay forms, which must be assigned before any
 * member runs. HighlightCursor dims the main form except for a shrinking circle around the cursor,
 * while the extra overlay shows black crosshair lines only inside a ring at the same centre;
 * EndAnnotation hides both.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading;

namespace Linear.Common.GUILib
{
	public class ScreenAnnotation
	{
		static Form _mainForm;
		static Form _extraOverlay;

        /// <summary>
        /// Showing then hiding each form creates its window handle without leaving it visible.
        /// </summary>
        public ScreenAnnotation()
        {
            _mainForm.Show();
            _mainForm.Hide();
            _extraOverlay.Show();
            _extraOverlay.Hide();
        }

		public static void HighlightCursor()
		{            
			_mainForm.Opacity = 0.0;
			_mainForm.Show();
			_extraOverlay.Opacity = 0.0;
            _extraOverlay.BringToFront();
            _extraOverlay.Show();

			Point p = _mainForm.PointToClient(Cursor.Position);
			Graphics g = _mainForm.CreateGraphics();
			g.Clear(_mainForm.BackColor);
			g.Dispose();

			// For width 1000 the radius shrinks by 3% per step from 1000 until below 200, about 53
			// steps, while opacity climbs 0.005 per step.
			double minRad = _mainForm.Width / 5.0;
			double radius = _mainForm.Width;
            _mainForm.Opacity = 0.3;
            _extraOverlay.TransparencyKey = Color.White;
            while (radius > minRad)
			{
				GraphicsPath gp = new GraphicsPath();
				Point topLeft = new Point((int)(p.X - radius/2), (int)(p.Y - radius/2));
				gp.AddEllipse(topLeft.X, topLeft.Y, (int)radius, (int)radius);
				Region r = new Region(_mainForm.ClientRectangle);
				r.Exclude(gp);
				_mainForm.Region = r;
				_mainForm.Update();
                // Pumps messages so the forms repaint inside this blocking loop.
                Application.DoEvents();
                Thread.Sleep(5);

                r = new Region();
                r.MakeEmpty();
                r.Union(gp);
                GraphicsPath gp3 = new GraphicsPath();
                gp3.AddEllipse((int)(p.X - radius/8), (int)(p.Y - radius/8), (int)(radius/4), (int)(radius/4));
                // Removing the inner circle leaves a ring; white is the transparency key, so only
                // the black lines inside it show.
                r.Exclude(gp3);
                _extraOverlay.Region = r;
                
                Graphics g2 = _extraOverlay.CreateGraphics();
                g2.Clear(Color.White);
                Pen p2 = new Pen(Color.Black, 5);
                float halfPRadius = (float)radius;
                g2.DrawLine(p2, (int)(p.X - halfPRadius), p.Y, (int)(p.X + halfPRadius), p.Y);
                g2.DrawLine(p2, p.X, (int)(p.Y - halfPRadius), p.X, (int)(p.Y + halfPRadius));
                g2.Dispose();
                p2.Dispose();
                
                radius = radius * 0.97;
                _extraOverlay.Opacity = 0.5;

                if (_mainForm.Opacity < 0.6)
                {
                    _mainForm.Opacity += 0.005;
                }
            }
            // Finishes the fade to 0.6 opacity in larger steps.
            while (_mainForm.Opacity < 0.6)
            {
                Application.DoEvents();
                Thread.Sleep(5);
                _mainForm.Opacity += 0.04;
            }
		}

		public static void EndAnnotation()
		{
			_mainForm.Hide();
            _extraOverlay.Hide();
		}
	}
}
