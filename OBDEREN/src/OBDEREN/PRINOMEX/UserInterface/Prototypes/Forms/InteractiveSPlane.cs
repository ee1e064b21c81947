using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// R&amp;D window (started with the one-word argument --IMAGINE) showing the s-plane: the real
    /// axis (sigma) and the imaginary axis (j omega). A left click places a pole, a right click a
    /// zero; the status line gives the point under the pointer.
    /// </summary>
    public class InteractiveSPlane : Form
    {
        private const float kUnitsPerPixel = 0.01F;
        private readonly List<PointF> _poles = new List<PointF>();
        private readonly List<PointF> _zeros = new List<PointF>();
        private readonly Label _status = new Label();

        public InteractiveSPlane()
        {
            Text = "Interactive s-plane";
            ClientSize = new Size(600, 600);
            DoubleBuffered = true;
            BackColor = Color.White;
            _status.Dock = DockStyle.Bottom;
            Controls.Add(_status);
        }

        private PointF toPlane(Point p)
        {
            return new PointF((p.X - ClientSize.Width / 2) * kUnitsPerPixel, (ClientSize.Height / 2 - p.Y) * kUnitsPerPixel);
        }

        private PointF toScreen(PointF s)
        {
            return new PointF(ClientSize.Width / 2 + s.X / kUnitsPerPixel, ClientSize.Height / 2 - s.Y / kUnitsPerPixel);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            PointF s = toPlane(e.Location);
            _status.Text = string.Format("s = {0:0.00} {1} j{2:0.00}", s.X, s.Y < 0 ? "-" : "+", Math.Abs(s.Y));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            (e.Button == MouseButtons.Right ? _zeros : _poles).Add(toPlane(e.Location));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            System.Drawing.Graphics g = e.Graphics;
            g.DrawLine(Pens.Gray, 0, ClientSize.Height / 2, ClientSize.Width, ClientSize.Height / 2);
            g.DrawLine(Pens.Gray, ClientSize.Width / 2, 0, ClientSize.Width / 2, ClientSize.Height);
            g.DrawString("sigma", Font, Brushes.Gray, ClientSize.Width - 40, ClientSize.Height / 2 + 2);
            g.DrawString("j omega", Font, Brushes.Gray, ClientSize.Width / 2 + 2, 2);
            foreach (PointF pole in _poles)
            {
                PointF p = toScreen(pole);
                g.DrawLine(Pens.Red, p.X - 5, p.Y - 5, p.X + 5, p.Y + 5);
                g.DrawLine(Pens.Red, p.X - 5, p.Y + 5, p.X + 5, p.Y - 5);
            }
            foreach (PointF zero in _zeros)
            {
                PointF p = toScreen(zero);
                g.DrawEllipse(Pens.Blue, p.X - 5, p.Y - 5, 10, 10);
            }
        }
    }
}
