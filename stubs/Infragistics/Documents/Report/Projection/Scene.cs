// Stand-in for the missing rest of the control library: the client rectangle of a laid-out area.
namespace Infragistics.Documents.Report.Projection
{
	/// <summary>The client rectangle of an area, in page points.</summary>
	internal class Scene
	{
		/// <summary>Creates the rectangle.</summary>
		public Scene( float left, float top, float width, float height )
		{
			this.Left = left;
			this.Top = top;
			this.Width = width;
			this.Height = height;
		}

		/// <summary>Left.</summary>
		public float Left { get; set; }
		/// <summary>Top.</summary>
		public float Top { get; set; }
		/// <summary>Width.</summary>
		public float Width { get; set; }
		/// <summary>Height.</summary>
		public float Height { get; set; }

		/// <summary>A copy.</summary>
		public Scene Clone()
		{
			return new Scene( this.Left, this.Top, this.Width, this.Height );
		}
	}
}
