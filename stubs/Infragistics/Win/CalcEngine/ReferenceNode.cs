// Stand-in for the missing rest of the control library: a node of the formula builder's reference tree, with its display name.
namespace Infragistics.Win.CalcEngine
{
	/// <summary>A node of the reference tree shown by the formula builder.</summary>
	public class ReferenceNode
	{
		private string displayName;
		private string elementName;

		/// <summary>Creates a node with the given display name and element name.</summary>
		public ReferenceNode(string displayName, string elementName)
		{
			this.displayName = displayName;
			this.elementName = elementName;
		}

		/// <summary>The name set for display; may be null.</summary>
		public string DisplayName
		{
			get { return this.displayName; }
			set { this.displayName = value; }
		}

		/// <summary>The display name, or the element name when no display name is set.</summary>
		public string DisplayNameResolved
		{
			get { return string.IsNullOrEmpty(this.displayName) ? this.elementName : this.displayName; }
		}

		/// <summary>The reference the node stands for; null for a grouping node.</summary>
		public IUltraCalcReference Reference { get; set; }

		/// <summary>True if the node's reference holds data that a formula can use.</summary>
		public bool IsDataReference { get; set; }

		/// <summary>The child nodes; null or empty for a leaf.</summary>
		public ReferenceNode[] ChildReferences { get; set; }

		/// <summary>The kind of the node.</summary>
		public ReferenceNodeType ReferenceNodeType { get; set; }
	}
}
