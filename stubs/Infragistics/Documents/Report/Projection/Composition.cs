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

		/// <summary>Creates an area with no page yet; its bounds are set by the element that lays it out.</summary>
		public Composition()
		{
		}

		/// <summary>Creates the region over the page's rectangle.</summary>
		public Composition( ProjectionPage page, float left, float top, float width, float height )
		{
			this.Page = page;
			this.Left = left;
			this.Top = top;
			this.Width = width;
			this.Height = height;
			this.ResetScene();
		}

		/// <summary>The page.</summary>
		public ProjectionPage Page { get; private set; }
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

		/// <summary>Draws the areas placed.</summary>
		public override void Draw( IGraphics graphics )
		{
			foreach ( Area area in this.content )
			{
				graphics.SaveState();
				area.Draw( graphics );
				graphics.RestoreState();
			}
		}
	}
}
