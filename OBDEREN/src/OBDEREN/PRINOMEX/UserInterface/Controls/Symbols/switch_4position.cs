/*
 * Draws a four-position switch symbol: four selectable node ellipses, a common node, and a
 * polyline from the common node to the selected node. Setting NodeSelected wraps out-of-range
 * values, raises SwitchPosChanged when the value differs, and then redraws by restyling the nodes
 * and rebuilding the line. The constructor creates the polyline before InitializeComponent builds
 * the ellipses and styles.
 */
using lJ0JeNlhA6HyY5T4sa;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols
{
	public class switch_4position : Picture
	{
		/// <summary>
		/// Index into _nodes, 0 to 3. The constructor does not call updateDisplay, so no line is
		/// drawn until NodeSelected is first set.
		/// </summary>
		private int _nodeSelected;

		private Polyline _polyLineClosedSwitch;

		private bool _isInteractive = true;

		/// <summary>
		/// Built lazily in node0..node3 order, so an index equals its node number.
		/// </summary>
		private Ellipse[] _nodes;

		private EventHandler bbe;

		private Ellipse node3;

		private Ellipse node2;

		private Ellipse nodeCommon;

		private Ellipse node1;

		private Ellipse node0;

		public bool IsInteractive
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _isInteractive;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_isInteractive = value;
			}
		}

		public int NodeSelected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _nodeSelected;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (_nodeSelected != value)
				{
					int wrappedNode = value;
					// Wraps by one step only: 4 or 7 become 0, and -1 or -5 become 3.
					if (value > 3)
					{
						wrappedNode = 0;
					}
					else if (value < 0)
					{
						wrappedNode = 3;
					}
					_nodeSelected = wrappedNode;
					if (this.bbe != null)
					{
						this.bbe(this, new EventArgs());
					}
				}
				// Runs even when the value is unchanged, so setting the same value redraws.
				updateDisplay();
			}
		}

		public event EventHandler SwitchPosChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Retries CompareExchange until no other thread has replaced the delegate in
				// between. The remove accessor works the same way.
				EventHandler current = this.bbe;
				EventHandler original;
				do
				{
					original = current;
					EventHandler updated = (EventHandler)Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange(ref this.bbe, updated, original);
				}
				while (current != original);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler current = this.bbe;
				EventHandler original;
				do
				{
					original = current;
					EventHandler updated = (EventHandler)Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange(ref this.bbe, updated, original);
				}
				while (current != original);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public switch_4position()
		{
			zfR33ABPehaUECTATZ.Ex2MgV2OuE9oMg3nqf.lQVmSXbzOS2Yf();
			_polyLineClosedSwitch = new Polyline();
			InitializeComponent();
			// Added after the five ellipses, so it comes last in Elements.
			base.Elements.Add(_polyLineClosedSwitch);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnClick(InputEventArgs args)
		{
			base.OnClick(args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateDisplay()
		{
			if (_nodes == null)
			{
				_nodes = new Ellipse[4]
				{
					node0,
					node1,
					node2,
					node3
				};
			}
			// The selected node gets the style defined in InitializeComponent with a black solid
			// fill. The other nodes get the 521212 style.
			node0.Style = ((_nodeSelected == 0) ? kQIDpGJZohJ3hwkQOM.eHKWi70hB(521232) : kQIDpGJZohJ3hwkQOM.eHKWi70hB(521212));
			node1.Style = ((_nodeSelected == 1) ? kQIDpGJZohJ3hwkQOM.eHKWi70hB(521232) : kQIDpGJZohJ3hwkQOM.eHKWi70hB(521212));
			node2.Style = ((_nodeSelected == 2) ? kQIDpGJZohJ3hwkQOM.eHKWi70hB(521232) : kQIDpGJZohJ3hwkQOM.eHKWi70hB(521212));
			node3.Style = ((_nodeSelected == 3) ? kQIDpGJZohJ3hwkQOM.eHKWi70hB(521232) : kQIDpGJZohJ3hwkQOM.eHKWi70hB(521212));
			_polyLineClosedSwitch.Points.Clear();
			_polyLineClosedSwitch.Points.Add(nodeCommon.Center);
			// The setter's wrapping keeps this index in range.
			_polyLineClosedSwitch.Points.Add(_nodes[_nodeSelected].Center);
		}

		/// <summary>
		/// The ellipses are 52 units wide. Odd-numbered nodes sit at x 9 and the rest at x 98.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			Stroke stroke = new Stroke(Color.FromArgb(0, 0, 0));
			node3 = new Ellipse();
			node2 = new Ellipse();
			nodeCommon = new Ellipse();
			node1 = new Ellipse();
			node0 = new Ellipse();
			((ISupportInitialize)this).BeginInit();
			node3.Location = new Vector(98f, 23f);
			node3.Size = new FSize(52f, 52f);
			node3.Style = kQIDpGJZohJ3hwkQOM.eHKWi70hB(521232);
			node2.Location = new Vector(9f, 70f);
			node2.Size = new FSize(52f, 52f);
			nodeCommon.Location = new Vector(98f, 122f);
			nodeCommon.Size = new FSize(52f, 52f);
			nodeCommon.Style = kQIDpGJZohJ3hwkQOM.eHKWi70hB(521232);
			node1.Location = new Vector(9f, 173f);
			node1.Size = new FSize(52f, 52f);
			node0.Location = new Vector(98f, 221f);
			node0.Size = new FSize(52f, 52f);
			base.Elements.AddRange(new Element[5]
			{
				node3,
				node2,
				nodeCommon,
				node1,
				node0
			});
			stroke.Width = 5.967584f;
			base.Styles.Add(new Style(kQIDpGJZohJ3hwkQOM.eHKWi70hB(485326), stroke, null, null, null));
			base.Styles.Add(new Style(kQIDpGJZohJ3hwkQOM.eHKWi70hB(521232), null, new SolidFill(Color.Black), null, null));
			((ISupportInitialize)this).EndInit();
		}
	}
}
