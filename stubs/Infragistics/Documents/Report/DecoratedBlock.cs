// Stand-in for the missing rest of the control library: the base of report blocks with margins, paddings, borders, background and size.
namespace Infragistics.Documents.Report
{
	/// <summary>
	/// A measured block with its decorations: margins outside, borders, paddings inside, a background,
	/// and its width and height (all of the space's width and its content's height by default).
	/// </summary>
	internal abstract class DecoratedBlock : Element
	{
		private static readonly Margins NoMargins = new Margins();
		private static readonly Borders NoBorders = new Borders();

		/// <summary>Margins, or null for none.</summary>
		protected Margins _margins;
		/// <summary>Paddings, or null for none.</summary>
		protected Paddings _paddings;
		/// <summary>Background, or null for none.</summary>
		protected Background _background;
		/// <summary>Borders, or null for none.</summary>
		protected Borders _borders;
		/// <summary>Width.</summary>
		protected Width _width = MaxWidth.Instance;
		/// <summary>Height.</summary>
		protected Height _height = AutoHeight.Instance;

		/// <summary>Creates the block of the report.</summary>
		protected DecoratedBlock( Report report )
			: base( report )
		{
		}

		/// <summary>Paddings, or null.</summary>
		public Paddings Paddings { get { return this._paddings; } set { this._paddings = value; } }
		/// <summary>Background, or null.</summary>
		public Background Background { get { return this._background; } set { this._background = value; } }
		/// <summary>Borders, or null.</summary>
		public Borders Borders { get { return this._borders; } set { this._borders = value; } }

		/// <summary>The margins, zero ones when none are set.</summary>
		internal Margins MarginsResolved { get { return this._margins ?? NoMargins; } }
		/// <summary>The borders, empty ones when none are set.</summary>
		internal Borders BordersResolved { get { return this._borders ?? NoBorders; } }
	}
}
