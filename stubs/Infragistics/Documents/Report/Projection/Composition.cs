// Stand-in for the missing rest of the control library: the region of a page that elements are measured into.
using System.Collections.Generic;
using Infragistics.Documents.Graphics;

namespace Infragistics.Documents.Report.Projection
{
	/// <summary>
	/// The region of a page that elements are measured into: its scene, how much of it is used
	/// (ActiveHeight) and left (ResidualHeight), and the areas placed.
	/// </summary>
	internal class Composition : Area
	{
		private List<Area> content = new List<Area>();
		private Stack<Scene> savedScenes = new Stack<Scene>();
		private ProjectionPage page;
		private int markCount = -1;
		private float markHeight;

		/// <summary>Creates an area with no page yet; its bounds are set by the element that lays it out.</summary>
		public Composition()
		{
		}

		/// <summary>Creates the region over the page's rectangle.</summary>
		public Composition( ProjectionPage page, float left, float top, float width, float height )
		{
			this.page = page;
			this.Left = left;
			this.Top = top;
			this.Width = width;
			this.Height = height;
			this.ResetScene();
		}

		/// <summary>The page: its own, else its parent's.</summary>
		public ProjectionPage Page
		{
			get
			{
				if ( this.page != null )
					return this.page;
				Composition parent = this.Parent as Composition;
				return parent != null ? parent.Page : null;
			}
		}
		/// <summary>The areas placed.</summary>
		public List<Area> Content { get { return this.content; } }
		/// <summary>Height used from the top of the scene.</summary>
		public float ActiveHeight { get; set; }
		/// <summary>Height still free.</summary>
		public float ResidualHeight { get { return this.Scene.Height - this.ActiveHeight; } }

		/// <summary>Saves the scene.</summary>
		public void SaveScene()
		{
			this.savedScenes.Push( this.Scene.Clone() );
		}

		/// <summary>Restores the last saved scene.</summary>
		public void RestoreScene()
		{
			this.Scene = this.savedScenes.Pop();
		}

		/// <summary>Remembers the areas placed and the height used, for a later Rollback.</summary>
		public void Mark()
		{
			this.markCount = this.content.Count;
			this.markHeight = this.ActiveHeight;
		}

		/// <summary>Removes the areas placed since Mark and gives back the height they used.</summary>
		public void Rollback()
		{
			if ( this.markCount < 0 )
				return;
			if ( this.content.Count > this.markCount )
				this.content.RemoveRange( this.markCount, this.content.Count - this.markCount );
			this.ActiveHeight = this.markHeight;
			this.markCount = -1;
		}

		/// <summary>Moves the content of the composition sideways within its scene as the alignment says (the layout is how the content is stacked).</summary>
		public static void AlignHorizontal( Composition composition, ContentAlignment alignment, Layout layout )
		{
			if ( alignment == null || alignment.Horizontal == Alignment.Left || alignment.Horizontal == Alignment.Justify )
				return;
			foreach ( Area area in composition.content )
			{
				float free = composition.Scene.Left + composition.Scene.Width - area.Left - area.Width - area.MarginsResolved.Right;
				if ( free > 0f )
					area.Left += alignment.Horizontal == Alignment.Center ? free / 2f : free;
			}
		}

		/// <summary>Moves the content of the composition up or down within its scene as the alignment says.</summary>
		public static void AlignVertical( Composition composition, ContentAlignment alignment, Layout layout )
		{
			if ( alignment == null || alignment.Vertical == Alignment.Top )
				return;
			float free = composition.ResidualHeight;
			if ( free <= 0f )
				return;
			float offset = alignment.Vertical == Alignment.Middle ? free / 2f : free;
			foreach ( Area area in composition.content )
				area.Top += offset;
		}

		/// <summary>Draws the background, the areas placed and the borders (only the areas when fake).</summary>
		public override void Draw( IGraphics graphics )
		{
			Point p = this.ClientToView( 0f, 0f );
			if ( !this.Fake )
				DrawBackground( graphics, p.X, p.Y, this.Width, this.Height, this.Background );
			foreach ( Area area in this.content )
			{
				graphics.SaveState();
				area.Draw( graphics );
				graphics.RestoreState();
			}
			if ( !this.Fake )
				DrawBorders( graphics, p.X, p.Y, this.Width, this.Height, this.Borders );
		}
	}
}
