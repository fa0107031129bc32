// Stand-in for PerpetuumSoft.Instrumentation.Windows.Forms.Widget of the PerpetuumSoft
// Instrumentation widget library (not available here): a control that loads its instrument model
// from InstrumentationStream, finds elements by name (Instrument.GetObject), hit-tests them
// (GetElementAt) and draws each visible label's text plainly, all scaled by ZoomScale.
//
// InstrumentationStream is this stand-in's own plain text, one element a line:
//     <type> <name> <x> <y> <width> <height> [<parent>]
// type is Group, Label, Slider or Element; the rectangle is in widget pixels at ZoomScale 1; the
// parent is the name of an element on an earlier line, or none for the top of the tree (the
// Instrument root, which has no name). Blank lines are skipped.

using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;

namespace PerpetuumSoft.Instrumentation.Windows.Forms
{
	public class Widget : UserControl
	{
		string instrumentationStream;
		double zoomScale = 1.0;

		public Widget()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			// Labels are drawn in ForeColor: white, so they show on the black EHSI as well.
			ForeColor = Color.White;
			Instrument = new Group { Owner = this };
		}

		public Element Instrument { get; private set; }

		public bool HideFocusRectangle { get; set; }

		public double ZoomScale
		{
			get
			{
				return zoomScale;
			}
			set
			{
				zoomScale = value;
				Repaint();
			}
		}

		public string InstrumentationStream
		{
			get
			{
				return instrumentationStream;
			}
			set
			{
				instrumentationStream = value;
				Instrument = LoadModel(value);
				Repaint();
			}
		}

		Group LoadModel(string stream)
		{
			Group root = new Group { Owner = this };
			if (stream == null)
			{
				return root;
			}
			foreach (string line in stream.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] part = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (part.Length == 0)
				{
					continue;
				}
				Element element;
				switch (part[0])
				{
					case "Group":
						element = new Group();
						break;
					case "Label":
						element = new Model.Label();
						break;
					case "Slider":
						element = new Slider();
						break;
					case "Element":
						element = new Element();
						break;
					default:
						throw new FormatException("Unknown element type: " + line);
				}
				element.Name = part[1];
				element.Bounds = new RectangleF(float.Parse(part[2], CultureInfo.InvariantCulture), float.Parse(part[3], CultureInfo.InvariantCulture), float.Parse(part[4], CultureInfo.InvariantCulture), float.Parse(part[5], CultureInfo.InvariantCulture));
				element.Owner = this;
				Element parent = part.Length > 6 ? root.GetObject(part[6]) : root;
				if (parent == null)
				{
					throw new FormatException("Parent not found on an earlier line: " + line);
				}
				parent.Children.Add(element);
			}
			return root;
		}

		/// <summary>
		/// The topmost visible element under the point (widget pixels); the Instrument root when
		/// none is there, never null.
		/// </summary>
		public Element GetElementAt(int x, int y)
		{
			PointF point = new PointF((float)(x / zoomScale), (float)(y / zoomScale));
			return HitTest(Instrument, point) ?? Instrument;
		}

		static Element HitTest(Element parent, PointF point)
		{
			// Later elements are drawn over earlier ones, so they are tried first.
			for (int i = parent.Children.Count - 1; i >= 0; i--)
			{
				Element child = parent.Children[i];
				if (!child.Visible)
				{
					continue;
				}
				Element inner = HitTest(child, point);
				if (inner != null)
				{
					return inner;
				}
				if (child.Bounds.Contains(point))
				{
					return child;
				}
			}
			return null;
		}

		/// <summary>
		/// Element changes may come from any thread; the repaint is handed to the UI thread.
		/// </summary>
		internal void Repaint()
		{
			if (!IsHandleCreated)
			{
				return;
			}
			if (InvokeRequired)
			{
				try
				{
					BeginInvoke(new MethodInvoker(Invalidate));
				}
				catch (InvalidOperationException)
				{
					// The handle went away meanwhile; nothing is left to paint.
				}
			}
			else
			{
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Font font = new Font(Font.FontFamily, (float)(Font.Size * zoomScale), Font.Style))
			using (Brush brush = new SolidBrush(ForeColor))
			{
				Draw(e.Graphics, Instrument, font, brush);
			}
		}

		void Draw(Graphics graphics, Element parent, Font font, Brush brush)
		{
			foreach (Element child in parent.Children)
			{
				if (!child.Visible)
				{
					continue;
				}
				Model.Label label = child as Model.Label;
				if (label != null && !string.IsNullOrEmpty(label.Text))
				{
					graphics.DrawString(label.Text, font, brush, (float)(label.Bounds.X * zoomScale), (float)(label.Bounds.Y * zoomScale));
				}
				Draw(graphics, child, font, brush);
			}
		}
	}
}
