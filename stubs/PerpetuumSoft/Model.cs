// Stand-in for the instrument model of the PerpetuumSoft Instrumentation widget library
// (PerpetuumSoft.Instrumentation.Model; not available here). Only the members the program uses:
// elements with a name, a rectangle and visibility in a tree loaded by Widget from its
// InstrumentationStream; labels with text and a font underline; sliders with a value.
// A change that shows repaints the widget, from any thread.

using System.Collections.Generic;
using System.Drawing;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Instrumentation.Windows.Forms;

namespace PerpetuumSoft.Instrumentation.Model
{
	public class Element
	{
		bool visible = true;

		internal readonly List<Element> Children = new List<Element>();
		internal Widget Owner;
		// In instrument units: widget pixels at ZoomScale 1.
		internal RectangleF Bounds;

		public string Name { get; internal set; } = string.Empty;

		public bool Visible
		{
			get
			{
				return visible;
			}
			set
			{
				visible = value;
				Repaint();
			}
		}

		/// <summary>
		/// Finds the element of that name anywhere below this one; null when there is none.
		/// </summary>
		public Element GetObject(string name)
		{
			foreach (Element child in Children)
			{
				if (child.Name == name)
				{
					return child;
				}
				Element found = child.GetObject(name);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		internal void Repaint()
		{
			if (Owner != null)
			{
				Owner.Repaint();
			}
		}
	}

	public class Group : Element
	{
	}

	public class Label : Element
	{
		string text = string.Empty;

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
				Repaint();
			}
		}

		public LabelFont Font { get; } = new LabelFont();
	}

	/// <summary>
	/// The label's font settings; only Underline is used, and it is kept, not drawn.
	/// </summary>
	public class LabelFont
	{
		public FontStyleMode Underline { get; set; }
	}

	public class SliderBase : Element
	{
		public double Value { get; set; }
	}

	public class Slider : SliderBase
	{
	}
}
