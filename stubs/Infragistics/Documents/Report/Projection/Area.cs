// Stand-in for the missing rest of the control library: a laid-out area of a report page.
using Infragistics.Documents.Graphics;

namespace Infragistics.Documents.Report.Projection
{
	/// <summary>
	/// A laid-out rectangle of a page: its bounds, its margins, and its scene (the client rectangle
	/// inside the margins that its content uses).
	/// </summary>
	internal abstract class Area
	{
		private Scene scene = new Scene( 0f, 0f, 0f, 0f );

		/// <summary>The area holding this one.</summary>
		public Area Parent { get; set; }
		/// <summary>Left in page points.</summary>
		public float Left { get; set; }
		/// <summary>Top in page points.</summary>
		public float Top { get; set; }
		/// <summary>Width.</summary>
		public float Width { get; set; }
		/// <summary>Height.</summary>
		public float Height { get; set; }
		/// <summary>Margins, or null.</summary>
		public Margins Margins { get; set; }
		/// <summary>Rotation in degrees.</summary>
		public float RotationAngle { get; set; }

		/// <summary>The client rectangle.</summary>
		public Scene Scene { get { return this.scene; } set { this.scene = value; } }

		/// <summary>Sets the scene to the bounds less the margins.</summary>
		public virtual void ResetScene()
		{
			Margins m = this.Margins ?? new Margins();
			this.scene = new Scene( this.Left + m.Left, this.Top + m.Top, this.Width - m.Left - m.Right, this.Height - m.Top - m.Bottom );
		}

		/// <summary>Draws the area.</summary>
		public abstract void Draw( IGraphics graphics );
	}
}
