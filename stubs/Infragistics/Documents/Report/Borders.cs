// Stand-in for the missing rest of the control library: the borders drawn around a report area.
using Infragistics.Documents.Graphics;

namespace Infragistics.Documents.Report
{
	/// <summary>The borders of an area: a side each (left, right, top, bottom), or none.</summary>
	internal class Borders
	{
		/// <summary>Creates no borders.</summary>
		public Borders()
		{
		}

		/// <summary>Creates borders drawn with the pen on all four sides.</summary>
		public Borders( Pen pen )
		{
			this.Pen = pen;
		}

		/// <summary>The left side, or null.</summary>
		public Border Left { get; set; }
		/// <summary>The right side, or null.</summary>
		public Border Right { get; set; }
		/// <summary>The top side, or null.</summary>
		public Border Top { get; set; }
		/// <summary>The bottom side, or null.</summary>
		public Border Bottom { get; set; }

		/// <summary>True when there is a left side.</summary>
		public bool HasLeft { get { return this.Left != null; } }
		/// <summary>True when there is a right side.</summary>
		public bool HasRight { get { return this.Right != null; } }
		/// <summary>True when there is a top side.</summary>
		public bool HasTop { get { return this.Top != null; } }
		/// <summary>True when there is a bottom side.</summary>
		public bool HasBottom { get { return this.Bottom != null; } }

		/// <summary>The pen of all four sides (the left one when they differ); setting it draws all four with it, null removes them.</summary>
		public Pen Pen
		{
			get { return this.Left != null ? this.Left.Pen : null; }
			set
			{
				Border side = value == null ? null : new Border( value );
				this.Left = side;
				this.Right = side;
				this.Top = side;
				this.Bottom = side;
			}
		}
	}
}
